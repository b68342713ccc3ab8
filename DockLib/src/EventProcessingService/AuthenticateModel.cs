namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AuthenticateModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstUseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstUseLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAPVERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SDIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SWVERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string USNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebServiceVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DID {
            get {
                return this.DIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DIDField, value) != true)) {
                    this.DIDField = value;
                    this.RaisePropertyChanged("DID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DSN {
            get {
                return this.DSNField;
            }
            set {
                if ((object.ReferenceEquals(this.DSNField, value) != true)) {
                    this.DSNField = value;
                    this.RaisePropertyChanged("DSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DockVersion {
            get {
                return this.DockVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.DockVersionField, value) != true)) {
                    this.DockVersionField = value;
                    this.RaisePropertyChanged("DockVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstUseDate {
            get {
                return this.FirstUseDateField;
            }
            set {
                if ((this.FirstUseDateField.Equals(value) != true)) {
                    this.FirstUseDateField = value;
                    this.RaisePropertyChanged("FirstUseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstUseLocation {
            get {
                return this.FirstUseLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstUseLocationField, value) != true)) {
                    this.FirstUseLocationField = value;
                    this.RaisePropertyChanged("FirstUseLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAPVER {
            get {
                return this.MAPVERField;
            }
            set {
                if ((object.ReferenceEquals(this.MAPVERField, value) != true)) {
                    this.MAPVERField = value;
                    this.RaisePropertyChanged("MAPVER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SDID {
            get {
                return this.SDIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SDIDField, value) != true)) {
                    this.SDIDField = value;
                    this.RaisePropertyChanged("SDID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SWVER {
            get {
                return this.SWVERField;
            }
            set {
                if ((object.ReferenceEquals(this.SWVERField, value) != true)) {
                    this.SWVERField = value;
                    this.RaisePropertyChanged("SWVER");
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
        public string USN {
            get {
                return this.USNField;
            }
            set {
                if ((object.ReferenceEquals(this.USNField, value) != true)) {
                    this.USNField = value;
                    this.RaisePropertyChanged("USN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UUID {
            get {
                return this.UUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.UUIDField, value) != true)) {
                    this.UUIDField = value;
                    this.RaisePropertyChanged("UUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebServiceVersion {
            get {
                return this.WebServiceVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.WebServiceVersionField, value) != true)) {
                    this.WebServiceVersionField = value;
                    this.RaisePropertyChanged("WebServiceVersion");
                }
            }
        }
    }
}
