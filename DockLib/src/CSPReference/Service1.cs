namespace DockLib.CSPReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TrueTrackGroupSettingsModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [System.SerializableAttribute()]
    public class TrueTrackGroupSettingsModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AutoDismissWarningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AvoidStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CountryBorderCrossingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DirtRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EmptyWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FastRecalcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FerriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FirstTurnAnnouncementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FreewaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HazmatTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> JunctionViewDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LoadOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LoadedWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyEngineBreakRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyHillsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyNarrowRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifySharpCurvesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NotifySpeedingByMPHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NotifySpeedingByMaxLimitMPHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyUpcomingConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyUpcomingSpeedLimitChangesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyUpcomingStateBordersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyUpcomingTollBoothsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> NotifyUpcomingWeighStationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfAxlesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RouteJunctionViewDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteRecalculationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SecondTurnAnnouncementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SpeedLimitDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ThirdTurnAnnouncementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TollwaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TrailerHeightInInchesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TrailerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TrailerWidthInInchesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TunnelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TurnViewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TurnViewDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UturnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VehicleTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarningAlertPromptTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WarningDisplayField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AutoDismissWarning {
            get {
                return this.AutoDismissWarningField;
            }
            set {
                if ((this.AutoDismissWarningField.Equals(value) != true)) {
                    this.AutoDismissWarningField = value;
                    this.RaisePropertyChanged("AutoDismissWarning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvoidState {
            get {
                return this.AvoidStateField;
            }
            set {
                if ((object.ReferenceEquals(this.AvoidStateField, value) != true)) {
                    this.AvoidStateField = value;
                    this.RaisePropertyChanged("AvoidState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CountryBorderCrossings {
            get {
                return this.CountryBorderCrossingsField;
            }
            set {
                if ((this.CountryBorderCrossingsField.Equals(value) != true)) {
                    this.CountryBorderCrossingsField = value;
                    this.RaisePropertyChanged("CountryBorderCrossings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DirtRoads {
            get {
                return this.DirtRoadsField;
            }
            set {
                if ((this.DirtRoadsField.Equals(value) != true)) {
                    this.DirtRoadsField = value;
                    this.RaisePropertyChanged("DirtRoads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EmptyWeight {
            get {
                return this.EmptyWeightField;
            }
            set {
                if ((this.EmptyWeightField.Equals(value) != true)) {
                    this.EmptyWeightField = value;
                    this.RaisePropertyChanged("EmptyWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> FastRecalc {
            get {
                return this.FastRecalcField;
            }
            set {
                if ((this.FastRecalcField.Equals(value) != true)) {
                    this.FastRecalcField = value;
                    this.RaisePropertyChanged("FastRecalc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Ferries {
            get {
                return this.FerriesField;
            }
            set {
                if ((this.FerriesField.Equals(value) != true)) {
                    this.FerriesField = value;
                    this.RaisePropertyChanged("Ferries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FirstTurnAnnouncement {
            get {
                return this.FirstTurnAnnouncementField;
            }
            set {
                if ((this.FirstTurnAnnouncementField.Equals(value) != true)) {
                    this.FirstTurnAnnouncementField = value;
                    this.RaisePropertyChanged("FirstTurnAnnouncement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Freeways {
            get {
                return this.FreewaysField;
            }
            set {
                if ((this.FreewaysField.Equals(value) != true)) {
                    this.FreewaysField = value;
                    this.RaisePropertyChanged("Freeways");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HazmatType {
            get {
                return this.HazmatTypeField;
            }
            set {
                if ((this.HazmatTypeField.Equals(value) != true)) {
                    this.HazmatTypeField = value;
                    this.RaisePropertyChanged("HazmatType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> JunctionViewDistance {
            get {
                return this.JunctionViewDistanceField;
            }
            set {
                if ((this.JunctionViewDistanceField.Equals(value) != true)) {
                    this.JunctionViewDistanceField = value;
                    this.RaisePropertyChanged("JunctionViewDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LoadOption {
            get {
                return this.LoadOptionField;
            }
            set {
                if ((this.LoadOptionField.Equals(value) != true)) {
                    this.LoadOptionField = value;
                    this.RaisePropertyChanged("LoadOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LoadedWeight {
            get {
                return this.LoadedWeightField;
            }
            set {
                if ((this.LoadedWeightField.Equals(value) != true)) {
                    this.LoadedWeightField = value;
                    this.RaisePropertyChanged("LoadedWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LockSettings {
            get {
                return this.LockSettingsField;
            }
            set {
                if ((this.LockSettingsField.Equals(value) != true)) {
                    this.LockSettingsField = value;
                    this.RaisePropertyChanged("LockSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyEngineBreakRestrictions {
            get {
                return this.NotifyEngineBreakRestrictionsField;
            }
            set {
                if ((this.NotifyEngineBreakRestrictionsField.Equals(value) != true)) {
                    this.NotifyEngineBreakRestrictionsField = value;
                    this.RaisePropertyChanged("NotifyEngineBreakRestrictions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyHills {
            get {
                return this.NotifyHillsField;
            }
            set {
                if ((this.NotifyHillsField.Equals(value) != true)) {
                    this.NotifyHillsField = value;
                    this.RaisePropertyChanged("NotifyHills");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyNarrowRoads {
            get {
                return this.NotifyNarrowRoadsField;
            }
            set {
                if ((this.NotifyNarrowRoadsField.Equals(value) != true)) {
                    this.NotifyNarrowRoadsField = value;
                    this.RaisePropertyChanged("NotifyNarrowRoads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifySharpCurves {
            get {
                return this.NotifySharpCurvesField;
            }
            set {
                if ((this.NotifySharpCurvesField.Equals(value) != true)) {
                    this.NotifySharpCurvesField = value;
                    this.RaisePropertyChanged("NotifySharpCurves");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NotifySpeedingByMPH {
            get {
                return this.NotifySpeedingByMPHField;
            }
            set {
                if ((this.NotifySpeedingByMPHField.Equals(value) != true)) {
                    this.NotifySpeedingByMPHField = value;
                    this.RaisePropertyChanged("NotifySpeedingByMPH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NotifySpeedingByMaxLimitMPH {
            get {
                return this.NotifySpeedingByMaxLimitMPHField;
            }
            set {
                if ((this.NotifySpeedingByMaxLimitMPHField.Equals(value) != true)) {
                    this.NotifySpeedingByMaxLimitMPHField = value;
                    this.RaisePropertyChanged("NotifySpeedingByMaxLimitMPH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyUpcomingConstruction {
            get {
                return this.NotifyUpcomingConstructionField;
            }
            set {
                if ((this.NotifyUpcomingConstructionField.Equals(value) != true)) {
                    this.NotifyUpcomingConstructionField = value;
                    this.RaisePropertyChanged("NotifyUpcomingConstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyUpcomingSpeedLimitChanges {
            get {
                return this.NotifyUpcomingSpeedLimitChangesField;
            }
            set {
                if ((this.NotifyUpcomingSpeedLimitChangesField.Equals(value) != true)) {
                    this.NotifyUpcomingSpeedLimitChangesField = value;
                    this.RaisePropertyChanged("NotifyUpcomingSpeedLimitChanges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyUpcomingStateBorders {
            get {
                return this.NotifyUpcomingStateBordersField;
            }
            set {
                if ((this.NotifyUpcomingStateBordersField.Equals(value) != true)) {
                    this.NotifyUpcomingStateBordersField = value;
                    this.RaisePropertyChanged("NotifyUpcomingStateBorders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyUpcomingTollBooths {
            get {
                return this.NotifyUpcomingTollBoothsField;
            }
            set {
                if ((this.NotifyUpcomingTollBoothsField.Equals(value) != true)) {
                    this.NotifyUpcomingTollBoothsField = value;
                    this.RaisePropertyChanged("NotifyUpcomingTollBooths");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NotifyUpcomingWeighStations {
            get {
                return this.NotifyUpcomingWeighStationsField;
            }
            set {
                if ((this.NotifyUpcomingWeighStationsField.Equals(value) != true)) {
                    this.NotifyUpcomingWeighStationsField = value;
                    this.RaisePropertyChanged("NotifyUpcomingWeighStations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfAxles {
            get {
                return this.NumberOfAxlesField;
            }
            set {
                if ((this.NumberOfAxlesField.Equals(value) != true)) {
                    this.NumberOfAxlesField = value;
                    this.RaisePropertyChanged("NumberOfAxles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RouteJunctionViewDistance {
            get {
                return this.RouteJunctionViewDistanceField;
            }
            set {
                if ((this.RouteJunctionViewDistanceField.Equals(value) != true)) {
                    this.RouteJunctionViewDistanceField = value;
                    this.RaisePropertyChanged("RouteJunctionViewDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteRecalculation {
            get {
                return this.RouteRecalculationField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteRecalculationField, value) != true)) {
                    this.RouteRecalculationField = value;
                    this.RaisePropertyChanged("RouteRecalculation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteType {
            get {
                return this.RouteTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RouteTypeField, value) != true)) {
                    this.RouteTypeField = value;
                    this.RaisePropertyChanged("RouteType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SecondTurnAnnouncement {
            get {
                return this.SecondTurnAnnouncementField;
            }
            set {
                if ((this.SecondTurnAnnouncementField.Equals(value) != true)) {
                    this.SecondTurnAnnouncementField = value;
                    this.RaisePropertyChanged("SecondTurnAnnouncement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SpeedLimitDisplay {
            get {
                return this.SpeedLimitDisplayField;
            }
            set {
                if ((this.SpeedLimitDisplayField.Equals(value) != true)) {
                    this.SpeedLimitDisplayField = value;
                    this.RaisePropertyChanged("SpeedLimitDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ThirdTurnAnnouncement {
            get {
                return this.ThirdTurnAnnouncementField;
            }
            set {
                if ((this.ThirdTurnAnnouncementField.Equals(value) != true)) {
                    this.ThirdTurnAnnouncementField = value;
                    this.RaisePropertyChanged("ThirdTurnAnnouncement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Tollways {
            get {
                return this.TollwaysField;
            }
            set {
                if ((this.TollwaysField.Equals(value) != true)) {
                    this.TollwaysField = value;
                    this.RaisePropertyChanged("Tollways");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrailerHeightInInches {
            get {
                return this.TrailerHeightInInchesField;
            }
            set {
                if ((this.TrailerHeightInInchesField.Equals(value) != true)) {
                    this.TrailerHeightInInchesField = value;
                    this.RaisePropertyChanged("TrailerHeightInInches");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrailerType {
            get {
                return this.TrailerTypeField;
            }
            set {
                if ((this.TrailerTypeField.Equals(value) != true)) {
                    this.TrailerTypeField = value;
                    this.RaisePropertyChanged("TrailerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrailerWidthInInches {
            get {
                return this.TrailerWidthInInchesField;
            }
            set {
                if ((this.TrailerWidthInInchesField.Equals(value) != true)) {
                    this.TrailerWidthInInchesField = value;
                    this.RaisePropertyChanged("TrailerWidthInInches");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Tunnels {
            get {
                return this.TunnelsField;
            }
            set {
                if ((this.TunnelsField.Equals(value) != true)) {
                    this.TunnelsField = value;
                    this.RaisePropertyChanged("Tunnels");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TurnView {
            get {
                return this.TurnViewField;
            }
            set {
                if ((this.TurnViewField.Equals(value) != true)) {
                    this.TurnViewField = value;
                    this.RaisePropertyChanged("TurnView");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TurnViewDistance {
            get {
                return this.TurnViewDistanceField;
            }
            set {
                if ((this.TurnViewDistanceField.Equals(value) != true)) {
                    this.TurnViewDistanceField = value;
                    this.RaisePropertyChanged("TurnViewDistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Uturns {
            get {
                return this.UturnsField;
            }
            set {
                if ((this.UturnsField.Equals(value) != true)) {
                    this.UturnsField = value;
                    this.RaisePropertyChanged("Uturns");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleGroupID {
            get {
                return this.VehicleGroupIDField;
            }
            set {
                if ((this.VehicleGroupIDField.Equals(value) != true)) {
                    this.VehicleGroupIDField = value;
                    this.RaisePropertyChanged("VehicleGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> VehicleType {
            get {
                return this.VehicleTypeField;
            }
            set {
                if ((this.VehicleTypeField.Equals(value) != true)) {
                    this.VehicleTypeField = value;
                    this.RaisePropertyChanged("VehicleType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarningAlertPromptType {
            get {
                return this.WarningAlertPromptTypeField;
            }
            set {
                if ((this.WarningAlertPromptTypeField.Equals(value) != true)) {
                    this.WarningAlertPromptTypeField = value;
                    this.RaisePropertyChanged("WarningAlertPromptType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WarningDisplay {
            get {
                return this.WarningDisplayField;
            }
            set {
                if ((this.WarningDisplayField.Equals(value) != true)) {
                    this.WarningDisplayField = value;
                    this.RaisePropertyChanged("WarningDisplay");
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FleetETAReportModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
    [System.SerializableAttribute()]
    public class FleetETAReportModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CurrentSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceToDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstimatedDestinationDrivingHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HOSDrivingHoursTodayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HOSDrivingHoursTomorrowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HOSOnDutyHoursTodayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HOSOnDutyHoursWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HOSStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NicknameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimeUploadedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VehicleNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentLocation {
            get {
                return this.CurrentLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentLocationField, value) != true)) {
                    this.CurrentLocationField = value;
                    this.RaisePropertyChanged("CurrentLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentSpeed {
            get {
                return this.CurrentSpeedField;
            }
            set {
                if ((this.CurrentSpeedField.Equals(value) != true)) {
                    this.CurrentSpeedField = value;
                    this.RaisePropertyChanged("CurrentSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationAddress {
            get {
                return this.DestinationAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationAddressField, value) != true)) {
                    this.DestinationAddressField = value;
                    this.RaisePropertyChanged("DestinationAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceToDestination {
            get {
                return this.DistanceToDestinationField;
            }
            set {
                if ((object.ReferenceEquals(this.DistanceToDestinationField, value) != true)) {
                    this.DistanceToDestinationField = value;
                    this.RaisePropertyChanged("DistanceToDestination");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameField, value) != true)) {
                    this.DriverNameField = value;
                    this.RaisePropertyChanged("DriverName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EstimatedDestinationDrivingHours {
            get {
                return this.EstimatedDestinationDrivingHoursField;
            }
            set {
                if ((object.ReferenceEquals(this.EstimatedDestinationDrivingHoursField, value) != true)) {
                    this.EstimatedDestinationDrivingHoursField = value;
                    this.RaisePropertyChanged("EstimatedDestinationDrivingHours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HOSDrivingHoursToday {
            get {
                return this.HOSDrivingHoursTodayField;
            }
            set {
                if ((object.ReferenceEquals(this.HOSDrivingHoursTodayField, value) != true)) {
                    this.HOSDrivingHoursTodayField = value;
                    this.RaisePropertyChanged("HOSDrivingHoursToday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HOSDrivingHoursTomorrow {
            get {
                return this.HOSDrivingHoursTomorrowField;
            }
            set {
                if ((object.ReferenceEquals(this.HOSDrivingHoursTomorrowField, value) != true)) {
                    this.HOSDrivingHoursTomorrowField = value;
                    this.RaisePropertyChanged("HOSDrivingHoursTomorrow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HOSOnDutyHoursToday {
            get {
                return this.HOSOnDutyHoursTodayField;
            }
            set {
                if ((object.ReferenceEquals(this.HOSOnDutyHoursTodayField, value) != true)) {
                    this.HOSOnDutyHoursTodayField = value;
                    this.RaisePropertyChanged("HOSOnDutyHoursToday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HOSOnDutyHoursWeek {
            get {
                return this.HOSOnDutyHoursWeekField;
            }
            set {
                if ((object.ReferenceEquals(this.HOSOnDutyHoursWeekField, value) != true)) {
                    this.HOSOnDutyHoursWeekField = value;
                    this.RaisePropertyChanged("HOSOnDutyHoursWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HOSStatus {
            get {
                return this.HOSStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.HOSStatusField, value) != true)) {
                    this.HOSStatusField = value;
                    this.RaisePropertyChanged("HOSStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nickname {
            get {
                return this.NicknameField;
            }
            set {
                if ((object.ReferenceEquals(this.NicknameField, value) != true)) {
                    this.NicknameField = value;
                    this.RaisePropertyChanged("Nickname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestID {
            get {
                return this.RequestIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestIDField, value) != true)) {
                    this.RequestIDField = value;
                    this.RaisePropertyChanged("RequestID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeUploaded {
            get {
                return this.TimeUploadedField;
            }
            set {
                if ((this.TimeUploadedField.Equals(value) != true)) {
                    this.TimeUploadedField = value;
                    this.RaisePropertyChanged("TimeUploaded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VehicleID {
            get {
                return this.VehicleIDField;
            }
            set {
                if ((this.VehicleIDField.Equals(value) != true)) {
                    this.VehicleIDField = value;
                    this.RaisePropertyChanged("VehicleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VehicleName {
            get {
                return this.VehicleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleNameField, value) != true)) {
                    this.VehicleNameField = value;
                    this.RaisePropertyChanged("VehicleName");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
