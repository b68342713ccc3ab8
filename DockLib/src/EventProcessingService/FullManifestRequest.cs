namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullManifestRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class FullManifestRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthenticateModel AuthenticateModelField;
        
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
    }
}
