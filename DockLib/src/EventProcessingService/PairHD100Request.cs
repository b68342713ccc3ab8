namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PairHD100Request", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class PairHD100Request : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LanguageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TNDSerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceType {
            get {
                return this.DeviceTypeField;
            }
            set {
                if ((this.DeviceTypeField.Equals(value) != true)) {
                    this.DeviceTypeField = value;
                    this.RaisePropertyChanged("DeviceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100SerialNumber {
            get {
                return this.HD100SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100SerialNumberField, value) != true)) {
                    this.HD100SerialNumberField = value;
                    this.RaisePropertyChanged("HD100SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LanguageID {
            get {
                return this.LanguageIDField;
            }
            set {
                if ((this.LanguageIDField.Equals(value) != true)) {
                    this.LanguageIDField = value;
                    this.RaisePropertyChanged("LanguageID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialID {
            get {
                return this.SerialIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialIDField, value) != true)) {
                    this.SerialIDField = value;
                    this.RaisePropertyChanged("SerialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TNDSerialNumber {
            get {
                return this.TNDSerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TNDSerialNumberField, value) != true)) {
                    this.TNDSerialNumberField = value;
                    this.RaisePropertyChanged("TNDSerialNumber");
                }
            }
        }
    }
}
