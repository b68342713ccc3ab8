/*
 * Copies override values from Program.UIAccessControl into the program's static configuration,
 * decides whether an update may go ahead for the current device, and checks whether its OS files
 * need transferring. GetConfiguration takes each non-null override. When a HOSTS marker file sits
 * in the cache folder, it then points several URLs at fixed addresses chosen by
 * Program.DevelopmentService. GetUpdateStatus maps the last stored workflow status to an
 * UpdateStatus, waits for any cache fill to end, and when online combines that with the result of
 * CheckForUpdates. CheckForUpdates compares each manifest file with its copy under the component's
 * source folder and adds the sizes of differing files into Program.TotalUpdateFileSize.
 * GetNewOSVersion reads a version line from a cached OS ini file and sets Program.TransferOSFiles
 * when that version differs from the running one.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using DockLib;
using DockLib.EventProcessingService;
using System.Security.AccessControl;
using System.Security.Principal;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;
using UpdateStatus = DockLib.DocUtils.UpdateStatus;
using WorkflowStatus = DockLib.DocUtils.WorkflowStatus;
using SettingTypeMasterID = DockLib.DocUtils.SettingTypeMasterID;
using LogPosition = DockLib.DocUtils.LogPosition;

namespace DockController
{
    public partial class MainController : IMainController
    {
        #region IMainController Members

        #region IMainController Members

        /// <summary>
        /// Static, so a single value is shared by all MainController instances.
        /// </summary>
        public static string[] SendLogsResponse { get; set; }

        /// <summary>
        /// Applies each non-null override from Program.UIAccessControl to the matching Program
        /// static and keeps the existing value when the override is null. Nothing changes, and no
        /// HOSTS check is made, when UIAccessControl itself is null. The HOSTS block runs last, so
        /// its fixed addresses replace any override copied before it.
        /// </summary>
        public void GetConfiguration()
        {
            if(Program.UIAccessControl != null) {
                // This flag becomes true as soon as any later value below is non-null. CalvoRaURL
                // is copied first but never sets it.
                bool bIsDevelopmentForCustomURL = false;

                if(Program.UIAccessControl.CalvoRaURL != null)
                    Program.CalvoRaURL = Program.UIAccessControl.CalvoRaURL;

                if(Program.UIAccessControl.POIURL != null) {
                    Program.POIURL = Program.UIAccessControl.POIURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.LoadBoardURL != null) {
                    Program.LoadBoardURL = Program.UIAccessControl.LoadBoardURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.POIErrorURL != null) {
                    Program.POIErrorURL = Program.UIAccessControl.POIErrorURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.SupportURL != null) {
                    Program.SupportURL = Program.UIAccessControl.SupportURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.DrariNoSupportURL != null) {
                    Program.DrariNoSupportURL = Program.UIAccessControl.DrariNoSupportURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.PrivacyURL != null) {
                    Program.PrivacyURL = Program.UIAccessControl.PrivacyURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.LifetimeMapsURL != null) {
                    Program.LifetimeMapsURL = Program.UIAccessControl.LifetimeMapsURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TrafficURL != null) {
                    Program.TrafficURL = Program.UIAccessControl.TrafficURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.MapDownloadURL != null) {
                    Program.MapDownloadURL = Program.UIAccessControl.MapDownloadURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.ConnectURL != null) {
                    Program.ConnectURL = Program.UIAccessControl.ConnectURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100StoreURL != null) {
                    Program.HD100StoreURL = Program.UIAccessControl.HD100StoreURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100CreditURL != null) {
                    // Source and target names differ here (HD100CreditURL into
                    // HD100CreditCardURL), so renaming either side must keep this pairing.
                    Program.HD100CreditCardURL = Program.UIAccessControl.HD100CreditURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100AndroidURL != null) {
                    Program.HD100AndroidURL = Program.UIAccessControl.HD100AndroidURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100IOSURL != null) {
                    Program.HD100IOSURL = Program.UIAccessControl.HD100IOSURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.CymeVoTripPlannerURL != null) {
                    Program.CymeVoTripPlannerURL = Program.UIAccessControl.CymeVoTripPlannerURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.CymeVoForgotPasswordURL != null) {
                    Program.CymeVoForgotPasswordURL = Program.UIAccessControl.CymeVoForgotPasswordURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.CymeVoSignUpURL != null) {
                    Program.CymeVoSignUpURL = Program.UIAccessControl.CymeVoSignUpURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.CymeVoLogInURL != null) {
                    Program.CymeVoLogInURL = Program.UIAccessControl.CymeVoLogInURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.AnnouncementURL != null) {
                    Program.AnnouncementURL = Program.UIAccessControl.AnnouncementURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopHD100HOSURL != null) {
                    Program.RMTruckStopHD100HOSURL = Program.UIAccessControl.RMTruckStopHD100HOSURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopHD100InstallationURL != null) {
                    Program.RMTruckStopHD100InstallationURL = Program.UIAccessControl.RMTruckStopHD100InstallationURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopSoftwareTrainingURL != null) {
                    Program.RMTruckStopSoftwareTrainingURL = Program.UIAccessControl.RMTruckStopSoftwareTrainingURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopConnectPortalURL != null) {
                    Program.RMTruckStopConnectPortalURL = Program.UIAccessControl.RMTruckStopConnectPortalURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopCablesandMountsURL != null) {
                    Program.RMTruckStopCablesandMountsURL = Program.UIAccessControl.RMTruckStopCablesandMountsURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopStoreHD100URL != null) {
                    Program.RMTruckStopStoreHD100URL = Program.UIAccessControl.RMTruckStopStoreHD100URL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopStore720URL != null) {
                    Program.RMTruckStopStore720URL = Program.UIAccessControl.RMTruckStopStore720URL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RMTruckStopChatURL != null) {
                    Program.RMTruckStopChatURL = Program.UIAccessControl.RMTruckStopChatURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.MailHD100SupportURL != null) {
                    Program.MailHD100SupportURL = Program.UIAccessControl.MailHD100SupportURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.SpeedTestURL != null) {
                    Program.SpeedTestURL = Program.UIAccessControl.SpeedTestURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.LogMeInURL != null) {
                    Program.LogMeInURL = Program.UIAccessControl.LogMeInURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TNDBlogURL != null) {
                    Program.TNDBlogURL = Program.UIAccessControl.TNDBlogURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.RVNDBlogURL != null) {
                    Program.RVNDBlogURL = Program.UIAccessControl.RVNDBlogURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.PNDBlogURL != null) {
                    Program.PNDBlogURL = Program.UIAccessControl.PNDBlogURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TripMakerURL != null) {
                    Program.TripMakerURL = Program.UIAccessControl.TripMakerURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TripMakerSignUpURL != null) {
                    Program.TripMakerSignUpURL = Program.UIAccessControl.TripMakerSignUpURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TripMakerLogInURL != null) {
                    Program.TripMakerLogInURL = Program.UIAccessControl.TripMakerLogInURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100PurchaseURL != null) {
                    Program.HD100PurchaseURL = Program.UIAccessControl.HD100PurchaseURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.HD100RenewalMessage != null) {
                    Program.HD100RenewalMessage = Program.UIAccessControl.HD100RenewalMessage;
                    bIsDevelopmentForCustomURL = true;
                    // Besides the message, this records the language that is active at the moment
                    // the message is copied.
                    Program.RenewHD100LanguageID = Languages.GetLanguage();
                }

                if(Program.UIAccessControl.RoutingSuggestionURL != null) {
                    Program.RoutingSuggestionURL = Program.UIAccessControl.RoutingSuggestionURL;
                    bIsDevelopmentForCustomURL = true;
                }

                if(Program.UIAccessControl.TR4KCardRange != null) {
                    // As with the credit URL, the source and target property names differ
                    // (TR4KCardRange into TRK4KCardRange).
                    Program.TRK4KCardRange = Program.UIAccessControl.TR4KCardRange;
                    bIsDevelopmentForCustomURL = true;
                }

                // Unlike the URLs above, these nine values are copied without a null check.
                // Whatever UIAccessControl holds, including null or a default, replaces the value
                // Program held before.
                Program.InternetSpeedError = Program.UIAccessControl.InternetSpeedError;
                Program.InternetSpeedWarning = Program.UIAccessControl.InternetSpeedWarning;
                Program.InternetSpeedErrorRepair = Program.UIAccessControl.InternetSpeedErrorRepair;
                Program.InternetSpeedWarningRepair = Program.UIAccessControl.InternetSpeedWarningRepair;
                Program.InternetSpeedErrorMap = Program.UIAccessControl.InternetSpeedErrorMap;
                Program.InternetSpeedWarningMap = Program.UIAccessControl.InternetSpeedWarningMap;

                Program.RMTSRenewPercentage = Program.UIAccessControl.RMTSRenewPercentage;
                Program.HD100FleetExpirationDate = Program.UIAccessControl.HD100FleetExpirationDate;
                Program.IsMapVersion35 = Program.UIAccessControl.IsMapVersion35;

                // HOSTS is looked for only when at least one override from POIURL onward was
                // present. Without such an override, the whole service block below is skipped.
                bool bIsHOSTSExist = false;
                if (bIsDevelopmentForCustomURL == true)
                {
                    // The marker path is CachePath, then the platform separator, then HOSTS. For
                    // example, a CachePath of cache gives cache/HOSTS where the separator is a
                    // slash. Only the file's existence matters, not its content.
                    if (File.Exists(Program.CachePath + Path.DirectorySeparatorChar + "HOSTS"))
                        bIsHOSTSExist = true;
                }

                if (bIsHOSTSExist == true)
                {
                    // DevelopmentService is lowercased first, so letter case is ignored. Apart
                    // from case, it must equal the whole address exactly, and any extra character
                    // such as a trailing slash means no match.
                    if (Program.DevelopmentService.ToLower() == "http://docktst.dock.example/dockservice/eventprocessingservice.svc")
                    {
                        Program.SupportURL = "http://supporttst.dock.example";
                        Program.AnnouncementURL = "http://supporttst.dock.example/Home/Announcements";
                        Program.DrariNoSupportURL = "http://supporttst.dock.example";

                        Program.MapDownloadURL = "http://ndrepotst.dock.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";

                        // MapDataVersion is cleared and then read again through GetMapDataVersion.
                        // Every branch that changes MapDownloadURL does this pair of steps.
                        Program.CurrentDevice.MapDataVersion = "";
                        Program.CurrentDevice.GetMapDataVersion(Program.LaunchAppType);
                    }
                    else if (Program.DevelopmentService.ToLower() == "http://devserver.example:89/dockservice/eventprocessingservice.svc")
                    {
                        Program.SupportURL = "http://devserver.example:88";
                        Program.AnnouncementURL = "http://devserver.example:88/Home/Announcements";
                        Program.DrariNoSupportURL = "http://devserver.example:88";
                        Program.LifetimeMapsURL = "http://storedev.dock.example/ltm-virtual.html";

                        Program.MapDownloadURL = "http://ndrepotst.dock.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";

                        Program.CurrentDevice.MapDataVersion = "";
                        Program.CurrentDevice.GetMapDataVersion(Program.LaunchAppType);
                    }
                    else if (Program.DevelopmentService.ToLower() == "http://ndbeta.dock.example/dockservice/eventprocessingservice.svc")
                    {
                        // This service keeps the support and announcement URLs as they are and
                        // only switches the map download source.
                        Program.MapDownloadURL = "http://ndrepotst.dock.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";

                        Program.CurrentDevice.MapDataVersion = "";
                        Program.CurrentDevice.GetMapDataVersion(Program.LaunchAppType);
                    }
                    else if (Program.DevelopmentService.ToLower() == "http://nddocksvcstg.dock.example/dockservice/eventprocessingservice.svc")
                    {
                        Program.SupportURL = "http://ndsupport.dock.example";
                        Program.DrariNoSupportURL = "http://ndsupport.dock.example";

                        Program.MapDownloadURL = "http://ndrepo2.dock.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";

                        Program.CurrentDevice.MapDataVersion = "";
                        Program.CurrentDevice.GetMapDataVersion(Program.LaunchAppType);

                    }

                    else if (Program.DevelopmentService.ToLower() == "http://nddocksvc.dock.example/dockservice/eventprocessingservice.svc")
                    {
                        // This branch changes only the two support URLs; the map download source
                        // and the map version are left alone.
                        Program.SupportURL = "http://ndsupport.dock.example";
                        Program.DrariNoSupportURL = "http://ndsupport.dock.example";
                    }
                    else if (Program.DevelopmentService.ToLower().StartsWith("http://localhost"))
                    {
                        // Any service address that starts with the localhost prefix lands here,
                        // whatever its port or path, and uses one fixed local port for the support
                        // pages.
                        Program.SupportURL = "http://localhost:63123";
                        Program.AnnouncementURL = "http://localhost:63123/Home/Announcements";
                        Program.DrariNoSupportURL = "http://localhost:63123";
                        Program.LifetimeMapsURL = "http://storedev.dock.example/ltm-virtual.html";

                        Program.MapDownloadURL = "http://ndrepotst.dock.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";

                        Program.CurrentDevice.MapDataVersion = "";
                        Program.CurrentDevice.GetMapDataVersion(Program.LaunchAppType);
                    }

                    // These three lines run after whichever branch matched, or after none, so they
                    // always derive from the current SupportURL. A SupportURL of S gives a
                    // PrivacyURL of S/privacy/dock and S/dock/POIFactory for both POI URLs. They
                    // overwrite any PrivacyURL, POIURL or POIErrorURL override copied above.
                    Program.PrivacyURL = Program.SupportURL + "/privacy/dock";

                    Program.POIURL = Program.SupportURL + "/dock/POIFactory";
                    Program.POIErrorURL = Program.SupportURL + "/dock/POIFactory";
                }
            }
        }

        #endregion

        #region IMainController Members

        public ControllerStatus MICStatus { get; set; }

        #endregion

        #region IMainController Members

        public ControllerStatus BackupStatus { get; set; }

        #endregion

        #region IMainController Members

        /// <summary>
        /// Static, unlike MICStatus and BackupStatus, so one value is shared across all instances.
        /// </summary>
        public static ControllerStatus ManualDownloadStatus { get; set; }
        #endregion

        /// <summary>
        /// Returns whether an update may go ahead for Program.CurrentDevice. It first writes
        /// default values for the last workflow status and date to the device's settings, then
        /// reads the status back and maps it to an UpdateStatus.
        /// </summary>
        public UpdateStatus GetUpdateStatus() {
            UpdateStatus status = UpdateStatus.Unknown;

            DocUtils.InsertInToSQLLiteSetting("LastUpdateWorkFlowStatus", UpdateStatus.Unknown.ToString(), Program.CurrentDevice, SettingTypeMasterID.StoreItDevices);
            CultureInfo culture = new CultureInfo("en-US");
            // DateTime.MinValue is formatted with the en-US culture so the stored text does not
            // depend on the machine's regional settings.
            DocUtils.InsertInToSQLLiteSetting("LastUpdateWorkFlowDate", DateTime.MinValue.ToString(culture), Program.CurrentDevice, SettingTypeMasterID.StoreItDevices);

            // Enum.Parse is case-sensitive and throws if the stored text is not a WorkflowStatus
            // name. The value written above is the name of UpdateStatus.Unknown, so WorkflowStatus
            // must have a member of the same name for this parse to succeed.
            WorkflowStatus lastWorkflowStatus = (WorkflowStatus)Enum.Parse(typeof(WorkflowStatus), DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "LastUpdateWorkFlowStatus"));

            // Cases without an assignment leave status at Unknown. When online, the step below
            // then replaces it with the result of CheckForUpdates.
            switch(lastWorkflowStatus) {
                case WorkflowStatus.Unknown:
                break;
                case WorkflowStatus.NoUpdatesAvailable:
                break;
                case WorkflowStatus.PostponeUpdate:
                break;
                case WorkflowStatus.UserNotified:
                case WorkflowStatus.InvalidAuthorizationCode:
                case WorkflowStatus.UserDeclinedDownloadUpdates:
                status = UpdateStatus.NotAllowed;
                break;
                case WorkflowStatus.UserAllowedDownloadUploadUpdates:
                break;
                case WorkflowStatus.UpdateAvailable:
                case WorkflowStatus.DownloadUploadInProgress:
                case WorkflowStatus.CanceledUserRequest:
                // A user cancel normally counts as Allowed. While an HD100 is being activated and
                // its updates are running, a cancel gives NotAllowed instead. Example:
                // CanceledUserRequest with both flags true gives NotAllowed, while UpdateAvailable
                // with the same flags gives Allowed.
                if (Program.ActivatingHD100 && Program.DoingHD100Updates && lastWorkflowStatus == WorkflowStatus.CanceledUserRequest) {
                    status = UpdateStatus.NotAllowed;
                } else {
                    status = UpdateStatus.Allowed;
                }
                break;
                case WorkflowStatus.DownloadUploadFinished:
                break;
                case WorkflowStatus.DownloadUploadCanceled:
                break;
                case WorkflowStatus.UpdateError:
                // An update error is reported as SpaceNeeded. Offline this is turned into Unknown
                // below; online it is replaced by the result of CheckForUpdates.
                status = UpdateStatus.SpaceNeeded;
                break;
                case WorkflowStatus.AllWorkflowCompleted:
                break;
            }
            // Blocks the calling thread, checking every two seconds, until the cache fill clears
            // its flag. There is no timeout, so the method does not return while a fill is
            // running.
            while(Program.IsFillCacheInProgress) {
                System.Threading.Thread.Sleep(2000);
            }

            if(Program.Online) {
                // Online, an Allowed or InProgress status survives unless CheckForUpdates reports
                // NotAllowed; any other status is replaced by the check's result. Example: Allowed
                // plus a check returning Unknown stays Allowed, while NotAllowed plus a check
                // returning Unknown becomes Unknown.
                if(status == UpdateStatus.Allowed || status == UpdateStatus.InProgress) {
                    status = CheckForUpdates() == UpdateStatus.NotAllowed ? UpdateStatus.NotAllowed : status;
                } else {
                    status = CheckForUpdates();
                }
            } else {
                // Offline, CheckForUpdates is not called, and only Allowed and InProgress are
                // kept. NotAllowed and SpaceNeeded both fall back to Unknown.
                if(!((status == UpdateStatus.Allowed) || (status == UpdateStatus.InProgress))) {
                    status = UpdateStatus.Unknown;
                }
            }

            // The result is kept in the UpdateStatus member as well as being returned.
            UpdateStatus = status;
            return status;
        }

        /// <summary>
        /// Sets Program.TransferOSFiles to true when the OS version named in a cached ini file
        /// differs from Program.CurrentOSVersion. It never sets the flag to false, so a true value
        /// left earlier stays. deviceinfo.ini comes first; the osconfig.ini loop runs only when no
        /// OS component lists deviceinfo.ini.
        /// </summary>
        public void GetNewOSVersion()
        {
            // Nothing is read unless IsOSVerFile is set.
            if (Program.IsOSVerFile == false)
                return;

            string sIniFile;
            StreamReader srReader;
            string sString;

            foreach (Component cOSCom in Manifest.OSComponents)
            {
                foreach (FileSpec file in cOSCom.Files)
                {
                    // The listed name is lowercased before comparing, so any casing of
                    // deviceinfo.ini matches.
                    if (file.Name.ToLower().Equals("deviceinfo.ini"))
                    {
                        // The cached copy is named by the file's VersionKey and is always looked
                        // for in the Component_0 folder, whichever OS component lists it. The
                        // StreamReader is created before the try, so a missing file throws out of
                        // the method without reaching finally.
                        sIniFile = Program.CachePath + Path.DirectorySeparatorChar + "ComponentCache" + Path.DirectorySeparatorChar + "Component_0" + Path.DirectorySeparatorChar + file.VersionKey;
                        srReader = new StreamReader(sIniFile);
                        sString = "";
                        try
                        {
                            while (!srReader.EndOfStream)
                            {
                                sString = srReader.ReadLine();
                                // The prefix version= is 8 characters, so a line needs at least 9
                                // to carry a value. Shorter lines are skipped, which also keeps
                                // Substring(0, 8) from throwing.
                                if (sString.Length < 9)
                                    continue;
                                if (sString.Substring(0, 8).ToLower().Equals("version="))
                                {
                                    // Example: a line Version= 4.2 gives 4.2. The prefix test
                                    // ignores case, but the comparison with CurrentOSVersion is
                                    // exact and case-sensitive.
                                    string sNewOSVer = sString.Substring(8).Trim();
                                    if (!Program.CurrentOSVersion.Equals(sNewOSVer))
                                        Program.TransferOSFiles = true;
                                    // Only the first version line is used.
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            srReader.Close();
                        }

                        // Returns after the first deviceinfo.ini found, even when it holds no
                        // version line, so osconfig.ini is not read in that case.
                        return;
                    }
                }
            }

            foreach (Component cOSCom in Manifest.OSComponents)
            {
                foreach (FileSpec file in cOSCom.Files)
                {
                    if (file.Name.ToLower().Equals("osconfig.ini"))
                    {
                        sIniFile = Program.CachePath + Path.DirectorySeparatorChar + "ComponentCache" + Path.DirectorySeparatorChar + "Component_0" + Path.DirectorySeparatorChar + file.VersionKey;
                        srReader = new StreamReader(sIniFile);
                        sString = "";
                        try
                        {
                            while (!srReader.EndOfStream)
                            {
                                sString = srReader.ReadLine();
                                // The prefix osversion= is 10 characters, so lines under 11 are
                                // skipped. For example, OSVersion=5.0 yields 5.0.
                                if (sString.Length < 11)
                                    continue;
                                if (sString.Substring(0, 10).ToLower().Equals("osversion="))
                                {
                                    string sNewOSVer = sString.Substring(10).Trim();
                                    if (!Program.CurrentOSVersion.Equals(sNewOSVer))
                                        Program.TransferOSFiles = true;
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            srReader.Close();
                        }

                        // As above, only the first osconfig.ini found is read, and the method ends
                        // there.
                        return;
                    }
                }
            }
        }



        /// <summary>
        /// Returns NotAllowed when at least one counted manifest file is not the same as its copy
        /// under the component's SourceFolderPath, as judged by IsSame. Otherwise it returns
        /// Unknown, including when the check cannot run or fails before finding a difference.
        /// </summary>
        public UpdateStatus CheckForUpdates() {
            UpdateStatus status = UpdateStatus.Unknown;
            try {
                // Returns Unknown without touching the manifest or the counters when offline, when
                // no device is connected, or when the device is marked corrupted. The finally
                // block still runs but saves nothing, because status is not NotAllowed.
                if(!(Program.Online && Program.IsDeviceConnected) || Program.IsDeviceCorrupted) {
                    status = UpdateStatus.Unknown;
                    return status;
                }

                // The manifest is fetched on first use for the current device. If GetManifest
                // leaves it null, the method returns Unknown.
                if(Manifest == null) {
                    GetManifest(Program.CurrentDevice);
                }

                if(Manifest != null) {
                    try {
                        // The running total is zeroed before the loops so sizes from an earlier
                        // check are not counted again. Synchronizer, DownLoader and HTTPUtil are
                        // reset at the same point.
                        Program.TotalUpdateFileSize = 0;

                        Synchronizer.Reset();
                        DownLoader.Reset();
                        HTTPUtil.Reset();

                        foreach (Component cmp in Manifest.Components) {
                            foreach (FileSpec file in cmp.Files) {
                                // POI rating files are counted only when SharePOIRatings is
                                // exactly Y. The comparison is ordinal, so y or any other value
                                // skips them.
                                if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                {
                                    continue;
                                }
                                // Files flagged for forced deletion never count toward an update
                                // or its size.
                                if(file.IsForceDeleteRequired)
                                    continue;
                                // Each differing file adds its Size. For example, two differing
                                // files of size 100 and 250 give a TotalUpdateFileSize of 350 and
                                // a status of NotAllowed; no differing files leave the status at
                                // Unknown.
                                if (!file.IsSame(cmp.SourceFolderPath, true))
                                {
                                    status = UpdateStatus.NotAllowed;

                                    Program.TotalUpdateFileSize += file.Size;
                                }
                            }
                        }

                        // OS component files follow the same skip rules and add to the same total.
                        foreach (Component cmpOS in Manifest.OSComponents)
                        {
                            foreach (FileSpec file in cmpOS.Files) {
                                if(file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                {
                                    continue;
                                }
                                if(file.IsForceDeleteRequired)
                                    continue;
                                if (!file.IsSame(cmpOS.SourceFolderPath, true))
                                {
                                    status = UpdateStatus.NotAllowed;

                                    Program.TotalUpdateFileSize += file.Size;
                                }
                            }
                        }
                    }
                    catch (Exception exp) {
                        // An error in the loops is logged and swallowed. Status and the total keep
                        // whatever they reached before the error, so a partial total can still be
                        // saved in finally.
                        Program.Log.Error("Error in CheckForUpdates in MainController - " + Program.CurrentDevice.DeviceID + ":" + DALDENORDockException.GetFullDescription(exp));
                    }
                }
            }
            catch (Exception exp) {
                // Errors outside the inner try, such as from GetManifest, go to both loggers. The
                // first logger falls back to fixed text when the exception message is null.
                DALDENORLogger.Log(LogPosition.Dock, exp.Message != null ? exp.Message : "failed on CheckForUpdates in MainController.", DALDENORLogType.Error);
                
                Program.Log.Error("Error in CheckForUpdates in MainController - " + Program.CurrentDevice.DeviceID + ":" + DALDENORDockException.GetFullDescription(exp));
            }
            finally {
                // Only a NotAllowed result saves the setting and passes a total to Synchronizer,
                // and this also happens after a caught error. The stored setting takes its value
                // from Program.TotalTransferFileSize, while Synchronizer receives
                // TotalUpdateFileSize converted to a 64-bit integer.
                if (status == UpdateStatus.NotAllowed)
                {
                    DocUtils.UpdateSQLLiteSetting("TotalTransferFileSize", Program.TotalTransferFileSize.ToString(), Program.CurrentDevice, SettingTypeMasterID.HD100Devices);
                    Synchronizer.SetTotalBytes(Convert.ToInt64(Program.TotalUpdateFileSize));
                }
            }
            return status;
        }
        #endregion
    }
}
