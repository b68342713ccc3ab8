namespace DockLib.EventProcessingService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppUIModel", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models")]
    public class AppUIModel : ModelBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnnouncementSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnouncementURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BannerRefreshSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DockClientSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GetTimerValueSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CymeVoForgotPasswordURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CymeVoLogInURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CymeVoSignUpURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CymeVoTripPlannerURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100AndroidURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> HD100ApprovedTNDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100CreditURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime HD100FleetExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100IOSURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100PurchaseURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100RenewalMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HD100StoreURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedErrorMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedErrorRepairField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedWarningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedWarningMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternetSpeedWarningRepairField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddFeaturesEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAddFeaturesVisibleField;
        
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
        private bool IsAutoTrafficEligibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBackUpUserDataEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBackUpUserDataVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBarCodeEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBarCodeVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBlogEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBlogVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCablesandMountsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCablesandMountsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsChatEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsChatVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConnectEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConnectPortalTrainingEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConnectPortalTrainingVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConnectVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCustomPoiEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCustomPoiVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultHomeScreenEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultHomeScreenVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeviceSoftwareTrainingEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeviceSoftwareTrainingVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDispatchEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDispatchVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDockUpdateRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDownloadEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDownloadVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDriverSurveyEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDriverSurveyVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportFuelLogEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportFuelLogVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportStateMileageEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsExportStateMileageVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFuelTaxEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFuelTaxVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100HOSEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100HOSVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100InstallationEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100InstallationVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100StoreEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsHD100StoreVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInspectionEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInspectionVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInsuranceEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsInsuranceVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLanguageEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLanguageVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadBoardEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadBoardVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLogMeInEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLogMeInVisibleField;
        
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
        private bool IsMapVersion35Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOptionalUserRegistrationFieldsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPOIFactoryAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPairUnPairEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPairUnPairVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPredictiveTrafficActivatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPredictiveTrafficEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPredictiveTrafficVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMImagingEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMImagingVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMStore720EnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMStore720VisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMStoreHD100EnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMStoreHD100VisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTSConnectEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTSConnectVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTSLoadBoardEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTSLoadBoardVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTruckStopEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRMTruckStopVisibleField;
        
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
        private bool IsRenewEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRenewServicePlanEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRenewServicePlanVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRenewVisibleField;
        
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
        private bool IsSettingsSurveyEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSettingsSurveyVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSettingsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharePOIRatingsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharePOIRatingsVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSoundsEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSoundsVisibleField;
        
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
        private bool IsTripEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTripMakerEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTripMakerVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTripVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUpdateEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUpdateVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUserRegistrationRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsWeighBypassEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsWeighBypassVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LifetimeMapsURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadBoardURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogMeInURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailHD100SupportURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapDownloadURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PNDBlogURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POIErrorURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POIURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrivacyURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RMTSRenewPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopCablesandMountsURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopChatURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopConnectPortalURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopHD100HOSURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopHD100InstallationURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopSoftwareTrainingURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopStore720URLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RMTruckStopStoreHD100URLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RVNDBlogURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CalvoRaURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReStartSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingSuggestionURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedTestURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupportURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TNDBlogURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TR4KCardRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrariNoSupportURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrafficURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TripMakerLogInURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TripMakerSignUpURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TripMakerURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XiteWIFIField;
        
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
        public string AnnouncementURL {
            get {
                return this.AnnouncementURLField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnouncementURLField, value) != true)) {
                    this.AnnouncementURLField = value;
                    this.RaisePropertyChanged("AnnouncementURL");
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
        public string ConnectURL {
            get {
                return this.ConnectURLField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectURLField, value) != true)) {
                    this.ConnectURLField = value;
                    this.RaisePropertyChanged("ConnectURL");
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
        public string CymeVoForgotPasswordURL {
            get {
                return this.CymeVoForgotPasswordURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CymeVoForgotPasswordURLField, value) != true)) {
                    this.CymeVoForgotPasswordURLField = value;
                    this.RaisePropertyChanged("CymeVoForgotPasswordURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CymeVoLogInURL {
            get {
                return this.CymeVoLogInURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CymeVoLogInURLField, value) != true)) {
                    this.CymeVoLogInURLField = value;
                    this.RaisePropertyChanged("CymeVoLogInURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CymeVoSignUpURL {
            get {
                return this.CymeVoSignUpURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CymeVoSignUpURLField, value) != true)) {
                    this.CymeVoSignUpURLField = value;
                    this.RaisePropertyChanged("CymeVoSignUpURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CymeVoTripPlannerURL {
            get {
                return this.CymeVoTripPlannerURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CymeVoTripPlannerURLField, value) != true)) {
                    this.CymeVoTripPlannerURLField = value;
                    this.RaisePropertyChanged("CymeVoTripPlannerURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100AndroidURL {
            get {
                return this.HD100AndroidURLField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100AndroidURLField, value) != true)) {
                    this.HD100AndroidURLField = value;
                    this.RaisePropertyChanged("HD100AndroidURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> HD100ApprovedTND {
            get {
                return this.HD100ApprovedTNDField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100ApprovedTNDField, value) != true)) {
                    this.HD100ApprovedTNDField = value;
                    this.RaisePropertyChanged("HD100ApprovedTND");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100CreditURL {
            get {
                return this.HD100CreditURLField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100CreditURLField, value) != true)) {
                    this.HD100CreditURLField = value;
                    this.RaisePropertyChanged("HD100CreditURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HD100FleetExpirationDate {
            get {
                return this.HD100FleetExpirationDateField;
            }
            set {
                if ((this.HD100FleetExpirationDateField.Equals(value) != true)) {
                    this.HD100FleetExpirationDateField = value;
                    this.RaisePropertyChanged("HD100FleetExpirationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100IOSURL {
            get {
                return this.HD100IOSURLField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100IOSURLField, value) != true)) {
                    this.HD100IOSURLField = value;
                    this.RaisePropertyChanged("HD100IOSURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100PurchaseURL {
            get {
                return this.HD100PurchaseURLField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100PurchaseURLField, value) != true)) {
                    this.HD100PurchaseURLField = value;
                    this.RaisePropertyChanged("HD100PurchaseURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100RenewalMessage {
            get {
                return this.HD100RenewalMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100RenewalMessageField, value) != true)) {
                    this.HD100RenewalMessageField = value;
                    this.RaisePropertyChanged("HD100RenewalMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HD100StoreURL {
            get {
                return this.HD100StoreURLField;
            }
            set {
                if ((object.ReferenceEquals(this.HD100StoreURLField, value) != true)) {
                    this.HD100StoreURLField = value;
                    this.RaisePropertyChanged("HD100StoreURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedError {
            get {
                return this.InternetSpeedErrorField;
            }
            set {
                if ((this.InternetSpeedErrorField.Equals(value) != true)) {
                    this.InternetSpeedErrorField = value;
                    this.RaisePropertyChanged("InternetSpeedError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedErrorMap {
            get {
                return this.InternetSpeedErrorMapField;
            }
            set {
                if ((this.InternetSpeedErrorMapField.Equals(value) != true)) {
                    this.InternetSpeedErrorMapField = value;
                    this.RaisePropertyChanged("InternetSpeedErrorMap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedErrorRepair {
            get {
                return this.InternetSpeedErrorRepairField;
            }
            set {
                if ((this.InternetSpeedErrorRepairField.Equals(value) != true)) {
                    this.InternetSpeedErrorRepairField = value;
                    this.RaisePropertyChanged("InternetSpeedErrorRepair");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedWarning {
            get {
                return this.InternetSpeedWarningField;
            }
            set {
                if ((this.InternetSpeedWarningField.Equals(value) != true)) {
                    this.InternetSpeedWarningField = value;
                    this.RaisePropertyChanged("InternetSpeedWarning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedWarningMap {
            get {
                return this.InternetSpeedWarningMapField;
            }
            set {
                if ((this.InternetSpeedWarningMapField.Equals(value) != true)) {
                    this.InternetSpeedWarningMapField = value;
                    this.RaisePropertyChanged("InternetSpeedWarningMap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternetSpeedWarningRepair {
            get {
                return this.InternetSpeedWarningRepairField;
            }
            set {
                if ((this.InternetSpeedWarningRepairField.Equals(value) != true)) {
                    this.InternetSpeedWarningRepairField = value;
                    this.RaisePropertyChanged("InternetSpeedWarningRepair");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddFeaturesEnable {
            get {
                return this.IsAddFeaturesEnableField;
            }
            set {
                if ((this.IsAddFeaturesEnableField.Equals(value) != true)) {
                    this.IsAddFeaturesEnableField = value;
                    this.RaisePropertyChanged("IsAddFeaturesEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAddFeaturesVisible {
            get {
                return this.IsAddFeaturesVisibleField;
            }
            set {
                if ((this.IsAddFeaturesVisibleField.Equals(value) != true)) {
                    this.IsAddFeaturesVisibleField = value;
                    this.RaisePropertyChanged("IsAddFeaturesVisible");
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
        public bool IsAutoTrafficEligible {
            get {
                return this.IsAutoTrafficEligibleField;
            }
            set {
                if ((this.IsAutoTrafficEligibleField.Equals(value) != true)) {
                    this.IsAutoTrafficEligibleField = value;
                    this.RaisePropertyChanged("IsAutoTrafficEligible");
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
        public bool IsBarCodeEnable {
            get {
                return this.IsBarCodeEnableField;
            }
            set {
                if ((this.IsBarCodeEnableField.Equals(value) != true)) {
                    this.IsBarCodeEnableField = value;
                    this.RaisePropertyChanged("IsBarCodeEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBarCodeVisible {
            get {
                return this.IsBarCodeVisibleField;
            }
            set {
                if ((this.IsBarCodeVisibleField.Equals(value) != true)) {
                    this.IsBarCodeVisibleField = value;
                    this.RaisePropertyChanged("IsBarCodeVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBlogEnable {
            get {
                return this.IsBlogEnableField;
            }
            set {
                if ((this.IsBlogEnableField.Equals(value) != true)) {
                    this.IsBlogEnableField = value;
                    this.RaisePropertyChanged("IsBlogEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBlogVisible {
            get {
                return this.IsBlogVisibleField;
            }
            set {
                if ((this.IsBlogVisibleField.Equals(value) != true)) {
                    this.IsBlogVisibleField = value;
                    this.RaisePropertyChanged("IsBlogVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCablesandMountsEnable {
            get {
                return this.IsCablesandMountsEnableField;
            }
            set {
                if ((this.IsCablesandMountsEnableField.Equals(value) != true)) {
                    this.IsCablesandMountsEnableField = value;
                    this.RaisePropertyChanged("IsCablesandMountsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCablesandMountsVisible {
            get {
                return this.IsCablesandMountsVisibleField;
            }
            set {
                if ((this.IsCablesandMountsVisibleField.Equals(value) != true)) {
                    this.IsCablesandMountsVisibleField = value;
                    this.RaisePropertyChanged("IsCablesandMountsVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsChatEnable {
            get {
                return this.IsChatEnableField;
            }
            set {
                if ((this.IsChatEnableField.Equals(value) != true)) {
                    this.IsChatEnableField = value;
                    this.RaisePropertyChanged("IsChatEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsChatVisible {
            get {
                return this.IsChatVisibleField;
            }
            set {
                if ((this.IsChatVisibleField.Equals(value) != true)) {
                    this.IsChatVisibleField = value;
                    this.RaisePropertyChanged("IsChatVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnectEnable {
            get {
                return this.IsConnectEnableField;
            }
            set {
                if ((this.IsConnectEnableField.Equals(value) != true)) {
                    this.IsConnectEnableField = value;
                    this.RaisePropertyChanged("IsConnectEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnectPortalTrainingEnable {
            get {
                return this.IsConnectPortalTrainingEnableField;
            }
            set {
                if ((this.IsConnectPortalTrainingEnableField.Equals(value) != true)) {
                    this.IsConnectPortalTrainingEnableField = value;
                    this.RaisePropertyChanged("IsConnectPortalTrainingEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnectPortalTrainingVisible {
            get {
                return this.IsConnectPortalTrainingVisibleField;
            }
            set {
                if ((this.IsConnectPortalTrainingVisibleField.Equals(value) != true)) {
                    this.IsConnectPortalTrainingVisibleField = value;
                    this.RaisePropertyChanged("IsConnectPortalTrainingVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnectVisible {
            get {
                return this.IsConnectVisibleField;
            }
            set {
                if ((this.IsConnectVisibleField.Equals(value) != true)) {
                    this.IsConnectVisibleField = value;
                    this.RaisePropertyChanged("IsConnectVisible");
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
        public bool IsDefaultHomeScreenEnable {
            get {
                return this.IsDefaultHomeScreenEnableField;
            }
            set {
                if ((this.IsDefaultHomeScreenEnableField.Equals(value) != true)) {
                    this.IsDefaultHomeScreenEnableField = value;
                    this.RaisePropertyChanged("IsDefaultHomeScreenEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefaultHomeScreenVisible {
            get {
                return this.IsDefaultHomeScreenVisibleField;
            }
            set {
                if ((this.IsDefaultHomeScreenVisibleField.Equals(value) != true)) {
                    this.IsDefaultHomeScreenVisibleField = value;
                    this.RaisePropertyChanged("IsDefaultHomeScreenVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceSoftwareTrainingEnable {
            get {
                return this.IsDeviceSoftwareTrainingEnableField;
            }
            set {
                if ((this.IsDeviceSoftwareTrainingEnableField.Equals(value) != true)) {
                    this.IsDeviceSoftwareTrainingEnableField = value;
                    this.RaisePropertyChanged("IsDeviceSoftwareTrainingEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeviceSoftwareTrainingVisible {
            get {
                return this.IsDeviceSoftwareTrainingVisibleField;
            }
            set {
                if ((this.IsDeviceSoftwareTrainingVisibleField.Equals(value) != true)) {
                    this.IsDeviceSoftwareTrainingVisibleField = value;
                    this.RaisePropertyChanged("IsDeviceSoftwareTrainingVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDispatchEnable {
            get {
                return this.IsDispatchEnableField;
            }
            set {
                if ((this.IsDispatchEnableField.Equals(value) != true)) {
                    this.IsDispatchEnableField = value;
                    this.RaisePropertyChanged("IsDispatchEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDispatchVisible {
            get {
                return this.IsDispatchVisibleField;
            }
            set {
                if ((this.IsDispatchVisibleField.Equals(value) != true)) {
                    this.IsDispatchVisibleField = value;
                    this.RaisePropertyChanged("IsDispatchVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDockUpdateRequired {
            get {
                return this.IsDockUpdateRequiredField;
            }
            set {
                if ((this.IsDockUpdateRequiredField.Equals(value) != true)) {
                    this.IsDockUpdateRequiredField = value;
                    this.RaisePropertyChanged("IsDockUpdateRequired");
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
        public bool IsDriverSurveyEnable {
            get {
                return this.IsDriverSurveyEnableField;
            }
            set {
                if ((this.IsDriverSurveyEnableField.Equals(value) != true)) {
                    this.IsDriverSurveyEnableField = value;
                    this.RaisePropertyChanged("IsDriverSurveyEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDriverSurveyVisible {
            get {
                return this.IsDriverSurveyVisibleField;
            }
            set {
                if ((this.IsDriverSurveyVisibleField.Equals(value) != true)) {
                    this.IsDriverSurveyVisibleField = value;
                    this.RaisePropertyChanged("IsDriverSurveyVisible");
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
        public bool IsFuelTaxEnable {
            get {
                return this.IsFuelTaxEnableField;
            }
            set {
                if ((this.IsFuelTaxEnableField.Equals(value) != true)) {
                    this.IsFuelTaxEnableField = value;
                    this.RaisePropertyChanged("IsFuelTaxEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFuelTaxVisible {
            get {
                return this.IsFuelTaxVisibleField;
            }
            set {
                if ((this.IsFuelTaxVisibleField.Equals(value) != true)) {
                    this.IsFuelTaxVisibleField = value;
                    this.RaisePropertyChanged("IsFuelTaxVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100HOSEnable {
            get {
                return this.IsHD100HOSEnableField;
            }
            set {
                if ((this.IsHD100HOSEnableField.Equals(value) != true)) {
                    this.IsHD100HOSEnableField = value;
                    this.RaisePropertyChanged("IsHD100HOSEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100HOSVisible {
            get {
                return this.IsHD100HOSVisibleField;
            }
            set {
                if ((this.IsHD100HOSVisibleField.Equals(value) != true)) {
                    this.IsHD100HOSVisibleField = value;
                    this.RaisePropertyChanged("IsHD100HOSVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100InstallationEnable {
            get {
                return this.IsHD100InstallationEnableField;
            }
            set {
                if ((this.IsHD100InstallationEnableField.Equals(value) != true)) {
                    this.IsHD100InstallationEnableField = value;
                    this.RaisePropertyChanged("IsHD100InstallationEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100InstallationVisible {
            get {
                return this.IsHD100InstallationVisibleField;
            }
            set {
                if ((this.IsHD100InstallationVisibleField.Equals(value) != true)) {
                    this.IsHD100InstallationVisibleField = value;
                    this.RaisePropertyChanged("IsHD100InstallationVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100StoreEnable {
            get {
                return this.IsHD100StoreEnableField;
            }
            set {
                if ((this.IsHD100StoreEnableField.Equals(value) != true)) {
                    this.IsHD100StoreEnableField = value;
                    this.RaisePropertyChanged("IsHD100StoreEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHD100StoreVisible {
            get {
                return this.IsHD100StoreVisibleField;
            }
            set {
                if ((this.IsHD100StoreVisibleField.Equals(value) != true)) {
                    this.IsHD100StoreVisibleField = value;
                    this.RaisePropertyChanged("IsHD100StoreVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInspectionEnable {
            get {
                return this.IsInspectionEnableField;
            }
            set {
                if ((this.IsInspectionEnableField.Equals(value) != true)) {
                    this.IsInspectionEnableField = value;
                    this.RaisePropertyChanged("IsInspectionEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInspectionVisible {
            get {
                return this.IsInspectionVisibleField;
            }
            set {
                if ((this.IsInspectionVisibleField.Equals(value) != true)) {
                    this.IsInspectionVisibleField = value;
                    this.RaisePropertyChanged("IsInspectionVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInsuranceEnable {
            get {
                return this.IsInsuranceEnableField;
            }
            set {
                if ((this.IsInsuranceEnableField.Equals(value) != true)) {
                    this.IsInsuranceEnableField = value;
                    this.RaisePropertyChanged("IsInsuranceEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInsuranceVisible {
            get {
                return this.IsInsuranceVisibleField;
            }
            set {
                if ((this.IsInsuranceVisibleField.Equals(value) != true)) {
                    this.IsInsuranceVisibleField = value;
                    this.RaisePropertyChanged("IsInsuranceVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLanguageEnable {
            get {
                return this.IsLanguageEnableField;
            }
            set {
                if ((this.IsLanguageEnableField.Equals(value) != true)) {
                    this.IsLanguageEnableField = value;
                    this.RaisePropertyChanged("IsLanguageEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLanguageVisible {
            get {
                return this.IsLanguageVisibleField;
            }
            set {
                if ((this.IsLanguageVisibleField.Equals(value) != true)) {
                    this.IsLanguageVisibleField = value;
                    this.RaisePropertyChanged("IsLanguageVisible");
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
        public bool IsLogMeInEnable {
            get {
                return this.IsLogMeInEnableField;
            }
            set {
                if ((this.IsLogMeInEnableField.Equals(value) != true)) {
                    this.IsLogMeInEnableField = value;
                    this.RaisePropertyChanged("IsLogMeInEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLogMeInVisible {
            get {
                return this.IsLogMeInVisibleField;
            }
            set {
                if ((this.IsLogMeInVisibleField.Equals(value) != true)) {
                    this.IsLogMeInVisibleField = value;
                    this.RaisePropertyChanged("IsLogMeInVisible");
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
        public bool IsMapVersion35 {
            get {
                return this.IsMapVersion35Field;
            }
            set {
                if ((this.IsMapVersion35Field.Equals(value) != true)) {
                    this.IsMapVersion35Field = value;
                    this.RaisePropertyChanged("IsMapVersion35");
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
        public bool IsPairUnPairEnable {
            get {
                return this.IsPairUnPairEnableField;
            }
            set {
                if ((this.IsPairUnPairEnableField.Equals(value) != true)) {
                    this.IsPairUnPairEnableField = value;
                    this.RaisePropertyChanged("IsPairUnPairEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPairUnPairVisible {
            get {
                return this.IsPairUnPairVisibleField;
            }
            set {
                if ((this.IsPairUnPairVisibleField.Equals(value) != true)) {
                    this.IsPairUnPairVisibleField = value;
                    this.RaisePropertyChanged("IsPairUnPairVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPredictiveTrafficActivated {
            get {
                return this.IsPredictiveTrafficActivatedField;
            }
            set {
                if ((this.IsPredictiveTrafficActivatedField.Equals(value) != true)) {
                    this.IsPredictiveTrafficActivatedField = value;
                    this.RaisePropertyChanged("IsPredictiveTrafficActivated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPredictiveTrafficEnable {
            get {
                return this.IsPredictiveTrafficEnableField;
            }
            set {
                if ((this.IsPredictiveTrafficEnableField.Equals(value) != true)) {
                    this.IsPredictiveTrafficEnableField = value;
                    this.RaisePropertyChanged("IsPredictiveTrafficEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPredictiveTrafficVisible {
            get {
                return this.IsPredictiveTrafficVisibleField;
            }
            set {
                if ((this.IsPredictiveTrafficVisibleField.Equals(value) != true)) {
                    this.IsPredictiveTrafficVisibleField = value;
                    this.RaisePropertyChanged("IsPredictiveTrafficVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMImagingEnable {
            get {
                return this.IsRMImagingEnableField;
            }
            set {
                if ((this.IsRMImagingEnableField.Equals(value) != true)) {
                    this.IsRMImagingEnableField = value;
                    this.RaisePropertyChanged("IsRMImagingEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMImagingVisible {
            get {
                return this.IsRMImagingVisibleField;
            }
            set {
                if ((this.IsRMImagingVisibleField.Equals(value) != true)) {
                    this.IsRMImagingVisibleField = value;
                    this.RaisePropertyChanged("IsRMImagingVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMStore720Enable {
            get {
                return this.IsRMStore720EnableField;
            }
            set {
                if ((this.IsRMStore720EnableField.Equals(value) != true)) {
                    this.IsRMStore720EnableField = value;
                    this.RaisePropertyChanged("IsRMStore720Enable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMStore720Visible {
            get {
                return this.IsRMStore720VisibleField;
            }
            set {
                if ((this.IsRMStore720VisibleField.Equals(value) != true)) {
                    this.IsRMStore720VisibleField = value;
                    this.RaisePropertyChanged("IsRMStore720Visible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMStoreHD100Enable {
            get {
                return this.IsRMStoreHD100EnableField;
            }
            set {
                if ((this.IsRMStoreHD100EnableField.Equals(value) != true)) {
                    this.IsRMStoreHD100EnableField = value;
                    this.RaisePropertyChanged("IsRMStoreHD100Enable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMStoreHD100Visible {
            get {
                return this.IsRMStoreHD100VisibleField;
            }
            set {
                if ((this.IsRMStoreHD100VisibleField.Equals(value) != true)) {
                    this.IsRMStoreHD100VisibleField = value;
                    this.RaisePropertyChanged("IsRMStoreHD100Visible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTSConnectEnable {
            get {
                return this.IsRMTSConnectEnableField;
            }
            set {
                if ((this.IsRMTSConnectEnableField.Equals(value) != true)) {
                    this.IsRMTSConnectEnableField = value;
                    this.RaisePropertyChanged("IsRMTSConnectEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTSConnectVisible {
            get {
                return this.IsRMTSConnectVisibleField;
            }
            set {
                if ((this.IsRMTSConnectVisibleField.Equals(value) != true)) {
                    this.IsRMTSConnectVisibleField = value;
                    this.RaisePropertyChanged("IsRMTSConnectVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTSLoadBoardEnable {
            get {
                return this.IsRMTSLoadBoardEnableField;
            }
            set {
                if ((this.IsRMTSLoadBoardEnableField.Equals(value) != true)) {
                    this.IsRMTSLoadBoardEnableField = value;
                    this.RaisePropertyChanged("IsRMTSLoadBoardEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTSLoadBoardVisible {
            get {
                return this.IsRMTSLoadBoardVisibleField;
            }
            set {
                if ((this.IsRMTSLoadBoardVisibleField.Equals(value) != true)) {
                    this.IsRMTSLoadBoardVisibleField = value;
                    this.RaisePropertyChanged("IsRMTSLoadBoardVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTruckStopEnable {
            get {
                return this.IsRMTruckStopEnableField;
            }
            set {
                if ((this.IsRMTruckStopEnableField.Equals(value) != true)) {
                    this.IsRMTruckStopEnableField = value;
                    this.RaisePropertyChanged("IsRMTruckStopEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRMTruckStopVisible {
            get {
                return this.IsRMTruckStopVisibleField;
            }
            set {
                if ((this.IsRMTruckStopVisibleField.Equals(value) != true)) {
                    this.IsRMTruckStopVisibleField = value;
                    this.RaisePropertyChanged("IsRMTruckStopVisible");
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
        public bool IsRenewEnable {
            get {
                return this.IsRenewEnableField;
            }
            set {
                if ((this.IsRenewEnableField.Equals(value) != true)) {
                    this.IsRenewEnableField = value;
                    this.RaisePropertyChanged("IsRenewEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRenewServicePlanEnable {
            get {
                return this.IsRenewServicePlanEnableField;
            }
            set {
                if ((this.IsRenewServicePlanEnableField.Equals(value) != true)) {
                    this.IsRenewServicePlanEnableField = value;
                    this.RaisePropertyChanged("IsRenewServicePlanEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRenewServicePlanVisible {
            get {
                return this.IsRenewServicePlanVisibleField;
            }
            set {
                if ((this.IsRenewServicePlanVisibleField.Equals(value) != true)) {
                    this.IsRenewServicePlanVisibleField = value;
                    this.RaisePropertyChanged("IsRenewServicePlanVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRenewVisible {
            get {
                return this.IsRenewVisibleField;
            }
            set {
                if ((this.IsRenewVisibleField.Equals(value) != true)) {
                    this.IsRenewVisibleField = value;
                    this.RaisePropertyChanged("IsRenewVisible");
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
        public bool IsSettingsSurveyEnable {
            get {
                return this.IsSettingsSurveyEnableField;
            }
            set {
                if ((this.IsSettingsSurveyEnableField.Equals(value) != true)) {
                    this.IsSettingsSurveyEnableField = value;
                    this.RaisePropertyChanged("IsSettingsSurveyEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSettingsSurveyVisible {
            get {
                return this.IsSettingsSurveyVisibleField;
            }
            set {
                if ((this.IsSettingsSurveyVisibleField.Equals(value) != true)) {
                    this.IsSettingsSurveyVisibleField = value;
                    this.RaisePropertyChanged("IsSettingsSurveyVisible");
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
        public bool IsSoundsEnable {
            get {
                return this.IsSoundsEnableField;
            }
            set {
                if ((this.IsSoundsEnableField.Equals(value) != true)) {
                    this.IsSoundsEnableField = value;
                    this.RaisePropertyChanged("IsSoundsEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSoundsVisible {
            get {
                return this.IsSoundsVisibleField;
            }
            set {
                if ((this.IsSoundsVisibleField.Equals(value) != true)) {
                    this.IsSoundsVisibleField = value;
                    this.RaisePropertyChanged("IsSoundsVisible");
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
        public bool IsTripEnable {
            get {
                return this.IsTripEnableField;
            }
            set {
                if ((this.IsTripEnableField.Equals(value) != true)) {
                    this.IsTripEnableField = value;
                    this.RaisePropertyChanged("IsTripEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTripMakerEnable {
            get {
                return this.IsTripMakerEnableField;
            }
            set {
                if ((this.IsTripMakerEnableField.Equals(value) != true)) {
                    this.IsTripMakerEnableField = value;
                    this.RaisePropertyChanged("IsTripMakerEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTripMakerVisible {
            get {
                return this.IsTripMakerVisibleField;
            }
            set {
                if ((this.IsTripMakerVisibleField.Equals(value) != true)) {
                    this.IsTripMakerVisibleField = value;
                    this.RaisePropertyChanged("IsTripMakerVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTripVisible {
            get {
                return this.IsTripVisibleField;
            }
            set {
                if ((this.IsTripVisibleField.Equals(value) != true)) {
                    this.IsTripVisibleField = value;
                    this.RaisePropertyChanged("IsTripVisible");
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
        public bool IsWeighBypassEnable {
            get {
                return this.IsWeighBypassEnableField;
            }
            set {
                if ((this.IsWeighBypassEnableField.Equals(value) != true)) {
                    this.IsWeighBypassEnableField = value;
                    this.RaisePropertyChanged("IsWeighBypassEnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWeighBypassVisible {
            get {
                return this.IsWeighBypassVisibleField;
            }
            set {
                if ((this.IsWeighBypassVisibleField.Equals(value) != true)) {
                    this.IsWeighBypassVisibleField = value;
                    this.RaisePropertyChanged("IsWeighBypassVisible");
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
        public string LogMeInURL {
            get {
                return this.LogMeInURLField;
            }
            set {
                if ((object.ReferenceEquals(this.LogMeInURLField, value) != true)) {
                    this.LogMeInURLField = value;
                    this.RaisePropertyChanged("LogMeInURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailHD100SupportURL {
            get {
                return this.MailHD100SupportURLField;
            }
            set {
                if ((object.ReferenceEquals(this.MailHD100SupportURLField, value) != true)) {
                    this.MailHD100SupportURLField = value;
                    this.RaisePropertyChanged("MailHD100SupportURL");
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
        public string PNDBlogURL {
            get {
                return this.PNDBlogURLField;
            }
            set {
                if ((object.ReferenceEquals(this.PNDBlogURLField, value) != true)) {
                    this.PNDBlogURLField = value;
                    this.RaisePropertyChanged("PNDBlogURL");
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
        public int RMTSRenewPercentage {
            get {
                return this.RMTSRenewPercentageField;
            }
            set {
                if ((this.RMTSRenewPercentageField.Equals(value) != true)) {
                    this.RMTSRenewPercentageField = value;
                    this.RaisePropertyChanged("RMTSRenewPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopCablesandMountsURL {
            get {
                return this.RMTruckStopCablesandMountsURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopCablesandMountsURLField, value) != true)) {
                    this.RMTruckStopCablesandMountsURLField = value;
                    this.RaisePropertyChanged("RMTruckStopCablesandMountsURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopChatURL {
            get {
                return this.RMTruckStopChatURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopChatURLField, value) != true)) {
                    this.RMTruckStopChatURLField = value;
                    this.RaisePropertyChanged("RMTruckStopChatURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopConnectPortalURL {
            get {
                return this.RMTruckStopConnectPortalURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopConnectPortalURLField, value) != true)) {
                    this.RMTruckStopConnectPortalURLField = value;
                    this.RaisePropertyChanged("RMTruckStopConnectPortalURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopHD100HOSURL {
            get {
                return this.RMTruckStopHD100HOSURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopHD100HOSURLField, value) != true)) {
                    this.RMTruckStopHD100HOSURLField = value;
                    this.RaisePropertyChanged("RMTruckStopHD100HOSURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopHD100InstallationURL {
            get {
                return this.RMTruckStopHD100InstallationURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopHD100InstallationURLField, value) != true)) {
                    this.RMTruckStopHD100InstallationURLField = value;
                    this.RaisePropertyChanged("RMTruckStopHD100InstallationURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopSoftwareTrainingURL {
            get {
                return this.RMTruckStopSoftwareTrainingURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopSoftwareTrainingURLField, value) != true)) {
                    this.RMTruckStopSoftwareTrainingURLField = value;
                    this.RaisePropertyChanged("RMTruckStopSoftwareTrainingURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopStore720URL {
            get {
                return this.RMTruckStopStore720URLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopStore720URLField, value) != true)) {
                    this.RMTruckStopStore720URLField = value;
                    this.RaisePropertyChanged("RMTruckStopStore720URL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RMTruckStopStoreHD100URL {
            get {
                return this.RMTruckStopStoreHD100URLField;
            }
            set {
                if ((object.ReferenceEquals(this.RMTruckStopStoreHD100URLField, value) != true)) {
                    this.RMTruckStopStoreHD100URLField = value;
                    this.RaisePropertyChanged("RMTruckStopStoreHD100URL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RVNDBlogURL {
            get {
                return this.RVNDBlogURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RVNDBlogURLField, value) != true)) {
                    this.RVNDBlogURLField = value;
                    this.RaisePropertyChanged("RVNDBlogURL");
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
        public string RoutingSuggestionURL {
            get {
                return this.RoutingSuggestionURLField;
            }
            set {
                if ((object.ReferenceEquals(this.RoutingSuggestionURLField, value) != true)) {
                    this.RoutingSuggestionURLField = value;
                    this.RaisePropertyChanged("RoutingSuggestionURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedTestURL {
            get {
                return this.SpeedTestURLField;
            }
            set {
                if ((object.ReferenceEquals(this.SpeedTestURLField, value) != true)) {
                    this.SpeedTestURLField = value;
                    this.RaisePropertyChanged("SpeedTestURL");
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
        public string TNDBlogURL {
            get {
                return this.TNDBlogURLField;
            }
            set {
                if ((object.ReferenceEquals(this.TNDBlogURLField, value) != true)) {
                    this.TNDBlogURLField = value;
                    this.RaisePropertyChanged("TNDBlogURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TR4KCardRange {
            get {
                return this.TR4KCardRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.TR4KCardRangeField, value) != true)) {
                    this.TR4KCardRangeField = value;
                    this.RaisePropertyChanged("TR4KCardRange");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TripMakerLogInURL {
            get {
                return this.TripMakerLogInURLField;
            }
            set {
                if ((object.ReferenceEquals(this.TripMakerLogInURLField, value) != true)) {
                    this.TripMakerLogInURLField = value;
                    this.RaisePropertyChanged("TripMakerLogInURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TripMakerSignUpURL {
            get {
                return this.TripMakerSignUpURLField;
            }
            set {
                if ((object.ReferenceEquals(this.TripMakerSignUpURLField, value) != true)) {
                    this.TripMakerSignUpURLField = value;
                    this.RaisePropertyChanged("TripMakerSignUpURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TripMakerURL {
            get {
                return this.TripMakerURLField;
            }
            set {
                if ((object.ReferenceEquals(this.TripMakerURLField, value) != true)) {
                    this.TripMakerURLField = value;
                    this.RaisePropertyChanged("TripMakerURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XiteWIFI {
            get {
                return this.XiteWIFIField;
            }
            set {
                if ((object.ReferenceEquals(this.XiteWIFIField, value) != true)) {
                    this.XiteWIFIField = value;
                    this.RaisePropertyChanged("XiteWIFI");
                }
            }
        }
    }
}
