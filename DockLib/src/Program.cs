using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using log4net;

namespace DockLib
{
    /// <summary>
    /// Raised (on the GTK thread) when the dock goes online or offline.
    /// </summary>
    public delegate void InternetToggledEventHandler();

    /// <summary>
    /// State shared by the library, the controller and the windows.
    /// </summary>
    public static class Program
    {
        #region Fields
        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        // Language codes, as stored in the settings and passed to Languages.SetLanguage
        public const int English = 1;
        public const int French = 2;
        public const int Spanish = 3;

        // FileSpec.Target values: the device's own flash, the maps location and the SD card
        public const int InternalDrive = 0;
        public const int MapDrive = 1;
        public const int SDDrive = 2;

        // Timer intervals in milliseconds
        public static int OnlineInternetCheckInterval = 30000;
        public static int CLientUpdateCheckInterval = 3600000;
        #endregion

        #region Events
        public static event ProgressChangedEventHandler IntegrityProgressChanged;
        public static event InternetToggledEventHandler DockInternetToggled;
        #endregion

        #region Paths and platform
        public static bool IsWindows = Environment.OSVersion.Platform.ToString().Contains("Win");
        public static string AppDataPath;
        public static string CachePath;
        public static string BackUpPath;
        public static string LogPath;
        public static string MACLogPath;
        public static EventProcessingService.OS OS;
        public static string DockVersion
        {
            get { return Assembly.GetEntryAssembly() != null ? System.Windows.Forms.Application.ProductVersion : ""; }
        }
        public static Gtk.Window MainWindow;
        public static Gtk.StatusIcon TrayIcon;
        public static Gdk.Color DRALARIAHeaderBGColor;
        public static int ScreenHeight
        {
            get { return Gdk.Screen.Default != null ? Gdk.Screen.Default.Height : 0; }
        }
        #endregion

        #region Servers and URLs
        public static string WebServerURL;
        public static string WebServiceName = "DockService";
        public static string WebServicesURL;
        public static string ServerName;
        public static bool IsHostFileAvailable;
        public static string DevelopmentService = "";
        public static string DevelopmentCSPService = "";
        public static string DevelopmentMapService = "";
        public static string AnnouncementURL;
        public static string CalvoRaURL;
        public static string CloudURL;
        public static string ConfigHD100CreditCardURL;
        public static string ConnectURL;
        public static string CymeVoForgotPasswordURL;
        public static string CymeVoLogInURL;
        public static string CymeVoSignUpURL;
        public static string CymeVoTripPlannerURL;
        public static string DrariNoSupportURL;
        public static string HD100AndroidURL;
        public static string HD100CreditCardURL;
        public static string HD100IOSURL;
        public static string HD100PurchaseURL;
        public static string HD100StoreURL;
        public static string LifetimeMapsURL;
        public static string LoadBoardURL;
        public static string LogMeInURL;
        public static string MailHD100SupportURL;
        public static string MapDownloadURL;
        public static string PNDBlogURL;
        public static string POIErrorURL;
        public static string POIURL;
        public static string PrivacyURL;
        public static string RMTruckStopCablesandMountsURL;
        public static string RMTruckStopChatURL;
        public static string RMTruckStopConnectPortalURL;
        public static string RMTruckStopHD100HOSURL;
        public static string RMTruckStopHD100InstallationURL;
        public static string RMTruckStopInspectionURL;
        public static string RMTruckStopSoftwareTrainingURL;
        public static string RMTruckStopStore720URL;
        public static string RMTruckStopStoreHD100URL;
        public static string RVNDBlogURL;
        public static string RoutingSuggestionURL;
        public static string SpeedTestURL;
        public static string SupportURL;
        public static string SurveyURL;
        public static string TNDBlogURL;
        public static string TrafficURL;
        public static string TripMakerLogInURL;
        public static string TripMakerSignUpURL;
        public static string TripMakerURL;
        #endregion

