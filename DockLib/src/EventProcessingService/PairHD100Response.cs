namespace DockLib.EventProcessingService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PairHD100Response", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mo" +
        "dels", IsReference=true)]
    public class PairHD100Response : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> CompatibleTNDDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100IntroductionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> CompatibleTNDDevice {
            get {
                return this.CompatibleTNDDeviceField;
            }
            set {
                if ((object.ReferenceEquals(this.CompatibleTNDDeviceField, value) != true)) {
                    this.CompatibleTNDDeviceField = value;
                    this.RaisePropertyChanged("CompatibleTNDDevice");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100Introduction {
            get {
                return this.HD100IntroductionField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100IntroductionField, value) != true)) {
                    this.HD100IntroductionField = value;
                    this.RaisePropertyChanged("HD100Introduction");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    }
}
