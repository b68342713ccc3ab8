/*
 * Defines plain data-carrying classes that a data-contract serializer turns into messages and
 * back, each one a set of private fields exposed through properties marked as data members. Every
 * class follows the same pattern: a property getter returns its field, and the setter stores a new
 * value and then raises PropertyChanged with the property's name, so bound views or observers
 * learn of each change. Each class keeps an ExtensionData bag so that elements the serializer does
 * not recognise survive a read-then-write round trip. Some members refer to other contract types
 * in the same namespace, such as SelectListItem, FeatureModel, FleetModel and Country. The classes
 * keep no shared or static state, and their members can be set in any order.
 */
namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserPreferenceModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class UserPreferenceModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds elements from an incoming message that match no data member here; NonSerialized
        /// keeps it out of [Serializable]-style formatter output, while the data-contract
        /// serializer reaches it through ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a formatter read an older stream that lacks this field without
        /// throwing; the field then keeps its default, which is null for a string.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PanelLocationField;
        
        /// <summary>
        /// Nullable, so an absent or nil value reads back as null rather than 0; UserWidgetModel
        /// declares its UserDashboardID as a plain int instead.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UserDashboardIDField;
        
        /// <summary>
        /// A plain int defaults to 0 when the incoming message leaves it out, so 0 cannot be told
        /// apart from "not sent".
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        /// <summary>
        /// Hidden from property grids and designers by Browsable(false); the serializer fills it on
        /// read and writes its contents back out on write, so replacing or clearing it drops any
        /// unknown elements.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            // Unlike the data-member setters, this one raises no PropertyChanged, so observers
            // never hear when the extension bag is swapped.
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// With no explicit Name or Order, the wire name is the property name and members go out in
        /// ordinal alphabetical order: PanelLocation, then UserDashboardID (since 'D' sorts before
        /// 'I'), then UserID.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PanelLocation {
            get {
                return this.PanelLocationField;
            }
            set {
                // Compares references, not text: assigning the same string instance is a no-op,
                // but assigning an equal string built separately still stores it and raises the
                // event.
                if ((object.ReferenceEquals(this.PanelLocationField, value) != true)) {
                    this.PanelLocationField = value;
                    // The event is raised only after the field is stored, so a handler that reads
                    // PanelLocation sees the new value.
                    this.RaisePropertyChanged("PanelLocation");
                }
            }
        }
        
        /// <summary>
        /// Changing this property to a non-nullable int would turn a nil value on the wire into 0
        /// and change the contract that callers see.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UserDashboardID {
            get {
                return this.UserDashboardIDField;
            }
            set {
                // Nullable Equals treats two nulls as equal: null to null raises nothing, null to
                // 7 and 7 to null each raise, and 7 to 7 raises nothing.
                if ((this.UserDashboardIDField.Equals(value) != true)) {
                    this.UserDashboardIDField = value;
                    this.RaisePropertyChanged("UserDashboardID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                // Value equality for an int: setting 5 when the field already holds 5 skips both
                // the store and the notification.
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// A per-instance event whose handlers run synchronously on whatever thread calls a setter.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Shared by every data-member setter in the class; callers pass the property name as a
        /// literal, so renaming a property without changing that string leaves listeners watching
        /// the old name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the method does nothing, so setters work the same on an instance
            // nobody observes.
            if ((propertyChanged != null)) {
                // Sends the instance itself as sender and a fresh event-args object per change.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserWidgetModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class UserWidgetModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Same unknown-element holder as in the other contract classes, kept out of formatter
        /// serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// A non-nullable bool, so a missing value reads as false; WidgetsModel uses a nullable
        /// bool for its Active.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        /// <summary>
        /// Kept as an opaque string; nothing here checks its format or whether it is empty.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockZoneUIDField;
        
        /// <summary>
        /// Stored and sent as a single string; any structure inside it is left to the code that
        /// reads and writes this property.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PanelPropertiesField;
        
        /// <summary>
        /// Plain int, so null is impossible here, unlike UserPreferenceModel where the same-named
        /// member is nullable.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserDashboardIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        /// <summary>
        /// Just an int with no range check; negative or duplicate values across widgets are
        /// accepted as they are.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VisibleIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WidgetIDField;
        
        /// <summary>
        /// Replacing the extension bag drops whatever unknown elements were read with this object.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Default ordinal ordering puts Active first, then DockZoneUID, PanelProperties,
        /// UserDashboardID, UserID, VisibleIndex and WidgetID on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                // Bool value comparison: false to false raises nothing, false to true raises
                // "Active".
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DockZoneUID {
            get {
                return this.DockZoneUIDField;
            }
            set {
                // Reference comparison, so an equal but separately built string still counts as a
                // change.
                if ((object.ReferenceEquals(this.DockZoneUIDField, value) != true)) {
                    this.DockZoneUIDField = value;
                    this.RaisePropertyChanged("DockZoneUID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PanelProperties {
            get {
                return this.PanelPropertiesField;
            }
            set {
                // Same reference test: setting null when the field is already null is a no-op.
                if ((object.ReferenceEquals(this.PanelPropertiesField, value) != true)) {
                    this.PanelPropertiesField = value;
                    this.RaisePropertyChanged("PanelProperties");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserDashboardID {
            get {
                return this.UserDashboardIDField;
            }
            set {
                // Unchanged values are filtered out, so reassigning an identical id never notifies
                // listeners.
                if ((this.UserDashboardIDField.Equals(value) != true)) {
                    this.UserDashboardIDField = value;
                    this.RaisePropertyChanged("UserDashboardID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int VisibleIndex {
            get {
                return this.VisibleIndexField;
            }
            set {
                // Setting VisibleIndex from 2 to 3 stores 3 and raises "VisibleIndex"; setting 3
                // again does nothing.
                if ((this.VisibleIndexField.Equals(value) != true)) {
                    this.VisibleIndexField = value;
                    this.RaisePropertyChanged("VisibleIndex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WidgetID {
            get {
                return this.WidgetIDField;
            }
            set {
                // Only a different int value gets past this guard.
                if ((this.WidgetIDField.Equals(value) != true)) {
                    this.WidgetIDField = value;
                    this.RaisePropertyChanged("WidgetID");
                }
            }
        }
        
        /// <summary>
        /// Handlers attach per object; copying a model does not bring its subscribers along.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each setter passes its own property name; a mistyped literal would raise an event that
        /// no listener matches.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the event being cleared between the check and the
            // call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="FleetCreateModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class FleetCreateModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Carries unknown elements across a round trip; it is excluded from formatter
        /// serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// A list reference that stays null until it is assigned or deserialized, so callers must
        /// check for null before enumerating it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<global::DockLib.CSPReference.SelectListItem> ApplicationsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PlanIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<global::DockLib.CSPReference.SelectListItem> PlansListField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateByField;
        
        /// <summary>
        /// Holds a reference to a nested FleetModel; the setter only notices when a different
        /// object is assigned, not when that object's own members change.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::DockLib.CSPReference.FleetModel fleetmodelField;
        
        /// <summary>
        /// A list of FeatureModel items; a missing element on the wire leaves it null rather than
        /// empty.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<global::DockLib.CSPReference.FeatureModel> lstFeatureField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Ordinal ordering places the uppercase names first: Applications, PlanID, PlansList,
        /// UpdateBy, then fleetmodel and lstFeature, because uppercase letters sort before
        /// lowercase.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<global::DockLib.CSPReference.SelectListItem> Applications {
            get {
                return this.ApplicationsField;
            }
            set {
                // Calling Add or Remove on the existing list raises no event, since the reference
                // stays the same; only assigning a different list object notifies.
                if ((object.ReferenceEquals(this.ApplicationsField, value) != true)) {
                    this.ApplicationsField = value;
                    this.RaisePropertyChanged("Applications");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PlanID {
            get {
                return this.PlanIDField;
            }
            set {
                // Value comparison on the plan id: 0 to 4 raises "PlanID", 4 to 4 does not.
                if ((this.PlanIDField.Equals(value) != true)) {
                    this.PlanIDField = value;
                    this.RaisePropertyChanged("PlanID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<global::DockLib.CSPReference.SelectListItem> PlansList {
            get {
                return this.PlansListField;
            }
            set {
                // Same as Applications: changes to the list's contents are invisible to this
                // guard.
                if ((object.ReferenceEquals(this.PlansListField, value) != true)) {
                    this.PlansListField = value;
                    this.RaisePropertyChanged("PlansList");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateBy {
            get {
                return this.UpdateByField;
            }
            set {
                // Reference test on the string; an equal value from a different instance still
                // notifies.
                if ((object.ReferenceEquals(this.UpdateByField, value) != true)) {
                    this.UpdateByField = value;
                    this.RaisePropertyChanged("UpdateBy");
                }
            }
        }
        
        /// <summary>
        /// The wire name is taken from the property exactly as cased, so "fleetmodel" is a
        /// different element from "FleetModel" and renaming the property changes the contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DockLib.CSPReference.FleetModel fleetmodel {
            get {
                return this.fleetmodelField;
            }
            set {
                // Swapping in another FleetModel instance raises "fleetmodel", even if its
                // contents match the old one.
                if ((object.ReferenceEquals(this.fleetmodelField, value) != true)) {
                    this.fleetmodelField = value;
                    this.RaisePropertyChanged("fleetmodel");
                }
            }
        }
        
        /// <summary>
        /// The lowercase name is also the wire element name; since it sorts after every uppercase
        /// member, it is written last.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<global::DockLib.CSPReference.FeatureModel> lstFeature {
            get {
                return this.lstFeatureField;
            }
            set {
                // Only a different list object passes; the same list refilled in place is treated
                // as unchanged.
                if ((object.ReferenceEquals(this.lstFeatureField, value) != true)) {
                    this.lstFeatureField = value;
                    this.RaisePropertyChanged("lstFeature");
                }
            }
        }
        
        /// <summary>
        /// Per-instance notification event, raised synchronously by the setters.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Central raise helper; a null propertyName would be passed through unchanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="HelpVideos", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class HelpVideos : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Unknown-element holder for round trips, excluded from formatter serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Defaults to 0 when absent from an incoming message.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VideoTitleField;
        
        /// <summary>
        /// The two URL fields are independent strings; nothing ties them together or checks that
        /// either is set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VideoURL_mp4Field;
        
        /// <summary>
        /// May be null or empty independently of VideoURL_mp4.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VideoURL_webmField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Wire order here is ID, VideoTitle, VideoURL_mp4, VideoURL_webm, by ordinal sort of the
        /// names.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                // Int comparison: assigning the current id is ignored.
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoTitle {
            get {
                return this.VideoTitleField;
            }
            set {
                // Reference comparison on the title string.
                if ((object.ReferenceEquals(this.VideoTitleField, value) != true)) {
                    this.VideoTitleField = value;
                    this.RaisePropertyChanged("VideoTitle");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoURL_mp4 {
            get {
                return this.VideoURL_mp4Field;
            }
            set {
                // Notifies with the literal "VideoURL_mp4", which must match the property name for
                // bindings to update.
                if ((object.ReferenceEquals(this.VideoURL_mp4Field, value) != true)) {
                    this.VideoURL_mp4Field = value;
                    this.RaisePropertyChanged("VideoURL_mp4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VideoURL_webm {
            get {
                return this.VideoURL_webmField;
            }
            set {
                // A new string instance with the same text still counts as a change here.
                if ((object.ReferenceEquals(this.VideoURL_webmField, value) != true)) {
                    this.VideoURL_webmField = value;
                    this.RaisePropertyChanged("VideoURL_webm");
                }
            }
        }
        
        /// <summary>
        /// Handlers run on the thread that calls a setter.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Skips the call when nobody has subscribed.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UserManualModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class UserManualModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Same extension-data holder as the other contract classes.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// All four members of this class are strings that default to null when absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeaderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Members are written in ordinal order: DisplayName, Header, Target, Url.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                // Reference comparison: only a different string instance counts as a change.
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderField, value) != true)) {
                    this.HeaderField = value;
                    this.RaisePropertyChanged("Header");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Target {
            get {
                return this.TargetField;
            }
            set {
                // Target is stored exactly as given; no value set is enforced.
                if ((object.ReferenceEquals(this.TargetField, value) != true)) {
                    this.TargetField = value;
                    this.RaisePropertyChanged("Target");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                // The URL text is not parsed or checked, so a malformed or relative value is
                // stored as is.
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        /// <summary>
        /// Observers attach here to learn of any data-member change.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The property name is sent exactly as the setter passes it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DownloadModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class DownloadModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Extension-data holder kept out of formatter serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        /// <summary>
        /// Stored as plain text with no URL parsing, like every string member here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HeaderField;
        
        /// <summary>
        /// Kept separate from FileUrl; either one may be null on its own.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstructionsUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TargetField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Wire order is DisplayName, FileUrl, Header, InstructionsUrl, Target, by ordinal sort.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true)) {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileUrl {
            get {
                return this.FileUrlField;
            }
            set {
                // Reference comparison: reassigning the same instance raises nothing.
                if ((object.ReferenceEquals(this.FileUrlField, value) != true)) {
                    this.FileUrlField = value;
                    this.RaisePropertyChanged("FileUrl");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderField, value) != true)) {
                    this.HeaderField = value;
                    this.RaisePropertyChanged("Header");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InstructionsUrl {
            get {
                return this.InstructionsUrlField;
            }
            set {
                // Raises "InstructionsUrl" only when a different string object arrives.
                if ((object.ReferenceEquals(this.InstructionsUrlField, value) != true)) {
                    this.InstructionsUrlField = value;
                    this.RaisePropertyChanged("InstructionsUrl");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Target {
            get {
                return this.TargetField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetField, value) != true)) {
                    this.TargetField = value;
                    this.RaisePropertyChanged("Target");
                }
            }
        }
        
        /// <summary>
        /// Per-instance event, raised synchronously.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate first so an unsubscribe racing with the raise cannot cause a null
        /// call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WidgetsModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class WidgetsModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds unknown elements for round trips.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// A nullable bool has three states, true, false and null, so null means no value was sent,
        /// which a plain bool cannot show.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ActiveField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidgetDisplayNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidgetGroupField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WidgetIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidgetImageUrlField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidgetNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Consumers must handle null here; treating Active as a plain bool would throw on a null
        /// read through .Value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Active {
            get {
                return this.ActiveField;
            }
            set {
                // Nullable Equals: null to null raises nothing, null to false raises, false to
                // true raises, and true to true raises nothing.
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WidgetDisplayName {
            get {
                return this.WidgetDisplayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WidgetDisplayNameField, value) != true)) {
                    this.WidgetDisplayNameField = value;
                    this.RaisePropertyChanged("WidgetDisplayName");
                }
            }
        }
        
        /// <summary>
        /// Group name kept as free text; no grouping rule is applied here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WidgetGroup {
            get {
                return this.WidgetGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.WidgetGroupField, value) != true)) {
                    this.WidgetGroupField = value;
                    this.RaisePropertyChanged("WidgetGroup");
                }
            }
        }
        
        /// <summary>
        /// Wire order is Active, WidgetDisplayName, WidgetGroup, WidgetID, WidgetImageUrl,
        /// WidgetName, by ordinal sort.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int WidgetID {
            get {
                return this.WidgetIDField;
            }
            set {
                // Value comparison; an unchanged id raises nothing.
                if ((this.WidgetIDField.Equals(value) != true)) {
                    this.WidgetIDField = value;
                    this.RaisePropertyChanged("WidgetID");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison on the URL string; its content is never checked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WidgetImageUrl {
            get {
                return this.WidgetImageUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.WidgetImageUrlField, value) != true)) {
                    this.WidgetImageUrlField = value;
                    this.RaisePropertyChanged("WidgetImageUrl");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WidgetName {
            get {
                return this.WidgetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WidgetNameField, value) != true)) {
                    this.WidgetNameField = value;
                    this.RaisePropertyChanged("WidgetName");
                }
            }
        }
        
        /// <summary>
        /// Handlers receive this instance as sender.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same raise helper pattern as the other classes, with a local copy before the null check.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace DockLib.CSPReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SymeRaFleetRequestModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [global::System.SerializableAttribute()]
    public partial class SymeRaFleetRequestModel : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Extension-data holder, excluded from formatter serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlternativeNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactEmailField;
        
        /// <summary>
        /// Typed as the Country contract type; its setter compares with Equals, unlike the string
        /// members, which compare references.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::DockLib.CSPReference.Country CountryField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerAliasField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        /// <summary>
        /// Plain bool, so an absent value reads as false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteAccountField;
        
        /// <summary>
        /// Stored and serialized as an ordinary string member, with the same reference-comparison
        /// setter as the other strings.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemotePasswordField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteUserNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelephoneField;
        
        /// <summary>
        /// A list of strings that stays null until assigned; null and an empty list are written
        /// differently on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> USDOT_NumbersField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        /// <summary>
        /// Clearing this drops any unknown elements read with the request.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Default ordinal ordering writes Address1, Address2, AlternativeName, City, ContactEmail,
        /// Country, CustomerAlias, CustomerName, IsActive, Language, RemoteAccount, RemotePassword,
        /// RemoteUserName, State, Telephone, USDOT_Numbers, Zip.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AlternativeName {
            get {
                return this.AlternativeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AlternativeNameField, value) != true)) {
                    this.AlternativeNameField = value;
                    this.RaisePropertyChanged("AlternativeName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactEmail {
            get {
                return this.ContactEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactEmailField, value) != true)) {
                    this.ContactEmailField = value;
                    this.RaisePropertyChanged("ContactEmail");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::DockLib.CSPReference.Country Country {
            get {
                return this.CountryField;
            }
            set {
                // Calls Equals on the stored value, so Country's own equality decides whether an
                // assignment counts as a change.
                if ((this.CountryField.Equals(value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerAlias {
            get {
                return this.CustomerAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerAliasField, value) != true)) {
                    this.CustomerAliasField = value;
                    this.RaisePropertyChanged("CustomerAlias");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                // Bool comparison: only a flip between true and false raises "IsActive".
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get {
                return this.LanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageField, value) != true)) {
                    this.LanguageField = value;
                    this.RaisePropertyChanged("Language");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteAccount {
            get {
                return this.RemoteAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteAccountField, value) != true)) {
                    this.RemoteAccountField = value;
                    this.RaisePropertyChanged("RemoteAccount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RemotePassword {
            get {
                return this.RemotePasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.RemotePasswordField, value) != true)) {
                    this.RemotePasswordField = value;
                    this.RaisePropertyChanged("RemotePassword");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteUserName {
            get {
                return this.RemoteUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteUserNameField, value) != true)) {
                    this.RemoteUserNameField = value;
                    this.RaisePropertyChanged("RemoteUserName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                if ((object.ReferenceEquals(this.TelephoneField, value) != true)) {
                    this.TelephoneField = value;
                    this.RaisePropertyChanged("Telephone");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> USDOT_Numbers {
            get {
                return this.USDOT_NumbersField;
            }
            set {
                // Adding numbers to the existing list raises no event; only assigning a new list
                // does.
                if ((object.ReferenceEquals(this.USDOT_NumbersField, value) != true)) {
                    this.USDOT_NumbersField = value;
                    this.RaisePropertyChanged("USDOT_Numbers");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }
        
        /// <summary>
        /// Per-instance event; subscribers are not carried through serialization.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Central helper used by every data-member setter in the class.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Does nothing when there are no handlers.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
