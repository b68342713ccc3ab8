namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PreferenceRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class PreferenceRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PreferenceModel PreferenceModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PreferenceModel PreferenceModel {
            get {
                return this.PreferenceModelField;
            }
            set {
                if ((object.ReferenceEquals(this.PreferenceModelField, value) != true)) {
                    this.PreferenceModelField = value;
                    this.RaisePropertyChanged("PreferenceModel");
                }
            }
        }
    }
}
