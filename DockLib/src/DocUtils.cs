/*
 * Gathers shared helpers for a GTK# dock application: status and screen enums, font and colour
 * setters for widgets, readers for settings files on a connected device, WCF service proxies, a
 * local SQLite store and device pairing calls. Settings rows are tied to a device by the
 * SecurityID from GetSecurityTokenId and hold values encrypted with the setting name as key;
 * LoadSQLLiteSettings copies them into the application configuration. Service calls carry the key
 * from GetSecurityTokenKey and use a new client from GetServiceProxy. Static Program state links
 * the methods, so order matters: PairTNDDevice sets the paired serial number that
 * DeletePairedHD100 sends, and SetDriverSurveyComplete sends the IDs that GetDriverSurvey cached.
 */
using System;
using System.Net;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using Gtk;
using Gdk;
using Pango;
using Mono.Unix.Native;
using System.Xml;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Diagnostics;



namespace DockLib
{
    // Define utility functions
    public static class DocUtils
    {

        #region Constant Declarations and common design declaration

        /// <summary>
        /// These sizes are public static fields rather than constants, so any code can change them
        /// at run time and every later reader sees the new value. SetScreenHeights works from the
        /// values held in DRALARIAScreenConfig, not from these fields.
        /// </summary>
        public static int windowWidthRequest = 1000;

        public static int windowHeightRequest = 660;

        public static int mainButtonVBoxHeightRequest = 400;

        public static int headerHeightRequest = 190;

        public static int footerHeightRequest = 110;

        public static int titleHeightRequest = 100;

        public static int errorMessageHeight = 20;

        public static int statusBarWidthRequest = 350;

        // Define how much bigger the buttons look than the hotspots to work around a resolution
        // dependency-safe way of bitmap resizing
        public static int hadjMainButtons = 10;

        public static int wadjMainButtons = 5;

        // Constants
        public const long DEFAULT_DOWNLOAD_BYTES_PER_SECOND = 500000;

        /// <summary>
        /// Being const, both values are copied into each calling assembly when that assembly is
        /// compiled, so a changed value reaches another assembly only after it is rebuilt.
        /// </summary>
        public const long DEFAULT_TRANSFER_BYTES_PER_SECOND = 500000;

        // enums
        public enum ControllerStatus
        {
            /// <summary>
            /// Numbering is explicit and has gaps (24 to 37 and 41 to 48 are not used), so these
            /// codes cannot serve as a dense index. Many names further down are aliases that share
            /// a value with an earlier member. A switch can then hold only one case label per
            /// value, and ToString on a shared value may print any of the names that carry it.
            /// </summary>
            None = -1,
            DeviceUpdatedSucessfully = 1,
            DeviceUpdateFailed = 2,
            ClientUpdatedSucessfully = 3,
            ClientUpdateFailed = 4,
            DeviceBackedUpSucessfully = 5,
            DeviceBackupFailed = 6,
            DrariNoSucessfull = 7,
            DrariNoFailed = 8,
            DeviceLetterShown = 9,
            DeviceLetterRead = 10,
            NoDeviceLetter = 11,
            ClientDownloadRejected = 12,
            UserRegisteredSuccessfully = 13,
            UserRegistrationFailed = 14,
            DeviceRegisteredSuccessfully = 15,
            DeviceRegistrationFailed = 16,
            UpdatesAvailable = 17,
            ManifestDownloaded = 18,
            ManifestNotDownloaded = 19,
            DeviceBackupStarted = 20,
            DeviceRestoreStarted = 21,
            DeviceRestoredSuccessfully = 22,
            DeviceRestoreFailed = 23,
            FilesNotDownloaded = 38,
            FilesDownloadFailed = 39,
            FilesDownloaded = 40,
            DeviceNotAuthenticated = 49,
            DeviceAuthenticated = 50,
            DeviceUpdateCancelled = 51,
            UpdateStarted = 52,
            TransferStarted = 53,
            deviceRestoreCancelled = 54,
            deviceBackupCancelled = 55,
            MICComplete = 56,
            MICFailed = 57,
            MICCancelledByUser = 58,
            MICStarted = 59,
            MICAborted = 60,
            BackupFolderNotFound = 61,
            DeviceUserDataBackedUpSucessfully = 62,
            DeviceUserDataBackedUpFailed = 63,
            ManualDownloaded = 64,
            ManualDownloadError = 65,
            ManualNeedsInternet = 66,
            ManualFromCache = 67,
            ManualDownloadSuccess = 68,
            AdobeReaderNotFound = 69,
            CodeUnlockSucceeded = 70,
            CodeUnlockFailed = 71,
            CodeAlreadyRedeemed = 72,
            CodeUnlockFailedMapSubscription = 73,
            // names callers use for the statuses above
            NONE = None,
            /// <summary>
            /// Undefined and NONE both equal None (-1), so a test against any one of the three
            /// names matches the same value.
            /// </summary>
            Undefined = None,
            UPDATE_SUCCESS = DeviceUpdatedSucessfully,
            UpdateSucceeded = ClientUpdatedSucessfully,
            TransferComplete = DeviceUpdatedSucessfully,
            COMPLETE = DeviceBackedUpSucessfully,
            BACKUP_ERROR = DeviceBackupFailed,
            RegistrationSuccessful = UserRegisteredSuccessfully,
            DeviceRegistered = DeviceRegisteredSuccessfully,
            ManifestServiceException = ManifestNotDownloaded,
            BACKING_UP_DEVICE = DeviceBackupStarted,
            RESTORING_DEVICE = DeviceRestoreStarted,
            RESTORE_FAILED = DeviceRestoreFailed,
            ERROR_RESTORING_DATA = DeviceRestoreFailed,
            DOWNLOAD_COMPLETE = FilesDownloaded,
            IsNotRegisteredDevice = DeviceNotAuthenticated,
            IsRegisteredDevice = DeviceAuthenticated,
            UPDATE_CANCELLED = DeviceUpdateCancelled,
            ABORT_RESTORE = deviceRestoreCancelled,
            NoInternet = ManualNeedsInternet,
            ManualFileExists = ManualFromCache,
            ManualDownloadSuccessful = ManualDownloadSuccess,
            CodeAlreadyUsed = CodeAlreadyRedeemed,
            HD100RenewalCodeRedeemed = CodeAlreadyRedeemed,
            InValidMapSubscription = CodeUnlockFailedMapSubscription,
            /// <summary>
            /// From here the new codes go on from 74 and rise with each new code, mixed in among
            /// aliases. A new code must take a value not used above; given an existing number, it
            /// becomes just another alias of that member.
            /// </summary>
            Unknown = 74,
            UNKNOWN = Unknown,
            Success = 75,
            SUCCESS = Success,
            OK = Success,
            Failed = 76,
            FAILED = Failed,
            Error = 77,
            ERROR = Error,
            AnyErrors = Error,
            Busy = 78,
            RESTORE_FAILED_ADV_DATABASE = 79,
            InsufficientSpace = 80,
            Activated = 81,
            Activating = 82,
            GetDeviceFailed = 83,
            XiteNotFound = 84,
            PAIRING_ERROR = 85,
            isUpdateInProgress = 86,
            NoUpdatesAvailable = 87,
            NoUpdateAvailable = NoUpdatesAvailable,
            PartialTransferComplete = 88,
            DeviceNotRegistered = 89,
            /// <summary>
            /// This name resolves to 81, the value of Activated, so a status set under either name
            /// compares equal to both.
            /// </summary>
            HD100RenewalSucceded = Activated


        };

        // Identifies a device backup that can be restored
        public struct DeviceIdentifiers
        {
            /// <summary>
            /// GetDeviceIdentifiers fills SerialNumber with a display label made of the serial
            /// number, the backup kind and a creation time, while GetHD100DeviceIdentifiers puts
            /// the bare serial number here. Because this is a struct held boxed in an ArrayList,
            /// changing a field on a value taken out of the list changes only that copy.
            /// </summary>
            public string SerialNumber;
            /// <summary>
            /// Holds the backup folder whose Navi subfolder contains the backups. Entries in the
            /// HD100 list leave it null.
            /// </summary>
            public string BackupPath;
            /// <summary>
            /// True when the backup's cache folder id equals the current device's DeviceID or SDID;
            /// GetDeviceIdentifiers moves such entries to the front of its list.
            /// </summary>
            public bool CurrentDevice;
            /// <summary>
            /// A struct field starts at zero, so manual backups and HD100 entries keep 0 here; only
            /// automatic backup entries set it.
            /// </summary>
            public int BackupPosition;
        }

        public enum DiagnosticStatus
        {
            /// <summary>
            /// Values run from -1 to 11 without gaps. The DIAG_STATUS_ names below reuse them,
            /// except DIAG_STATUS_COMPUTING, which takes 11, the one value with no other name.
            /// </summary>
            None = -1,
            DiagnosticActive = 0,
            DiagnosticStarted = 1,
            DiagnosticCompletedNoIssuesExist = 2,
            DiagnosticCompletedIssuesExist = 3,
            DiagnosticFailed = 4,
            RepairStarted = 5,
            RepairComplete = 6,
            RepairFailed = 7,
            UserDiagnosticCancelled = 8,
            UserRepairCancelled = 9,
            DiagnosticInitialized = 10,
            DIAG_STATUS_NONE = None,
            DIAG_STATUS_DIAGNOSING = DiagnosticActive,
            DIAG_STATUS_NO_CORRUPTION_FOUND = DiagnosticCompletedNoIssuesExist,
            DIAG_STATUS_CORRUPTION_FOUND = DiagnosticCompletedIssuesExist,
            DIAG_STATUS_MANIFEST_READ_FAILED = DiagnosticFailed,
            DIAG_STATUS_REPAIRING = RepairStarted,
            DIAG_STATUS_REPAIR_COMPLETE = RepairComplete,
            DIAG_STATUS_COMPUTING = 11

        };

        // Dialog results returned by the dock dialogs
        public enum DialogResult
        {
            /// <summary>
            /// The numbers are negative and not in the order written. None, Reject, Accept, OK,
            /// Cancel, Yes and No carry the same numbers as the Gtk.ResponseType members of those
            /// names, so a GTK response id cast to this type keeps its meaning for them. Close
            /// takes -5, the same value as OK, so code that tests for OK also accepts Close and the
            /// two cannot be told apart.
            /// </summary>
            None = -1,
            Ignore = -4,
            OK = -5,
            Cancel = -6,
            Retry = -7,
            Reject = -2,
            Yes = -8,
            No = -9,
            Close = -5,
            Accept = -3,
            Ok = OK,
            RETRY = Retry,
            NotSet = None,
            UNKNOWN = None

        }

        public enum HD100ActivationStatus
        {
            /// <summary>
            /// Values -1 to 3 each get aliases: PairDevices has two and Update720 has two. The
            /// members after the aliases start new values at 4, and 4 to 6 each have a single name.
            /// </summary>
            None = -1,
            ActiveSettings = 0,
            ConfigureHD100 = 1,
            PairDevices = 2,
            Update720 = 3,
            NONE = None,
            HD100ActivationStatusReady = ActiveSettings,
            HD100ActivationStatusReady2 = ConfigureHD100,
            HD100ActivationStatusNotReady = PairDevices,
            HD100NotReady = PairDevices,
            HD100ActivationStatusIdle = Update720,
            UpdateSoftwareRequired = Update720,
            ACTIVATION = 4,
            ConnectHD100Device = 5,
            RequestingCode = 6

        };

        // dock function error ids
        public enum DockFunctionErrors
        {
            /// <summary>
            /// These numbers go into the ReasonID column of the local Analytics table through
            /// UpdateSQLLiteAnalytics and on to the service in UploadSQLLiteAnalytics, so
            /// renumbering a member changes the meaning of records already queued. No member is 0;
            /// the callers in this class pass 0 as the reason when the outcome is good.
            /// </summary>
            InsufficientSpace = 1,
            InternetConnectionLost = 2,
            UserCancelled = 3,
            DownloadError = 4,
            TransferError = 5,
            DrariNoUploadFailed = 6,
            SQLError = 7,
            ExportError = 8,
            ManualDownloadFailure = 9,
            AdobeNotFound = 10,
            InternetOrWebServiceError = 11,
            UserRegistrationFailure = 12,
            DeviceMustBeConnected = 13,
            CodeError = 14,
            SendDiagnosticsFailure = 15,
            CymeVoFailure = 16,
            CymeVoNoTrips = 17,
            ImportPOIFailure = 18,
            HD100FunctionFailure = 19,
            HD100ActivationFailure = 20,
            HD100RegistrationFailure = 21,
            RMTSRenewFailure = 22,
            RMTSAddFeaturesFailure = 23,
            RMTSCardRedeemed = 24,
            TripMakerFailure = 25,
            TripMakerNoTrips = 26
        }

        // supported dock functions for logging
        public enum DockFunctions
        {
            /// <summary>
            /// Written as FunctionID next to a DockFunctionErrors reason, so the same caution about
            /// renumbering queued records applies. Values run from 1 to 85 with no gaps and no
            /// aliases, so each number names one function.
            /// </summary>
            Update = 1,
            UpdateTransfer = 2,
            UpdateReleaseNotes = 3,
            LoadBoard = 4,
            DrariNo = 5,
            ExportMileage = 6,
            ExportFuel = 7,
            Manual = 8,
            SupportWebSite = 9,
            CalvoRaStore = 10,
            Announcements = 11,
            BannerURL = 12,
            RegisterUser = 13,       // credit card purchase
            LTMPurchase = 14,        // credit card buy map
            LTMCodeEntry = 15,       // enter code for map
            LTMRegister = 16,        // enter code for map
            TrafficPurchase = 17,    // credit card buy traffic
            TrafficCodeEntry = 18,   // enter code for traffic
            TrafficRegister = 19,    // enter code for traffic
            DownloadMaps = 20,
            TransferMaps = 21,
            SetLanguageEnglish = 22,
            SetLanguageFrench = 23,
            SetLanguageSpanish = 24,
            SetAutoStartOff = 25,
            SetAutoStartOn = 26,
            SharePOIRatingsOn = 27,
            SharePOIRatingsOff = 28,
            ReleaseNotes = 29,
            Backup = 30,
            Restore = 31,
            Diagnostic = 32,
            Repair = 33,
            SendDiagnostics = 34,
            CymeVoEnterPassphrase = 35,
            CymeVoTripPlanner = 36,
            CymeVoAccountSignup = 37,
            CymeVoDisplayTrips = 38,
            CymeVoSendToDevice = 39,
            CymeVoChangePassphrase = 40,
            ImportPOI = 41,
            ImportAlert = 42,
            ImportAddressBook = 43,
            ImportAboutPOIAndCustomLocations = 44,
            HD100AccessExistingAccount = 45,
            HD100ForgotPassword = 46,
            HD100StartPairing = 47,
            HD100CompletePairing = 48,
            HD100ConnectWebPortal = 49,
            HD100Store = 50,
            HD100Unpair = 51,
            HD100CreateAccount = 52,
            HD100ActivationComplete = 53,
            RMTSRenew = 54,
            RMTSAddFeatures = 55,
            RMTSCablesandMounts = 56,
            RMTSStoreHD100 = 57,
            RMTSHowToHD100HOS = 58,
            RMTSHowToInspection = 59,
            RMTSHD100Installation = 60,
            RMTSTraingDeviceSoftware = 61,
            RMTSTrainingConnectPortal = 62,
            RMTSChat = 63,
            HD100PairNon720 = 64,
            HD100Android = 65,
            HD100IOS = 66,
            RMTSStore720 = 67,
            RMTSMailHD100Support = 68,
            BlogTND = 69,
            BlogRVND = 70,
            TripMakerEnterPassphrase = 71,
            TripMakerTripPlanner = 72,
            TripMakerAccountSignup = 73,
            TripMakerDisplayTrips = 74,
            TripMakerSendToDevice = 75,
            TripMakerChangePassphrase = 76,
            RMTSPurchase = 77,
            RoutingSuggestion = 78,
            ImportSounds = 79,
            PredictiveTrafficRegister = 80,
            DriverSurvey = 81,
            DriverSurveyOptOut = 82,
            DriverSurveyOptIn = 83,
            BlogPND = 84,
            TrafficRegiser = 85
        }

        public enum HD100PairedDevices
        {
            /// <summary>
            /// Both values are negative. PairHD100Device sends one of them as DeviceType, chosen by
            /// Program.PairingAndroidDevice and Program.PairingiOSDevice, and it tests the Android
            /// flag first.
            /// </summary>
            HD100Android = -1,
            HD100iOS = -2
        }

        public enum IntegrityWorkflowStatus
        {
            /// <summary>
            /// Values run from -1 to 17 without gaps. Most of the long INTEGRITY_ names are
            /// aliases, so they cannot appear beside their targets as separate cases in one switch.
            /// </summary>
            None = -1,
            Initiated = 0,
            Active = 1,
            DiagnoseInitiated = 2,
            DiagnoseStarted = 3,
            DiagnoseFailed = 4,
            Diagnosed = 5,
            RepairInitiated = 6,
            RepairStarted = 7,
            RepairFailed = 8,
            Repaired = 9,
            Completed = 10,
            UserCancelled = 11,
            InsufficientSpace = 12,
            NotSet = None,
            Unknown = None,
            Integrity = DiagnoseInitiated,
            CheckIntegrity = DiagnoseStarted,
            INTEGRITY_WORKFLOW_STATUS_DIAGNOSING = DiagnoseStarted,
            INTEGRITY_WORKFLOW_STATUS_MANIFEST_READ_FAILED = DiagnoseFailed,
            INTEGRITY_CHECK_COMPLETED_WITH_ERROR = DiagnoseFailed,
            Verified = Diagnosed,
            INTEGRITY_WORKFLOW_STATUS_COMPLETE = Diagnosed,
            FixingCorruption = RepairStarted,
            INTEGRITY_WORKFLOW_STATUS_REPAIRING = RepairStarted,
            Failed = RepairFailed,
            INTEGRITY_WORKFLOW_STATUS_REPAIR_FAILED = RepairFailed,
            Success = Repaired,
            INTEGRITY_WORKFLOW_STATUS_REPAIR_COMPLETE = Repaired,
            Canceled = UserCancelled,
            Cancelled = UserCancelled,
            INTEGRITY_WORKFLOW_STATUS_CANCELLED = UserCancelled,
            NotEnoughSpace = InsufficientSpace,
            INTEGRITY_WORKFLOW_STATUS_NO_STORAGE_SPACE = InsufficientSpace,
            NeedRepair = 13,
            INTEGRITY_WORKFLOW_STATUS_CORRUPTION_FOUND = NeedRepair,
            INTEGRITY_WORKFLOW_STATUS_REPAIR_COMPLETE_TOPLEVEL = 14,
            INTEGRITY_WORKFLOW_STATUS_DOWNLOADING = 15,
            CantConnect = 16,
            INTEGRITY_DEVICE_NOT_SUPPORTED = 17

        };

        // for logging
        // supported licence types and LLMServiceID
        public enum LicenseType
        {
            /// <summary>
            /// LTM, LMap and Standard all equal LifetimeMaps (1), and Predictive and TND_Traffic
            /// equal PredictiveTraffic (5), so each of the values 1 to 5 has one primary name.
            /// </summary>
            LifetimeMaps = 1,
            Traffic = 2,
            HD100 = 3,
            RenewHD100 = 4,
            PredictiveTraffic = 5,
            LTM = LifetimeMaps,
            LMap = LifetimeMaps,
            Standard = LifetimeMaps,
            Predictive = PredictiveTraffic,
            TND_Traffic = PredictiveTraffic

        };

        public enum LogPosition
        {
            /// <summary>
            /// Start to Finally take 1 to 5. The short aliases below fold into those five values,
            /// and the named places after them take 6 to 23 one by one.
            /// </summary>
            Start = 1,
            End = 2,
            Middle = 3,
            Catch = 4,
            Finally = 5,
            START = Start,
            Beginning = Start,
            begin = Start,
            IN = Start,
            END = End,
            end = End,
            OUT = End,
            Info = Middle,
            Information = Middle,
            Here = Middle,
            STEP3 = Middle,
            EXCEPTION = Catch,
            Exception = Catch,
            ERROR = Catch,
            bodyExcep = Catch,
            // named places
            Constructor = 6,
            Application = 7,
            PriteVik = 8,
            Dock = 9,
            DOCKCLIENT_DOCKER = 10,
            DriveDetector = 11,
            AnnouncementsChecker = 12,
            DoCopy = 13,
            OnDockHelpButtonClicked = 14,
            OpenBrowser = 15,
            POIWidget = 16,
            RMUpdates = 17,
            ScreenCaptureBackup = 18,
            UnlockControl = 19,
            AftepriteVik = 20,
            PRECEDER = 21,
            RESPONDER = 22,
            SUCCESSOR = 23

        };

