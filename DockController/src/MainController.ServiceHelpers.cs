/*
 * Maintains device files and service-backed settings for the dock controller. GetAccessControlList
 * fetches the UI access model from the event-processing service, retrying and caching it as a
 * SQLite setting, or falls back to the cached copy, and stores it in Program.UIAccessControl.
 * CheckTrafficExpiration returns early while that model is null or traffic is not activated;
 * otherwise it writes the traffic expiration and prewarning days into an .ini file under Navi/Bin
 * on the device drive. The rest are smaller helpers: event raisers, moving the RM folder from the
 * device to its SD card, classifying a failed call as lost connectivity, serializing the cached
 * manifest model, and posting log entries.
 */
using System;
using System.IO;
using Mono.Unix;
using DockLib;

using System.Xml.Serialization;
using DockLib.EventProcessingService;
using System.Security.Cryptography;

namespace DockController
{
    public partial class MainController : IMainController
    {
        /// <summary>
        /// Keeps the TrafficExp and PrewarningDays keys of the device's params .ini in step with
        /// the server. It creates the file when it is missing or empty, and otherwise rewrites it
        /// only when either value differs from the expected one.
        /// </summary>
        public void CheckTrafficExpiration()
        {
            // The expiration date comes from the server, so nothing is done without a connected
            // device and online mode.
            if (!Program.IsDeviceConnected || !Program.Online)
                return;

            if (Program.UIAccessControl == null || Program.UIAccessControl.IsTrafficActivated == false)
                return;
            
            // Expects the date as eight digits in MMddyyyy form, e.g. "03152024" gives month 3,
            // day 15, year 2024; a non-numeric part throws from Convert.ToInt32. An empty date
            // (the server gave none) leaves the file as it is.
            String expiratonDate = MainController.Instance.GetTrafficExpirationDate();
            if (String.IsNullOrEmpty(expiratonDate))
                return;

            int month = Convert.ToInt32(expiratonDate.Substring(0, 2));
            int day = Convert.ToInt32(expiratonDate.Substring(2, 2));
            int year = Convert.ToInt32(expiratonDate.Substring(4, 4));

            // new DateTime throws ArgumentOutOfRangeException for an impossible date such as
            // "13012024" (month 13), and nothing catches it here.
            DateTime TrafficExpratDate = new System.DateTime(year, month, day);
            //SET the warning date at 1 day before
            TrafficExpratDate = TrafficExpratDate.AddDays(-1);

            // The stored value is the day before the server date, crossing month ends, e.g.
            // "03012024" gives 2024-02-29, written as "02292024".
            string trafficExpiryDate = TrafficExpratDate.ToString("MMddyyyy");
            
            string activatedPathName = "";
            if (Program.IsWindows)
            {
                // On Windows DriveLetter is a bare letter, so ":" and a separator are added, e.g.
                // E:\Navi\Bin\... .
                activatedPathName = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "BrisanixParams.ini";
            }
            else
            {
                // Elsewhere DriveLetter is prepended as is, with no separator added, so the mount
                // path it holds must supply the prefix.
                activatedPathName = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "BrisanixParams.ini";
            }
            if (File.Exists(activatedPathName))
            {
                FileInfo fileInfo = new FileInfo(activatedPathName);

                // An existing but empty file is handled like a missing one; File.CreateText
                // truncates it and writes the three-line section.
                if (fileInfo.Length == 0)
                {
                    TextWriter twr = File.CreateText(activatedPathName);
                    twr.Write("[Traffic]\r\n");
                    twr.Write("TrafficExp=" + trafficExpiryDate + "\r\n");
                    twr.Write("PrewarningDays=" + Program.TrafficWarningDays.ToString() + "\r\n");
                    twr.Close();
                }
                else
                {
                    // The first pass only checks. Keys are matched case-insensitively but values
                    // must match exactly, so "trafficexp=02292024" counts while "TrafficExp=
                    // 02292024" (extra space) forces a rewrite.
                    TextReader twr = File.OpenText(activatedPathName);                 
                    String parLine = null;
                    
                    bool isTrafficExpFound = false, isPrewarningDayFound = false;
                    while ((parLine = twr.ReadLine()) != null)
                    {
                        // The length guard keeps Substring from throwing on lines shorter than the
                        // key.
                        if (parLine.Length >= 11 && parLine.Substring(0, 11).ToLower().Equals("trafficexp="))
                        {
                            if (parLine.Substring(11).Equals(trafficExpiryDate))
                                isTrafficExpFound = true;
                        }
                        else if (parLine.Length >= 15 && parLine.Substring(0, 15).ToLower().Equals("prewarningdays="))
                        {
                            if (parLine.Substring(15).Equals(Program.TrafficWarningDays.ToString()))
                                isPrewarningDayFound = true;
                        }
                        else
                        { }
                    }
                    twr.Close();

                    // Either key missing or different triggers a rewrite: the file is renamed to
                    // .old, streamed line by line into a fresh file, and the .old copy is then
                    // deleted.
                    if (!isTrafficExpFound || !isPrewarningDayFound)
                    {
                        String resFilePath = "";
                        resFilePath = activatedPathName + ".old";
                       
                        // File.Move throws if the destination exists, so a leftover .old from an
                        // interrupted earlier run is removed first.
                        if (File.Exists(resFilePath))
                                File.Delete(resFilePath);
                        
                        File.Move(activatedPathName, resFilePath);
                        
                        twr = File.OpenText(resFilePath);
                        TextWriter twrNew = File.CreateText(activatedPathName);                 
                                                  
                        parLine = null;

                        bool isTrafficFound = false;
                        bool isTrafficExpRewr = false;
                        bool isPrewarningDaysFound = false;
                        while ((parLine = twr.ReadLine()) != null)
                        {
                            // The section header is rewritten in canonical case. Both keys are
                            // replaced wherever they appear, and every other line is copied with a
                            // CRLF ending.
                            if (parLine.Length >= 9 && parLine.Substring(0, 9).ToLower().Equals("[traffic]"))
                            {
                                twrNew.Write("[Traffic]\r\n");
                                isTrafficFound = true;
                            }
                            else if (parLine.Length >= 11 && parLine.Substring(0, 11).ToLower().Equals("trafficexp="))
                            {
                                    twrNew.Write("TrafficExp=" + trafficExpiryDate + "\r\n");
                                    isTrafficExpRewr = true;
                            }
                            else if (parLine.Length >= 15 && parLine.Substring(0, 15).ToLower().Equals("prewarningdays="))
                            {

                                twrNew.Write("PrewarningDays=" + Program.TrafficWarningDays.ToString() + "\r\n");
                                isPrewarningDaysFound = true;
                            }
                            else
                            {
                                twrNew.Write(parLine);
                                twrNew.Write("\r\n");
                            }
                        }

                        // Anything not seen while copying is appended at the end of the file; with
                        // no header at all, a complete [Traffic] section is added.
                        if (!isTrafficFound)
                            twrNew.Write("[Traffic]\r\n");

                        if (!isTrafficExpRewr)
                        {
                            twrNew.Write("TrafficExp=" + trafficExpiryDate + "\r\n");
                        }

                        if (!isPrewarningDaysFound)
                        {
                            twrNew.Write("PrewarningDays=" + Program.TrafficWarningDays.ToString() + "\r\n");                           
                        }

                        // Both streams are closed before the .old file is deleted, since the open
                        // reader still holds it.
                        twrNew.Close();
                        twr.Close();

                        File.Delete(resFilePath);

                    }
                }
            }
            else
            {
                // No file yet: it is created with the header and both keys.
                TextWriter twr = File.CreateText(activatedPathName);
                twr.Write("[Traffic]\r\n");
                twr.Write("TrafficExp=" + trafficExpiryDate + "\r\n");
                twr.Write("PrewarningDays=" + Program.TrafficWarningDays.ToString() + "\r\n");
                twr.Close();
            }
        }

