namespace DockLib.MapDataService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppUIModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Mode" +
        "ls")]
    [System.SerializableAttribute()]
    public class AppUIModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnnouncementSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BannerRefreshSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DockClientSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GetTimerValueSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddOnEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddOnVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddressBookEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddressBookVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAnnouncementsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAnnouncementsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAutoLTMUEligibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAutoStartEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAutoStartVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBackUpUserDataEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBackUpUserDataVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCustomPoiEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCustomPoiVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDownloadEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDownloadVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportFuelLogEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportFuelLogVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportStateMileageEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportStateMileageVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadBoardEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadBoardVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsManualEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsManualVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapDownloadActivatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapDownloadEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapDownloadVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapIntegrityEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapIntegrityVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOptionalUserRegistrationFieldsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPOIFactoryAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCalvoRaEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCalvoRaVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRegisterEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRegisterOptionalEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRegisterOptionalVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRegisterVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReleaseNotesEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReleaseNotesVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRepairEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRepairVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRestoreEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRestoreVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSendLogsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSendLogsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSettingsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSettingsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharePOIRatingsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharePOIRatingsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSupportEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSupportVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDrariNoEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDrariNoVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTrafficActivatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTrafficEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTrafficVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUpdateEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUpdateVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUserRegistrationRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LifetimeMapsURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadBoardURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapDownloadURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POIErrorURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POIURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrivacyURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CalvoRaURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReStartSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupportURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrariNoSupportURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficURLField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnnouncementSeconds {
            get {
                return this.AnnouncementSecondsField;
            }
            set {
                if ((this.AnnouncementSecondsField.Equals(value) != true)) {
                    this.AnnouncementSecondsField = value;
                    this.RaisePropertyChanged("AnnouncementSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BannerRefreshSeconds {
            get {
                return this.BannerRefreshSecondsField;
            }
            set {
                if ((this.BannerRefreshSecondsField.Equals(value) != true)) {
                    this.BannerRefreshSecondsField = value;
                    this.RaisePropertyChanged("BannerRefreshSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DockClientSeconds {
            get {
                return this.DockClientSecondsField;
            }
            set {
                if ((this.DockClientSecondsField.Equals(value) != true)) {
                    this.DockClientSecondsField = value;
                    this.RaisePropertyChanged("DockClientSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GetTimerValueSeconds {
            get {
                return this.GetTimerValueSecondsField;
            }
            set {
                if ((this.GetTimerValueSecondsField.Equals(value) != true)) {
                    this.GetTimerValueSecondsField = value;
                    this.RaisePropertyChanged("GetTimerValueSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddOnEnable {
            get {
                return this.IsAddOnEnableField;
            }
            set {
                if ((this.IsAddOnEnableField.Equals(value) != true)) {
                    this.IsAddOnEnableField = value;
                    this.RaisePropertyChanged("IsAddOnEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddOnVisible {
            get {
                return this.IsAddOnVisibleField;
            }
            set {
                if ((this.IsAddOnVisibleField.Equals(value) != true)) {
                    this.IsAddOnVisibleField = value;
                    this.RaisePropertyChanged("IsAddOnVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddressBookEnable {
            get {
                return this.IsAddressBookEnableField;
            }
            set {
                if ((this.IsAddressBookEnableField.Equals(value) != true)) {
                    this.IsAddressBookEnableField = value;
                    this.RaisePropertyChanged("IsAddressBookEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddressBookVisible {
            get {
                return this.IsAddressBookVisibleField;
            }
            set {
                if ((this.IsAddressBookVisibleField.Equals(value) != true)) {
                    this.IsAddressBookVisibleField = value;
                    this.RaisePropertyChanged("IsAddressBookVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnnouncementsEnable {
            get {
                return this.IsAnnouncementsEnableField;
            }
            set {
                if ((this.IsAnnouncementsEnableField.Equals(value) != true)) {
                    this.IsAnnouncementsEnableField = value;
                    this.RaisePropertyChanged("IsAnnouncementsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnnouncementsVisible {
            get {
                return this.IsAnnouncementsVisibleField;
            }
            set {
                if ((this.IsAnnouncementsVisibleField.Equals(value) != true)) {
                    this.IsAnnouncementsVisibleField = value;
                    this.RaisePropertyChanged("IsAnnouncementsVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutoLTMUEligible {
            get {
                return this.IsAutoLTMUEligibleField;
            }
            set {
                if ((this.IsAutoLTMUEligibleField.Equals(value) != true)) {
                    this.IsAutoLTMUEligibleField = value;
                    this.RaisePropertyChanged("IsAutoLTMUEligible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutoStartEnable {
            get {
                return this.IsAutoStartEnableField;
            }
            set {
                if ((this.IsAutoStartEnableField.Equals(value) != true)) {
                    this.IsAutoStartEnableField = value;
                    this.RaisePropertyChanged("IsAutoStartEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutoStartVisible {
            get {
                return this.IsAutoStartVisibleField;
            }
            set {
                if ((this.IsAutoStartVisibleField.Equals(value) != true)) {
                    this.IsAutoStartVisibleField = value;
                    this.RaisePropertyChanged("IsAutoStartVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBackUpUserDataEnable {
            get {
                return this.IsBackUpUserDataEnableField;
            }
            set {
                if ((this.IsBackUpUserDataEnableField.Equals(value) != true)) {
                    this.IsBackUpUserDataEnableField = value;
                    this.RaisePropertyChanged("IsBackUpUserDataEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBackUpUserDataVisible {
            get {
                return this.IsBackUpUserDataVisibleField;
            }
            set {
                if ((this.IsBackUpUserDataVisibleField.Equals(value) != true)) {
                    this.IsBackUpUserDataVisibleField = value;
                    this.RaisePropertyChanged("IsBackUpUserDataVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomPoiEnable {
            get {
                return this.IsCustomPoiEnableField;
            }
            set {
                if ((this.IsCustomPoiEnableField.Equals(value) != true)) {
                    this.IsCustomPoiEnableField = value;
                    this.RaisePropertyChanged("IsCustomPoiEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomPoiVisible {
            get {
                return this.IsCustomPoiVisibleField;
            }
            set {
                if ((this.IsCustomPoiVisibleField.Equals(value) != true)) {
                    this.IsCustomPoiVisibleField = value;
                    this.RaisePropertyChanged("IsCustomPoiVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDownloadEnable {
            get {
                return this.IsDownloadEnableField;
            }
            set {
                if ((this.IsDownloadEnableField.Equals(value) != true)) {
                    this.IsDownloadEnableField = value;
                    this.RaisePropertyChanged("IsDownloadEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDownloadVisible {
            get {
                return this.IsDownloadVisibleField;
            }
            set {
                if ((this.IsDownloadVisibleField.Equals(value) != true)) {
                    this.IsDownloadVisibleField = value;
                    this.RaisePropertyChanged("IsDownloadVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExportFuelLogEnable {
            get {
                return this.IsExportFuelLogEnableField;
            }
            set {
                if ((this.IsExportFuelLogEnableField.Equals(value) != true)) {
                    this.IsExportFuelLogEnableField = value;
                    this.RaisePropertyChanged("IsExportFuelLogEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExportFuelLogVisible {
            get {
                return this.IsExportFuelLogVisibleField;
            }
            set {
                if ((this.IsExportFuelLogVisibleField.Equals(value) != true)) {
                    this.IsExportFuelLogVisibleField = value;
                    this.RaisePropertyChanged("IsExportFuelLogVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExportStateMileageEnable {
            get {
                return this.IsExportStateMileageEnableField;
            }
            set {
                if ((this.IsExportStateMileageEnableField.Equals(value) != true)) {
                    this.IsExportStateMileageEnableField = value;
                    this.RaisePropertyChanged("IsExportStateMileageEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExportStateMileageVisible {
            get {
                return this.IsExportStateMileageVisibleField;
            }
            set {
                if ((this.IsExportStateMileageVisibleField.Equals(value) != true)) {
                    this.IsExportStateMileageVisibleField = value;
                    this.RaisePropertyChanged("IsExportStateMileageVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadBoardEnable {
            get {
                return this.IsLoadBoardEnableField;
            }
            set {
                if ((this.IsLoadBoardEnableField.Equals(value) != true)) {
                    this.IsLoadBoardEnableField = value;
                    this.RaisePropertyChanged("IsLoadBoardEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadBoardVisible {
            get {
                return this.IsLoadBoardVisibleField;
            }
            set {
                if ((this.IsLoadBoardVisibleField.Equals(value) != true)) {
                    this.IsLoadBoardVisibleField = value;
                    this.RaisePropertyChanged("IsLoadBoardVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsManualEnable {
            get {
                return this.IsManualEnableField;
            }
            set {
                if ((this.IsManualEnableField.Equals(value) != true)) {
                    this.IsManualEnableField = value;
                    this.RaisePropertyChanged("IsManualEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsManualVisible {
            get {
                return this.IsManualVisibleField;
            }
            set {
                if ((this.IsManualVisibleField.Equals(value) != true)) {
                    this.IsManualVisibleField = value;
                    this.RaisePropertyChanged("IsManualVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapDownloadActivated {
            get {
                return this.IsMapDownloadActivatedField;
            }
            set {
                if ((this.IsMapDownloadActivatedField.Equals(value) != true)) {
                    this.IsMapDownloadActivatedField = value;
                    this.RaisePropertyChanged("IsMapDownloadActivated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapDownloadEnable {
            get {
                return this.IsMapDownloadEnableField;
            }
            set {
                if ((this.IsMapDownloadEnableField.Equals(value) != true)) {
                    this.IsMapDownloadEnableField = value;
                    this.RaisePropertyChanged("IsMapDownloadEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapDownloadVisible {
            get {
                return this.IsMapDownloadVisibleField;
            }
            set {
                if ((this.IsMapDownloadVisibleField.Equals(value) != true)) {
                    this.IsMapDownloadVisibleField = value;
                    this.RaisePropertyChanged("IsMapDownloadVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapEnable {
            get {
                return this.IsMapEnableField;
            }
            set {
                if ((this.IsMapEnableField.Equals(value) != true)) {
                    this.IsMapEnableField = value;
                    this.RaisePropertyChanged("IsMapEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapIntegrityEnable {
            get {
                return this.IsMapIntegrityEnableField;
            }
            set {
                if ((this.IsMapIntegrityEnableField.Equals(value) != true)) {
                    this.IsMapIntegrityEnableField = value;
                    this.RaisePropertyChanged("IsMapIntegrityEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapIntegrityVisible {
            get {
                return this.IsMapIntegrityVisibleField;
            }
            set {
                if ((this.IsMapIntegrityVisibleField.Equals(value) != true)) {
                    this.IsMapIntegrityVisibleField = value;
                    this.RaisePropertyChanged("IsMapIntegrityVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapVisible {
            get {
                return this.IsMapVisibleField;
            }
            set {
                if ((this.IsMapVisibleField.Equals(value) != true)) {
                    this.IsMapVisibleField = value;
                    this.RaisePropertyChanged("IsMapVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOptionalUserRegistrationFieldsEnabled {
            get {
                return this.IsOptionalUserRegistrationFieldsEnabledField;
            }
            set {
                if ((this.IsOptionalUserRegistrationFieldsEnabledField.Equals(value) != true)) {
                    this.IsOptionalUserRegistrationFieldsEnabledField = value;
                    this.RaisePropertyChanged("IsOptionalUserRegistrationFieldsEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPOIFactoryAvailable {
            get {
                return this.IsPOIFactoryAvailableField;
            }
            set {
                if ((this.IsPOIFactoryAvailableField.Equals(value) != true)) {
                    this.IsPOIFactoryAvailableField = value;
                    this.RaisePropertyChanged("IsPOIFactoryAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCalvoRaEnable {
            get {
                return this.IsCalvoRaEnableField;
            }
            set {
                if ((this.IsCalvoRaEnableField.Equals(value) != true)) {
                    this.IsCalvoRaEnableField = value;
                    this.RaisePropertyChanged("IsCalvoRaEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCalvoRaVisible {
            get {
                return this.IsCalvoRaVisibleField;
            }
            set {
                if ((this.IsCalvoRaVisibleField.Equals(value) != true)) {
                    this.IsCalvoRaVisibleField = value;
                    this.RaisePropertyChanged("IsCalvoRaVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegisterEnable {
            get {
                return this.IsRegisterEnableField;
            }
            set {
                if ((this.IsRegisterEnableField.Equals(value) != true)) {
                    this.IsRegisterEnableField = value;
                    this.RaisePropertyChanged("IsRegisterEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegisterOptionalEnable {
            get {
                return this.IsRegisterOptionalEnableField;
            }
            set {
                if ((this.IsRegisterOptionalEnableField.Equals(value) != true)) {
                    this.IsRegisterOptionalEnableField = value;
                    this.RaisePropertyChanged("IsRegisterOptionalEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegisterOptionalVisible {
            get {
                return this.IsRegisterOptionalVisibleField;
            }
            set {
                if ((this.IsRegisterOptionalVisibleField.Equals(value) != true)) {
                    this.IsRegisterOptionalVisibleField = value;
                    this.RaisePropertyChanged("IsRegisterOptionalVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRegisterVisible {
            get {
                return this.IsRegisterVisibleField;
            }
            set {
                if ((this.IsRegisterVisibleField.Equals(value) != true)) {
                    this.IsRegisterVisibleField = value;
                    this.RaisePropertyChanged("IsRegisterVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReleaseNotesEnable {
            get {
                return this.IsReleaseNotesEnableField;
            }
            set {
                if ((this.IsReleaseNotesEnableField.Equals(value) != true)) {
                    this.IsReleaseNotesEnableField = value;
                    this.RaisePropertyChanged("IsReleaseNotesEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReleaseNotesVisible {
            get {
                return this.IsReleaseNotesVisibleField;
            }
            set {
                if ((this.IsReleaseNotesVisibleField.Equals(value) != true)) {
                    this.IsReleaseNotesVisibleField = value;
                    this.RaisePropertyChanged("IsReleaseNotesVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRepairEnable {
            get {
                return this.IsRepairEnableField;
            }
            set {
                if ((this.IsRepairEnableField.Equals(value) != true)) {
                    this.IsRepairEnableField = value;
                    this.RaisePropertyChanged("IsRepairEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRepairVisible {
            get {
                return this.IsRepairVisibleField;
            }
            set {
                if ((this.IsRepairVisibleField.Equals(value) != true)) {
                    this.IsRepairVisibleField = value;
                    this.RaisePropertyChanged("IsRepairVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRestoreEnable {
            get {
                return this.IsRestoreEnableField;
            }
            set {
                if ((this.IsRestoreEnableField.Equals(value) != true)) {
                    this.IsRestoreEnableField = value;
                    this.RaisePropertyChanged("IsRestoreEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRestoreVisible {
            get {
                return this.IsRestoreVisibleField;
            }
            set {
                if ((this.IsRestoreVisibleField.Equals(value) != true)) {
                    this.IsRestoreVisibleField = value;
                    this.RaisePropertyChanged("IsRestoreVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSendLogsEnable {
            get {
                return this.IsSendLogsEnableField;
            }
            set {
                if ((this.IsSendLogsEnableField.Equals(value) != true)) {
                    this.IsSendLogsEnableField = value;
                    this.RaisePropertyChanged("IsSendLogsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSendLogsVisible {
            get {
                return this.IsSendLogsVisibleField;
            }
            set {
                if ((this.IsSendLogsVisibleField.Equals(value) != true)) {
                    this.IsSendLogsVisibleField = value;
                    this.RaisePropertyChanged("IsSendLogsVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSettingsEnable {
            get {
                return this.IsSettingsEnableField;
            }
            set {
                if ((this.IsSettingsEnableField.Equals(value) != true)) {
                    this.IsSettingsEnableField = value;
                    this.RaisePropertyChanged("IsSettingsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSettingsVisible {
            get {
                return this.IsSettingsVisibleField;
            }
            set {
                if ((this.IsSettingsVisibleField.Equals(value) != true)) {
                    this.IsSettingsVisibleField = value;
                    this.RaisePropertyChanged("IsSettingsVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSharePOIRatingsEnable {
            get {
                return this.IsSharePOIRatingsEnableField;
            }
            set {
                if ((this.IsSharePOIRatingsEnableField.Equals(value) != true)) {
                    this.IsSharePOIRatingsEnableField = value;
                    this.RaisePropertyChanged("IsSharePOIRatingsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSharePOIRatingsVisible {
            get {
                return this.IsSharePOIRatingsVisibleField;
            }
            set {
                if ((this.IsSharePOIRatingsVisibleField.Equals(value) != true)) {
                    this.IsSharePOIRatingsVisibleField = value;
                    this.RaisePropertyChanged("IsSharePOIRatingsVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupportEnable {
            get {
                return this.IsSupportEnableField;
            }
            set {
                if ((this.IsSupportEnableField.Equals(value) != true)) {
                    this.IsSupportEnableField = value;
                    this.RaisePropertyChanged("IsSupportEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupportVisible {
            get {
                return this.IsSupportVisibleField;
            }
            set {
                if ((this.IsSupportVisibleField.Equals(value) != true)) {
                    this.IsSupportVisibleField = value;
                    this.RaisePropertyChanged("IsSupportVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDrariNoEnable {
            get {
                return this.IsDrariNoEnableField;
            }
            set {
                if ((this.IsDrariNoEnableField.Equals(value) != true)) {
                    this.IsDrariNoEnableField = value;
                    this.RaisePropertyChanged("IsDrariNoEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDrariNoVisible {
            get {
                return this.IsDrariNoVisibleField;
            }
            set {
                if ((this.IsDrariNoVisibleField.Equals(value) != true)) {
                    this.IsDrariNoVisibleField = value;
                    this.RaisePropertyChanged("IsDrariNoVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrafficActivated {
            get {
                return this.IsTrafficActivatedField;
            }
            set {
                if ((this.IsTrafficActivatedField.Equals(value) != true)) {
                    this.IsTrafficActivatedField = value;
                    this.RaisePropertyChanged("IsTrafficActivated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrafficEnable {
            get {
                return this.IsTrafficEnableField;
            }
            set {
                if ((this.IsTrafficEnableField.Equals(value) != true)) {
                    this.IsTrafficEnableField = value;
                    this.RaisePropertyChanged("IsTrafficEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrafficVisible {
            get {
                return this.IsTrafficVisibleField;
            }
            set {
                if ((this.IsTrafficVisibleField.Equals(value) != true)) {
                    this.IsTrafficVisibleField = value;
                    this.RaisePropertyChanged("IsTrafficVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUpdateEnable {
            get {
                return this.IsUpdateEnableField;
            }
            set {
                if ((this.IsUpdateEnableField.Equals(value) != true)) {
                    this.IsUpdateEnableField = value;
                    this.RaisePropertyChanged("IsUpdateEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUpdateVisible {
            get {
                return this.IsUpdateVisibleField;
            }
            set {
                if ((this.IsUpdateVisibleField.Equals(value) != true)) {
                    this.IsUpdateVisibleField = value;
                    this.RaisePropertyChanged("IsUpdateVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUserRegistrationRequired {
            get {
                return this.IsUserRegistrationRequiredField;
            }
            set {
                if ((this.IsUserRegistrationRequiredField.Equals(value) != true)) {
                    this.IsUserRegistrationRequiredField = value;
                    this.RaisePropertyChanged("IsUserRegistrationRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LifetimeMapsURL {
            get {
                return this.LifetimeMapsURLField;
            }
            set {
                if ((object.ReferenceEquals(this.LifetimeMapsURLField, value) != true)) {
                    this.LifetimeMapsURLField = value;
                    this.RaisePropertyChanged("LifetimeMapsURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoadBoardURL {
            get {
                return this.LoadBoardURLField;
            }
            set {
                if ((object.ReferenceEquals(this.LoadBoardURLField, value) != true)) {
                    this.LoadBoardURLField = value;
                    this.RaisePropertyChanged("LoadBoardURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapDownloadURL {
            get {
                return this.MapDownloadURLField;
            }
            set {
                if ((object.ReferenceEquals(this.MapDownloadURLField, value) != true)) {
                    this.MapDownloadURLField = value;
                    this.RaisePropertyChanged("MapDownloadURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POIErrorURL {
            get {
                return this.POIErrorURLField;
            }
            set {
                if ((object.ReferenceEquals(this.POIErrorURLField, value) != true)) {
                    this.POIErrorURLField = value;
                    this.RaisePropertyChanged("POIErrorURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POIURL {
            get {
                return this.POIURLField;
            }
            set {
                if ((object.ReferenceEquals(this.POIURLField, value) != true)) {
                    this.POIURLField = value;
                    this.RaisePropertyChanged("POIURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivacyURL {
            get {
                return this.PrivacyURLField;
            }
            set {
                if ((object.ReferenceEquals(this.PrivacyURLField, value) != true)) {
                    this.PrivacyURLField = value;
                    this.RaisePropertyChanged("PrivacyURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CalvoRaURL {
            get {
                return this.CalvoRaURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CalvoRaURLField, value) != true)) {
                    this.CalvoRaURLField = value;
                    this.RaisePropertyChanged("CalvoRaURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReStartSeconds {
            get {
                return this.ReStartSecondsField;
            }
            set {
                if ((this.ReStartSecondsField.Equals(value) != true)) {
                    this.ReStartSecondsField = value;
                    this.RaisePropertyChanged("ReStartSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupportURL {
            get {
                return this.SupportURLField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportURLField, value) != true)) {
                    this.SupportURLField = value;
                    this.RaisePropertyChanged("SupportURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DrariNoSupportURL {
            get {
                return this.DrariNoSupportURLField;
            }
            set {
                if ((object.ReferenceEquals(this.DrariNoSupportURLField, value) != true)) {
                    this.DrariNoSupportURLField = value;
                    this.RaisePropertyChanged("DrariNoSupportURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrafficURL {
            get {
                return this.TrafficURLField;
            }
            set {
                if ((object.ReferenceEquals(this.TrafficURLField, value) != true)) {
                    this.TrafficURLField = value;
                    this.RaisePropertyChanged("TrafficURL");
                }
            }
        }
    }
}