        #region Connectivity
        private static bool online;
        /// <summary>
        /// Setting a new value raises DockInternetToggled.
        /// </summary>
        public static bool Online
        {
            get { return online; }
            set
            {
                bool changed = online != value;
                online = value;
                InternetToggledEventHandler handler = DockInternetToggled;
                if (changed && handler != null)
                    Gtk.Application.Invoke(delegate { handler(); });
            }
        }
        public static bool InitialLTMOnlineStatus;
        public static bool InternetToggled;
        public static bool LastInternetStatus;
        public static bool IsInternetAvailable;
        public static bool IsUpdateSpeedTest;
        public static bool BytesDownloadComputeInProgress;
        public static int HTTPRetryCount = 3;
        public static long DownloadBPS = DocUtils.DEFAULT_DOWNLOAD_BYTES_PER_SECOND;
        public static long TransferBPS = DocUtils.DEFAULT_TRANSFER_BYTES_PER_SECOND;
        public static int InternetSpeedError;
        public static int InternetSpeedErrorMap;
        public static int InternetSpeedErrorRepair;
        public static int InternetSpeedWarning;
        public static int InternetSpeedWarningMap;
        public static int InternetSpeedWarningRepair;
        #endregion

        #region Device
        public static RMDevice CurrentDevice;
        public static RMDevices RMDevices;
        public static DocUtils.ApplicationType LaunchAppType;
        public static string RecentApplicationID;
        public static string NaviDeviceIDFile;
        public static string NaviExeFilePath;
        public static bool IsDeviceConnected;
        public static bool IsDeviceCorrupted;
        public static bool IsMediaWriteProtected;
        public static bool IsNotSupportedDevice;
        public static bool IsOSVerFile;
        public static bool IsSameDeviceConnected;
        public static bool IsCacheDeviceFound;
        public static bool CalvoRaDevice;
        public static bool CalvoRaMapsDevice;
        public static int CountRemovableDrives;
        public static string CurrentOSVersion = "";
        public static string DALDENORVersion;
        public static string DeviceModel = "";
        public static string DeviceModelNumber;
        public static string LastConnectedDID;
        public static DateTime LastDockDate;
        public static string Product;
        public static string Vendor;
        public static string SerialNumber;
        #endregion

        #region Account, settings and content
        public static EventProcessingService.AppUIModel UIAccessControl;
        public static EventProcessingService.GetManualModel UIManualModel;
        public static int Language = English;
        public static string SharePOIRatings = "";
        public static string SecurityTokenKey;
        public static string RegisteredTo;
        public static string UserEmail;
        public static string IncrementalMD5;
        public static bool IsUserRegistered;
        public static bool DeviceAuthenticated;
        public static bool IsRepresentativeCodeValid;
        public static bool IsCustomPOIAllowed = true;
        public static bool BackGroundSendLogsStarted;
        public static bool ManualBackGroundStarted;
        public static int NumberOfAnnouncements;
        public static bool Survey;
        public static int SurveyID;
        public static int DriverPreferenceID;
        public static bool StateListFull;
        public static EventProcessingService.StateListModel StateList = NewStateList();
        public static EventProcessingService.CategoryListModel DrariNoCategories;
        #endregion

        #region Manifests and work flows
        public static Manifest Manifest;
        public static Manifest PurchasedManifest;
        public static Manifest FullManifest;
        public static EventProcessingService.ManifestModel ManifestModel;
        public static EventProcessingService.ManifestModel PurchasedManifestModel;
        public static EventProcessingService.FullManifestModel FullManifestModel;
        public static DocUtils.WorkflowStatus CurrentWorkFlowStatus;
        public static DocUtils.WorkflowStatus LastWorkFlowStatus;
        public static DocUtils.IntegrityWorkflowStatus CurrentIntegrityWorkFlowStatus;
        public static DateTime WorkFlowDate;
        public static CorruptedFiles Corrupted = new CorruptedFiles();
        public static bool ApplicationUpdatesAvailable;
        public static bool DeviceUpdatesAvailable;
        public static bool IsNewClientUpdateAvailable;
        public static bool UpdateCheckCompleted;
        public static bool PostPoneUpdateCancelled;
        public static bool DoingDownload;
        public static bool TransferInProgress;
        public static bool TransferOSFiles;
        public static bool IsUserInUpdateTransfer;
        public static bool IsFillCacheInProgress;
        public static bool IsCacheBuilt;
        public static bool CheckHD100Same;
        public static bool IsHD100OSVersionCurrent;
        public static bool IsHD100SoftwareVersionCurrent;
        public static bool IsHD100VNCVersionCurrent;
        public static string NewHD100SoftwareVersion;
        public static long TotalUpdateFileSize;
        public static long TotalTransferFileSize;
        public static Thread UpdateThread;
        #endregion

