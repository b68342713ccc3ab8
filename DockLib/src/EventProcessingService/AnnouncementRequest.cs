namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnouncementRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AnnouncementRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AnnouncementModel AnnouncementModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnnouncementModel AnnouncementModel {
            get {
                return this.AnnouncementModelField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnouncementModelField, value) != true)) {
                    this.AnnouncementModelField = value;
                    this.RaisePropertyChanged("AnnouncementModel");
                }
            }
        }
    }
}
