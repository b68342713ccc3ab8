namespace DockLib.MapDataService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateRequest", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class ActivateRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActivateModel ActivateModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActivateModel ActivateModel {
            get {
                return this.ActivateModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivateModelField, value) != true)) {
                    this.ActivateModelField = value;
                    this.RaisePropertyChanged("ActivateModel");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CategoryListModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class CategoryListModel : ModelBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FeatureModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class FeatureModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeField, value) != true)) {
                    this.CodeField = value;
                    this.RaisePropertyChanged("Code");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManifestLine", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class ManifestLine : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint CRC32Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckCRCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FeatureModel FeatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceDeleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LineAttributesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MD5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TargetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint CRC32 {
            get {
                return this.CRC32Field;
            }
            set {
                if ((this.CRC32Field.Equals(value) != true)) {
                    this.CRC32Field = value;
                    this.RaisePropertyChanged("CRC32");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckCRC {
            get {
                return this.CheckCRCField;
            }
            set {
                if ((this.CheckCRCField.Equals(value) != true)) {
                    this.CheckCRCField = value;
                    this.RaisePropertyChanged("CheckCRC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckDate {
            get {
                return this.CheckDateField;
            }
            set {
                if ((this.CheckDateField.Equals(value) != true)) {
                    this.CheckDateField = value;
                    this.RaisePropertyChanged("CheckDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckSize {
            get {
                return this.CheckSizeField;
            }
            set {
                if ((this.CheckSizeField.Equals(value) != true)) {
                    this.CheckSizeField = value;
                    this.RaisePropertyChanged("CheckSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FeatureModel Feature {
            get {
                return this.FeatureField;
            }
            set {
                if ((object.ReferenceEquals(this.FeatureField, value) != true)) {
                    this.FeatureField = value;
                    this.RaisePropertyChanged("Feature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceDelete {
            get {
                return this.ForceDeleteField;
            }
            set {
                if ((this.ForceDeleteField.Equals(value) != true)) {
                    this.ForceDeleteField = value;
                    this.RaisePropertyChanged("ForceDelete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallPath {
            get {
                return this.InstallPathField;
            }
            set {
                if ((object.ReferenceEquals(this.InstallPathField, value) != true)) {
                    this.InstallPathField = value;
                    this.RaisePropertyChanged("InstallPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LineAttributes {
            get {
                return this.LineAttributesField;
            }
            set {
                if ((this.LineAttributesField.Equals(value) != true)) {
                    this.LineAttributesField = value;
                    this.RaisePropertyChanged("LineAttributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MD5 {
            get {
                return this.MD5Field;
            }
            set {
                if ((object.ReferenceEquals(this.MD5Field, value) != true)) {
                    this.MD5Field = value;
                    this.RaisePropertyChanged("MD5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rating {
            get {
                return this.RatingField;
            }
            set {
                if ((this.RatingField.Equals(value) != true)) {
                    this.RatingField = value;
                    this.RaisePropertyChanged("Rating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Size {
            get {
                return this.SizeField;
            }
            set {
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Target {
            get {
                return this.TargetField;
            }
            set {
                if ((this.TargetField.Equals(value) != true)) {
                    this.TargetField = value;
                    this.RaisePropertyChanged("Target");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VersionKey {
            get {
                return this.VersionKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionKeyField, value) != true)) {
                    this.VersionKeyField = value;
                    this.RaisePropertyChanged("VersionKey");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StateListModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class StateListModel : ModelBase {
    }
}
