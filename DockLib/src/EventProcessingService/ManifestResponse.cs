namespace DockLib.EventProcessingService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManifestResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mo" +
        "dels", IsReference=true)]
    public class ManifestResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ManifestModel ManifestModelField;
        
        /// <remarks/>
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
}
