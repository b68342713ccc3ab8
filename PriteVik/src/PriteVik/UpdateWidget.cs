/*
 * Runs an update screen. It estimates download and install times, starts the download or the
 * install on a background thread, and redraws the screen from Program.CurrentWorkFlowStatus.
 * Worker threads change only flags and counters, then call WakeupMain on a ThreadNotify created
 * just before them. UpdateDownloadGUI, UpdateTransferGUI, UpdateEstGui and SpeedTestComplete
 * therefore do all widget work on the GTK main loop. ResetStatusControls rebuilds the screen from
 * the controller's UpdateStatus and starts a two-second estimate loop. Private flags such as
 * doingCancel and ProcessComplete decide which redraws are skipped, and ActivationComplete and
 * ActivationFailed decide what the cancel button does next.
 */
using System;
using System.IO;
using System.Threading;
using Gtk;
using System.Drawing;
using System.ComponentModel;

using DockController;
using DockLib;

namespace PriteVik
{
    /// <summary>
    /// Update screen: estimates download and install time, runs the download and install on worker
    /// threads, and hosts the HD100 activation flow. Worker threads change only shared state.
    /// Widgets are redrawn through ThreadNotify callbacks on the GTK main loop.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class UpdateWidget : Gtk.Bin
    {
        /// <summary>
        /// Filled from HTTPUtil during a download and from Synchronizer during a transfer. Only the
        /// progress calculations read them.
        /// </summary>
        long m_totalCompletedBytes = 0;
        long m_totalBytes = 0;
        BackgroundWorker bwUpdate = new BackgroundWorker();
        BackgroundWorker bwTransfer = new BackgroundWorker();

        #region private variables
        /// <summary>
        /// Static notifiers whose ReadyEvent runs on the GTK main loop when WakeupMain is called
        /// from a worker thread. Each is replaced whenever its worker is started again.
        /// </summary>
        private static ThreadNotify threadNotifyUpdate;
        private static ThreadNotify threadNotifyTransfer;
        /// <summary>
        /// CalculateEstimateTime creates this notifier and ProcessBytesComputation wakes it. The
        /// field is static, so every estimate loop of every UpdateWidget wakes the notifier made
        /// last, and UpdateEstGui runs on whichever widget called CalculateEstimateTime most
        /// recently. It is null until that first call, and the loop checks for null before waking
        /// it.
        /// </summary>
        private static ThreadNotify threadNotifyCompute = null;
        private static ThreadNotify threadNotifyUpdateBytes = null;
        /// <summary>
        /// Kept so OnBtnCancelClicked can abort the running download. Each download click replaces
        /// it, so only the most recent download thread can be aborted from this screen. It stays
        /// null until the first download starts.
        /// </summary>
        private Thread m_UpdateThread;
        /// <summary>
        /// Started by OnBtnTransferClicked. During activation the same thread is also stored in
        /// Program.UpdateThread, as the download thread is. Nothing in this class aborts it, and
        /// Cancel stays disabled while it runs.
        /// </summary>
        private Thread m_TransferThread;
        /// <summary>
        /// Holds the estimate loop that CalculateEstimateTime started last. It is set to null if
        /// starting that loop throws. Earlier loops are no longer referenced here but keep running
        /// while Program.IsUserInUpdateTransfer is true.
        /// </summary>
        private Thread m_computeThread;
        /// <summary>
        /// Thread of the latest DoCompute run started by InitializeBytesComputation. It is set to
        /// null if that thread could not be created or started.
        /// </summary>
        private Thread m_updateBytesThread;

        /// <summary>
        /// Held while OnBtnUpdateClicked resets the screen and creates threadNotifyUpdate and
        /// m_UpdateThread, so those two are assigned together. Monitor locks are reentrant on one
        /// thread, so this orders work across threads only. A second click handled on the same
        /// main-loop thread is not held back by it.
        /// </summary>
        private object updateThreadLock = new object();
        /// <summary>
        /// Held by OnBtnTransferClicked while it creates threadNotifyTransfer and starts
        /// m_TransferThread, so the notifier and thread are assigned as a pair.
        /// </summary>
        private object transferThreadLock = new object();
        /// <summary>
        /// Held by CalculateEstimateTime, so the static notifier and the thread that wakes it are
        /// replaced together.
        /// </summary>
        private object bytesCalcThreadLock = new object();

        private AutoResetEvent _resetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Filled only by a full ResetStatusControls while Program.CurrentDevice is set. Until then
        /// DoCompute passes the empty string to Synchronizer.BPS.
        /// </summary>
        private string _deviceNaviPath = "";
        /// <summary>
        /// While true, UpdateGUIForDownload and UpdateGUIForTransfer return at once. Final messages
        /// then stay on screen.
        /// </summary>
        private bool ProcessComplete = false;
        /// <summary>
        /// Non-empty while lblMessage1 holds an HD100 intro markup. UpdateGUIForDownload tests it
        /// and then leaves lblMessage1 alone, so the two-second estimate cannot overwrite the
        /// intro. A download click and every full reset clear it before the activation branches may
        /// set it again.
        /// </summary>
        private string Message1Markup = "";
        /// <summary>
        /// Markup most recently given to lblMessage2 on the activation screen of a device that is
        /// not an HD100. A download click clears it.
        /// </summary>
        private string Message2Markup = "";
        /// <summary>
        /// Public flag, true from a download click until DownloadComplete, an activation download
        /// error, a cancel, or a reset after a cancel with no device. ResetStatusControls shows the
        /// pending-size lines and the activation intro screens only while it is false. It is set
        /// before the network check, so an abandoned click also leaves it true.
        /// </summary>
        public bool UpdateClicked = false;
        /// <summary>
        /// Set by UpdateTransferGUI after an activation install succeeds, and cleared by a full
        /// ResetStatusControls. While it is set, the next btnCancel press returns to the main menu
        /// instead of cancelling.
        /// </summary>
        private bool ActivationComplete = false;
        /// <summary>
        /// Set when the download or the install fails during activation, so the next btnCancel
        /// press acts as a back button. OnBtnCancelClicked clears it in that branch. A full reset
        /// does not clear it.
        /// </summary>
        private bool ActivationFailed = false;
        /// <summary>
        /// Cached pending totals. ResetStatusControls(true) reads them from the manifest, and later
        /// calls with false show them again without reading the manifest. TotalDownloadBytes holds
        /// megabytes once it has been divided.
        /// </summary>
        private int TotalDownloadFiles = 0;
        private int TotalDownloadOSFiles = 0;
        private double TotalDownloadBytes = 0;

        /// <summary>
        /// Set only by a cancel in the HD100 flow and cleared by a full ResetStatusControls. While
        /// set, UpdateDownloadGUI draws only ReInitializeDownload, and the download estimate is not
        /// refreshed.
        /// </summary>
        private bool doingCancel = false;
        #endregion


        #region public variables
        /// <summary>
        /// Overwritten with Program.CurrentDevice each time SetControls or SetMessages runs.
        /// </summary>
        public RMDevice device = new RMDevice();
        /// <summary>
        /// The shared MainController instance, read once when the widget is created. It supplies
        /// UpdateStatus, the Manifest and GetNewOSVersion, and it runs the registration and
        /// access-control calls made after an install.
        /// </summary>
        public DockController.MainController Controller = DockController.MainController.Instance;
        #endregion


        /// <summary>
        /// //Speedtest variables
        /// </summary>
        #region Speedtest
        ThreadNotify threadNotifySpeedTest;
        /// <summary>
        /// Thread of the latest ProcessSpeedTest call, started as a background thread.
        /// </summary>
        private Thread m_SpeedTestThread;
        /// <summary>
        /// Evaluated once per widget instance at construction. It holds the localised Computing
        /// text until an estimate first replaces it with the hours, minutes and seconds string.
        /// </summary>
        private string formattedTimeSpan = Languages.GetString("Computing");
        #endregion

        #region constructors
        /// <summary>
        /// Build must run before Initialize, because Initialize's reset reads and changes the
        /// widgets that Build creates. The reset also starts the estimate loop, unless a speed test
        /// is already flagged.
        /// </summary>
        public UpdateWidget()
            : base()
        {
            Build();
            Initialize();
        }
        #endregion

        #region public properties
        /// <summary>
        /// Read-only access to the outer box that Build fills with the footer, the update panel and
        /// the speed-test view.
        /// </summary>
        public VBox VBOXMain
        {
            get { return vboxMain; }

        }
        /// <summary>
        /// Read-only access to the update panel. ResetSpeedTest hides it and a full
        /// ResetStatusControls shows it again.
        /// </summary>
        public VBox VBOXUpdate
        {
            get { return vboxUpdate; }
        }
        #endregion

        #region private methods

        /// <summary>
        /// A reset with Entered false, so the cached totals, still zero at this point, are shown
        /// instead of manifest values. For example, with no last-update date and no activation,
        /// lblMessage2 shows the count 0 and lblMessage4 shows "&lt;1" megabytes. Nothing happens
        /// if a speed test is already flagged.
        /// </summary>
        private void Initialize()
        {
            ResetStatusControls(false);

        }
        /// <summary>
        /// Reapplies the normal button images for the current workflow status, then the messages.
        /// Cancel starts disabled, because only ToggleDRALARIASettingsButtons' busy path turns it on.
        /// </summary>
        public void SetControls(bool enabled)
        {

            // The device field and the status local are refreshed, but the branch chosen below
            // depends only on Program.CurrentWorkFlowStatus.
            device = Program.CurrentDevice;
            DocUtils.UpdateStatus updateStatus = Controller.UpdateStatus;
            // Three groups. In-progress and ready-to-install statuses reload the normal images,
            // disable Cancel and empty the bar. Finished or failed statuses only toggle the
            // buttons again. Every other status counts as idle: busy is cleared and the images are
            // reloaded, but Cancel and the bar are not set directly.
            switch (Program.CurrentWorkFlowStatus)
            {
                case DocUtils.WorkflowStatus.Processing:
                case DocUtils.WorkflowStatus.NoUpdatesRequired:
                case DocUtils.WorkflowStatus.Downloading:
                case DocUtils.WorkflowStatus.DownloadComplete:
                case DocUtils.WorkflowStatus.Transferred:
                    // The toggle runs before the Cancel disable below. In these statuses its busy
                    // path would enable Cancel, and the later assignment overrides that.
                    ToggleDRALARIASettingsButtons();


                    // The four normal images are reloaded from resources on every call. This also
                    // undoes any rollover or pressed image left by the hover handlers.
                    Gdk.Pixbuf btnUpdatePixBuf = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnTransferPixBuf = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_BeginUpdate_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnCancelPixBuf = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnReleaseNotesPixBuf = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_active.png", Program.LaunchAppType));
                    // The primary screen size comes from System.Windows.Forms, although the
                    // widgets are GTK. Only its height is tested here.
                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                    // Screens up to 600 px tall use 38×38 icons. Taller screens keep the resource
                    // size.
                    if (!(res.Height > 600))
                    {
                        // A constant 38×38, not a proportional scale. An image that is not square
                        // loses its proportions on short screens.
                        int iWidth = 38; int iHeight = 38;
                        btnUpdatePixBuf = btnUpdatePixBuf.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnTransferPixBuf = btnTransferPixBuf.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnCancelPixBuf = btnCancelPixBuf.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnReleaseNotesPixBuf = btnReleaseNotesPixBuf.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                    }

                    // Each button gets a new Gtk.Image that wraps the pixbuf, replacing whatever
                    // image the hover handlers set last.
                    btnUpdate.Image = new Gtk.Image(btnUpdatePixBuf);
                    btnTransfer.Image = new Gtk.Image(btnTransferPixBuf);
                    btnCancel.Image = new Gtk.Image(btnCancelPixBuf);
                    btnReleaseNotes.Image = new Gtk.Image(btnReleaseNotesPixBuf);
                    btnCancel.Sensitive = false;
                    lblCancel.Sensitive = false;
                    // The bar is emptied even in the middle of a download. The next
                    // UpdateDownloadGUI wakeup sets it again from the byte counters.
                    SetProgress(0);
                    break;
                case DocUtils.WorkflowStatus.DownloadError:
                case DocUtils.WorkflowStatus.Processed:
                case DocUtils.WorkflowStatus.TransferFailed:
                case DocUtils.WorkflowStatus.TransferSuccessful:
                    ToggleDRALARIASettingsButtons();
                    break;
                default:
                    // Clearing busy before the toggle sends it down the idle path. That path
                    // empties the bar, resets the HTTPUtil, DownLoader and Synchronizer counters,
                    // and re-enables the home and registration buttons.
                    Program.IsAppBusy = false;
                    ToggleDRALARIASettingsButtons();

                    // Same reload and scaling as the first group, used for idle statuses.
                    Gdk.Pixbuf btnUpdate1 = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnTransfer1 = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_BeginUpdate_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnCancel1 = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType));
                    Gdk.Pixbuf btnReleaseNotes1 = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_active.png", Program.LaunchAppType));
                    Rectangle res1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                    if (!(res1.Height > 600))
                    {
                        int iWidth = 38; int iHeight = 38;
                        btnUpdate1 = btnUpdate1.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnTransfer1 = btnTransfer1.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnCancel1 = btnCancel1.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                        btnReleaseNotes1 = btnReleaseNotes1.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                    }

                    btnUpdate.Image = new Gtk.Image(btnUpdate1);
                    btnTransfer.Image = new Gtk.Image(btnTransfer1);
                    btnCancel.Image = new Gtk.Image(btnCancel1);
                    btnReleaseNotes.Image = new Gtk.Image(btnReleaseNotes1);
                    break;

            }

