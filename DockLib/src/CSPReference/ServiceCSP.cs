namespace DockLib.CSPReference {
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterNewResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UsersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FleetResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SymeRaFleetResponseModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SymeRaResponseModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SymeRaUserResponseModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResetPasswordResponseModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateCSPResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Groups))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestResponseC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestResponseB))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TestResponseA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseNotesResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimpleAddSymeRaUserToFleetResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NewUserSetUpResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FleetModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackGroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackGroupsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackVehicleGroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackGroupSettingsResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackAddressBookGroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackAllLocationsModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackAddressBookGroupModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackAddressBookGroupLocationsModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackGroupModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FleetETAReportResponseModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FleetETAReportModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackUpdateLocationGroupResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackVerifyLocationsModel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackAddressBookGroupSaveSyncResponse))]
    public partial class ResponseBase
    {
        
        private bool successfulField;
        
        private string errorMessageField;
        
        private string warningMessageField;
        
        private string warningTypeField;
        
        private ErrorModel error_ModelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool Successful
        {
            get
            {
                return this.successfulField;
            }
            set
            {
                this.successfulField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ErrorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WarningMessage
        {
            get
            {
                return this.warningMessageField;
            }
            set
            {
                this.warningMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WarningType
        {
            get
            {
                return this.warningTypeField;
            }
            set
            {
                this.warningTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ErrorModel Error_Model
        {
            get
            {
                return this.error_ModelField;
            }
            set
            {
                this.error_ModelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePlateRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Permit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackLocation))]
    public partial class LocationBase
    {
        
        private string locationCategoryField;
        
        private int locationIDField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LocationCategory
        {
            get
            {
                return this.locationCategoryField;
            }
            set
            {
                this.locationCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LocationID
        {
            get
            {
                return this.locationIDField;
            }
            set
            {
                this.locationIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackExceptionLogging))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackLastPolledStamp))]
    public partial class SQLBase
    {
        
        private bool executedProperlyField;
        
        private string messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ExecutedProperly
        {
            get
            {
                return this.executedProperlyField;
            }
            set
            {
                this.executedProperlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ErrorModel
    {
        
        private int errorIDField;
        
        private string errorMessageField;
        
        private string errorHTMLMessageField;
        
        private int numRepeatsField;
        
        private System.DateTime loggedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ErrorID
        {
            get
            {
                return this.errorIDField;
            }
            set
            {
                this.errorIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ErrorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ErrorHTMLMessage
        {
            get
            {
                return this.errorHTMLMessageField;
            }
            set
            {
                this.errorHTMLMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NumRepeats
        {
            get
            {
                return this.numRepeatsField;
            }
            set
            {
                this.numRepeatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Logged
        {
            get
            {
                return this.loggedField;
            }
            set
            {
                this.loggedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicensePlateRestriction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Permit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrueTrackLocation))]
    public partial class LocationLicence
    {
        
        private ZipCodeCircle zipCodeCircleField;
        
        private RoadCoordinate roadCoordinateField;
        
        private Area areaField;
        
        private string locationTypeField;
        
        private int locationTypeIDField;
        
        private int licenceTypeIDField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZipCodeCircle ZipCodeCircle
        {
            get
            {
                return this.zipCodeCircleField;
            }
            set
            {
                this.zipCodeCircleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RoadCoordinate RoadCoordinate
        {
            get
            {
                return this.roadCoordinateField;
            }
            set
            {
                this.roadCoordinateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Area Area
        {
            get
            {
                return this.areaField;
            }
            set
            {
                this.areaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LocationType
        {
            get
            {
                return this.locationTypeField;
            }
            set
            {
                this.locationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LocationTypeID
        {
            get
            {
                return this.locationTypeIDField;
            }
            set
            {
                this.locationTypeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int LicenceTypeID
        {
            get
            {
                return this.licenceTypeIDField;
            }
            set
            {
                this.licenceTypeIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ZipCodeCircle
    {
        
        private int radiusInField;
        
        private decimal minDistanceFromLocationField;
        
        private decimal maxDistanceFromLocationField;
        
        private Coord centerLocationField;
        
        private string[] zipCodesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int RadiusIn
        {
            get
            {
                return this.radiusInField;
            }
            set
            {
                this.radiusInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal MinDistanceFromLocation
        {
            get
            {
                return this.minDistanceFromLocationField;
            }
            set
            {
                this.minDistanceFromLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal MaxDistanceFromLocation
        {
            get
            {
                return this.maxDistanceFromLocationField;
            }
            set
            {
                this.maxDistanceFromLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord CenterLocation
        {
            get
            {
                return this.centerLocationField;
            }
            set
            {
                this.centerLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ZipCodes
        {
            get
            {
                return this.zipCodesField;
            }
            set
            {
                this.zipCodesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Coord
    {
        
        private decimal latitudeField;
        
        private decimal longitudeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Latitude
        {
            get
            {
                return this.latitudeField;
            }
            set
            {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Longitude
        {
            get
            {
                return this.longitudeField;
            }
            set
            {
                this.longitudeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RoadCoordinate
    {
        
        private string roadNameField;
        
        private Address addressField;
        
        private Crossroad crossroadField;
        
        private Block blockField;
        
        private GPS nEGPSField;
        
        private GPS sWGPSField;
        
        private int nEBlockNumberField;
        
        private int sWBlockNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RoadName
        {
            get
            {
                return this.roadNameField;
            }
            set
            {
                this.roadNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Address Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Crossroad Crossroad
        {
            get
            {
                return this.crossroadField;
            }
            set
            {
                this.crossroadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Block Block
        {
            get
            {
                return this.blockField;
            }
            set
            {
                this.blockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GPS NEGPS
        {
            get
            {
                return this.nEGPSField;
            }
            set
            {
                this.nEGPSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GPS SWGPS
        {
            get
            {
                return this.sWGPSField;
            }
            set
            {
                this.sWGPSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int NEBlockNumber
        {
            get
            {
                return this.nEBlockNumberField;
            }
            set
            {
                this.nEBlockNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SWBlockNumber
        {
            get
            {
                return this.sWBlockNumberField;
            }
            set
            {
                this.sWBlockNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Address
    {
        
        private Coord coordField;
        
        private string[] zipCodesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord Coord
        {
            get
            {
                return this.coordField;
            }
            set
            {
                this.coordField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ZipCodes
        {
            get
            {
                return this.zipCodesField;
            }
            set
            {
                this.zipCodesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Crossroad
    {
        
        private Coord location1CoordField;
        
        private Coord location2CoordField;
        
        private string street1Field;
        
        private string street2Field;
        
        private string[] zipCodesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord Location1Coord
        {
            get
            {
                return this.location1CoordField;
            }
            set
            {
                this.location1CoordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord Location2Coord
        {
            get
            {
                return this.location2CoordField;
            }
            set
            {
                this.location2CoordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Street1
        {
            get
            {
                return this.street1Field;
            }
            set
            {
                this.street1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Street2
        {
            get
            {
                return this.street2Field;
            }
            set
            {
                this.street2Field = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ZipCodes
        {
            get
            {
                return this.zipCodesField;
            }
            set
            {
                this.zipCodesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Block
    {
        
        private Coord[] locationCoordsField;
        
        private string[] zipCodesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord[] LocationCoords
        {
            get
            {
                return this.locationCoordsField;
            }
            set
            {
                this.locationCoordsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ZipCodes
        {
            get
            {
                return this.zipCodesField;
            }
            set
            {
                this.zipCodesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GPS
    {
        
        private int streetNumberField;
        
        private decimal majorField;
        
        private decimal minorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int StreetNumber
        {
            get
            {
                return this.streetNumberField;
            }
            set
            {
                this.streetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Major
        {
            get
            {
                return this.majorField;
            }
            set
            {
                this.majorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Minor
        {
            get
            {
                return this.minorField;
            }
            set
            {
                this.minorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Area
    {
        
        private Coord[] locationCoordsField;
        
        private string[] zipCodesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Coord[] LocationCoords
        {
            get
            {
                return this.locationCoordsField;
            }
            set
            {
                this.locationCoordsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] ZipCodes
        {
            get
            {
                return this.zipCodesField;
            }
            set
            {
                this.zipCodesField = value;
            }
        }
    }
}
