namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BannerRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class BannerRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BannerModel BannerModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BannerModel BannerModel {
            get {
                return this.BannerModelField;
            }
            set {
                if ((object.ReferenceEquals(this.BannerModelField, value) != true)) {
                    this.BannerModelField = value;
                    this.RaisePropertyChanged("BannerModel");
                }
            }
        }
    }
}
