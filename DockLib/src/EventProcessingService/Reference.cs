namespace DockLib.EventProcessingService {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        )]
    public class AuthenticateRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthenticateModel AuthenticateModelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReturnUserInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AuthenticateModel AuthenticateModel {
            get {
                return this.AuthenticateModelField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthenticateModelField, value) != true)) {
                    this.AuthenticateModelField = value;
                    this.RaisePropertyChanged("AuthenticateModel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnUserInfo {
            get {
                return this.ReturnUserInfoField;
            }
            set {
                if ((this.ReturnUserInfoField.Equals(value) != true)) {
                    this.ReturnUserInfoField = value;
                    this.RaisePropertyChanged("ReturnUserInfo");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegisterRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        )]
    public class RegisterRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LoginModel LoginModelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ProductModel ProductModelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginModel LoginModel {
            get {
                return this.LoginModelField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginModelField, value) != true)) {
                    this.LoginModelField = value;
                    this.RaisePropertyChanged("LoginModel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ProductModel ProductModel {
            get {
                return this.ProductModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductModelField, value) != true)) {
                    this.ProductModelField = value;
                    this.RaisePropertyChanged("ProductModel");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class LogRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LogModel LogModelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<LogModel> LogModelsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogModel LogModel {
            get {
                return this.LogModelField;
            }
            set {
                if ((object.ReferenceEquals(this.LogModelField, value) != true)) {
                    this.LogModelField = value;
                    this.RaisePropertyChanged("LogModel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<LogModel> LogModels {
            get {
                return this.LogModelsField;
            }
            set {
                if ((object.ReferenceEquals(this.LogModelsField, value) != true)) {
                    this.LogModelsField = value;
                    this.RaisePropertyChanged("LogModels");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DrariNoRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models"
        )]
    public class DrariNoRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassCategoryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DrariNoModel DrariNoModelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassCategory {
            get {
                return this.PassCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.PassCategoryField, value) != true)) {
                    this.PassCategoryField = value;
                    this.RaisePropertyChanged("PassCategory");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DrariNoModel DrariNoModel {
            get {
                return this.DrariNoModelField;
            }
            set {
                if ((object.ReferenceEquals(this.DrariNoModelField, value) != true)) {
                    this.DrariNoModelField = value;
                    this.RaisePropertyChanged("DrariNoModel");
                }
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="POIRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class POIRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private POIModel POIModelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public POIModel POIModel {
            get {
                return this.POIModelField;
            }
            set {
                if ((object.ReferenceEquals(this.POIModelField, value) != true)) {
                    this.POIModelField = value;
                    this.RaisePropertyChanged("POIModel");
                }
            }
        }
    }
}