        #region Maps and licences
        public static DocUtils.LicenseType LicenseType;
        public static FileUpdater MapDataDownloadUpdater;
        public static List<CMapDownloadFileInfo> ServerMapDataFileList = new List<CMapDownloadFileInfo>();
        public static string MapDataVersionFile;
        public static string HD100MapVersion;
        public static string TRK4KCardRange;
        public static bool IsMapVersion35;
        public static bool LifeTimeMapsAvailable;
        public static bool LifeTimeMapsLocked;
        public static bool MapDataFileUpdateAvailable;
        public static bool PredictiveTrafficLocked;
        public static bool TrafficAvailable;
        public static bool TrafficLocked;
        public static int TrafficWarningDays;
        #endregion

        #region HD100 and RMTruckStop
        public static StringCollection HDDevices;
        public static bool IsHD100Device;
        public static bool IsHD100FleetUser;
        public static bool ActivatingHD100;
        public static bool DoingHD100Updates;
        public static bool UpdatingHD100Device;
        public static bool UpdatedHD100Device;
        public static bool DisplayHD100RenewIcon;
        public static bool HD100CancelPairing;
        public static bool IsSetExpirationAlreadyDone;
        public static bool PairedHD100;
        public static bool Pairing720Device;
        public static bool PairingAndroidDevice;
        public static bool PairingiOSDevice;
        public static bool RenewHD100;
        public static bool IsRMTruckStop;
        public static string AlreadyRegisteredHD100SerialNumber;
        public static string PairedSerialNumber;
        public static string HD100Introduction;
        public static string HD100RenewalMessage;
        public static string[] CompatibleTNDs;
        public static DateTime HD100FleetExpirationDate;
        public static int HD100CodeRenewalError;
        public static int HD100ExpirationWarning;
        public static int RMTSRenewPercentage;
        public static int RMTruckStop;
        public static int RemoveDataStoreItems;
        public static int RemoveItems;
        public static int RenewHD100LanguageID;
        #endregion

        #region Trip planner
        public static string CymeVoAccessCode;
        public static string TripMakerAccessCode;
        public static bool CymeVoLoginSucceeded;
        public static bool CymeVoSkipFirstStop;
        public static bool TripMakerSkipFirstStop;
        public static bool IsCalvoRaTripMaker;
        public static XmlDocument CymeVoXml;
        #endregion

        #region Windows and UI state
        public static string CurrentWindow = "";
        public static DocUtils.DRALARIAClickItem PrimaryCurrentClick;
        public static DocUtils.DRALARIAClickItem SecondaryCurrentClick;
        public static bool AppStarted;
        public static bool AppRestartRequired;
        public static bool FirstStartup;
        public static bool IsAppBusy;
        public static bool IsAppHidden;
        public static bool IsRestartingDock;
        public static bool CompatibleTNDWindow;
        public static bool DiagnosticPopupWindow;
        public static bool HideBackButton;
        public static bool MapsHideBackButton;
        public static bool InitialCustomDirectory;
        public static bool InitialFuelDirectory;
        public static bool InitialSMBDirectory;
        public static int WebBrowserCloseReason;
        public static int RMTruckStopCloseReason;
        public static string RestoreStep;
        #endregion

        #region Methods
        // Country:StateID:StateName of the states and provinces the registration form offers
        private const string States =
            "US:AL:Alabama|US:AK:Alaska|US:AZ:Arizona|US:AR:Arkansas|US:CA:California|US:CO:Colorado|US:CT:Connecticut|" +
            "US:DE:Delaware|US:DC:District of Columbia|US:FL:Florida|US:GA:Georgia|US:HI:Hawaii|US:ID:Idaho|US:IL:Illinois|" +
            "US:IN:Indiana|US:IA:Iowa|US:KS:Kansas|US:KY:Kentucky|US:LA:Louisiana|US:ME:Maine|US:MD:Maryland|" +
            "US:MA:Massachusetts|US:MI:Michigan|US:MN:Minnesota|US:MS:Mississippi|US:MO:Missouri|US:MT:Montana|" +
            "US:NE:Nebraska|US:NV:Nevada|US:NH:New Hampshire|US:NJ:New Jersey|US:NM:New Mexico|US:NY:New York|" +
            "US:NC:North Carolina|US:ND:North Dakota|US:OH:Ohio|US:OK:Oklahoma|US:OR:Oregon|US:PA:Pennsylvania|" +
            "US:RI:Rhode Island|US:SC:South Carolina|US:SD:South Dakota|US:TN:Tennessee|US:TX:Texas|US:UT:Utah|" +
            "US:VT:Vermont|US:VA:Virginia|US:WA:Washington|US:WV:West Virginia|US:WI:Wisconsin|US:WY:Wyoming|" +
            "CA:AB:Alberta|CA:BC:British Columbia|CA:MB:Manitoba|CA:NB:New Brunswick|CA:NL:Newfoundland and Labrador|" +
            "CA:NT:Northwest Territories|CA:NS:Nova Scotia|CA:NU:Nunavut|CA:ON:Ontario|CA:PE:Prince Edward Island|" +
            "CA:QC:Quebec|CA:SK:Saskatchewan|CA:YT:Yukon";