        public enum MapUpdateStatus
        {
            /// <summary>
            /// Values run from -1 to 14 without gaps. UserCancelled shares 8 with
            /// UserUpdateCancelled, UpToDate shares 2, UpdatesAvailable shares 3 and Error shares
            /// 4.
            /// </summary>
            None = -1,
            UpdateActive = 0,
            UpdateStarted = 1,
            UpdateCompletedNoIssuesExist = 2,
            UpdateCompletedIssuesExist = 3,
            UpdateFailed = 4,
            InstallStarted = 5,
            InstallComplete = 6,
            InstallFailed = 7,
            UserUpdateCancelled = 8,
            UserInstallCancelled = 9,
            UpdateInitialized = 10,
            UserCancelled = UserUpdateCancelled,
            UpToDate = UpdateCompletedNoIssuesExist,
            UpdatesAvailable = UpdateCompletedIssuesExist,
            Error = UpdateFailed,
            IntegrityChecking = 11,
            Checking = 12,
            CorruptedUpdateFiles = 13,
            Updated = 14

        };

        public enum MessageBoxButtons
        {
            /// <summary>
            /// Without explicit numbers these take 0 to 5 in the order written, so inserting a
            /// member in the middle renumbers every member after it. Ok is an alias of OK, which is
            /// 0.
            /// </summary>
            OK,
            OKCancel,
            AbortRetryIgnore,
            YesNoCancel,
            YesNo,
            RetryCancel,
            Ok = OK

        }

        public enum DRALARIAClickItem
        {
            /// <summary>
            /// The first block takes 1 to 49 in order. Values 50 and up are already taken further
            /// down by MESSAGE, the pairing steps and the unmapped names, so a new primary member
            /// needs a number not used anywhere in this type, or it becomes an alias.
            /// </summary>
            Update = 1,
            CustomLoc = 2,
            DownloadSMB = 3,
            GoBackHome = 4,
            Announcements = 5,
            Settings = 6,
            DrariNo = 7,
            Backup = 8,
            Restore = 9,
            SendDeviceLogs = 10,
            Sync = 11,
            ContactSupport = 12,
            MapIntegrityCheck = 13,
            GoBack = 14,
            MapDownload = 15,
            Register = 16,
            GetManual = 17,
            DownloadUpdates = 18,
            TransferDownloadedUpdates = 19,
            RestorePersData = 20,
            RestoreUserData = 21,
            StartDeviceDiagnostics = 22,
            BackupUserData = 23,
            ViewReleaseNotes = 24,
            ProcessingBackup = 25,
            ProcessingRestore = 26,
            BackupComplete = 27,
            RestoreComplete = 28,
            StartRepair = 29,
            LifetimeMaps = 30,
            StartMapUpdate = 31,
            StartMapInstall = 32,
            ExportLogs = 33,
            DownloadFuel = 34,
            Traffic = 35,
            HD100Activation = 36,
            PrePairHD100 = 37,
            PairHD100 = 38,
            PairHD100Complete = 39,
            UnPairHD100 = 40,
            UnPairHD100Complete = 41,
            CymeVoLogin = 42,
            CymeVoTrips = 43,
            HD100Introduction = 44,
            RMTruckStop = 45,
            PredictiveTraffic = 46,
            InsertSDCard = 47,
            CancelSDCardHD100 = 48,
            DriverSurvey = 49,
            // screens switched on by MainWindow.ToggleControls
            MAIN = GoBackHome,
            UPDATE = Update,
            POI = CustomLoc,
            SMB = DownloadSMB,
            FUELLOGEXPORT = DownloadFuel,
            EXPORT = ExportLogs,
            REGISTRATION = Register,
            SETTINGS = Settings,
            MESSAGE = 50,
            LIFETIMEMAPS = LifetimeMaps,
            TRAFFICMAPS = Traffic,
            PREDICTIVETRAFFIC = PredictiveTraffic,
            HD100ACTIVATION = HD100Activation,
            HD100INTRODUCTION = HD100Introduction,
            CYMEVOLOGIN = CymeVoLogin,
            CYMEVOTRIPS = CymeVoTrips,
            RMTRUCKSTOP = RMTruckStop,
            INSERTSDCARD = InsertSDCard,
            DRIVERSURVEY = DriverSurvey,
            // steps switched on by ToolsWidget.ProcessHideShow
            MAKEDIAGPACK = StartDeviceDiagnostics,
            SENDLOGS = SendDeviceLogs,
            BACKUPUSERDATA = BackupUserData,
            RESTOREUSERDATA = RestoreUserData,
            BACKUPUSERDATASTARTED = ProcessingBackup,
            RESTOREUSERDATASTARTED = ProcessingRestore,
            BACKUPUSERDATACOMPLETED = BackupComplete,
            RESTOREUSERDATACOMPLETED = RestoreComplete,
            ADPAIRING = PairHD100,
            ADPAIRINGCOMPLETED = PairHD100Complete,
            ADPAIRINGFORUNPAIR = UnPairHD100,
            ADPAIRINGFORUNPAIRCOMPLETED = UnPairHD100Complete,
            ADPAIRINGSTARTED = 51,
            ADACTIVATION = 52,
            // names callers pass for the screens and steps above
            Home = MAIN,
            Main = MAIN,
            MenuHome = MAIN,
            RightArrow = REGISTRATION,
            UpdateHomePage = UPDATE,
            NewUpdateAvailableHD100 = HD100INTRODUCTION,
            HD100Export = EXPORT,
            PairingHomePage = SETTINGS,
            idToolsTools = SETTINGS,
            BtnLifetimeMapsBack = LIFETIMEMAPS,
            TrafficHome = TRAFFICMAPS,
            TrafficPredictiveHome = PREDICTIVETRAFFIC,
            btn_HD100Activation = HD100ACTIVATION,
            CymeVoAccount = CYMEVOLOGIN,
            lbl_CymeVoTrips = CYMEVOTRIPS,
            RMTruckStopPurchase = RMTRUCKSTOP,
            TruckStopSearch = RMTRUCKSTOP,
            btn_TruckRenewal = RMTRUCKSTOP,
            BtnMapDownload = INSERTSDCARD,
            MyPreferencesSatisfactionSurvey = DRIVERSURVEY,
            btnDevDiagnostics = MAKEDIAGPACK,
            CLICKITEM_DIAGNOSTIC = StartDeviceDiagnostics,
            CLICKITEM_REPAIR = StartRepair,
            btnSendLogs = SENDLOGS,
            btnBackupUserData = BACKUPUSERDATA,
            btnRestoreUserData = RESTOREUSERDATA,
            btnStartBackupUserData = BACKUPUSERDATASTARTED,
            BtnStartDevDiagnostics = BACKUPUSERDATASTARTED,
            BtnStartSendLogs = RESTOREUSERDATASTARTED,
            BtnStartBackup = BACKUPUSERDATACOMPLETED,
            BtnStartRestoreUserData = RESTOREUSERDATACOMPLETED,
            PairingHDPage = ADPAIRING,
            PairingSuccessfulPage = ADPAIRINGSTARTED,
            BtnUnpairHD100Message = ADPAIRINGFORUNPAIR,
            BtnUnpairHD100 = ADPAIRINGFORUNPAIRCOMPLETED,
            POIClicked = CustomLoc,
            FirmwareUpgrade = MESSAGE,
            BeginDRALARIADownload = DownloadUpdates,
            BeginDRALARIAInstallAfterDRALARIADownload = TransferDownloadedUpdates,
            /// <summary>
            /// Undefined is the only member with the value 0, so default(DRALARIAClickItem), for
            /// example an unset field, reads as Undefined or NONE_CLICKED.
            /// </summary>
            Undefined = 0,
            NONE_CLICKED = Undefined,
            Updates = SETTINGS,
            Navifyconfigfile = POI,
            HD100Pinging = HD100INTRODUCTION,
            HD100ForgotPassword = HD100INTRODUCTION,
            ProductHelp = MAIN,
            SelectFilesToLoad = ADPAIRINGCOMPLETED,
            UpdateDevice = ADPAIRING,
            BtnStartHD100 = ADPAIRINGSTARTED,
            BtnBackupCancel = ADPAIRINGCOMPLETED,
            BtnUnpairHD100Pairing = ADPAIRINGCOMPLETED,
            // names with no screen of their own here (compared, or leaving the screen as it is)
            BtnResetMapsBack = 55,
            /// <summary>
            /// These numbers stand apart from the screen values above. Among them 53, 54, 56 to 58,
            /// 67 and 68 are not used by any member.
            /// </summary>
            ManageDevices = 59,
            ABP = 60,
            RemoteRetriever = 61,
            Reports = 62,
            HowTo = 63,
            QuickReference = 64,
            SeeAlso = 65,
            HideAllTools = 66,
            StorageHomePage = 69,
            ChangeHD100BackupDrive = 70

        }

        public enum SettingTypeMasterID
        {
            /// <summary>
            /// The integer of this type is written to and matched against the SettingTypeMasterID
            /// column of Settings, so renumbering a member leaves existing rows under the old
            /// number. Value 3 is not used, and many names below alias Global or User, so storing
            /// Device, Machine or Global writes the same number.
            /// </summary>
            Global = 1,
            User = 2,
            // machine-wide settings
            None = Global,
            Unknown = Global,
            Application = Global,
            Common = Global,
            GENERAL = Global,
            Machine = Global,
            MachineSetting = Global,
            System = Global,
            XML = Global,
            smGeneralSettings = Global,
            // user settings
            Profile = User,
            DevicePreference = User,
            // the pairing state one device leaves for the next is written as Device with no device
            Device = Global,
            // device settings
            Product = 4,
            Security = 5,
            Cache = 6,
            SDDATA = 7,
            HD100Devices = 8,
            StoreItDevices = 9,
            WorkFlow = 10,
            HideResult = 11

        };

        public enum ShowFormEvent
        {
            /// <summary>
            /// Values run from 1 to 14 with no gaps; values 10 to 14 have no aliases.
            /// </summary>
            StartUp = 1,
            DeviceConnected = 2,
            DeviceDisconnected = 3,
            InternetEnabled = 4,
            InternetDisabled = 5,
            InternetStatusChanged = 6,
            DeviceConnectionToggled = 7,
            Unknown = 8,
            TrayIconClick = 9,
            start = StartUp,
            ApplicationLaunchEvent = StartUp,
            DRIVE_INSERTED = DeviceConnected,
            Connect = DeviceConnected,
            Online = InternetEnabled,
            ShowFormEventOnline = InternetEnabled,
            UpdateAndEnterOnlineMode = InternetEnabled,
            Offline = InternetDisabled,
            ShowFormEventOffline = InternetDisabled,
            ChangeToOfflineMode = InternetDisabled,
            DeviceConnectionEvent = DeviceConnectionToggled,
            TrayIconEvent = TrayIconClick,
            EMPTY_DEVICE_PLUGIN = 10,
            NO_DEVICE_PAIRED = 11,
            switchVsibility = 12,
            TimerEvent = 13,
            Cancel = 14

        }

        public enum UpdateStatus
        {
            /// <summary>
            /// In the first block the tens digit groups the step and the units digit is 1, 2 or 3
            /// for Application, Device or Map, so 32 is DeviceUpdatesDownloadFailed and 53 is
            /// MapUpdatesTransferFailed. Later members go on from 61, several names alias values of
            /// the first block, and 66, 72 and 81 are not used by any member.
            /// </summary>
            None = -1,
            ApplicationUpdatesAvailable = 1,
            DeviceUpdatesAvailable = 2,
            MapUpdatesAvailable = 3,
            ApplicationUpdatesDownloaded = 11,
            DeviceUpdatesDownloaded = 12,
            MapUpdatesDownloaded = 13,
            ApplicationUpdatesTransferred = 21,
            DeviceUpdatesTransferred = 22,
            MapUpdatesTransferred = 23,
            ApplicationUpdatesDownloadFailed = 31,
            DeviceUpdatesDownloadFailed = 32,
            MapUpdatesDownloadFailed = 33,
            ApplicationUpdatesDownloadCancelled = 41,
            DeviceUpdatesDownloadCancelled = 42,
            MapUpdatesDownloadCancelled = 43,
            ApplicationUpdatesTransferFailed = 51,
            DeviceUpdatesTransferFailed = 52,
            MapUpdatesTransferFailed = 53,
            NONE = None,
            Default = None,
            Unknown = None,
            NeedDeviceUpdate = DeviceUpdatesAvailable,
            UpdateSucceeded = DeviceUpdatesDownloaded,
            DownloadComplete = DeviceUpdatesDownloaded,
            UpdateReady = DeviceUpdatesDownloaded,
            TransferComplete = DeviceUpdatesTransferred,
            UpdateFailed = DeviceUpdatesDownloadFailed,
            UserDownLoadCanceled = DeviceUpdatesDownloadCancelled,
            Failed = 61,
            Cancelled = 62,
            CantConnect = 63,
            RepairCancled = 64,
            RepairFailed = 65,
            RestartCompleted = DeviceUpdatesTransferred,
            Allowed = 67,
            NotAllowed = 68,
            InProgress = 69,
            SpaceNeeded = 70,
            CheckNeeded = 71,
            // GetUpdateStatus reports files that differ from the manifest (an update to fetch) as NotAllowed
            AVAILABLE = NotAllowed,
            NoUpdate = 73,
            WorkflowStatusopenPackage = 74,
            Starting = 75,
            Check = 76,
            CheckReady = 77,
            Download = 78,
            RenewError = 79,
            NotRenewed = 80,
            RequiredUpdatesAvailable = DeviceUpdatesAvailable,
            RequiredUpdatesComplete = 82,
            RequiredDownloadComplete = 83,
            RequiredTransferComplete = 84,
            ReleaseFileAvailable = 85,
            ReleaseFileDownloadComplete = 86,
            ReleaseFileTransferComplete = 87,
            ActivateHD100Device = 88

        };

        // supported update types
        public enum UpdateType
        {
            /// <summary>
            /// Only three distinct values exist, 0 to 2. CheckOnly is the same value as Update and
            /// UPDATE_DIAGNOSTIC the same as Repair, so CheckInternetSpeed applies the Update
            /// thresholds to a check-only run.
            /// </summary>
            Update = 0,
            Repair = 1,
            MapUpdate = 2,
            CheckOnly = Update,
            UPDATE_DIAGNOSTIC = Repair

        }

        public enum WorkflowStatus
        {
            /// <summary>
            /// Values run from -1 to 56, except 18 and 25, which no member uses.
            /// MapMediaInstallComplete takes 56, out of order, ahead of the 44 to 55 block written
            /// after it.
            /// </summary>
            None = -1,
            Initiated = 0,
            Active = 1,
            DownloadInitiated = 2,
            DownloadStarted = 3,
            DownloadFailed = 4,
            Downloaded = 5,
            TransferInitiated = 6,
            TransferStarted = 7,
            TransferFailed = 8,
            Transferred = 9,
            Completed = 10,
            UserCancelled = 11,
            InsufficientSpace = 12,
            DownloadedNoIssuesExist = 13,
            ValidateStarted = 14,
            NONE = None,
            Default = None,
            Unknown = None,
            NoStatus = None,
            idle = None,
            Downloading = DownloadStarted,
            DownloadInProgress = DownloadStarted,
            DownloadUploadInProgress = DownloadStarted,
            DownloadError = DownloadFailed,
            DownloadComplete = Downloaded,
            DownLoadCompleted = Downloaded,
            Transferring = TransferStarted,
            Done = TransferFailed,
            AllWorkflowCompleted = Completed,
            Canceled = UserCancelled,
            Cancelled = UserCancelled,
            UserCanceled = UserCancelled,
            CanceledUserRequest = UserCancelled,
            MapLowOnSpace = InsufficientSpace,
            Manifest = 15,
            getManifest = Manifest,
            UpdatesAvailable = 16,
            UpdateAvailable = UpdatesAvailable,
            NoUpdatesAvailable = 17,
            NoUpdatesRequired = NoUpdatesAvailable,
            NoUpdates = NoUpdatesAvailable,
            Error = TransferFailed,
            UpdateError = 19,
            TransferError = 20,
            TransferSuccessful = 21,
            Processing = 22,
            Processed = 23,
            ReInitializeDownload = 24,
            Restarting = Transferred,
            CantConnect = 26,
            PostponeUpdate = 27,
            UserNotified = 28,
            InvalidAuthorizationCode = 29,
            UserDeclinedDownloadUpdates = 30,
            UserAllowedDownloadUploadUpdates = 31,
            DownloadUploadFinished = 32,
            DownloadUploadCanceled = 33,
            UserClosedRMTruckStopDueToDeviceRemove = 34,
            MapMediaCheck = 35,
            MapMediaCheckInProgress = 36,
            MapMediaCheckComplete = 37,
            MapMediaCheckCompleteWithErrors = 38,
            MapDownloadComplete = 39,
            MapMediaDownloadCompleteWithErrors = 40,
            MapMediaInstallInProgress = 41,
            MapMediaInstallCompleteWithErrors = 42,
            MapUpgradeNotAvailable = 43,
            MapMediaInstallComplete = 56,
            // HD100 package update steps
            checkForUpdates = 44,
            downloadUpdates = 45,
            verifyUpdate = 46,
            commitUpdates = 47,
            copyFilesFromPackage = 48,
            Remove = 49,
            nothing = 50,
            dispose = 51,
            cannotOpenHdepkArchive = 52,
            badChecksumInHdepkArchive = 53,
            invalidHdepkFile = 54,
            Reboot = 55

        };

        // Define an application type for resource paths - 
        // This list should define each of the applications that will want this utility class for images
        public enum ApplicationType
        {
            /// <summary>
            /// Values 0, 1, 2 and 7 are used; 3 to 6 are not. DOC_O, DOC_M and RMC alias those
            /// values, so Program.LaunchAppType compared with TND also matches DOC_O.
            /// </summary>
            NONE = 0,
            TND = 1,
            RVND = 2,
            PND = 7,
            none = NONE,
            tndApplication = TND,
            DOC_O = TND,
            DOC_M = RVND,
            RMC = PND

        };

        // Local analytics rows (FunctionID, ReasonID), coded as DockFunctions and DockFunctionErrors
        public enum Analytics
        {
            /// <summary>
            /// Defined from DockFunctions by a cast, so this value follows any renumbering of
            /// SendDiagnostics without a separate edit.
            /// </summary>
            SendLogs = (int)DockFunctions.SendDiagnostics
        }

        public enum AnalyticsSendLogs
        {
            /// <summary>
            /// 0 marks success, matching the 0 reason that the other callers in this class pass for
            /// a good outcome; the two failure reasons are taken from DockFunctionErrors in the
            /// same way.
            /// </summary>
            LogsSentSucessfully = 0,
            LostInternetConnection = (int)DockFunctionErrors.InternetConnectionLost,
            LogsSendFailed = (int)DockFunctionErrors.SendDiagnosticsFailure
        }

        public enum AppAnalyticMasterID
        {
            Idle = 0
        }

        public static class AnalyticsType
        {
            /// <summary>
            /// These are int constants rather than enum members, so each can be passed straight to
            /// UpdateSQLLiteAnalytics without a cast at the call site.
            /// </summary>
            public const int AnnouncmentOpen = (int)DockFunctions.Announcements;
            public const int SupportOpen = (int)DockFunctions.SupportWebSite;
            public const int BlogOpen = (int)DockFunctions.BlogTND;
        }

        public static class LogType
        {
            /// <summary>
            /// Taken from DockFunctionErrors, so when it is recorded it belongs in the ReasonID
            /// column, not the FunctionID column.
            /// </summary>
            public const int ErrorMissingLinkToTermServer = (int)DockFunctionErrors.InternetOrWebServiceError;
        }

        // First home tile of the page shown; None: paging starts over at the first tile
        public enum Buttons
        {
            None = 0
        }
        
        #endregion

        ////////////////////////////////////////////////////////////////////////////  
        ////////////////////////////////////////////////////////////////////////////  
        #region Wrapper methods

        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// RegisterWindowMessage
        /// </summary>
        /// <param name="lpString"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// GetWindowThreadProcessId
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="lpdwProcessId"></param>
        /// <returns></returns>
        [DllImport("user32")]
        public static extern uint GetWindowThreadProcessId(System.IntPtr hwnd, out uint lpdwProcessId);

        #endregion

        #region DockApp
        