        public void DoCheckDataMapFileUpdatesWithInternet(RMDevice curDevice)
        {
        }

        /// <summary> Raises the update device event.</summary>
        public void RaiseUpdateDevice()
        {
            // With no subscriber the event is null, and nothing is raised.
            if (UpdateDeviceEvent != null)
            {
                UpdateDeviceEvent();
            }
        }

        /// <summary> Raises the update application event.</summary>
        public void RaiseUpdateApplication()
        {
            if (UpdateApplicationEvent != null)
                UpdateApplicationEvent();
        }

        /// <summary> Redirect to home.</summary>
        public void RedirectToHome()
        {
            // Unlike RaiseUpdateDevice, this invokes without a null check, so a handler must
            // already be subscribed.
            RedirectToHomeEvent();
        }

        /// <summary> Updates the header.</summary>
        public void UpdateHeader()
        {
            // As with RedirectToHome, a handler must be subscribed, or the call throws
            // NullReferenceException.
            UpdateHeaderEvent();
        }

        /// <summary> Gets security token id.</summary>
        /// <returns>  The security token identifier.</returns>
        public string GetSecurityTokenId()
        {
            // The token is always taken from Program.CurrentDevice.
            return DocUtils.GetSecurityTokenId(Program.CurrentDevice);
        }

