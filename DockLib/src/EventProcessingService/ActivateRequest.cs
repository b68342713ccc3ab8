namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class ActivateRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActivateModel ActivateModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivateModel ActivateModel {
            get {
                return this.ActivateModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivateModelField, value) != true)) {
                    this.ActivateModelField = value;
                    this.RaisePropertyChanged("ActivateModel");
                }
            }
        }
    }
}