        ////////////////////////////////////////////////////////////////////////////  
        // Set button size for current screen resolution
        public static void SetScreenHeights()
        {
            // Counts the optional home buttons that will be shown and splits
            // DRALARIAScreenConfig.WindowHeightRequest between the header and the button area. In
            // all three branches the header height plus the button area height equals the window
            // height. Without Program.UIAccessControl no count is made and the 4.2 split is used.
            if (Program.UIAccessControl != null)
            {
                int btncount = 0;
                if (Program.UIAccessControl.IsMapDownloadEnable)
                    btncount++;
                if (Program.UIAccessControl.IsTrafficEnable)
                    btncount++;
                if (Program.UIAccessControl.IsPredictiveTrafficEnable)
                    btncount++;
                // The pairing button counts only for a device that is not an HD100 and has a
                // paired serial number, outside the RMTRUCKSTOP window, while not activating and
                // for a user who is not on a fleet.
                if (!Program.IsHD100Device && !string.IsNullOrEmpty(Program.PairedSerialNumber)
                    && !Program.CurrentWindow.Equals("RMTRUCKSTOP")
                    && !Program.ActivatingHD100 && !Program.IsHD100FleetUser)
                    btncount++;

                // Four buttons can be counted, so this branch runs only when all four are shown,
                // and the header then gets a larger share. For a window height of 660 on a screen
                // taller than 600, 660 / 3.4 = 194.1, which Convert.ToInt32 rounds to 194, leaving
                // 466 for the buttons; at 600 or less, 660 / 3.2 = 206.25 gives 206 and leaves
                // 454.
                if (btncount > 3)
                {
                    if (Program.ScreenHeight > 600)
                        DRALARIAScreenConfig.HeaderHeightRequest = Convert.ToInt32((Convert.ToDouble(DRALARIAScreenConfig.WindowHeightRequest) / 3.4));
                    else
                        DRALARIAScreenConfig.HeaderHeightRequest = Convert.ToInt32((Convert.ToDouble(DRALARIAScreenConfig.WindowHeightRequest) / 3.2));
                    DRALARIAScreenConfig.MainButtonVBoxHeightRequest = DRALARIAScreenConfig.WindowHeightRequest - DRALARIAScreenConfig.HeaderHeightRequest;
                }
                else
                {
                    // With three or fewer buttons the header is smaller: 660 / 4.2 = 157.14 rounds
                    // to 157, which leaves 503 for the buttons.
                    DRALARIAScreenConfig.HeaderHeightRequest = Convert.ToInt32((Convert.ToDouble(DRALARIAScreenConfig.WindowHeightRequest) / 4.2));
                    DRALARIAScreenConfig.MainButtonVBoxHeightRequest = DRALARIAScreenConfig.WindowHeightRequest - DRALARIAScreenConfig.HeaderHeightRequest;
                }
            }
            else
            {
                // Same 4.2 split as the three-button case, used before UIAccessControl has been
                // set.
                DRALARIAScreenConfig.HeaderHeightRequest = Convert.ToInt32((Convert.ToDouble(DRALARIAScreenConfig.WindowHeightRequest) / 4.2));
                DRALARIAScreenConfig.MainButtonVBoxHeightRequest = DRALARIAScreenConfig.WindowHeightRequest - DRALARIAScreenConfig.HeaderHeightRequest;
            }
      
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////  
        ////////////////////////////////////////////////////////////////////////////  
        #region Device specific methods

        public static string GetCUnits(string UserIniPath)
        {
            // read the system units from the User.ini
            string CUnits = "0";

            // The default "0" is returned when the file is missing or unreadable, or has no
            // SystemUnits= line. Open and read errors are logged and swallowed, so the caller
            // never sees an exception from this method.
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(UserIniPath);
                string infile;

                // search the file until we find the string
                while ((infile = sr.ReadLine()) != null)
                {
                    // StartsWith with one string argument compares case-sensitively under the
                    // current culture, so "systemunits=1" or a line with leading spaces does not
                    // match. Because of the break below, only the first matching line counts.
                    if (infile.StartsWith("SystemUnits="))
                    {
                        // 12 is the length of "SystemUnits=", so the result is whatever follows
                        // the equals sign. For example, "SystemUnits=1" gives "1".
                        CUnits = infile.Substring(12);
                        break;
                    }
                }
                // Closing here and again in finally does no harm, because a second Close on a
                // StreamReader does nothing.
                sr.Close();
            }
            catch (Exception ex)
            {
                Program.Log.Info("User.Ini Not Found");
                Program.Log.Info("Exception occurred in btnStateMileage_Click: " + DALDENORDockException.GetFullDescription(ex));
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }

            return CUnits;
        }

        /// <summary>
        /// Sets Program.Vendor and Program.Product from the device settings file. The keys are
        /// matched without regard to case. When the file is missing both keep their earlier values;
        /// otherwise they are cleared first.
        /// </summary>
        public static void SetProductVendor(string DrivePath)
        {
            // DrivePath and the settings path are joined with no separator, so DrivePath must end
            // exactly where the settings path begins. GetXiteSerialNumber instead builds its path
            // from the drive letter and adds ":" itself.
            String GPSCFGFilePath = "";
            if (Program.IsWindows)
                GPSCFGFilePath = DrivePath + Properties.Settings.Default.RMSettingsPath;
            else
                GPSCFGFilePath = DrivePath + Properties.Settings.Default.RMMACSettingsPath;

            if (!File.Exists(GPSCFGFilePath))
                return;

            StreamReader sr = null;

            // Both are cleared before the read, so a file that has neither key leaves both null.
            Program.Vendor = null;
            Program.Product = null;
   
            try
            {
                sr = File.OpenText(GPSCFGFilePath);
                string infile;

                while ((infile = sr.ReadLine()) != null)
                {
                    // The key test lowercases the line, but Substring works on the original line,
                    // so the value keeps its case: "VENDOR=Abc" gives "Abc". The key must stand at
                    // the very start of the line, so leading spaces prevent a match.
                    if(infile.ToLower().StartsWith("vendor="))
                    {
                        // 7 and 8 are the lengths of "vendor=" and "product=".
                        Program.Vendor = infile.Substring(7);
                    }
                    if(infile.ToLower().StartsWith("product="))
                    {
                        Program.Product = infile.Substring(8);
                    }
                    // This check runs after every line, so the loop ends as soon as both values
                    // are known. Until then, a later line with the same key replaces the earlier
                    // value.
                    if(!string.IsNullOrEmpty(Program.Vendor) && !string.IsNullOrEmpty(Program.Product))
                    {
                        // Vendor 001 with product 01 is reported as product 02 when the drive
                        // holds at least 7,000,000,000 bytes.
                        if (Program.Product == "01" && Program.Vendor == "001")
                        {
                            long i8Space = Synchronizer.GetTotalSpace(DrivePath);
                            // For example, a drive of 7,500,000,000 bytes turns product 01 into
                            // 02, while 6,900,000,000 leaves it at 01. GetTotalSpace is called
                            // only for this vendor and product pair.
                            if (i8Space >= ((long)7000000000))
                                Program.Product = "02";
                        }
                        
                        break;
                    }
                }
                sr.Close();

                // A vendor without a product is discarded, so callers see either both values or
                // neither.
                if (!string.IsNullOrEmpty(Program.Vendor) &&  string.IsNullOrEmpty(Program.Product))
                    Program.Vendor = null;
           }
            catch (Exception ex)
            {
                Program.Log.Info("User.Ini Not Found");
                Program.Log.Info("Exception occurred in SetProductVendor: " + DALDENORDockException.GetFullDescription(ex));
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
 
        }


        /// <summary>
        /// Builds a model-prefixed serial number from the [xite] section of the device settings
        /// file. It returns an empty string when there is no file or no model_no. Spaces are
        /// removed from every line before it is compared.
        /// </summary>
        public static string GetXiteSerialNumber()
        {
            // Reads the device's settings file line by line. A flag turns on at the [xite] header
            // and stays on, so lines in any section that comes after it are examined too.
            string sn = "";
            bool Xite = false;

            String GPSCFGFilePath = "";
            // On Windows the drive letter gets ":" appended. On other platforms DriveLetter is
            // used as it is, as the start of the path, and the settings path is appended to it
            // directly.
            if (Program.IsWindows)
                GPSCFGFilePath = Program.CurrentDevice.DriveLetter + ":" + Properties.Settings.Default.RMSettingsPath;
            else
                GPSCFGFilePath = Program.CurrentDevice.DriveLetter + Properties.Settings.Default.RMMACSettingsPath;

            if (!File.Exists(GPSCFGFilePath))
                return sn;

            StreamReader sr = null;
            string model_no = "";
            string pfix = "";
            try
            {
                sr = File.OpenText(GPSCFGFilePath);
                string infile;

                while ((infile = sr.ReadLine()) != null)
                {
                    // The header test ignores case and checks only the start of the line, so
                    // "[XITE]" and "[xite] extra" both turn the flag on.
                    if(infile.ToLower().StartsWith("[xite]"))
                    {
                        Xite = true;
                    }
                    if(Xite)
                    {
                        // Removing every space lets "model_no = M" match as "model_no=M". The
                        // value loses its inner spaces as well, so "A B" becomes "AB".
                        string modinfile = infile.Replace(" ", "");
                        if(modinfile.ToLower().StartsWith("model_no="))
                        {
                            // 9 is the length of "model_no=". A later model_no line replaces an
                            // earlier one, until the loop breaks.
                            model_no = modinfile.Substring(9);
                        }
                        // On a matching line shorter than 14 characters, Substring(14) throws. The
                        // catch logs it and the method returns the empty string, because sn is
                        // built only after the loop. An empty value, as in "card_prefixAB=",
                        // matches any serial number and gives "AB" followed by the whole serial.
                        if(modinfile.ToLower().StartsWith("card_prefix")) 
                        {
                            // Index 14 skips "card_prefix" (11 characters), a 2-character code and
                            // the "=". For "card_prefixAB=123" the value is "123", and when the
                            // device serial number starts with 123 the suffix is "AB" followed by
                            // the rest of the serial number.
                            string card_pf = modinfile.Substring(14);
                            if(Program.CurrentDevice.SerialNumber.StartsWith(card_pf))
                            {
                                pfix = modinfile.Substring(11, 2) + Program.CurrentDevice.SerialNumber.Substring(card_pf.Length);
                                // The break ends the scan at the first card_prefix line whose
                                // value matches, so a model_no line below that point is never
                                // read.
                                break;
                            }
                        }
                    }
                }

                // Without a model_no, a matched card prefix is discarded and the empty string is
                // returned.
                if(!string.IsNullOrEmpty(model_no))
                {
                    if (!string.IsNullOrEmpty(pfix))
                        sn = model_no + "-" + pfix;
                    else
                    {
                        // Without a matching card prefix the last 6 serial characters are used.
                        // For example, model M and serial 1234567890 give "M-567890"; a shorter
                        // serial number is used whole.
                        int serialstart = Program.CurrentDevice.SerialNumber.Length - 6;
                        if (serialstart < 0)
                            serialstart = 0;
                        sn = model_no + "-" + Program.CurrentDevice.SerialNumber.Substring(serialstart);
                    }
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                Program.Log.Info("User.Ini Not Found");
                Program.Log.Info("Exception occurred in GetXiteSerialNumber " + DALDENORDockException.GetFullDescription(ex));
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }

            return sn;
        }

        #endregion Device specific methods

        ////////////////////////////////////////////////////////////////////////////  
        #region String formatting methods

        public static string CleanPhoneNumber(string phoneNumber)
        {
            string retval = string.Empty;

            return phoneNumber;
         }

        // This method reviews the input stream to make sure the content is valid
        public static bool IsCustomLocationFormatValid(StreamReader sr)
        {
            // Reads lines until one passes IsCustomLocationValid and returns true at that point.
            // An empty stream, or one with no valid line, gives false. The reader is left just
            // after the matching line, or at the end, so a caller that wants to read the data
            // again must rewind or reopen it.
            string infile;
            bool status = false;

            while ((infile = sr.ReadLine()) != null)
            {
                int CountFields = 1;
                // The quote flag flips at each double quote, so a doubled quote inside a quoted
                // field flips it twice and leaves it as it was.
                bool quote = false;
                // Commas inside double quotes do not count as separators. The count is later used
                // as the number of fields.
                for (int i = 0; i < infile.Length; i++)
                {
                    if (infile[i].Equals('\"'))
                        quote = !quote;
                    if (infile[i].Equals(',') && !quote)
                        CountFields++;
                }

                // This plain split still cuts at quoted commas, so only the first two fields are
                // relied on as coordinates.
                string[] fields = infile.Split(',');

                // For 45.5,-73.2,"A, B" the count is 3 while Split returns 4 pieces. The first two
                // pieces are the coordinates in both cases, so the line is accepted.
                if (IsCustomLocationValid(fields, CountFields))
                {
                    status = true;
                    // Stops at the first valid line, so later lines are not checked.
                    break;
                }
            }

            return status;
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////
        #region Service Proxy methods

        /// <summary>
        /// Get the EventProcessing service proxy.
        /// </summary>
        /// <returns></returns>
        public static EventProcessingService.CalvoRaServiceOperationContractsClient GetServiceProxy()
        {
            // The 20,000,000-byte limit allows large responses. With no development endpoint set,
            // the client takes its binding and address from the application configuration.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 20000000;
            binding.MaxReceivedMessageSize = 20000000;
            EventProcessingService.CalvoRaServiceOperationContractsClient client = null;

            // Each call returns a new client, and the caller is responsible for closing it once
            // the request is done.
            if (!string.IsNullOrEmpty(Program.DevelopmentService))
            {
                // Only when Program.DevelopmentService holds an address is the binding built above
                // used; that address then replaces the configured endpoint.
                EndpointAddress endpoint = new EndpointAddress(Program.DevelopmentService);
                client = new EventProcessingService.CalvoRaServiceOperationContractsClient(binding, endpoint);
            }
            else
            {
                client = new EventProcessingService.CalvoRaServiceOperationContractsClient();
            }
            return client;
        }


        /// <summary>
        /// Get the SendLogAsStream service proxy.
        /// </summary>
        /// <returns></returns>
        public static SendLogAsStream.SendLogAsStreamClient GetSendLogAsStreamServiceProxy()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Only the response is streamed, so log uploads receive the reply in pieces. Responses
            // are capped at 64 KB.
            binding.TransferMode = TransferMode.StreamedResponse;
            binding.MaxBufferSize = 65536;
            // MaxBufferPoolSize limits the buffer memory the binding keeps pooled to 524288 bytes
            // (512 KB).
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 65536;
            SendLogAsStream.SendLogAsStreamClient client = null;

            if (!string.IsNullOrEmpty(Program.DevelopmentService))
            {
                // The log service is expected to sit next to the event service, so the development
                // address is made by swapping the service file name.
                string serv = Program.DevelopmentService.Replace("eventprocessingservice.svc", "sendlogasstream.svc");

                // Replace matches case exactly, so a development address that spells the file name
                // with other capitals passes through unchanged, and the log client is given the
                // same address as the event service.
                EndpointAddress endpoint = new EndpointAddress(serv);
                client = new SendLogAsStream.SendLogAsStreamClient(binding, endpoint);
            }
            else
            {
                client = new SendLogAsStream.SendLogAsStreamClient();
            }
            return client;
        }

        /// <summary>
        /// Get the CSP service proxy.
        /// </summary>
        /// <returns></returns>
        public static CSPReference.CSPServiceOperationContractsClient CSPServiceOperationServiceProxy()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 20000000;
            binding.MaxReceivedMessageSize = 20000000;
            CSPReference.CSPServiceOperationContractsClient client = null;

            // The CSP client has its own development address, Program.DevelopmentCSPService, which
            // is set independently of the event service's.
            if (!string.IsNullOrEmpty(Program.DevelopmentCSPService))
            {
                EndpointAddress endpoint = new EndpointAddress(Program.DevelopmentCSPService);
                client = new CSPReference.CSPServiceOperationContractsClient(binding, endpoint);
            }
            else
            {
                client = new CSPReference.CSPServiceOperationContractsClient();
            }
            return client;
        }

        /// <summary>
        /// Builds a map data client in the same way. When Program.DevelopmentMapService holds an
        /// address, a binding with the 20,000,000-byte receive limit is used; otherwise the
        /// parameterless constructor is used.
        /// </summary>
        public static MapDataService.MapDataServiceClient GetMapDataServiceProxy()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 20000000;
            binding.MaxReceivedMessageSize = 20000000;
            MapDataService.MapDataServiceClient client = null;

            if (!string.IsNullOrEmpty(Program.DevelopmentMapService))
            {
                EndpointAddress endpoint = new EndpointAddress(Program.DevelopmentMapService);
                client = new MapDataService.MapDataServiceClient(binding, endpoint);
            }
            else
            {
                client = new MapDataService.MapDataServiceClient();
            }
            return client;
        }

        #endregion

        /// <summary>
        /// Accepts a line when its first two fields parse as numbers in the current culture, or
        /// when both are empty and the line has at least 5 fields. Fewer than 3 fields, or just one
        /// empty coordinate, is rejected. Any exception counts as invalid.
        /// </summary>
        public static bool IsCustomLocationValid(string[] fields, int CountFields)
        {
            // The array is changed in place: quotes are stripped from the first two fields and,
            // under French, dots become commas. The caller sees those edits after the method
            // returns.
            try
            {
                double even = 0.0;

                // fields comes from a plain Split, which gives at least one more piece than there
                // are unquoted commas. A count of 3 or more therefore guarantees that fields[0]
                // and fields[1] exist.
                if (CountFields < 3)
                    return false;
                
                fields[0] = fields[0].Replace("\"", "");
                fields[1] = fields[1].Replace("\"", "");

                // For example, ,,x,y,z gives a count of 5 and passes with no coordinates, while
                // ,,x has a count of 3 and fails.
                if(fields[0].Length == 0 && fields[1].Length == 0)
                {
                    if(CountFields >= 5)
                        return true;
                    return false;
                }

                // One empty coordinate with the other filled in, as in 45.5,,x, fails.
                if (fields[0].Length == 0 || fields[1].Length == 0)
                    return false;

                // validating long/lat when accepting decimal points for numbers as well as commas. 
                // we have to replace "." with "," in case language is set to French.
                string CurrentCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // French cultures use a decimal comma, so the dots are replaced before parsing.
                // For example, "45.5" becomes "45,5".
                if (CurrentCulture.Substring(0, 2).Equals("fr"))
                {
                    fields[0] = fields[0].Replace(".", ",");
                    fields[1] = fields[1].Replace(".", ",");
                }

                // The parsed values are thrown away; the parsing only checks that both fields are
                // numbers.
                even = Convert.ToDouble(fields[0]);
                even = Convert.ToDouble(fields[1]);

                return true;
            }
            catch (Exception ex)
            {
                Program.Log.Info("Exception occurred in IsCustomLocationValid: " + DALDENORDockException.GetFullDescription(ex));
                // This also catches anything else thrown above, so a malformed line is reported as
                // false rather than stopping the caller's scan.
                return false;
            }
        }

        // Method used to generate paths for images on a given system
        public static string GetImageResourcePath(string imageName, ApplicationType appType)
        {
            // The image name is added to a fixed resource prefix: "logo.png" gives
            // "PriteVik.Images.TND.logo.png", and a null name gives the prefix alone, ending in a
            // dot.
            string resourceName = "PriteVik.Images.TND." + (imageName ?? "");
            return resourceName;
        }

        public static string GetImagePath(string imageName, ApplicationType appType)
        {
            string BasePath = System.AppDomain.CurrentDomain.BaseDirectory;

            // Builds BaseDirectory/Images/TND/name with the platform's separator. For example, a
            // base of /app/ and "logo.png" give /app/Images/TND/logo.png, and a null name leaves a
            // path that ends in the separator.
            return Path.Combine(BasePath, "Images" + Path.DirectorySeparatorChar.ToString() +
                "TND" + Path.DirectorySeparatorChar.ToString() + imageName);
        }

        public static string GetHashKey()
        {
            return string.Empty;
        }