            // The label texts are chosen by a second switch over the same status. The enabled flag
            // is only passed along.
            SetMessages(enabled);
        }
        /// <summary>
        /// Passing true stops the estimate methods from changing lblMessage1 and the action
        /// buttons.
        /// </summary>
        public void SetProcessComplete(bool processStatus)
        {
            ProcessComplete = processStatus;

        }
        /// <summary>
        /// Sets the message labels for the current workflow status. The slashes in "MM/dd/yyyy" are
        /// custom-format date separators, so the current culture's separator is printed.
        /// </summary>
        public void SetMessages(bool enabled)
        {

            device = Program.CurrentDevice;
            DocUtils.UpdateStatus updateStatus = Controller.UpdateStatus;

            // Three groups, as in SetControls. In-progress statuses show the install message and
            // the install estimate. Finished or failed statuses say the device is up to date. All
            // others get the download estimate and the last-update date.
            switch (Program.CurrentWorkFlowStatus)
            {
                case DocUtils.WorkflowStatus.Processing:
                case DocUtils.WorkflowStatus.NoUpdatesRequired:
                case DocUtils.WorkflowStatus.Downloading:
                case DocUtils.WorkflowStatus.DownloadComplete:
                case DocUtils.WorkflowStatus.Transferred:
                    lblMessage1.Text = Languages.GetString("UpdateMessageInstall");
                    // DateTime.MinValue means no last-update date is known. lblMessage2 is then
                    // emptied, rather than showing the caption alone.
                    if (Program.WorkFlowDate > DateTime.MinValue)
                        lblMessage2.Text = Languages.GetString("UpdateMessage2") + string.Format("{0:MM/dd/yyyy}", Program.WorkFlowDate);
                    else
                        lblMessage2.Text = string.Empty;
                    lblMessage3.Text = Languages.GetString("UpdateMessage3");
                    lblMessage3.Text = string.Empty;
                    lblMessage4.Text = string.Empty;
                    // UpdateGUIForTransfer returns at once after ProcessComplete is set. After a
                    // finished install, lblMessage1 therefore keeps the install message written
                    // above.
                    UpdateGUIForTransfer();
                    break;
                case DocUtils.WorkflowStatus.DownloadError:
                case DocUtils.WorkflowStatus.Processed:
                case DocUtils.WorkflowStatus.TransferFailed:
                case DocUtils.WorkflowStatus.TransferSuccessful:
                    // Only lblMessage1 and lblMessage3 change here. lblMessage2 and lblMessage4
                    // keep whatever the last redraw left in them.
                    lblMessage1.Text = Languages.GetString("DeviceIsUptoDate");
                    lblMessage3.Text = string.Empty;
                    break;
                default:
                    // Any other status is treated as idle. Only the flag is cleared here. Unlike
                    // SetControls, no toggle follows, so the cursor and buttons stay as they are.
                    Program.IsAppBusy = false;

                    // The footer title depends only on the activation flag.
                    if (Program.ActivatingHD100)
                        footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                    else
                        footer1.LabelFooterTitle = Languages.GetString("LblUpdateAvailable");
                    // The estimate goes into lblMessage1 first. It returns without writing while
                    // ProcessComplete or doingCancel is set, and it leaves lblMessage1 alone while
                    // an HD100 intro markup is showing.
                    UpdateGUIForDownload();
                    // set current message as the date of last update received
                    if (Program.WorkFlowDate > DateTime.MinValue)
                        lblMessage2.Text = Languages.GetString("UpdateMessage2") + string.Format("{0:MM/dd/yyyy}", Program.WorkFlowDate);
                    else
                        lblMessage2.Text = string.Empty;
                    lblMessage3.Text = string.Empty;
                    lblMessage4.Text = string.Empty;
                    break;

            }
        }

        /// <summary>
        /// Starts the download. The order is: network check (it may cancel activation or return); a
        /// release-file result of type 2 sends the user home; wait for the cache fill; offline
        /// check; then the worker thread starts.
        /// </summary>
        protected void OnBtnUpdateClicked(object sender, EventArgs e)
        {
            Program.Log.Info("Inside OnBtnTransferClicked...");
            // The same download click item is written again inside the lock below.
            Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.BeginDRALARIADownload;
            // Clearing ProcessComplete lets the estimate methods write lblMessage1 again for this
            // run after an earlier download or install has ended.
            ProcessComplete = false;
            // The download counters are zeroed so this run's estimate and progress do not include
            // a previous run.
            HTTPUtil.m_DownloadBytes = 0;
            HTTPUtil.m_FileDownloadTime = 0;

            // Markup, Text and Message1Markup are all cleared. The estimate methods then treat
            // lblMessage1 as free and stop preserving the HD100 intro.
            lblMessage1.Markup = "";
            lblMessage1.Text = "";
            Message1Markup = "";
            lblMessage1.Justify = Justification.Center;
            Message2Markup = "";
            lblMessage2.Justify = Justification.Center;
            // Set before the network check. A click abandoned below still makes
            // ResetStatusControls skip the pending-size and intro screens until something clears
            // the flag.
            UpdateClicked = true;
            // Showing the alignments and setting natural widths undoes the padded-column layout of
            // the pending-size view.
            hboxHD100Table.Visible = false;
            // Out values of CheckInternetSpeed: the kind of speed message, and whether the user
            // dismissed a speed warning.
            int speedMessageType = 0; bool userCancelledSpeedWarning = false;
            alignment19.Visible = true;
            alignment20.Visible = true;
            alignment21.Visible = true;
            alignment22.Visible = true;
            alignment23.Visible = true; alignment24.Visible = true;
            SpaceLabel1.WidthRequest = -1;
            SpaceLabel2.WidthRequest = -1;
            SpaceLabel3.WidthRequest = -1;

            // Returns whether the network is usable, and fills the two out values that the
            // branches below read.
            bool validNetwork = DocUtils.CheckInternetSpeed(out speedMessageType, out userCancelledSpeedWarning, DocUtils.UpdateType.CheckOnly);

            // Without a usable network, activation is cancelled. Otherwise a hidden back button is
            // shown again, so the user can leave the screen.
            if (!validNetwork)
            {
                if (Program.ActivatingHD100)
                    OnBtnCancelClicked(sender, e);
                else
                {
                    if (Program.HideBackButton)
                    {
                        Program.HideBackButton = false;
                        footer1.GoHomeButton.Visible = true;
                        footer1.BackLabel.HeightRequest = -1;
                        footer1.BackLabel.WidthRequest = -1;
                        footer1.BackLabel.Text = Languages.GetString("LblBack");

                    }

                }

                // Nothing has been started, and the workflow status is unchanged.
                return;
            }

            // For speedMessageType 2 with a release-file download, no download starts here.
            if (speedMessageType == 2)
            {
                // Only a dismissed warning stops here. With speedMessageType 2 and the warning
                // accepted, the code falls through and the download starts.
                if (userCancelledSpeedWarning)
                {
                    if (Program.ActivatingHD100)
                    {
                        OnBtnCancelClicked(sender, e); return;
                    }
                    else if (Program.HideBackButton)
                    {
                        Program.HideBackButton = false;
                        footer1.GoHomeButton.Visible = true;
                        footer1.BackLabel.HeightRequest = -1;
                        footer1.BackLabel.WidthRequest = -1;
                        footer1.BackLabel.Text = Languages.GetString("LblBack");

                    }
                    // Leaves the update screen. Nothing further runs for this click.
                    DockController.MainController.Instance.RedirectToHome();
                    return;
                }
            }
            // One try covers the wait, the offline check and the thread start. A failure in any of
            // them is logged and the click ends there, without a worker.
            try
            {
                // This blocks the click handler in one-second steps until the cache fill ends, so
                // a download never starts during it.
                while (Program.IsFillCacheInProgress)
                    System.Threading.Thread.Sleep(1000);


                // The home and registration buttons stay disabled until ToggleDRALARIASettingsButtons'
                // idle path re-enables them.
                footer1.GoHomeButton.Sensitive = false;
                // Registration is disabled together with the home button, and both come back only
                // through the idle toggle.
                MainClass.EnableRegistrationButton(false);

                // Online is checked after the cache wait, so a connection lost during that wait is
                // caught before the status changes.
                if (!Program.Online)
                {
                    // Busy is cleared first, so the toggle takes its idle path and re-enables the
                    // home and registration buttons disabled just above.
                    Program.IsAppBusy = false;
                    ToggleDRALARIASettingsButtons();

                    DockDialog dlgMessage = new DockDialog(Program.MainWindow);
                    dlgMessage.ShowMessageFromKey("LostInternetConnection", DocUtils.MessageBoxButtons.OK);
                    return;
                }
                MainClass.ActivateSharePOIRatings();
                // Downloading is written here, before the reset inside the lock.
                Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Downloading;
                if (lblUpdate.Text == null)
                    return;
                lock (updateThreadLock)
                {
                    Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.BeginDRALARIADownload;

                    // This message is informational only; the download still starts.
                    if (!Program.IsDeviceConnected)
                    {
                        DockDialog dlgMessage = new DockDialog(Program.MainWindow);
                        dlgMessage.ShowMessageFromKey("DRALARIANotConnected", DocUtils.MessageBoxButtons.OK); ;
                    }


                    // On its full path, ResetStatusControls clears doingCancel and
                    // ActivationComplete, resets the transfer counters, starts another estimate
                    // loop and writes Default into the workflow status. The lines after it then
                    // make the screen busy.
                    ResetStatusControls(false);
                    // Busy is raised and the buttons toggled on the main loop before the worker
                    // starts, so the cancel box appears at once. DoUpdate does both again from its
                    // own thread.
                    Program.IsAppBusy = true;
                    ToggleDRALARIASettingsButtons();
                    // Placeholder texts that stay until the first wakeup redraws the status lines.
                    lblProgressStatus.Text = Languages.GetString("PrepareDownload");
                    lblStatusFile.Text = Languages.GetString("ContactServer");
                    // The notifier is created before the thread, so DoUpdate always has a target
                    // for its wakeups.
                    threadNotifyUpdate = new ThreadNotify(new ReadyEvent(UpdateDownloadGUI));
                    m_UpdateThread = new Thread(new ThreadStart(DoUpdate));
                    // As a background thread it does not keep the process alive at exit.
                    m_UpdateThread.IsBackground = true;
                    // Program.UpdateThread is replaced only in activation mode. Otherwise it keeps
                    // its earlier value.
                    if (Program.ActivatingHD100)
                        Program.UpdateThread = m_UpdateThread;
                    m_UpdateThread.Start();


                }
            }
            catch (Exception ex)
            {

                // Only the message is logged. Flags and widgets changed before the failure keep
                // their values.
                Program.Log.Error("Update call failed in OnBtnUpdateClicked with exception - " + ex.Message);
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, ex.Message != null ? ex.Message : "Update call failed.", DockLib.EventProcessingService.DALDENORLogType.BaseException);
            }
        }
        /// <summary>
        /// Runs on the GTK main loop through threadNotifyCompute. It chooses the download or
        /// install estimate by workflow status. DownloadError and TransferFailed leave the text
        /// unchanged.
        /// </summary>
        private void UpdateEstGui()
        {
            DocUtils.UpdateStatus updateStatus = Controller.UpdateStatus;
            // The status is read once into a local, so a worker that changes it during the switch
            // cannot split the decision.
            DocUtils.WorkflowStatus currentworkflowStatus = Program.CurrentWorkFlowStatus;

            switch (currentworkflowStatus)
            {
                // Download-phase statuses refresh the download estimate.
                case DocUtils.WorkflowStatus.Processing:
                case DocUtils.WorkflowStatus.NoUpdatesRequired:
                case DocUtils.WorkflowStatus.Downloading:
                case DocUtils.WorkflowStatus.DownloadComplete:
                    UpdateGUIForDownload();
                    break;
                case DocUtils.WorkflowStatus.DownloadError:
                case DocUtils.WorkflowStatus.TransferFailed:
                    break;
                // Install-phase statuses refresh the install estimate. Both pairs below call the
                // same method.
                case DocUtils.WorkflowStatus.Processed:
                case DocUtils.WorkflowStatus.Transferring:
                    UpdateGUIForTransfer();
                    break;
                case DocUtils.WorkflowStatus.TransferSuccessful:
                case DocUtils.WorkflowStatus.Transferred:
                    UpdateGUIForTransfer();
                    break;
                // Every status not listed, including Default, UpdatesAvailable and
                // ReInitializeDownload, lands here. Busy is cleared on each two-second tick and
                // the download estimate is refreshed; that refresh returns early after a cancel.
                default:
                    Program.IsAppBusy = false;
                    UpdateGUIForDownload();

                    break;

            }
        }

        /// <summary>
        /// btnCancel serves three roles. After a successful HD100 activation (ActivationComplete)
        /// it returns to the main menu. After a failed activation (ActivationFailed) it acts as a
        /// back button. Otherwise it cancels a running download. UpdateDownloadGUI and
        /// UpdateTransferGUI swap its image and set these flags for the first two roles.
        /// </summary>
        protected void OnBtnCancelClicked(object sender, EventArgs e)
        {
            if (ActivationComplete)
            {
                footer1.GoHomeButton.Visible = true;
                footer1.BackLabel.HeightRequest = -1;
                footer1.BackLabel.WidthRequest = -1;
                // Activation mode ends here, so the next screen is reached in normal mode.
                Program.ActivatingHD100 = false;
                DocUtils.SetScreenHeights();
                footer1.BackLabel.Text = Languages.GetString("LblBack");
                Program.HideBackButton = false;
                // RedirectToHome comes last, after the footer and the flags are back to their
                // normal state.
                DockController.MainController.Instance.RedirectToHome();
            }
            else if (ActivationFailed)
            {
                footer1.GoHomeButton.Visible = true;
                footer1.BackLabel.HeightRequest = -1;
                footer1.BackLabel.WidthRequest = -1;
                // After a failed activation on an HD100 device, activation mode stays on and the
                // next window is "HD100Account". For any other device, activation mode ends.
                if (!Program.IsHD100Device) Program.ActivatingHD100 = false;
                else Program.CurrentWindow = "HD100Account";
                footer1.BackLabel.Text = Languages.GetString("LblBack");
                Program.HideBackButton = false;
                // Clearing the flag makes the next press a plain cancel again.
                ActivationFailed = false;
                DockController.MainController.Instance.RedirectToHome();
            }
            else
            {
                // Only the busy path of ToggleDRALARIASettingsButtons makes btnCancel sensitive. While
                // it is insensitive, a press does nothing but reset the cursor at the end of this
                // method.
                if (btnCancel.Sensitive)
                {

                    // From here on the press is a real cancel of a running download.
                    Program.Log.Debug("Cancel during Update called");
                    lblProgressStatus.Text = Languages.GetString("PrepareCancel");
                    lblStatusFile.Text = Languages.GetString("Wait");


                    try
                    {
                        // m_UpdateThread is null until the first download starts. The empty catch
                        // absorbs that and any abort failure, so the screen below is still reset.
                        try { m_UpdateThread.Abort(); }
                        catch (Exception) { }

                        // Cancel is disabled and Download re-enabled right away. The idle toggle
                        // in the finally does not change the sensitivity of either button.
                        btnCancel.Sensitive = false;
                        btnUpdate.Sensitive = true;
                        // ReInitializeDownload is the only status UpdateDownloadGUI still draws
                        // while doingCancel is set.
                        Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.ReInitializeDownload;
                        // With UpdateClicked false, a later full ResetStatusControls shows the
                        // pending-size or intro text again.
                        UpdateClicked = false;
                        if (Program.ActivatingHD100)
                        {
                            // doingCancel is set before the direct redraw. The guard at the top of
                            // UpdateDownloadGUI then lets this ReInitializeDownload pass and drops
                            // later wakeups from the aborted thread.
                            doingCancel = true;
                            UpdateDownloadGUI();
                        }
                        else
                        {
                            // The pending file count and size are recomputed from the manifest, so
                            // the cancelled screen shows what a restart would download. This local
                            // TotalDownloadBytes hides the field of the same name, so the totals
                            // cached for ResetStatusControls are not changed here.
                            Manifest manifest = Controller.Manifest;
                            bool anyFileAvailable = false;
                            int downloadFilesCount;
                            int downloadOSFilesCount;
                            double TotalDownloadBytes =
                                manifest.Components.DownloadSize(out downloadFilesCount, out anyFileAvailable) +
                     manifest.OSComponents.DownloadSize(out downloadOSFilesCount, out anyFileAvailable);
                            // Sizes use 1,000,000 bytes per megabyte. For example, 12,345,678
                            // bytes shows as "12.35". Any value of 1 or less, including exactly
                            // 1.0, shows as "<1".
                            TotalDownloadBytes = TotalDownloadBytes / 1000000;


                            // The count shown covers both component lists.
                            downloadFilesCount += downloadOSFilesCount;

                            // Caption for the pending file-count line.
                            string strDownloadFilesCaption = Languages.GetString("LblDownloadFiles");//pending downloads
                            string strDownloadFilesCount = downloadFilesCount.ToString();

                            // Per-language width adjustment for the padded lines. Language codes
                            // other than 1, 2 and 3 get 0.
                            int downloadfilescountwidth = 0; int downloadsizewidth = 0;
                            // The language code comes from DockLib. Any code other than 1, 2 or 3
                            // keeps both offsets at 0.
                            int language = DockLib.Languages.GetLanguage();
                            if (language == 1)
                            {
                                downloadfilescountwidth = -3;
                                downloadsizewidth = 1;
                            }
                            else if (language == 2)
                            {
                                downloadfilescountwidth = -5;
                                downloadsizewidth = -5;
                            }
                            else if (language == 3)
                            {
                                downloadfilescountwidth = 4;
                                downloadsizewidth = 4;
                            }


                            // Caption for the pending-size line.
                            string strDownloadSizeCaption = Languages.GetString("LblDownloadSize");
                            string strDownloadSize = "";
                            if (TotalDownloadBytes > 1)
                                strDownloadSize = string.Format("{0:0.00}", TotalDownloadBytes) + " " + Languages.GetString("LblMegabytes");
                            else
                                strDownloadSize = "<1 " + Languages.GetString("LblMegabytes");


                            // An int length is never NaN or infinite, so each of these conditions
                            // yields the length itself.
                            int lengthDownload = (double.IsNaN(lblMessage1.Text.Length) || double.IsInfinity(lblMessage1.Text.Length)) ? 0 : lblMessage1.Text.Length;
                            int lengthCaptionfilecount = (double.IsNaN(strDownloadFilesCaption.Length) || double.IsInfinity(strDownloadFilesCaption.Length)) ? 0 : strDownloadFilesCaption.Length;
                            int lengthOfFileCount = (double.IsNaN(strDownloadFilesCount.Length) || double.IsInfinity(strDownloadFilesCount.Length)) ? 0 : strDownloadFilesCount.Length;

                            // Spaces pad the caption and the value so the line is about as wide as
                            // the estimate line in lblMessage1. For example, a 40-character
                            // lblMessage1 with language 1 (−3), a 15-character caption and the
                            // count "7" gives 40 − 3 − 15 − 1 = 21 spaces.
                            int spaceCount = (lengthDownload) + (downloadfilescountwidth) - (lengthCaptionfilecount) - (lengthOfFileCount);

                            // The size line is measured against the same lblMessage1 text, which
                            // still holds what was showing when Cancel was pressed. The finally
                            // replaces that text afterwards, so the padding follows the old text.
                            int lengthDownloadsize = (double.IsNaN(lblMessage1.Text.Length) || double.IsInfinity(lblMessage1.Text.Length)) ? 0 : lblMessage1.Text.Length;
                            int lengthCaptionSize = (double.IsNaN(strDownloadSizeCaption.Length) || double.IsInfinity(strDownloadSizeCaption.Length)) ? 0 : strDownloadSizeCaption.Length;
                            int lengthOfFilesize = (double.IsNaN(strDownloadSize.Length) || double.IsInfinity(strDownloadSize.Length)) ? 0 : strDownloadSize.Length;

                            // Worked example for the size line: a 40-character lblMessage1,
                            // language 2 (−5), a 13-character caption and an 8-character size text
                            // give 40 − 5 − 13 − 8 = 14 spaces. new string throws for a negative
                            // count, so the Math.Max below holds it at zero.
                            int spaceCountsize = (lengthDownloadsize) + (downloadsizewidth) - (lengthCaptionSize) - (lengthOfFilesize);

                            // When the file-count padding is zero or negative, neither line is
                            // rewritten, and lblMessage2 and lblMessage4 keep their previous text.
                            // The size padding on its own is clamped at 0.
                            if (spaceCount > 0)
                            {
                                lblMessage2.Text = strDownloadFilesCaption + new string(' ', spaceCount) + strDownloadFilesCount;
                                lblMessage4.Text = strDownloadSizeCaption + new string(' ', Math.Max(spaceCountsize, 0)) + strDownloadSize;
                            }

                            // Hiding the side alignments and giving the space labels a fixed width
                            // stops the centring. The rows are then indented by 180 px on screens
                            // under 1024 wide, or 250 px otherwise, so the padded lines start at
                            // the same point. Other paths restore centring by showing the
                            // alignments and setting the widths back to −1, the natural size.
                            if (!Program.ActivatingHD100)
                            {
                                alignment19.Visible = false;
                                alignment20.Visible = false;
                                alignment21.Visible = false;
                                alignment22.Visible = false;
                                alignment23.Visible = false; alignment24.Visible = false;
                                {
                                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1024)
                                    {
                                        SpaceLabel1.WidthRequest = 180;
                                        SpaceLabel2.WidthRequest = 180;
                                        SpaceLabel3.WidthRequest = 180;
                                    }
                                    else
                                    {
                                        SpaceLabel1.WidthRequest = 250;
                                        SpaceLabel2.WidthRequest = 250;
                                        SpaceLabel3.WidthRequest = 250;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged at debug level only. The finally below still runs.
                        Program.Log.Debug("Failed in Cancel Updates while aborting update thread with exception - " + ex.Message);
                    }
                    finally
                    {
                        // In the HD100 flow, the postponed screen drawn for ReInitializeDownload
                        // stays as it is. Otherwise the finally writes the cancel status and idles
                        // the buttons, even if the recomputation above threw.
                        if (!Program.ActivatingHD100)
                        {
                            // The cancel text goes to the status line. UpdateMessage1 then
                            // replaces lblMessage1, after the padding above was measured against
                            // the previous text.
                            lblStatusFile.Text = Languages.GetString("UpdateMessageCancel");
                            Program.IsAppBusy = false;
                            // With busy cleared, the toggle's idle path empties the bar, resets
                            // the counters and re-enables the home and registration buttons.
                            ToggleDRALARIASettingsButtons();

                            lblMessage1.Text = Languages.GetString("UpdateMessage1");
                        }

                    }
                }
            }
            // This runs on every path, including both activation roles, so no clock cursor is left
            // behind.
            base.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);

        }




        /// <summary>
        /// Runs on m_UpdateThread. The controller performs the download and is handed
        /// threadNotifyUpdate. After it returns, one more wakeup makes UpdateDownloadGUI draw the
        /// final status on the GTK main loop. The last download date is then reported to the
        /// service. IsAppBusy is cleared at the end, even after an exception.
        /// </summary>
        private void DoUpdate()
        {
            try
            {
                Program.Log.Info("Inside DoUpdate in UpdateWidget...");
                DocUtils.ControllerStatus status = DocUtils.ControllerStatus.Undefined;
                // Busy is raised on this worker thread. The toggle goes through
                // Gtk.Application.Invoke, because GTK widgets may only be changed on the main
                // loop.
                Program.IsAppBusy = true;
                Gtk.Application.Invoke(delegate { ToggleDRALARIASettingsButtons(); });
                // Blocks this thread until the controller returns. The notifier is handed over so
                // the download can wake UpdateDownloadGUI while it runs. The first argument is
                // null.
                status = DockController.MainController.Instance.DoUpdateDevice(null, threadNotifyUpdate);
                // The final wakeup comes before the service report, so the screen does not wait on
                // the network.
                threadNotifyUpdate.WakeupMain();


                // The request carries only LastDownloadDate in its model, plus the security token
                // from DocUtils in its header.
                DockLib.EventProcessingService.WorkFlowStatusRequest setWorkFlowStatusrequest = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                DockLib.EventProcessingService.WorkFlowStatusModel setWorkFlowStatusmodel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                // The en-US culture makes the date string independent of the user's locale
                // settings.
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                setWorkFlowStatusmodel.LastDownloadDate = DateTime.Now.ToString(provider);
                DockLib.EventProcessingService.RequestHeader setWorkFlowStatusRequestHeader = new DockLib.EventProcessingService.RequestHeader();
                setWorkFlowStatusRequestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                setWorkFlowStatusrequest.Header = setWorkFlowStatusRequestHeader;
                setWorkFlowStatusrequest.WorkFlowStatusModel = setWorkFlowStatusmodel;

                // One proxy serves every attempt in the loop below.
                DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                DockLib.EventProcessingService.WorkFlowStatusResponse setWorkFlowStatusresp = null;
                // Up to HTTPRetryCount attempts are made. The first call that returns ends the
                // loop. An exception is logged at debug level and retried at once, with no pause.
                // While Program.Online is false, every pass is skipped and nothing is sent.
                for (int retries = 0; retries < Convert.ToInt32(Program.HTTPRetryCount); retries++)
                {
                    try
                    {
                        // Program.HTTPRetryCount is converted on every pass. With a value of 3
                        // there are at most three calls, and while offline the loop ends after
                        // three empty passes.
                        if (Program.Online)
                        {
                            setWorkFlowStatusresp = proxy.SetWorkFlowStatus(setWorkFlowStatusrequest);
                            break;
                        }
                    }
                    catch (Exception rex) { Program.Log.Debug(rex.Message); }
                }
            }
            catch (Exception ex)
            {
                // If DoUpdateDevice throws, the final wakeup above never happens. The screen keeps
                // its last drawn status while the finally clears busy.
                Program.Log.Error("DoUpdate failed with exception : " + ex.Message);
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, "DoUpdate failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.FatalException);

            }
            finally
            {
                // Only the flag is cleared. No toggle runs here, so the widgets keep what the last
                // UpdateDownloadGUI drew.
                Program.IsAppBusy = false;
            }
        }

        /// <summary>
        /// Switches to the speed-test view: the animation and lblMessage5 are shown, and the update
        /// panel is hidden. IsUpdateSpeedTest keeps ResetStatusControls from undoing this until
        /// SpeedTestComplete clears it.
        /// </summary>
        public void ResetSpeedTest()
        {
            lblMessage5.Text = Languages.GetString("TNDDock117");
            // A fresh animation is loaded from resources on each call and given to the Thinking
            // image.
            Thinking.PixbufAnimation = new Gtk.Image(Gdk.PixbufAnimation.LoadFromResource(DocUtils.GetImageResourcePath("thinking_animation.gif", Program.LaunchAppType))).PixbufAnimation;
            Thinking.Visible = true;
            // The button row is hidden for the test. A full reset shows it again.
            hboxFunction.Visible = false;

            Program.IsUpdateSpeedTest = true;
            lblMessage2.Text = "";
            lblMessage4.Text = "";
            // lblMessage1 and lblMessage2 are hidden. The full reset path makes both visible
            // again.
            lblMessage1.Visible = false;
            lblMessage2.Visible = false;
            // vbox7 and hbox14 hold lblMessage5 and the animation that this view shows.
            vbox7.Visible = true;
            hbox14.Visible = true;
            hboxHD100Table.Visible = false;
            vboxUpdate.Visible = false;
        }
        /// <summary>
        /// Rebuilds the update screen from the controller's UpdateStatus. It has three cases: speed
        /// test running, a cancelled activation with the device gone, and a full reset. When
        /// Entered is true, the pending download totals are recomputed from the manifest. Otherwise
        /// the last cached totals are shown.
        /// </summary>
        public void ResetStatusControls(bool Entered)
        {

            #region Speedtest

            // While a speed test is flagged, nothing is reset. SpeedTestComplete clears the flag
            // and then calls this method again.
            if (Program.IsUpdateSpeedTest)
            {
            }
            else if ((doingCancel && !(Program.IsDeviceConnected)))
            {
                // Only UpdateClicked is cleared. doingCancel stays set, so queued wakeups are
                // still filtered, and the cancelled screen stays until a reset runs with a device
                // connected.
                UpdateClicked = false;
            }
            else
            {
                // The full path clears the cancel flag and the activation-complete flag.
                // ActivationFailed is not touched here.
                ActivationComplete = false;
                doingCancel = false;
                // With FocusOnClick off, a mouse click does not move keyboard focus to the image
                // buttons.
                btnUpdate.FocusOnClick = false;
                btnCancel.FocusOnClick = false;
                btnTransfer.FocusOnClick = false;
                btnReleaseNotes.FocusOnClick = false;
                footer1.ResetStatusControls();

                //Hide the Speed test
                Thinking.Visible = false;
                // These lines undo ResetSpeedTest and any earlier hiding of the progress rows and
                // message labels.
                hboxFunction.Visible = true;
                vbox7.Visible = false;
                hbox14.Visible = false;
                vboxUpdate.Visible = true;
                hbox8.Visible = true;
                hbox9.Visible = true;
                lblMessage1.Visible = true;
                lblMessage2.Visible = true;
                lblMessage5.Text = "";
                // Default spacings. The screen-size block below may tighten them, and the
                // activation result paths change them again.
                vboxUpdate.Spacing = 10;
                vboxCancel.Spacing = 6;
                vboxFunction.Spacing = 10;
                vboxMain.Spacing = 20;
                {
                    #region ScreenSettings
                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                    // Screens up to 1024 wide get compact spacing. Wider screens exactly 720 tall
                    // get it too, plus a tighter message spacing.
                    if (!(res.Width > 1024))
                    {
                        vboxUpdate.Spacing = 5;
                        vboxFunction.Spacing = 5;
                        vboxMain.Spacing = 5;

                    }
                    else
                    {
                        res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                        if ((res.Height == 720))
                        {
                            vboxUpdate.Spacing = 5;
                            vboxFunction.Spacing = 5;
                            vboxMain.Spacing = 5;
                            vboxUpdateMessage.Spacing = 2;

                        }

                    }
                    #endregion
                    // The counters are cleared before the estimate threads start, because
                    // UpdateGUIForDownload subtracts the completed bytes reported by HTTPUtil.
                    Synchronizer.Reset();
                    DownLoader.Reset();
                    HTTPUtil.Reset();
                    // Each full reset starts another estimate thread. Loops already running
                    // continue until Program.IsUserInUpdateTransfer is false, and all of them wake
                    // the same static notifier.
                    CalculateEstimateTime();

                    // The blank 77×60 back label keeps the footer slot filled while the home
                    // button is hidden. The reverse paths set both sizes back to −1 and restore
                    // the "Back" text.
                    if (Program.UpdatingHD100Device || Program.HideBackButton)
                    {
                        footer1.GoHomeButton.Visible = false;
                        footer1.BackLabel.HeightRequest = 77;
                        footer1.BackLabel.WidthRequest = 60;
                        footer1.BackLabel.Text = " ";

                    }

                    // The device's Navi.exe path on the internal drive. DoCompute passes it to
                    // Synchronizer.BPS.
                    if (Program.CurrentDevice != null)
                        _deviceNaviPath = Program.CurrentDevice.DevicePath(@"Navi" + System.IO.Path.DirectorySeparatorChar + @"Bin" + System.IO.Path.DirectorySeparatorChar + @"Navi.exe", Program.InternalDrive);

                    // lblCancel gets its caption back, because the activation result paths blank
                    // it. The activation branches below blank it again.
                    lblCancel.Text = Languages.GetString("CancelFunction");
                    // Label styles are reapplied on each reset, because the activation paths
                    // switch lblMessage1 and lblMessage2 to the HD100 styles.
                    DocUtils.SetBiggerLabelStyle(lblMessage1);
                    DocUtils.SetBiggerLabelStyle(lblMessage2);
                    DocUtils.SetBiggerLabelStyle(lblMessage4);
                    DocUtils.SetBiggerLabelStyle(lblMessage5);
                    DocUtils.SetLabelStyleNormal(lblMessage3);
                    DocUtils.SetLabelStyleNormal(lblUpdate);
                    DocUtils.SetLabelStyleNormal(lblTransfer);
                    DocUtils.SetLabelStyleNormal(lblCancel);
                    DocUtils.SetLabelStyleNormal(lblProgressStatus);
                    DocUtils.SetLabelStyleNormal(lblStatusFile);
                    DocUtils.SetLabelStyleNormal(lblReleaseNotes);




                    // The status is forced to Default here. So the Default test further down,
                    // before the pending totals are shown, depends only on the activation flag and
                    // UpdateClicked.
                    Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Default;

                    // Only the download and release-notes boxes start visible. The transfer box,
                    // the cancel box and the progress area are shown by later statuses.
                    vboxFunction.Visible = true;
                    vboxDownload.Visible = true;
                    // When there is no access-control list, the release notes are shown.
                    if ((!Program.ActivatingHD100) && ((Program.UIAccessControl == null) || Program.UIAccessControl.IsReleaseNotesVisible))
                    {
                        vboxReleaseNotes.Visible = true;
                    }
                    else
                    {
                        vboxReleaseNotes.Visible = false;
                    }

                    vboxTransfer.Visible = false;
                    vboxCancel.Visible = false;
                    vbox6.Visible = false;
                    // The transfer caption is reset here. The download-complete branch changes it
                    // to BeginInstall.
                    lblTransfer.Text = Languages.GetString("LblTransfer");
                    // The branch follows the controller's UpdateStatus, not the workflow status
                    // that was just forced to Default.
                    DocUtils.UpdateStatus updateStatus = Controller.UpdateStatus;

                    switch (updateStatus)
                    {
                        // Nothing has been downloaded yet. This branch sets up the download button
                        // and, outside activation, the pending-size text.
                        case DocUtils.UpdateStatus.Default:
                        case DocUtils.UpdateStatus.RequiredUpdatesAvailable:
                        case DocUtils.UpdateStatus.RequiredUpdatesComplete:
                        case DocUtils.UpdateStatus.ReleaseFileAvailable:
                            {
                                // HD100 device in activation: green activation images, and no
                                // captions under the buttons.
                                if (Program.ActivatingHD100 && Program.IsHD100Device)
                                {
                                    footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                                    // Images are loaded from resources on each reset. Each
                                    // Gtk.Image is built first, so its pixbuf size can be read for
                                    // the scaling below.
                                    Gtk.Image btnUpdateGtkimage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Configure_HD_100_Green.png", Program.LaunchAppType)));
                                    Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Cancel_Update_Green.png", Program.LaunchAppType)));
                                    Gtk.Image btnTransferGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Transfer_Green.png", Program.LaunchAppType)));
                                    res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        // Screens up to 600 px tall get the images at three
                                        // quarters size, with integer truncation. For example,
                                        // 200×80 becomes 150×60.
                                        int intWidth = (btnUpdateGtkimage.Pixbuf.Width * 3 / 4);
                                        int intHeight = (btnUpdateGtkimage.Pixbuf.Height * 3 / 4);
                                        btnUpdateGtkimage.Pixbuf = btnUpdateGtkimage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);

                                        intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                        intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                        btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);

                                        intWidth = (btnTransferGtkImage.Pixbuf.Width * 3 / 4);
                                        intHeight = (btnTransferGtkImage.Pixbuf.Height * 3 / 4);
                                        btnTransferGtkImage.Pixbuf = btnTransferGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                                    }
                                    // The captions are emptied because the activation images take
                                    // their place.
                                    btnUpdate.Image = btnUpdateGtkimage;
                                    btnCancel.Image = btnCancelGtkImage;
                                    btnTransfer.Image = btnTransferGtkImage;
                                    this.lblUpdate.Text = "";
                                    this.lblCancel.Text = "";
                                    this.lblTransfer.Text = "";
                                }
                                else
                                {
                                    // Activation on a device that is not an HD100 uses the
                                    // device-software image on the update button. The cancel and
                                    // transfer images match the HD100 branch.
                                    if (Program.ActivatingHD100)
                                    {
                                        footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                                        Gtk.Image btnUpdateGtkimage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Update_TND_Device_Software.png", Program.LaunchAppType)));
                                        Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Cancel_Update_Green.png", Program.LaunchAppType)));
                                        Gtk.Image btnTransferGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Transfer_Green.png", Program.LaunchAppType)));
                                        res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                        if (!(res.Height > 600))
                                        {
                                            int intWidth = (btnUpdateGtkimage.Pixbuf.Width * 3 / 4);
                                            int intHeight = (btnUpdateGtkimage.Pixbuf.Height * 3 / 4);
                                            btnUpdateGtkimage.Pixbuf = btnUpdateGtkimage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);

                                            intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                            intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                            btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);

                                            intWidth = (btnTransferGtkImage.Pixbuf.Width * 3 / 4);
                                            intHeight = (btnTransferGtkImage.Pixbuf.Height * 3 / 4);
                                            btnTransferGtkImage.Pixbuf = btnTransferGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                                        }
                                        btnUpdate.Image = btnUpdateGtkimage;
                                        btnCancel.Image = btnCancelGtkImage;
                                        btnTransfer.Image = btnTransferGtkImage;
                                        this.lblUpdate.Text = "";
                                        this.lblCancel.Text = "";
                                        this.lblTransfer.Text = "";
                                    }

                                    else
                                    {
                                        // Normal mode keeps the standard images and sets the
                                        // download caption.
                                        footer1.LabelFooterTitle = Languages.GetString("LblUpdateAvailable");
                                        lblUpdate.Text = Languages.GetString("BeginDownload");

                                        #region warn when it is an sd card device

                                        // SD-card devices show a warning in the status line, and
                                        // the progress rows are hidden until a download starts.
                                        if (Program.CurrentDevice.Type.RequiresSDCard)
                                        {
                                            // SetStyle7 marks the warning text.
                                            // SetLabelStyleNormal puts the normal style back on
                                            // the next full reset.
                                            DocUtils.SetStyle7(lblStatusFile);
                                            lblStatusFile.Text = Languages.GetString("LblSDCardWarning");
                                            vbox6.Visible = true;
                                            hbox8.Visible = false;
                                            hbox9.Visible = false;
                                        }

                                        #endregion
                                    }
                                }
                                // Message1Markup is cleared so the estimate can write lblMessage1,
                                // unless an activation branch below sets it again.
                                Message1Markup = "";
                                lblMessage1.Justify = Justification.Center;
                                lblMessage2.Justify = Justification.Center;
                                // The chart row stays hidden except on the activation screen below
                                // for devices that are not HD100.
                                hboxHD100Table.Visible = false;
                                // A known last-update date is shown instead of the pending file
                                // count and size.
                                if (Program.WorkFlowDate > DateTime.MinValue)
                                {
                                    lblMessage2.Text = Languages.GetString("UpdateMessage2") + string.Format("{0:MM/dd/yyyy}", Program.WorkFlowDate);
                                }
                                else
                                {
                                    if (!Program.ActivatingHD100 && Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Default && !UpdateClicked)
                                    {
                                        // The manifest is read only when Entered is true.
                                        Manifest manifest = Controller.Manifest;
                                        // Only an entered screen refreshes the cached totals from
                                        // the manifest. Otherwise the values from the last refresh
                                        // are shown again.
                                        if (Entered)
                                        {
                                            bool anyFileAvailable = false;
                                            // The out parameters write the two file counts
                                            // straight into the cached fields.
                                            TotalDownloadBytes = manifest.Components.DownloadSize(out TotalDownloadFiles, out anyFileAvailable) +
                                           manifest.OSComponents.DownloadSize(out TotalDownloadOSFiles, out anyFileAvailable);
                                            // Bytes become megabytes at 1,000,000 per megabyte, as
                                            // in the cancel handler.
                                            TotalDownloadBytes = TotalDownloadBytes / 1000000;
                                        }
                                        string strDownloadFilesCaption = Languages.GetString("LblDownloadFiles");
                                        // The OS file count is added in, so the number shown
                                        // covers both lists.
                                        TotalDownloadFiles = TotalDownloadFiles + TotalDownloadOSFiles;
                                        string strDownloadFilesCount = TotalDownloadFiles.ToString();

                                        int downloadfilescountwidth = 0; int downloadsizewidth = 0;
                                        // Same language offsets as the cancel handler.
                                        int language = DockLib.Languages.GetLanguage();
                                        if (language == 1)
                                        {
                                            downloadfilescountwidth = -3;
                                            downloadsizewidth = 1;
                                        }
                                        else if (language == 2)
                                        {
                                            downloadfilescountwidth = -5;
                                            downloadsizewidth = -5;
                                        }
                                        else if (language == 3)
                                        {
                                            downloadfilescountwidth = 4;
                                            downloadsizewidth = 4;
                                        }

                                        string strDownloadSizeCaption = Languages.GetString("LblDownloadSize");
                                        string strDownloadSize = "";
                                        // Same size-text rule as the cancel handler: two decimals
                                        // above 1 MB, otherwise "<1".
                                        if (TotalDownloadBytes > 1)
                                        {
                                            strDownloadSize = string.Format("{0:0.00}", TotalDownloadBytes) + " " + Languages.GetString("LblMegabytes");
                                        }
                                        else
                                        {
                                            strDownloadSize = "<1 " + Languages.GetString("LblMegabytes");
                                        }

                                        int lengthDownload = (double.IsNaN(lblMessage1.Text.Length) || double.IsInfinity(lblMessage1.Text.Length)) ? 0 : lblMessage1.Text.Length;
                                        int lengthCaptionfilecount = (double.IsNaN(strDownloadFilesCaption.Length) || double.IsInfinity(strDownloadFilesCaption.Length)) ? 0 : strDownloadFilesCaption.Length;
                                        int lengthOfFileCount = (double.IsNaN(strDownloadFilesCount.Length) || double.IsInfinity(strDownloadFilesCount.Length)) ? 0 : strDownloadFilesCount.Length;

                                        // Worked example: a 48-character lblMessage1, language 3
                                        // (+4), a 20-character caption and the count 125 give 48 +
                                        // 4 − 20 − 3 = 29 spaces.
                                        int spaceCount = (lengthDownload) + (downloadfilescountwidth) - (lengthCaptionfilecount) - (lengthOfFileCount);

                                        int lengthDownloadsize = (double.IsNaN(lblMessage1.Text.Length) || double.IsInfinity(lblMessage1.Text.Length)) ? 0 : lblMessage1.Text.Length;
                                        int lengthCaptionSize = (double.IsNaN(strDownloadSizeCaption.Length) || double.IsInfinity(strDownloadSizeCaption.Length)) ? 0 : strDownloadSizeCaption.Length;
                                        int lengthOfFilesize = (double.IsNaN(strDownloadSize.Length) || double.IsInfinity(strDownloadSize.Length)) ? 0 : strDownloadSize.Length;

                                        // With the same 48 characters and +4, a 19-character size
                                        // caption and an 8-character size text give 48 + 4 − 19 −
                                        // 8 = 25 spaces.
                                        int spaceCountsize = (lengthDownloadsize) + (downloadsizewidth) - (lengthCaptionSize) - (lengthOfFilesize);

                                        // Same padding rule as in the cancel handler. A count
                                        // padding of zero or less leaves both lines unchanged.
                                        if (spaceCount > 0)
                                        {
                                            lblMessage2.Text = strDownloadFilesCaption + new string(' ', spaceCount) + strDownloadFilesCount;
                                            lblMessage4.Text = strDownloadSizeCaption + new string(' ', Math.Max(spaceCountsize, 0)) + strDownloadSize;
                                        }
                                        if (!Program.ActivatingHD100)
                                        {
                                            alignment19.Visible = false;
                                            alignment20.Visible = false;
                                            alignment21.Visible = false;
                                            alignment22.Visible = false;
                                            alignment23.Visible = false; alignment24.Visible = false;
                                            // The screen width is read again for the indent
                                            // choice.
                                            res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                            {
                                                // Same threshold as the cancel handler: screens
                                                // narrower than 1024 use the 180 px indent.
                                                if (!(res.Width >= 1024))
                                                {
                                                    SpaceLabel1.WidthRequest = 180;
                                                    SpaceLabel2.WidthRequest = 180;
                                                    SpaceLabel3.WidthRequest = 180;
                                                }
                                                else
                                                {
                                                    SpaceLabel1.WidthRequest = 250;
                                                    SpaceLabel2.WidthRequest = 250;
                                                    SpaceLabel3.WidthRequest = 250;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Activation, or a click already made: both pending lines
                                        // are emptied.
                                        lblMessage2.Text = string.Empty;
                                        lblMessage4.Text = string.Empty;
                                    }
                                }
                                // lblMessage3 and the progress status are emptied whatever text
                                // was chosen above.
                                lblMessage3.Text = string.Empty;
                                lblProgressStatus.Text = string.Empty;
                                // SD-card devices keep the warning written into the status line
                                // above.
                                if (!Program.CurrentDevice.Type.RequiresSDCard)
                                {
                                    lblStatusFile.Text = string.Empty;
                                }
                                // The bigger style is reapplied to the two top lines. The
                                // activation branches below may replace it.
                                DocUtils.SetBiggerLabelStyle(lblMessage1);
                                DocUtils.SetBiggerLabelStyle(lblMessage2);
                                // HD100 device in activation, before the update button is pressed:
                                // the configure text replaces the normal messages, and the layout
                                // returns to centring.
                                if (Program.ActivatingHD100 && Program.IsHD100Device && !(UpdateClicked)) //This is the original or activation screen(lblMessage2 is the HD text)
                                {
                                    // With PostPoneUpdateCancelled, the home button is hidden and
                                    // HideBackButton is set. The download-error, transfer-end and
                                    // cancel paths show the button again and clear the flag.
                                    if (Program.PostPoneUpdateCancelled)
                                    {
                                        footer1.GoHomeButton.Visible = false;
                                        footer1.BackLabel.HeightRequest = 77;
                                        footer1.BackLabel.WidthRequest = 60;
                                        footer1.BackLabel.Text = " ";
                                        Program.HideBackButton = true;

                                    }
                                    // The intro is set as markup. A non-empty Message1Markup keeps
                                    // UpdateGUIForDownload from replacing it with the estimate.
                                    Message1Markup = Languages.GetString("LblHD100ConfigureText");
                                    lblMessage1.Markup = Message1Markup;
                                    lblMessage1.Justify = Justification.Left;
                                    lblMessage2.Text = "";
                                    lblMessage4.Text = string.Empty;
                                    DocUtils.SetHD100IntroLabelStyle(lblMessage1);
                                    footer1.SetHD100ActivationStatus(DocUtils.HD100ActivationStatus.ConnectHD100Device);
                                    alignment19.Visible = true;
                                    alignment20.Visible = true;
                                    alignment21.Visible = true;
                                    alignment22.Visible = true;
                                    alignment23.Visible = true; alignment24.Visible = true;
                                    SpaceLabel1.WidthRequest = -1;
                                    SpaceLabel2.WidthRequest = -1;
                                    SpaceLabel3.WidthRequest = -1;
                                }
                                else if (Program.ActivatingHD100 && !UpdateClicked)
                                {
                                    if (Program.PostPoneUpdateCancelled)
                                    {
                                        footer1.GoHomeButton.Visible = false;
                                        footer1.BackLabel.HeightRequest = 77;
                                        footer1.BackLabel.WidthRequest = 60;
                                        footer1.BackLabel.Text = " ";
                                        Program.HideBackButton = true;

                                    }
                                    // Left-justified intro markup, kept from being overwritten by
                                    // the estimate through the same Message1Markup check.
                                    Message1Markup = Languages.GetString("LblDockTNDUpdate1");
                                    lblMessage1.Markup = Message1Markup;
                                    lblMessage1.Justify = Justification.Left;
                                    // The chart image is loaded on each reset and scaled to three
                                    // quarters on short screens, like the button images.
                                    Gtk.Image hd100TableGtkimage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("HD_100_Dock_Chart_2.png", Program.LaunchAppType)));
                                    res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int intWidth = (hd100TableGtkimage.Pixbuf.Width * 3 / 4);
                                        int intHeight = (hd100TableGtkimage.Pixbuf.Height * 3 / 4);
                                        hd100TableGtkimage.Pixbuf = hd100TableGtkimage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                                    }
                                    // Only the pixbuf is taken from the temporary Gtk.Image. That
                                    // image is not added to the widget tree.
                                    HD100TableImage.Pixbuf = hd100TableGtkimage.Pixbuf;
                                    // This is the only place the chart row is shown.
                                    hboxHD100Table.Visible = true;
                                    Message2Markup = Languages.GetString("LblDockTNDUpdate3");
                                    lblMessage2.Markup = Message2Markup;
                                    lblMessage2.Justify = Justification.Left;
                                    DocUtils.SetHD100IntroLabelStyle(lblMessage1);
                                    // lblMessage2 uses the smaller style under the chart.
                                    DocUtils.SetSmallerLabelStyle(lblMessage2);
                                    footer1.SetHD100ActivationStatus(DocUtils.HD100ActivationStatus.UpdateSoftwareRequired);                                    
                                    alignment19.Visible = true;
                                    alignment20.Visible = true;
                                    alignment21.Visible = true;
                                    alignment22.Visible = true;
                                    alignment23.Visible = true; alignment24.Visible = true;
                                    SpaceLabel1.WidthRequest = -1;
                                    SpaceLabel2.WidthRequest = -1;
                                    SpaceLabel3.WidthRequest = -1;
                                }
                                break;
                            }
                        case DocUtils.UpdateStatus.DownloadComplete:
                        case DocUtils.UpdateStatus.RequiredDownloadComplete:
                        case DocUtils.UpdateStatus.ReleaseFileDownloadComplete:
                            {
                                // Once the download is complete, the transfer button replaces the
                                // download button. It is enabled only while a device is connected.
                                Controller.GetNewOSVersion();
                                if (Program.ActivatingHD100)
                                    footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                                else
                                    footer1.LabelFooterTitle = Languages.GetString("InstallUpdate");
                                lblTransfer.Text = Languages.GetString("BeginInstall");
                                lblMessage1.Text = "";
                                // The padded layout is undone because lblMessage4 is emptied below
                                // and lblMessage2 shows at most the last-update date.
                                alignment19.Visible = true;
                                alignment20.Visible = true;
                                alignment21.Visible = true;
                                alignment22.Visible = true;
                                alignment23.Visible = true; alignment24.Visible = true;
                                SpaceLabel1.WidthRequest = -1;
                                SpaceLabel2.WidthRequest = -1;
                                SpaceLabel3.WidthRequest = -1;
                                if (Program.WorkFlowDate > DateTime.MinValue)
                                    lblMessage2.Text = Languages.GetString("UpdateMessage2") + string.Format("{0:MM/dd/yyyy}", Program.WorkFlowDate);
                                else
                                    lblMessage2.Text = string.Empty;

                                lblMessage3.Text = string.Empty;
                                lblMessage4.Text = string.Empty;
                                lblProgressStatus.Text = string.Empty;
                                lblStatusFile.Text = string.Empty;
                                // The transfer box replaces the download box in the same button
                                // row.
                                vboxDownload.Visible = false;
                                vboxTransfer.Visible = true;
                                if (Program.IsDeviceConnected)
                                {
                                    btnTransfer.Sensitive = true;
                                }
                                break;
                            }
                        case DocUtils.UpdateStatus.TransferComplete:
                        case DocUtils.UpdateStatus.RequiredTransferComplete:
                        case DocUtils.UpdateStatus.ReleaseFileTransferComplete:
                            // Once the install is complete, the button row is hidden.
                            vboxFunction.Visible = false;
                            break;
                        case DocUtils.UpdateStatus.ActivateHD100Device:
                            // Only the two lower lines are emptied. Everything set before the
                            // switch stays.
                            lblMessage2.Text = string.Empty;
                            lblMessage4.Text = string.Empty;
                            break;
                        // Other statuses keep the layout built before the switch.
                        default:
                            break;
                    }

                }
            }

            #endregion

        }

        private void SetControlText()
        {
            lblMessage3.Text = Languages.GetString("UpdateMessage3");
            lblUpdate.Text = Languages.GetString("BeginDownload");
            lblCancel.Text = Languages.GetString("CancelFunction");
            lblReleaseNotes.Text = Languages.GetString("LblViewReleaseNotes");
            lblProgressStatus.Text = string.Empty;
            lblStatusFile.Text = string.Empty;
        }

        /// <summary>
        /// Runs on the GTK main loop for each threadNotifyUpdate wakeup and for the direct call
        /// from the cancel handler. It redraws the buttons and labels for
        /// Program.CurrentWorkFlowStatus, then sets the progress bar, except during an activation
        /// cancel. Any exception in the redraw shows the download-failed text and returns the
        /// screen to idle.
        /// </summary>
        private void UpdateDownloadGUI()
        {
            try
            {
                // After a cancel, doingCancel stays true until the next full reset. In that time
                // only the ReInitializeDownload status is drawn. Wakeups still queued from the
                // aborted download thread carry other statuses and are dropped here, so they
                // cannot redraw a download screen over the cancelled one.
                if (doingCancel && Program.CurrentWorkFlowStatus != DocUtils.WorkflowStatus.ReInitializeDownload)
                    return;
                // Each case calls the toggle first and then adjusts the boxes, because the
                // toggle's busy path hides the download and transfer boxes.
                switch (Program.CurrentWorkFlowStatus)
                {
                    // Statuses before any file arrives: busy, with the contacting-server texts.
                    case DocUtils.WorkflowStatus.Default:
                    case DocUtils.WorkflowStatus.Processing:
                    case DocUtils.WorkflowStatus.UpdatesAvailable:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        lblProgressStatus.Text = Languages.GetString("PrepareDownload");
                        lblStatusFile.Text = Languages.GetString("ContactServer");
                        Thinking.Visible = false;
                        break;
                    // NoUpdatesRequired shows the completion and offline-install texts, but stays
                    // busy with the cancel box and the progress rows visible.
                    case DocUtils.WorkflowStatus.NoUpdatesRequired:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        if (Program.ActivatingHD100)
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                        else
                            footer1.LabelFooterTitle = Languages.GetString("DownloadingUpdate");
                        vboxFunction.Visible = true;
                        vboxTransfer.Visible = false;
                        vboxCancel.Visible = true;
                        vboxReleaseNotes.Visible = false;
                        vbox6.Visible = true;
                        hbox8.Visible = true;
                        hbox9.Visible = true;
                        DocUtils.SetLabelStyleNormal(lblStatusFile);
                        lblMessage1.Text = Languages.GetString("DownloadUpdateComplete");
                        lblMessage2.Text = Languages.GetString("InstallOffline");
                        lblMessage3.Text = string.Empty;
                        lblMessage4.Text = string.Empty;
                        lblUpdate.Text = Languages.GetString("InstallUpdate");
                        lblProgressStatus.Text = Languages.GetString("PrepareDownload");
                        lblStatusFile.Text = Languages.GetString("ContactServer");
                        Thinking.Visible = false;
                        break;
                    // Download in progress: the busy layout, with the progress rows shown.
                    case DocUtils.WorkflowStatus.Downloading:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        if (Program.ActivatingHD100)
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                        else
                            footer1.LabelFooterTitle = Languages.GetString("DownloadingUpdate");
                        vboxFunction.Visible = true;
                        vboxTransfer.Visible = false;
                        vboxCancel.Visible = true;
                        vboxReleaseNotes.Visible = false;
                        vbox6.Visible = true;
                        hbox8.Visible = true;
                        hbox9.Visible = true;
                        DocUtils.SetLabelStyleNormal(lblStatusFile);
                        // DownLoader's count becomes positive once files are being fetched. Before
                        // that, the status line shows Synchronizer's validation count.
                        if (DownLoader.CurrentDownloadFileCount > 0)
                        {
                            lblProgressStatus.Text = Languages.GetString("FileDownload") + " " + DownLoader.CurrentDownloadFileCount + " " + Languages.GetString("Of") + " " + DownLoader.TotalFiles;
                            lblStatusFile.Text = Languages.GetString("FileDownload") + " " + DownLoader.currentDownloadUpdateFileName;
                        }
                        else
                        {
                            lblStatusFile.Text = Languages.GetString("ValidateFile") + " " + Synchronizer.ValidatingFileCount + " " + Languages.GetString("Of") + " " + Synchronizer.TotalValidatingFileCount;
                        }
                        Thinking.Visible = false;
                        break;
                    // DownloadError clears busy. The failure text and the empty bar are set by the
                    // progress block after the switch.
                    case DocUtils.WorkflowStatus.DownloadError:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        vbox6.Visible = false;
                        if (Program.ActivatingHD100)
                        {
                            vboxCancel.Visible = true;
                            // The back image replaces the cancel image, scaled to three quarters
                            // on short screens.
                            Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Back_Green.png", Program.LaunchAppType)));
                            Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                            if (!(res.Height > 600))
                            {
                                int intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                int intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                            }
                            btnCancel.Image = btnCancelGtkImage;
                            // A download failure during activation turns the cancel button into a
                            // back button. ActivationFailed routes its next press.
                            UpdateClicked = false; lblCancel.Text = ("");
                            ActivationFailed = true;
                            vboxFunction.Visible = true;
                            lblMessage2.Visible = false;
                            // Tighter spacing for the activation result layout. The install
                            // failure and success paths use the same values.
                            vboxFunction.Spacing = 0;
                            vboxUpdate.Spacing = 2;
                            vboxCancel.Spacing = 0;
                            vboxMain.Spacing = 10;
                        }
                        else
                        {
                            // Outside activation, a hidden back button is shown again so the user
                            // can leave after the failure.
                            if (Program.HideBackButton)
                            {
                                footer1.GoHomeButton.Visible = true;
                                footer1.BackLabel.HeightRequest = -1;
                                footer1.BackLabel.WidthRequest = -1;
                                footer1.BackLabel.Text = Languages.GetString("LblBack");
                                Program.HideBackButton = false;
                            }
                        }
                        Thinking.Visible = false;
                        break;
                    case DocUtils.WorkflowStatus.DownloadComplete:
                        // GetNewOSVersion runs before the flags and boxes change.
                        Controller.GetNewOSVersion();
                        Program.IsAppBusy = false;
                        // ProcessComplete makes the estimate methods return at once, so the
                        // background estimate loop cannot overwrite the completion texts below.
                        ProcessComplete = true;
                        // The toggle runs with busy false, so it resets the counters and empties
                        // the bar. The progress block below then forces the bar to 1.
                        ToggleDRALARIASettingsButtons();
                        if (Program.ActivatingHD100)
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                        else
                            footer1.LabelFooterTitle = Languages.GetString("DownloadComplete");

                        vboxFunction.Visible = true;
                        vboxDownload.Visible = false;
                        vboxTransfer.Visible = true;
                        // Transfer is enabled here without a device check. OnBtnTransferClicked
                        // checks for a device when it is pressed.
                        btnTransfer.Sensitive = true;
                        vboxCancel.Visible = false;
                        vboxReleaseNotes.Visible = false;
                        vbox6.Visible = false;
                        lblUpdate.Text = Languages.GetString("InstallUpdate");

                        lblMessage1.Text = Languages.GetString("DownloadUpdateComplete");
                        lblMessage2.Text = Languages.GetString("InstallOffline");
                        if (Program.ActivatingHD100)
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                        else
                            footer1.LabelFooterTitle = Languages.GetString("DownloadComplete");

                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        lblMessage4.Text = string.Empty;
                        // The click is over, so a later reset shows the pending-size or intro text
                        // again.
                        UpdateClicked = false;
                        Thinking.Visible = false;
                        break;
                    // Processed: busy, with the texts for preparing the install and connecting to
                    // the device.
                    case DocUtils.WorkflowStatus.Processed:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        lblMessage1.Text = Languages.GetString("UpdateMessageInstall");
                        lblProgressStatus.Text = Languages.GetString("PrepareTransfer");
                        lblStatusFile.Text = Languages.GetString("ConnectingDevice");
                        Thinking.Visible = false;
                        break;
                    // Install progress that reaches this notifier updates the texts. The status
                    // lines stay unchanged until Synchronizer reports a file.
                    case DocUtils.WorkflowStatus.Transferring:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        lblMessage1.Text = Languages.GetString("UpdateMessageInstall");
                        if (Synchronizer.CurrentTransferFileCount > 0)
                        {
                            lblProgressStatus.Text = Languages.GetString("FileTransfer") + " " + Synchronizer.CurrentTransferFileCount +
                                " " + Languages.GetString("Of") + " " + Synchronizer.TotalFiles;
                            lblStatusFile.Text = Languages.GetString("FileTransferCount") + " " + Synchronizer.currentSynchroizedFileName;

                        }
                        Thinking.Visible = false;
                        break;
                    // TransferFailed, TransferSuccessful and Transferred all clear busy and the
                    // status lines, and show a hidden back button again.
                    case DocUtils.WorkflowStatus.TransferFailed:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        if (Program.HideBackButton)
                        {
                            footer1.GoHomeButton.Visible = true;
                            footer1.BackLabel.HeightRequest = -1;
                            footer1.BackLabel.WidthRequest = -1;
                            footer1.BackLabel.Text = Languages.GetString("LblBack");
                            Program.HideBackButton = false;
                        }
                        Thinking.Visible = false;
                        break;
                    case DocUtils.WorkflowStatus.TransferSuccessful:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        if (Program.HideBackButton)
                        {
                            footer1.GoHomeButton.Visible = true;
                            footer1.BackLabel.HeightRequest = -1;
                            footer1.BackLabel.WidthRequest = -1;
                            footer1.BackLabel.Text = Languages.GetString("LblBack");
                            Program.HideBackButton = false;
                        }
                        Thinking.Visible = false;
                        break;
                    case DocUtils.WorkflowStatus.Transferred:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        lblMessage1.Text = string.Empty;
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        // UpdatesAvailable is cleared and the download button disabled once the
                        // install is recorded as done.
                        Controller.UpdatesAvailable = false;
                        btnUpdate.Sensitive = false;
                        if (Program.HideBackButton)
                        {
                            footer1.GoHomeButton.Visible = true;
                            footer1.BackLabel.HeightRequest = -1;
                            footer1.BackLabel.WidthRequest = -1;
                            footer1.BackLabel.Text = Languages.GetString("LblBack");
                            Program.HideBackButton = false;
                        }
                        Thinking.Visible = false;
                        break;
                    // Cancelled download. In the HD100 flow, the postponed text depends on whether
                    // an HD100 device is attached, all buttons are hidden, and PostPoneHD100Update
                    // is called. Otherwise a hidden back button is restored.
                    case DocUtils.WorkflowStatus.ReInitializeDownload:
                        // Cancelled download: idle, with the download box back and
                        // UpdateMessageCancel in lblMessage1.
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        vboxDownload.Visible = true;
                        vboxReleaseNotes.Visible = false;
                        vboxTransfer.Visible = false;
                        lblMessage1.Text = Languages.GetString("UpdateMessageCancel");
                        // In activation, the postponed message replaces the cancel text, and every
                        // button box and the progress area are hidden.
                        if (Program.ActivatingHD100)
                        {
                            if (Program.IsHD100Device)
                            {
                                lblMessage1.Text = Languages.GetString("LblPostponedUpdateHD100");
                            }
                            else
                            {
                                lblMessage1.Text = Languages.GetString("LblPostponedUpdate720");
                            }

                            lblMessage2.Text = "";
                            lblMessage3.Text = "";
                            lblMessage4.Text = string.Empty;
                            vboxDownload.Visible = false;
                            vboxCancel.Visible = false;
                            vbox6.Visible = false;
                            MainClass.PostPoneHD100Update();
                            hboxHD100Table.Visible = false;
                            Thinking.Visible = false;

                        }
                        else
                        {
                            if (Program.HideBackButton)
                            {
                                footer1.GoHomeButton.Visible = true;
                                footer1.BackLabel.HeightRequest = -1;
                                footer1.BackLabel.WidthRequest = -1;
                                footer1.BackLabel.Text = Languages.GetString("LblBack");
                                Program.HideBackButton = false;
                            }
                        }
                        break;
                }

                // During a cancel in the HD100 activation flow, the bar is left as it was.
                if (!(Program.ActivatingHD100 && doingCancel))
                {
                    try
                    {
                        // Progress comes from bytes when both byte counters are positive,
                        // otherwise from the count of validated files. Both use integer division
                        // before the conversion to double, so the bar moves in whole percents. For
                        // example, 250,000,000 of 1,000,000,000 bytes gives 25, that is 0.25. 999
                        // of 1,000 gives 99, that is 0.99.
                        double cur = 0.00;

                        // Only Downloading and DownloadComplete read HTTPUtil's counters. In every
                        // other status cur starts at 0.
                        if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Downloading) || (Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.DownloadComplete))
                        {
                            // The counters are copied into the fields first, so both tests below
                            // use the same snapshot.
                            m_totalBytes = HTTPUtil.GetTotalBytes();
                            m_totalCompletedBytes = HTTPUtil.GetTotalCompletedBytes();

                            if ((m_totalCompletedBytes > 0) && (m_totalBytes > 0))
                            {
                                cur = Convert.ToDouble(((m_totalCompletedBytes * 100) / m_totalBytes));
                                cur = cur / 100;

                            }
                            else if (Synchronizer.TotalValidatingFileCount > 0)
                            {
                                cur = Convert.ToDouble(((Synchronizer.ValidatingFileCount * 100) / Synchronizer.TotalValidatingFileCount));
                                cur = cur / 100;
                            }
                        }
                        // A finished download always shows a full bar. A value above 1 is clamped,
                        // because ProgressBar.Fraction takes values from 0 to 1.
                        if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.DownloadComplete) || (cur > 1))
                            cur = 1;
                        // While downloading, the bar never shows less than 3 percent, so it looks
                        // started before the first bytes arrive.
                        if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Downloading) && (cur < 0.03))
                            cur = 0.03;

                        // On a download error the bar is emptied and the failure text replaces
                        // whatever lblMessage1 held.
                        if (Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.DownloadError)
                        {
                            cur = 0;
                            lblMessage1.Text = Languages.GetString("UpdateMessageDownloadFailed");
                        }

                        // SetProgress writes Fraction directly. The clamps above keep cur within 0
                        // to 1.
                        SetProgress(cur);

                    }
                    catch (Exception ex)
                    {

                        // A failure here leaves the bar as it was and is only logged.
                        Program.Log.Error("Failed while updating Update Progress with exception : " + ex.Message);

                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the redraw counts as a failed download. The failure text
                // appears, the error is logged, and busy is cleared so the idle toggle re-enables
                // navigation.
                lblMessage1.Text = Languages.GetString("UpdateMessageDownloadFailed");
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, "Update process failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.FatalException);
                Program.IsAppBusy = false;
                ToggleDRALARIASettingsButtons();
            }
        }

        #region Transferupdates

        /// <summary>
        /// Starts installing the downloaded update on the device. Without a connected device it
        /// returns to idle and shows a message. The estimate uses TotalTransferFileSize, or
        /// TotalUpdateFileSize when that is zero, divided by TransferBPS, in minutes.
        /// </summary>
        protected void OnBtnTransferClicked(object sender, EventArgs e)
        {
            Program.Log.Info("Inside OnBtnClicked...");
            Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.BeginDRALARIADownload;
            // Clearing ProcessComplete lets the install estimate write lblMessage1 again.
            ProcessComplete = false;
            try
            {
                
                // Home and registration are disabled before the device check. The idle toggle on
                // the no-device path re-enables them.
                footer1.GoHomeButton.Sensitive = false;
                MainClass.EnableRegistrationButton(false);
                // While this status holds, estimate ticks go to UpdateGUIForDownload. The transfer
                // wakeups then draw whatever status the install sets.
                Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Downloading;
                if (lblUpdate.Text == null)
                    return;
                lock (transferThreadLock)
                {
                    // Inside the lock the click item becomes the install value, replacing the
                    // download value set above.
                    Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.BeginDRALARIAInstallAfterDRALARIADownload;

                    // Without a device nothing starts: busy is cleared, navigation comes back, and
                    // a message is shown.
                    if (!Program.IsDeviceConnected)
                    {
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        DockDialog dlgMessage = new DockDialog(Program.MainWindow);
                        dlgMessage.ShowMessageFromKey("DRALARIANotConnected1", DocUtils.MessageBoxButtons.OK);
                        return;
                    }

                    // Busy is raised here. The toggle follows after the labels below.
                    Program.IsAppBusy = true;
                    btnCancel.Sensitive = false;

                    // The value 5 stays if the computation throws.
                    double time = 5;
                    try
                    {
                        long totalBytesToCopy = 0;
                        if (Program.TotalTransferFileSize == 0)
                            totalBytesToCopy = Program.TotalUpdateFileSize;
                        else
                            totalBytesToCopy = Program.TotalTransferFileSize;

                        Double bytesToTransfer = totalBytesToCopy;
                        Double bytesToCopyPerSecond = Program.TransferBPS;

                        // Worked example: 150,000,000 bytes at 500,000 B/s is 300 seconds, shown
                        // as 5.00 minutes.
                        time = bytesToTransfer / bytesToCopyPerSecond / 60;
                    }
                    catch (Exception) { }
                    string message = Languages.GetString("UpdateMessage3") + " " + string.Format("{0:0.00}", time) + " " + Languages.GetString("Minute");
                    // The estimate replaces lblMessage1 at once. Later ticks of the estimate loop
                    // may rewrite it.
                    lblMessage1.Text = message;
                    lblProgressStatus.Text = Languages.GetString("DoNotDisconnectDevice");
                    lblStatusFile.Text = Languages.GetString("ValidateFiles");
                    // The notifier is created before the thread, so DoTransfer always has a target
                    // for its wakeups.
                    threadNotifyTransfer = new ThreadNotify(new ReadyEvent(UpdateTransferGUI));
                    ToggleDRALARIASettingsButtons();
                    // This must follow ToggleDRALARIASettingsButtons, whose busy path turns cancel back
                    // on. Cancel stays disabled for the whole install.
                    btnCancel.Sensitive = false;
                    // Background thread, as for the download, so it does not keep the process
                    // alive at exit.
                    m_TransferThread = new Thread(new ThreadStart(DoTransfer));
                    m_TransferThread.IsBackground = true;
                    if (Program.ActivatingHD100)
                        Program.UpdateThread = m_TransferThread;
                    m_TransferThread.Start();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Flags and widgets changed before the failure keep
                // their values.
                Program.Log.Error("Update call failed in OnBtnUpdateClicked with exception - " + ex.Message);
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, ex.Message != null ? ex.Message : "Update call failed.", DockLib.EventProcessingService.DALDENORLogType.BaseException);
            }
        }


        /// <summary>
        /// Runs on m_TransferThread. Same pattern as DoUpdate, but it calls Transfer and reports
        /// LastUpdatedDate instead of LastDownloadDate.
        /// </summary>
        private void DoTransfer()
        {
            try
            {
                Program.Log.Info("Inside bw_Update...");

                // A production A3 unit with no SD drive letter is detected again, then registered
                // and authenticated before the transfer starts.
                if (Program.CurrentDevice.IsProductionA3Unit() && string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
                {
                    MainClass.DetectDevice(true);
                    Controller.DoDeviceRegistration();
                    Controller.DoAuthentication();
                }


                DocUtils.ControllerStatus status = DocUtils.ControllerStatus.Undefined;
                // Busy is set on the worker thread. The toggle is sent to the main loop with
                // Gtk.Application.Invoke.
                Program.IsAppBusy = true;
                Gtk.Application.Invoke(delegate { ToggleDRALARIASettingsButtons(); });
                // Blocks this thread until the install returns. The notifier is handed over so the
                // install can wake UpdateTransferGUI while it runs.
                status = DockController.MainController.Instance.Transfer(null, threadNotifyTransfer);
                // The final wakeup comes before the service report, so the screen shows the result
                // without waiting on the network.
                threadNotifyTransfer.WakeupMain();


                DockLib.EventProcessingService.WorkFlowStatusRequest setWorkFlowStatusrequest = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                DockLib.EventProcessingService.WorkFlowStatusModel setWorkFlowStatusmodel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                // LastUpdatedDate uses the en-US culture, as DoUpdate does for LastDownloadDate.
                setWorkFlowStatusmodel.LastUpdatedDate = DateTime.Now.ToString(provider);
                DockLib.EventProcessingService.RequestHeader setWorkFlowStatusRequestHeader = new DockLib.EventProcessingService.RequestHeader();
                setWorkFlowStatusRequestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                setWorkFlowStatusrequest.Header = setWorkFlowStatusRequestHeader;
                setWorkFlowStatusrequest.WorkFlowStatusModel = setWorkFlowStatusmodel;

                DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                DockLib.EventProcessingService.WorkFlowStatusResponse setWorkFlowStatusresp = null;
                // Same retry rule as in DoUpdate: at most HTTPRetryCount passes, and none of them
                // sends while offline.
                for (int retries = 0; retries < Convert.ToInt32(Program.HTTPRetryCount); retries++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            setWorkFlowStatusresp = proxy.SetWorkFlowStatus(setWorkFlowStatusrequest);
                            break;
                        }
                    }
                    catch (Exception rex) { Program.Log.Debug(rex.Message); }
                }
            }
            catch (Exception ex)
            {
                // If Transfer throws, the final wakeup above is skipped. The screen keeps its last
                // drawn status while the finally clears busy.
                Program.Log.Error("DoTransfer failed with exception : " + ex.Message);
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, "DoTransfer failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.FatalException);
            }
            finally
            {
                Program.IsAppBusy = false;
            }
        }

        /// <summary>
        /// Runs on the GTK main loop through threadNotifyTransfer. Redraws the install screen for
        /// the current status, then sets the bar. The closing switch hands a completed HD100 update
        /// over to pairing.
        /// </summary>
        private void UpdateTransferGUI()
        {
            try
            {
                switch (Program.CurrentWorkFlowStatus)
                {
                    // Download-phase statuses can reach this notifier too. They only set busy and
                    // the status texts.
                    case DocUtils.WorkflowStatus.Default:
                    case DocUtils.WorkflowStatus.Processing:
                    case DocUtils.WorkflowStatus.UpdatesAvailable:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        lblProgressStatus.Text = Languages.GetString("DownloadProgress");
                        lblStatusFile.Text = Languages.GetString("ConnectingServer");
                        break;
                    case DocUtils.WorkflowStatus.NoUpdatesRequired:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        lblProgressStatus.Text = Languages.GetString("DownloadProgress");
                        lblStatusFile.Text = Languages.GetString("ConnectingServer");
                        break;
                    case DocUtils.WorkflowStatus.Downloading:
                        Program.IsAppBusy = true;
                        ToggleDRALARIASettingsButtons();
                        if (DownLoader.CurrentDownloadFileCount > 0)
                        {
                            lblProgressStatus.Text = Languages.GetString("FileDownload") + " " + DownLoader.CurrentDownloadFileCount +
                                " " + Languages.GetString("Of") + " " + DownLoader.TotalFiles;
                            lblStatusFile.Text = Languages.GetString("FileDownload") + " " + DownLoader.currentDownloadUpdateFileName;
                        }
                        break;
                    case DocUtils.WorkflowStatus.DownloadError:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        if (Program.HideBackButton)
                        {
                            footer1.GoHomeButton.Visible = true;
                            footer1.BackLabel.HeightRequest = -1;
                            footer1.BackLabel.WidthRequest = -1;
                            footer1.BackLabel.Text = Languages.GetString("LblBack");
                            Program.HideBackButton = false;
                        }
                        break;
                    // DownloadComplete goes idle with the install caption. The bar is then set by
                    // the block after the switch.
                    case DocUtils.WorkflowStatus.DownloadComplete:
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        vboxFunction.Visible = true;
                        vbox6.Visible = false;
                        lblUpdate.Text = Languages.GetString("InstallUpdate");
                        lblMessage1.Text = Languages.GetString("UpdateMessageInstall");
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        break;
                    // Processed: every button box is hidden, and the progress area is shown with
                    // the preparing texts.
                    case DocUtils.WorkflowStatus.Processed:
                        {
                            Program.IsAppBusy = true;
                            ToggleDRALARIASettingsButtons();
                            if (Program.ActivatingHD100)
                                footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                            else
                                footer1.LabelFooterTitle = Languages.GetString("InstallUpdate");
                            vboxFunction.Visible = true;
                            vboxDownload.Visible = false;
                            vboxTransfer.Visible = false;
                            vboxCancel.Visible = false;
                            vboxReleaseNotes.Visible = false;
                            vbox6.Visible = true;
                            lblMessage1.Text = Languages.GetString("UpdateMessageInstall");
                            lblProgressStatus.Text = Languages.GetString("PrepareTransfer");
                            lblStatusFile.Text = Languages.GetString("ConnectingDevice");
                            break;
                        }
                    // Transferring uses the same layout, with per-file texts or, before the first
                    // file, the validation count.
                    case DocUtils.WorkflowStatus.Transferring:
                        {
                            Program.IsAppBusy = true;
                            ToggleDRALARIASettingsButtons();
                            if (Program.ActivatingHD100)
                                footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                            else
                                footer1.LabelFooterTitle = Languages.GetString("InstallingUpdate");

                            vboxFunction.Visible = true;
                            vboxDownload.Visible = false;
                            vboxTransfer.Visible = false;
                            vboxCancel.Visible = false;
                            vboxReleaseNotes.Visible = false;
                            vbox6.Visible = true;
                            if (Synchronizer.CurrentTransferFileCount > 0)
                            {
                                lblProgressStatus.Text = Languages.GetString("FileTransfer") + " " + Synchronizer.CurrentTransferFileCount +
                                    " " + Languages.GetString("Of") + " " + Synchronizer.TotalFiles;
                                lblStatusFile.Text = Languages.GetString("FileTransferCount") + " " + Synchronizer.currentSynchroizedFileName;
                            }
                            else
                            {
                                lblStatusFile.Text = Languages.GetString("ValidateFile") + " " + Synchronizer.ValidatingFileCount + " " + Languages.GetString("Of") + " " + Synchronizer.TotalValidatingFileCount;
                            }
                            break;
                        }
                    // TransferFailed: idle, with every button box hidden and the failure text
                    // shown.
                    case DocUtils.WorkflowStatus.TransferFailed:
                        Program.IsAppBusy = false;
                        // ProcessComplete stops the estimate loop from overwriting the failure
                        // text.
                        ProcessComplete = true;
                        ToggleDRALARIASettingsButtons();
                        vboxDownload.Visible = false;
                        vboxTransfer.Visible = false;
                        vboxCancel.Visible = false;
                        if (Program.ActivatingHD100)
                        {
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                            // After a failed transfer during activation, the cached manifest.xml
                            // is deleted. Errors from the deletion are ignored.
                            DeleteDeviceManifest();
                        }

                        else
                            footer1.LabelFooterTitle = Languages.GetString("InstallFailed");
                        // Only the "xite" model, compared without regard to case, has its own
                        // message for write-protected media.
                        if (Program.DeviceModel.ToLower().Equals("xite"))
                        {
                            if (Program.IsMediaWriteProtected)
                            {
                                lblMessage1.Text = Languages.GetString("LblXiteWriteProtectError");
                            }
                            else
                            {
                                lblMessage1.Text = Languages.GetString("TransferMessageFailed");
                            }
                        }
                        else
                        {
                            lblMessage1.Text = Languages.GetString("TransferMessageFailed");
                        }

                        // The lower lines are emptied so only the failure text remains.
                        lblMessage2.Text = "";
                        lblMessage3.Text = "";
                        lblMessage4.Text = string.Empty;
                        vboxFunction.Visible = false;
                        vbox6.Visible = false;
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        base.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);

                        // After a failed activation, the cancel button becomes a back button.
                        // ActivationFailed routes its next press in OnBtnCancelClicked.
                        if (Program.ActivatingHD100)
                        {
                            vboxCancel.Visible = true;
                            // After a failed activation install, the back image replaces the
                            // cancel image, scaled to three quarters on short screens.
                            Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Back_Green.png", Program.LaunchAppType)));
                            Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                            if (!(res.Height > 600))
                            {
                                int intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                int intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                            }
                            btnCancel.Image = btnCancelGtkImage;
                            lblCancel.Text = ("");
                            ActivationFailed = true;
                            vboxFunction.Visible = true;
                            lblMessage2.Visible = false;
                            vboxFunction.Spacing = 0;
                            vboxUpdate.Spacing = 2;
                            vboxCancel.Spacing = 0;
                            vboxMain.Spacing = 10;
                        }
                        else
                        {
                            if (Program.HideBackButton)
                            {
                                footer1.GoHomeButton.Visible = true;
                                footer1.BackLabel.HeightRequest = -1;
                                footer1.BackLabel.WidthRequest = -1;
                                footer1.BackLabel.Text = Languages.GetString("LblBack");
                                Program.HideBackButton = false;
                            }
                        }
                        break;
                    // Both success statuses share one redraw.
                    case DocUtils.WorkflowStatus.TransferSuccessful:
                    case DocUtils.WorkflowStatus.Transferred:
                        Program.IsAppBusy = false;
                        // ProcessComplete stops the estimate loop from overwriting the completion
                        // text.
                        ProcessComplete = true;
                        ToggleDRALARIASettingsButtons();

                        if (Program.ActivatingHD100)
                        {
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                            // The completion text is set as markup and then given the HD100 style.
                            lblMessage1.Markup = Languages.GetString("LblHD100ActivationComplete");
                            DocUtils.UpdateSQLLiteAnalytics(53, 0);
                            footer1.SetHD100ActivationStatus(DocUtils.HD100ActivationStatus.None);
                            DocUtils.SetBiggerLabelStyleHD100(lblMessage1);
                            lblMessage1.Justify = Justification.Left;
                            lblMessage2.Text = "";
                            lblMessage3.Text = "";
                            lblMessage4.Text = string.Empty;
                            // The cancel box returns, with the main-menu image as its only button.
                            vboxCancel.Visible = true;
                            // Main-menu image, scaled like the other activation images.
                            Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Return_Main_Menu_Green.png", Program.LaunchAppType)));
                            Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                            if (!(res.Height > 600))
                            {
                                int intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                int intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                            }
                            btnCancel.Image = btnCancelGtkImage;
                            lblCancel.Text = ("");
                            // ActivationComplete makes the next press of btnCancel return to the
                            // main menu.
                            ActivationComplete = true;
                            vboxFunction.Visible = true;
                            lblMessage2.Visible = false;
                            vboxFunction.Spacing = 0;
                            vboxUpdate.Spacing = 2;
                            vboxCancel.Spacing = 0;
                            vboxMain.Spacing = 10;
                            // DoingHD100Updates is cleared on this activation path. The
                            // UpdatingHD100Device switch at the end clears it as well.
                            Program.DoingHD100Updates = false;
                        }
                        else
                        {
                            {
                                footer1.LabelFooterTitle = Languages.GetString("InstallComplete");
                                lblMessage1.Text = Languages.GetString("UpdateThanks");

                                // A null UIAccessControl hides the release-notes hints here, while
                                // ResetStatusControls shows the release-notes button when the list
                                // is null.
                                if ((Program.UIAccessControl != null) && Program.UIAccessControl.IsReleaseNotesVisible)
                                {
                                    lblMessage2.Text = Languages.GetString("UpdateList");
                                    lblMessage3.Text = Languages.GetString("ViewReleaseNotes");
                                    lblMessage4.Text = string.Empty;
                                }
                                else
                                {
                                    lblMessage2.Text = "";
                                    lblMessage3.Text = "";
                                    lblMessage4.Text = string.Empty;
                                }
                                vboxFunction.Visible = false;
                                if (Program.HideBackButton)
                                {
                                    footer1.GoHomeButton.Visible = true;
                                    footer1.BackLabel.HeightRequest = -1;
                                    footer1.BackLabel.WidthRequest = -1;
                                    footer1.BackLabel.Text = Languages.GetString("LblBack");
                                    Program.HideBackButton = false;
                                }
                            }
                        }
                        // Shared cleanup for both success branches.
                        vbox6.Visible = false;
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        base.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);

                        // After any successful install, the controller clears the update flag,
                        // registers the device again and reloads its access-control list. For an
                        // HD100 device, the new software version is also written into the device
                        // record.
                        Controller.UpdatesAvailable = false;
                        // These controller calls run on the main loop, so the screen waits for
                        // them to return.
                        Controller.DoDeviceRegistration();
                        Controller.GetAccessControlList(Program.CurrentDevice);
                        if (Program.IsHD100Device)
                        {
                            // The new software version is copied into the device record before
                            // UpdateHD100NaviInfo runs.
                            Program.CurrentDevice.SWVER = Program.NewHD100SoftwareVersion;
                            Program.CurrentDevice.UpdateHD100NaviInfo();
                        }
                        break;
                    // TransferError uses the TransferFailed layout, with the insufficient-space
                    // text and no model check.
                    case DocUtils.WorkflowStatus.TransferError:
                        Program.IsAppBusy = false;
                        ProcessComplete = true;
                        ToggleDRALARIASettingsButtons();

                        vboxDownload.Visible = false;
                        vboxTransfer.Visible = false;
                        vboxCancel.Visible = false;
                        if (Program.ActivatingHD100)
                        {
                            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
                            DeleteDeviceManifest();
                        }
                        else
                            footer1.LabelFooterTitle = Languages.GetString("InstallFailed");

                        lblMessage1.Text = Languages.GetString("InsufficientSpace");
                        lblMessage2.Text = "";
                        lblMessage3.Text = "";
                        lblMessage4.Text = string.Empty;
                        vboxFunction.Visible = false;
                        vbox6.Visible = false;
                        lblProgressStatus.Text = string.Empty;
                        lblStatusFile.Text = string.Empty;
                        base.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);

                        if (Program.ActivatingHD100)
                        {
                            vboxCancel.Visible = true;
                            // Back image for the activation case, scaled like the others.
                            Gtk.Image btnCancelGtkImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Back_Green.png", Program.LaunchAppType)));
                            Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                            if (!(res.Height > 600))
                            {
                                int intWidth = (btnCancelGtkImage.Pixbuf.Width * 3 / 4);
                                int intHeight = (btnCancelGtkImage.Pixbuf.Height * 3 / 4);
                                btnCancelGtkImage.Pixbuf = btnCancelGtkImage.Pixbuf.ScaleSimple(intWidth, intHeight, Gdk.InterpType.Bilinear);
                            }
                            btnCancel.Image = btnCancelGtkImage;
                            lblCancel.Text = ("");
                            ActivationFailed = true;
                            vboxFunction.Visible = true;
                            lblMessage2.Visible = false;
                            vboxFunction.Spacing = 0;
                            vboxUpdate.Spacing = 2;
                            vboxCancel.Spacing = 0;
                            vboxMain.Spacing = 10;
                        }
                        else
                        {
                            if (Program.HideBackButton)
                            {
                                footer1.GoHomeButton.Visible = true;
                                footer1.BackLabel.HeightRequest = -1;
                                footer1.BackLabel.WidthRequest = -1;
                                footer1.BackLabel.Text = Languages.GetString("LblBack");
                                Program.HideBackButton = false;
                            }
                        }
                        break;

                }
                try
                {
                    // Transfer progress uses the same whole-percent integer math as the download.
                    // For example, 45,000,000 of 60,000,000 bytes copied gives 75, that is 0.75.
                    // The success states show a full bar, Transferring never drops below 0.03, and
                    // TransferFailed empties it.
                    double cur = 0.00;
                    // Validation ratio, used instead of cur while no file is being copied.
                    double validateCur = 0.00;
                    // Only Transferring and TransferSuccessful read Synchronizer's byte counters.
                    if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Transferring) ||
                        (Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.TransferSuccessful))
                    {
                        // Synchronizer's counters are copied into the shared fields before the
                        // percent division.
                        m_totalBytes = Synchronizer.TotalBytes;
                        m_totalCompletedBytes = Synchronizer.TotalBytesCopied;

                        if ((m_totalCompletedBytes > 0) && (m_totalBytes > 0))
                        {
                            cur = Convert.ToDouble(((m_totalCompletedBytes * 100) / m_totalBytes));
                            cur = cur / 100;
                        }
                    }
                    if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.TransferSuccessful) ||
                        (Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Transferred) ||
                        (cur > 1))
                        cur = 1;
                    if ((Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.Transferring) && (cur < 0.03))
                        cur = 0.03;

                    if (Program.CurrentWorkFlowStatus == DocUtils.WorkflowStatus.TransferFailed)
                    {
                        cur = 0;
                    }

                    // Until the first file is being copied, the bar shows validation progress:
                    // validated files divided by files to validate, in whole percents.
                    if (Synchronizer.CurrentTransferFileCount > 0)
                    {
                        {
                            SetProgress(cur);
                        }

                    }
                    else
                    {
                        // Worked example: 7 of 20 files validated gives 700 / 20 = 35, shown as
                        // 0.35. The clamps above do not apply on this path.
                        validateCur = Convert.ToDouble(((Synchronizer.ValidatingFileCount * 100) / Synchronizer.TotalValidatingFileCount));
                        validateCur = validateCur / 100;
                        SetProgress(validateCur);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged, and the bar keeps its previous value.
                    Program.Log.Error("Failed while transferring updates to the device with exception : " + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // The failure text is chosen as in TransferFailed. In activation mode the cached
                // manifest is removed.
                if (Program.DeviceModel.ToLower().Equals("xite"))
                {
                    if (Program.IsMediaWriteProtected)
                    {
                        lblMessage1.Text = Languages.GetString("LblXiteWriteProtectError");
                    }
                    else
                    {
                        lblMessage1.Text = Languages.GetString("TransferMessageFailed");
                    }
                }
                else
                {
                    lblMessage1.Text = Languages.GetString("TransferMessageFailed");
                }

                // The exception is logged after the failure text has been set.
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.Constructor, "Transfer process failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.FatalException);

                if (Program.ActivatingHD100)
                {
                    DeleteDeviceManifest();
                }

            }

            // This switch runs even when the code above threw. After a successful transfer in
            // UpdatingHD100Device mode, the busy state and HD100 flags are cleared and the user is
            // sent to pairing.
            switch (Program.CurrentWorkFlowStatus)
            {
                case DocUtils.WorkflowStatus.TransferSuccessful:
                case DocUtils.WorkflowStatus.Transferred:
                    // Only UpdatingHD100Device mode hands over to pairing. Other modes stay on
                    // this screen.
                    if (Program.UpdatingHD100Device)
                    {
                        Program.IsAppBusy = false;
                        ToggleDRALARIASettingsButtons();
                        Program.UpdatedHD100Device = true;
                        Program.DoingHD100Updates = false;
                        // Busy is cleared and the flags are set before the redirect, so pairing
                        // starts with navigation enabled.
                        MainClass.RedirectToPairing();
                    }
                    break;
            }
        }
        /// <summary>
        /// The manifest lives at CacheRoot/manifest.xml. A missing file is skipped, and IO errors
        /// are ignored.
        /// </summary>
        private void DeleteDeviceManifest()
        {
            string manifest = Program.CurrentDevice.CacheRoot + System.IO.Path.DirectorySeparatorChar + "manifest.xml";
            try
            {
                if (File.Exists(manifest))
                    File.Delete(manifest);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Busy: the cursor becomes a clock (not once an HD100 device has been updated), and only
        /// the cancel box is shown and enabled. Idle: the cursor returns to normal, the bar is set
        /// to 0, the Synchronizer, DownLoader and HTTPUtil counters are reset, and the home and
        /// registration buttons are re-enabled. Because the idle path zeroes the bar and counters,
        /// final states call this first and then set the bar themselves. For example,
        /// DownloadComplete forces 1 afterwards. GdkWindow is null until the widget is realized, so
        /// the cursor change is skipped then.
        /// </summary>
        private void ToggleDRALARIASettingsButtons()
        {
            if (Program.IsAppBusy)
            {
                if (GdkWindow != null && !Program.UpdatedHD100Device)
                    GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Clock);
                btnCancel.Sensitive = true;
                // The busy path hides both action boxes. Redraws that need the download or
                // transfer box show it again after the toggle.
                vboxDownload.Visible = false;
                vboxTransfer.Visible = false;
                vboxCancel.Visible = true;
                btnCancel.Sensitive = true;
            }
            else
            {
                if (GdkWindow != null)
                    GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
                SetProgress(0);
                Synchronizer.Reset();
                DownLoader.Reset();
                HTTPUtil.Reset();
                footer1.GoHomeButton.Sensitive = true;
                MainClass.EnableRegistrationButton(true);
            }
        }

        /// <summary>
        /// Writes the fraction straight to the bar. The download and transfer redraws clamp it to
        /// the range 0 to 1 before calling.
        /// </summary>
        public void SetProgress(double progressValue)
        {
            progressbar.Fraction = progressValue;
        }

        /// <summary>
        /// Shows the estimated download time. Returns at once once ProcessComplete is set or while
        /// a cancel is in progress, so final or cancel texts stay. Remaining seconds =
        /// (TotalUpdateFileSize − completed bytes) / DownloadBPS, with a divisor of 1 when the rate
        /// is zero or negative. The division is done in whole numbers before the cast, so fractions
        /// of a second drop. For example, 30,000,000 bytes left at 500,000 B/s gives 60 s, shown as
        /// "00 hours 01 minutes 00 seconds".
        /// </summary>
        private void UpdateGUIForDownload()
        {
            if (ProcessComplete)
                return;
            if (doingCancel)
                return;
            // Completed bytes come from HTTPUtil, which the idle toggle and every full reset set
            // back to zero.
            TimeSpan elapsed = TimeSpan.FromSeconds((double)((Program.TotalUpdateFileSize - HTTPUtil.GetTotalCompletedBytes()) / (Program.DownloadBPS <= 0 ? 1 : Program.DownloadBPS)));
            // The download button stays enabled while there is any time left or a positive update
            // size. It is disabled only when both are zero.
            if (elapsed.Hours > 0 || elapsed.Minutes > 0 || elapsed.Seconds > 0 || Program.TotalUpdateFileSize > 0)
            {
                bool skiptime = false;
                // A remaining time under one second is shown as one second, never as all zeros.
                if (elapsed.Hours == 0 && elapsed.Minutes == 0 && elapsed.Seconds == 0)
                    skiptime = true;

                btnUpdate.Sensitive = true;
                // Each component is padded to two digits, so 5 minutes shows as 05.
                string format = "{0:D2} " + Languages.GetString("LblHours") + " {1:D2} " + Languages.GetString("LblMinutes") + " {2:D2} " + Languages.GetString("LblSeconds");
                if (skiptime)
                {
                    formattedTimeSpan = string.Format(format,
                                                       0, 0, 1);
                }
                else
                {
                    formattedTimeSpan = string.Format(format,
                                                elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                }

                // A component is negative only when completed bytes exceed the total; the text is
                // then left unchanged. A non-empty Message1Markup means an HD100 intro text fills
                // lblMessage1, and the estimate must not overwrite it.
                if (elapsed.Hours >= 0 && elapsed.Minutes >= 0 && elapsed.Seconds >= 0 && string.IsNullOrEmpty(Message1Markup))
                {
                    // In activation, the estimate appears under the DownloadingUpdate caption
                    // after a blank line. Otherwise a constant run of spaces separates the caption
                    // from the time.
                    if (Program.ActivatingHD100)
                        lblMessage1.Text = Languages.GetString("DownloadingUpdate") + "\n " + "\n" + string.Format("{0}   {1} ", Languages.GetString("DownloadTime"), formattedTimeSpan);  
                    else
                        lblMessage1.Text = string.Format("{0}                   {1} ", Languages.GetString("DownloadTime"), formattedTimeSpan);
                }
                // The transfer size is saved to the settings store under "TotalTransferFileSize"
                // only while no transfer has counted any bytes yet.
                if (Program.TotalTransferFileSize > 0 && Synchronizer.TotalBytes <= 0)
                {
                    // Saved against the current device, with no setting-type master id.
                    DocUtils.UpdateSQLLiteSetting("TotalTransferFileSize", Program.TotalTransferFileSize.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.None);
                }
            }
            else
            {
                btnUpdate.Sensitive = false;
            }
        }
        private void SetSynchronizerBytes()
        {
            if (Synchronizer.TotalBytes <= 0)
            {
                string sSize = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "TotalTransferFileSize");

                if (!string.IsNullOrEmpty(sSize))
                {
                    Program.TotalTransferFileSize = Convert.ToInt64(Program.TotalUpdateFileSize);
                }
            }
        }
        /// <summary>
        /// Shows the estimated install time. Bytes left = transfer size minus bytes copied. The
        /// transfer size is TotalTransferFileSize, or TotalUpdateFileSize when that is zero. The
        /// rate falls back to 500,000 B/s when TransferBPS is zero or negative. For example,
        /// 120,000,000 bytes at the fallback rate gives 240 s, shown as "00 hours 04 minutes 00
        /// seconds". Both estimates use the DownloadTime caption.
        /// </summary>
        private void UpdateGUIForTransfer()
        {
            if (ProcessComplete)
                return;
            int timeMultiple = 0;
            long TransferSize = 0;
            if (Program.TotalTransferFileSize == 0)
                TransferSize = Program.TotalUpdateFileSize;
            else
                TransferSize = Program.TotalTransferFileSize;
            TimeSpan elapsed = TimeSpan.FromSeconds((double)((TransferSize - Synchronizer.TotalBytesCopied) / (Program.TransferBPS <= 0 ? 500000 : Program.TransferBPS)));
            // The install button stays enabled while time is left or TotalTransferFileSize is
            // positive. It is disabled only when both are zero.
            if (elapsed.Hours > 0 || elapsed.Minutes > 0 || elapsed.Seconds > 0 || Program.TotalTransferFileSize > 0)
            {
                bool skiptime = false;
                if (elapsed.Hours == 0 && elapsed.Minutes == 0 && elapsed.Seconds == 0)
                    skiptime = true;

                btnTransfer.Sensitive = true;
                string format = "{0:D2} " + Languages.GetString("LblHours") + " {1:D2} " + Languages.GetString("LblMinutes") + " {2:D2} " + Languages.GetString("LblSeconds");
                if (skiptime)
                {
                    formattedTimeSpan = string.Format(format,
                                                       0, 0, 1);
                }
                else
                {
                    formattedTimeSpan = string.Format(format,
                                                elapsed.Hours, elapsed.Minutes, elapsed.Seconds);
                }


                // Unlike the download estimate, this writes lblMessage1 even when an HD100 intro
                // markup is set.
                if (elapsed.Hours >= 0 && elapsed.Minutes >= 0 && elapsed.Seconds >= 0)
                    lblMessage1.Text = string.Format("{0}   {1} ", Languages.GetString("DownloadTime"), formattedTimeSpan);

            }
            else
            {
                btnTransfer.Sensitive = false;
            }
        }
        #endregion

        /// <summary>
        /// Starts one speed run unless one is in progress. If the thread fails to start, the
        /// reference is cleared.
        /// </summary>
        public void InitializeBytesComputation()
        {
            try
            {
                // The check reads the flag that DoCompute raises, so a run already in progress is
                // not started again.
                if (Program.BytesDownloadComputeInProgress)
                    return;
                
                // Each run gets a new background thread.
                m_updateBytesThread = new Thread(new ThreadStart(DoCompute));
                m_updateBytesThread.IsBackground = true;
                m_updateBytesThread.Start();
            }
            catch (Exception)
            {
                m_updateBytesThread = null;
            }
        }


        /// <summary>
        /// Estimate loop. Every two seconds it starts a speed run (skipped while one is in
        /// progress) and then wakes the GUI so UpdateEstGui refreshes the estimate. It ends when
        /// Program.IsUserInUpdateTransfer turns false. Any exception ends it silently.
        /// </summary>
        private void ProcessBytesComputation()
        {
            try
            {
                // The static flag is tested once per pass, so the loop ends within about two
                // seconds after the flag turns false.
                while (Program.IsUserInUpdateTransfer)
                {
                    // The sleep comes first, so the first speed run starts two seconds after the
                    // loop begins.
                    Thread.Sleep(2000);

                    // Speed runs start on their own thread, so a slow measurement does not hold
                    // back the wakeup below.
                    InitializeBytesComputation();

                    if (threadNotifyCompute != null)
                    {
                        // This wakes whichever notifier CalculateEstimateTime created last,
                        // because the field is static and replaced on every call.
                        threadNotifyCompute.WakeupMain();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Measures transfer and download speed in bytes per second. The value 500000 marks a rate
        /// that has not been measured yet. TransferBPS is measured only while it still equals
        /// 500000 and a device is connected. DownloadBPS is measured only while it equals 500000.
        /// Any other value is kept as is. DoSpeedTest writes 500000 back into DownloadBPS to force
        /// a new download measurement.
        /// </summary>
        private void DoCompute()
        {
            try
            {
                // The flag is raised before any measuring and cleared in the finally. An exception
                // from either speed measurement therefore cannot block later runs.
                Program.BytesDownloadComputeInProgress = true;
                // oldBPS is the download rate from before this run. The pause below depends on it,
                // not on the new measurement.
                long oldBPS = Program.DownloadBPS;
                if (Program.IsDeviceConnected && (Program.CurrentDevice != null) && (Program.TransferBPS == 500000))
                {
                    // Synchronizer.BPS gets the Navi.exe path found by ResetStatusControls.
                    Program.TransferBPS = Synchronizer.BPS(_deviceNaviPath);
                }

                if (Program.DownloadBPS == 500000)
                    Program.DownloadBPS = DownLoader.BPS(DocUtils.GetSpeedTestURL());

                // If the download rate was already a measured value above 500000, this thread
                // sleeps ten seconds before the finally clears BytesDownloadComputeInProgress.
                // InitializeBytesComputation returns early while that flag is set. So successive
                // runs are spaced about ten seconds apart rather than at the two-second poll
                // interval of ProcessBytesComputation.
                if (oldBPS > 500000)
                {
                    System.Threading.Thread.Sleep(10000);
                }

            }
            finally
            {
                Program.BytesDownloadComputeInProgress = false;
            }
        }

        /// <summary>
        /// Starts an estimate loop on a background thread. The notifier is created before the
        /// thread, so the first wakeup has a target. If the thread cannot be created or started,
        /// the reference is cleared and no estimate refresh happens.
        /// </summary>
        public void CalculateEstimateTime()
        {
            try
            {
                lock (bytesCalcThreadLock)
                {
                    threadNotifyCompute = new ThreadNotify(new ReadyEvent(UpdateEstGui));
                    m_computeThread = new Thread(new ThreadStart(ProcessBytesComputation));
                    // Background thread, so the loop does not keep the process alive at exit.
                    m_computeThread.IsBackground = true;
                    m_computeThread.Start();
                }
            }
            catch (Exception)
            {
                m_computeThread = null;
            }
        }

        /// <summary>
        /// Hover image. During activation the activation images stay on the update, transfer and
        /// cancel buttons. Setting State to Normal keeps GTK from painting its own prelight look
        /// over the image.
        /// </summary>
        protected void OnBtnEntered(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The handler is shared by all four buttons. The button's Name picks the rollover
                // image.
                Button button = sender as Button;
                if (button != null)
                {
                    string Name = button.Name;
                    switch (Name)
                    {
                        // The release-notes button always takes the rollover image, even during
                        // activation.
                        case "btnReleaseNotes":
                            {
                                Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_rollover.png", Program.LaunchAppType));
                                Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                if (!(res.Height > 600))
                                {
                                    // 38×38 on screens up to 600 px tall, as in SetControls.
                                    int iWidth = 38; int iHeight = 38;
                                    iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                }
                                btnReleaseNotes.Image = new Gtk.Image(iconPixImage);
                                btnReleaseNotes.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnUpdate":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_rollover.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnUpdate.Image = new Gtk.Image(iconPixImage);
                                }
                                // State is set to Normal whether or not the image changed.
                                btnUpdate.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnTransfer":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_BeginUpdate_rollover.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnTransfer.Image = new Gtk.Image(iconPixImage);
                                }
                                btnTransfer.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnCancel":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnCancel.Image = new Gtk.Image(iconPixImage);
                                }
                                btnCancel.State = Gtk.StateType.Normal;
                                break;
                            }
                    }
                }
            }

        }
        /// <summary>
        /// Restores the normal images when the pointer leaves. During activation the update,
        /// transfer and cancel buttons keep their activation images.
        /// </summary>
        protected void OnBtnLeft(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Button button = sender as Button;

                if (button != null)
                {
                    string Name = button.Name;
                    switch (Name)
                    {
                        case "btnReleaseNotes":
                            {
                                Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_active.png", Program.LaunchAppType));
                                Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                if (!(res.Height > 600))
                                {
                                    int iWidth = 38; int iHeight = 38;
                                    iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                }
                                btnReleaseNotes.Image = new Gtk.Image(iconPixImage);
                                btnReleaseNotes.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnUpdate":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnUpdate.Image = new Gtk.Image(iconPixImage);
                                }
                                btnUpdate.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnTransfer":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_BeginUpdate_active.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnTransfer.Image = new Gtk.Image(iconPixImage);
                                }
                                btnTransfer.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnCancel":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnCancel.Image = new Gtk.Image(iconPixImage);
                                }
                                btnCancel.State = Gtk.StateType.Normal;
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the down images while a button is held, and OnBtnReleased restores the normal ones
        /// through OnBtnLeft. During activation the update, transfer and cancel images are left
        /// alone.
        /// </summary>
        protected void OnBtnPressed(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Button button = sender as Button;

                if (button != null)
                {
                    string Name = button.Name;
                    switch (Name)
                    {
                        case "btnReleaseNotes":
                            {
                                Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_down.png", Program.LaunchAppType));
                                Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                if (!(res.Height > 600))
                                {
                                    int iWidth = 38; int iHeight = 38;
                                    iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                }
                                btnReleaseNotes.Image = new Gtk.Image(iconPixImage);
                                btnReleaseNotes.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnUpdate":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_down.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnUpdate.Image = new Gtk.Image(iconPixImage);
                                }
                                btnUpdate.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnTransfer":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_BeginUpdate_down.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnTransfer.Image = new Gtk.Image(iconPixImage);
                                }
                                btnTransfer.State = Gtk.StateType.Normal;
                                break;
                            }
                        case "btnCancel":
                            {
                                if (!Program.ActivatingHD100)
                                {
                                    Gdk.Pixbuf iconPixImage = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType));
                                    Rectangle res = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                                    if (!(res.Height > 600))
                                    {
                                        int iWidth = 38; int iHeight = 38;
                                        iconPixImage = iconPixImage.ScaleSimple(iWidth, iHeight, Gdk.InterpType.Bilinear);
                                    }
                                    btnCancel.Image = new Gtk.Image(iconPixImage);
                                }
                                btnCancel.State = Gtk.StateType.Normal;
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Release restores the normal image through the leave handler.
        /// </summary>
        protected void OnBtnReleased(object sender, EventArgs e)
        {
            OnBtnLeft(sender, e);
        }

        private double GetEstimate(long remainingBytes)
        {
            double estimateTime = 1;
            try
            {
                estimateTime = remainingBytes / Program.DownloadBPS;
                estimateTime = TimeSpan.FromSeconds(estimateTime).Seconds;

            }
            catch (Exception ex)
            {
                Program.Log.Error("Get Estimate failed in OnBtnUpdateClicked with exception - " + ex.Message);
            }
            finally
            {
                if (estimateTime < 1)
                {
                    estimateTime = 1;
                }
            }
            return estimateTime;
        }
        protected void OnBtnReleaseNotesClicked(object sender, EventArgs e)
        {
            // Release notes need a connected device that is not flagged as corrupted.
            if (Program.IsDeviceConnected && (!Program.IsDeviceCorrupted))
            {
                // The notes text comes from the controller's current manifest, through DownLoader.
                string sGetReleaseNotes = DownLoader.GetReleaseNotes(Controller.Manifest);//correct
                DocUtils.UpdateSQLLiteAnalytics(3, 0);
                // On Windows the notes open in a modal form. Elsewhere they go to the
                // ReleaseNotes.scpt script together with the quoted cache path.
                if (Program.IsWindows)
                {
                    FormShowReleaseNotes releaseNotesForm = new FormShowReleaseNotes(sGetReleaseNotes);
                    // ShowDialog blocks the click handler until the form is closed.
                    releaseNotesForm.ShowDialog();
                }
                else
                {
                    // Backslashes are doubled before quotes are escaped, so the notes stay one
                    // quoted osascript argument. The reverse order would double the backslashes
                    // added for the quotes. For example, a"b\c becomes a\"b\\c.
                    string tempPath = '\"' + Program.CachePath + System.IO.Path.DirectorySeparatorChar + '\"';
                    string escapedNotes = (sGetReleaseNotes ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
                    // Process.Start returns at once. osascript receives the script name, the
                    // escaped notes and the quoted cache path as its arguments.
                    System.Diagnostics.Process.Start("osascript", "ReleaseNotes.scpt " + '\"' + escapedNotes + '\"' + " " + tempPath);
                }
            }
            else
            {
                // Without a usable device, the message for key TNDDock257 is shown in a dialog
                // with no parent window.
                DockDialog dlgMessage = new DockDialog(null);
                dlgMessage.ShowMessageFromKey("TNDDock257");
            }
        }

        /// <summary>
        /// Order matters here. IsUpdateSpeedTest must be cleared before ResetStatusControls runs,
        /// because that method leaves every control alone while a speed test is flagged. Passing
        /// true makes it recompute the pending download totals from the manifest.
        /// </summary>
        private void SpeedTestComplete()
        {
            Program.IsUpdateSpeedTest = false;
            ResetStatusControls(true);
        }

        /// <summary>
        /// Runs on the speed-test thread. With no recorded speed error or warning, the GUI is woken
        /// at once. Otherwise DownloadBPS is set back to 500000 so DoCompute measures it again.
        /// DoCompute runs synchronously on this thread before the GUI is woken, so
        /// SpeedTestComplete sees the new rate.
        /// </summary>
        private void DoSpeedTest()
        {

            if (Program.InternetSpeedError == 0 && Program.InternetSpeedWarning == 0)
                threadNotifySpeedTest.WakeupMain();
            else
            {
                Program.DownloadBPS = 500000;
                DoCompute();
                threadNotifySpeedTest.WakeupMain();
            }
        }
        /// <summary>
        /// The flag is set on the calling thread before the worker starts. Any ResetStatusControls
        /// call in between is then a no-op. SpeedTestComplete runs on the GTK main loop through the
        /// ThreadNotify wakeup.
        /// </summary>
        public void ProcessSpeedTest()
        {
            Program.IsUpdateSpeedTest = true;
            // The notifier is created before the thread, so the first wakeup has a target.
            threadNotifySpeedTest = new ThreadNotify(new ReadyEvent(SpeedTestComplete));
            m_SpeedTestThread = new Thread(new ThreadStart(DoSpeedTest));
            m_SpeedTestThread.IsBackground = true;
            m_SpeedTestThread.Start();
        }

        #endregion

        #region Build

        /// <summary>
        /// Widget fields created by Build. The three SpaceLabels and the alignments around each
        /// message label decide whether the message rows are centred or indented.
        /// </summary>
        Gtk.VBox vboxMain;
        Footer footer1;
        Gtk.VBox vboxUpdate;
        Gtk.VBox vboxUpdateMessage;
        Gtk.HBox hbox10;
        /// <summary>
        /// An empty label whose WidthRequest sets the left indent of the first message row: −1 for
        /// natural width, or 180 or 250 px for the padded layout.
        /// </summary>
        Gtk.Label SpaceLabel1;
        /// <summary>
        /// Spacer on the left of lblMessage1. Together with alignment20 on the right, it centres
        /// the label while both are visible.
        /// </summary>
        Gtk.Alignment alignment19;
        Gtk.Label lblMessage1;
        Gtk.Alignment alignment20;
        /// <summary>
        /// Row for the HD100 chart image. It is hidden at build and shown only by the activation
        /// screen for devices that are not HD100.
        /// </summary>
        Gtk.HBox hboxHD100Table;
        Gtk.Alignment alignment17;
        Gtk.Image HD100TableImage;
        Gtk.Alignment alignment18;
        Gtk.HBox hbox11;
        Gtk.Label SpaceLabel2;
        Gtk.Alignment alignment21;
        Gtk.Label lblMessage2;
        Gtk.Alignment alignment22;
        Gtk.HBox hbox12;
        Gtk.Label SpaceLabel3;
        Gtk.Alignment alignment23;
        Gtk.Label lblMessage4;
        Gtk.Alignment alignment24;
        /// <summary>
        /// lblMessage3 sits directly in vboxUpdateMessage without spacers, so it stays centred in
        /// every layout.
        /// </summary>
        Gtk.Label lblMessage3;
        /// <summary>
        /// Holds the row of action buttons. It is hidden once an install finishes outside
        /// activation.
        /// </summary>
        Gtk.VBox vboxFunction;
        Gtk.HBox hbox6;
        Gtk.VBox vbox10;
        Gtk.HBox hboxFunction;
        Gtk.VBox vboxReleaseNotes;
        Gtk.VBox vbox5;
        Gtk.Alignment alignment15;
        Gtk.Button btnReleaseNotes;
        Gtk.Label lblReleaseNotes;
        /// <summary>
        /// vboxDownload, vboxTransfer and vboxCancel are swapped in and out by the toggle and the
        /// status redraws.
        /// </summary>
        Gtk.VBox vboxDownload;
        Gtk.Button btnUpdate;
        Gtk.Label lblUpdate;
        Gtk.VBox vboxTransfer;
        Gtk.Button btnTransfer;
        Gtk.Label lblTransfer;
        Gtk.VBox vboxCancel;
        Gtk.Button btnCancel;
        Gtk.Label lblCancel;
        Gtk.HBox hbox7;
        /// <summary>
        /// vbox6 is the progress area: the status line, the bar and the file line.
        /// </summary>
        Gtk.VBox vbox6;
        Gtk.HBox hbox8;
        Gtk.Alignment alignment12;
        Gtk.Label lblProgressStatus;
        Gtk.Alignment alignment13;
        Gtk.HBox hbox9;
        Gtk.Alignment alignment14;
        Gtk.ProgressBar progressbar;
        Gtk.Alignment alignment16;
        Gtk.HBox hbox13;
        Gtk.Alignment alignment25;
        Gtk.Label lblStatusFile;
        Gtk.Alignment alignment26;
        /// <summary>
        /// vbox7 is the speed-test view, with lblMessage5 and the Thinking animation.
        /// </summary>
        Gtk.VBox vbox7;
        Gtk.HBox hbox14;
        Gtk.Label SpaceLabel4;
        Gtk.Alignment alignment28;
        Gtk.Label lblMessage5;
        Gtk.Alignment alignment29;
        Gtk.Image Thinking;
        Gtk.Alignment alignment27;

        /// <summary>
        /// Builds the widget tree in code. Each BoxChild Position fixes the order inside its box.
        /// The event handlers are attached last, after every button exists.
        /// </summary>
        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            // Widget PriteVik.UpdateWidget
            Stetic.BinContainer.Attach(this);
            this.Name = "PriteVik.UpdateWidget";
            // Container child PriteVik.UpdateWidget.Gtk.Container+ContainerChild
            this.vboxMain = new Gtk.VBox();
            this.vboxMain.Name = "vboxMain";
            // Initial spacing. ResetStatusControls sets it again on each full reset.
            this.vboxMain.Spacing = 20;

            // Container child vboxMain.Gtk.Box+BoxChild
            this.footer1 = new Footer();
            this.footer1.WidthRequest = 0;
            this.footer1.HeightRequest = 0;
            // The footer receives button-press events.
            this.footer1.Events = Gdk.EventMask.ButtonPressMask;
            this.footer1.Name = "footer1";
            this.vboxMain.Add(this.footer1);
            // Position 0 places the footer at the top of vboxMain.
            Gtk.Box.BoxChild w3 = ((Gtk.Box.BoxChild)(this.vboxMain[this.footer1]));
            w3.Position = 0;
            w3.Expand = false;
            w3.Fill = false;
            // Container child vboxMain.Gtk.Box+BoxChild
            this.vboxUpdate = new Gtk.VBox();
            this.vboxUpdate.Name = "vboxUpdate";
            this.vboxUpdate.Spacing = 10;

            // Container child vboxUpdate.Gtk.Box+BoxChild
            this.vboxUpdateMessage = new Gtk.VBox();
            this.vboxUpdateMessage.Name = "vboxUpdateMessage";
            this.vboxUpdateMessage.Spacing = 10;

            // Container child vboxUpdateMessage.Gtk.Box+BoxChild
            this.hbox10 = new Gtk.HBox();
            this.hbox10.Name = "hbox10";
            this.hbox10.Spacing = 6;
            // Container child hbox10.Gtk.Box+BoxChild
            this.SpaceLabel1 = new Gtk.Label();
            this.SpaceLabel1.Name = "SpaceLabel1";
            this.hbox10.Add(this.SpaceLabel1);
            Gtk.Box.BoxChild w4 = ((Gtk.Box.BoxChild)(this.hbox10[this.SpaceLabel1]));
            w4.Position = 0;
            w4.Expand = false;
            w4.Fill = false;
            // Container child hbox10.Gtk.Box+BoxChild
            this.alignment19 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment19.Name = "alignment19";
            this.hbox10.Add(this.alignment19);
            Gtk.Box.BoxChild w5 = ((Gtk.Box.BoxChild)(this.hbox10[this.alignment19]));
            w5.Position = 1;
            // Container child hbox10.Gtk.Box+BoxChild
            this.lblMessage1 = new Gtk.Label();
            this.lblMessage1.Name = "lblMessage1";
            // Xalign 0 places the text at the left of the label's own area. The spacers decide
            // where the label sits in the row.
            this.lblMessage1.Xalign = 0F;
            // Design-time text marked for gettext. Every reset path replaces it.
            this.lblMessage1.LabelProp = Mono.Unix.Catalog.GetString("Updates are available online.");
            this.lblMessage1.Justify = Gtk.Justification.Center;
            this.hbox10.Add(this.lblMessage1);
            Gtk.Box.BoxChild w6 = ((Gtk.Box.BoxChild)(this.hbox10[this.lblMessage1]));
            w6.Position = 2;
            w6.Expand = false;
            w6.Fill = false;
            // Container child hbox10.Gtk.Box+BoxChild
            this.alignment20 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment20.Name = "alignment20";
            this.hbox10.Add(this.alignment20);
            Gtk.Box.BoxChild w7 = ((Gtk.Box.BoxChild)(this.hbox10[this.alignment20]));
            w7.Position = 3;
            this.vboxUpdateMessage.Add(this.hbox10);
            Gtk.Box.BoxChild w8 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.hbox10]));
            w8.Position = 0;
            w8.Expand = false;
            w8.Fill = false;
            // Container child vboxUpdateMessage.Gtk.Box+BoxChild
            this.hboxHD100Table = new Gtk.HBox();
            this.hboxHD100Table.Name = "hboxHD100Table";
            this.hboxHD100Table.Spacing = 6;
            // Container child hboxHD100Table.Gtk.Box+BoxChild
            this.alignment17 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment17.Name = "alignment17";
            this.hboxHD100Table.Add(this.alignment17);
            Gtk.Box.BoxChild w9 = ((Gtk.Box.BoxChild)(this.hboxHD100Table[this.alignment17]));
            w9.Position = 0;
            // Container child hboxHD100Table.Gtk.Box+BoxChild
            this.HD100TableImage = new Gtk.Image();
            this.HD100TableImage.Name = "HD100TableImage";
            this.hboxHD100Table.Add(this.HD100TableImage);
            Gtk.Box.BoxChild w10 = ((Gtk.Box.BoxChild)(this.hboxHD100Table[this.HD100TableImage]));
            w10.Position = 1;
            w10.Expand = false;
            w10.Fill = false;
            // Container child hboxHD100Table.Gtk.Box+BoxChild
            this.alignment18 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment18.Name = "alignment18";
            this.hboxHD100Table.Add(this.alignment18);
            Gtk.Box.BoxChild w11 = ((Gtk.Box.BoxChild)(this.hboxHD100Table[this.alignment18]));
            w11.Position = 2;
            this.vboxUpdateMessage.Add(this.hboxHD100Table);
            Gtk.Box.BoxChild w12 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.hboxHD100Table]));
            w12.Position = 1;
            w12.Expand = false;
            w12.Fill = false;
            // Container child vboxUpdateMessage.Gtk.Box+BoxChild
            this.hbox11 = new Gtk.HBox();
            this.hbox11.Name = "hbox11";
            this.hbox11.Spacing = 6;
            // Container child hbox11.Gtk.Box+BoxChild
            this.SpaceLabel2 = new Gtk.Label();
            this.SpaceLabel2.Name = "SpaceLabel2";
            this.hbox11.Add(this.SpaceLabel2);
            Gtk.Box.BoxChild w13 = ((Gtk.Box.BoxChild)(this.hbox11[this.SpaceLabel2]));
            w13.Position = 0;
            w13.Expand = false;
            w13.Fill = false;
            // Container child hbox11.Gtk.Box+BoxChild
            this.alignment21 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment21.Name = "alignment21";
            this.hbox11.Add(this.alignment21);
            Gtk.Box.BoxChild w14 = ((Gtk.Box.BoxChild)(this.hbox11[this.alignment21]));
            w14.Position = 1;
            // Container child hbox11.Gtk.Box+BoxChild
            this.lblMessage2 = new Gtk.Label();
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.LabelProp = Mono.Unix.Catalog.GetString("Your last update was Jan 5, 2011");
            this.lblMessage2.Justify = Gtk.Justification.Center;
            this.hbox11.Add(this.lblMessage2);
            Gtk.Box.BoxChild w15 = ((Gtk.Box.BoxChild)(this.hbox11[this.lblMessage2]));
            w15.Position = 2;
            w15.Expand = false;
            w15.Fill = false;
            // Container child hbox11.Gtk.Box+BoxChild
            this.alignment22 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment22.Name = "alignment22";
            this.hbox11.Add(this.alignment22);
            Gtk.Box.BoxChild w16 = ((Gtk.Box.BoxChild)(this.hbox11[this.alignment22]));
            w16.Position = 3;
            this.vboxUpdateMessage.Add(this.hbox11);
            Gtk.Box.BoxChild w17 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.hbox11]));
            w17.Position = 2;
            w17.Expand = false;
            w17.Fill = false;
            // Container child vboxUpdateMessage.Gtk.Box+BoxChild
            this.hbox12 = new Gtk.HBox();
            this.hbox12.Name = "hbox12";
            this.hbox12.Spacing = 6;
            // Container child hbox12.Gtk.Box+BoxChild
            this.SpaceLabel3 = new Gtk.Label();
            this.SpaceLabel3.Name = "SpaceLabel3";
            this.hbox12.Add(this.SpaceLabel3);
            Gtk.Box.BoxChild w18 = ((Gtk.Box.BoxChild)(this.hbox12[this.SpaceLabel3]));
            w18.Position = 0;
            w18.Expand = false;
            w18.Fill = false;
            // Container child hbox12.Gtk.Box+BoxChild
            this.alignment23 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment23.Name = "alignment23";
            this.hbox12.Add(this.alignment23);
            Gtk.Box.BoxChild w19 = ((Gtk.Box.BoxChild)(this.hbox12[this.alignment23]));
            w19.Position = 1;
            // Container child hbox12.Gtk.Box+BoxChild
            this.lblMessage4 = new Gtk.Label();
            this.lblMessage4.WidthRequest = 0;
            this.lblMessage4.Name = "lblMessage4";
            this.lblMessage4.LabelProp = Mono.Unix.Catalog.GetString("Your last update was Jan 5, 2011");
            this.lblMessage4.Justify = Gtk.Justification.Center;
            this.hbox12.Add(this.lblMessage4);
            Gtk.Box.BoxChild w20 = ((Gtk.Box.BoxChild)(this.hbox12[this.lblMessage4]));
            w20.Position = 2;
            w20.Expand = false;
            w20.Fill = false;
            // Container child hbox12.Gtk.Box+BoxChild
            this.alignment24 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment24.Name = "alignment24";
            this.hbox12.Add(this.alignment24);
            Gtk.Box.BoxChild w21 = ((Gtk.Box.BoxChild)(this.hbox12[this.alignment24]));
            w21.Position = 3;
            this.vboxUpdateMessage.Add(this.hbox12);
            Gtk.Box.BoxChild w22 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.hbox12]));
            w22.Position = 3;
            w22.Expand = false;
            w22.Fill = false;
            // Container child vboxUpdateMessage.Gtk.Box+BoxChild
            this.lblMessage3 = new Gtk.Label();
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Justify = Gtk.Justification.Center;
            this.vboxUpdateMessage.Add(this.lblMessage3);
            Gtk.Box.BoxChild w23 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.lblMessage3]));
            w23.Position = 4;
            w23.Expand = false;
            w23.Fill = false;
            this.vboxUpdate.Add(this.vboxUpdateMessage);
            Gtk.Box.BoxChild w24 = ((Gtk.Box.BoxChild)(this.vboxUpdate[this.vboxUpdateMessage]));
            w24.Position = 0;
            w24.Expand = false;
            w24.Fill = false;
            // Container child vboxUpdate.Gtk.Box+BoxChild
            this.vboxFunction = new Gtk.VBox();
            this.vboxFunction.Name = "vboxFunction";
            // Homogeneous gives every child of this box the same height.
            this.vboxFunction.Homogeneous = true;
            this.vboxFunction.Spacing = 10;
            // Container child vboxFunction.Gtk.Box+BoxChild
            this.hbox6 = new Gtk.HBox();
            this.hbox6.Name = "hbox6";
            this.hbox6.Homogeneous = true;
            this.hbox6.Spacing = 6;
            // Container child hbox6.Gtk.Box+BoxChild
            this.vbox10 = new Gtk.VBox();
            this.vbox10.Name = "vbox10";
            this.vbox10.Spacing = 6;
            // Container child vbox10.Gtk.Box+BoxChild
            this.hboxFunction = new Gtk.HBox();
            this.hboxFunction.Name = "hboxFunction";
            // 100 px between the button columns.
            this.hboxFunction.Spacing = 100;
            // Container child hboxFunction.Gtk.Box+BoxChild
            this.vboxReleaseNotes = new Gtk.VBox();
            this.vboxReleaseNotes.Name = "vboxReleaseNotes";
            this.vboxReleaseNotes.Spacing = 6;
            // Container child vboxReleaseNotes.Gtk.Box+BoxChild
            this.vbox5 = new Gtk.VBox();
            this.vbox5.Name = "vbox5";
            this.vbox5.Spacing = 6;
            // Container child vbox5.Gtk.Box+BoxChild
            this.alignment15 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment15.Name = "alignment15";
            this.vbox5.Add(this.alignment15);
            Gtk.Box.BoxChild w25 = ((Gtk.Box.BoxChild)(this.vbox5[this.alignment15]));
            w25.Position = 0;
            // Container child vbox5.Gtk.Box+BoxChild
            this.btnReleaseNotes = new Gtk.Button();
            this.btnReleaseNotes.CanFocus = true;
            this.btnReleaseNotes.Name = "btnReleaseNotes";
            this.btnReleaseNotes.UseUnderline = true;
            // ReliefStyle.None draws no button frame, so only the image and the caption show.
            this.btnReleaseNotes.Relief = Gtk.ReliefStyle.None;
            // Container child btnReleaseNotes.Gtk.Container+ContainerChild
            Gtk.Alignment w26 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment.Gtk.Container+ContainerChild
            Gtk.HBox w27 = new Gtk.HBox();
            // Each image button's child is an alignment that holds a box with an empty image and
            // an empty label.
            w27.Spacing = 2;
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Image w28 = new Gtk.Image();
            w27.Add(w28);
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Label w29 = new Gtk.Label();
            w27.Add(w29);
            w26.Add(w27);
            this.btnReleaseNotes.Add(w26);
            this.vbox5.Add(this.btnReleaseNotes);
            Gtk.Box.BoxChild w33 = ((Gtk.Box.BoxChild)(this.vbox5[this.btnReleaseNotes]));
            w33.Position = 1;
            w33.Expand = false;
            w33.Fill = false;
            this.vboxReleaseNotes.Add(this.vbox5);
            Gtk.Box.BoxChild w34 = ((Gtk.Box.BoxChild)(this.vboxReleaseNotes[this.vbox5]));
            w34.Position = 0;
            // Container child vboxReleaseNotes.Gtk.Box+BoxChild
            this.lblReleaseNotes = new Gtk.Label();
            this.lblReleaseNotes.Name = "lblReleaseNotes";
            this.lblReleaseNotes.LabelProp = Mono.Unix.Catalog.GetString("Release Notes");
            this.lblReleaseNotes.Justify = Gtk.Justification.Center;
            this.vboxReleaseNotes.Add(this.lblReleaseNotes);
            Gtk.Box.BoxChild w35 = ((Gtk.Box.BoxChild)(this.vboxReleaseNotes[this.lblReleaseNotes]));
            w35.Position = 1;
            w35.Expand = false;
            w35.Fill = false;
            this.hboxFunction.Add(this.vboxReleaseNotes);
            Gtk.Box.BoxChild w36 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxReleaseNotes]));
            w36.Position = 0;
            w36.Expand = false;
            w36.Fill = false;
            // Container child hboxFunction.Gtk.Box+BoxChild
            this.vboxDownload = new Gtk.VBox();
            this.vboxDownload.Name = "vboxDownload";
            this.vboxDownload.Spacing = 6;
            // Container child vboxDownload.Gtk.Box+BoxChild
            this.btnUpdate = new Gtk.Button();
            this.btnUpdate.CanFocus = true;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseUnderline = true;
            this.btnUpdate.Relief = Gtk.ReliefStyle.None;
            // Container child btnUpdate.Gtk.Container+ContainerChild
            Gtk.Alignment w37 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment.Gtk.Container+ContainerChild
            Gtk.HBox w38 = new Gtk.HBox();
            w38.Spacing = 2;
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Image w39 = new Gtk.Image();
            w38.Add(w39);
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Label w40 = new Gtk.Label();
            w38.Add(w40);
            w37.Add(w38);
            this.btnUpdate.Add(w37);
            this.vboxDownload.Add(this.btnUpdate);
            Gtk.Box.BoxChild w44 = ((Gtk.Box.BoxChild)(this.vboxDownload[this.btnUpdate]));
            w44.Position = 0;
            w44.Expand = false;
            w44.Fill = false;
            // Container child vboxDownload.Gtk.Box+BoxChild
            this.lblUpdate = new Gtk.Label();
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.LabelProp = Mono.Unix.Catalog.GetString("Update");
            this.lblUpdate.Justify = Gtk.Justification.Center;
            this.vboxDownload.Add(this.lblUpdate);
            Gtk.Box.BoxChild w45 = ((Gtk.Box.BoxChild)(this.vboxDownload[this.lblUpdate]));
            w45.Position = 1;
            w45.Expand = false;
            w45.Fill = false;
            this.hboxFunction.Add(this.vboxDownload);
            Gtk.Box.BoxChild w46 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxDownload]));
            w46.Position = 1;
            w46.Expand = false;
            w46.Fill = false;
            // Container child hboxFunction.Gtk.Box+BoxChild
            this.vboxTransfer = new Gtk.VBox();
            this.vboxTransfer.Name = "vboxTransfer";
            this.vboxTransfer.Spacing = 6;
            // Container child vboxTransfer.Gtk.Box+BoxChild
            this.btnTransfer = new Gtk.Button();
            this.btnTransfer.CanFocus = true;
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.UseUnderline = true;
            this.btnTransfer.Relief = Gtk.ReliefStyle.None;
            // Container child btnTransfer.Gtk.Container+ContainerChild
            Gtk.Alignment w47 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment.Gtk.Container+ContainerChild
            Gtk.HBox w48 = new Gtk.HBox();
            w48.Spacing = 2;
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Image w49 = new Gtk.Image();
            w48.Add(w49);
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Label w50 = new Gtk.Label();
            w48.Add(w50);
            w47.Add(w48);
            this.btnTransfer.Add(w47);
            this.vboxTransfer.Add(this.btnTransfer);
            Gtk.Box.BoxChild w54 = ((Gtk.Box.BoxChild)(this.vboxTransfer[this.btnTransfer]));
            w54.Position = 0;
            w54.Expand = false;
            w54.Fill = false;
            // Container child vboxTransfer.Gtk.Box+BoxChild
            this.lblTransfer = new Gtk.Label();
            this.lblTransfer.Name = "lblTransfer";
            this.lblTransfer.LabelProp = Mono.Unix.Catalog.GetString("Transfer");
            this.lblTransfer.Justify = Gtk.Justification.Center;
            this.vboxTransfer.Add(this.lblTransfer);
            Gtk.Box.BoxChild w55 = ((Gtk.Box.BoxChild)(this.vboxTransfer[this.lblTransfer]));
            w55.Position = 1;
            w55.Expand = false;
            w55.Fill = false;
            this.hboxFunction.Add(this.vboxTransfer);
            Gtk.Box.BoxChild w56 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxTransfer]));
            w56.Position = 2;
            w56.Expand = false;
            w56.Fill = false;
            // Container child hboxFunction.Gtk.Box+BoxChild
            this.vboxCancel = new Gtk.VBox();
            this.vboxCancel.Name = "vboxCancel";
            this.vboxCancel.Spacing = 6;
            // Container child vboxCancel.Gtk.Box+BoxChild
            this.btnCancel = new Gtk.Button();
            this.btnCancel.CanFocus = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseUnderline = true;
            this.btnCancel.Relief = Gtk.ReliefStyle.None;
            // Container child btnCancel.Gtk.Container+ContainerChild
            Gtk.Alignment w57 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
            // Container child GtkAlignment.Gtk.Container+ContainerChild
            Gtk.HBox w58 = new Gtk.HBox();
            w58.Spacing = 2;
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Image w59 = new Gtk.Image();
            w58.Add(w59);
            // Container child GtkHBox.Gtk.Container+ContainerChild
            Gtk.Label w60 = new Gtk.Label();
            w58.Add(w60);
            w57.Add(w58);
            this.btnCancel.Add(w57);
            this.vboxCancel.Add(this.btnCancel);
            Gtk.Box.BoxChild w64 = ((Gtk.Box.BoxChild)(this.vboxCancel[this.btnCancel]));
            w64.Position = 0;
            w64.Expand = false;
            w64.Fill = false;
            // Container child vboxCancel.Gtk.Box+BoxChild
            this.lblCancel = new Gtk.Label();
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.LabelProp = Mono.Unix.Catalog.GetString("Cancel");
            this.lblCancel.Justify = Gtk.Justification.Center;
            this.vboxCancel.Add(this.lblCancel);
            Gtk.Box.BoxChild w65 = ((Gtk.Box.BoxChild)(this.vboxCancel[this.lblCancel]));
            w65.Position = 1;
            w65.Expand = false;
            w65.Fill = false;
            this.hboxFunction.Add(this.vboxCancel);
            Gtk.Box.BoxChild w66 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxCancel]));
            w66.Position = 3;
            w66.Expand = false;
            w66.Fill = false;
            this.vbox10.Add(this.hboxFunction);
            Gtk.Box.BoxChild w67 = ((Gtk.Box.BoxChild)(this.vbox10[this.hboxFunction]));
            w67.Position = 0;
            w67.Expand = false;
            w67.Fill = false;
            this.hbox6.Add(this.vbox10);
            Gtk.Box.BoxChild w68 = ((Gtk.Box.BoxChild)(this.hbox6[this.vbox10]));
            w68.Position = 0;
            w68.Expand = false;
            w68.Fill = false;
            this.vboxFunction.Add(this.hbox6);
            Gtk.Box.BoxChild w69 = ((Gtk.Box.BoxChild)(this.vboxFunction[this.hbox6]));
            w69.Position = 0;
            w69.Expand = false;
            w69.Fill = false;
            this.vboxUpdate.Add(this.vboxFunction);
            Gtk.Box.BoxChild w70 = ((Gtk.Box.BoxChild)(this.vboxUpdate[this.vboxFunction]));
            w70.Position = 1;
            w70.Expand = false;
            w70.Fill = false;
            // Container child vboxUpdate.Gtk.Box+BoxChild
            this.hbox7 = new Gtk.HBox();
            this.hbox7.Name = "hbox7";
            this.hbox7.Homogeneous = true;
            this.hbox7.Spacing = 6;
            // Container child hbox7.Gtk.Box+BoxChild
            this.vbox6 = new Gtk.VBox();
            this.vbox6.Name = "vbox6";
            this.vbox6.Homogeneous = true;
            this.vbox6.Spacing = 6;
            // A 10 px border around the progress area.
            this.vbox6.BorderWidth = 10;
            // Container child vbox6.Gtk.Box+BoxChild
            this.hbox8 = new Gtk.HBox();
            this.hbox8.Name = "hbox8";
            this.hbox8.Spacing = 6;
            // Container child hbox8.Gtk.Box+BoxChild
            this.alignment12 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            // 20 px margins on each side of the progress rows.
            this.alignment12.WidthRequest = 20;
            this.alignment12.Name = "alignment12";
            this.hbox8.Add(this.alignment12);
            Gtk.Box.BoxChild w71 = ((Gtk.Box.BoxChild)(this.hbox8[this.alignment12]));
            w71.Position = 0;
            w71.Expand = false;
            w71.Fill = false;
            // Container child hbox8.Gtk.Box+BoxChild
            this.lblProgressStatus = new Gtk.Label();
            this.lblProgressStatus.Name = "lblProgressStatus";
            // Design-time placeholder. The redraws set the status text.
            this.lblProgressStatus.LabelProp = Mono.Unix.Catalog.GetString("progress bar status.....................................................................................................");
            this.lblProgressStatus.Justify = Gtk.Justification.Center;
            this.hbox8.Add(this.lblProgressStatus);
            Gtk.Box.BoxChild w72 = ((Gtk.Box.BoxChild)(this.hbox8[this.lblProgressStatus]));
            w72.Position = 1;
            w72.Expand = false;
            w72.Fill = false;
            // Container child hbox8.Gtk.Box+BoxChild
            this.alignment13 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment13.WidthRequest = 20;
            this.alignment13.Name = "alignment13";
            this.hbox8.Add(this.alignment13);
            Gtk.Box.BoxChild w73 = ((Gtk.Box.BoxChild)(this.hbox8[this.alignment13]));
            w73.Position = 2;
            this.vbox6.Add(this.hbox8);
            Gtk.Box.BoxChild w74 = ((Gtk.Box.BoxChild)(this.vbox6[this.hbox8]));
            w74.Position = 0;
            w74.Expand = false;
            w74.Fill = false;
            // Container child vbox6.Gtk.Box+BoxChild
            this.hbox9 = new Gtk.HBox();
            this.hbox9.Name = "hbox9";
            this.hbox9.Spacing = 6;
            // Container child hbox9.Gtk.Box+BoxChild
            this.alignment14 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment14.WidthRequest = 20;
            this.alignment14.Name = "alignment14";
            this.hbox9.Add(this.alignment14);
            Gtk.Box.BoxChild w75 = ((Gtk.Box.BoxChild)(this.hbox9[this.alignment14]));
            w75.Position = 0;
            w75.Expand = false;
            w75.Fill = false;
            // Container child hbox9.Gtk.Box+BoxChild
            this.progressbar = new Gtk.ProgressBar();
            this.progressbar.Name = "progressbar";
            // The bar keeps the box defaults, so it expands to fill the width between the two
            // margins.
            this.hbox9.Add(this.progressbar);
            Gtk.Box.BoxChild w76 = ((Gtk.Box.BoxChild)(this.hbox9[this.progressbar]));
            w76.Position = 1;
            // Container child hbox9.Gtk.Box+BoxChild
            this.alignment16 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment16.WidthRequest = 20;
            this.alignment16.Name = "alignment16";
            this.hbox9.Add(this.alignment16);
            Gtk.Box.BoxChild w77 = ((Gtk.Box.BoxChild)(this.hbox9[this.alignment16]));
            w77.Position = 2;
            w77.Expand = false;
            w77.Fill = false;
            this.vbox6.Add(this.hbox9);
            Gtk.Box.BoxChild w78 = ((Gtk.Box.BoxChild)(this.vbox6[this.hbox9]));
            w78.Position = 1;
            w78.Expand = false;
            w78.Fill = false;
            // Container child vbox6.Gtk.Box+BoxChild
            this.hbox13 = new Gtk.HBox();
            this.hbox13.Name = "hbox13";
            this.hbox13.Spacing = 6;
            // Container child hbox13.Gtk.Box+BoxChild
            this.alignment25 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment25.WidthRequest = 20;
            this.alignment25.Name = "alignment25";
            this.hbox13.Add(this.alignment25);
            Gtk.Box.BoxChild w79 = ((Gtk.Box.BoxChild)(this.hbox13[this.alignment25]));
            w79.Position = 0;
            // Container child hbox13.Gtk.Box+BoxChild
            this.lblStatusFile = new Gtk.Label();
            this.lblStatusFile.Name = "lblStatusFile";
            // Xalign 0.01 keeps the file name near the left edge of the label's area.
            this.lblStatusFile.Xalign = 0.01F;
            this.lblStatusFile.LabelProp = Mono.Unix.Catalog.GetString("File1");
            this.lblStatusFile.Justify = Gtk.Justification.Center;
            this.hbox13.Add(this.lblStatusFile);
            Gtk.Box.BoxChild w80 = ((Gtk.Box.BoxChild)(this.hbox13[this.lblStatusFile]));
            w80.Position = 1;
            w80.Expand = false;
            w80.Fill = false;
            // Container child hbox13.Gtk.Box+BoxChild
            this.alignment26 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment26.WidthRequest = 20;
            this.alignment26.Name = "alignment26";
            this.hbox13.Add(this.alignment26);
            Gtk.Box.BoxChild w81 = ((Gtk.Box.BoxChild)(this.hbox13[this.alignment26]));
            w81.Position = 2;
            this.vbox6.Add(this.hbox13);
            Gtk.Box.BoxChild w82 = ((Gtk.Box.BoxChild)(this.vbox6[this.hbox13]));
            w82.Position = 2;
            w82.Expand = false;
            w82.Fill = false;
            this.hbox7.Add(this.vbox6);
            Gtk.Box.BoxChild w83 = ((Gtk.Box.BoxChild)(this.hbox7[this.vbox6]));
            w83.Position = 0;
            this.vboxUpdate.Add(this.hbox7);
            Gtk.Box.BoxChild w84 = ((Gtk.Box.BoxChild)(this.vboxUpdate[this.hbox7]));
            w84.Position = 2;
            w84.Expand = false;
            w84.Fill = false;
            this.vboxMain.Add(this.vboxUpdate);
            Gtk.Box.BoxChild w85 = ((Gtk.Box.BoxChild)(this.vboxMain[this.vboxUpdate]));
            w85.Position = 1;
            w85.Expand = false;
            w85.Fill = false;
            // Container child vboxMain.Gtk.Box+BoxChild
            this.vbox7 = new Gtk.VBox();
            this.vbox7.Name = "vbox7";
            this.vbox7.Spacing = 6;
            // Container child vbox7.Gtk.Box+BoxChild
            this.hbox14 = new Gtk.HBox();
            this.hbox14.Name = "hbox14";
            this.hbox14.Spacing = 6;
            // Container child hbox14.Gtk.Box+BoxChild
            this.SpaceLabel4 = new Gtk.Label();
            this.SpaceLabel4.Name = "SpaceLabel4";
            this.hbox14.Add(this.SpaceLabel4);
            Gtk.Box.BoxChild w86 = ((Gtk.Box.BoxChild)(this.hbox14[this.SpaceLabel4]));
            w86.Position = 0;
            w86.Expand = false;
            w86.Fill = false;
            // Container child hbox14.Gtk.Box+BoxChild
            this.alignment28 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment28.Name = "alignment28";
            this.hbox14.Add(this.alignment28);
            Gtk.Box.BoxChild w87 = ((Gtk.Box.BoxChild)(this.hbox14[this.alignment28]));
            w87.Position = 1;
            // Container child hbox14.Gtk.Box+BoxChild
            this.lblMessage5 = new Gtk.Label();
            this.lblMessage5.WidthRequest = 0;
            this.lblMessage5.Name = "lblMessage5";
            this.lblMessage5.LabelProp = Mono.Unix.Catalog.GetString("Your last update was Jan 5, 2011");
            this.lblMessage5.Justify = Gtk.Justification.Center;
            this.hbox14.Add(this.lblMessage5);
            Gtk.Box.BoxChild w88 = ((Gtk.Box.BoxChild)(this.hbox14[this.lblMessage5]));
            w88.Position = 2;
            w88.Expand = false;
            w88.Fill = false;
            // Container child hbox14.Gtk.Box+BoxChild
            this.alignment29 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment29.Name = "alignment29";
            this.hbox14.Add(this.alignment29);
            Gtk.Box.BoxChild w89 = ((Gtk.Box.BoxChild)(this.hbox14[this.alignment29]));
            w89.Position = 3;
            this.vbox7.Add(this.hbox14);
            Gtk.Box.BoxChild w90 = ((Gtk.Box.BoxChild)(this.vbox7[this.hbox14]));
            w90.Position = 0;
            w90.Expand = false;
            w90.Fill = false;
            // Container child vbox7.Gtk.Box+BoxChild
            this.Thinking = new Gtk.Image();
            this.Thinking.Name = "Thinking";
            this.vbox7.Add(this.Thinking);
            Gtk.Box.BoxChild w91 = ((Gtk.Box.BoxChild)(this.vbox7[this.Thinking]));
            w91.Position = 1;
            w91.Expand = false;
            w91.Fill = false;
            // Container child vbox7.Gtk.Box+BoxChild
            this.alignment27 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment27.Name = "alignment27";
            this.vbox7.Add(this.alignment27);
            Gtk.Box.BoxChild w92 = ((Gtk.Box.BoxChild)(this.vbox7[this.alignment27]));
            w92.Position = 2;
            this.vboxMain.Add(this.vbox7);
            Gtk.Box.BoxChild w93 = ((Gtk.Box.BoxChild)(this.vboxMain[this.vbox7]));
            w93.Position = 2;
            // The whole tree goes into this Bin as its only child.
            this.Add(this.vboxMain);
            // ShowAll makes every child visible. Later code hides what the current status does not
            // need.
            if ((this.Child != null))
            {
                this.Child.ShowAll();
            }
