namespace DockLib.CSPReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [System.SerializableAttribute()]
    public class AuthenticateModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AccountLockedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllDevicesExpiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ApplicationModel> ApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientCookieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustomerTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataStoreNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<DataStore> DataStoresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, System.DateTime> ExpiredDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FWPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FWUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FWWSPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FWWSUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FleetIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FleetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GD_WSPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GD_WSUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlobalUserMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsAdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PasswordExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PlanIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SG_CustomerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SG_PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SG_UserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccountLocked {
            get {
                return this.AccountLockedField;
            }
            set {
                if ((this.AccountLockedField.Equals(value) != true)) {
                    this.AccountLockedField = value;
                    this.RaisePropertyChanged("AccountLocked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Active {
            get {
                return this.ActiveField;
            }
            set {
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllDevicesExpired {
            get {
                return this.AllDevicesExpiredField;
            }
            set {
                if ((this.AllDevicesExpiredField.Equals(value) != true)) {
                    this.AllDevicesExpiredField = value;
                    this.RaisePropertyChanged("AllDevicesExpired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationIDField, value) != true)) {
                    this.ApplicationIDField = value;
                    this.RaisePropertyChanged("ApplicationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationVersion {
            get {
                return this.ApplicationVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationVersionField, value) != true)) {
                    this.ApplicationVersionField = value;
                    this.RaisePropertyChanged("ApplicationVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ApplicationModel> Applications {
            get {
                return this.ApplicationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationsField, value) != true)) {
                    this.ApplicationsField = value;
                    this.RaisePropertyChanged("Applications");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientCookie {
            get {
                return this.ClientCookieField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientCookieField, value) != true)) {
                    this.ClientCookieField = value;
                    this.RaisePropertyChanged("ClientCookie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyCode {
            get {
                return this.CompanyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyCodeField, value) != true)) {
                    this.CompanyCodeField = value;
                    this.RaisePropertyChanged("CompanyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerTypeID {
            get {
                return this.CustomerTypeIDField;
            }
            set {
                if ((this.CustomerTypeIDField.Equals(value) != true)) {
                    this.CustomerTypeIDField = value;
                    this.RaisePropertyChanged("CustomerTypeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataStoreName {
            get {
                return this.DataStoreNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DataStoreNameField, value) != true)) {
                    this.DataStoreNameField = value;
                    this.RaisePropertyChanged("DataStoreName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<DataStore> DataStores {
            get {
                return this.DataStoresField;
            }
            set {
                if ((object.ReferenceEquals(this.DataStoresField, value) != true)) {
                    this.DataStoresField = value;
                    this.RaisePropertyChanged("DataStores");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, System.DateTime> ExpiredDevices {
            get {
                return this.ExpiredDevicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpiredDevicesField, value) != true)) {
                    this.ExpiredDevicesField = value;
                    this.RaisePropertyChanged("ExpiredDevices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FWPassword {
            get {
                return this.FWPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.FWPasswordField, value) != true)) {
                    this.FWPasswordField = value;
                    this.RaisePropertyChanged("FWPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FWUserName {
            get {
                return this.FWUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FWUserNameField, value) != true)) {
                    this.FWUserNameField = value;
                    this.RaisePropertyChanged("FWUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FWWSPassword {
            get {
                return this.FWWSPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.FWWSPasswordField, value) != true)) {
                    this.FWWSPasswordField = value;
                    this.RaisePropertyChanged("FWWSPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FWWSUserName {
            get {
                return this.FWWSUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FWWSUserNameField, value) != true)) {
                    this.FWWSUserNameField = value;
                    this.RaisePropertyChanged("FWWSUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FleetID {
            get {
                return this.FleetIDField;
            }
            set {
                if ((this.FleetIDField.Equals(value) != true)) {
                    this.FleetIDField = value;
                    this.RaisePropertyChanged("FleetID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FleetName {
            get {
                return this.FleetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FleetNameField, value) != true)) {
                    this.FleetNameField = value;
                    this.RaisePropertyChanged("FleetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GD_WSPassword {
            get {
                return this.GD_WSPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.GD_WSPasswordField, value) != true)) {
                    this.GD_WSPasswordField = value;
                    this.RaisePropertyChanged("GD_WSPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GD_WSUserID {
            get {
                return this.GD_WSUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GD_WSUserIDField, value) != true)) {
                    this.GD_WSUserIDField = value;
                    this.RaisePropertyChanged("GD_WSUserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalUserMessage {
            get {
                return this.GlobalUserMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalUserMessageField, value) != true)) {
                    this.GlobalUserMessageField = value;
                    this.RaisePropertyChanged("GlobalUserMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsAdmin {
            get {
                return this.IsAdminField;
            }
            set {
                if ((this.IsAdminField.Equals(value) != true)) {
                    this.IsAdminField = value;
                    this.RaisePropertyChanged("IsAdmin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginID {
            get {
                return this.LoginIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginIDField, value) != true)) {
                    this.LoginIDField = value;
                    this.RaisePropertyChanged("LoginID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PasswordExpirationDate {
            get {
                return this.PasswordExpirationDateField;
            }
            set {
                if ((this.PasswordExpirationDateField.Equals(value) != true)) {
                    this.PasswordExpirationDateField = value;
                    this.RaisePropertyChanged("PasswordExpirationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanID {
            get {
                return this.PlanIDField;
            }
            set {
                if ((this.PlanIDField.Equals(value) != true)) {
                    this.PlanIDField = value;
                    this.RaisePropertyChanged("PlanID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SG_CustomerID {
            get {
                return this.SG_CustomerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SG_CustomerIDField, value) != true)) {
                    this.SG_CustomerIDField = value;
                    this.RaisePropertyChanged("SG_CustomerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SG_Password {
            get {
                return this.SG_PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.SG_PasswordField, value) != true)) {
                    this.SG_PasswordField = value;
                    this.RaisePropertyChanged("SG_Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SG_UserID {
            get {
                return this.SG_UserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SG_UserIDField, value) != true)) {
                    this.SG_UserIDField = value;
                    this.RaisePropertyChanged("SG_UserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityToken {
            get {
                return this.SecurityTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityTokenField, value) != true)) {
                    this.SecurityTokenField = value;
                    this.RaisePropertyChanged("SecurityToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeZoneField, value) != true)) {
                    this.TimeZoneField = value;
                    this.RaisePropertyChanged("TimeZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [System.SerializableAttribute()]
    public class ApplicationModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppDomainField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AppNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ApplicationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreatedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HomePageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Active {
            get {
                return this.ActiveField;
            }
            set {
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppDomain {
            get {
                return this.AppDomainField;
            }
            set {
                if ((object.ReferenceEquals(this.AppDomainField, value) != true)) {
                    this.AppDomainField = value;
                    this.RaisePropertyChanged("AppDomain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppName {
            get {
                return this.AppNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AppNameField, value) != true)) {
                    this.AppNameField = value;
                    this.RaisePropertyChanged("AppName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                if ((this.ApplicationIDField.Equals(value) != true)) {
                    this.ApplicationIDField = value;
                    this.RaisePropertyChanged("ApplicationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByField, value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                if ((this.CreatedDateField.Equals(value) != true)) {
                    this.CreatedDateField = value;
                    this.RaisePropertyChanged("CreatedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomePage {
            get {
                return this.HomePageField;
            }
            set {
                if ((object.ReferenceEquals(this.HomePageField, value) != true)) {
                    this.HomePageField = value;
                    this.RaisePropertyChanged("HomePage");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FleetPasswordPolicyModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [System.SerializableAttribute()]
    public class FleetPasswordPolicyModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowSpecialCharactersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableSecurityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LoginAttemptsAllowedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxCharactersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MinCharactersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MustContainLowerCaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MustContainNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MustContainSpecialCharactersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MustContainUpperCaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RequirePasswordChangeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowNumbers {
            get {
                return this.AllowNumbersField;
            }
            set {
                if ((this.AllowNumbersField.Equals(value) != true)) {
                    this.AllowNumbersField = value;
                    this.RaisePropertyChanged("AllowNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowSpecialCharacters {
            get {
                return this.AllowSpecialCharactersField;
            }
            set {
                if ((this.AllowSpecialCharactersField.Equals(value) != true)) {
                    this.AllowSpecialCharactersField = value;
                    this.RaisePropertyChanged("AllowSpecialCharacters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableSecurity {
            get {
                return this.EnableSecurityField;
            }
            set {
                if ((this.EnableSecurityField.Equals(value) != true)) {
                    this.EnableSecurityField = value;
                    this.RaisePropertyChanged("EnableSecurity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginAttemptsAllowed {
            get {
                return this.LoginAttemptsAllowedField;
            }
            set {
                if ((this.LoginAttemptsAllowedField.Equals(value) != true)) {
                    this.LoginAttemptsAllowedField = value;
                    this.RaisePropertyChanged("LoginAttemptsAllowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxCharacters {
            get {
                return this.MaxCharactersField;
            }
            set {
                if ((this.MaxCharactersField.Equals(value) != true)) {
                    this.MaxCharactersField = value;
                    this.RaisePropertyChanged("MaxCharacters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinCharacters {
            get {
                return this.MinCharactersField;
            }
            set {
                if ((this.MinCharactersField.Equals(value) != true)) {
                    this.MinCharactersField = value;
                    this.RaisePropertyChanged("MinCharacters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustContainLowerCase {
            get {
                return this.MustContainLowerCaseField;
            }
            set {
                if ((this.MustContainLowerCaseField.Equals(value) != true)) {
                    this.MustContainLowerCaseField = value;
                    this.RaisePropertyChanged("MustContainLowerCase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustContainNumbers {
            get {
                return this.MustContainNumbersField;
            }
            set {
                if ((this.MustContainNumbersField.Equals(value) != true)) {
                    this.MustContainNumbersField = value;
                    this.RaisePropertyChanged("MustContainNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustContainSpecialCharacters {
            get {
                return this.MustContainSpecialCharactersField;
            }
            set {
                if ((this.MustContainSpecialCharactersField.Equals(value) != true)) {
                    this.MustContainSpecialCharactersField = value;
                    this.RaisePropertyChanged("MustContainSpecialCharacters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustContainUpperCase {
            get {
                return this.MustContainUpperCaseField;
            }
            set {
                if ((this.MustContainUpperCaseField.Equals(value) != true)) {
                    this.MustContainUpperCaseField = value;
                    this.RaisePropertyChanged("MustContainUpperCase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyString {
            get {
                return this.PolicyStringField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyStringField, value) != true)) {
                    this.PolicyStringField = value;
                    this.RaisePropertyChanged("PolicyString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RequirePasswordChange {
            get {
                return this.RequirePasswordChangeField;
            }
            set {
                if ((this.RequirePasswordChangeField.Equals(value) != true)) {
                    this.RequirePasswordChangeField = value;
                    this.RaisePropertyChanged("RequirePasswordChange");
                }
            }
        }
    }
}