        #region GUITheme methods

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetDockDialogBG
        /// </summary>
        /// <param name="dlg"></param>
        public static void SetDockDialogBG(Dialog dlg)
        {
            // Sizes are given in Pango units, which are points times PangoScale (1024). For
            // example, 12 at an HFactor of 1.0 gives 12288.
            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // Convert.ToInt16 rounds to even and throws when a scaled size goes above 32767. The
            // same applies in every style setter below.
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            // When Program.LaunchAppType equals TND (which DOC_O also equals), the dialog gets the
            // first colour and font family. Every other type, NONE included, gets the second.
            if (Program.LaunchAppType == ApplicationType.TND)
            {
                // Only the Active state's background changes; the Normal state keeps the
                // background from the theme.
                dlg.ModifyBg(StateType.Active, new Gdk.Color(36, 29, 26));
                dlg.PangoContext.FontDescription.Weight = Weight.Normal;
                // AbsoluteSize is measured in device units, while the label setters below use
                // Size, which is measured in points, so the same number does not follow the screen
                // resolution here.
                dlg.PangoContext.FontDescription.AbsoluteSize = (int)(i16FontSize * Pango.Scale.PangoScale);
                dlg.PangoContext.FontDescription.Family = "Arial";
            }
            else
            {
                dlg.ModifyBg(StateType.Active, new Gdk.Color(186, 188, 190));
                dlg.PangoContext.FontDescription.Weight = Weight.Normal;
                dlg.PangoContext.FontDescription.AbsoluteSize = (int)(i16FontSize * Pango.Scale.PangoScale);
                dlg.PangoContext.FontDescription.Family = "Trebuchet";
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetMessageEventBoxBG
        /// </summary>
        /// <param name="eb"></param>
        public static void SetMessageEventBoxBG(EventBox eb)
        {
            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // No platform adjustment here: the base size is 14 on every platform. An HFactor of
            // 1.25 gives 17.5, which rounds to the even 18, or 18432 in scaled units.
            int i16FontSize = System.Convert.ToInt16(14 * DRALARIAScreenConfig.HFactor);
            // As in the dialog setter, this changes the Active-state background and writes the
            // font straight into the widget's Pango context.
            eb.ModifyBg(StateType.Active, new Gdk.Color(221, 236, 244));
            eb.PangoContext.FontDescription.Weight = Weight.Normal;
            eb.PangoContext.FontDescription.AbsoluteSize = (int)(i16FontSize * Pango.Scale.PangoScale);
            eb.PangoContext.FontDescription.Family = "Arial";
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetButtonTextStyle1
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetButtonTextStyle1(Label lbl)
        {
            // A null widget is ignored, as in every setter from here to the end of this group.
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // Non-Windows platforms get a size 2 points larger here. Most of the setters below
            // follow the same pattern, with their own pair of sizes.
            int i16FontSize = 16;
            if (!Program.IsWindows)
                i16FontSize = 18;
            // For example, an HFactor of 1.25 gives 20 on Windows and 22.5 elsewhere, which rounds
            // to 22, so the label is set to 20480 or 22528 Pango units.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            // ModifyFont replaces the theme font for this one widget; labels created later are not
            // affected.
            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            // Only the Normal state's text colour changes. In other states, such as insensitive or
            // prelight, GTK keeps using that state's theme colour.
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetButtonTextStyle2
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetButtonTextStyle2(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // With an HFactor of 1.5, 12 becomes 18 and the non-Windows 14 becomes 21.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetButtonTextStyle3
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetButtonTextStyle3(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 11;
            // With an HFactor of 1.5, 9 gives 13.5, which rounds to the even 14, and 11 gives
            // 16.5, which rounds to 16, so the non-Windows label still ends up 2 points larger.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        public static void SetButtonTextStyle4(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // With an HFactor of 1.25, 10 gives 12.5, which rounds down to the even 12, and 12
            // gives 15.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // underline the label text and set it to Blue
            lbl.Pattern = new String('_', lbl.Text.Length);
            // The pattern is built from the text length at the time of the call, one underscore
            // per character, so a label reading "Help" gets "____". Characters added to the text
            // after the call are not covered by this pattern.
            Gdk.Color textColor = new Gdk.Color(0x1b, 0x75, 0xbb);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetButtonTextStyle5
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetButtonTextStyle5(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // Same underline pattern as SetButtonTextStyle4 but 2 points larger before scaling.
            // With an HFactor of 0.75, 12 gives 9 and 14 gives 10.5, which rounds to the even 10.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // underline the label text and set it to Blue
            lbl.Pattern = new String('_', lbl.Text.Length);
            Gdk.Color textColor = new Gdk.Color(0x1b, 0x75, 0xbb);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetStyle1
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle1(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // At an HFactor of 1.0 this is 12288 Pango units on Windows and 14336 elsewhere.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle2
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle2(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 8;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Here the non-Windows size is 4 points larger, not 2. With an HFactor of 1.5, 8
            // becomes 12 and 12 becomes 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle3
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle3(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 8;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Same sizes as SetStyle2, but bold. With an HFactor of 0.75, 8 gives 6 and 12 gives
            // 9.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle4
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle4(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 8;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Same 8 and 12 point sizes as SetStyle2 and the same normal weight, so the two differ
            // only in colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Blue
            Gdk.Color textColor = new Gdk.Color(0x1b, 0x75, 0xbb);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle5
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle5(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 16;
            if (!Program.IsWindows)
                i16FontSize = 18;
            // Identical in size, weight and colour to SetButtonTextStyle1, so either gives a label
            // the same look.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle6
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle6(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Non-Windows is 3 points larger here. With an HFactor of 1.25, 9 gives 11.25, which
            // rounds to 11, and 12 gives 15.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle7
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle7(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // Identical to SetButtonTextStyle2: 12 or 14 points, bold, in the same colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle8
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle8(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // SetRadioStyleNormal applies this style to a radio button's label. With an HFactor of
            // 1.5, 9 gives 13.5, which rounds to the even 14, and 12 gives 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle9
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle9(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 18;
            if (!Program.IsWindows)
                i16FontSize = 20;
            // The largest platform-dependent size in this group. With an HFactor of 1.25, 18 gives
            // 22.5, which rounds to 22, and 20 gives 25, so at this factor the two platforms end
            // up 3 points apart.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle10
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle10(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Identical to SetStyle8: 9 or 12 points, normal weight, in the same colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle11
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle11(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // With an HFactor of 1.5, 12 gives 18 and 14 gives 21. Same size and weight as
            // SetStyle7, in a different colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle12
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle12(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 16;
            if (!Program.IsWindows)
                i16FontSize = 18;
            // 16 or 18 points in normal weight. With an HFactor of 0.75 that is 12, or 13.5
            // rounded to the even 14.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle13
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle13(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // Identical to SetStyleRadioSelected: 9 or 12 points, normal weight, in the same
            // colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle14
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle14(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 16;
            if (!Program.IsWindows)
                i16FontSize = 18;
            // Same size and weight as SetButtonTextStyle1 (16 or 18 points, bold), in a different
            // colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle15
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle15(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // 12 or 14 points in normal weight. With an HFactor of 1.25 that is 15, or 17.5
            // rounded to 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle16
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle16(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // 10 or 12 points, bold. With an HFactor of 1.5 that is 15 or 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle17
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle17(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // Same sizes and weight as SetStyle15; only the colour differs.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetStyle18
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyle18(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 11;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // Non-Windows is 3 points larger: 11 or 14 before scaling. With an HFactor of 1.25, 11
            // gives 13.75, which rounds to 14, and 14 gives 17.5, which rounds to 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetStyleRadioSelected
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetStyleRadioSelected(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 9;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // SetRadioStyleSelected calls this with a radio's label. Its size and weight match
            // SetStyle8, which SetRadioStyleNormal uses, so selecting a radio changes only the
            // text colour, not the layout.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelFooterStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelFooterStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // No platform branch: 14 points before scaling on every platform. With an HFactor of
            // 1.5 that is 21, or 21504 Pango units.
            int i16FontSize = System.Convert.ToInt16(14 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStatusEnabledStyle
        /// </summary>
        /// <param name="lblStatus"></param>
        public static void SetLabelStatusEnabledStyle(Label lblStatus)
        {
            if (lblStatus == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // The enabled and disabled status styles share font, size and weight and differ only
            // in text colour, so switching a label between them does not change its size.
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lblStatus.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lblStatus.ModifyFg(StateType.Normal, textColor);
        }

        /// <summary>
        /// Counterpart of SetLabelStatusEnabledStyle; the two can be swapped on one label without
        /// changing its layout.
        /// </summary>
        public static void SetLabelStatusDisabledStyle(Label lblStatus)
        {
            if (lblStatus == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lblStatus.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xa6, 0xa8, 0xab);
            lblStatus.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetTitleStyle
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetTitleStyle(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();

            // Fixed at 18 points before scaling on every platform. With an HFactor of 1.25 that is
            // 22.5, which rounds to the even 22.
            int MyFntSize = System.Convert.ToInt16(18 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(MyFntSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetHeaderTitleStyle
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderTitleStyle(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();

            // 14 points on every platform. With an HFactor of 0.75 that is 10.5, which rounds to
            // the even 10.
            int MyFntSize = System.Convert.ToInt16(14 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(MyFntSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetHeaderTitleStyleRed
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderTitleStyleRed(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();

            int MyFntSize = System.Convert.ToInt16(16 * DRALARIAScreenConfig.HFactor);
            // Screen height, not platform, sets the size here: a screen exactly 600 tall gets 14
            // points, and one 601 or taller keeps the 16 computed first.
            if (Program.ScreenHeight <= 600)
                MyFntSize = Convert.ToInt16(14 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(MyFntSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Red
            Gdk.Color textColor = new Gdk.Color(0xce, 0x1d, 0x2a);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetLabelStyleFeedback
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleFeedback(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // 10 or 12 points in normal weight. With an HFactor of 1.5 that is 15 or 18.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetBodyLabelTitle
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetBodyLabelTitle(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 12;
            if (!Program.IsWindows)
                i16FontSize = 14;
            // Same size, weight and colour as SetStyle11.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetTextBoxTextStyle
        /// </summary>
        /// <param name="txt"></param>
        public static void SetTextBoxTextStyle(Entry txt)
        {
            if (txt == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // 10 or 12 points. With an HFactor of 0.75, 10 gives 7.5, which rounds to the even 8,
            // and 12 gives 9.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            txt.ModifyFont(bodyFontStyle);

            // set the label text to Desired Black
            Gdk.Color textColor = new Gdk.Color(0, 0, 0);
            txt.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetTextBoxTextStyle
        /// </summary>
        /// <param name="txt"></param>
        public static void SetTextBoxTextStyle(TextView txt)
        {
            if (txt == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // This overload has no platform branch, so a TextView stays at 10 points before
            // scaling on every platform, while the Entry overload rises to 12 off Windows.
            int i16FontSize = System.Convert.ToInt16(10 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            txt.ModifyFont(bodyFontStyle);

            // set the label text to Desired Black
            Gdk.Color textColor = new Gdk.Color(0, 0, 0); 
            txt.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleBold2
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleBold2(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // 10 or 12 points, bold: the same size and weight as SetStyle16, in a different
            // colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleNormal3
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleNormal3(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 8;
            if (!Program.IsWindows)
                i16FontSize = 12;
            // 8 or 12 points before scaling, normal weight: the same size as SetStyle2 and
            // SetStyle4, in a different colour.
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to White
            Gdk.Color textColor = new Gdk.Color(0xff, 0xff, 0xff);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleNormal
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleNormal(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 13 points on every platform. With an HFactor of 1.5 that is 19.5, which rounds to
            // the even 20.
            int i16FontSize = System.Convert.ToInt16(13 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        /// <summary>
        /// Gives a check button's child the font and colour of the Label overload above. A button
        /// with no child is left unchanged.
        /// </summary>
        public static void SetLabelStyleNormal(CheckButton cb)
        {
            if (cb == null)
                return;

             // The style goes to the child widget, which is normally the label, because the check
             // button's own font does not affect its text.
             if (cb != null && cb.Child != null)
            {
                Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
                int i16FontSize = System.Convert.ToInt16(13 * DRALARIAScreenConfig.HFactor);
                Widget wg = cb.Child;
                bodyFontStyle.Family = "Trebuchet";
                bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
                bodyFontStyle.Weight = Weight.Normal;

                wg.ModifyFont(bodyFontStyle);

                // set the label text to Light yellow
                Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
                wg.ModifyFg(StateType.Normal, textColor);
            }
            
        }

        /// <summary>
        /// Same as the CheckButton overload. Unlike SetRadioStyleNormal below, it does not cast the
        /// child to Label, so a radio whose child is some other widget is styled without throwing.
        /// </summary>
        public static void SetLabelStyleNormal(RadioButton rb)
        {
            if (rb == null)
                return;

            if (rb != null && rb.Child != null)
            {
                Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
                int i16FontSize = System.Convert.ToInt16(13 * DRALARIAScreenConfig.HFactor);
                Widget wg = rb.Child;
                bodyFontStyle.Family = "Trebuchet";
                bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
                bodyFontStyle.Weight = Weight.Normal;

                wg.ModifyFont(bodyFontStyle);

                // set the label text to Light yellow
                Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
                wg.ModifyFg(StateType.Normal, textColor);
            }

        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleMessageBox
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleMessageBox(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 12 points, bold, on every platform. With an HFactor of 0.75 that is 9, or 9216 Pango
            // units.
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(0, 0, 0);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleBold
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleBold(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // Same font, size and weight as SetLabelStyleMessageBox and SetLabelStyleBoldRed; the
            // three differ only in colour.
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }
        
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetLabelStyleBoldRed
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetLabelStyleBoldRed(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Red
            Gdk.Color textColor = new Gdk.Color(0xce, 0x1d, 0x2a);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetRadioStyleNormal
        /// </summary>
        /// <param name="rb"></param>
        public static void SetRadioStyleNormal(RadioButton rb)
        {
            if (rb == null)
                return;

            // The cast throws when the child is not a Label, for example a button built with an
            // image.
            Label lbl = (Label)rb.Child;
            // The cast of a null child gives null, and SetStyle8 then returns at its own null
            // check, so a radio with no child is left unchanged without an exception.
            SetStyle8(lbl);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetRadioStyleSelected
        /// </summary>
        /// <param name="rb"></param>
        public static void SetRadioStyleSelected(RadioButton rb)
        {
            if (rb == null)
                return;

            Label lbl = (Label)rb.Child;
            // The label gets the SetStyleRadioSelected look. Calling SetRadioStyleNormal on the
            // same radio later switches it back, since both set the same font fields.
            SetStyleRadioSelected(lbl);
        }

        ////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// SetHeaderRegistrationStyle1
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderRegistrationStyle1(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            // Screen height, not platform, sets the size here: 10 points, or 8 on a screen 600 or
            // less tall. With an HFactor of 1.25 that is 12.5, which rounds to the even 12, or
            // exactly 10.
            if (Program.ScreenHeight <= 600)
                i16FontSize = 8;
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHeaderRegistrationStyle2
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderRegistrationStyle2(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            // Same size rule as SetHeaderRegistrationStyle1, but bold.
            if (Program.ScreenHeight <= 600)
                i16FontSize = 8;
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Black
            Gdk.Color textColor = new Gdk.Color(36, 29, 26);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHeaderRegistrationStyle2Red
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderRegistrationStyle2Red(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = 10;
            // Same size and weight as SetHeaderRegistrationStyle2; only the colour differs.
            if (Program.ScreenHeight <= 600)
                i16FontSize = 8;
            int i16FontSizeIcon = System.Convert.ToInt16(i16FontSize * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSizeIcon * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Red
            Gdk.Color textColor = new Gdk.Color(0xce, 0x1d, 0x2a);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHeaderRegistrationStyle4
        /// </summary>
        /// <param name="lblTitleHeader"></param>
        public static void SetHeaderRegistrationStyle4(Label lblTitleHeader)
        {
            if (lblTitleHeader == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // This one has no screen-height branch: 10 points on every screen, and an HFactor of
            // 1.5 gives 15.
            int i16FontSize = System.Convert.ToInt16(10 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Normal;

            lblTitleHeader.ModifyFont(bodyFontStyle);

            // set the label text to Blue
            Gdk.Color textColor = new Gdk.Color(0x1b, 0x75, 0xbb);
            lblTitleHeader.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetSuccessLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetSuccessLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // Success and error labels share a 13-point bold font and differ only in colour, so
            // replacing one message with the other keeps the layout. With an HFactor of 1.25, 13
            // gives 16.25, which rounds to 16.
            int i16FontSize = System.Convert.ToInt16(13 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Green
            Gdk.Color textColor = new Gdk.Color(0x0c, 0x94, 0x12);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetErrorLabelStyle
        /// </summary>
        /// <param name="lblError"></param>
        public static void SetErrorLabelStyle(Label lblError)
        {
            if (lblError == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = System.Convert.ToInt16(13 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblError.ModifyFont(bodyFontStyle);

            // set the label text to Red
            Gdk.Color textColor = new Gdk.Color(0xf5, 0x1e, 0x1e);
            lblError.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHeaderSeparatorStyle
        /// </summary>
        /// <param name="separator"></param>
        public static void SetHeaderSeparatorStyle(HSeparator separator)
        {
            if (separator == null)
                return;

            // Only the Normal-state foreground is set; no font is applied to a separator.
            Gdk.Color textColor = new Gdk.Color(0x8c, 0x7b, 0x73);
            separator.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetWarningLabelStyle
        /// </summary>
        /// <param name="lblError"></param>
        public static void SetWarningLabelStyle(Label lblError)
        {
            if (lblError == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // SetWarningLabelStyle and SetNormalLabelStyle give the same result: 16 points, bold,
            // in the same colour.
            int i16FontSize = System.Convert.ToInt16(16 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lblError.ModifyFont(bodyFontStyle);

            // set the label text to Blue
            Gdk.Color textColor = new Gdk.Color(65, 105, 225);
            lblError.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetNormalLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetNormalLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            int i16FontSize = System.Convert.ToInt16(16 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);
            bodyFontStyle.Weight = Weight.Bold;

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Blue
            Gdk.Color textColor = new Gdk.Color(65, 105, 225);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetBiggerLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetBiggerLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // Unlike most setters above, this description sets no weight, only family and size.
            int i16FontSize = System.Convert.ToInt16(16 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light Yellow
            Gdk.Color textColor = new Gdk.Color(0xf8, 0xff, 0xb3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        // Same as SetBiggerLabelStyle except Font is light gray
        public static void SetBiggerLabelStyleHD100(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 16 points on every platform; with an HFactor of 0.75 that gives 12.
            int i16FontSize = System.Convert.ToInt16(16 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetSmallerLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetSmallerLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 10 points, with no weight and no platform branch. With an HFactor of 1.5 that is 15.
            int i16FontSize = System.Convert.ToInt16(10 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHD100IntroLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
	    public static void SetHD100IntroLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 14 points, with no weight set. With an HFactor of 1.25, 17.5 rounds to 18.
            int i16FontSize = System.Convert.ToInt16(14 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        ////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// SetHD100BeginMapDownloadLabelStyle
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetHD100BeginMapDownloadLabelStyle(Label lbl)
        {
            if (lbl == null)
                return;

            Pango.FontDescription bodyFontStyle = new Pango.FontDescription();
            // 12 points, with no weight set. It uses the same colour as SetSmallerLabelStyle and
            // SetHD100IntroLabelStyle and differs from them only in size.
            int i16FontSize = System.Convert.ToInt16(12 * DRALARIAScreenConfig.HFactor);
            bodyFontStyle.Family = "Trebuchet";
            bodyFontStyle.Size = (int)(i16FontSize * Pango.Scale.PangoScale);

            lbl.ModifyFont(bodyFontStyle);

            // set the label text to Light gray
            Gdk.Color textColor = new Gdk.Color(0xd0, 0xd2, 0xd3);
            lbl.ModifyFg(StateType.Normal, textColor);
        }

        #endregion GUITheme Methods

        #region Helper methods

        /// <summary>
        /// For an application that runs from /app/ this gives /app/DB/TNDockClient.sqlite.DB. Every
        /// database method in this class reaches the file through ConnectionString.
        /// </summary>
        public static string TNDDockClientDbPath
        {
            get
            {
                // The database is kept under a DB folder next to the executable, not in a per-user
                // location.
                return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DB" + Path.DirectorySeparatorChar.ToString() + "TNDockClient.sqlite.DB");
            }
        }
        /// <summary>
        /// Pooling=true lets the many short-lived connections opened and closed by the methods
        /// below reuse SQLite handles instead of reopening the file each time.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // FailIfMissing=false makes SQLite create an empty database file when none exists,
                // so opening it never fails because the file is missing.
                return "Data Source=" + TNDDockClientDbPath + ";Pooling=true;FailIfMissing=false";
            }
        }

        // Binds a value to a named SQL parameter; null values are bound as empty strings
        private static void AddParameter(SQLiteCommand command, string name, object value)
        {
            // Because null is bound as an empty string, a null value never matches a NULL column
            // through "= @param". Queries that need NULL rows write IS NULL instead, as the
            // global-setting queries below do.
            command.Parameters.AddWithValue(name, value ?? "");
        }
        

        /// <summary>
        /// Inserts a setting only when no row exists for the same name, type and owner; an existing
        /// row is left unchanged. The value is encrypted with the setting name as its key.
        /// </summary>
        public static void InsertInToSQLLiteSetting(string settingName, string settingValue, RMDevice rmd,
                   SettingTypeMasterID settingTypeMasterID)
        {
            try
            {

                if (!string.IsNullOrEmpty(settingName))
                {
                    // GetSecurityTokenId returns the SecurityID as the Security table stores it.
                    // Settings rows keep it in encrypted form, so the lookup and the insert below
                    // both use EncryptedSecID.
                    string SecurityId = DocUtils.GetSecurityTokenId(rmd);
                    bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                    string EncryptedSecID = DockSecurity.Encrypt(SecurityId, "SecurityID");
                    string insertQueryString = string.Empty;
                    string sqlstring = string.Empty;
                    // A row is global, with a NULL SecurityID, only when the device has no
                    // security row and the type is Global. A Global setting for a known device is
                    // stored against that device.
                    bool globalSetting = string.IsNullOrEmpty(SecurityId) && SettingTypeMasterID.Global == settingTypeMasterID;

                    // The value is encrypted before the existence check, but that check compares
                    // only name, type and owner, so the stored value is never read here.
                    settingValue = DockSecurity.Encrypt(settingValue, settingName);
                    if (globalSetting)
                    {
                        sqlstring = "SELECT count(*) from Settings  Where SecurityID IS NULL AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        insertQueryString = " INSERT INTO SETTINGS (SettingTypeMasterID, SettingName, SettingValue) VALUES(@SettingTypeID,@SettingName,@SettingValue)";
                    }
                    else
                    {
                        sqlstring = "SELECT count(*) from Settings Where SecurityID =  @SecurityID AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        insertQueryString = " INSERT INTO SETTINGS (SettingTypeMasterID, SecurityID, SettingName, SettingValue) VALUES(@SettingTypeID,@EncryptedSecurityID,@SettingName,@SettingValue)";
                    }
                    if (!string.IsNullOrEmpty(sqlstring))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand selectcmd = new SQLiteCommand(sqlstring, conn))
                            {
                                AddParameter(selectcmd, "@SettingName", settingName);
                                AddParameter(selectcmd, "@SettingTypeMasterID", ((int)settingTypeMasterID).ToString());
                                if (!globalSetting)
                                    AddParameter(selectcmd, "@SecurityID", EncryptedSecID);

                                Program.Log.Info("Executing...SQL1  " + sqlstring);
                                int ct = -1;
                                // ExecuteScalar returns the count as a boxed number, which is
                                // parsed through its string form. A null result leaves ct at -1,
                                // which also leads to the insert.
                                System.Object odbcRet = selectcmd.ExecuteScalar();
                                if (odbcRet != null)
                                {
                                    Int32.TryParse(odbcRet.ToString(), out ct);
                                }
                                // A count of 0, or a result that cannot be parsed as a number,
                                // both lead to the insert.
                                if (ct <= 0)
                                {

                                    if (!string.IsNullOrEmpty(insertQueryString))
                                    {
                                        Program.Log.Info("Executing...SQL " + insertQueryString);
                                        SQLiteCommand query = new SQLiteCommand(insertQueryString, conn);
                                        AddParameter(query, "@SettingTypeID", (int)settingTypeMasterID);
                                        AddParameter(query, "@SettingName", settingName);
                                        AddParameter(query, "@SettingValue", settingValue);
                                        if (!globalSetting)
                                            AddParameter(query, "@EncryptedSecurityID", EncryptedSecID);
                                        query.ExecuteNonQuery();
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During inserting setting data into SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// Adds a column to the Security table. The name and type are placed straight into the SQL
        /// text because SQLite cannot bind identifiers. Any failure, including a column that
        /// already exists, is silently ignored.
        /// </summary>
        public static void AlterSQLLiteSecurity(string colName, string colValue, string dataType, RMDevice rmd)
        {
            try
            {

                if (!string.IsNullOrEmpty(colName))
                {
                    string SecurityId = DocUtils.GetSecurityTokenId(rmd);
                    bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                    string EncryptedSecID = DockSecurity.Encrypt(SecurityId, "SecurityID");
                    string insertQueryString = string.Empty;
                    string sqlstring = string.Empty;

                    colValue = DockSecurity.Encrypt(colValue, colName);
                    // For example, colName "SDID" and dataType "TEXT" give "ALTER TABLE SECURITY
                    // ADD SDID TEXT".
                    insertQueryString = string.Format("ALTER TABLE SECURITY ADD {0} {1}", colName, dataType);
                    Program.Log.Info("Altering SQLLiteSecurity...SQL  " + insertQueryString);
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        using (SQLiteCommand selectcmd = new SQLiteCommand(insertQueryString, conn))
                        {

                            Program.Log.Info("Executing...SQL1  " + sqlstring);
                            int ct = -1;
                            ct = selectcmd.ExecuteNonQuery();
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one encrypted column of the device's Security row. When the device has no row
        /// yet, it inserts a row holding only that column, looks the SecurityID up again and then
        /// updates it.
        /// </summary>
        public static void UpdateSQLLiteSecurity(string colName, string ColValue,
                       RMDevice rmd)
        {
            try
            {

                if (!string.IsNullOrEmpty(colName))
                {
                    // The Security table is matched on SecurityID exactly as GetSecurityTokenId
                    // returned it, without encryption. The Settings table differs: its SecurityID
                    // column holds the encrypted form.
                    string SecurityId = DocUtils.GetSecurityTokenId(rmd);
                    string sqlstring = string.Empty;
                    string sqlstring1 = string.Empty;
                    StringBuilder insertQueryString = new StringBuilder(string.Empty);

                    // The value is encrypted with the column name as key, the same key
                    // GetSQLLiteSecurityValue uses to decrypt it.
                    ColValue = DockSecurity.Encrypt(ColValue, colName);
                    if (!string.IsNullOrEmpty(SecurityId))
                    {
                        // The column name is joined into the SQL text because identifiers cannot
                        // be bound. Only the value is passed as a parameter.
                        sqlstring = "UPDATE Security Set " + colName + "=@ColValue WHERE SecurityID =@SecurityID";
                    }
                    else
                    {
                        // The new row gets a value in this one column only; this insert sets none
                        // of the other columns, the lookup columns included.
                        insertQueryString.Append(string.Format("INSERT INTO SECURITY   ({0})  VALUES (@ColValue)", colName));
                    }
                    Program.Log.Info("UpdateSQLLiteSecurity...");
                    Program.Log.Info("UpdateSQLLiteSecurity...SQL  " + sqlstring);
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        if (null != sqlstring)
                        {
                            using (SQLiteCommand selectcmd = new SQLiteCommand(sqlstring, conn))
                            {
                                AddParameter(selectcmd, "@ColValue", ColValue);
                                AddParameter(selectcmd, "@SecurityID", SecurityId);

                                selectcmd.ExecuteScalar();
                            }
                        }
                        if (null != insertQueryString && !string.IsNullOrEmpty(insertQueryString.ToString()))
                        {
                            using (SQLiteCommand selectcmd = new SQLiteCommand(insertQueryString.ToString(), conn))
                            {
                                AddParameter(selectcmd, "@ColValue", ColValue);
                                selectcmd.ExecuteScalar();
                            }
                            //Update the SecurityId
                            SecurityId = DocUtils.GetSecurityTokenId(rmd);
                            // This UPDATE reaches the new row only if GetSecurityTokenId has now
                            // found it, which happens when the column just written is the
                            // SerialNumber or USN it searches by, holding the device's own value.
                            // Otherwise the lookup finds no row and the UPDATE matches nothing.
                            sqlstring1 = "UPDATE Security Set " + colName + "=@ColValue WHERE SecurityID =@SecurityID";
                            Program.Log.Info("UpdateSQLLiteSecurity...SQL2 " + sqlstring1);
                            using (SQLiteCommand selectcmd = new SQLiteCommand(sqlstring1, conn))
                            {
                                AddParameter(selectcmd, "@ColValue", ColValue);
                                AddParameter(selectcmd, "@SecurityID", SecurityId);

                                selectcmd.ExecuteScalar();
                            }


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During inserting device / user registration into SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }
        /// <summary>
        /// Upserts a setting: it updates the row when one exists and otherwise inserts it. Either
        /// way it pushes the value into the application configuration and refreshes both settings
        /// sections. A failure only writes a log entry.
        /// </summary>
        /// <summary>
        /// A machine-wide setting.
        /// </summary>
        public static void UpdateSQLLiteSetting(string settingName, string settingValue)
        {
            // A null device has no Security row, so GetSecurityTokenId returns null and the
            // four-argument overload takes the global path: rows of type Global with a NULL
            // SecurityID.
            UpdateSQLLiteSetting(settingName, settingValue, null, SettingTypeMasterID.Global);
        }

        public static void UpdateSQLLiteSetting(string settingName, string settingValue, RMDevice rmd,
            SettingTypeMasterID settingTypeMasterID)
        {
            try
            {

                if (!string.IsNullOrEmpty(settingName))
                {
                    string SecurityId = DocUtils.GetSecurityTokenId(rmd);
                    bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                    string EncryptedSecID = DockSecurity.Encrypt(SecurityId, "SecurityID");
                    string sqlstring = string.Empty;
                    string sqlstring1 = string.Empty;
                    string insertQueryString = string.Empty;
                    bool globalSetting = string.IsNullOrEmpty(SecurityId) && SettingTypeMasterID.Global == settingTypeMasterID;

                    settingValue = DockSecurity.Encrypt(settingValue, settingName);

                    if (globalSetting)
                    {
                        // IsChanged=1 marks the row until LoadSQLLiteSettings resets it.
                        // UpdateDate takes today's date from the local clock in MM/dd/yyyy form.
                        sqlstring = "Update [Settings] Set IsChanged=1, SettingValue =  @SettingValue, UpdateDate = " + DateTime.Now.Date.ToString("MM/dd/yyyy") +
                           " Where SecurityID IS NULL AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        // The count decides between UPDATE and INSERT, and the two run one after
                        // the other on the same connection.
                        sqlstring1 = "SELECT count(*) from Settings  Where SecurityID IS NULL AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        insertQueryString = "INSERT INTO Settings (SettingTypeMasterID,SettingName,SettingValue) VALUES(@SettingTypeID,@SettingName,@SettingValue)";
                    }
                    else
                    {

                        sqlstring = "Update [Settings] Set IsChanged=1, SettingValue =  @SettingValue, UpdateDate = " + DateTime.Now.Date.ToString("MM/dd/yyyy") +
                            " Where SecurityID =  @SecurityID AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        sqlstring1 = "SELECT count(*) from Settings Where SecurityID =  @SecurityID AND SettingName=@SettingName AND SettingTypeMasterID=@SettingTypeMasterID";
                        insertQueryString = "INSERT INTO Settings (SettingTypeMasterID,SettingName,SettingValue,SecurityID) VALUES(@SettingTypeID,@SettingName,@SettingValue,@SecurityID)";
                    }

                    Program.Log.Info("UpdateSQLLiteSettings...");
                    Program.Log.Info("UpdateSQLLiteSettings...SQL  " + sqlstring);
                    Program.Log.Info("UpdateSQLLiteSettings...SQL1 " + sqlstring1);
                    Program.Log.Info("UpdateSQLLiteSettings...SQL4 " + insertQueryString);
                    if (!string.IsNullOrEmpty(sqlstring1))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            using (SQLiteCommand selectcmd = new SQLiteCommand(sqlstring1, conn))
                            {
                                AddParameter(selectcmd, "@SettingName", settingName);
                                AddParameter(selectcmd, "@SettingTypeMasterID", ((int)settingTypeMasterID).ToString());
                                if (!globalSetting)
                                    AddParameter(selectcmd, "@SecurityID", EncryptedSecID);

                                int ct = -1;
                                System.Object odbcRet = selectcmd.ExecuteScalar();
                                if (odbcRet != null)
                                {
                                    Int32.TryParse(odbcRet.ToString(), out ct);
                                }
                                // When several rows match, the count is above 1 and the UPDATE
                                // rewrites all of them.
                                if (ct > 0)
                                {
                                    if (!string.IsNullOrEmpty(sqlstring))
                                    {
                                        SQLiteCommand updateQuery = new SQLiteCommand(sqlstring, conn);
                                        AddParameter(updateQuery, "@SettingValue", settingValue);
                                        AddParameter(updateQuery, "@SettingName", settingName);
                                        AddParameter(updateQuery, "@SettingTypeMasterID", ((int)settingTypeMasterID).ToString());
                                        if (!globalSetting)
                                            AddParameter(updateQuery, "@SecurityID", EncryptedSecID);
                                        updateQuery.ExecuteNonQuery();

                                        // OpenExeConfiguration reads the executable's
                                        // configuration file. SetPropertyValue receives it
                                        // together with BlankSecurityToken, which is true when the
                                        // device has no Security row.
                                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                                        // The encrypted value is what gets passed on, because
                                        // settingValue was replaced by its encrypted form above.
                                        Program.SetPropertyValue(settingName, settingValue, config, BlankSecurityToken);
                                        // RefreshSection makes the next read of these sections go
                                        // back to the file rather than the cached copy, so values
                                        // written through config become visible to later reads.
                                        ConfigurationManager.RefreshSection("userSettings");
                                        ConfigurationManager.RefreshSection("applicationSettings");
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(insertQueryString))
                                    {
                                        SQLiteCommand insertCommand = new SQLiteCommand(insertQueryString, conn);
                                        AddParameter(insertCommand, "@SettingTypeID", (int)settingTypeMasterID);
                                        AddParameter(insertCommand, "@SettingName", settingName);
                                        AddParameter(insertCommand, "@SettingValue", settingValue);
                                        if (!globalSetting)
                                            AddParameter(insertCommand, "@SecurityID", EncryptedSecID);
                                        insertCommand.ExecuteNonQuery();

                                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                                        Program.SetPropertyValue(settingName, settingValue, config, BlankSecurityToken);
                                        ConfigurationManager.RefreshSection("userSettings");
                                        ConfigurationManager.RefreshSection("applicationSettings");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// Returns the last matching value. When no row matches or an error occurs it returns an
        /// empty string, and it returns null for a NULL column. Only rows owned by a device are
        /// decrypted; a null device reads the global rows as stored.
        /// </summary>
        public static string GetSQLLiteSettingValue(RMDevice rmd, string settingName)
        {

            string SecurityId = null;
            string settingValue = string.Empty;
            try
            {
                string sqlstring = string.Empty;
                // The query does not filter on SettingTypeMasterID, so a row of any type with this
                // name and owner can be returned.
                if (null != rmd)
                {
                    // The SecurityID column holds encrypted IDs, so the lookup key is encrypted
                    // before it is compared.
                    SecurityId = DockSecurity.Encrypt(DocUtils.GetSecurityTokenId(rmd), "SecurityID");
                    sqlstring = "SELECT SettingValue FROM Settings Where SettingName =@SettingName AND SecurityID = @SecurityID";
                    
                }
                else
                {
                    sqlstring = "SELECT SettingValue FROM Settings Where SettingName =@SettingName AND SecurityID IS NULL ";
                }
                Program.Log.Info("GetSQLLiteSettingValue... for settingName = " + (string.IsNullOrEmpty(settingName) ? "" : settingName));
                Program.Log.Info("GetSQLLiteSettingValue...SQL  " + sqlstring);
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                        AddParameter(readDB, "@SettingName", string.IsNullOrEmpty(settingName) ? "" : settingName);
                        if (null != rmd)
                            AddParameter(readDB, "@SecurityID", string.IsNullOrEmpty(SecurityId) ? "" : SecurityId);
                        SQLiteDataReader readUserDB = readDB.ExecuteReader();
                        int nF = readUserDB.FieldCount;
                        while (readUserDB.Read())
                        {
                            // With several matching rows the loop keeps the last row the reader
                            // gives back; no ORDER BY is used, so that order is SQLite's own.
                            settingValue = readUserDB[0] != DBNull.Value ? readUserDB[0].ToString() : null;
                            if (!string.IsNullOrEmpty(SecurityId))
                            {
                                settingValue = DockSecurity.Decrypt(settingValue, settingName);
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During retrieving setting value from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
            return settingValue;
        }

        /// <summary>
        /// Queues one usage record locally. When the count query fails the Analytics table is taken
        /// to be missing and is created. Every error is swallowed so that logging can never
        /// interrupt the caller.
        /// </summary>
        public static void UpdateSQLLiteAnalytics(int FunctionID, int ReasonID)
        {
            string sqlstring;
            sqlstring = "SELECT count(*) from Analytics";
            try
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand selectQuery = new SQLiteCommand(sqlstring, conn);
                        selectQuery.ExecuteScalar();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    // The table is created on demand because UploadSQLLiteAnalytics drops it after
                    // every successful upload.
                    sqlstring = "CREATE TABLE Analytics ([FunctionID] int, [ReasonID] int)";
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand createTable = new SQLiteCommand(sqlstring, conn);
                        // Any other cause of failure in the count query, such as a locked
                        // database, also leads here. The CREATE then fails as well, and the outer
                        // catch drops the record.
                        createTable.ExecuteNonQuery();
                        conn.Close();
                    }
                }

                // Both values are ints, so formatting them straight into the SQL text produces no
                // quoting problems.
                sqlstring = string.Format("INSERT INTO Analytics (FunctionID,ReasonID) VALUES('{0}','{1}')", FunctionID, ReasonID);
                // For example, FunctionID 35 and ReasonID 0 give VALUES('35','0'). In a table
                // created above, the int columns convert those text digits back to integers when
                // they are stored.
                using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                {
                    conn.Open();
                    SQLiteCommand insertQuery = new SQLiteCommand(sqlstring, conn);
                    // Each record opens its own connection, which pooling keeps cheap.
                    insertQuery.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends every queued record in one request and drops the table only when the service
        /// reports success. A failed upload keeps the records for the next try. When the table is
        /// missing the query throws and the method returns quietly.
        /// </summary>
        public static void UploadSQLLiteAnalytics()
        {
            string sqlstring;
            sqlstring = "SELECT * from Analytics";
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                {
                    conn.Open();
                    SQLiteCommand selectQuery = new SQLiteCommand(sqlstring, conn);
                    // All queued rows are read into one request before anything is sent. An empty
                    // table still produces a request, with an empty Records list.
                    SQLiteDataReader read = selectQuery.ExecuteReader();
                    EventProcessingService.AnalyticsRequest AnalyticsRequestObj = new EventProcessingService.AnalyticsRequest();
                    EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                    // The header key is that of Program.CurrentDevice, so the records are sent
                    // under whichever device is current at upload time, not the one that was
                    // current when each record was queued.
                    header.SecurityTokenKey = GetSecurityTokenKey();
                    AnalyticsRequestObj.Header = header;
                    AnalyticsRequestObj.AnalyticsModel = new EventProcessingService.AnalyticsModel();
                    AnalyticsRequestObj.AnalyticsModel.Records = new List<EventProcessingService.AnalyticsRecord>();
                    EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                    EventProcessingService.AnalyticsResponse RawObjRsp = null;
                    while (read.Read())
                    {
                        EventProcessingService.AnalyticsRecord Rec = new EventProcessingService.AnalyticsRecord();
                        // Columns are read by position: 0 is FunctionID and 1 is ReasonID, the
                        // order used by the CREATE TABLE in UpdateSQLLiteAnalytics.
                        Rec.FunctionId = Convert.ToInt32(read[0]);
                        Rec.ReasonId = Convert.ToInt32(read[1]);
                        AnalyticsRequestObj.AnalyticsModel.Records.Add(Rec);
                    }
                    RawObjRsp = client.InsertAnalytics(AnalyticsRequestObj);
                    // A null response throws here, and the catch then keeps the table.
                    if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.Success)
                    {
                        // Dropping the whole table, rather than deleting its rows, is what makes
                        // UpdateSQLLiteAnalytics recreate it when the next record arrives.
                        sqlstring = "DROP TABLE Analytics";
                        selectQuery = new SQLiteCommand(sqlstring, conn);
                        selectQuery.ExecuteNonQuery();
                    }
                    conn.Close();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Reads one named column from the device's Security row and decrypts it with the column
        /// name as its key. A null device returns an empty string.
        /// </summary>
        public static string GetSQLLiteSecurityValue(RMDevice rmd, string settingName)
        {

            string SecurityId = null;
            string settingValue = string.Empty;
            try
            {
                if (null != rmd)
                {

                    // The SecurityID is bound exactly as stored, in the plain form the Security
                    // table keeps.
                    SecurityId = DocUtils.GetSecurityTokenId(rmd);
                    string sqlstring = string.Empty;
                    sqlstring = "SELECT " + settingName + " FROM Security Where SecurityID = @SecurityID";
                    Program.Log.Info("GetSQLLiteSecurityValue... for security column = " + (string.IsNullOrEmpty(settingName) ? "" : settingName));
                    Program.Log.Info("GetSQLLiteSecurityValue...SQL  " + sqlstring);
                    // settingName is placed into the SQL text as a column name, so it must name an
                    // existing Security column. An unknown name makes the query fail, and the
                    // catch turns that into an empty result.
                    if (!string.IsNullOrEmpty(sqlstring))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                            AddParameter(readDB, "@SecurityID", string.IsNullOrEmpty(SecurityId) ? "" : SecurityId);
                            SQLiteDataReader readUserDB = readDB.ExecuteReader();
                            int nF = readUserDB.FieldCount;
                            while (readUserDB.Read())
                            {
                                // If several rows share the SecurityID, the value from the last
                                // one read is returned.
                                settingValue = readUserDB[0] != DBNull.Value ? readUserDB[0].ToString() : null;
                                if (!string.IsNullOrEmpty(SecurityId))
                                {
                                    settingValue = DockSecurity.Decrypt(settingValue, settingName);
                                }

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During retrieving setting value from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
            return settingValue;
        }
        /// <summary>
        /// Loads both the global rows and the device's rows into the application configuration,
        /// then clears IsChanged on them. The rows arrive in the order the database returns them,
        /// so a later row with the same name overwrites an earlier one.
        /// </summary>
        public static void LoadSQLLiteSettings(RMDevice rmd)
        {
            try
            {

                // Settings rows carry the encrypted SecurityID, so the id is encrypted before it
                // is used in the WHERE clause.
                string SecurityId = DockSecurity.Encrypt( DocUtils.GetSecurityTokenId(rmd), "SecurityID");
                bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                string sqlstring = string.Empty;
                string sqlstring1 = string.Empty;
                // The SecurityID has already been encrypted here. A device with no security row is
                // taken to give an empty result, so only the global rows load.
                if (string.IsNullOrEmpty(SecurityId))
                {
                    sqlstring = "SELECT SettingName, SettingValue FROM Settings Where SecurityID is null ";
                    sqlstring1 = "UPDATE Settings SET IsChanged=0 where SecurityID is null AND  IsChanged=1";
                }
                else
                {
                    // The OR brings in the global rows together with the device's own, so
                    // machine-wide and device settings load in one pass.
                    sqlstring = "SELECT SettingName, SettingValue FROM Settings Where (SecurityID = @SecurityID OR SecurityID is null) ";
                    sqlstring1 = "UPDATE Settings SET IsChanged=0  Where (SecurityID = @SecurityID OR SecurityID is null) ";
                }
                Program.Log.Info("LoadSQLLiteSettings...");
                Program.Log.Info("LoadSQLLiteSettings...SQL  " + sqlstring);
                Program.Log.Info("LoadSQLLiteSettings...SQL1  " + sqlstring1);
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                        if (!BlankSecurityToken)
                            AddParameter(readDB, "@SecurityID", SecurityId);
                        SQLiteDataReader readUserDB = readDB.ExecuteReader();
                        int nF = readUserDB.FieldCount;
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        while (readUserDB.Read())
                        {
                            // Values reach the configuration in their stored, encrypted form, with
                            // no Decrypt here; UpdateSQLLiteSetting passes on the same form.
                            Program.SetPropertyValue(readUserDB[0].ToString(), readUserDB[1] != DBNull.Value ? readUserDB[1].ToString() : null
                                , config, BlankSecurityToken);
                        }

                        ConfigurationManager.RefreshSection("userSettings");
                        ConfigurationManager.RefreshSection("applicationSettings");

                        // IsChanged is cleared only after every row has been passed on and the
                        // sections refreshed. An exception before this point leaves the flags set
                        // for the next load.
                        if (!string.IsNullOrEmpty(sqlstring1))
                        {
                            readDB = new SQLiteCommand(sqlstring1, conn);
                            if (!BlankSecurityToken)
                                AddParameter(readDB, "@SecurityID", SecurityId);
                            readDB.ExecuteNonQuery();
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// Sets the program serial number from the Security row that matches the encrypted USN,
        /// UUID and DID. When several rows match the last one wins, and when none match nothing
        /// changes.
        /// </summary>
        public static void LoadSerialNumberFromSQLLite(RMDevice device)
        {
            try
            {

                string SecurityId = DocUtils.GetSecurityTokenId(device);
                bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                string sqlstring = string.Empty;
                string sqlstring1 = string.Empty;
                // The row is found by three device fields, each encrypted with its own name as
                // key, so all three must equal the stored encrypted values.
                sqlstring = "SELECT * FROM Security Where USN = @USN and UUID = @UUID and DID = @DID";
                Program.Log.Info("LoadSQLLiteSecurity...");
                Program.Log.Info("LoadSQLLiteSecurity...SQL  " + sqlstring);
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                        AddParameter(readDB, "@USN", DockSecurity.Encrypt(device.USN, "USN"));
                        AddParameter(readDB, "@UUID", DockSecurity.Encrypt(device.UUID, "UUID"));
                        AddParameter(readDB, "@DID", DockSecurity.Encrypt(device.DID, "DID"));
                        SQLiteDataReader readUserDB = readDB.ExecuteReader();
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        while (readUserDB.Read())
                        {
                            // The value is copied as stored, without Decrypt, and a NULL column
                            // gives an empty string. It goes to Program.SerialNumber and
                            // Program.CurrentDevice, not to the device passed in, which only
                            // supplies the lookup values.
                            Program.SerialNumber = readUserDB["SerialNumber"] != DBNull.Value ? readUserDB["SerialNumber"].ToString() : "";
                            Program.CurrentDevice.SerialNumber = Program.SerialNumber;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// Copies the workflow dates and the downloaded version numbers from the matching Security
        /// row into the configuration. A NULL date becomes DateTime.MinValue formatted for en-US,
        /// so it parses the same way whatever the user's culture. A NULL version becomes "0".
        /// </summary>
        public static void LoadSQLLiteSecurity(RMDevice device)
        {
            try
            {

                string SecurityId = DocUtils.GetSecurityTokenId(device);
                bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                string sqlstring = string.Empty;
                string sqlstring1 = string.Empty;
                sqlstring = "SELECT * FROM Security Where USN = @USN and UUID = @UUID and DID = @DID";
                Program.Log.Info("LoadSQLLiteSecurity...");
                Program.Log.Info("LoadSQLLiteSecurity...SQL  " + sqlstring);
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                        AddParameter(readDB, "@USN", DockSecurity.Encrypt(device.USN, "USN"));
                        AddParameter(readDB, "@UUID", DockSecurity.Encrypt(device.UUID, "UUID"));
                        AddParameter(readDB, "@DID", DockSecurity.Encrypt(device.DID, "DID"));
                        SQLiteDataReader readUserDB = readDB.ExecuteReader();
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        // DateTime.MinValue formatted for en-US reads "1/1/0001 12:00:00 AM".
                        CultureInfo enUS = new CultureInfo("en-US");

                        while (readUserDB.Read())
                        {
                            // Each column is looked up by name, so a Security table without one of
                            // these columns throws when that column is reached. The catch logs it,
                            // and the properties already set from the row stay set.
                            Program.SetPropertyValue("WorkFlowDate", readUserDB["WorkFlowDate"] == DBNull.Value ? DateTime.MinValue.ToString(enUS) : readUserDB["WorkFlowDate"].ToString()
                                , config, BlankSecurityToken);
                            // Unlike the dates and versions, a NULL status is passed on as null.
                            Program.SetPropertyValue("LastDockWorkFlowStatus", readUserDB["LastDockWorkFlowStatus"] != DBNull.Value ? readUserDB["LastDockWorkFlowStatus"].ToString() : null
                                , config, BlankSecurityToken);
                            Program.SetPropertyValue("DockWorkFlowDate", readUserDB["DockWorkFlowDate"] == DBNull.Value ? DateTime.MinValue.ToString(enUS) : readUserDB["DockWorkFlowDate"].ToString()
                                , config, BlankSecurityToken);
                            Program.SetPropertyValue("MapWorkFlowDate", readUserDB["MapWorkFlowDate"] == DBNull.Value ? DateTime.MinValue.ToString(enUS) : readUserDB["MapWorkFlowDate"].ToString()
                                , config, BlankSecurityToken);
                            Program.SetPropertyValue("DownloadedDALDENORVersion", readUserDB["DownloadedDALDENORVersion"] != DBNull.Value ? readUserDB["DownloadedDALDENORVersion"].ToString() : "0"
                                , config, BlankSecurityToken);
                            Program.SetPropertyValue("DownloadedDockVersion", readUserDB["DownloadedDockVersion"] != DBNull.Value ? readUserDB["DownloadedDockVersion"].ToString() : "0"
                                , config, BlankSecurityToken);
                            Program.SetPropertyValue("DownloadedDataVersion", readUserDB["DownloadedDataVersion"] != DBNull.Value ? readUserDB["DownloadedDataVersion"].ToString() : "0"
                                , config, BlankSecurityToken);
                            // A NULL serial number falls back to the value already held in the
                            // program, so an existing value is never blanked.
                            Program.SetPropertyValue("SerialNumber", readUserDB["SerialNumber"] != DBNull.Value ? readUserDB["SerialNumber"].ToString() : Program.SerialNumber
                                , config, BlankSecurityToken);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// The serial number is preferred as the lookup key, and the USN is used only when the
        /// serial number is empty. With neither, it returns null without querying. The stored key
        /// is decrypted before it is returned.
        /// </summary>
        public static string GetSecurityTokenKey(RMDevice device)
        {
            string SecurityTokenKey = null;
            try
            {
                string sqlstring = string.Empty;
                string sqlkey = null;
                if (null != device)
                {
                    // For example, a device with serial number S is looked up by Encrypt(S,
                    // "SerialNumber"). Its USN is not tried while S is non-empty, even when no row
                    // carries that serial number.
                    if (!string.IsNullOrEmpty(device.SerialNumber))
                    {
                        sqlstring = "SELECT SecurityTokenKey FROM Security Where SerialNumber = @Key";
                        sqlkey = DockSecurity.Encrypt(device.SerialNumber, "SerialNumber");
                    }
                    else if (!string.IsNullOrEmpty(device.USN))
                    {
                        sqlstring = "SELECT SecurityTokenKey FROM Security Where USN = @Key";
                        sqlkey = DockSecurity.Encrypt(device.USN, "USN");
                    }
                    Program.Log.Info("GetSecurityTokenKey...");
                    Program.Log.Info("GetSecurityTokenKey...SQL  " + sqlstring);
                    if (!string.IsNullOrEmpty(sqlstring))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                            AddParameter(readDB, "@Key", sqlkey);
                            SQLiteDataReader readUserDB = readDB.ExecuteReader();
                            int nF = readUserDB.FieldCount;
                            while (readUserDB.Read())
                            {
                                SecurityTokenKey = readUserDB[0] != DBNull.Value ? readUserDB[0].ToString() : null;
                                // Decrypt runs on each row read, and the result from the last row
                                // is returned.
                                SecurityTokenKey = DockSecurity.Decrypt(SecurityTokenKey, "SecurityTokenKey");
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
            return SecurityTokenKey;
        }

        /// <summary>
        /// Returns the SecurityID exactly as stored, without decrypting it. It returns null when
        /// the device is null, when there is no key, when no row matches or when an error occurs.
        /// Callers test for null or empty to tell global settings from device settings.
        /// </summary>
        public static string GetSecurityTokenId(RMDevice device)
        {
            string SecurityId = null;
            try
            {
                if (null != device)
                {

                    string sqlstring = string.Empty;
                    string sqlkey = null;
                    if (!string.IsNullOrEmpty(device.SerialNumber))
                    {
                        // The SerialNumber column is compared with the encrypted serial number, so
                        // the lookup key is encrypted before the comparison.
                        sqlstring = "SELECT SecurityID FROM Security Where SerialNumber = @Key";
                        sqlkey = DockSecurity.Encrypt(device.SerialNumber, "SerialNumber");
                    }
                    else if (!string.IsNullOrEmpty(device.USN))
                    {
                        sqlstring = "SELECT SecurityID FROM Security Where USN = @Key";
                        sqlkey = DockSecurity.Encrypt(device.USN, "USN");
                    }
                    Program.Log.Info("GetSecurityTokenId...");
                    Program.Log.Info("GetSecurityTokenId...SQL  " + sqlstring);
                    if (!string.IsNullOrEmpty(sqlstring))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                            AddParameter(readDB, "@Key", sqlkey);
                            SQLiteDataReader readUserDB = readDB.ExecuteReader();
                            int nF = readUserDB.FieldCount;
                            while (readUserDB.Read())
                            {
                                // With several matching rows the last one's SecurityID is kept; a
                                // NULL column gives null, which callers treat the same as no row.
                                SecurityId = readUserDB[0] != DBNull.Value ? readUserDB[0].ToString() : null;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
            return SecurityId;
        }


        /// <summary>
        /// Same lookup as the overload above, applied to the current device.
        /// </summary>
        public static string GetSecurityTokenKey()
        {
            // Program.CurrentDevice is read once, so a device change during the query does not
            // change which device's key is returned. A null current device gives null without a
            // query.
            RMDevice device = Program.CurrentDevice;
            string SecurityTokenKey = null;
            try
            {
                string sqlstring = string.Empty;
                string sqlkey = null;
                if (null != device)
                {
                    if (!string.IsNullOrEmpty(device.SerialNumber))
                    {
                        sqlstring = "SELECT SecurityTokenKey FROM Security Where SerialNumber = @Key";
                        sqlkey = DockSecurity.Encrypt(device.SerialNumber, "SerialNumber");
                    }
                    else if (!string.IsNullOrEmpty(device.USN))
                    {
                        sqlstring = "SELECT SecurityTokenKey FROM Security Where USN = @Key";
                        sqlkey = DockSecurity.Encrypt(device.USN, "USN");
                    }
                    Program.Log.Info("GetSecurityTokenId...");
                    Program.Log.Info("GetSecurityTokenId...SQL  " + sqlstring);
                    if (!string.IsNullOrEmpty(sqlstring))
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                        {
                            conn.Open();
                            SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                            AddParameter(readDB, "@Key", sqlkey);
                            SQLiteDataReader readUserDB = readDB.ExecuteReader();
                            int nF = readUserDB.FieldCount;
                            while (readUserDB.Read())
                            {
                                SecurityTokenKey = readUserDB[0] != DBNull.Value ? readUserDB[0].ToString() : null;
                                SecurityTokenKey = DockSecurity.Decrypt(SecurityTokenKey, "SecurityTokenKey");
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During loading setting data from SQL Lite" + DALDENORDockException.GetFullDescription(ex));
            }
            return SecurityTokenKey;
        }

        public static bool IsValidEmail(string emailAddress)
        {
            string pattern = @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            Regex regex = new Regex(pattern);
            string strRegex =  @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            // The anchored expression needs a local part, an @, and then either a bracketed dotted
            // quad with one to three digits per part or dot-separated labels ending in at least
            // two ASCII letters. A domain with no dot, or one ending in digits, is rejected. A
            // null argument makes IsMatch throw ArgumentNullException.
            Regex re =  new Regex(strRegex);
            bool status = re.IsMatch(emailAddress);

            return status;
        }

        /// <summary>
        /// Deletes the device's Security row and then its Settings rows. Without a device row it
        /// returns before touching anything, so the global settings always survive.
        /// </summary>
        public static void CleanupSQLEntries(RMDevice rmd)
        {
            try
            {
                string PlainSecurityId = DocUtils.GetSecurityTokenId(rmd);
                // Both forms of the id are kept: the Security row is deleted by the plain id and
                // the Settings rows by the encrypted one, matching how each table stores it.
                string SecurityId = DockSecurity.Encrypt(PlainSecurityId, "SecurityID");
                bool BlankSecurityToken = string.IsNullOrEmpty(SecurityId);
                string sqlstring = string.Empty;
                string sqlstring1 = string.Empty;
                if (string.IsNullOrEmpty(SecurityId))
                {
                    return;
                }
                else
                {
                    sqlstring1 = "DELETE FROM SETTINGS WHERE SECURITYID=@SecurityID";
                    sqlstring = "DELETE FROM SECURITY WHERE SECURITYID=@SecurityID";
                }
                Program.Log.Info("CleanupSQLEntries...");
                Program.Log.Info("CleanupSQLEntries...SQL  " + sqlstring);
                Program.Log.Info("CleanupSQLEntries...SQL1  " + sqlstring1);
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        
                        SQLiteCommand readDB = new SQLiteCommand(sqlstring, conn);
                        AddParameter(readDB, "@SecurityID", PlainSecurityId);
                        // The Security row goes first; if deleting it throws, the Settings rows
                        // are left as they were.
                        readDB.ExecuteNonQuery();
                        if (!string.IsNullOrEmpty(sqlstring1))
                        {
                            readDB = new SQLiteCommand(sqlstring1, conn);
                            AddParameter(readDB, "@SecurityID", SecurityId);
                            readDB.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" During cleaning up of SQL lite on host switch" + DALDENORDockException.GetFullDescription(ex));
            }
        }


        /// <summary>
        /// Builds the list of restorable backups from every Security row. Entries for the current
        /// device go to the front: its manual backup first, then its automatic backups, newest
        /// first. Other devices' entries are appended in reading order.
        /// </summary>
        public static ArrayList GetDeviceIdentifiers()
        {
            ArrayList arDevice = new ArrayList();
            // Each Security row is checked for two folders under Program.CachePath, one for manual
            // and one for automatic backups. A row with neither folder adds nothing.
            string sqlstring = "SELECT SerialNumber,DID,SDID from Security";
            try
            {
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand selectQuery = new SQLiteCommand(sqlstring, conn);
                        SQLiteDataReader rd = selectQuery.ExecuteReader();
                        int nF = rd.FieldCount;
                        string serialNumber = string.Empty;
                        string DID = string.Empty;
                        string sdid = string.Empty;
                        string backupPath = string.Empty;
                        string deviceId = string.Empty;
                        while (rd.Read())
                        {
                            serialNumber = rd[0] != DBNull.Value ? rd[0].ToString() : null;
                            DID = rd[1] != DBNull.Value ? rd[1].ToString() : null;
                            sdid = rd[2] != DBNull.Value ? rd[2].ToString() : null;
                            // The SDID is preferred as the cache folder key, and the DID is used
                            // when it is missing. Backup paths therefore follow
                            // DeviceCache_<id>/Backups/User and DeviceCache_<id>/AutoBackups/User.
                            if (!string.IsNullOrEmpty(sdid))
                                deviceId = sdid;
                            else
                                deviceId = DID; // This is to handle old user backups done by the client pre-TND 4
                            // For example, cache path C and id 42 give
                            // C/DeviceCache_42/Backups/User, using the platform's separator.
                            backupPath = Program.CachePath + Path.DirectorySeparatorChar.ToString() + "DeviceCache_" + deviceId +
                                Path.DirectorySeparatorChar.ToString() + "Backups" + Path.DirectorySeparatorChar.ToString() + "User";
                            bool bAddedManual = false;
                            if (Directory.Exists(backupPath))
                            {
                                bAddedManual = true;
                                DeviceIdentifiers device = new DeviceIdentifiers();
                                // The backups are listed under the Navi subfolder. If Backups/User
                                // exists without Navi, GetDirectories throws, and the catch ends
                                // the whole scan and returns the entries gathered so far.
                                DirectoryInfo folder = new DirectoryInfo(backupPath + Path.DirectorySeparatorChar.ToString() + "Navi");
                                DirectoryInfo[] subfolders = folder.GetDirectories();
                                // Sorts newest first, so index 0 is the latest backup folder. Only
                                // that one is named in the manual backup label.
                                Array.Sort(subfolders, delegate(DirectoryInfo d1, DirectoryInfo d2)
                                {
                                    return d2.CreationTime.CompareTo(d1.CreationTime);
                                });
                                // SerialNumber becomes a display label built from localized
                                // strings, with the creation time in the current culture's default
                                // date and time format.
                                device.SerialNumber = serialNumber + " " + Languages.GetString("LblUserBackup");
                                if (subfolders.Length > 0)
                                    device.SerialNumber += " " + Languages.GetString("LblUserBackupFrom") + " " + subfolders[0].CreationTime;
                                device.BackupPath = backupPath;
                                // deviceId is compared with both the current device's DeviceID and
                                // its SDID, so a backup cached under either counts as the current
                                // device's.
                                if (deviceId.Equals(Program.CurrentDevice.DeviceID) || deviceId.Equals(Program.CurrentDevice.SDID))
                                    device.CurrentDevice = true;
                                else
                                    device.CurrentDevice = false;
                                if (device.CurrentDevice)
                                    arDevice.Insert(0, device);
                                else
                                    arDevice.Add(device);
                            }

                            backupPath = Program.CachePath + Path.DirectorySeparatorChar.ToString() + "DeviceCache_" + deviceId +
                                Path.DirectorySeparatorChar.ToString() + "AutoBackups" + Path.DirectorySeparatorChar.ToString() + "User";
                            if (Directory.Exists(backupPath))
                            {
                                DirectoryInfo folder = new DirectoryInfo(backupPath + Path.DirectorySeparatorChar.ToString() + "Navi");
                                DirectoryInfo[] subfolders = folder.GetDirectories();
                                Array.Sort(subfolders, delegate(DirectoryInfo d1, DirectoryInfo d2)
                                {
                                    return d2.CreationTime.CompareTo(d1.CreationTime);
                                });
                                for (int c = 0; c < subfolders.Length; c++)
                                {
                                    DeviceIdentifiers device = new DeviceIdentifiers();
                                    device.SerialNumber = serialNumber + " " + Languages.GetString("LblAutoBackup") + " " + subfolders[c].CreationTime;
                                    // BackupPosition records the index in this newest-first order.
                                    // Every automatic entry shares the same BackupPath, so the
                                    // position is what tells them apart.
                                    device.BackupPosition = c;
                                    device.BackupPath = backupPath;
                                    if (deviceId.Equals(Program.CurrentDevice.DeviceID) || deviceId.Equals(Program.CurrentDevice.SDID))
                                        device.CurrentDevice = true;
                                    else
                                        device.CurrentDevice = false;
                                    if (device.CurrentDevice)
                                    {
                                        // Keeps the current device's automatic backups just after
                                        // its manual entry. For example, with a manual entry
                                        // present, automatic backup c=0 goes to slot 1 and c=1 to
                                        // slot 2.
                                        if (bAddedManual)
                                            arDevice.Insert(c + 1, device);
                                        else
                                            arDevice.Insert(c, device);
                                    }
                                    else
                                        arDevice.Add(device);
                                }


                            }
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" GetDeviceIdentifiers SQL failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return arDevice;
        }


        /// <summary>
        /// Lists the stored serial numbers whose first 3 characters appear in the approved list,
        /// skipping the one already paired. When there is no approved list the result is always
        /// empty.
        /// </summary>
        public static ArrayList GetHD100DeviceIdentifiers(string HD100SerialNumber)
        {
            ArrayList arDevice = new ArrayList();
            string sqlstring = "SELECT SerialNumber from Security";
            try
            {
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand selectQuery = new SQLiteCommand(sqlstring, conn);
                        SQLiteDataReader rd = selectQuery.ExecuteReader();
                        int nFieldCount = rd.FieldCount;
                        string serialNumber = string.Empty;

                        while (rd.Read())
                        {
                            // A NULL serial number becomes null here and throws on the comparison
                            // with HD100SerialNumber just below, which ends the scan through the
                            // catch.
                            serialNumber = rd[0] != DBNull.Value ? rd[0].ToString() : null;

                            // Do not add the HD100 that is already paired with the current TND
                            if (serialNumber.Equals(HD100SerialNumber))
                                continue;

                            // Search definitive list of acceptable HD100 serial numbers
                            bool bFound = false;
                            // Without UIAccessControl or its approved list, bFound stays false and
                            // every row is skipped.
                            if (Program.UIAccessControl != null && Program.UIAccessControl.HD100ApprovedTND != null)
                            {
                                for (int i = 0; i < Program.UIAccessControl.HD100ApprovedTND.Count; i++)
                                {
                                    // Substring(0,3) throws on a serial number shorter than 3
                                    // characters. The catch then stops the whole scan and returns
                                    // the list gathered so far.
                                    if (serialNumber.Substring(0,3).Equals(Program.UIAccessControl.HD100ApprovedTND[i]))
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                            }

                            // Add this HD100 to the list
                            if (!bFound)
                                continue;
                            else
                            {
                                DeviceIdentifiers device = new DeviceIdentifiers();
                                device.SerialNumber = serialNumber;
                                // Only SerialNumber is filled in; BackupPath stays null and
                                // CurrentDevice stays false.
                                arDevice.Add(device);
                            }
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" GetDeviceIdentifiers SQL failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return arDevice;
        }

        /// <summary>
        /// Asks the service to unpair and deletes HD100.ini from the device whatever the service
        /// answers. It returns false only for a null or failed response; an exception is logged and
        /// still returns true.
        /// </summary>
        public static bool DeletePairedHD100()
        {
            bool bChanged = true;
            try
            {
                EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                // The HD100 field of the request is Program.PairedSerialNumber, so a caller that
                // wants a particular pairing removed sets that field first, as PairTNDDevice does
                // with the old number.
                RawObj.HD100SerialNumber = Program.PairedSerialNumber;
                RawObj.Header.SerialNumber = Program.CurrentDevice.SerialNumber;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PairHD100Response RawObjRsp = null;
                // The device file is deleted after this call returns, whatever the response says.
                // If the call itself throws, the deletion is skipped and the catch still lets the
                // method return true.
                RawObjRsp = client.DeletePairedHD100(RawObj);

                // remove the entry from the TND
                string filepath = "";
                // On Windows the path is the drive letter, ":" and \Navi\Bin\HD100.ini, for
                // example E:\Navi\Bin\HD100.ini. On other platforms nothing is added after
                // DriveLetter, so it must already end with a separator.
                if (Program.IsWindows)
                    filepath = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";
                else
                    filepath = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";
                if (File.Exists(filepath))
                    File.Delete(filepath);
                if (RawObjRsp == null || RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.Failure)
                    return false;
            }
            catch (Exception ex)
            {
                Program.Log.Error("IsHD100Paired failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return bChanged;
        }

        /// <summary>
        /// Asks the service whether the current device is paired. While offline it returns false at
        /// once and leaves PairedHD100 untouched.
        /// </summary>
        public static bool IsHD100Paired()
        {
            bool bPaired = false;
            
            // If device is not connected to the internet, report it as not paired
            if (!Program.Online)
                return bPaired;

            try
            {
                EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                // The current device's own serial number is placed in the HD100SerialNumber field.
                RawObj.HD100SerialNumber = Program.CurrentDevice.SerialNumber;
                RawObj.LanguageID = Languages.GetLanguage();

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PairHD100Response RawObjRsp = null;
                RawObjRsp = client.IsHD100Paired(RawObj);
                if (RawObjRsp != null)
                {
                    // The introduction text and the compatible device list are stored from any
                    // non-null response, including one that reports no pairing below.
                    Program.HD100Introduction = RawObjRsp.HD100Introduction;
                    if (RawObjRsp.CompatibleTNDDevice != null)
                        Program.CompatibleTNDs = RawObjRsp.CompatibleTNDDevice.ToArray();
                }
                // An empty SerialNumber returns false at once and skips the PairedHD100 update at
                // the end, so the value cached earlier is kept.
                if (RawObjRsp == null || string.IsNullOrEmpty(RawObjRsp.SerialNumber))
                    return false;
                bPaired = true;
                // The service returns "non720" for a pairing with a device that has no serial
                // number of its own. The pairing still counts, but the stored paired serial number
                // is cleared.
                if (RawObjRsp.SerialNumber.Equals("non720"))
                    Program.PairedSerialNumber = "";
                else
                    Program.PairedSerialNumber = RawObjRsp.SerialNumber;

            }
            catch (Exception ex)
            {
                // After an exception, bPaired keeps the value it had when the throw happened, and
                // while online the flag below is still set from it.
                Program.Log.Error("IsHD100Paired failed " + DALDENORDockException.GetFullDescription(ex));
            }

            // The cached pairing flag changes only while online. The online check runs again here
            // because the state may have changed during the service call.
            if (Program.Online)
                Program.PairedHD100 = bPaired;

            return bPaired;
        }

        /// <summary>
        /// Looks up the partner paired with the current device. The HD100.ini file on the device is
        /// checked only while a device is connected.
        /// </summary>
        public static bool GetPairedHD100()
        {
            bool bPaired = false;
            // This method makes no online check, so while offline the call throws, the error is
            // logged and false is returned.
            try
            {
                EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                // TNDSerialNumber carries the current device's serial number, and the SerialNumber
                // in the reply becomes Program.PairedSerialNumber.
                RawObj.TNDSerialNumber = Program.CurrentDevice.SerialNumber;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PairHD100Response RawObjRsp = null;
                RawObjRsp = client.GetPairedHD100(RawObj);
                if (RawObjRsp != null && !string.IsNullOrEmpty(RawObjRsp.SerialNumber))
                {
                    Program.PairedSerialNumber = RawObjRsp.SerialNumber;

                    // only check device when connected
                    if (Program.IsDeviceConnected)
                        CheckSerialID(RawObjRsp.SerialID);
                    // If CheckSerialID throws, for example on a SerialID shorter than 10
                    // characters, bPaired stays false even though PairedSerialNumber was already
                    // set above.
                    bPaired = true;
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetPairedHD100 failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return bPaired;
        }

        /// <summary>
        /// Registers the current device, tagged as an Android or iOS pairing, with blank partner
        /// fields. It returns true whenever the call does not throw, whatever the response says.
        /// </summary>
        public static bool PairHD100Device()
        {
            try
            {
                EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.HD100SerialNumber = Program.CurrentDevice.SerialNumber;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PairHD100Response RawObjRsp = null;

                // This isn't really a HD100 but isn't being stored anywhere yet
                RawObj.HD100SerialNumber = Program.CurrentDevice.SerialNumber;
                // The partner fields are blanked and Program.PairedSerialNumber cleared before the
                // call, so they stay cleared even when the call throws and false is returned.
                RawObj.TNDSerialNumber = "";
                RawObj.SerialID = "";
                Program.PairedSerialNumber = ""; // Wipe out old TND serial number

                // Set to the negative of the device enumeration just to send something that is not reasonable to a HD100
                if (Program.PairingAndroidDevice)
                    RawObj.DeviceType = (int)HD100PairedDevices.HD100Android;
                else if (Program.PairingiOSDevice)
                    RawObj.DeviceType = (int)HD100PairedDevices.HD100iOS;

                // When neither pairing flag is set, DeviceType keeps the request's default value.
                // The Android flag is tested first, so it wins when both flags are set.
                RawObjRsp = client.PairHD100WithTND(RawObj);
                return true;
            }
            catch (Exception ex)
            {
                Program.Log.Error("PairHD100Device failed " + DALDENORDockException.GetFullDescription(ex));
                return false;
            }
        }

        /// <summary>
        /// Pairs the connected device with the given serial number through the web service. It
        /// returns 0 on success, 1 on failure, 2 when the device is already paired and stays that
        /// way, and 3 when the service reports that the device model is missing. Every return path
        /// except the catch makes the main window visible again.
        /// </summary>
        public static int PairTNDDevice(string HDSerialNumber, Gtk.Window _win)
        {
            try
            {
                EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.TNDSerialNumber = Program.CurrentDevice.SerialNumber;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PairHD100Response RawObjRsp = null;

                RawObj.HD100SerialNumber = HDSerialNumber;
                RawObj.TNDSerialNumber = Program.CurrentDevice.SerialNumber;

                // Keep backup of old
                string oldSN = Program.PairedSerialNumber;

                // Remember the new serial number
                Program.PairedSerialNumber = HDSerialNumber;

                // The serial ID is read from the global settings rows, the ones with a null
                // SecurityID. It is stored raw because a null device skips decryption in
                // GetSQLLiteSettingValue.
                string serialID = GetSQLLiteSettingValue(null, "SerialID");
                // serialID is empty when no global SerialID row exists; it is sent as it is, and
                // the file write further down needs at least 10 characters of it.
                RawObj.SerialID = serialID;

                RawObjRsp = client.PairHD100WithTND(RawObj);
                // A null response throws here, and the catch then returns 1.
                if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.DeviceModelNullOrEmpty)
                {
                    // Show main dock windows again
                    _win.Visible = true;

                    return 3;
                }
                else if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.Failure)
                {
                    // Show main dock windows again
                    _win.Visible = true;
                   
                    return 1;
                }
                else if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.DeviceExistInSystem)
                {
                    // Show user message
                    DockDialog rsp = new DockDialog(null);
                    String prompt = Languages.GetString("LblAlreadyPaired");
                    if (!string.IsNullOrEmpty(Program.DeviceModelNumber))
                        prompt = prompt.Replace("720", Program.DeviceModelNumber); 
                    // ShowMessage blocks until the user answers. Only No returns here; any other
                    // answer goes on to the forced re-pair.
                    DocUtils.DialogResult dr = rsp.ShowMessage(Languages.GetString("PriteVikTitle"), prompt, DocUtils.MessageBoxButtons.YesNo);

                    // Do nothing
                    if (dr == DocUtils.DialogResult.No)
                    {
                        // Show main dock windows again
                        _win.Visible = true;

                        // On this path Program.PairedSerialNumber keeps the new number; it is not
                        // put back to oldSN.
                        return 2;
                    }

                    // User wants to pair anyway, forcibly unpair from other TND if possible
                    Program.PairedSerialNumber = oldSN;
                    // DeletePairedHD100 sends Program.PairedSerialNumber, which is why the old
                    // number is put back just before this call. It also deletes HD100.ini from the
                    // device, and the write below recreates that file when the retry is not
                    // answered with one of the three tested statuses.
                    DeletePairedHD100();

                    // Try again to push new device id to HD100
                    Program.PairedSerialNumber = HDSerialNumber;
                    // The retry reuses the same request object. Only its result decides which code
                    // is returned; a success falls through and rewrites the device file.
                    RawObjRsp = client.PairHD100WithTND(RawObj);

                    // Show main dock windows again
                    _win.Visible = true;
                    // Success, or any status not tested here, falls through to the file write.
                    if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.Failure)
                        return 1;
                    else if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.DeviceExistInSystem)
                        return 2;
                    else if (RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.DeviceModelNullOrEmpty)
                        return 3;
                }

                // Unconditionally update the local information about the HD100
                string filepath = "";
                // The same path layout is used in DeletePairedHD100 and CheckSerialID; all three
                // must agree for the file written here to be the one checked later.
                if (Program.IsWindows)
                    filepath = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";
                else
                    filepath = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";
                
                // The device file holds the first 6 characters of the serial ID as Serial= and the
                // next 4 as ID=. The serial ID must therefore be at least 10 characters long. For
                // example, "ABCDEF1234" gives Serial=ABCDEF and ID=1234. CheckSerialID reads the
                // file back in this same layout.
                System.IO.TextWriter dw = File.CreateText(filepath);
                // Lines end in \r\n on every platform. CheckSerialID compares with Contains, so
                // the line ending does not affect its check.
                dw.Write("[INFO]\r\n");
                // With a serial ID shorter than 10 characters, Substring throws after the file has
                // been created, and the catch returns 1 even though the pairing request did not
                // report failure.
                dw.Write("Serial=" + serialID.Substring(0, 6) + "\r\n");
                dw.Write("ID=" + serialID.Substring(6, 4) + "\r\n");
                dw.Close();

                // Show main dock windows again
                _win.Visible = true;

                return 0;
            }
            catch (Exception ex)
            {
                Program.Log.Error("PairTNDDevice failed " + DALDENORDockException.GetFullDescription(ex));

                return 1;
            }
        }

        /// <summary>
        /// Rewrites the HD100.ini file on the device whenever its three lines fail to match the
        /// stored serial ID. A missing file, an unreadable file or a short file counts as a
        /// mismatch. The stored ID must hold at least 10 characters for the Substring calls to
        /// succeed.
        /// </summary>
        public static void CheckSerialID(string StoredSerialID)
        {
            // Now compare what we have stored on the device with the local cache
            string filepath = "";
            System.IO.TextReader dr = null;
            // bOK starts true, and any failed check turns it false; only a file whose first three
            // lines pass every check is left alone.
            bool bOK = true; // Be optimistic
            if (Program.IsWindows)
                filepath = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";
            else
                filepath = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "HD100.ini";

            // If the cached file does not exist, replace it
            if (!File.Exists(filepath))
                bOK = false;
            else
            {
                // If the cached file is incomplete or incorrect, replace it
                try
                {
                    dr = File.OpenText(filepath);
                    // A ReadLine that returns null on a short file throws here. The catch then
                    // treats the file as bad, so it gets rewritten.
                    if (!dr.ReadLine().Contains("[INFO]"))
                        bOK = false;
                    else if (!dr.ReadLine().Contains("Serial=" + StoredSerialID.Substring(0, 6)))
                        bOK = false;
                    else if (!dr.ReadLine().Contains("ID=" + StoredSerialID.Substring(6, 4)))
                        bOK = false;
                    // Contains tolerates extra text on each line, and lines after the third are
                    // not read. For a stored ID "XYZ1239876" the file passes with "Serial=XYZ123"
                    // and "ID=9876", even when a line carries a trailing space.
                    dr.Close();
                }
                catch (Exception)
                {
                    // If something is wrong with the file, replace it
                    bOK = false;
                    // A stored ID shorter than 10 characters makes Substring throw inside this try
                    // as well. The catch marks the file bad, and the rewrite below then throws the
                    // same way, out to the caller.
                    if (dr != null)
                        dr.Close();
                }
            }

            // If the file was incomplete or bogus, replace it and rewrite it now
            if (!bOK)
            {
                // File.CreateText overwrites any existing file, so the rewrite replaces the
                // content instead of adding to it.
                System.IO.TextWriter dw = File.CreateText(filepath);
                dw.Write("[INFO]\r\n");
                dw.Write("Serial=" + StoredSerialID.Substring(0, 6) + "\r\n");
                dw.Write("ID=" + StoredSerialID.Substring(6, 4) + "\r\n");
                dw.Close();
            }
        }

        /// <summary>
        /// Returns the first serial number in the Security table that the service reports back
        /// under the same number from GetUnPairedHD100. If none matches, or the call fails, it
        /// returns an empty string. It makes one service call per row.
        /// </summary>
        public static string FindHD100ToBePaired()
        {
            string sqlstring = "SELECT SerialNumber from Security";
            string MyPairedSN = "";
            try
            {
                if (!string.IsNullOrEmpty(sqlstring))
                {
                    using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                    {
                        conn.Open();
                        SQLiteCommand selectQuery = new SQLiteCommand(sqlstring, conn);
                        SQLiteDataReader rd = selectQuery.ExecuteReader();
                        int nFieldCount = rd.FieldCount;
                        string serialNumber = string.Empty;
                        // One request object is reused for every row, with only HD100SerialNumber
                        // changed, so the header key is fetched once for the whole scan.
                        EventProcessingService.PairHD100Request RawObj = new EventProcessingService.PairHD100Request();
                        EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                        header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                        RawObj.Header = header;

                        EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                        
                        while (rd.Read())
                        {
                            serialNumber = rd[0] != DBNull.Value ? rd[0].ToString() : null;

                            // Check server to see if this HD100 is paired to any TND
                            RawObj.HD100SerialNumber = serialNumber;
                            // A null reply, or one with a null SerialNumber, throws on the
                            // comparison below and ends the scan through the catch, which returns
                            // the empty string.
                            EventProcessingService.PairHD100Response RawObjRsp = client.GetUnPairedHD100(RawObj);
                            // The comparison is exact and case-sensitive.
                            if (RawObjRsp.SerialNumber.Equals(serialNumber))
                            {
                                MyPairedSN = serialNumber;
                                break;
                            }
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error(" GetDeviceIdentifiers SQL failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return MyPairedSN;
        }

        /// <summary>
        /// Returns the driver survey opt-in value from the service. When offline, or when the call
        /// fails, it returns 1.
        /// </summary>
        public static int GetDriverSurveyOpted()
        {
            int optinValue = 1;

            // If device is not connected to the internet, return indeterminate value
            if (!Program.Online)
                return optinValue;

            try
            {
                EventProcessingService.PreferenceRequest RawObj = new EventProcessingService.PreferenceRequest();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.PreferenceModel = new EventProcessingService.PreferenceModel();
                RawObj.PreferenceModel.PreferenceName = "DriverSurvey";

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PreferenceResponse RawObjRsp = null;
                RawObjRsp = client.GetPreference(RawObj);
                if (RawObjRsp != null)
                {
                    // The response status is not checked. A content of another type throws on the
                    // cast, and a null content throws when Opted is read; both end in the default
                    // 1.
                    EventProcessingService.PreferenceModel DriverPreferences = (EventProcessingService.PreferenceModel)RawObjRsp.ResponseContent;
                    optinValue = DriverPreferences.Opted;
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetDriverSurveyOpted failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return optinValue;
        }

        /// <summary>
        /// Sends the opt-in value to the service while online and records the choice in the local
        /// analytics queue. Offline, nothing is sent and nothing is recorded.
        /// </summary>
        public static void SetDriverSurveyOpted(int IsOpted)
        {
            // If device is not connected to the internet, do nothing
            if (!Program.Online)
                return;
            
            try
            {
                EventProcessingService.PreferenceRequest RawObj = new EventProcessingService.PreferenceRequest();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.PreferenceModel = new EventProcessingService.PreferenceModel();
                RawObj.PreferenceModel.PreferenceName = "DriverSurvey";
                RawObj.PreferenceModel.Opted = IsOpted;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.PreferenceResponse RawObjRsp = null;
                // The analytics record is written once this call returns, whatever the response
                // says; if the call throws, no record is written.
                RawObjRsp = client.SetPreference(RawObj);

                // An opt-out is logged as 0, and any other value is logged as an opt-in.
                if(IsOpted == 0)
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.DriverSurveyOptOut, 0);
                else
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.DriverSurveyOptIn, 0);
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetDriverSurveyOpted failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return;
        }

        /// <summary>
        /// Caches the survey URL and IDs on success and blanks them on any other status. When
        /// offline, or when an exception occurs, the earlier values stay.
        /// </summary>
        public static void GetDriverSurvey()
        {

            // If device is not connected to the internet, do nothing
            if (!Program.Online)
                return;

            try
            {
                EventProcessingService.SurveyRequest RawObj = new EventProcessingService.SurveyRequest();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.SurveyModel = new EventProcessingService.SurveyModel();
                RawObj.SurveyModel.PreferenceName = "DriverSurvey";

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.SurveyResponse RawObjRsp = null;
                RawObjRsp = client.GetDeviceSurvey(RawObj);
                // A null response also takes the else branch, so the cached survey data is cleared
                // just as for a failure status.
                if (RawObjRsp != null && RawObjRsp.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.Success)
                {
                    EventProcessingService.SurveyModel DriverSurvey = (EventProcessingService.SurveyModel)RawObjRsp.ResponseContent;
                    Program.SurveyURL = DriverSurvey.SurveyURL;
                    Program.SurveyID = DriverSurvey.SurveyID;
                    // SetDriverSurveyComplete sends these IDs later, so it reports on the survey
                    // fetched here.
                    Program.DriverPreferenceID = DriverSurvey.DevicePreferenceID;
                }
                else
                {
                    Program.SurveyURL = "";
                    Program.SurveyID = 0;
                    Program.DriverPreferenceID = 0;
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetDriverSurveyOpted failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return;
        }

        /// <summary>
        /// Reports the survey named by Program.DriverPreferenceID and Program.SurveyID, which
        /// GetDriverSurvey sets. Called before any successful GetDriverSurvey, it sends whatever
        /// those fields hold, which after a failed fetch is zeros. Offline it returns at once, and
        /// the response is never examined.
        /// </summary>
        public static void SetDriverSurveyComplete()
        {
            // If device is not connected to the internet, do nothing
            if (!Program.Online)
                return;

            try
            {
                EventProcessingService.SurveyRequest RawObj = new EventProcessingService.SurveyRequest();
                EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = GetSecurityTokenKey();
                RawObj.Header = header;
                RawObj.SurveyModel = new EventProcessingService.SurveyModel();
                RawObj.SurveyModel.DevicePreferenceID = Program.DriverPreferenceID;
                RawObj.SurveyModel.SurveyID = Program.SurveyID;

                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                EventProcessingService.SurveyResponse RawObjRsp = null;
                RawObjRsp = client.SetDeviceSurvey(RawObj);
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetDriverSurveyOpted failed " + DALDENORDockException.GetFullDescription(ex));
            }

            return;
        }



        /// <summary>
        /// Reports chat as active whenever the service cannot be reached.
        /// </summary>
        public static bool IsChatLiveActive()
        {
            bool bActive = true;
            try
            {
                // The client is also created inside the try, so a configuration error ends in the
                // default true as well.
                EventProcessingService.CalvoRaServiceOperationContractsClient client = GetServiceProxy();
                bActive = client.IsChatLiveActive();
            }
            catch (Exception ex)
            {
                Program.Log.Error("IsChatLiveActive failed " + DALDENORDockException.GetFullDescription(ex));
            }
            return bActive;
        }
        #endregion Helper Methods

        #region Messaging methods

        /// <summary>
        /// Set from Program.CurrentDevice at the start of each AutoPlayKill, before the window
        /// titles are matched.
        /// </summary>
        private static string m_AutoPlayDrive = "";
	    private static string m_AutoPlaySDDrive = "";
        /// <summary>
        /// The 10000 is only a starting value for the shut-off counter.
        /// </summary>
        private static int m_AutoPlayShutOffCount = 10000;
        /// <summary>
        /// Shared window lists that each AutoPlayKill refills. Because they are static, overlapping
        /// calls on different threads would refill the same lists under each other.
        /// </summary>
        private static EnumWindows m_EW = new EnumWindows();
        private static EnumWindows m_EWChildren = new EnumWindows();

        // Removes the locked flag from a file
	    public static void RemoveLocks(string FilePath)
        {
            // This is only done for MAC
            if (Program.IsWindows)
                return;

            try
            {
                // The path is wrapped in single quotes, and each embedded ' becomes '\'' so the
                // shell cannot end the quoting early. A null path becomes an empty argument.
                String RemoveCmd = "chflags nouchg '" + (FilePath ?? "").Replace("'", "'\\''") + "'";
                // Stdlib.system runs the line through the shell and returns its exit status. The
                // result is not checked, so the caller cannot tell whether the flag was cleared.
                // For example, the path a'b is passed as 'a'\''b'.
                int iReturnValue = Mono.Unix.Native.Stdlib.system(RemoveCmd);
            }
            catch (Exception)
            {
                return;
            }
	    }

        //Cleans the Icons from the taskbar / tray
        public static void CleanupIcons()
        {
            // On Windows the notification area is refreshed so that leftover tray icons disappear
            // before the icon is disposed.
            if (Program.IsWindows)
                RefreshTrayIcon.RefreshTaskbarNotificationArea();
            // The tray icon is disposed and cleared only when a main window exists; otherwise
            // Program.TrayIcon is left as it is.
            if (Program.MainWindow != null)
            {
                if (Program.TrayIcon != null)
                {
                    Program.TrayIcon.Dispose();
                    Program.TrayIcon = null;
                }
            }
        }

        #endregion Messaging methods

        #region Utility Functions

        // Starts the given process and quits the dock
        public static void RestartDock(string processName, string args)
        {
            // Tray icons are cleared first, so this process's icon is gone before the new process
            // starts.
            CleanupIcons();
            int currentProcessId = Process.GetCurrentProcess().Id;
            Process startInfo = new Process();
            startInfo.StartInfo.FileName = processName;
            startInfo.StartInfo.Arguments = args;
            // UseShellExecute must be false for RedirectStandardError to be allowed, so FileName
            // is started directly, without the shell's file associations.
            startInfo.StartInfo.UseShellExecute = false;
            startInfo.StartInfo.RedirectStandardError = true;
            // The new process starts before the GTK main loop is told to quit. Quit only ends the
            // main loop, so this process keeps running until the code after the loop returns.
            startInfo.Start();
            Gtk.Application.Quit();
        }

        /// <summary>
        /// Closes Explorer and AutoPlay windows opened for the device's drives. It finds them by
        /// title text such as "Removable Disk (E:)". When there is no current device, only the
        /// window list is refreshed.
        /// </summary>
        public static void AutoPlayKill()
        {
            // The window list is refreshed before the device check, so it is up to date even when
            // the method returns early.
            m_EW.GetWindows();
            if (Program.CurrentDevice == null)
                return;
            m_AutoPlayDrive = Program.CurrentDevice.DriveLetter;		
            m_AutoPlaySDDrive = Program.CurrentDevice.SDDriveLetter;
            foreach (EnumWindowsItem item in m_EW.Items)
            { 
                // Hidden windows are skipped, so only windows the user can see are closed.
                if (!item.Visible)
                    continue;
                if (item.Text.Contains("Removable Disk (" + m_AutoPlayDrive + ":)") || item.Text.Contains("IntelliRoute TND (" + m_AutoPlayDrive + ":)") ||
					item.Text.Contains("TripMaker RVND (" + m_AutoPlayDrive + ":)"))
                {
                      // WM_SYSCOMMAND with SC_CLOSE asks the window to close as if its close
                      // command had been chosen; SendMessage waits until the window has handled
                      // it.
                      int x = Win32.SendMessage((int)item.Handle, Win32.WM_SYSCOMMAND, Win32.SC_CLOSE, 0);
                }
				else if (item.Text.Contains("IntelliRoute TND Maps (" + m_AutoPlaySDDrive + ":)") || item.Text.Contains("Removable Disk (" + m_AutoPlaySDDrive + ":)"))
				{
				      int x = Win32.SendMessage((int)item.Handle, Win32.WM_SYSCOMMAND, Win32.SC_CLOSE, 0);
				}
                else if (item.Text.IndexOf("AutoPlay") == 0)
                {

                    // Only windows whose title starts with "AutoPlay" have their children listed;
                    // IndexOf here compares under the current culture.
                    m_EWChildren.GetWindows(item.Handle);
                    foreach (EnumWindowsItem item1 in m_EWChildren.Items)
                    {
                        if (!item1.Visible)
                            continue;
                        if (item1.Text.Contains("Removable Disk (" + m_AutoPlayDrive + ":)") || item1.Text.Contains("IntelliRoute TND (" + m_AutoPlayDrive + ":)") ||
					       item1.Text.Contains("TripMaker RVND (" + m_AutoPlayDrive + ":)")) 
                        {
                            // A match in a child window closes the AutoPlay parent, not the child.
                            int x = Win32.SendMessage((int)item.Handle, Win32.WM_SYSCOMMAND, Win32.SC_CLOSE, 0);
                            // The break stops at the first matching child, because the parent has
                            // already been closed.
                            break;
                        }
						else if (item1.Text.Contains("IntelliRoute TND Maps (" + m_AutoPlaySDDrive + ":)") || item1.Text.Contains("Removable Disk (" + m_AutoPlaySDDrive + ":)"))
                        {
                            int x = Win32.SendMessage((int)item.Handle, Win32.WM_SYSCOMMAND, Win32.SC_CLOSE, 0);
                            break;
                        }
                    }

                }
            }
        }

		
        // Sign in to the trip planning service and list the available trips
        public static bool GetCymeVoRoutes(DataTable dt, out string errormessage)
        {
            // errormessage is set only for a login error or an empty trip list. After an exception
            // it stays empty, and only the return value shows the failure.
            errormessage = "";
            XmlNode node = null;
            
            try
            {
                // Send off the signin request with the appropriate access code and device model
                // This will return an XML object or authentication failure information
                HttpWebRequest request;
                if (Program.IsCalvoRaTripMaker)
                    request = WebRequest.Create(Program.TripMakerLogInURL) as HttpWebRequest;
                else
                    request = WebRequest.Create(Program.CymeVoLogInURL) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                StringBuilder body = new StringBuilder();
                if (Program.IsCalvoRaTripMaker)
                    body.Append("code=" + System.Web.HttpUtility.UrlEncode(Program.TripMakerAccessCode));
                else
                    body.Append("code=" + System.Web.HttpUtility.UrlEncode(Program.CymeVoAccessCode));
                // Both fields are URL-encoded, so characters such as & or = in the access code
                // cannot split the form body; "a&b" is sent as a%26b.
                body.Append("&model=" + System.Web.HttpUtility.UrlEncode(Program.DeviceModel));
                byte[] authBytes = UTF8Encoding.UTF8.GetBytes(body.ToString());

                // ContentLength is the UTF-8 byte count, not the character count, so an access
                // code with non-ASCII characters still gets the right length.
                request.ContentLength = authBytes.Length;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(authBytes, 0, authBytes.Length);
                }

                // GetResponse throws a WebException for HTTP error statuses and network failures,
                // and the catch records those as failures.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                XmlDocument doc = new XmlDocument();
                // A null resolver stops the loader from fetching external DTDs or entities named
                // in the response.
                doc.XmlResolver = null;
                // PreserveWhitespace is false by default, so indentation between elements is not
                // loaded as child nodes and does not count in the child checks below.
                doc.Load(response.GetResponseStream());
                // The connection goes back to the pool only once the response is closed.
                response.Close();

                // Save the XML document so we can bring up the trip dialog and send a trip request without requesting the data again
                Program.CymeVoXml = doc;

                // Check for XML error fields
                XmlNode nodeError = doc.SelectSingleNode("//error");
                // The reply was saved before this check, so after a failed sign-in
                // Program.CymeVoXml holds the error reply.
                if (nodeError != null)
                {
                    errormessage = Languages.GetString("LblCymeVoInvalid");

                    // Reset the change passphrase
                    if (Program.IsCalvoRaTripMaker)
                        Program.TripMakerAccessCode = "";
                    else
                        Program.CymeVoAccessCode = "";
                    Program.CymeVoLoginSucceeded = false;
                    return false;
                }
                else
                {
                    // Log to SQLLite Setting for the passcode In plain text. Will be encrypted by this method
                    Program.CymeVoLoginSucceeded = true;
                    // Only a sign-in without an error element stores the access code.
                    // UpdateSQLLiteSetting is given a null device, so it writes the global row for
                    // that name.
                    if (Program.IsCalvoRaTripMaker)
                        DocUtils.UpdateSQLLiteSetting("TripMakerPassphrase", Program.TripMakerAccessCode, null, DocUtils.SettingTypeMasterID.Global);
                    else
                        DocUtils.UpdateSQLLiteSetting("CymeVoPassphrase", Program.CymeVoAccessCode, null, DocUtils.SettingTypeMasterID.Global);
                }
                
                // Grab all the available trips off the root node of XML
                XmlNode nodeData = doc.SelectSingleNode("//trips");

                // A response without a trips element throws here, and the catch records it as a
                // failure.
                XmlNodeList nodeRoutes = nodeData.ChildNodes;
                // A trips element with no children returns false with the no-trips message and
                // records that outcome in the analytics queue.
                if (!nodeData.HasChildNodes)
                {
                    errormessage = Languages.GetString("LblNoTrips");
                    if (Program.IsCalvoRaTripMaker)
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.TripMakerDisplayTrips, (int)DocUtils.DockFunctionErrors.TripMakerNoTrips);
                    else
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CymeVoDisplayTrips, (int)DocUtils.DockFunctionErrors.CymeVoNoTrips);
                    return false;
                }
                
                foreach (XmlNode cnode1 in nodeRoutes)
                {
                    // Each iteration is a trip (route multi level)
                    XmlNodeList nodeDest = cnode1.ChildNodes;
                    foreach (XmlNode cnode2 in nodeDest)
                    {
                        // We are interested in the first level inner node with the 'metadata'

                        if (cnode2.Name.Equals("metadata"))
                        {
                            // Inside metadata, a later name or lastmodified element replaces an
                            // earlier one, and one that is absent leaves null in the row.
                            XmlNodeList cnode3 = cnode2.ChildNodes;
                            string sName = null;
                            string sUpdatedDate = null;
                            foreach (XmlNode cnode4 in cnode3)
                            {
                                if (cnode4.Name.Equals("name"))
                                    sName = cnode4.InnerText;
                                else if (cnode4.Name.Equals("lastmodified"))
                                    sUpdatedDate = cnode4.InnerText;
                            }
                            // Only the first metadata child of each trip is read. The row index
                            // therefore equals the trip's position, which GetCymeVoTrip uses.
                            dt.Rows.Add(new System.Object[] {sName, sUpdatedDate});
                            // dt is appended to, not cleared, and needs at least two columns, name
                            // first and then date; supplying more values than there are columns
                            // makes Rows.Add throw, which ends in the failure path.
                            break;
                        }
                    }
                }
                // The success record is written only after every trip has been added.
                if (Program.IsCalvoRaTripMaker)
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.TripMakerDisplayTrips, 0);
                else
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CymeVoDisplayTrips, 0);
            }
            catch (Exception)
            {
                if (Program.IsCalvoRaTripMaker)
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.TripMakerDisplayTrips, (int)DocUtils.DockFunctionErrors.TripMakerFailure);
                else
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CymeVoDisplayTrips, (int)DocUtils.DockFunctionErrors.CymeVoFailure);

                return false;
            }
            return true;
        }

        // This method scans the XML looking for a trip number that we set to identify a trip
        // we simply traverse the node tree until we find the trip we want
        public static XmlNode GetCymeVoTrip(int TripNumber)
        {
            // TripNumber counts from zero over the children of trips, so 0 returns the first. A
            // number past the last trip, or a negative one, returns null.
            XmlNode node = null;

            // Grab the XML tree of routes and destinations saved from the last sign-in
            XmlDocument doc = Program.CymeVoXml;

            // Grab all the available trips off the root node of XML
            XmlNode nodeData = doc.SelectSingleNode("//trips");
            // A null saved document, or one without a trips element such as an error reply, throws
            // on the line above or on this one, so this method depends on an earlier successful
            // GetCymeVoRoutes.
            XmlNodeList nodeRoutes = nodeData.ChildNodes;

            int iTripCount = 0;
            foreach (XmlNode cnode1 in nodeRoutes)
            {
                // When we find the trip we requested, stop looking
                if (iTripCount == TripNumber)
                {
                    node = cnode1;
                    break;
                }

                // We search sequentially to locate the 'trip number'
                iTripCount++;
            }
            
            return node;
        }

        /// <summary>
        /// Compares the measured download speed with the thresholds for this kind of update. Below
        /// the error threshold it shows an error and returns false, with MessageType 1. Below the
        /// warning threshold it asks the user and returns true, with MessageType 2 and userCancelled set
        /// when the user cancels. A threshold of 0 turns that check off.
        /// </summary>
        public static bool CheckInternetSpeed(out int MessageType, out bool userCancelled, UpdateType TypeOfUpdate)
        {
            bool OKtoProceed = true;

            // UpdateType has only these three values, so each call picks one pair of thresholds. A
            // value cast from any other number leaves both at 0, and both checks are skipped.
            int ErrorThreshold = 0;
            int WarningThreshold = 0;
            // Determine the internet speed error thresholds from the type of update
            if (TypeOfUpdate == UpdateType.Update)
            {
                ErrorThreshold = Program.InternetSpeedError;
                WarningThreshold = Program.InternetSpeedWarning;
            }
            else if (TypeOfUpdate == UpdateType.Repair)
            {
                ErrorThreshold = Program.InternetSpeedErrorRepair;
                WarningThreshold = Program.InternetSpeedWarningRepair;
            }
            else if (TypeOfUpdate == UpdateType.MapUpdate)
            {
                ErrorThreshold = Program.InternetSpeedErrorMap;
                WarningThreshold = Program.InternetSpeedWarningMap;
            }
            MessageType = 0; // No message
            userCancelled = false; // Just OK button by default
            long lSpeedTest = 0;

            // MessageType is passed by reference so it can be returned
            int InternetSpeedKbS = (int)(Program.DownloadBPS / 1000);
            // For example, a Program.DownloadBPS of 450,000 gives 450, and against an error
            // threshold of 500 the error branch runs; 750,000 gives 750, which against a warning
            // threshold of 1000 only warns. The error test comes first, so a speed below both
            // thresholds shows only the error.
            if (ErrorThreshold > 0 && InternetSpeedKbS < ErrorThreshold)
            {
                DockDialog rsp = new DockDialog(null);
                OKtoProceed = false;
                DocUtils.DialogResult dr;
                if(Program.IsWindows)
                    dr = rsp.ShowMessage(Languages.GetString("PriteVikTitle"), Languages.GetString("LblInternetSpeedError"), DocUtils.MessageBoxButtons.OK);
                else
                    dr = rsp.ShowMessage(Languages.GetString("PriteVikTitleMAC"), Languages.GetString("LblInternetSpeedError"), DocUtils.MessageBoxButtons.OK);
                // The answer to the error dialog is not examined: MessageType 1 and false are
                // returned whatever the user clicks.
                MessageType = 1;
            }
            else if (WarningThreshold > 0 && InternetSpeedKbS < WarningThreshold)
            {
                DockDialog rsp = new DockDialog(null);
                DocUtils.DialogResult dr = DocUtils.DialogResult.OK;
                if (Program.IsWindows)
                    dr = rsp.ShowMessage(Languages.GetString("PriteVikTitle"), Languages.GetString("LblInternetSpeedWarning"), DocUtils.MessageBoxButtons.OKCancel);
                else
                    dr = rsp.ShowMessage(Languages.GetString("PriteVikTitleMAC"), Languages.GetString("LblInternetSpeedWarning"), DocUtils.MessageBoxButtons.OKCancel);
                MessageType = 2;
                // Only Cancel sets userCancelled; OK, or any other answer, leaves it false, and
                // the method still returns true.
                if (dr == DocUtils.DialogResult.Cancel)
                    userCancelled = true;
            }
            return OKtoProceed;
        }

        // Determines what URL to use for the update speed test
        public static string GetSpeedTestURL()
        {
            string SpeedURL = "";
            // A configured Program.SpeedTestURL takes priority; otherwise the fixed address
            // written in the code is returned.
            if (!string.IsNullOrEmpty(Program.SpeedTestURL))
                SpeedURL = Program.SpeedTestURL;
            else
                SpeedURL = "http://speedtest.example/Manuals/wc.NAVI.EXE";
            return SpeedURL;
        }

        #endregion Utility Functions
    }
}
