namespace DockLib.EventProcessingService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendLogResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mo" +
        "dels", IsReference=true)]
    public class SendLogResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepresentativeNameField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepresentativeName {
            get {
                return this.RepresentativeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RepresentativeNameField, value) != true)) {
                    this.RepresentativeNameField = value;
                    this.RaisePropertyChanged("RepresentativeName");
                }
            }
        }
    }
}