        /// <summary> Move rm directory.</summary>
        /// <param name="device"> The device.</param>
        private void MoveRMDirectory(RMDevice device)
        {
            // Only production A3 units are handled, and only when the device drive is mounted,
            // meaning DriveLetter is not empty.
            if (!device.IsProductionA3Unit())
                return;
            if (device.DriveLetter == "")
            {
                Program.Log.Warn("MoveRMDirectory. Unable to Check License. TND Not Mounted");
                return;
            }
            String devicePath = "";
            String sdCardPath = "";


            if (Program.IsWindows)
            {
                devicePath = device.DriveLetter + ":" + Path.DirectorySeparatorChar + "RM";
                sdCardPath = device.SDDriveLetter + ":" + Path.DirectorySeparatorChar + "RM";
            }
            else
            {
                // Unlike the traffic .ini path, a separator is inserted after DriveLetter here.
                devicePath = device.DriveLetter + Path.DirectorySeparatorChar + "RM";
                sdCardPath = device.SDDriveLetter + Path.DirectorySeparatorChar + "RM";
            }

            if (Directory.Exists(devicePath))
            {
                try
                {
                    // The source is deleted only after the whole copy succeeds. If the copy
                    // throws, the delete is skipped, the RM folder stays on the device, and the
                    // error is logged.
                    CopyFolder(devicePath, sdCardPath);

                    Directory.Delete(devicePath, true);

                }
                catch (Exception ex)
                {
                    Program.Log.Error("Error Moving Directory " + ex.Message);
                }
            }


        }

