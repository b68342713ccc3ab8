using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace DockLib.CSPReference
{

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FleetModel", Namespace = "http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public class FleetModel : ModelBase
    {
        #region private Members
        [OptionalField]
        private string CityField;
        [OptionalField]
        private string CompanyCodeField;
        [OptionalField]
        private string CreatedByField;
        [OptionalField]
        private DateTime? CreatedDateField;
        [OptionalField]
        private int CustomerTypeIDField;
        [OptionalField]
        private string DataStoreNameField;
        [OptionalField]
        private string DevReg_CustNrField;
        [OptionalField]
        private List<FeatureModel> FeaturesField;
        [OptionalField]
        private string FleetAddressField;
        [OptionalField]
        private List<FleetApplicationModel> FleetApplicationsField;
        [OptionalField]
        private int FleetIDField;
        [OptionalField]
        private string FleetNameField;
        [OptionalField]
        private string GD_WSPasswordField;
        [OptionalField]
        private string GD_WSUserIDField;
        [OptionalField]
        private FleetPasswordPolicyModel PasswordPolicyField;
        [OptionalField]
        private List<PlanModel> PlansField;
        [OptionalField]
        private int? BrisanixAXCustomerNumberField;
        [OptionalField]
        private string SG_CustomerIDField;
        [OptionalField]
        private string SG_SuperUserIDField;
        [OptionalField]
        private string SG_SuperUserPasswordField;
        [OptionalField]
        private string SG_WSPasswordField;
        [OptionalField]
        private string SG_WSUserIDField;
        [OptionalField]
        private string StateField;
        [OptionalField]
        private string SupportPersonField;
        [OptionalField]
        private string SupportPersonEmailField;
        [OptionalField]
        private string WSPasswordField;
        [OptionalField]
        private string WSUserIDField;
        [OptionalField]
        private string ZipField;
        #endregion

        [DataMember]
        public string City
        {
            get { return CityField; }
            set
            {
                if (!ReferenceEquals(CityField, value))
                {
                    CityField = value;
                    RaisePropertyChanged("City");
                }
            }
        }

        [DataMember]
        public string CompanyCode
        {
            get { return CompanyCodeField; }
            set
            {
                if (!ReferenceEquals(CompanyCodeField, value))
                {
                    CompanyCodeField = value;
                    RaisePropertyChanged("CompanyCode");
                }
            }
        }

        [DataMember]
        public string CreatedBy
        {
            get { return CreatedByField; }
            set
            {
                if (!ReferenceEquals(CreatedByField, value))
                {
                    CreatedByField = value;
                    RaisePropertyChanged("CreatedBy");
                }
            }
        }

        [DataMember]
        public DateTime? CreatedDate
        {
            get { return CreatedDateField; }
            set
            {
                if (!CreatedDateField.Equals(value))
                {
                    CreatedDateField = value;
                    RaisePropertyChanged("CreatedDate");
                }
            }
        }

        [DataMember]
        public int CustomerTypeID
        {
            get { return CustomerTypeIDField; }
            set
            {
                if (!CustomerTypeIDField.Equals(value))
                {
                    CustomerTypeIDField = value;
                    RaisePropertyChanged("CustomerTypeID");
                }
            }
        }

        [DataMember]
        public string DataStoreName
        {
            get { return DataStoreNameField; }
            set
            {
                if (!ReferenceEquals(DataStoreNameField, value))
                {
                    DataStoreNameField = value;
                    RaisePropertyChanged("DataStoreName");
                }
            }
        }

        [DataMember]
        public string DevReg_CustNr
        {
            get { return DevReg_CustNrField; }
            set
            {
                if (!ReferenceEquals(DevReg_CustNrField, value))
                {
                    DevReg_CustNrField = value;
                    RaisePropertyChanged("DevReg_CustNr");
                }
            }
        }

        [DataMember]
        public List<FeatureModel> Features
        {
            get { return FeaturesField; }
            set
            {
                if (!ReferenceEquals(FeaturesField, value))
                {
                    FeaturesField = value;
                    RaisePropertyChanged("Features");
                }
            }
        }

        [DataMember]
        public string FleetAddress
        {
            get { return FleetAddressField; }
            set
            {
                if (!ReferenceEquals(FleetAddressField, value))
                {
                    FleetAddressField = value;
                    RaisePropertyChanged("FleetAddress");
                }
            }
        }

        [DataMember]
        public List<FleetApplicationModel> FleetApplications
        {
            get { return FleetApplicationsField; }
            set
            {
                if (!ReferenceEquals(FleetApplicationsField, value))
                {
                    FleetApplicationsField = value;
                    RaisePropertyChanged("FleetApplications");
                }
            }
        }

        [DataMember]
        public int FleetID
        {
            get { return FleetIDField; }
            set
            {
                if (!FleetIDField.Equals(value))
                {
                    FleetIDField = value;
                    RaisePropertyChanged("FleetID");
                }
            }
        }

        [DataMember]
        public string FleetName
        {
            get { return FleetNameField; }
            set
            {
                if (!ReferenceEquals(FleetNameField, value))
                {
                    FleetNameField = value;
                    RaisePropertyChanged("FleetName");
                }
            }
        }

        [DataMember]
        public string GD_WSPassword
        {
            get { return GD_WSPasswordField; }
            set
            {
                if (!ReferenceEquals(GD_WSPasswordField, value))
                {
                    GD_WSPasswordField = value;
                    RaisePropertyChanged("GD_WSPassword");
                }
            }
        }

        [DataMember]
        public string GD_WSUserID
        {
            get { return GD_WSUserIDField; }
            set
            {
                if (!ReferenceEquals(GD_WSUserIDField, value))
                {
                    GD_WSUserIDField = value;
                    RaisePropertyChanged("GD_WSUserID");
                }
            }
        }

        [DataMember]
        public FleetPasswordPolicyModel PasswordPolicy
        {
            get { return PasswordPolicyField; }
            set
            {
                if (!ReferenceEquals(PasswordPolicyField, value))
                {
                    PasswordPolicyField = value;
                    RaisePropertyChanged("PasswordPolicy");
                }
            }
        }

        [DataMember]
        public List<PlanModel> Plans
        {
            get { return PlansField; }
            set
            {
                if (!ReferenceEquals(PlansField, value))
                {
                    PlansField = value;
                    RaisePropertyChanged("Plans");
                }
            }
        }

        [DataMember]
        public int? BrisanixAXCustomerNumber
        {
            get { return BrisanixAXCustomerNumberField; }
            set
            {
                if (!BrisanixAXCustomerNumberField.Equals(value))
                {
                    BrisanixAXCustomerNumberField = value;
                    RaisePropertyChanged("BrisanixAXCustomerNumber");
                }
            }
        }

        [DataMember]
        public string SG_CustomerID
        {
            get { return SG_CustomerIDField; }
            set
            {
                if (!ReferenceEquals(SG_CustomerIDField, value))
                {
                    SG_CustomerIDField = value;
                    RaisePropertyChanged("SG_CustomerID");
                }
            }
        }

        [DataMember]
        public string SG_SuperUserID
        {
            get { return SG_SuperUserIDField; }
            set
            {
                if (!ReferenceEquals(SG_SuperUserIDField, value))
                {
                    SG_SuperUserIDField = value;
                    RaisePropertyChanged("SG_SuperUserID");
                }
            }
        }

        [DataMember]
        public string SG_SuperUserPassword
        {
            get { return SG_SuperUserPasswordField; }
            set
            {
                if (!ReferenceEquals(SG_SuperUserPasswordField, value))
                {
                    SG_SuperUserPasswordField = value;
                    RaisePropertyChanged("SG_SuperUserPassword");
                }
            }
        }

        [DataMember]
        public string SG_WSPassword
        {
            get { return SG_WSPasswordField; }
            set
            {
                if (!ReferenceEquals(SG_WSPasswordField, value))
                {
                    SG_WSPasswordField = value;
                    RaisePropertyChanged("SG_WSPassword");
                }
            }
        }

        [DataMember]
        public string SG_WSUserID
        {
            get { return SG_WSUserIDField; }
            set
            {
                if (!ReferenceEquals(SG_WSUserIDField, value))
                {
                    SG_WSUserIDField = value;
                    RaisePropertyChanged("SG_WSUserID");
                }
            }
        }

        [DataMember]
        public string State
        {
            get { return StateField; }
            set
            {
                if (!ReferenceEquals(StateField, value))
                {
                    StateField = value;
                    RaisePropertyChanged("State");
                }
            }
        }

        [DataMember]
        public string SupportPerson
        {
            get { return SupportPersonField; }
            set
            {
                if (!ReferenceEquals(SupportPersonField, value))
                {
                    SupportPersonField = value;
                    RaisePropertyChanged("SupportPerson");
                }
            }
        }

        [DataMember]
        public string SupportPersonEmail
        {
            get { return SupportPersonEmailField; }
            set
            {
                if (!ReferenceEquals(SupportPersonEmailField, value))
                {
                    SupportPersonEmailField = value;
                    RaisePropertyChanged("SupportPersonEmail");
                }
            }
        }

        [DataMember]
        public string WSPassword
        {
            get { return WSPasswordField; }
            set
            {
                if (!ReferenceEquals(WSPasswordField, value))
                {
                    WSPasswordField = value;
                    RaisePropertyChanged("WSPassword");
                }
            }
        }

        [DataMember]
        public string WSUserID
        {
            get { return WSUserIDField; }
            set
            {
                if (!ReferenceEquals(WSUserIDField, value))
                {
                    WSUserIDField = value;
                    RaisePropertyChanged("WSUserID");
                }
            }
        }

        [DataMember]
        public string Zip
        {
            get { return ZipField; }
            set
            {
                if (!ReferenceEquals(ZipField, value))
                {
                    ZipField = value;
                    RaisePropertyChanged("Zip");
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FleetApplicationModel", Namespace = "http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public class FleetApplicationModel : ModelBase
    {
        #region private Members
        [OptionalField]
        private int ApplicationIDField;
        [OptionalField]
        private string CreatedByField;
        [OptionalField]
        private DateTime? CreatedDateField;
        [OptionalField]
        private int FleetApplicationIDField;
        [OptionalField]
        private int FleetIDField;
        #endregion

        [DataMember]
        public int ApplicationID
        {
            get { return ApplicationIDField; }
            set
            {
                if (!ApplicationIDField.Equals(value))
                {
                    ApplicationIDField = value;
                    RaisePropertyChanged("ApplicationID");
                }
            }
        }

        [DataMember]
        public string CreatedBy
        {
            get { return CreatedByField; }
            set
            {
                if (!ReferenceEquals(CreatedByField, value))
                {
                    CreatedByField = value;
                    RaisePropertyChanged("CreatedBy");
                }
            }
        }

        [DataMember]
        public DateTime? CreatedDate
        {
            get { return CreatedDateField; }
            set
            {
                if (!CreatedDateField.Equals(value))
                {
                    CreatedDateField = value;
                    RaisePropertyChanged("CreatedDate");
                }
            }
        }

        [DataMember]
        public int FleetApplicationID
        {
            get { return FleetApplicationIDField; }
            set
            {
                if (!FleetApplicationIDField.Equals(value))
                {
                    FleetApplicationIDField = value;
                    RaisePropertyChanged("FleetApplicationID");
                }
            }
        }

        [DataMember]
        public int FleetID
        {
            get { return FleetIDField; }
            set
            {
                if (!FleetIDField.Equals(value))
                {
                    FleetIDField = value;
                    RaisePropertyChanged("FleetID");
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PlanModel", Namespace = "http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    public class PlanModel : ModelBase
    {
        #region private Members
        [OptionalField]
        private int? FleetIDField;
        [OptionalField]
        private int PlanFleetIDField;
        [OptionalField]
        private int? PlanIDField;
        #endregion

        [DataMember]
        public int? FleetID
        {
            get { return FleetIDField; }
            set
            {
                if (!FleetIDField.Equals(value))
                {
                    FleetIDField = value;
                    RaisePropertyChanged("FleetID");
                }
            }
        }

        [DataMember]
        public int PlanFleetID
        {
            get { return PlanFleetIDField; }
            set
            {
                if (!PlanFleetIDField.Equals(value))
                {
                    PlanFleetIDField = value;
                    RaisePropertyChanged("PlanFleetID");
                }
            }
        }

        [DataMember]
        public int? PlanID
        {
            get { return PlanIDField; }
            set
            {
                if (!PlanIDField.Equals(value))
                {
                    PlanIDField = value;
                    RaisePropertyChanged("PlanID");
                }
            }
        }
    }

}
