namespace DockLib.EventProcessingService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mo" +
        "dels", IsReference=true)]
    public class ActivateResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiredDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HD100ExpirationListModel HD100ExpirationListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapDataDownloadActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnlockCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WarningDaysField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiredDate {
            get {
                return this.ExpiredDateField;
            }
            set {
                if ((this.ExpiredDateField.Equals(value) != true)) {
                    this.ExpiredDateField = value;
                    this.RaisePropertyChanged("ExpiredDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HD100ExpirationListModel HD100ExpirationList {
            get {
                return this.HD100ExpirationListField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100ExpirationListField, value) != true)) {
                    this.HD100ExpirationListField = value;
                    this.RaisePropertyChanged("HD100ExpirationList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapDataDownloadActive {
            get {
                return this.MapDataDownloadActiveField;
            }
            set {
                if ((this.MapDataDownloadActiveField.Equals(value) != true)) {
                    this.MapDataDownloadActiveField = value;
                    this.RaisePropertyChanged("MapDataDownloadActive");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderIDField, value) != true)) {
                    this.OrderIDField = value;
                    this.RaisePropertyChanged("OrderID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnlockCode {
            get {
                return this.UnlockCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnlockCodeField, value) != true)) {
                    this.UnlockCodeField = value;
                    this.RaisePropertyChanged("UnlockCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WarningDays {
            get {
                return this.WarningDaysField;
            }
            set {
                if ((this.WarningDaysField.Equals(value) != true)) {
                    this.WarningDaysField = value;
                    this.RaisePropertyChanged("WarningDays");
                }
            }
        }
    }
}
