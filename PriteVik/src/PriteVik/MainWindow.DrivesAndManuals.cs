/*
 * Handles the main window's user-manual button and the device drive arrival and removal events on
 * Mac and Windows. The manual button, on the GTK thread, sets MainController.ManualDownloadStatus
 * to Busy, binds a Gtk.ThreadNotify to ProcessManualResponse and starts DoDownloadManual on a
 * background thread. That thread gets the manual's metadata from the web service when online, or
 * from a stored SQLite setting when offline, downloads the file into a Manuals folder if it is
 * missing, opens it and sets the final status. Its finally block wakes the GTK thread, and
 * ProcessManualResponse turns that status into a message. The drive handlers recognise a device by
 * ID files or a maps folder and use the DeviceAlreadyConnected flag to tell a second device apart
 * from the current one. They then update the shared static Program state and either update the
 * header, restart the dock or show the connect or cancel form.
 */
using DockController;
using DockLib;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Gdk;
using Application = Gtk.Application;
using EventProcessingService = DockLib.EventProcessingService;

namespace PriteVik
{	
	public partial class MainWindow : BaseWindow
	{
        /// <summary>
        /// Forwards to the embedded rmtruckstop1 widget so that it returns to its truck stops
        /// screen.
        /// </summary>
        public void DoRMTruckStopReset()
	    {
	        rmtruckstop1.SetRMTruckStopsScreen();
	    }

        #region FormChildDestroyDelegate

        /// <summary>
        /// Makes this window accept input again and shows it when the child form this handler is
        /// wired to is destroyed.
        /// </summary>
        private void HandleFormChildDestroyed(object sender, EventArgs e)
        {
            Sensitive = true;
            Show();
        }

        #endregion

        /// <summary>
        /// Hands the Navifyconfigfile click item to ProcessHideShow, which decides what to hide and
        /// show for it.
        /// </summary>
        protected void OnBtnSendLocationsClicked(object sender, EventArgs e)
        {
            ProcessHideShow(DocUtils.DRALARIAClickItem.Navifyconfigfile);
        }

        /// <summary>
        /// Runs on the GTK main thread whenever threadNotifyManual.WakeupMain is called, which
        /// happens twice per click: once right after the click, while the status is still Busy, and
        /// once from DoDownloadManual's finally block with the final status. Each of the five
        /// handled statuses sets its message and re-enables footer15 and the registration button.
        /// Busy or any other status matches no case, so the start message stays and the widgets are
        /// left as they are.
        /// </summary>
        private void ProcessManualResponse()
        {
            // Set first so that the Busy wake-up, which matches no case below, still shows a start
            // message; every handled status overwrites it.
            lblGenericMessage1.Text = Languages.GetString("ManualDownloadStart");
            switch (DockController.MainController.ManualDownloadStatus)
            {
                case DocUtils.ControllerStatus.ManualDownloadError:
                    lblGenericMessage1.Text = Languages.GetString("ManualDownloadError");
                    footer15.Sensitive = true;
                    EnableRegistrationButton(true);
                    break;
                case DocUtils.ControllerStatus.ManualDownloadSuccessful:
                    lblGenericMessage1.Text = Languages.GetString("ManualDownloadSucessful");
                    footer15.Sensitive = true;
                    EnableRegistrationButton(true);
                    break;
                case DocUtils.ControllerStatus.NoInternet:
                    lblGenericMessage1.Text = Languages.GetString("ManualDownloadNeedsInternet");
                    footer15.Sensitive = true;
                    EnableRegistrationButton(true);
                    break;
                // ManualFileExists shows the same success text as ManualDownloadSuccessful.
                // DoDownloadManual sets it for a manual that was downloaded and then opened in
                // this run.
                case DocUtils.ControllerStatus.ManualFileExists:
                    lblGenericMessage1.Text = Languages.GetString("ManualDownloadSucessful");
                    footer15.Sensitive = true;
                    EnableRegistrationButton(true);
                    break;
                case DocUtils.ControllerStatus.AdobeReaderNotFound:
                    lblGenericMessage1.Text = Languages.GetString("AdobeReaderRequired");
                    footer15.Sensitive = true;
                    EnableRegistrationButton(true);
                    break;
            }
            // The cursor goes back to the normal pointer on every wake-up, including the first one
            // while Busy. GdkWindow is null until the window is realized, hence the check.
            if (GdkWindow != null) GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
        }

        /// <summary>
        /// Starts one background manual fetch per click. The lock on manualLock keeps two clicks
        /// from interleaving while they replace threadNotifyManual and m_manualThread. Every
        /// exception thrown during setup is swallowed, so a failed start leaves no message.
        /// </summary>
        protected void OnBtnManualClicked(object sender, EventArgs e)
        {
            try
            {
                lock(manualLock) {
                  footer15.LabelFooterTitle = "";
                  footer15.ResetStatusControls();
                  // The Circle cursor marks the fetch as busy until ProcessManualResponse sets
                  // LeftPtr again.
                  if(GdkWindow != null) GdkWindow.Cursor = new Gdk.Cursor(CursorType.Circle);
                  ToggleControls(DocUtils.DRALARIAClickItem.FirmwareUpgrade);
                      // Busy is set before the first wake-up so that ProcessManualResponse falls
                      // through its switch and keeps the start message.
                      DockController.MainController.ManualDownloadStatus =
                          DocUtils.ControllerStatus.Busy; //Initiate thread processed message
                      // Must exist before the thread starts, because DoDownloadManual's finally
                      // block calls WakeupMain on this field. Creating it after Start could leave
                      // that call with a null or previous notifier.
                      threadNotifyManual = new Gtk.ThreadNotify(ProcessManualResponse);
                      // IsBackground lets the process exit even while a download is still running
                      // on this thread.
                      m_manualThread = new Thread(DoDownloadManual){IsBackground=true};
                      // Queues the first ProcessManualResponse run, which shows the start message
                      // while the worker runs.
                      threadNotifyManual.WakeupMain();
                      m_manualThread.Start();
                }
            }
            catch(Exception){}
        }

