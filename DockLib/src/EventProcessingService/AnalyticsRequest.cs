namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnalyticsRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AnalyticsRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AnalyticsModel AnalyticsModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnalyticsModel AnalyticsModel {
            get {
                return this.AnalyticsModelField;
            }
            set {
                if ((object.ReferenceEquals(this.AnalyticsModelField, value) != true)) {
                    this.AnalyticsModelField = value;
                    this.RaisePropertyChanged("AnalyticsModel");
                }
            }
        }
    }
}
