namespace DockLib.EventProcessingService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BannerResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mo" +
        "dels", IsReference=true)]
    public class BannerResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<BannerResponse> BannerRespField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BannerResponse> BannerResp {
            get {
                return this.BannerRespField;
            }
            set {
                if ((object.ReferenceEquals(this.BannerRespField, value) != true)) {
                    this.BannerRespField = value;
                    this.RaisePropertyChanged("BannerResp");
                }
            }
        }
    }
}