        private static EventProcessingService.StateListModel NewStateList()
        {
            EventProcessingService.StateListModel list = new EventProcessingService.StateListModel();
            list.Records = new List<EventProcessingService.StateModel>();
            foreach (string state in States.Split('|'))
            {
                string[] parts = state.Split(':');
                EventProcessingService.StateModel record = new EventProcessingService.StateModel();
                record.Country = parts[0];
                record.StateID = parts[1];
                record.StateName = parts[2];
                list.Records.Add(record);
            }
            return list;
        }

        /// <summary>
        /// Passes integrity (diagnose/repair) progress on to the subscribed windows.
        /// </summary>
        public static void OnIntegrityProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressChangedEventHandler handler = IntegrityProgressChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Map check, download and transfer progress is shown by the same windows as integrity
        /// progress.
        /// </summary>
        public static void OnMapProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnIntegrityProgressChanged(sender, e);
        }

        /// <summary>
        /// Writes the dock and device identity into the log, so that a sent log can be matched
        /// to its device.
        /// </summary>
        public static void DoSendLogIdentifier()
        {
            string identifier = "Dock Version=" + DockVersion + " OS=" + (IsWindows ? "Windows" : Environment.OSVersion.ToString());
            if (CurrentDevice != null)
                identifier += " DID=" + CurrentDevice.DID + " SDID=" + CurrentDevice.SDID + " USN=" + CurrentDevice.USN
                    + " UUID=" + CurrentDevice.UUID + " Serial Number=" + CurrentDevice.SerialNumber;
            Log.Info("Log Identifier: " + identifier);
        }

        /// <summary>
        /// Applies a stored setting: to the Program member of that name, and to the setting of that
        /// name in the configuration's userSettings/applicationSettings sections. A null value
        /// resets the member only when there is no device security token, so that values of an
        /// earlier device do not stay.
        /// </summary>
        public static void SetPropertyValue(string name, string value, Configuration config, bool blankSecurityToken)
        {
            if (string.IsNullOrEmpty(name))
                return;
            try
            {
                if (value != null)
                    value = DockSecurity.Decrypt(value, name);
                BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
                FieldInfo field = typeof(Program).GetField(name, flags);
                PropertyInfo property = typeof(Program).GetProperty(name, flags);
                Type type = field != null ? field.FieldType : (property != null && property.CanWrite ? property.PropertyType : null);
                if (type != null && !(field != null && (field.IsLiteral || field.IsInitOnly)) && (value != null || blankSecurityToken))
                {
                    object converted = value == null ? (type.IsValueType ? Activator.CreateInstance(type) : null)
                        : TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.GetCultureInfo("en-US"), value);
                    if (field != null)
                        field.SetValue(null, converted);
                    else
                        property.SetValue(null, converted, null);
                }
                if (config == null || value == null)
                    return;
                foreach (string groupName in new string[] { "userSettings", "applicationSettings" })
                {
                    ConfigurationSectionGroup group = config.GetSectionGroup(groupName);
                    if (group == null)
                        continue;
                    foreach (ConfigurationSection section in group.Sections)
                    {
                        ClientSettingsSection settings = section as ClientSettingsSection;
                        SettingElement element = settings != null ? settings.Settings.Get(name) : null;
                        if (element == null)
                            continue;
                        XmlElement valueXml = new XmlDocument().CreateElement("value");
                        valueXml.InnerText = value;
                        element.Value.ValueXml = valueXml;
                        settings.SectionInformation.ForceSave = true;
                        config.Save(ConfigurationSaveMode.Modified);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Unable to set property " + name + ": " + DALDENORDockException.GetFullDescription(ex));
            }
        }
        #endregion
    }
}
