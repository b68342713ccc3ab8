namespace DockLib.MapDataService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Servic" +
        "es.Models")]
    [System.SerializableAttribute()]
    public class ProductModel : DockLib.MapDataService.ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataExtensionVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataversionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceFlagIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeviceTypeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DockAppIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockExtensionVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockswtypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstSeenDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstUseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstUseLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSDCardRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LanguageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastDockedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastUpdatedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAPVERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ModelIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MonitoredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OEMProductField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OEMVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OriginalPurchaseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PnpstringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProductTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RegisterDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SDIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SdcardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityTokenHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityTokenKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TndExtensionversionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TndversionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string USNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime UpdatedateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebServiceVersionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DID {
            get {
                return this.DIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DIDField, value) != true)) {
                    this.DIDField = value;
                    this.RaisePropertyChanged("DID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DSN {
            get {
                return this.DSNField;
            }
            set {
                if ((object.ReferenceEquals(this.DSNField, value) != true)) {
                    this.DSNField = value;
                    this.RaisePropertyChanged("DSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataExtensionVersion {
            get {
                return this.DataExtensionVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.DataExtensionVersionField, value) != true)) {
                    this.DataExtensionVersionField = value;
                    this.RaisePropertyChanged("DataExtensionVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dataversion {
            get {
                return this.DataversionField;
            }
            set {
                if ((object.ReferenceEquals(this.DataversionField, value) != true)) {
                    this.DataversionField = value;
                    this.RaisePropertyChanged("Dataversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceFlagId {
            get {
                return this.DeviceFlagIdField;
            }
            set {
                if ((this.DeviceFlagIdField.Equals(value) != true)) {
                    this.DeviceFlagIdField = value;
                    this.RaisePropertyChanged("DeviceFlagId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceProductId {
            get {
                return this.DeviceProductIdField;
            }
            set {
                if ((this.DeviceProductIdField.Equals(value) != true)) {
                    this.DeviceProductIdField = value;
                    this.RaisePropertyChanged("DeviceProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceTypeId {
            get {
                return this.DeviceTypeIdField;
            }
            set {
                if ((this.DeviceTypeIdField.Equals(value) != true)) {
                    this.DeviceTypeIdField = value;
                    this.RaisePropertyChanged("DeviceTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DockAppId {
            get {
                return this.DockAppIdField;
            }
            set {
                if ((this.DockAppIdField.Equals(value) != true)) {
                    this.DockAppIdField = value;
                    this.RaisePropertyChanged("DockAppId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DockExtensionVersion {
            get {
                return this.DockExtensionVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.DockExtensionVersionField, value) != true)) {
                    this.DockExtensionVersionField = value;
                    this.RaisePropertyChanged("DockExtensionVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DockVersion {
            get {
                return this.DockVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.DockVersionField, value) != true)) {
                    this.DockVersionField = value;
                    this.RaisePropertyChanged("DockVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dockswtype {
            get {
                return this.DockswtypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DockswtypeField, value) != true)) {
                    this.DockswtypeField = value;
                    this.RaisePropertyChanged("Dockswtype");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstSeenDate {
            get {
                return this.FirstSeenDateField;
            }
            set {
                if ((this.FirstSeenDateField.Equals(value) != true)) {
                    this.FirstSeenDateField = value;
                    this.RaisePropertyChanged("FirstSeenDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirstUseDate {
            get {
                return this.FirstUseDateField;
            }
            set {
                if ((this.FirstUseDateField.Equals(value) != true)) {
                    this.FirstUseDateField = value;
                    this.RaisePropertyChanged("FirstUseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstUseLocation {
            get {
                return this.FirstUseLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstUseLocationField, value) != true)) {
                    this.FirstUseLocationField = value;
                    this.RaisePropertyChanged("FirstUseLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSDCardRequired {
            get {
                return this.IsSDCardRequiredField;
            }
            set {
                if ((this.IsSDCardRequiredField.Equals(value) != true)) {
                    this.IsSDCardRequiredField = value;
                    this.RaisePropertyChanged("IsSDCardRequired");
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
        public System.DateTime LastDockedDate {
            get {
                return this.LastDockedDateField;
            }
            set {
                if ((this.LastDockedDateField.Equals(value) != true)) {
                    this.LastDockedDateField = value;
                    this.RaisePropertyChanged("LastDockedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdatedDate {
            get {
                return this.LastUpdatedDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LastUpdatedDateField, value) != true)) {
                    this.LastUpdatedDateField = value;
                    this.RaisePropertyChanged("LastUpdatedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAPVER {
            get {
                return this.MAPVERField;
            }
            set {
                if ((object.ReferenceEquals(this.MAPVERField, value) != true)) {
                    this.MAPVERField = value;
                    this.RaisePropertyChanged("MAPVER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ModelID {
            get {
                return this.ModelIDField;
            }
            set {
                if ((this.ModelIDField.Equals(value) != true)) {
                    this.ModelIDField = value;
                    this.RaisePropertyChanged("ModelID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModelName {
            get {
                return this.ModelNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelNameField, value) != true)) {
                    this.ModelNameField = value;
                    this.RaisePropertyChanged("ModelName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Monitored {
            get {
                return this.MonitoredField;
            }
            set {
                if ((this.MonitoredField.Equals(value) != true)) {
                    this.MonitoredField = value;
                    this.RaisePropertyChanged("Monitored");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OEMProduct {
            get {
                return this.OEMProductField;
            }
            set {
                if ((object.ReferenceEquals(this.OEMProductField, value) != true)) {
                    this.OEMProductField = value;
                    this.RaisePropertyChanged("OEMProduct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OEMVendor {
            get {
                return this.OEMVendorField;
            }
            set {
                if ((object.ReferenceEquals(this.OEMVendorField, value) != true)) {
                    this.OEMVendorField = value;
                    this.RaisePropertyChanged("OEMVendor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Options {
            get {
                return this.OptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionsField, value) != true)) {
                    this.OptionsField = value;
                    this.RaisePropertyChanged("Options");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OriginalPurchaseDate {
            get {
                return this.OriginalPurchaseDateField;
            }
            set {
                if ((this.OriginalPurchaseDateField.Equals(value) != true)) {
                    this.OriginalPurchaseDateField = value;
                    this.RaisePropertyChanged("OriginalPurchaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pnpstring {
            get {
                return this.PnpstringField;
            }
            set {
                if ((object.ReferenceEquals(this.PnpstringField, value) != true)) {
                    this.PnpstringField = value;
                    this.RaisePropertyChanged("Pnpstring");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductCodeField, value) != true)) {
                    this.ProductCodeField = value;
                    this.RaisePropertyChanged("ProductCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductType {
            get {
                return this.ProductTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductTypeField, value) != true)) {
                    this.ProductTypeField = value;
                    this.RaisePropertyChanged("ProductType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProductTypeID {
            get {
                return this.ProductTypeIDField;
            }
            set {
                if ((this.ProductTypeIDField.Equals(value) != true)) {
                    this.ProductTypeIDField = value;
                    this.RaisePropertyChanged("ProductTypeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisterDate {
            get {
                return this.RegisterDateField;
            }
            set {
                if ((this.RegisterDateField.Equals(value) != true)) {
                    this.RegisterDateField = value;
                    this.RaisePropertyChanged("RegisterDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SDID {
            get {
                return this.SDIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SDIDField, value) != true)) {
                    this.SDIDField = value;
                    this.RaisePropertyChanged("SDID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SN {
            get {
                return this.SNField;
            }
            set {
                if ((object.ReferenceEquals(this.SNField, value) != true)) {
                    this.SNField = value;
                    this.RaisePropertyChanged("SN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sdcard {
            get {
                return this.SdcardField;
            }
            set {
                if ((object.ReferenceEquals(this.SdcardField, value) != true)) {
                    this.SdcardField = value;
                    this.RaisePropertyChanged("Sdcard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityTokenHash {
            get {
                return this.SecurityTokenHashField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityTokenHashField, value) != true)) {
                    this.SecurityTokenHashField = value;
                    this.RaisePropertyChanged("SecurityTokenHash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityTokenKey {
            get {
                return this.SecurityTokenKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityTokenKeyField, value) != true)) {
                    this.SecurityTokenKeyField = value;
                    this.RaisePropertyChanged("SecurityTokenKey");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TndExtensionversion {
            get {
                return this.TndExtensionversionField;
            }
            set {
                if ((object.ReferenceEquals(this.TndExtensionversionField, value) != true)) {
                    this.TndExtensionversionField = value;
                    this.RaisePropertyChanged("TndExtensionversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tndversion {
            get {
                return this.TndversionField;
            }
            set {
                if ((object.ReferenceEquals(this.TndversionField, value) != true)) {
                    this.TndversionField = value;
                    this.RaisePropertyChanged("Tndversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string USN {
            get {
                return this.USNField;
            }
            set {
                if ((object.ReferenceEquals(this.USNField, value) != true)) {
                    this.USNField = value;
                    this.RaisePropertyChanged("USN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UUID {
            get {
                return this.UUIDField;
            }
            set {
                if ((object.ReferenceEquals(this.UUIDField, value) != true)) {
                    this.UUIDField = value;
                    this.RaisePropertyChanged("UUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Updatedate {
            get {
                return this.UpdatedateField;
            }
            set {
                if ((this.UpdatedateField.Equals(value) != true)) {
                    this.UpdatedateField = value;
                    this.RaisePropertyChanged("Updatedate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebServiceVersion {
            get {
                return this.WebServiceVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.WebServiceVersionField, value) != true)) {
                    this.WebServiceVersionField = value;
                    this.RaisePropertyChanged("WebServiceVersion");
                }
            }
        }
    }
}
