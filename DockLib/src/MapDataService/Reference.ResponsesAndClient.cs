namespace DockLib.MapDataService {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManifestResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class ManifestResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ManifestModel ManifestModelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ManifestModel ManifestModel {
            get {
                return this.ManifestModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ManifestModelField, value) != true)) {
                    this.ManifestModelField = value;
                    this.RaisePropertyChanged("ManifestModel");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        , IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DockLib.MapDataService.AuthenticateDeviceResponse))]
    public class AuthenticateResponse : ResponseBase {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StateListModel StateListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StateListModel StateList {
            get {
                return this.StateListField;
            }
            set {
                if ((object.ReferenceEquals(this.StateListField, value) != true)) {
                    this.StateListField = value;
                    this.RaisePropertyChanged("StateList");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateDeviceResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        , IsReference=true)]
    public class AuthenticateDeviceResponse : AuthenticateResponse {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapDataDownloadActiveField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapDataDownloadActive {
            get {
                return this.MapDataDownloadActiveField;
            }
            set {
                if ((this.MapDataDownloadActiveField.Equals(value) != true)) {
                    this.MapDataDownloadActiveField = value;
                    this.RaisePropertyChanged("MapDataDownloadActive");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnouncementResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        , IsReference=true)]
    public class AnnouncementResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AnnouncementResponse> AnnouncementRespField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AnnouncementResponse> AnnouncementResp {
            get {
                return this.AnnouncementRespField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnouncementRespField, value) != true)) {
                    this.AnnouncementRespField = value;
                    this.RaisePropertyChanged("AnnouncementResp");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DrariNoResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class DrariNoResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConvertedCategoryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CategoryListModel NewCategoryListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConvertedCategory {
            get {
                return this.ConvertedCategoryField;
            }
            set {
                if ((this.ConvertedCategoryField.Equals(value) != true)) {
                    this.ConvertedCategoryField = value;
                    this.RaisePropertyChanged("ConvertedCategory");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CategoryListModel NewCategoryList {
            get {
                return this.NewCategoryListField;
            }
            set {
                if ((object.ReferenceEquals(this.NewCategoryListField, value) != true)) {
                    this.NewCategoryListField = value;
                    this.RaisePropertyChanged("NewCategoryList");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        , IsReference=true)]
    public class ActivateResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiredDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapDataDownloadActiveField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnlockCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WarningDaysField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiredDate {
            get {
                return this.ExpiredDateField;
            }
            set {
                if ((this.ExpiredDateField.Equals(value) != true)) {
                    this.ExpiredDateField = value;
                    this.RaisePropertyChanged("ExpiredDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapDataDownloadActive {
            get {
                return this.MapDataDownloadActiveField;
            }
            set {
                if ((this.MapDataDownloadActiveField.Equals(value) != true)) {
                    this.MapDataDownloadActiveField = value;
                    this.RaisePropertyChanged("MapDataDownloadActive");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderIDField, value) != true)) {
                    this.OrderIDField = value;
                    this.RaisePropertyChanged("OrderID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnlockCode {
            get {
                return this.UnlockCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnlockCodeField, value) != true)) {
                    this.UnlockCodeField = value;
                    this.RaisePropertyChanged("UnlockCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarningDays {
            get {
                return this.WarningDaysField;
            }
            set {
                if ((this.WarningDaysField.Equals(value) != true)) {
                    this.WarningDaysField = value;
                    this.RaisePropertyChanged("WarningDays");
                }
            }
        }
    }
}

namespace DockLib.MapDataService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MapDataServiceClient : System.ServiceModel.ClientBase<IMapDataService>, IMapDataService {
        
        public MapDataServiceClient() {
        }
        
        public MapDataServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MapDataServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MapDataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MapDataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string HelloBrisanix() {
            return base.Channel.HelloBrisanix();
        }
        
        public ActivateResponse GetActivationCode(ActivateRequest activateRequest) {
            return base.Channel.GetActivationCode(activateRequest);
        }
        
        public ActivateResponse ActivateMapDownload(ActivateRequest activateRequest) {
            return base.Channel.ActivateMapDownload(activateRequest);
        }
    }
}