        /// <summary>
        /// Background worker that finds, fetches and opens the manual, then leaves its outcome in
        /// MainController.ManualDownloadStatus. The final status is chosen after the open attempts.
        /// An already present file that opened gives ManualDownloadSuccessful. Otherwise the status
        /// is ManualFileExists, and that covers a freshly downloaded file that opened. If nothing
        /// opened, the status becomes ManualDownloadError when Program.Online is set, or NoInternet
        /// when it is not. For example, an online run where the download succeeds and the file
        /// opens ends as ManualFileExists.
        /// </summary>
        public void DoDownloadManual()
        {
            Program.Log.Info("Inside OnBtnManualClicked in MainWindow...");
            EventProcessingService.GetManualModel uiManualModel = null;
            var bDownLoadOccurred = false;
            var bManualFileExist = false;
            // Stays true for the whole run and is cleared only in the finally block.
            Program.ManualBackGroundStarted = true;
                // This runs on the download thread: the widgets are changed on the GTK thread.
                Gtk.Application.Invoke(delegate { footer15.Sensitive = false; EnableRegistrationButton(false); });
            // The outer try turns an open failure (DALDENORDockException) or any other uncaught
            // error into a final status, and its finally block always re-enables the widgets and
            // wakes the GTK thread.
            try
            {
                var request = new EventProcessingService.GetManualRequest();
                var header = new EventProcessingService.RequestHeader();
                header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                request.Header = header;

                // Program.Language values 1, 2 and 3 become ManualVersion "00", "01" and "02". Any
                // other value leaves ManualVersion as the request object's default.
                switch (Program.Language)
                {
                    case 1:
                        request.ManualVersion = "00";
                        break;
                    case 2:
                        request.ManualVersion = "01";
                        break;
                    case 3:
                        request.ManualVersion = "02";
                        break;
                }

                // These defaults survive when the metadata lookup fails. An empty manualName then
                // fails IsInsideFolder, so nothing is opened and the final status becomes an error
                // or NoInternet.
                var manualName = string.Empty;
                var sourceDir = string.Empty;
                var manualLanguage = "00";
                var updateDate = string.Empty;

                // The proxy is created outside the inner try, so a failure here skips the lookup
                // and reaches the outer catch as ManualDownloadError.
                var client = DocUtils.GetServiceProxy();
                try
                {
                    // This is the model that is actually used. Online it is the service response
                    // after a round trip through XML; offline it is read back from the stored
                    // "APPUIManualObject" setting.
                    EventProcessingService.GetManualModel uiManualModel2 = null;
                    if (Program.Online)
                    {
                        var response = client.GetDeviceManual(request);
                        // A null response or null content leaves uiManualModel null.
                        // uiManualModel2 then stays null, and reading its fields below throws into
                        // the inner catch.
                        if (response != null && response.ResponseContent != null)
                        {
                            uiManualModel = (EventProcessingService.GetManualModel) response.ResponseContent;
                        }

                        if (uiManualModel != null)
                        {
                            // The model is turned into an XML string so that it can be stored as a
                            // setting and rebuilt later by the offline branch.
                            var xmlUiManualModel = ObjectCopier.SerializeToString(uiManualModel);
                            //remove header that comes from the client due to serialization
                            if (xmlUiManualModel != null)
                            {
                                // Only this exact declaration text is removed. A declaration with
                                // any other wording or encoding would stay in the stored string.
                                xmlUiManualModel = xmlUiManualModel.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                                // Written under the same "APPUIManualObject" key that the offline
                                // branch reads, so each successful online lookup refreshes what an
                                // offline run will use.
                                DocUtils.UpdateSQLLiteSetting("APPUIManualObject", xmlUiManualModel, Program.CurrentDevice,
                                    DocUtils.SettingTypeMasterID.Application);
                                //deserialize
                                uiManualModel2 = ObjectCopier.DeserializeFromString<EventProcessingService.GetManualModel>(xmlUiManualModel);
                                // Program.UIManualModel is only refreshed on the online path.
                                Program.UIManualModel = uiManualModel2;
                            }
                        }
                    }
                    else
                    {
                        // A provisional status only: the steps after the lookup always set the
                        // status again, or the outer catch does.
                        DockController.MainController.ManualDownloadStatus =
                            DocUtils.ControllerStatus.ManualDownloadSuccessful;

                        // If the setting is missing or cannot be deserialized, the failure ends up
                        // in the inner catch, either directly or through the null model below.
                        uiManualModel2 =
                            ObjectCopier.DeserializeFromString<EventProcessingService.GetManualModel>(
                                DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "APPUIManualObject"));
                    }

                    // Null fields fall back to "" for the name and URL and "00" for the language.
                    manualName = uiManualModel2.ManualName == null ? "" : uiManualModel2.ManualName == null ? "" : uiManualModel2.ManualName;
                    sourceDir = uiManualModel2.ManualURL == null ? "" : uiManualModel2.ManualURL == null ? "" : uiManualModel2.ManualURL;
                    manualLanguage = uiManualModel2.Language == null ? "00" : uiManualModel2.Language == null ? "00" : uiManualModel2.Language;
                    updateDate = uiManualModel2.UpdateDate.ToString();
                }
                catch (Exception ex1)
                {
                    // Any failure to get or read the model is logged and recorded in analytics,
                    // and execution continues with the empty defaults. With manualName still "",
                    // nothing opens, so the status becomes ManualFileExists and then
                    // ManualDownloadError or NoInternet, depending on Program.Online.
                    DockController.MainController.ManualDownloadStatus =
                        DocUtils.ControllerStatus.ManualDownloadSuccessful;
                    Program.Log.Debug("Internet or web service is down " + ex1.Message);
                    DocUtils.UpdateSQLLiteAnalytics(8, 11);
                }
                finally
                {
                }
                // The Manuals folder sits under the application base directory. The trailing
                // separator lets file names be appended by plain concatenation below.
                var manualFullDir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "Manuals" + System.IO.Path.DirectorySeparatorChar);
                //only create this folder if it doesn't already exist.
                if (!Directory.Exists(manualFullDir))
                {
                    Directory.CreateDirectory(manualFullDir);
                }

