namespace DockLib.EventProcessingService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DrariNoResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class DrariNoResponse : ResponseBase {        
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConvertedCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CategoryListModel NewCategoryListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConvertedCategory {
            get {
                return this.ConvertedCategoryField;
            }
            set {
                if ((this.ConvertedCategoryField.Equals(value) != true)) {
                    this.ConvertedCategoryField = value;
                    this.RaisePropertyChanged("ConvertedCategory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CategoryListModel NewCategoryList {
            get {
                return this.NewCategoryListField;
            }
            set {
                if ((object.ReferenceEquals(this.NewCategoryListField, value) != true)) {
                    this.NewCategoryListField = value;
                    this.RaisePropertyChanged("NewCategoryList");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnouncementResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class AnnouncementResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AnnouncementResponse> AnnouncementRespField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AnnouncementResponse> AnnouncementResp {
            get {
                return this.AnnouncementRespField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnouncementRespField, value) != true)) {
                    this.AnnouncementRespField = value;
                    this.RaisePropertyChanged("AnnouncementResp");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DockLib.EventProcessingService.AuthenticateDeviceResponse))]
    public class AuthenticateResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StateListModel StateListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StateListModel StateList {
            get {
                return this.StateListField;
            }
            set {
                if ((object.ReferenceEquals(this.StateListField, value) != true)) {
                    this.StateListField = value;
                    this.RaisePropertyChanged("StateList");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateDeviceResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class AuthenticateDeviceResponse : AuthenticateResponse {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapDataDownloadActiveField;
        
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
        
        public new ProductModel ResponseContent {
            get {
                return ((ProductModel)(base.ResponseContent));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapDataResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class MapDataResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MapDataModel MapDataModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MapDataModel MapDataModel {
            get {
                return this.MapDataModelField;
            }
            set {
                if ((object.ReferenceEquals(this.MapDataModelField, value) != true)) {
                    this.MapDataModelField = value;
                    this.RaisePropertyChanged("MapDataModel");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FullManifestResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class FullManifestResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FullManifestModel FullManifestModelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FullManifestModel FullManifestModel {
            get {
                return this.FullManifestModelField;
            }
            set {
                if ((object.ReferenceEquals(this.FullManifestModelField, value) != true)) {
                    this.FullManifestModelField = value;
                    this.RaisePropertyChanged("FullManifestModel");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLicenseFileResponse", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models", IsReference=true)]
    public class GetLicenseFileResponse : ResponseBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint CRC32Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstallPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LicenseBytesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MD5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapDataVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint SizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TargetField;
        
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
        public byte[] LicenseBytes {
            get {
                return this.LicenseBytesField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseBytesField, value) != true)) {
                    this.LicenseBytesField = value;
                    this.RaisePropertyChanged("LicenseBytes");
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
        public string MapDataVersion {
            get {
                return this.MapDataVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.MapDataVersionField, value) != true)) {
                    this.MapDataVersionField = value;
                    this.RaisePropertyChanged("MapDataVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint Size {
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
    }
}
