/*
 * Handles the main window's developer debug menu, its redirect from the current screen, and the
 * way the update button and labels show the update state. A right-click opens the debug menu, but
 * only while a HOSTS file sits in the cache folder; its items open folders or logs, clear caches,
 * or remove device records on the server. The update methods read and write shared flags on
 * Program and Controller (Online, DeviceUpdatesAvailable, UpdateCheckCompleted, UpdateStatus).
 * DoCheckUpdates calls DoCheckManifest to set these flags, and EnableDisableUpdate and
 * SetUpdateImageAndLabel then turn them into the button image, its sensitivity and the label
 * texts. CheckInternetAvailability and HandleInternetToggled react to connectivity changes with a
 * tray balloon and a mode switch.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Mono.Unix;
using Gtk;
using DockLib;
using static DockLib.DocUtils;
using DockLib.EventProcessingService;

namespace PriteVik
{
public partial class MainWindow : PriteVik.BaseWindow
{

    /// <summary>
    /// Picks the screen to return to by trying each condition in order, and the first match wins.
    /// For example, CurrentWindow "HD100Account" shows HD100ForgotPassword, and
    /// "HD100ForgotPassword" shows HD100Pinging. The export branch needs both export flags and a
    /// CurrentWindow of "SMB" or "Fuel". Any help sub-page goes back to ProductHelp, ManageDevices
    /// goes to HD100Export, and anything else goes Home.
    /// </summary>
    public override void ModelEventRedirectToHome()
    {

        // UIAccessControl is checked for null before its flags are read. The later
        // SecondaryCurrentClick branches do not depend on it.
        if (Program.UIAccessControl != null && Program.UIAccessControl.IsExportStateMileageEnable && Program.UIAccessControl.IsExportFuelLogEnable && (Program.CurrentWindow.Equals("SMB") || Program.CurrentWindow.Equals("Fuel")))
        {
            ProcessHideShow(DRALARIAClickItem.HD100Export);
        }
        else if (Program.UIAccessControl != null && Program.CurrentWindow.Equals("HD100ForgotPassword"))
        {
            ProcessHideShow(DRALARIAClickItem.HD100Pinging);
        }
        else if (Program.UIAccessControl != null && Program.CurrentWindow.Equals("HD100Account"))
        {
            ProcessHideShow(DRALARIAClickItem.HD100ForgotPassword);
        }
        else if (Program.SecondaryCurrentClick == DRALARIAClickItem.ABP || Program.SecondaryCurrentClick == DRALARIAClickItem.RemoteRetriever ||
            Program.SecondaryCurrentClick == DRALARIAClickItem.DrariNo || Program.SecondaryCurrentClick == DRALARIAClickItem.Reports ||
            Program.SecondaryCurrentClick == DRALARIAClickItem.HowTo || Program.SecondaryCurrentClick == DRALARIAClickItem.QuickReference ||
            Program.SecondaryCurrentClick == DRALARIAClickItem.SeeAlso || Program.SecondaryCurrentClick == DRALARIAClickItem.Settings)
        {
            ProcessHideShow(DRALARIAClickItem.ProductHelp);
        }
        else if (Program.SecondaryCurrentClick == DRALARIAClickItem.ManageDevices)
        {
            ProcessHideShow(DRALARIAClickItem.HD100Export);
        }
        else
        {
            ProcessHideShow(DRALARIAClickItem.Home);
        }
    }

    public override void ModelEventUpdateHeader()
    {
        // Passes straight through to the header widget so that it refreshes its content.
        headerMainWindow.UpdateHeader();
    }

    protected void OnBtnDrariNoClicked(object sender, EventArgs e)
    {
        // Sizes the form 50 pixels shorter than the configured window height. Initialize runs
        // before VBOXMain is resized, so the inner box is set after the form has built its layout.
        PriteVik.FormDrariNoNew1 form = new PriteVik.FormDrariNoNew1();
        form.HeightRequest = DRALARIAScreenConfig.WindowHeightRequest - 50;
        form.WidthRequest =  DRALARIAScreenConfig.WindowWidthRequest;
        form.Initialize();
        form.VBOXMain.HeightRequest = BodyEventBox.HeightRequest;
        // The main window is made insensitive while the form is open. The Destroyed handler is the
        // hook that runs when the form closes.
        form.Destroyed += new EventHandler(HandleFormChildDestroyed);
        this.Sensitive = false;
        form.WindowPosition = Gtk.WindowPosition.CenterAlways;
        form.Show();
    }

    
    /// <summary>
    /// Returns a fixed 96 and never queries the display.
    /// </summary>
    public float GetDPI()
    {
        float dpi = 96;
        return dpi;
    }


    protected void OnButtonPressEvent(object o, ButtonPressEventArgs args)
    {
        // The debug menu shows only for a right mouse button (button 3), and only while a file
        // named HOSTS exists directly under the cache path. Every other click is ignored here.
        if (File.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "HOSTS") &&
            args.Event.Button == 3)
        {
            Menu mnu = new Menu();
            MenuItem mi = new MenuItem("Debug");
            mi.Activated += new EventHandler(OnDebugMenuActivated);
            mnu.Add(mi);
            mnu.ShowAll();
            mnu.Popup();
        }

    }
    
    /// <summary>
    /// Builds a new popup of eight debug actions each time it is activated. Each item is wired to
    /// one of the handlers below.
    /// </summary>
    protected void OnDebugMenuActivated(object sender, EventArgs e)
    {
        Menu mnu = new Menu();
        MenuItem mi = new MenuItem("View Cache");
        mi.Activated += new EventHandler(OnViewCache);
        mnu.Add(mi);
        mi = new MenuItem("Clear Component Cache");
        mi.Activated += new EventHandler(OnClearComponentCache);
        mnu.Add(mi);
        mi = new MenuItem("Clear Device Cache");
        mi.Activated += new EventHandler(OnClearDeviceCache);
        mnu.Add(mi);
        mi = new MenuItem("Determine Product ID");
        mi.Activated += new EventHandler(OnDetermineProductID);
        mnu.Add(mi);
        mi = new MenuItem("Show Backups");
        mi.Activated += new EventHandler(OnShowBackups);
        mnu.Add(mi);
        mi = new MenuItem("Show Logs");
        mi.Activated += new EventHandler(OnShowLogs);
        mnu.Add(mi);
        mi = new MenuItem("Show Current Log");
        mi.Activated += new EventHandler(OnShowCurrentLog);
        mnu.Add(mi);
        mi = new MenuItem("Remove Device Records");
        mi.Activated += new EventHandler(OnRemoveDeviceRecords);
        mnu.Add(mi);
        mnu.ShowAll();
        mnu.Popup();
    }
    
    protected void OnViewCache(object sender, EventArgs e)
    {
        // Opens the folder with Explorer on Windows and with the "open" command on every other
        // platform.
        if (Program.IsWindows)
            Process.Start("explorer.exe", Program.CachePath);
        else
            Process.Start("open", Program.CachePath);
    }
    
    /// <summary>
    /// Asks for a Yes/No confirmation first. The result starts as Cancel, so any answer other than
    /// Yes deletes nothing.
    /// </summary>
    protected void OnClearComponentCache(object sender, EventArgs e)
    {
        DockLib.DockDialog dialog = new DockLib.DockDialog(null);
        DockLib.DocUtils.DialogResult res = DockLib.DocUtils.DialogResult.Cancel;
        res = dialog.ShowMessage("Clear Devices", 
            "Are You Sure You Want to Delete Component Cache?",
            DockLib.DocUtils.MessageBoxButtons.YesNo);
        // Nothing happens if the ComponentCache folder does not exist.
        if (res == DockLib.DocUtils.DialogResult.Yes && Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ComponentCache"))
        {
            try
            {
                // Only subdirectories are deleted, each one recursively. Files that sit directly
                // in ComponentCache stay.
                DirectoryInfo di = new DirectoryInfo(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ComponentCache");
                DirectoryInfo[] dirs = di.GetDirectories();
                foreach (DirectoryInfo diSub in dirs)
                    diSub.Delete(true);
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so the folders after the failing one remain. The
                // error is logged rather than shown to the user.
                DALDENORLogger.Log(DockLib.DocUtils.LogPosition.Info, ex.Message != null ? ex.Message : "Clear cache", DockLib.EventProcessingService.DALDENORLogType.Error);
            }
        }
        
    }
    
    /// <summary>
    /// After confirmation, deletes each known device's CacheRoot folder recursively. Folders that
    /// do not exist are skipped.
    /// </summary>
    protected void OnClearDeviceCache(object sender, EventArgs e)
    {
        DockLib.DockDialog dialog = new DockLib.DockDialog(null);
        DockLib.DocUtils.DialogResult res = DockLib.DocUtils.DialogResult.Cancel;
        res = dialog.ShowMessage("Clear Device Caches", 
            "Are You Sure You Want to Delete Device Caches?",
            DockLib.DocUtils.MessageBoxButtons.YesNo);
        if (res == DockLib.DocUtils.DialogResult.Yes)
        {
            // There is no try/catch here. A failing delete throws out of the handler and leaves
            // the remaining devices' caches in place.
            foreach(RMDevice device in m_RMDevices.Values)
            {
                if (Directory.Exists(device.CacheRoot))
                    Directory.Delete(device.CacheRoot, true);
            }
        }
        
    }
    
    protected void OnShowCurrentLog(object sender, EventArgs e)
    {
        // Opens pritevik.log in the log folder, using Notepad on Windows and "open" elsewhere.
        if (Program.IsWindows)
            Process.Start("notepad.exe", Program.LogPath + System.IO.Path.DirectorySeparatorChar + "pritevik.log");
        else
            Process.Start("open", Program.LogPath + System.IO.Path.DirectorySeparatorChar + "pritevik.log");
    }

    protected void OnDetermineProductID(object sender, EventArgs e)
    {
        DockLib.DockDialog dialog = new DockLib.DockDialog(null);
        DockLib.DocUtils.DialogResult res = DockLib.DocUtils.DialogResult.Cancel;
        try
        {
            // GetDefaultDevice is called twice. Any exception, such as the lack of a default
            // device, is caught below and its message is shown in the dialog.
            string strInfo = "Device ID = " + m_RMDevices.GetDefaultDevice().DeviceID + "\nProduct ID = " + m_RMDevices.GetDefaultDevice().ProductID;
            res = dialog.ShowMessage("Device Information", strInfo,
                DockLib.DocUtils.MessageBoxButtons.OK);
        }
        catch (Exception ex)
        {
            res = dialog.ShowMessage("Device Information",
                "Error Reading Device Information " + ex.Message,
                DockLib.DocUtils.MessageBoxButtons.OK);
        }
    }
    
    protected void OnShowBackups(object sender, EventArgs e)
    {
        // Opens the default device's backup folder. This handler has no exception handling.
        if (Program.IsWindows)
            Process.Start("explorer.exe", m_RMDevices.GetDefaultDevice().CacheBackupPath);
        else
            Process.Start("open", m_RMDevices.GetDefaultDevice().CacheBackupPath);

    }
    
    protected void OnShowLogs(object sender, EventArgs e)
    {
        // Opens the log folder rather than a single file.
        if (Program.IsWindows)
            Process.Start("explorer.exe", Program.LogPath);
        else
            Process.Start("open", Program.LogPath);
    }
    
    /// <summary>
    /// First clears the local pairing settings, then asks the service to remove the records for the
    /// current device's USN. On success it cleans local entries and restarts the app. Outer
    /// exceptions are only logged at debug level.
    /// </summary>
    protected void OnRemoveDeviceRecords(object sender, EventArgs e)
    {
        
        try
        {
            // Only HD100 devices clear the three pairing settings, and each is reset to an empty
            // string only when it currently has a value.
            if (Program.IsHD100Device)
            {
                string pairingsn = DocUtils.GetSQLLiteSettingValue(null, "PairingSerialNumber");
                if (!String.IsNullOrEmpty(pairingsn))
                    DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "", null, DocUtils.SettingTypeMasterID.System);
                
                pairingsn = DocUtils.GetSQLLiteSettingValue(null, "Pairing");
                if (!String.IsNullOrEmpty(pairingsn))
                    DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DocUtils.SettingTypeMasterID.System);
                
                pairingsn = DocUtils.GetSQLLiteSettingValue(null, "PairingLater");
                if (!String.IsNullOrEmpty(pairingsn))
                    DocUtils.UpdateSQLLiteSetting("PairingLater", "", null, DocUtils.SettingTypeMasterID.System);
            }
            //do soap
            AuthenticateRequest Request = new AuthenticateRequest();
            RequestHeader reqHeader = new RequestHeader();
            reqHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
            Request.Header = reqHeader;
            AuthenticateModel pModel = new AuthenticateModel();
            pModel.USN = Program.CurrentDevice.USN;
            Request.AuthenticateModel = pModel;
            
            CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
            AuthenticateDeviceResponse r = null;
            DockLib.DockDialog dialog = new DockLib.DockDialog(null);
            // responseStatus encodes the outcome. -1 means no attempt was made, 0 success, 1
            // offline, 2 failure with a message and 3 a null response.
            int responseStatus = -1;
            string responseMsg = string.Empty;
            
            // Retries up to HTTPRetryCount times. A completed call, successful or not, breaks out
            // at once. Being offline or getting an exception moves on to the next attempt, so the
            // last attempt's status wins. For example, with a count of 3, if two throws are
            // followed by a success the status ends as 0. With a count of 0 the status stays -1
            // and the default message appears.
            for(int idx = 0; idx<Convert.ToInt32(Program.HTTPRetryCount); idx++)
            {
                try
                {
                    if(Program.Online)
                    {
                        // Status is set to 0 before the response is checked and is then downgraded
                        // if the response is missing or not Success.
                        r = service.RemoveDeviceRecords(Request);
                        responseStatus = 0;
                        if(r == null)
                        {
                            responseStatus = 3;
                        }
                        else if (r.ResponseHeader.Status != StatusEnumStatus.Success)
                        {
                            responseStatus = 2;
                            responseMsg = r.ResponseHeader.Message;
                            
                        }
                        break;
                    }
                    else
                    {
                        // When offline the loop keeps spinning without a call, so every attempt
                        // records status 1.
                        responseStatus = 1;
                    }
                }
                catch (Exception exc)
                {
                    Program.Log.Debug(exc.Message);
                    responseMsg = exc.Message;
                    // The exception message replaces any earlier server message and becomes the
                    // text shown in the failure dialog.
                    responseStatus = 2;
                }
                    
                    
            }
            
            switch(responseStatus)
            {
                // On success the user is told the app will restart. Local SQL entries for the
                // device are cleaned, the launcher is started with "/restart" and this process's
                // id, and the process exits with code 0.
                case 0:
                    dialog.ShowMessage("Remove Device Records",
                                       "Remove Device Records Succeeded. "+
                            Languages.GetString("PriteVikTitle")+" will be restarted" ,
                                       DockLib.DocUtils.MessageBoxButtons.OK);
                    DocUtils.CleanupSQLEntries(DockLib.Program.CurrentDevice);
                    DocUtils.RestartDock("PriteVikLauncher","/restart "+Process.GetCurrentProcess().Id.ToString());
                    System.Environment.Exit(0);
                    break;
                case 1:
                    dialog.ShowMessage("Remove Device Records",
                                       "Remove Device Records Failed "+
                            " Please connect to Internet" ,
                                       DockLib.DocUtils.MessageBoxButtons.OK);
                    break;
                case 2:
                    dialog.ShowMessage("Remove Device Records",
                                       "Remove Device Records Failed "+
                            responseMsg,
                                       DockLib.DocUtils.MessageBoxButtons.OK);
                    break;
                // A null response and an unknown status both show the failure text with nothing
                // appended.
                case 3:
                    dialog.ShowMessage("Remove Device Records",
                                       "Remove Device Records Failed "+
                            "",
                                       DockLib.DocUtils.MessageBoxButtons.OK);
                    break;
                default:
                    dialog.ShowMessage("Remove Device Records",
                                       "Remove Device Records Failed "+
                            "",
                                       DockLib.DocUtils.MessageBoxButtons.OK);
                    break;
            }
        }
        catch (Exception ex)
        {
            Program.Log.Debug(ex.Message);
        }
    
    
        
    }

    
    //
    //     UPDATE PROCESS
    //
    //////////////////////

    protected bool DoCheckUpdates()
    {
        // When offline the method returns true at once and leaves UpdateCheckCompleted as it was.
        if (!Program.Online)
        {
            return true;
        }

        bool DeviceUpdatesAvailableOrg = Program.DeviceUpdatesAvailable;
        bool ApplicationUpdatesAvailableOrg = Program.ApplicationUpdatesAvailable;

        try
        {
            RMDevice mydev = Program.CurrentDevice;
            bool bRet = false;
            // If the HTTP layer reports a cancel, the manifest check is skipped. bRet stays false,
            // so the check is recorded as not completed.
            if (!HTTPUtil.Canceled)
                bRet = DoCheckManifest(mydev);

            // UpdateCheckCompleted is true only when DoCheckManifest returned true. Either way the
            // method returns true.
            if (!bRet)
            {
                Program.UpdateCheckCompleted = false;
                return true;
            }
            else
            {
                Program.UpdateCheckCompleted = true;
            }

        }
        catch (Exception ex)
        {
            // An exception is logged with its full description and leaves UpdateCheckCompleted
            // unchanged.
            Program.Log.Error("Error Checking For Updates: " + DALDENORDockException.GetFullDescription(ex));
        }

        return true;
    }

    /// <summary>
    /// Compares the server manifest with the device's own manifest and sets DeviceUpdatesAvailable
    /// and Controller.UpdateStatus. Returns false only when no manifest can be obtained or an
    /// exception occurs.
    /// </summary>
    public bool DoCheckManifest(RMDevice device)
    {
        try
        {
            // CheckHD100Same is cleared here and read again below and in EnableDisableUpdate.
            Program.CheckHD100Same = false;
            Manifest manifest = Controller.Manifest;
            // Uses the manifest already cached on Controller and asks it to fetch one only when
            // none is cached yet.
            if (manifest == null)
            {
                Controller.GetManifest(device);
                manifest = Controller.Manifest;
            }
            if (manifest == null)
                return false;

            // On an HD100 whose software, kernel and VNC versions match the manifest, the method
            // returns true early and leaves the update flags untouched, as long as CheckHD100Same
            // is false.
            if (Program.IsHD100Device && manifest.IsSameVersion(Program.CurrentDevice.GetSoftwareVersion(), Program.CurrentDevice.KERNEL, Program.CurrentDevice.VNC))
            {
                if (!Program.CheckHD100Same)
                    return true;
            }

            // An update is needed when the device has no manifest, when its manifest differs, or
            // when the device still reports NeedsDownload. Only when all three checks pass is the
            // status set to NoUpdate.
            if (device.Manifest == null || !device.Manifest.IsSame(manifest))
            {
                Program.DeviceUpdatesAvailable = true;
                Controller.UpdateStatus = UpdateStatus.NeedDeviceUpdate;
            }
            else if (device.NeedsDownload)
            {
                Program.DeviceUpdatesAvailable = true;
                Controller.UpdateStatus = UpdateStatus.NeedDeviceUpdate;
            }
            else
            {
                Program.DeviceUpdatesAvailable = false;
                Controller.UpdateStatus = UpdateStatus.NoUpdate;
            }
            return true;

        }
        catch (Exception ex)
        {
            Program.Log.Error("Error Checking Manifest for Device " + device.DeviceID + ":" + DALDENORDockException.GetFullDescription(ex));
            return false;
        }

    }


    private void DoGetManifest()
    {
        try
        {

            // Fetches the manifest for the current device. If the controller reports Error, the
            // view switches to Main. Exceptions log only the stack trace.
            ControllerStatus status = Controller.GetManifest(Program.CurrentDevice);
            if (status == ControllerStatus.Error)
            {
                ProcessHideShow(DRALARIAClickItem.Main);
                return;
            }
        }
        catch (Exception ex)
        {
            Program.Log.Debug(ex.StackTrace);
        }
    }

    /// <summary>
    /// Sets the update button's image and sensitivity and both labels from the online state and the
    /// controller's update status. An up-to-date HD100 takes a short path before the switch.
    /// </summary>
    private void EnableDisableUpdate()
    {
        bool updatesAvailable = false;
        UpdateStatus uStatus = Controller.GetUpdateStatus();
        if (Program.Online)
        {
            if (Program.IsHD100Device)
            {
                if (Program.Manifest != null && Program.Manifest.IsSameVersion(Program.CurrentDevice.GetSoftwareVersion(), Program.CurrentDevice.KERNEL, Program.CurrentDevice.VNC))
                {
                    // A matching HD100 shows "up to date" unless CheckHD100Same is set and the
                    // controller still says a device update is needed. It also clears
                    // DeviceUpdatesAvailable and skips the switch below.
                    if (!Program.CheckHD100Same || uStatus != UpdateStatus.NeedDeviceUpdate)
                    {
                        btnUpdate2.Image = imgUpdateReady;
                        btnUpdate2.Sensitive = false;
                        lblUpdate2.Text = Languages.GetString("DeviceUpToDate");
                        lblUpdateInfo.Text = String.Empty;
                        Program.DeviceUpdatesAvailable = false;
                        return;
                    }
                }
            }
            switch (uStatus)
            {
                case UpdateStatus.NeedDeviceUpdate:
                    btnUpdate2.Image = imgUpdateAvailableActive;
                    btnUpdate2.Sensitive = true;
                    // Even with an update pending, the label says up to date when access control
                    // disables updating. The button stays enabled in that case.
                    if (Program.UIAccessControl != null && !Program.UIAccessControl.IsUpdateEnable)
                        lblUpdate2.Text = Languages.GetString("DeviceUpToDate");
                    else
                        lblUpdate2.Text = Languages.GetString("LblUpdateAvailable");
                    lblUpdateInfo.Text = Languages.GetString("UpdateInfo1");
                    break;
                // A downloaded package can be installed only while a device is connected. Without
                // one, the button is disabled and the label asks for the device.
                case UpdateStatus.WorkflowStatusopenPackage:
                    if (Program.IsDeviceConnected)
                    {
                        btnUpdate2.Image = imgUpdateReady;
                        btnUpdate2.Sensitive = true;
                        lblUpdate2.Text = Languages.GetString("LblUpdateReady");
                        lblUpdateInfo.Text = Languages.GetString("ReadyToInstall");
                    }
                    else
                    {
                        btnUpdate2.Image = imgUpdateReady;
                        btnUpdate2.Sensitive = false;
                        lblUpdate2.Text = Languages.GetString("InstallUpdate");
                        lblUpdateInfo.Text = Languages.GetString("DeviceNeededToInstallUpdate");
                    }

                    break;
                case UpdateStatus.NoUpdate:
                    btnUpdate2.Image = imgUpdateReady;
                    btnUpdate2.Sensitive = false;
                    lblUpdate2.Text = Languages.GetString("DeviceUpToDate");
                    lblUpdateInfo.Text = String.Empty;
                    break;
                default:
                    // For any other status, the manifest.xml cached under the device's CacheRoot
                    // decides. If it is missing, or if it differs from Program.Manifest, an update
                    // is shown as available, the controller status becomes NeedDeviceUpdate and
                    // TotalUpdateFileSize is set to 1.
                    Manifest manifest = Manifest.FromDisk(Program.CurrentDevice.CacheRoot + System.IO.Path.DirectorySeparatorChar + "manifest.xml");
                    // When Program.Manifest is null but a cached manifest exists, the else branch
                    // shows the device as up to date.
                    if (manifest == null || (Program.Manifest != null && !Program.Manifest.IsSame(manifest)))
                    {
                        btnUpdate2.Image = imgUpdateAvailableActive;
                        btnUpdate2.Sensitive = true;
                        lblUpdate2.Text = Languages.GetString("LblUpdateAvailable");
                        lblUpdateInfo.Text = Languages.GetString("UpdateInfo1");
                        Controller.UpdateStatus = UpdateStatus.NeedDeviceUpdate;
                        Program.TotalUpdateFileSize = 1;
                    }
                    else
                    {
                        btnUpdate2.Image = imgUpdateReady;
                        btnUpdate2.Sensitive = false;
                        lblUpdate2.Text = Languages.GetString("DeviceUpToDate");
                        lblUpdateInfo.Text = String.Empty;
                    }
                    break;
            }

        }
        else
        {
            // When offline, only a package already downloaded gives an install state. Every other
            // status disables the button and shows the internet-connection message, and the image
            // is left as it was.
            if (uStatus == UpdateStatus.WorkflowStatusopenPackage)
            {
                if (Program.IsDeviceConnected)
                {
                    btnUpdate2.Image = imgUpdateReady;
                    btnUpdate2.Sensitive = true;
                    lblUpdate2.Text = Languages.GetString("LblUpdateReady");
                    lblUpdateInfo.Text = Languages.GetString("ReadyToInstall");
                }
                else
                {
                    btnUpdate2.Image = imgUpdateReady;
                    btnUpdate2.Sensitive = false;
                    lblUpdate2.Text = Languages.GetString("InstallUpdate");
                    lblUpdateInfo.Text = Languages.GetString("DeviceNeededToInstallUpdate");
                }
            }
            else
            {
                btnUpdate2.Sensitive = false;
                lblUpdate2.Text = Languages.GetString("InternetConnection");
                lblUpdateInfo.Text = Languages.GetString("UpdateInfo4");
            }
        }
    }
    /// <summary>
    /// Chooses the update image and label from the last workflow step. Each group shows "available"
    /// only when an update check has completed and the controller reports updates.
    /// </summary>
    private void SetUpdateImageAndLabel()
    {
        switch (Program.LastWorkFlowStatus)
        {
            case WorkflowStatus.getManifest:
            case WorkflowStatus.checkForUpdates:
            case WorkflowStatus.downloadUpdates:
            case WorkflowStatus.verifyUpdate:
                if (Program.UpdateCheckCompleted && Controller.UpdatesAvailable)
                {
                    btnUpdate2.Image = imgUpdateAvailableActive;
                    lblUpdate2.Text = Languages.GetString("LblUpdateAvailable");
                }
                else
                {

                    btnUpdate2.Image = imgUpdateReady;
                    lblUpdate2.Text = Languages.GetString("LblUpdateReady");
                }
                break;
            // During commit or file copy, the label shows the UpdateInfo1 text instead of the
            // "available" text.
            case WorkflowStatus.commitUpdates:
            case WorkflowStatus.copyFilesFromPackage:
                if (Program.UpdateCheckCompleted && Controller.UpdatesAvailable)
                {
                    btnUpdate2.Image = imgUpdateAvailableActive;
                    lblUpdate2.Text = Languages.GetString("UpdateInfo1");

                }
                else
                {

                    btnUpdate2.Image = imgUpdateReady;
                    lblUpdate2.Text = Languages.GetString("LblUpdateReady");
                }
                break;
            case WorkflowStatus.Remove:
            case WorkflowStatus.nothing:
            case WorkflowStatus.dispose:
            case WorkflowStatus.cannotOpenHdepkArchive:
            case WorkflowStatus.badChecksumInHdepkArchive:
            case WorkflowStatus.invalidHdepkFile:
            case WorkflowStatus.Error:
            case WorkflowStatus.Canceled:
            case WorkflowStatus.Reboot:
            case WorkflowStatus.NoUpdates:
            // The listed terminal states and any other value share this branch. It is the only one
            // that also sets lblUpdateInfo, and its fallback uses the active update image with the
            // UpdateInfo1 label.
            default:
                if (Program.UpdateCheckCompleted && Controller.UpdatesAvailable)
                {
                    btnUpdate2.Image = imgUpdateAvailableActive;
                    lblUpdate2.Text = Languages.GetString("LblUpdateAvailable");
                    lblUpdateInfo.Text = Languages.GetString("UpdateInfo1");

                }
                else
                {

                    btnUpdate2.Image = imgUpdateActive;
                    lblUpdate2.Text = Languages.GetString("UpdateInfo1");
                }
                break;
        }
    }
    private bool CheckInternetAvailability()
    {
        try
        {
            // Starts the connection check on a new thread and does not wait for it. The
            // InternetToggled and Online flags read next are whatever they hold at this moment.
            InternetConnectionCheckThreadObject internetThreadObj = new InternetConnectionCheckThreadObject();
            Thread internetThread = new Thread(new ThreadStart(internetThreadObj.CheckInternetConnectionAsync));
            internetThread.Start();
            if (Program.InternetToggled)
            {
                // The balloon and the mode switch appear only while the app is visible and not on
                // Home. InternetToggled is reset only inside this block, so a toggle seen while
                // hidden or on Home is handled again on the next call.
                if (!Program.IsAppHidden && Program.SecondaryCurrentClick != DRALARIAClickItem.Home)
                {
                    if (Program.Online)
                    {
                        PriteVik.MainClass.ShowBalloon(Languages.GetString("PriteVikTitle"), Languages.GetString("TrayIconInternetGain"), false);
                    }
                    else
                    {
                        PriteVik.MainClass.ShowBalloon(Languages.GetString("PriteVikTitle"), Languages.GetString("TrayIconInternetLost"), false);
                    }
                    Program.InternetToggled = false;

                    PriteVik.MainClass.ShowForm((Program.Online ? ShowFormEvent.UpdateAndEnterOnlineMode : ShowFormEvent.ChangeToOfflineMode));
                }
                // Whenever a toggle is pending and the app is online, it detects the device again,
                // registers it and authenticates, whether or not the notification above was shown.
                if (Program.Online)
                {
                    PriteVik.MainClass.DetectDevice(true);
                    Controller.DoDeviceRegistration();
                    Controller.DoAuthentication();
                }
            }
        }
        catch (Exception ex)
        {
            Program.Log.Debug("Internet connection is down... " + ex.Message);
        }

        // Returns true in every case, including after a caught exception.
        return true;
    }
    /// <summary>
    /// Runs the same notification and mode switch as CheckInternetAvailability, triggered by the
    /// exact response string "InternetConnectionToggled". It neither touches InternetToggled nor
    /// re-detects the device.
    /// </summary>
    private void HandleInternetToggled(string response)
    {
        if (!String.IsNullOrEmpty(response) && response == "InternetConnectionToggled")
        {
            if (!Program.IsAppHidden && Program.SecondaryCurrentClick != DRALARIAClickItem.Home)
            {
                if (Program.Online)
                {
                    PriteVik.MainClass.ShowBalloon(Languages.GetString("PriteVikTitle"), Languages.GetString("TrayIconInternetGain"), false);
                }
                else
                {
                    PriteVik.MainClass.ShowBalloon(Languages.GetString("PriteVikTitle"), Languages.GetString("TrayIconInternetLost"), false);
                }


                PriteVik.MainClass.ShowForm((Program.Online ? ShowFormEvent.UpdateAndEnterOnlineMode : ShowFormEvent.ChangeToOfflineMode));

            }
        }
    }
}
}
