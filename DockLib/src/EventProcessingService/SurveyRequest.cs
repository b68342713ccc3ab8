namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SurveyRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class SurveyRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SurveyModel SurveyModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SurveyModel SurveyModel {
            get {
                return this.SurveyModelField;
            }
            set {
                if ((object.ReferenceEquals(this.SurveyModelField, value) != true)) {
                    this.SurveyModelField = value;
                    this.RaisePropertyChanged("SurveyModel");
                }
            }
        }
    }
}