                var bLaunchManual = false;
                var localDestDir = manualFullDir;

                // Refuses any name that does not resolve to a file strictly inside the Manuals
                // folder, such as an empty name or one that climbs out with "..".
                if (!IsInsideFolder(localDestDir, manualName))
                {
                    Program.Log.Info("Manual name does not refer to a file in the manuals folder: " + manualName);
                }
                else if (File.Exists(localDestDir + manualName))
                {
                    // A manual that is already on disk is opened without downloading it again.
                    bManualFileExist = OpenManual(localDestDir, manualName);
                    DocUtils.UpdateSQLLiteAnalytics(8, 0);
                }
                else
                {
                    // Normally true after the CreateDirectory above; it is false only if the
                    // folder disappears in between.
                    if (Directory.Exists(localDestDir))
                    {   
                        // The File.Exists alternative still opens a file that is present even
                        // though DownloadManual returned false.
                        if (DownloadManual(localDestDir + manualName, sourceDir) || File.Exists(localDestDir + manualName))
                        {
                            bDownLoadOccurred = OpenManual(localDestDir, manualName);
                        }
                    }
                }

                // bDownLoadOccurred does not pick between these two branches: a fresh download
                // that opened lands in the else branch as ManualFileExists.
                if (bManualFileExist)
                {
                    DockController.MainController.ManualDownloadStatus =
                        DocUtils.ControllerStatus.ManualDownloadSuccessful;
                    DocUtils.UpdateSQLLiteAnalytics(8, 0);
                }
                else
                {
                    DockController.MainController.ManualDownloadStatus = DocUtils.ControllerStatus.ManualFileExists;
                    DocUtils.UpdateSQLLiteAnalytics(8, 0);
                }
                // Neither path opened a file. The choice between error and NoInternet reads
                // Program.Online now, and DownloadManual may have set it to false during this run.
                if (!bDownLoadOccurred && !bManualFileExist)
                {
                    if (Program.Online)
                    {
                        DockController.MainController.ManualDownloadStatus =
                            DocUtils.ControllerStatus.ManualDownloadError;
                        DocUtils.UpdateSQLLiteAnalytics(8, 9);
                    }
                    else
                    {
                        DockController.MainController.ManualDownloadStatus = DocUtils.ControllerStatus.NoInternet;
                        DocUtils.UpdateSQLLiteAnalytics(8, 2);
                    }
                }
            }
            catch (DALDENORDockException adobeReaderNotFound)
            {
                // Reached when OpenManual fails to launch the file. The message box is shown from
                // this background thread, and the status tells ProcessManualResponse to show the
                // same text.
                MessageBox.Show(Languages.GetString("AdobeReaderRequired"));
                DocUtils.UpdateSQLLiteAnalytics(8, 10);
                DockController.MainController.ManualDownloadStatus = DocUtils.ControllerStatus.AdobeReaderNotFound;
                DALDENORLogger.Log(DocUtils.LogPosition.PriteVik,
                    adobeReaderNotFound.Message != null ? adobeReaderNotFound.Message : "Adobe reader not found.",
                    EventProcessingService.DALDENORLogType.Info);
            }
            catch (Exception ex)
            {
                // Any other failure, including one from building the request or the proxy, ends as
                // ManualDownloadError.
                DockController.MainController.ManualDownloadStatus =
                    DocUtils.ControllerStatus.ManualDownloadError;
                DocUtils.UpdateSQLLiteAnalytics(8, 9);
                DALDENORLogger.Log(DocUtils.LogPosition.PriteVik, ex.Message != null ? ex.Message : "Manual download failed.",
                    EventProcessingService.DALDENORLogType.Info);
            }
            finally
            {
                // Runs on success and on failure: it clears the background flag, re-enables the
                // widgets through Application.Invoke so they change on the GTK thread, and wakes
                // ProcessManualResponse to show the final status.
                Program.ManualBackGroundStarted = false;
                Gtk.Application.Invoke(delegate { footer15.Sensitive = true; EnableRegistrationButton(true); });
                threadNotifyManual.WakeupMain();
            }
        }
        /// <summary>
        /// Resolves baseDir plus name to a full path and accepts it only if it lies strictly below
        /// the base. For example, base "/app/Manuals/" with "guide.pdf" gives
        /// "/app/Manuals/guide.pdf", which is longer and starts with the base, so the result is
        /// true. "../x.pdf" gives "/app/x.pdf", which is false. A name that resolves to the folder
        /// itself fails the length check. The ordinal comparison is case-sensitive, so a path
        /// differing only in letter case from the base does not match.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            var fullBase = System.IO.Path.GetFullPath(baseDir);
            // The trailing separator stops a sibling such as "/app/ManualsOld/x" from passing the
            // prefix test against "/app/Manuals".
            if (!fullBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                fullBase += System.IO.Path.DirectorySeparatorChar;
            var fullPath = System.IO.Path.GetFullPath(fullBase + name);
            return fullPath.Length > fullBase.Length &&
                   fullPath.StartsWith(fullBase, StringComparison.Ordinal);
        }

	    /// <summary>
	    /// attempts to open manual
        /// </summary>
	    /// <param name="manualFullDir"></param>
        private bool OpenManual(string manualFullDir, string manualName)
        {
            // Returns true whenever it returns at all; a launch failure surfaces as an exception,
            // never as false.
            var result = false;
            try
            {
                // On Windows the file path itself is started. Elsewhere the path is wrapped in
                // single quotes and passed as the argument to the "open" command.
                if (Program.IsWindows)
		            System.Diagnostics.Process.Start(manualFullDir + manualName); 
                else
                    System.Diagnostics.Process.Start("open", "'" + manualFullDir + manualName + "'");
                
		result = true;
            }
            catch (Exception ex)
            {
               // Every launch failure becomes a DALDENORDockException, which DoDownloadManual
               // catches to set the AdobeReaderNotFound status and show a message. Only the caught
               // exception's InnerException is passed on.
               throw new DALDENORDockException("Adobe not found", ex.InnerException);
            }
            return result;
        }

		/// <summary>
		/// Download the manual file for this product version (ie. this dock)
		/// </summary>
		protected bool DownloadManual(string ExePath,string DownloadManualsXMLURL)
		{
            // Returns true only when the destination file exists after the first download or the
            // single retry. The offline branch and any exception both return false.
            var bResults = false;
			try
		    {
                // The connection check is made here, independently of Program.Online.
                if (DownLoader.HaveInternetConnection())
		        {
					Program.Log.Info("DownloadManualsXML(). Online == TRUE");
                    // Downloads from the URL (second parameter) to the destination path (first
                    // parameter).
                    HTTPUtil.DownloadFile(DownloadManualsXMLURL, ExePath);
                    if (!File.Exists(ExePath))
                    {
                        Program.Log.Info("Failed to download file. Retrying...");
                        //if for some reason the file download fails, we retry, if still fails, we cannot download the file
                        HTTPUtil.DownloadFile(DownloadManualsXMLURL, ExePath);
                        // The half-second pause comes after the retry and before the existence
                        // check, giving the file time to appear.
                        Thread.Sleep(500);
                        //check if file was downloaded
                        if (File.Exists(ExePath))
                        {
                            Program.Log.Info("Successfully completed Manuals.xml download: " + DownloadManualsXMLURL + " on second attempt.");
                            bResults = true;
                        }
                        else
                        {
                            Program.Log.Info("Second attempt to download file failed. Cannot download file: " + ExePath);
                        }
                    }
                    else
                    {
                        Program.Log.Info("Successfully completed Manuals.xml download: " + DownloadManualsXMLURL + " on first attempt.");
                        bResults = true;
                    }
                }
				else
                {
                    // In this branch the existence check is made on the URL argument and is only
                    // logged; the result stays false either way.
                    Program.Log.Info("DownloadManualsXML(). Online == FALSE. Check if file already downloaded during previous session.");
                    if (!File.Exists(DownloadManualsXMLURL))
                    {
						Program.Log.Info("Dock PC is offline and Manuals.xml does not exist.");
                    }
                    else
                    {
						Program.Log.Info("DownloadManualsXML(). Online == FALSE. File found from previous session. ");
                    }
                    // This clears the global online flag, which DoDownloadManual then reads to
                    // report NoInternet rather than ManualDownloadError.
                    Program.Online = false;
                
                }
			}
			catch (Exception ex)
			{
				Program.Log.Error("DownloadManualsXML() failed " + ex.Message);
			}
            return bResults;
		}
	    


        ///<summary>
        ///Handles a drive arriving on a Mac. It waits for the device files to show up, warns when a device
        ///is already connected and otherwise refreshes the dock for the newly connected device.
        ///</summary>
        private void OnMacDriveArrived(object sender, FileSystemEventArgs e)
        {
            // Set only if the arriving drive passes IsCalvoRaDevice within the retry window below.
            var bIsCalvoRaDevice = false;

            if (e != null && e.FullPath != null)
            {
                // Checks up to six times and sleeps one second after each miss, so a drive whose
                // files never appear blocks this handler for about six seconds.
                for (var iCtr = 0; iCtr < 6; iCtr++)		// retries six times
                {
                    // Besides returning a result, IsCalvoRaDevice sets Program.CalvoRaDevice and
                    // Program.CalvoRaMapsDevice.
                    if (IsCalvoRaDevice(e.FullPath + System.IO.Path.DirectorySeparatorChar))
                    {
                        bIsCalvoRaDevice = true;
                        Program.Log.Info("Mac Drive Arrived " + iCtr);
                        break;
                    }
				
                    Thread.Sleep(1000);
                }
            }
				
            if (bIsCalvoRaDevice)
            {
                var devicePath = e.FullPath + System.IO.Path.DirectorySeparatorChar;
                // Any ID file on the new drive clears DeviceAlreadyConnected, so the check further
                // down runs only for a drive recognised by its maps folder alone. For such a
                // drive, a true flag is consumed silently.
                if (File.Exists(devicePath + Properties.Settings.Default.NaviDeviceIDFile) ||
                    File.Exists(devicePath + Properties.Settings.Default.RVNDDeviceIDFile) ||
                    File.Exists(devicePath + Properties.Settings.Default.PNDDeviceIDFile))
                    DeviceAlreadyConnected = false;

                // This block runs only while a device is already connected; the arriving drive is
                // then treated as a second device or an SD card.
                if (Program.IsDeviceConnected)
                {
                    // The current device needs a separate SD card for map updates, so the arriving
                    // drive is either another device with ID files, which gets a warning, or is
                    // recorded as that SD card. Both cases stop here.
                    if (Program.CurrentDevice != null && Program.CurrentDevice.RequiresSDCardforMapUpdate &&
                        !Program.CurrentDevice.Type.RequiresSDCard)
                    {
                        if (File.Exists(devicePath + Properties.Settings.Default.NaviDeviceIDFile) ||
                            File.Exists(devicePath + Properties.Settings.Default.RVNDDeviceIDFile) ||
                            File.Exists(devicePath + Properties.Settings.Default.PNDDeviceIDFile))
                        {
                            // The dialog is created inside Application.Invoke so that the GTK
                            // widgets are built on the GTK main thread.
                            Application.Invoke(delegate(object o, EventArgs args)
                            {
                                var dialog = new DockDialog((Gtk.Window) null);
                                dialog.ShowMessageFromKey("LblDeviceAlreadyConnected");
                            });
                        }
                        else
                            Program.CurrentDevice.DriveSDCard = e.FullPath;
                        return;
                    }

                    if (DeviceAlreadyConnected)
                    {
                        DeviceAlreadyConnected = false;
                        return;
                    }

                    if (File.Exists(devicePath + Properties.Settings.Default.NaviDeviceIDFile) ||
                        File.Exists(devicePath + Properties.Settings.Default.RVNDDeviceIDFile) ||
                        File.Exists(devicePath + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        // The flag is raised so that a later arrival of a drive recognised only by
                        // its maps folder returns quietly at the check above instead of warning
                        // again.
                        DeviceAlreadyConnected = true;
                        Application.Invoke(delegate(object o, EventArgs args)
                        {
                            var dialog = new DockDialog((Gtk.Window) null);
                            dialog.ShowMessageFromKey("LblDeviceAlreadyConnected");
                        });
                        return;
                    }
                }

                DALDENORLogger.Log(DocUtils.LogPosition.DriveDetector,
                    string.Format("MAC drive detected "), EventProcessingService.DALDENORLogType.Info);
                // The cached manifest is dropped so that nothing from the previous device carries
                // over.
                Controller.Manifest = null;
			
                Program.IsDeviceConnected = true;
                // The current device is cleared here, so the LastDockDate setting below is written
                // and read with a null device.
                Program.CurrentDevice = null;

                Program.Online = DownLoader.HaveInternetConnection();
            
                // Writes the current time as "yyyy-MM-dd HH:mm:ss" and reads it back. An empty
                // read keeps DateTime.Now, and a value TryParse rejects leaves DateTime.MinValue.
                DocUtils.UpdateSQLLiteSetting("LastDockDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}",DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Security);

				var dateNow = DateTime.Now;
				var strLastDockDate = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "LastDockDate");
				if (!string.IsNullOrEmpty(strLastDockDate))
				{
					DateTime.TryParse(strLastDockDate, out dateNow);
				}
				Program.LastDockDate = dateNow;

                //Check that we are not in the middle of uploading/downloading before we refresh
                if (Program.IsAppHidden == false)
                {
                    // A running download only gets its header updated, a busy app is restarted
                    // through the launcher, and otherwise the connect form is shown.
                    if (Program.DoingDownload)
                        UpdateHeader();
                    else if (Program.IsAppBusy)
                    {
                        // The launcher gets "/restart" followed by this process's id, for example
                        // "/restart 4321".
                        DocUtils.RestartDock("PriteVikLauncher", "/restart " +  System.Diagnostics.Process.GetCurrentProcess().Id);
                    }
                    else
                    {
                        // The flag brackets only the queuing of the delegate: Application.Invoke
                        // returns without waiting for it to run.
                        bMacDeviceConnectDisconnect = true;
                        Application.Invoke(delegate(object o, EventArgs args)
                        {
                            MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                            Deiconify();
                            RefreshBanner = true; //Force Banner Message update
                            GetBannersOrXiteMessage();
                        });
                        bMacDeviceConnectDisconnect = false;
                    }
                }
                else
                {
                    // While the app is hidden, the connect form is shown whether or not a download
                    // or busy state is active.
                    bMacDeviceConnectDisconnect = true;
                    Application.Invoke(delegate(object o, EventArgs args)
                    {
                        MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                        Deiconify();
                        RefreshBanner = true; //Force Banner Message update
                        GetBannersOrXiteMessage();
                    });
                    bMacDeviceConnectDisconnect = false;
                }
            }
			
            else
            {
                // A drive that is not a device becomes the current device's SD card when that
                // device needs a separate card for map updates.
                if (Program.CurrentDevice != null && Program.CurrentDevice.RequiresSDCardforMapUpdate && !Program.CurrentDevice.Type.RequiresSDCard)
                    Program.CurrentDevice.DriveSDCard = e.FullPath;
            }
        }

        /// <summary>
        /// Checks the current device's drive for any of the three ID files. On Windows the drive
        /// letter becomes a root such as "E:\". Elsewhere DriveLetter is prefixed directly, so it
        /// must already end with a separator. Any exception, including the one thrown when
        /// CurrentDevice is null, is logged and gives false.
        /// </summary>
        private bool IsCalvoRaDeviceConnected()
        {
            var bResults = false;
			
			try
			{
                if (Program.IsWindows)
                {
                    if (File.Exists(Program.CurrentDevice.DriveLetter + ":\\" + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        bResults = true;
                    }
                    else if (File.Exists(Program.CurrentDevice.DriveLetter + ":\\" + Properties.Settings.Default.RVNDDeviceIDFile))
                    {
                        bResults = true;
                    }
                    else if (File.Exists(Program.CurrentDevice.DriveLetter + ":\\" + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        bResults = true;
                    }
                }
                else
                {
                    if (File.Exists(Program.CurrentDevice.DriveLetter + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        bResults = true;
                    }
                    else if (File.Exists(Program.CurrentDevice.DriveLetter + Properties.Settings.Default.RVNDDeviceIDFile))
                    {
                        bResults = true;
                    }
                    else if (File.Exists(Program.CurrentDevice.DriveLetter + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        bResults = true;
                    }

                }
			}
			catch ( Exception ex)
			{
				Program.Log.Debug("IsCalvoRaDeviceConnected  : " + ex.Message);
			}
            return bResults;
        }
        
        /// <summary>
        /// This function will detect whether the drive that has just arrived is one that belongs to a
        /// Navigator by looking for files or folders that should exist only on Navigators
        /// </summary>
        private bool IsCalvoRaDevice(string drive)
        {
            bool result = false;
            Program.CalvoRaDevice = false;
            Program.CalvoRaMapsDevice = true;
            
            if ( File.Exists( drive + Properties.Settings.Default.NaviDeviceIDFile ) )
            {
                Program.CalvoRaDevice = true;
            }
            else if (File.Exists(drive + Properties.Settings.Default.RVNDDeviceIDFile))
            {
                Program.CalvoRaDevice = true;
            }
            else if (File.Exists(drive + Properties.Settings.Default.PNDDeviceIDFile))
            {
                Program.CalvoRaDevice = true;
            }
            else if ( Directory.Exists( drive + Properties.Settings.Default.NaviMapsDirectory ) )
            {
                Program.CalvoRaMapsDevice = true;
                Program.CalvoRaDevice = true;
            }
           
            result = Program.CalvoRaDevice;

            return result;
        }


        /// <summary>
        /// Handles a drive being removed on a Mac. It waits until the device is no longer present,
        /// clears the SD card drive if that was the one removed and refreshes the dock.
        /// </summary>
        private void OnMacDriveRemoved(object sender, FileSystemEventArgs e)
        {
            var bIsCalvoRaDevice = false;

            // Waits up to six seconds for the current device's ID files to disappear. If
            // CurrentDevice is null, IsCalvoRaDeviceConnected returns false at once, so the drive
            // counts as removed on the first pass.
            for (var iCtr = 0; iCtr < 6; iCtr++)
            {
                if (!IsCalvoRaDeviceConnected())
                {
                    bIsCalvoRaDevice = true;
                    Program.Log.Info("Mac Drive Removed " + iCtr);
                    break;
                }
					
                Thread.Sleep(1000);
            }

			//If the device drive removed was our sdcard, then we can proceed to set it as blank
			var NaviSDCardDrive = e.FullPath + System.IO.Path.DirectorySeparatorChar;
			// The stored SD card path is cleared only when it equals the removed path plus a
			// separator, character for character. This runs whether or not the device itself was
			// removed.
			if ( Program.CurrentDevice != null && Program.CurrentDevice.DriveSDCard == NaviSDCardDrive ) 
				Program.CurrentDevice.DriveSDCard = "";
			
            // Only a confirmed device removal marks the device disconnected and refreshes the
            // window. When the app is hidden, nothing is shown.
            if (bIsCalvoRaDevice)
            {
                DALDENORLogger.Log(DocUtils.LogPosition.DriveDetector,
                        string.Format("MAC drive removed "), EventProcessingService.DALDENORLogType.Info);
                Program.IsDeviceConnected = false;

                Program.Online = DownLoader.HaveInternetConnection();

                if (Program.IsAppHidden == false)
                {
                    if (Program.DoingDownload)
                        UpdateHeader();
                    else if (Program.IsAppBusy)
                    {
                        DocUtils.RestartDock("PriteVikLauncher", "/restart " + System.Diagnostics.Process.GetCurrentProcess().Id);
                    }
                    else
                    {
                        bMacDeviceConnectDisconnect = true;
                        Application.Invoke(delegate(object o, EventArgs args)
                        {
                            MainClass.ShowForm(DocUtils.ShowFormEvent.Cancel);
                            Deiconify();
                        });
                        bMacDeviceConnectDisconnect = false;
                    }
                }
            }
        }


        private void OnWindowsDriveArrived(object sender, DriveDetectorEventArgs e)
        {
			Program.Log.Info("In Drive Arrived\n");
            if (e != null && e.Drive != null)
            {
                // e.Drive is passed without an added separator here, while the ID file checks
                // below do add one.
                if (IsCalvoRaDevice(e.Drive))
                {
                    var devicePath = e.Drive + System.IO.Path.DirectorySeparatorChar;
                    // Same rule as on Mac: an ID file clears DeviceAlreadyConnected, so only a
                    // drive recognised by its maps folder alone can be suppressed by a flag that
                    // is already set.
                    if (File.Exists(devicePath + Properties.Settings.Default.NaviDeviceIDFile) ||
                        File.Exists(devicePath + Properties.Settings.Default.RVNDDeviceIDFile) ||
                        File.Exists(devicePath + Properties.Settings.Default.PNDDeviceIDFile))
                        DeviceAlreadyConnected = false;

                    if (Program.IsDeviceConnected)
                    {
                        if (DeviceAlreadyConnected)
                        {
                            DeviceAlreadyConnected = false;
                            return;
                        }

                        if (File.Exists(devicePath + Properties.Settings.Default.NaviDeviceIDFile) ||
                            File.Exists(devicePath + Properties.Settings.Default.RVNDDeviceIDFile) ||
                            File.Exists(devicePath + Properties.Settings.Default.PNDDeviceIDFile))
                        {
                            // Unlike the Mac handler, the dialog is created and shown directly,
                            // without Application.Invoke.
                            var dialog = new DockDialog((Gtk.Window) null);
                            DeviceAlreadyConnected = true;
                            dialog.ShowMessageFromKey("LblDeviceAlreadyConnected");
                            return;
                        }
                    }

                    Program.Log.Info("Is RM Device");
                
                    // A newly recognised device clears any earlier pairing cancellation.
                    Program.HD100CancelPairing = false;
                    
			        //Reset the manifest list when a new device arrives
			        Controller.Manifest = null;
					
                    DALDENORLogger.Log(DocUtils.LogPosition.DriveDetector,
                        string.Format("windows drive detected "), EventProcessingService.DALDENORLogType.Info);
                    //Now check whether the request is a result of a Pairing request or the one that follows a pairing request which indicates the devices needs or required registration
                    //by doing this, we avoid showing the dock when the drive is attached but the dock is not in use
                    
                    var sPairingStatus = DocUtils.GetSQLLiteSettingValue(null,"Pairing");
                    // While the "Pairing" setting is "NeedsPairing" or "NeedsRepairing", only a
                    // drive with a "NaviMaps" folder marks the device as connected. Any other
                    // detected drive only updates the dock date and banner below.
                    if ( sPairingStatus.Equals("NeedsPairing") || sPairingStatus.Equals("NeedsRepairing") )
                    {
                        if ( Directory.Exists(e.Drive + System.IO.Path.DirectorySeparatorChar + "NaviMaps" ) )
                        {
                            //device not paired yet
                            Program.IsDeviceConnected = true;
                            Program.CurrentDevice = null;

                            Program.Online = DownLoader.HaveInternetConnection();
                        }
                        
                    }
                    else
                    {
                        Program.IsDeviceConnected = true;
                        Program.CurrentDevice = null;

                        Program.Online = DownLoader.HaveInternetConnection();

                    }
					
                    // Same date routine as the Mac handler; the current device may be null here.
                    DocUtils.UpdateSQLLiteSetting("LastDockDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}",DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Security);
					var dateNow = DateTime.Now;
					var strLastDockDate = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "LastDockDate");
					if (!string.IsNullOrEmpty(strLastDockDate))
					{
						DateTime.TryParse(strLastDockDate, out dateNow);
					}
					Program.LastDockDate = dateNow;

                    //Check that we are not in the middle of uploading/downloading before we refresh
                    if (Program.IsAppHidden == false)
                    {
                        if (Program.DoingDownload)
                            UpdateHeader();
                        else if (Program.IsAppBusy)
                        {
                            DocUtils.RestartDock("PriteVikLauncher", "/restart " + System.Diagnostics.Process.GetCurrentProcess().Id);
                        }
                        else
                        {
                            //HD100 can have two devices connected
                            if (sPairingStatus.Equals("NeedsPairing") || sPairingStatus.Equals("NeedsRepairing"))
                            {
                                // The connect form follows the same pairing gate, so a drive
                                // without "NaviMaps" is not shown while pairing is pending.
                                if (Directory.Exists(e.Drive + System.IO.Path.DirectorySeparatorChar + "NaviMaps"))
                                {
                                    MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                                    Deiconify();
                                }
                            }
                            else
                            {
                                MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                                Deiconify();
                            }
                        }
                    }
                    else
                    {
                        // When the app is hidden, the same pairing gate decides whether the
                        // connect form appears.
                        if (sPairingStatus.Equals("NeedsPairing") || sPairingStatus.Equals("NeedsRepairing"))
                        {
                            if (Directory.Exists(e.Drive + System.IO.Path.DirectorySeparatorChar + "NaviMaps"))
                            {
                                MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                                Deiconify();
                            }
                        }
                        else
                        {
                            MainClass.ShowForm(DocUtils.ShowFormEvent.Connect);
                            Deiconify();
                        }
                    }
                    
                    // Runs for every recognised drive, including one held back by the pairing
                    // gate.
                    RefreshBanner = true;//Force Banner Message update
                    GetBannersOrXiteMessage();
                }
            }
        }

        /// <summary>
        /// Acts only when the current device's ID files are gone. If CurrentDevice is null, the
        /// check returns false, so this branch runs as well.
        /// </summary>
        private void OnWindowsDriveRemoved(object sender, DriveDetectorEventArgs e)
        {
            if (! IsCalvoRaDeviceConnected())
            {
                // At most one WinForms form is disposed per removal, because each match breaks out
                // of the loop. For an HD100 device the first web browser or truck stop form in
                // OpenForms is closed; otherwise only a truck stop form is.
                if (Program.IsHD100Device)
                {
                    var openForms = System.Windows.Forms.Application.OpenForms;
                    foreach (var win in openForms)
                    {
                        var myForm = (Form) win;

                        if (myForm.Name.Equals("FormWebBrowser") && myForm.ProductName.Equals("PriteVik"))
                        {
                            WebBrowserform.KeepDockAlive();
                            // DisconnectHD100 is set only when the web browser form is the one
                            // closed.
                            DisconnectHD100 = true;
                            myForm.Dispose();
                            break;
                        }
                        if (myForm.Name.Equals("FormRMTruckStop") && myForm.ProductName.Equals("PriteVik"))
                        {
                            RMTruckStopForm.KeepDockAlive();
                            myForm.Dispose();
                            break;
                        }
                    }
                }
                else
                {
                    var openForms = System.Windows.Forms.Application.OpenForms;
                    foreach (var win in openForms)
                    {
                        var myForm = (Form) win;
                        if (myForm.Name.Equals("FormRMTruckStop") && myForm.ProductName.Equals("PriteVik"))
                        {
                            RMTruckStopForm.KeepDockAlive();
                            myForm.Dispose();
                            break;
                        }
                    }
                }
                // An HD100 update that is in progress when its drive is removed is stopped: the
                // workflow status is recorded, the update thread is aborted, the stored
                // LastWorkFlowStatus goes back to NoStatus, and the update is postponed.
                if (Program.ActivatingHD100)
                {
                    if (Program.DoingHD100Updates)
                    {
                        Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.UserClosedRMTruckStopDueToDeviceRemove;
                        
                        if (Program.UpdateThread != null)
                            Program.UpdateThread.Abort();
							
                        DocUtils.UpdateSQLLiteSecurity("LastWorkFlowStatus", DocUtils.WorkflowStatus.NoStatus.ToString(),
                                    Program.CurrentDevice);

                        PostPoneHD100Update();
                                    
                    }

                }
                DALDENORLogger.Log(DocUtils.LogPosition.DriveDetector,
                        string.Format("Windows drive removed "), EventProcessingService.DALDENORLogType.Info);
                Program.IsDeviceConnected = false;

                Program.Online = DownLoader.HaveInternetConnection();
                
                if (Program.IsAppHidden == false)
                {
                    // HD100 updates are included here as well, so an interrupted update only
                    // refreshes the header rather than restarting the dock or showing the cancel
                    // form.
                    if (Program.DoingDownload || Program.DoingHD100Updates)
                        UpdateHeader();
                    else if (Program.IsAppBusy)
                    {
                        DocUtils.RestartDock("PriteVikLauncher", "/restart " +  System.Diagnostics.Process.GetCurrentProcess().Id);
                    }
                    else
                    {
                        MainClass.ShowForm(DocUtils.ShowFormEvent.Cancel);
                        Deiconify();
                    }
                }
            }
        }

	    protected string ManualDate
	    {
	        get { return s; }
	        set { s = value; }
	    }

        #region Sending Log

	    protected void OnBtnConfirmSendLogClicked(object sender, EventArgs e)
	    {
	        
	    }
      
	    #endregion
    }
}
