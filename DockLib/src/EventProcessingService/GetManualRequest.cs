namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetManualRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class GetManualRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManualVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManualVersion {
            get {
                return this.ManualVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ManualVersionField, value) != true)) {
                    this.ManualVersionField = value;
                    this.RaisePropertyChanged("ManualVersion");
                }
            }
        }
    }
}
