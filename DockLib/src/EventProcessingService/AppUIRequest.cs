namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppUIRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AppUIRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100DTCoreVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100OSVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100VNCVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LanguageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreferenceNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100DTCoreVersion {
            get {
                return this.HD100DTCoreVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100DTCoreVersionField, value) != true)) {
                    this.HD100DTCoreVersionField = value;
                    this.RaisePropertyChanged("HD100DTCoreVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100OSVersion {
            get {
                return this.HD100OSVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100OSVersionField, value) != true)) {
                    this.HD100OSVersionField = value;
                    this.RaisePropertyChanged("HD100OSVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100VNCVersion {
            get {
                return this.HD100VNCVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100VNCVersionField, value) != true)) {
                    this.HD100VNCVersionField = value;
                    this.RaisePropertyChanged("HD100VNCVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LanguageID {
            get {
                return this.LanguageIDField;
            }
            set {
                if ((this.LanguageIDField.Equals(value) != true)) {
                    this.LanguageIDField = value;
                    this.RaisePropertyChanged("LanguageID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferenceName {
            get {
                return this.PreferenceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PreferenceNameField, value) != true)) {
                    this.PreferenceNameField = value;
                    this.RaisePropertyChanged("PreferenceName");
                }
            }
        }
    }
}
