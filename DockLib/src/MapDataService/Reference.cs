namespace DockLib.MapDataService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class ActivateModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccessoryTypeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccessoryTypeId {
            get {
                return this.AccessoryTypeIdField;
            }
            set {
                if ((this.AccessoryTypeIdField.Equals(value) != true)) {
                    this.AccessoryTypeIdField = value;
                    this.RaisePropertyChanged("AccessoryTypeId");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationCode {
            get {
                return this.ActivationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivationCodeField, value) != true)) {
                    this.ActivationCodeField = value;
                    this.RaisePropertyChanged("ActivationCode");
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkFlowStatusModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class WorkFlowStatusModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentMapDownloadWorkFlowStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRepairWorkFlowStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentWorkFlowStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastDownloadDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastMapDownloadDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastMapTransferDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastUpdatedDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAPVERField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SWVERField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentMapDownloadWorkFlowStatus {
            get {
                return this.CurrentMapDownloadWorkFlowStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentMapDownloadWorkFlowStatusField, value) != true)) {
                    this.CurrentMapDownloadWorkFlowStatusField = value;
                    this.RaisePropertyChanged("CurrentMapDownloadWorkFlowStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRepairWorkFlowStatus {
            get {
                return this.CurrentRepairWorkFlowStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentRepairWorkFlowStatusField, value) != true)) {
                    this.CurrentRepairWorkFlowStatusField = value;
                    this.RaisePropertyChanged("CurrentRepairWorkFlowStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentWorkFlowStatus {
            get {
                return this.CurrentWorkFlowStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentWorkFlowStatusField, value) != true)) {
                    this.CurrentWorkFlowStatusField = value;
                    this.RaisePropertyChanged("CurrentWorkFlowStatus");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastDownloadDate {
            get {
                return this.LastDownloadDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LastDownloadDateField, value) != true)) {
                    this.LastDownloadDateField = value;
                    this.RaisePropertyChanged("LastDownloadDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastMapDownloadDate {
            get {
                return this.LastMapDownloadDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LastMapDownloadDateField, value) != true)) {
                    this.LastMapDownloadDateField = value;
                    this.RaisePropertyChanged("LastMapDownloadDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastMapTransferDate {
            get {
                return this.LastMapTransferDateField;
            }
            set {
                if ((object.ReferenceEquals(this.LastMapTransferDateField, value) != true)) {
                    this.LastMapTransferDateField = value;
                    this.RaisePropertyChanged("LastMapTransferDate");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SWVER {
            get {
                return this.SWVERField;
            }
            set {
                if ((object.ReferenceEquals(this.SWVERField, value) != true)) {
                    this.SWVERField = value;
                    this.RaisePropertyChanged("SWVER");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RmaModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class RmaModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RmaCustomerIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RmaNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RmaProductIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RmaProductTypeIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RmaStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketStatusIdField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RmaCustomerId {
            get {
                return this.RmaCustomerIdField;
            }
            set {
                if ((this.RmaCustomerIdField.Equals(value) != true)) {
                    this.RmaCustomerIdField = value;
                    this.RaisePropertyChanged("RmaCustomerId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RmaNumber {
            get {
                return this.RmaNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RmaNumberField, value) != true)) {
                    this.RmaNumberField = value;
                    this.RaisePropertyChanged("RmaNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RmaProductId {
            get {
                return this.RmaProductIdField;
            }
            set {
                if ((this.RmaProductIdField.Equals(value) != true)) {
                    this.RmaProductIdField = value;
                    this.RaisePropertyChanged("RmaProductId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RmaProductTypeId {
            get {
                return this.RmaProductTypeIdField;
            }
            set {
                if ((this.RmaProductTypeIdField.Equals(value) != true)) {
                    this.RmaProductTypeIdField = value;
                    this.RaisePropertyChanged("RmaProductTypeId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RmaStatus {
            get {
                return this.RmaStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RmaStatusField, value) != true)) {
                    this.RmaStatusField = value;
                    this.RaisePropertyChanged("RmaStatus");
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
        public int TicketNumber {
            get {
                return this.TicketNumberField;
            }
            set {
                if ((this.TicketNumberField.Equals(value) != true)) {
                    this.TicketNumberField = value;
                    this.RaisePropertyChanged("TicketNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketStatusId {
            get {
                return this.TicketStatusIdField;
            }
            set {
                if ((this.TicketStatusIdField.Equals(value) != true)) {
                    this.TicketStatusIdField = value;
                    this.RaisePropertyChanged("TicketStatusId");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class LogModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateLoggedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DALDENORLogType LogTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MethodNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityTokenField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomMessage {
            get {
                return this.CustomMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomMessageField, value) != true)) {
                    this.CustomMessageField = value;
                    this.RaisePropertyChanged("CustomMessage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateCreated {
            get {
                return this.DateCreatedField;
            }
            set {
                if ((this.DateCreatedField.Equals(value) != true)) {
                    this.DateCreatedField = value;
                    this.RaisePropertyChanged("DateCreated");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateLogged {
            get {
                return this.DateLoggedField;
            }
            set {
                if ((this.DateLoggedField.Equals(value) != true)) {
                    this.DateLoggedField = value;
                    this.RaisePropertyChanged("DateLogged");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogPosition {
            get {
                return this.LogPositionField;
            }
            set {
                if ((object.ReferenceEquals(this.LogPositionField, value) != true)) {
                    this.LogPositionField = value;
                    this.RaisePropertyChanged("LogPosition");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogSource {
            get {
                return this.LogSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.LogSourceField, value) != true)) {
                    this.LogSourceField = value;
                    this.RaisePropertyChanged("LogSource");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DALDENORLogType LogType {
            get {
                return this.LogTypeField;
            }
            set {
                if ((this.LogTypeField.Equals(value) != true)) {
                    this.LogTypeField = value;
                    this.RaisePropertyChanged("LogType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MethodName {
            get {
                return this.MethodNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MethodNameField, value) != true)) {
                    this.MethodNameField = value;
                    this.RaisePropertyChanged("MethodName");
                }
            }
        }
        
        /// <remarks/>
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManifestModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class ManifestModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> BaseURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ManifestLine> DataLinesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ManifestLine> LinesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> BaseURL {
            get {
                return this.BaseURLField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseURLField, value) != true)) {
                    this.BaseURLField = value;
                    this.RaisePropertyChanged("BaseURL");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                if ((this.CreationDateField.Equals(value) != true)) {
                    this.CreationDateField = value;
                    this.RaisePropertyChanged("CreationDate");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ManifestLine> DataLines {
            get {
                return this.DataLinesField;
            }
            set {
                if ((object.ReferenceEquals(this.DataLinesField, value) != true)) {
                    this.DataLinesField = value;
                    this.RaisePropertyChanged("DataLines");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                if ((this.ExpirationDateField.Equals(value) != true)) {
                    this.ExpirationDateField = value;
                    this.RaisePropertyChanged("ExpirationDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ManifestLine> Lines {
            get {
                return this.LinesField;
            }
            set {
                if ((object.ReferenceEquals(this.LinesField, value) != true)) {
                    this.LinesField = value;
                    this.RaisePropertyChanged("Lines");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class StateModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateNameField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateID {
            get {
                return this.StateIDField;
            }
            set {
                if ((object.ReferenceEquals(this.StateIDField, value) != true)) {
                    this.StateIDField = value;
                    this.RaisePropertyChanged("StateID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StateName {
            get {
                return this.StateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StateNameField, value) != true)) {
                    this.StateNameField = value;
                    this.RaisePropertyChanged("StateName");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
    public class AuthenticateModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DSNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstUseDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstUseLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAPVERField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SDIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SWVERField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string USNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UUIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebServiceVersionField;

        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SWVER {
            get {
                return this.SWVERField;
            }
            set {
                if ((object.ReferenceEquals(this.SWVERField, value) != true)) {
                    this.SWVERField = value;
                    this.RaisePropertyChanged("SWVER");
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnouncementModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models" +
        "")]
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
