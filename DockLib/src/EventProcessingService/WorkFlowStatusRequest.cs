namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkFlowStatusRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class WorkFlowStatusRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkFlowStatusModel WorkFlowStatusModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkFlowStatusModel WorkFlowStatusModel {
            get {
                return this.WorkFlowStatusModelField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkFlowStatusModelField, value) != true)) {
                    this.WorkFlowStatusModelField = value;
                    this.RaisePropertyChanged("WorkFlowStatusModel");
                }
            }
        }
    }
}
