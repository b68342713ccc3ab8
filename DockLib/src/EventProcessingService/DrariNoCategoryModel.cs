namespace DockLib.EventProcessingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DrariNoCategoryModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class DrariNoCategoryModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnglishField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FrenchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpanishField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string English {
            get {
                return this.EnglishField;
            }
            set {
                if ((object.ReferenceEquals(this.EnglishField, value) != true)) {
                    this.EnglishField = value;
                    this.RaisePropertyChanged("English");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string French {
            get {
                return this.FrenchField;
            }
            set {
                if ((object.ReferenceEquals(this.FrenchField, value) != true)) {
                    this.FrenchField = value;
                    this.RaisePropertyChanged("French");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spanish {
            get {
                return this.SpanishField;
            }
            set {
                if ((object.ReferenceEquals(this.SpanishField, value) != true)) {
                    this.SpanishField = value;
                    this.RaisePropertyChanged("Spanish");
                }
            }
        }
    }
}