        /// <summary> Copies the folder.</summary>
        /// <param name="sourceFolder"> Pathname of the source folder.</param>
        /// <param name="destFolder">   Pathname of the dest folder.</param>
        public void CopyFolder(String sourceFolder, String destFolder)
        {
            // Copies recursively and depth-first, overwriting files that already exist in the
            // destination. After each copy it clears the source file's attributes and calls
            // DocUtils.RemoveLocks on it, so read-only flags do not block the recursive delete
            // that MoveRMDirectory runs afterwards.
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest, true);
                File.SetAttributes(file, FileAttributes.Normal);
                DocUtils.RemoveLocks(file);
            }

            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyFolder(folder, dest);
            }
        }


        /// <summary> Determine if we have check internet connection lost.</summary>
        /// <param name="exc"> The exc.</param>
        /// <returns>
        ///  true if it succeeds, false if it fails.
        /// </returns>
        private bool CheckInternetConnectionLost(Exception exc)
        {
            // Returns true when a failure should count as lost connectivity. No local internet
            // returns true without touching serverDown; a missing server heartbeat, or an
            // exception message containing "HTTP Async Error", also sets serverDown. Only the last
            // check reads exc, and only when the first two pass.
            if (!DownLoader.HaveInternetConnection())
            {
                return true;
            }

            if (!DownLoader.ServerHasHeartBeat())
            {
                serverDown = true;
                return true;
            }

            if (exc.Message.IndexOf("HTTP Async Error") >= 0)
            {
                serverDown = true;
                return true;
            }

            return false;
        }


        /// <summary> Converts the manifest model to manifest.</summary>
        /// <param name="manifestModel"> Information describing the manifest.</param>
        /// <returns>  A Manifest.</returns>
        public Manifest ConvertManifestModelToManifest(ManifestModel manifestModel)
        {
            return new Manifest("");
        }

        /// <summary> Converts the manifest model to manifest.</summary>
        /// <returns>  A Manifest.</returns>
        public Manifest ConvertManifestModelToManifest()
        {
            // Serializes Program.ManifestModel into the ManifestModel file in the cache folder,
            // then reads it back as text to build the Manifest. FileMode.Open requires the file to
            // exist already, otherwise FileNotFoundException is thrown.
            XmlSerializer serializer = new XmlSerializer(typeof(ManifestModel));
            FileStream fs = new FileStream(Program.CachePath + Path.DirectorySeparatorChar + "ManifestModel", FileMode.Open);
            serializer.Serialize(fs, Program.ManifestModel);
            fs.Close();

            String xmlFile = Program.CachePath + Path.DirectorySeparatorChar + "ManifestModel";

            return new Manifest(File.ReadAllText(xmlFile));
        }

        /// <summary> Log entry.</summary>
        /// <param name="request"> The request.</param>
        public void LogEntry(LogRequest request)
        {
            // Sends the entry only when online: it attaches a header with the security token key,
            // substitutes an empty LogModel for a null one, and calls the service proxy. Any
            // exception from these steps is caught and not rethrown.
            DocUtils.ControllerStatus status = DocUtils.ControllerStatus.NONE;
            try
            {
                if (Program.Online)
                {
                    RequestHeader RequestHeader = new RequestHeader();
                    RequestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    request.Header = RequestHeader;
                    LogModel logModel = request.LogModel ?? new LogModel();
                    request.LogModel = logModel;
                    DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    proxy.LogEntry(request);
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                status = DocUtils.ControllerStatus.NONE;
            }
        }

        /// <summary> Gets the access control list.</summary>
        /// <param name="device"> The device.</param>
        public void GetAccessControlList(RMDevice device)
        {
            // Builds an AppUIRequest from the language and the current device's software, kernel
            // and VNC versions. The model comes from the service when a call succeeds and from the
            // cached APPUIAccessObject setting otherwise.
            DockLib.EventProcessingService.AppUIRequest request = new DockLib.EventProcessingService.AppUIRequest();
            RequestHeader RequestHeader = new RequestHeader();
            try
            {
                RequestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                request.Header = RequestHeader;
                request.LanguageID = Languages.GetLanguage();
                request.HD100DTCoreVersion = Program.CurrentDevice.GetSoftwareVersion();
                request.HD100OSVersion = Program.CurrentDevice.KERNEL;
                request.HD100VNCVersion = Program.CurrentDevice.VNC;
                request.PreferenceName = "DriverSurvey";
                DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                DockLib.EventProcessingService.AppUIResponse response = null;

                // On Xite devices the header serial number is set from
                // DocUtils.GetXiteSerialNumber.
                if (Program.DeviceModel.ToLower().Equals("xite"))
                {
                    request.Header.SerialNumber = DocUtils.GetXiteSerialNumber();
                }

                // Tries up to HTTPRetryCount times and stops at the first successful call, e.g.
                // "3" allows three attempts. When offline, every pass skips the call, so response
                // stays null.
                for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            response = proxy.ValidateDockUi(request);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Debug(ex.Message);
                        continue;
                    }
                }

                DockLib.EventProcessingService.AppUIModel AppUIModel = null;

                // A usable response is serialized, saved as the APPUIAccessObject SQLite setting,
                // and deserialized again. The in-memory model is thus built from the same XML that
                // was cached.
                if (response != null && response.ResponseContent != null)
                {
                    var appUIModel = (DockLib.EventProcessingService.AppUIModel)response.ResponseContent;
                    if (appUIModel != null)
                    {
                        string appUIModelXml = ObjectCopier.SerializeToString(appUIModel);
                        if (appUIModelXml != null)
                        {
                            // The UTF-16 XML declaration is stripped before the string is stored.
                            appUIModelXml = appUIModelXml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                            DocUtils.UpdateSQLLiteSetting("APPUIAccessObject", appUIModelXml, Program.CurrentDevice, DocUtils.SettingTypeMasterID.SDDATA);
                            AppUIModel = ObjectCopier.DeserializeFromString<DockLib.EventProcessingService.AppUIModel>(appUIModelXml);
                            Program.UIAccessControl = AppUIModel;
                        }
                    }
                }
                else
                {
                    // No response, or empty content: the last cached model is loaded instead.
                    AppUIModel = ObjectCopier.DeserializeFromString<DockLib.EventProcessingService.AppUIModel>(DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "APPUIAccessObject"));
                }
                // Overwrites any earlier value, null included.
                Program.UIAccessControl = AppUIModel;

                if (Program.DeviceModel.ToLower().Equals("xite"))
                {
                    if (Program.UIAccessControl != null)
                    {
                        bool xiteWIFILicInfoFound = false;
                        if (Program.IsWindows)
                        {
                            // Traffic is hidden and disabled on Xite unless the file named by
                            // XiteWIFI exists on the device drive.
                            if (File.Exists(Program.CurrentDevice.DriveLetter + ":\\" + Program.UIAccessControl.XiteWIFI))
                            {
                                xiteWIFILicInfoFound = true;
                            }
                        }
                        else
                        {
                            if (File.Exists(Program.CurrentDevice.DriveLetter + Program.UIAccessControl.XiteWIFI))
                            {
                                xiteWIFILicInfoFound = true;
                            }
                        }
                        if (!xiteWIFILicInfoFound)
                        {
                            Program.UIAccessControl.IsTrafficVisible = false;
                            Program.UIAccessControl.IsTrafficEnable = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // On any failure the cached model is tried once more. Each failure is logged
                    // with the token shown only as "***" or "NULL", never its value.
                    Program.UIAccessControl = ObjectCopier.DeserializeFromString<DockLib.EventProcessingService.AppUIModel>(DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "APPUIAccessObject"));
                }
                catch (Exception xe)
                {
                    Program.Log.Debug("Unable to get access control list UI for securitytoken= " + (RequestHeader != null && RequestHeader.SecurityTokenKey != null ? "***" : "NULL") + xe.Message);
                }
                Program.Log.Debug("Unable to get access control list UI for securitytoken= " + (RequestHeader != null && RequestHeader.SecurityTokenKey != null ? "***" : "NULL") + ex.Message);
            }

            // For a paired non-HD100 device the fleet check runs until it succeeds once.
            // IsSetExpirationAlreadyDone is set only after a non-empty date has been parsed.
            if (!Program.IsHD100Device && !String.IsNullOrEmpty(Program.PairedSerialNumber) && Program.IsSetExpirationAlreadyDone == false)
            {
                if (Program.UIAccessControl != null)
                    Program.HD100FleetExpirationDate = Program.UIAccessControl.HD100FleetExpirationDate;

                // Same MMddyyyy parse as the traffic check; an empty date (offline, or no
                // service plan) is not parsed, and the check runs again next time.
                string expiratonDate = Instance.GetHD100ExpirationDate();

                if (!String.IsNullOrEmpty(expiratonDate))
                {
                    int month = Convert.ToInt32(expiratonDate.Substring(0, 2));
                    int day = Convert.ToInt32(expiratonDate.Substring(2, 2));
                    int year = Convert.ToInt32(expiratonDate.Substring(4, 4));

                    DateTime SetExpratDate = new System.DateTime(year, month, day);

                    // The user counts as a fleet user only when the parsed date equals the
                    // HD100FleetExpirationDate taken from the access model.
                    if (SetExpratDate == Program.HD100FleetExpirationDate)
                        Program.IsHD100FleetUser = true;

                    Program.IsSetExpirationAlreadyDone = true;
                }
            }

            // When the survey is enabled, it is fetched; if no SurveyURL results, the survey is
            // hidden again.
            if (Program.UIAccessControl != null && Program.UIAccessControl.IsDriverSurveyVisible)
            {
                //RI#700
                DocUtils.GetDriverSurvey();            
                if (String.IsNullOrEmpty(Program.SurveyURL))
                    Program.UIAccessControl.IsDriverSurveyVisible = false;
            }

            // Screen heights are recomputed last, after every visibility flag above has been
            // settled.
            DocUtils.SetScreenHeights();
        }
    }
}
