namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnouncementModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AnnouncementModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AnnouncementDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnouncementDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BroadcastIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiryDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TndIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AnnouncementDate {
            get {
                return this.AnnouncementDateField;
            }
            set {
                if ((this.AnnouncementDateField.Equals(value) != true)) {
                    this.AnnouncementDateField = value;
                    this.RaisePropertyChanged("AnnouncementDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnnouncementDetails {
            get {
                return this.AnnouncementDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnouncementDetailsField, value) != true)) {
                    this.AnnouncementDetailsField = value;
                    this.RaisePropertyChanged("AnnouncementDetails");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BroadcastId {
            get {
                return this.BroadcastIdField;
            }
            set {
                if ((this.BroadcastIdField.Equals(value) != true)) {
                    this.BroadcastIdField = value;
                    this.RaisePropertyChanged("BroadcastId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                if ((this.ExpiryDateField.Equals(value) != true)) {
                    this.ExpiryDateField = value;
                    this.RaisePropertyChanged("ExpiryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRead {
            get {
                return this.IsReadField;
            }
            set {
                if ((this.IsReadField.Equals(value) != true)) {
                    this.IsReadField = value;
                    this.RaisePropertyChanged("IsRead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSent {
            get {
                return this.IsSentField;
            }
            set {
                if ((this.IsSentField.Equals(value) != true)) {
                    this.IsSentField = value;
                    this.RaisePropertyChanged("IsSent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TndId {
            get {
                return this.TndIdField;
            }
            set {
                if ((this.TndIdField.Equals(value) != true)) {
                    this.TndIdField = value;
                    this.RaisePropertyChanged("TndId");
                }
            }
        }
    }
}