// The HD100 chart row starts hidden. Only the activation path in ResetStatusControls shows it.
this.hboxHD100Table.Hide();
            // Only this Bin is hidden here. Its children keep the visible flag that ShowAll set.
            this.Hide();
            // Every button gets Entered, Left, Pressed and Released for the image swaps, plus its
            // own Clicked handler.
            this.btnReleaseNotes.Clicked += new System.EventHandler(this.OnBtnReleaseNotesClicked);
            this.btnReleaseNotes.Entered += new System.EventHandler(this.OnBtnEntered);
            this.btnReleaseNotes.Left += new System.EventHandler(this.OnBtnLeft);
            this.btnReleaseNotes.Pressed += new System.EventHandler(this.OnBtnPressed);
            this.btnReleaseNotes.Released += new System.EventHandler(this.OnBtnReleased);
            this.btnUpdate.Entered += new System.EventHandler(this.OnBtnEntered);
            this.btnUpdate.Left += new System.EventHandler(this.OnBtnLeft);
            this.btnUpdate.Pressed += new System.EventHandler(this.OnBtnPressed);
            this.btnUpdate.Released += new System.EventHandler(this.OnBtnReleased);
            this.btnUpdate.Clicked += new System.EventHandler(this.OnBtnUpdateClicked);
            this.btnTransfer.Clicked += new System.EventHandler(this.OnBtnTransferClicked);
            this.btnTransfer.Entered += new System.EventHandler(this.OnBtnEntered);
            this.btnTransfer.Left += new System.EventHandler(this.OnBtnLeft);
            this.btnTransfer.Pressed += new System.EventHandler(this.OnBtnPressed);
            this.btnTransfer.Released += new System.EventHandler(this.OnBtnReleased);
            // Cancel's Clicked is wired like the others. Its three roles are chosen inside
            // OnBtnCancelClicked.
            this.btnCancel.Clicked += new System.EventHandler(this.OnBtnCancelClicked);
            this.btnCancel.Entered += new System.EventHandler(this.OnBtnEntered);
            this.btnCancel.Left += new System.EventHandler(this.OnBtnLeft);
            this.btnCancel.Pressed += new System.EventHandler(this.OnBtnPressed);
            this.btnCancel.Released += new System.EventHandler(this.OnBtnReleased);
        }

        #endregion
    }
}
