/*
 * Starts and runs a GTK desktop dock for a navigation device and keeps its window, tray icon and
 * shared Program state in step with whatever device is plugged in. Main sets up logging for the
 * OS, handles restart arguments, kills other running copies, then initialises GTK, calls
 * StartApplication and blocks in the GTK main loop. StartApplication copies settings into Program,
 * resolves the cache folder and calls ShowForm. ShowForm detects a connected or cached device,
 * reads its OS version file, and creates or refreshes the single MainWindow and tray icon. The
 * static fields are shared by every event handler. Most public static methods forward to _win, so
 * ShowForm must have created it first.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using Gtk;
using log4net;
using log4net.Config;
using Gdk;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Mono.Unix;
using Mono.Unix.Native;
using DockController;
using System.Collections.Generic;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;



namespace PriteVik
{
    class MainClass
    {
        #region Instance Variable Declaration


        /// <summary>
        /// GTK status icon used only off Windows. ProcessTrayIcon creates it, and CleanUpIcons and
        /// ExitApplication dispose it.
        /// </summary>
        private static StatusIcon _trayIcon = null;
        /// <summary>
        /// Splash shown only when StartApplication finds a connected device. Its Timer holds the
        /// GLib timeout id that ProgressTimeout and QuitSplash remove.
        /// </summary>
        private static TNDDockSplash _splash = null;

        /// <summary>
        /// True for a one-argument launch or a "/closeWin" launch. ShowForm then hides the window
        /// instead of showing it and clears the flag. Tray clicks and SwitchVisibility also clear
        /// it, and while it is set, balloons off Windows are skipped.
        /// </summary>
        private static bool _isAutoStarted = false;
        private const string ConnectionString = "Data Source=dbserver.example;Initial Catalog=Support;user=dockuser;password=<db-password>;Integrated Security=False;MultipleActiveResultSets=True";

        /// <summary>
        /// The single main window. ShowForm builds it on the first pass or when no refresh applies,
        /// otherwise it refreshes this instance.
        /// </summary>
        private static MainWindow _win;

        /// <summary>
        /// Splash progress fraction, advanced by 0.01 on each 10 ms tick of ProgressTimeout.
        /// </summary>
        private static double _newVal;
        /// <summary>
        /// Device collection created once in StartApplication and queried again by DetectDevice,
        /// UpdateConnectedDevices and the window refresh.
        /// </summary>
        private static RMDevices _rmDevices;

        /// <summary>
        /// Windows tray icon. ProcessTrayIcon disposes any previous instance before making a new
        /// one, so at most one exists.
        /// </summary>
        private static WindowsTrayIcon windowsTray = null;
        /// <summary>
        /// Balloon currently shown off Windows. DestroyBalloon hides, destroys and nulls it.
        /// </summary>
        private static Balloon balloonWindow = null;
        /// <summary>
        /// Delay in milliseconds before DestroyBalloon runs: 5000 ms is 5 seconds on screen.
        /// </summary>
        private static uint balloonWindowInterval = 5000;
        /// <summary>
        /// True while the last key pressed off Windows was a Control or Meta key. It lets a
        /// close-button click with that key held quit instead of hiding.
        /// </summary>
        private static bool ControlKeyPressed = false;
        /// <summary>
        /// Set when the last key pressed was Meta, so a following Q press quits the app.
        /// </summary>
        private static bool AppleKeyPressed = false;
        /// <summary>
        /// Popup registered through SetCompatibleTNDWindow. It is destroyed when the main window's
        /// close is handled, if Program.CompatibleTNDWindow is set.
        /// </summary>
        private static CompatibleTNDWindow CompatibleTNDWin = null;
        /// <summary>
        /// Popup registered through SetDiagnosticPopupWindow, destroyed the same way under
        /// Program.DiagnosticPopupWindow.
        /// </summary>
        private static DiagnosticPopupWindow DiagnosticPopupWin = null;
        #endregion

        #region Main Method call

        /// <summary>
        /// Windows Forms calls used later (MessageBox, Screen, ModifierKeys) need a single-threaded
        /// apartment on the main thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {

            try
            {
                // Must run first. It sets Program.IsWindows, LogPath and the log4net
                // configuration, and every later branch and log call depends on them.
                SetOS();

                if (!Program.IsWindows)
                {
                    // Off Windows, the platform quit event goes through ExitApplication, so tray
                    // icons are disposed and the GTK loop ends instead of the process being cut
                    // short.
                    ApplicationEvents.Quit += (Sender, e) =>
                    {
                        ExitApplication();
                    };
                }
                // Puts the shared Program flags into their start-up state before any window or
                // device code reads them.
                Program.IsAppHidden = false;
                Program.IsNewClientUpdateAvailable = false;
                Program.InitialCustomDirectory = true;
                Program.InitialSMBDirectory = true;
                Program.InitialFuelDirectory = true;
                Program.LifeTimeMapsLocked = false;
                Program.LifeTimeMapsAvailable = false;
                Program.TrafficAvailable = false;
                Program.TrafficLocked = false;
                Program.FirstStartup = true;
                
                DALDENORLogger.Log(DocUtils.LogPosition.START, "Starting the client dock", EventProcessingService.DALDENORLogType.Information);

                Process cur = Process.GetCurrentProcess();


                // Two arguments mean a mode plus the PID of the previous instance. For example
                // "/restart 4321" waits up to 10000 ms (10 s) for process 4321 to exit, so the old
                // dock can finish before this one starts. A bad PID or an already-exited process
                // throws, and the error is only logged.
                if (args != null && args.Length == 2)
                {
                    if (!string.IsNullOrEmpty(args[0]) && !string.IsNullOrEmpty(args[1]))
                    {
                        if (args[0] == "/restart")
                        {
                            try
                            {
                                Process Procparent = Process.GetProcessById(Convert.ToInt32(args[1]));
                                Procparent.WaitForExit(10000);
                            }
                            catch (Exception ex)
                            {
                                Program.Log.Debug(ex.Message);
                            }
                        }

                        // Same wait as "/restart", but the start also counts as automatic, so
                        // ShowForm will open the window hidden.
                        if (args[0] == "/closeWin")
                        {
                            try
                            {
                                _isAutoStarted = true;
                                Process Procparent = Process.GetProcessById(Convert.ToInt32(args[1]));
                                Procparent.WaitForExit(10000);
                            }
                            catch (Exception ex)
                            {
                                Program.Log.Debug(ex.Message);
                            }
                        }

                    }
                }
                else if (args != null && args.Length == 1)
                {
                    // Any single argument, whatever its text, is treated as an automatic start.
                    _isAutoStarted = true;
                }

                // Runs after the optional wait, so a parent that exits in time is not killed.
                // Afterwards no other copy of the dock is running.
                KillRunningProcess();

                // Clears stale notification-area icons that killed instances may have left, before
                // any new tray icon is made.
                if (Program.IsWindows)
                    RefreshTrayIcon.RefreshTaskbarNotificationArea();

                // GTK must be initialised before StartApplication builds widgets. Run blocks until
                // ExitApplication calls Gtk.Application.Quit.
                Gtk.Application.Init();
                StartApplication();
                Gtk.Application.Run();
            }
            catch (Exception e)
            {
                // Any start-up failure is logged and the process exits with code 1 inside
                // HandleException.
                HandleException("Main", e);
            }


        }

        #endregion

        #region "Static Methods"
        private static void StartApplication()
        {
            Program.Log.Debug("Entering StartApplication");
            // TryParse writes 0 on failure, so an unreadable or non-positive setting takes the
            // else branch and resets the stored language to 1. For example a setting of 3 parses
            // to 3 and selects language 3.
            short language = 1;
            short.TryParse(Properties.Settings.Default.Language.ToString(), out language);
            if (language > 0)
            {
                Languages.SetLanguage(Convert.ToInt16(Properties.Settings.Default.Language));
            } else
            {
                Languages.SetLanguage(1);
                Properties.Settings.Default.Language = 1;
            }

            Program.AppStarted = false;
            // One connection check seeds both the current and the last-seen online state, so the
            // first later comparison sees no change.
            Program.Online = Program.LastInternetStatus = DownLoader.HaveInternetConnection();
            InitializeWindowSize();
            // Windows Forms thread exceptions go to HandleException, which ends the process.
            // ApplicationExit removes the tray icons.
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            System.Windows.Forms.Application.ApplicationExit += new System.EventHandler(Application_ApplicationExit);
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Uses Program.LogPath, which SetOS set, so this must follow SetOS.
            DeleteOldLogFiles();
            // Get the file path of the Cached data folder 

            if (Properties.Settings.Default.CachePath != "")
            {
                Program.CachePath = Properties.Settings.Default.CachePath;
            }
            else
            {
                string tmpCachePath = "";

                // Folder choice matches the log folder in SetOS. Off Windows it is
                // LocalApplicationData/PriteVik. On Windows with major OS version 6 it is
                // LocalApplicationData\PriteVik, and on any other Windows version it is
                // CommonApplicationData\PriteVik.
                if (!Program.IsWindows)
                {
                    tmpCachePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/PriteVik";
                }
                else
                {
                    if (Environment.OSVersion.Version.Major == 6)
                    {
                        tmpCachePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PriteVik";
                    }
                    else
                    {
                        tmpCachePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "PriteVik";
                    }
                }

                if (!Directory.Exists(tmpCachePath))
                {
                    Directory.CreateDirectory(tmpCachePath);
                }

                Program.AppDataPath = tmpCachePath;

                // The cache lives in a Cache subfolder of the app data folder, for example
                // ".../PriteVik/Cache".
                Program.CachePath = tmpCachePath + Path.DirectorySeparatorChar + "Cache";
            }

            DALDENORLogger.Log(DocUtils.LogPosition.START, "Setting cache path to :" + Program.CachePath, EventProcessingService.DALDENORLogType.Information);

            // Created in both branches, so a configured CachePath that does not exist yet is made
            // too.
            if (!Directory.Exists(Program.CachePath))
                Directory.CreateDirectory(Program.CachePath);

            // Server addresses and feature settings are copied once into Program statics, and
            // later code reads the copies, not Properties.Settings.
            Program.WebServerURL = Properties.Settings.Default.WebServerURL;
            Program.CloudURL = Properties.Settings.Default.AmazonURL;
            Program.WebServicesURL = Properties.Settings.Default.WebServicesURL;
            Program.HTTPRetryCount = Properties.Settings.Default.HTTPRetryCount;
            Program.MapDownloadURL = Properties.Settings.Default.MapDownloadURL;
            Program.LifetimeMapsURL = Properties.Settings.Default.LifetimeMapsURL;
            Program.POIURL = Properties.Settings.Default.POIURL;
            Program.POIErrorURL = Properties.Settings.Default.POIErrorURL;
            Program.PrivacyURL = Properties.Settings.Default.PrivacyURL;
            Program.CalvoRaURL = Properties.Settings.Default.CalvoRaURL;
            Program.SupportURL = Properties.Settings.Default.SupportURL;
            Program.MapDataVersionFile = Properties.Settings.Default.MapDataVersionFile;
            Program.SharePOIRatings = Properties.Settings.Default.SharePOIRatings;
            Program.ConfigHD100CreditCardURL = Properties.Settings.Default.CreditCardURL;
            Program.HD100MapVersion = Properties.Settings.Default.HD100MapVersion;
            Program.HDDevices = Properties.Settings.Default.HDDevices;

            // Passing no device reads these passphrases from the global SQLite settings.
            Program.CymeVoAccessCode = DocUtils.GetSQLLiteSettingValue(null, "CymeVoPassphrase");
            Program.TripMakerAccessCode = DocUtils.GetSQLLiteSettingValue(null, "TripMakerPassphrase");
            Program.IncrementalMD5 = null;
            Program.Survey = true;

            DALDENORLogger.Log(DocUtils.LogPosition.START, "Setting language to :" + Program.Language, EventProcessingService.DALDENORLogType.Information);
            _rmDevices = new RMDevices();

            // The splash appears only if devices are already connected. Its 10 ms GLib timer
            // drives ProgressTimeout until the splash is closed.
            if (_rmDevices.GetConnectedDevices())
            {
                _splash = new TNDDockSplash();
                _splash.ActivityMode = false;
                _splash.DeleteEvent += DestroyProgress;
                _splash.Timer = GLib.Timeout.Add(10, new GLib.TimeoutHandler(ProgressTimeout));
            }

            // The start event makes ShowForm run full device detection and build the first window.
            ShowForm(DocUtils.ShowFormEvent.start);
            Program.Log.Debug("Exiting StartApplication");
        }

        private static void InitializeWindowSize()
        {
            Program.Log.Debug("Entering  InitializeWindowSize");
            // Targets 90% of the primary working area's height and 92% of its width. Scaling
            // starts from the current request, so each call shrinks the previous result again.
            double heightWithTask = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * 0.9;
            double widthWithtask = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * 0.92;

            int heightWithoutTask = DRALARIAScreenConfig.WindowHeightRequest;
            int widthWithoutTask = DRALARIAScreenConfig.WindowWidthRequest;

            double reqHFact = Convert.ToDouble(heightWithTask) / Convert.ToDouble(heightWithoutTask);
            double reqWFact = Convert.ToDouble(widthWithtask) / Convert.ToDouble(widthWithoutTask);

            // Factors are capped at 1.0, so the window is only ever reduced. For example, a
            // working height of 1000 gives a target of 900. A request of 1200 gives a factor of
            // 0.75 and a height of 900, while a request of 800 gives 1.125, capped to 1.0, and
            // stays 800.
            if (reqHFact > 1.0) reqHFact = 1.0;
            if (reqWFact > 1.0) reqWFact = 1.0;

            // The factors are stored so other layout code can scale its own sizes by the same
            // amounts.
            DRALARIAScreenConfig.HFactor = reqHFact;
            DRALARIAScreenConfig.WFactor = reqWFact;

            DRALARIAScreenConfig.WindowWidthRequest = (int)(Convert.ToDouble(DRALARIAScreenConfig.WindowWidthRequest) * reqWFact);
            DRALARIAScreenConfig.WindowHeightRequest = (int)(Convert.ToDouble(DRALARIAScreenConfig.WindowHeightRequest) * reqHFact);
            Program.Log.Debug("Exiting  InitializeWindowSize: Height=" + DRALARIAScreenConfig.WindowHeightRequest.ToString() + " Width= " + DRALARIAScreenConfig.WindowWidthRequest.ToString());
        }



        public static void ShowForm(DocUtils.ShowFormEvent DRALARIAFormEvent)
        {
            try
            {
                Program.Log.Debug("Calling show form" + DRALARIAFormEvent.ToString());
                DALDENORLogger.Log(DocUtils.LogPosition.START, "Showing form :" + Program.Language, EventProcessingService.DALDENORLogType.Information);

                // The dialog is used only when no device is available at all. Its parent is _win,
                // which is still null on the first call.
                DockDialog dlg = new DockDialog(_win);
                DocUtils.DialogResult dlgResult = DocUtils.DialogResult.Cancel;

                // These events run device detection again and reload settings. Other events only
                // refresh the window. Cancel (a drive removed) finds the cached device, so the
                // window goes offline instead of asking for a first connection.
                if (DRALARIAFormEvent == DocUtils.ShowFormEvent.start ||
                    DRALARIAFormEvent == DocUtils.ShowFormEvent.DRIVE_INSERTED ||
                    DRALARIAFormEvent == DocUtils.ShowFormEvent.EMPTY_DEVICE_PLUGIN ||
                    DRALARIAFormEvent == DocUtils.ShowFormEvent.NO_DEVICE_PAIRED ||
                    DRALARIAFormEvent == DocUtils.ShowFormEvent.switchVsibility ||
                    DRALARIAFormEvent == DocUtils.ShowFormEvent.Cancel)
                {
                    // Sets CurrentDevice, IsDeviceConnected, IsCacheDeviceFound and LaunchAppType,
                    // which every branch below reads.
                    DetectDevice(true);

                    if (Program.IsWindows)
                        DocUtils.AutoPlayKill();

                    if (Program.CurrentDevice != null)
                    {
                        // The chosen device's SQLite settings and security data are loaded before
                        // the window is built or refreshed, so the window sees that device's
                        // values.
                        DocUtils.LoadSQLLiteSettings(Program.CurrentDevice);
                        DocUtils.LoadSQLLiteSecurity(Program.CurrentDevice);
                        // Backups go under StartupPath/RMBackups/<device UUID>/. Replace removes
                        // every "/Modules" occurrence, so a startup path ending in "/Modules" puts
                        // RMBackups beside it instead of inside it.
                        Program.BackUpPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "RMBackups" + Path.DirectorySeparatorChar + Program.CurrentDevice.UUID + Path.DirectorySeparatorChar;
                        Program.BackUpPath = Program.BackUpPath.Replace("/Modules", "");
                        string cPath = "";

                        // On Windows DriveLetter is a bare letter, so "E" becomes
                        // "E:\Navi\Bin\OSVer.ini". Elsewhere DriveLetter is a mount path used
                        // directly as a prefix, so it must end with a separator.
                        if (Program.IsWindows)
                        {
                            //C:\Navi\Bin\OSVer.ini
                            cPath = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "OSVer.ini";
                        }
                        else
                        {
                            cPath = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "OSVer.ini";
                        }

                        // The file is read only for a physically connected device.
                        // CurrentOSVersion is cleared first, so it is empty when the file or the
                        // tag is missing.
                        if (Program.IsDeviceConnected)
                        {
                            Program.IsOSVerFile = File.Exists(cPath);
                            Program.CurrentOSVersion = "";
                            if (Program.IsOSVerFile == true)
                            {
                                StreamReader objStream = new StreamReader(cPath);
                                string lines = "";
                                while ((objStream.EndOfStream == false))
                                {

                                    lines = objStream.ReadLine();
                                    // The first line containing "<Version>" wins, and 9 is that
                                    // tag's length. For example "  <Version>2.1.0</Version>"
                                    // becomes "2.1.0</Version>", then "2.1.0" once the closing tag
                                    // is removed and trimmed.
                                    int position = lines.IndexOf("<Version>");
                                    if (position >= 0)
                                    {
                                        position = position + 9;
                                        Program.CurrentOSVersion = lines.Substring(position).Replace("</Version>", "").Trim();
                                        break;
                                    }
                                }
                                objStream.Close();

                            }
                        }
                    }
                }

                // The window is shown for a live device or a cached one. With neither, the user
                // gets a message and the process exits with code 1.
                if (Program.IsDeviceConnected || Program.IsCacheDeviceFound)
                {
                    // The tray icon is built only before the first completed ShowForm, because
                    // AppStarted is set true at the end.
                    if (!Program.AppStarted)
                    {
                        ProcessTrayIcon();
                    }

                    // On Windows the balloon is raised through windowsTray before the window is
                    // refreshed or built. Off Windows the same balloon logic runs after it,
                    // further below.
                    if (Program.IsWindows)
                    {
                        if (Program.IsDeviceConnected && !Program.IsDeviceCorrupted)
                        {
                            // A healthy connected device gets the plugged-in text, and otherwise a
                            // cached device gets the no-device text. A corrupted connected device
                            // gets no balloon. The auto-start flag is passed on so an automatic
                            // launch can stay quiet.
                            ShowBalloon("", Languages.GetString("PluggedIn"), _isAutoStarted);
                        }
                        else if (Program.IsCacheDeviceFound)
                        {
                            ShowBalloon("", Languages.GetString("NoDeviceBalloon"), _isAutoStarted);
                        }
                    }

                    // The existing window is reused when the same device returned or
                    // SetCurrentDevice flagged a device switch. Clearing IsRestartingDock stops
                    // the next event from being treated as another switch.
                    if (_win != null && (Program.IsSameDeviceConnected || Program.IsRestartingDock))
                    {
                        Program.IsRestartingDock = false;
                        _win.RefreshMainWindow(_rmDevices, Program.LaunchAppType, Program.IsWindows, DRALARIAFormEvent);

                        if (Program.IsWindows)
                            DocUtils.AutoPlayKill();
                    }
                    else
                    {
                        // A newly built window starts with no primary or secondary item selected.
                        Program.PrimaryCurrentClick = DocUtils.DRALARIAClickItem.Undefined;
                        Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.Undefined;

                        _win = new MainWindow(_rmDevices, Program.LaunchAppType, Program.IsWindows);

                        // Key tracking is wired only off Windows. On Windows, _win_DeleteEvent
                        // reads the Control modifier directly.
                        if (!Program.IsWindows)
                        {
                            //For Meta
                            _win.KeyPressEvent += _win_KeyPressEvent;
                            _win.KeyReleaseEvent += _win_KeyReleaseEvent;
                        }

                        // The close button is routed to _win_DeleteEvent, which decides between
                        // hide, quit and restart.
                        _win.DeleteEvent += _win_DeleteEvent;
                    }

                    if (!Program.IsWindows)
                    {
                        if (Program.IsDeviceConnected && !Program.IsDeviceCorrupted)
                        {
                            ShowBalloon("", Languages.GetString("PluggedIn"), _isAutoStarted);
                        }
                        else if (Program.IsCacheDeviceFound)
                        {
                            ShowBalloon("", Languages.GetString("NoDeviceBalloon"), _isAutoStarted);
                        }
                    }

                    // An automatic start hides the window exactly once and then clears the flag,
                    // so later events show it normally. Otherwise Show runs only for a window that
                    // is already visible, which puts it back in the normal state.
                    if (_isAutoStarted)
                    {
                        HidePriteVikWindow();
                        _isAutoStarted = false;
                    }
                    else
                    {
                        if (_win.Visible)
                        {
                            ShowPriteVikWindow();
                        }
                    }

                    // Marks start-up as done, so later ShowForm calls skip tray icon creation.
                    Program.AppStarted = true;

                }
                else
                {
                    dlgResult = dlg.ShowMessage("", Languages.GetString("TNDNotConnectedEvenOnce"), DocUtils.MessageBoxButtons.OK);
                    Environment.Exit(1);
                }

                Program.Log.Debug("Exiting showForm");

                DALDENORLogger.Log(DocUtils.LogPosition.END, "End Showing form :" + Program.Language, EventProcessingService.DALDENORLogType.Information);
            }
            catch (Exception e)
            {
                Program.Log.Debug(e.StackTrace);
                DALDENORLogger.Log(DocUtils.LogPosition.EXCEPTION, "Exception Showing form :" + e.StackTrace + Program.Language, EventProcessingService.DALDENORLogType.Error);
            }
        }

        private static void HidePriteVikWindow()
        {

            // IsAppHidden records the hidden state that SwitchVisibility and _win_DeleteEvent
            // decide from.
            _win.Hide();
            Program.IsAppHidden = true;
        }

        private static void ShowPriteVikWindow()
        {
            _win.Show();
            Program.IsAppHidden = false;
            _win.State = Gtk.StateType.Normal;
        }

        //Tray icon based code

        private static void ProcessTrayIcon()
        {
            // On Windows the tray icon is recreated on every call, and any old one is disposed
            // first. Off Windows it is built only before AppStarted, from Images/OS_icon1.png
            // under the application base directory.
            if (Program.IsWindows)
            {
                RefreshTrayIcon.RefreshTaskbarNotificationArea();
                if ((windowsTray != null))
                {
                    windowsTray.Dispose();
                    windowsTray = null;
                }
                windowsTray = new WindowsTrayIcon();
            }
            else
            {
                if (!Program.AppStarted)
                {
                    Gdk.Pixbuf trayImage = new Gdk.Pixbuf(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images" + System.IO.Path.DirectorySeparatorChar + "OS_icon1.png"));


                    if (_trayIcon != null)
                    {
                        _trayIcon.Dispose();
                        _trayIcon = null;
                    }
                    _trayIcon = new StatusIcon(trayImage);
                    _trayIcon.Visible = true;
                    // A left click toggles the window. It also clears the auto-start flag, so
                    // later balloons are no longer suppressed.
                    _trayIcon.Activate += delegate (object sender, EventArgs e)
                    {
                        _win.Visible = !_win.Visible;

                        if (_win.Visible)
                        {
                            _win.Show();
                        }

                        _isAutoStarted = false;
                    };

                    // Each right click builds a fresh Quit/Open menu through OnTrayIconPopup.
                    _trayIcon.PopupMenu += new PopupMenuHandler(OnTrayIconPopup);
                    _trayIcon.Tooltip = Languages.GetString("PriteVikTitle");
                }
            }
        }

        public static void SwitchVisibility()
        {
            // Does nothing until ShowForm has built the window.
            if (_win == null) return;

            if (!_win.Visible)
            {
                // Showing goes through ShowForm, so device detection and settings loading run
                // again before the window reappears. Hiding just makes it invisible and records
                // that.
                ShowForm(DocUtils.ShowFormEvent.switchVsibility);
                Program.IsAppHidden = false;
            }
            else
            {
                Program.IsAppHidden = true;
                _win.Visible = false;
            }

            _isAutoStarted = false;
        }

        #endregion

        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            // Any unhandled Windows Forms thread exception ends the process with exit code 1.
            HandleException("AppThread", ex);
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            CleanUpIcons();
        }

        public static void CleanUpIcons()
        {
            // The null checks let this run more than once, for example from ApplicationExit after
            // a restart path already called it.
            if (Program.IsWindows) RefreshTrayIcon.RefreshTaskbarNotificationArea();

            if (Program.IsWindows)
            {
                if ((windowsTray != null))
                {
                    windowsTray.Dispose();
                    windowsTray = null;
                }
            }

            if (_trayIcon != null)
            {
                _trayIcon.Dispose();
                _trayIcon = null;
            }

        }

        private static void HandleException(string type, Exception exc)
        {
            try
            {
                // The finally block always exits with code 1, even when logging itself throws.
                // Nothing after a call to HandleException runs.
                Program.Log.Fatal(exc.StackTrace);
                Program.Log.Fatal(exc.Message);
                DALDENORLogger.Log(DocUtils.LogPosition.ERROR, string.Format("Unable to start the dock app {0} with Language:{1} :", exc.ToString(), Program.Language), EventProcessingService.DALDENORLogType.Error);
            }
            finally
            {
                if (Program.IsWindows) RefreshTrayIcon.RefreshTaskbarNotificationArea();
                Environment.Exit(1);
            }
        }


        #region "Set Environment / Settings"
        private static void SetOS()
        {
            String logDir;

            // Windows is recognised when the OS description contains "Microsoft" or the platform
            // name contains "Win", as in Win32NT. Every other platform takes the non-Windows
            // branch.
            if (Environment.OSVersion.ToString().Contains("Microsoft") ||
                Environment.OSVersion.Platform.ToString().Contains("Win"))
            {

                logDir = "c:\\logs";
                // Major version 6 uses the per-user folder, and any other Windows version uses the
                // shared CommonApplicationData folder. StartApplication uses the same rule for the
                // cache.
                if (Environment.OSVersion.Version.Major == 6)
                {
                    logDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PriteVik";
                }
                else
                {
                    logDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "PriteVik";
                }

                // The folder is "logs" here and "Logs" in LogPath. On Windows' case-insensitive
                // file system both name the same folder, so DeleteOldLogFiles finds the pritevik.*
                // files.
                GlobalContext.Properties["LogName"] = logDir + "\\logs\\pritevik.log";
                // From here on, all OS branching in the app reads Program.IsWindows and
                // Program.OS.
                Program.OS = EventProcessingService.OS.WIN_OS;
                Program.IsWindows = true;
                Program.LogPath = logDir + "\\Logs";
                Program.Log.Debug("Setting windows and OS");
            }
            else
            {
                logDir = "/users/shared/logs";
                logDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/PriteVik";
                GlobalContext.Properties["LogName"] = logDir + "/logs/pritevik.log";
                Program.OS = EventProcessingService.OS.MAC_OS;
                // The full log file path is kept as well as its folder. Off Windows both use
                // lower-case "logs", so DeleteOldLogFiles scans the folder that receives the log.
                Program.MACLogPath = logDir + "/logs/pritevik.log";
                Program.LogPath = logDir + "/logs";
                Program.Log.Debug("Setting Mac as OS");
            }
            // log4net reads its section of the exe's config now that LogName names the log file.
            XmlConfigurator.Configure();
            return;
        }

        #endregion

        private static void KillRunningProcess()
        {
            Process cur = Process.GetCurrentProcess();
            // On Windows every process named PriteVik except this one is killed.
            if (Program.IsWindows)
            {
                Process[] processes = Process.GetProcessesByName("PriteVik");
                foreach (Process p in processes)
                {
                    if (p.Id != cur.Id)
                    {
                        p.Kill();
                    }
                }
            }
            else
            {
                Process MacProcess;
                string MacPath = "/bin/ps";
                ProcessStartInfo MacStartinfo = new ProcessStartInfo(MacPath);
                MacStartinfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Off Windows, ps is run with its output captured, and each line is checked for a
                // dock process.
                MacStartinfo.Arguments = "A";
                MacStartinfo.UseShellExecute = false;
                MacProcess = new Process();
                MacProcess.StartInfo = MacStartinfo;
                MacProcess.StartInfo.RedirectStandardError = true;
                MacProcess.StartInfo.RedirectStandardOutput = true;
                MacProcess.Start();
                // Standard output is read to the end before waiting, so ps cannot stall on a full
                // output pipe while this process waits for it.
                string _outmsg = MacProcess.StandardOutput.ReadToEnd();
                MacProcess.WaitForExit();
                string error = MacProcess.StandardError.ReadToEnd();
                MacProcess.WaitForExit();

                if (_outmsg != "")
                {
                    // Lower-casing lets the name checks below match regardless of the case ps
                    // reports.
                    _outmsg = _outmsg.ToLower();
                    string[] psLines = _outmsg.Split('\n');
                    for (int i = 0; i < psLines.Length; i++)
                    {

                        // The process name is the text after the last "/", and lines without any
                        // "/" are skipped. For example ".../macos/pritevik -auto" yields "pritevik
                        // -auto", which matches. The two Contains checks also catch restart
                        // launches and the bundle path.
                        int position = psLines[i].LastIndexOf("/");
                        if (position == -1) continue;

                        string thisProcess = psLines[i].Substring(position + 1);
                        if (thisProcess.Equals("pritevik") == false && thisProcess.Equals("pritevik -auto") == false && psLines[i].Contains("pritevik /restart") == false && psLines[i].Contains("calvora dock.app") == false) continue;

                        string trimmedLine = psLines[i].Trim();
                        int pos = trimmedLine.IndexOf(" ");
                        // The PID is the first token of the trimmed ps line, so "  412 ?? 0:01.20
                        // /path/pritevik" trims to "412 ?? …", the space is at 3, and "412 "
                        // parses to 412 because Convert.ToInt32 accepts surrounding white space.
                        int id = Convert.ToInt32(trimmedLine.Substring(0, pos + 1));
                        // This process is never killed, so a fresh start removes only the older
                        // copies.
                        if (id != cur.Id)
                        {
                            Process curProcess = Process.GetProcessById(id);
                            curProcess.Kill();
                        }
                    }
                }
            }
            Program.Log.Debug("KillRunningProcesses() called...");
        }

        private static void DestroyProgress(object obj, DeleteEventArgs args)
        {
            // Closing the splash by hand removes its timer first, so ProgressTimeout never runs
            // against a destroyed splash.
            QuitSplash();
        }

        private static void QuitSplash()
        {
            GLib.Source.Remove(_splash.Timer);
            // Resetting the id to 0 marks that no timeout is registered any more.
            _splash.Timer = 0;
            _splash.Destroy();
        }

        private static void DeleteOldLogFiles()
        {
            string name = "";
            try
            {
                // Only files matching pritevik.* in LogPath are examined. Any exception, such as a
                // missing log folder, ends the loop and is logged as a warning and an error.
                string[] dirFiles = Directory.GetFiles(Program.LogPath, "pritevik.*");

                for (int i = 0; i < dirFiles.Length; i++)
                {
                    // name holds the current file, so the error message names the file that
                    // failed.
                    name = dirFiles[i];
                    if (File.Exists(dirFiles[i]))
                    {
                        // Age is measured in whole days from today's midnight. For example, with
                        // MaxBackupDays of 7, a file last written 8 days and 3 hours before
                        // midnight is deleted, while one 7 days and 20 hours old is kept.
                        if (DateTime.Today.Subtract(File.GetLastWriteTime(dirFiles[i])).Days > Properties.Settings.Default.MaxBackupDays)
                        {
                            File.Delete(dirFiles[i]);
                            DALDENORLogger.Log(DocUtils.LogPosition.START, "Deleting old log file", EventProcessingService.DALDENORLogType.Information);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DALDENORLogger.Log(DocUtils.LogPosition.EXCEPTION, e.Message != null ? e.Message : "Deleting log file failed.", EventProcessingService.DALDENORLogType.Warning);
                Program.Log.Error("Error Deleting Old Log File " + name + ": " + DALDENORDockException.GetFullDescription(e));
            }
        }

        private static bool ProgressTimeout()
        {
            // In activity mode the bar just pulses and the timer runs on.
            if (_splash.ActivityMode)
                _splash.PrgStatus.Pulse();
            else
            {
                // Each 10 ms tick adds 0.01. The splash is destroyed when the value passes 0.98,
                // which is about the 99th tick, roughly one second. Values above 1.0 wrap back to
                // 0.
                _newVal += 0.01;

                if (_newVal > 1.0)
                    _newVal = 0.0;

                if (_newVal > 0.98)
                {
                    _splash.Destroy();
                    GLib.Source.Remove(_splash.Timer);
                }
            }

            // Returning true keeps the GLib timeout alive until it is removed explicitly.
            return true;
        }

        public static void DetectDevice(bool visible)
        {
            DALDENORLogger.Log(DocUtils.LogPosition.START, "Detecting device", EventProcessingService.DALDENORLogType.Information);
            // The connection state is reset before the scan, so a device that has gone away is not
            // reported as connected.
            Program.LaunchAppType = DocUtils.ApplicationType.none;
            Program.Log.Info("Initial Check for Connected" + Program.LaunchAppType.ToString());

            Program.IsDeviceConnected = false;
            _rmDevices.GetConnectedDevices();

            string tmpLogMessage;

            // Every connected device passes through SetCurrentDevice in turn, so the last one
            // enumerated ends up as Program.CurrentDevice.
            if (_rmDevices != null && _rmDevices.Count > 0)
            {
                // The launch type comes from the whole collection first. SetCurrentDevice then
                // keeps or overrides it per device.
                Program.LaunchAppType = _rmDevices.GetDeviceType();
                foreach (RMDevice thisdevice in _rmDevices.Values)
                {
                    SetCurrentDevice(thisdevice);

                    tmpLogMessage = string.Empty;

                    if (thisdevice != null)
                    {
                        tmpLogMessage = "Device Found " + thisdevice.DeviceID;

                        DALDENORLogger.Log(DocUtils.LogPosition.STEP3, "device found: " + tmpLogMessage, EventProcessingService.DALDENORLogType.Information);

                        Program.IsDeviceConnected = true;

                        // An empty DriveLetter is logged as a cached entry, but the device still
                        // counts as connected here.
                        if (thisdevice.DriveLetter == "")
                        {
                            tmpLogMessage = tmpLogMessage + " (Cached)";
                        }
                        else
                        {
                            tmpLogMessage = tmpLogMessage + " Flash Drive=" + thisdevice.DriveLetter + " SD Drive=" + thisdevice.SDDriveLetter + " TND SW Version=" + thisdevice.GetSoftwareVersion() + " Product ID=" + thisdevice.ProductID;
                        }

                        Program.Log.Info(tmpLogMessage);
                        // A log identifier is sent once for each device found.
                        Program.DoSendLogIdentifier();

                    }
                    else
                    {
                        tmpLogMessage = "No device found";
                        Program.Log.Info(tmpLogMessage);
                    }
                }
            }
            else
            {

                DALDENORLogger.Log(DocUtils.LogPosition.START, "No connected devices found. Checking cache", EventProcessingService.DALDENORLogType.Information);

                // LaunchAppType was reset to none above, so this cache fallback runs whenever no
                // connected device was found.
                if (Program.LaunchAppType == DocUtils.ApplicationType.none)
                {
                    if (_rmDevices != null && _rmDevices.GetCachedDevices())
                    {
                        // The most recent cached device becomes current, which lets ShowForm open
                        // the window in offline mode. Nothing in DetectDevice sets
                        // IsCacheDeviceFound back to false.
                        SetCurrentDevice(_rmDevices.GetLatestDevice());

                        DALDENORLogger.Log(DocUtils.LogPosition.STEP3, "Cache device found", EventProcessingService.DALDENORLogType.Information);

                        Program.IsCacheDeviceFound = true;
                    }
                    else
                    {
                        DALDENORLogger.Log(DocUtils.LogPosition.STEP3, "Neither Cached nor connected device found. Application cannot run.", EventProcessingService.DALDENORLogType.Information);
                        Program.Log.Info("No Cached Devices Found");
                    }
                }
            }

            // A corrupted device still counts as connected, so the window opens after this
            // warning.
            if (Program.IsDeviceConnected && Program.IsDeviceCorrupted)
            {
                DockDialog dlg = new DockDialog(_win);
                dlg.ShowMessage("Corrupted Device", Languages.GetString("CorruptedDeviceConnected"), DocUtils.MessageBoxButtons.OK);
            }
        }

        private static bool SetCurrentDevice(RMDevice curDevice)
        {
            Program.CurrentDevice = curDevice;
            // The device counts as the same one when its DID matches the last one, or when no DID
            // has been recorded yet, as on the first detection.
            if (Program.LastConnectedDID == curDevice.DID || string.IsNullOrEmpty(Program.LastConnectedDID))
            {
                Program.IsSameDeviceConnected = true;
            }
            else
            {
                // A different device clears pairing, registration, HD100 and survey state and
                // resets the window's manifest. It also sets IsRestartingDock so ShowForm
                // refreshes the existing window for the new device.
                Program.IsSameDeviceConnected = false;
                Program.IsRestartingDock = true;
                Program.PairedSerialNumber = "";
                Program.IsHD100Device = false;
                Program.ActivatingHD100 = false;
                Program.IsUserRegistered = false;
                Program.RegisteredTo = "";
                Program.PairedHD100 = false;
                Program.UpdatingHD100Device = false;
                Program.SurveyURL = "";
                Program.SurveyID = 0;
                Program.Survey = true;
                if (_win != null) _win.ResetManifest();
            }

            // A null DID is stored as empty, so the next device is then treated as the same one.
            Program.LastConnectedDID = (curDevice.DID == null) ? "" : curDevice.DID;
            bool found = false;

            if (curDevice != null)
            {
                found = true;
                // The OR means a launch type already set to RVND, for example from GetDeviceType,
                // makes every device RVND. Each branch stores its RecentApplicationID code (2, 7
                // or 1) in SQLite and in Program, and sets which info file to read and the
                // navi.exe path.
                if (curDevice.Type.ApplicationType == DocUtils.ApplicationType.RVND || Program.LaunchAppType == DocUtils.ApplicationType.RVND)
                {
                    Program.LaunchAppType = DocUtils.ApplicationType.RVND;
                    DocUtils.UpdateSQLLiteSetting("RecentApplicationID", "2", curDevice, DocUtils.SettingTypeMasterID.Global);
                    Program.RecentApplicationID = "2";
                    Program.NaviDeviceIDFile = "RVNDInfo";
                    Program.NaviExeFilePath = "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "navi.exe";
                    DALDENORLogger.Log(DocUtils.LogPosition.STEP3, string.Format("Setting current device as RVND"), EventProcessingService.DALDENORLogType.Information);
                }
                else if (curDevice.Type.ApplicationType == DocUtils.ApplicationType.RMC || Program.LaunchAppType == DocUtils.ApplicationType.RMC)
                {
                    Program.LaunchAppType = DocUtils.ApplicationType.RMC;
                    DocUtils.UpdateSQLLiteSetting("RecentApplicationID", "7", curDevice, DocUtils.SettingTypeMasterID.Global);
                    Program.RecentApplicationID = "7";
                    Program.NaviDeviceIDFile = "RMCInfo";
                    Program.NaviExeFilePath = "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "navi.exe";
                    DALDENORLogger.Log(DocUtils.LogPosition.STEP3, string.Format("Setting current device as RVND"), EventProcessingService.DALDENORLogType.Information);
                }
                else
                {
                    Program.LaunchAppType = DocUtils.ApplicationType.TND;
                    // Only the TND branch also saves ApplicationID through SaveUserSettings, which
                    // writes the settings file and both SQLite ApplicationID keys.
                    SaveUserSettings("ApplicationID", "1");
                    DocUtils.UpdateSQLLiteSetting("RecentApplicationID", "1", curDevice, DocUtils.SettingTypeMasterID.Global);
                    Program.RecentApplicationID = "1";
                    Program.NaviDeviceIDFile = "NaviInfo";
                    Program.NaviExeFilePath = "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "navi.exe";
                    DALDENORLogger.Log(DocUtils.LogPosition.STEP3, string.Format("Setting current device as TND"), EventProcessingService.DALDENORLogType.Information);
                }
            }
            else
            {
                Program.IsDeviceConnected = false;
            }
            return found;

        }

        public static void ShowBalloon(string title, string text, bool bAutoStart)
        {
            // On Windows the auto-start flag is passed to the tray icon. Off Windows an automatic
            // start shows no balloon at all.
            if (Program.IsWindows)
            {
                if (windowsTray != null) windowsTray.ShowBalloon(title, text, bAutoStart);
            }
            else
            {
                if (bAutoStart) return;

                Gdk.Screen screen = null;
                int mScreenWidth = _trayIcon.Screen.Width;
                int mScreenHeight = _trayIcon.Screen.Height;
                Gdk.Rectangle area = new Gdk.Rectangle();

                // Only one balloon is tracked at a time, and a timer is scheduled to remove it 5
                // seconds later.
                balloonWindow = new Balloon(title, text);

                GLib.Timeout.Add(balloonWindowInterval, new GLib.TimeoutHandler(DestroyBalloon));
            }
        }

        public static bool DestroyBalloon()
        {
            if (balloonWindow != null)
            {
                balloonWindow.HideAll();
                balloonWindow.Destroy();
                balloonWindow = null;
            }

            // Returning false tells GLib to drop this timeout after one run.
            return false;
        }

        public static void WinQuit()
        {
            // Menu quit commands route to ExitApplication, which disposes the tray icons before
            // ending the GTK loop.
            ExitApplication();
        }

        public static void WinOpen()
        {
            // Shows the window only once ShowForm has created it.
            if (_win != null)
            {
                ShowPriteVikWindow();
            }
        }

        private static void OnTrayIconPopup(object o, EventArgs args)
        {
            // A new menu is built on every right click, with Quit calling ExitApplication and Open
            // restoring the window.
            Gtk.Menu popupMenu = new Gtk.Menu();
            ImageMenuItem i = new ImageMenuItem(Languages.GetString("trayIconQuit"));
            Gtk.Image an_image = new Gtk.Image(Gtk.Stock.Quit, Gtk.IconSize.Menu);
            i.Image = an_image;
            popupMenu.Add(i);
            i.Activated += delegate { ExitApplication(); };

            ImageMenuItem j = new ImageMenuItem(Languages.GetString("trayIconOpen"));
            Gtk.Image an_image1 = new Gtk.Image(Gtk.Stock.Redo, Gtk.IconSize.Menu);
            j.Image = an_image1;
            popupMenu.Add(j);
            j.Activated += delegate
            {
                if (_win != null)
                {
                    ShowPriteVikWindow();
                }
            };



            popupMenu.ShowAll();
            popupMenu.Popup();
        }

        public static void SaveUserSettings(
            string key, string value)
        {
            // Each known key is written to the application settings file and to the global SQLite
            // setting of the current device. Unknown keys change nothing, but Save still runs.
            switch (key)
            {
                case "ApplicationID":
                    {
                        short applicationId = 1;
                        // TryParse writes 0 when the value is not a number, so "abc" stores 0, not
                        // the initial 1.
                        short.TryParse(value, out applicationId);
                        Properties.Settings.Default.ApplicationID = applicationId;

                        DocUtils.UpdateSQLLiteSetting("ApplicationID", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        // ApplicationID also sets RecentApplicationID, so both SQLite keys hold
                        // the same value.
                        DocUtils.UpdateSQLLiteSetting("RecentApplicationID", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "Language":
                    {
                        short language = 1;
                        short.TryParse(value, out language);
                        Properties.Settings.Default.Language = language;
                        DocUtils.UpdateSQLLiteSetting("Language", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "SerialNumber":
                    {
                        Properties.Settings.Default.SerialNumber = value;
                        DocUtils.UpdateSQLLiteSetting("SerialNumber", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "DeviceModel":
                    {
                        Properties.Settings.Default.DeviceModel = value;
                        DocUtils.UpdateSQLLiteSetting("DeviceModel", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "RegisteredTo":
                    {
                        Properties.Settings.Default.RegisteredTo = value;
                        DocUtils.UpdateSQLLiteSetting("RegisteredTo", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "UserID":
                    {
                        Properties.Settings.Default.UserID = value;
                        DocUtils.UpdateSQLLiteSetting("UserID", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }

                case "DockVersion":
                    {
                        Properties.Settings.Default.DockVersion = value;
                        DocUtils.UpdateSQLLiteSetting("DockVersion", value, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Global);
                        break;
                    }
            }

            Properties.Settings.Default.Save();
        }

        private static void _win_DeleteEvent(object o, DeleteEventArgs args)
        {
            // Setting RetVal to true stops GTK from destroying the window. The close button only
            // hides, quits or restarts, and the window object itself stays alive.
            args.RetVal = true;
            // A busy app refuses to close and shows a message instead.
            if (Program.IsAppBusy)
            {
                System.Windows.Forms.MessageBox.Show(Languages.GetString("CloseDockWhenBusy"));
            }
            else if (Program.IsWindows && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                ExitApplication();
            }
            else if (!Program.IsWindows && ControlKeyPressed)
            {
                ExitApplication();
            }
            else if (!Program.IsAppHidden && !Program.IsAppBusy && Program.AppRestartRequired)
            {
                Program.Log.Info("App restart is required.");

                // launch of launcher kill the dock
                CleanUpIcons();

                DocUtils.RestartDock("PriteVikLauncher", "-auto");
            }
            else
            {
                SwitchVisibility();
            }

            // Registered popups are destroyed whichever path was taken above, and their fields are
            // cleared.
            if (Program.CompatibleTNDWindow)
            {
                if (CompatibleTNDWin != null)
                {
                    CompatibleTNDWin.Destroy();
                    CompatibleTNDWin = null;
                }
            }
            if (Program.DiagnosticPopupWindow)
            {
                if (DiagnosticPopupWin != null)
                {
                    DiagnosticPopupWin.Destroy();
                    DiagnosticPopupWin = null;
                }
            }

        }

        private static void _win_KeyPressEvent(object o, Gtk.KeyPressEventArgs args)
        {
            // Key names come from the GDK key enum, so "Control_L" and "Meta_L" both pass the
            // StartsWith checks.
            string Key_Pressed = args.Event.Key.ToString();
            if (Key_Pressed.StartsWith("Control") || Key_Pressed.StartsWith("Meta"))
                ControlKeyPressed = true;
            else
                ControlKeyPressed = false;

            // AppleKeyPressed is checked before it is updated from this key. Pressing Meta sets
            // it, and a following q or Q quits; any other key in between clears it.
            if (AppleKeyPressed && (Key_Pressed.Equals("q") || Key_Pressed.Equals("Q")))
                ExitApplication();

            if (Key_Pressed.StartsWith("Meta"))
                AppleKeyPressed = true;
            else
                AppleKeyPressed = false;
        }

        private static void _win_KeyReleaseEvent(object o, KeyReleaseEventArgs args)
        {
            // Any key release clears both flags, so a modifier only counts while no release has
            // happened since it was pressed.
            ControlKeyPressed = false;
            AppleKeyPressed = false;
        }

        public static void HideApplication()
        {

            if (_win != null)
            {
                HidePriteVikWindow();
            }
        }

        public static void ExitApplication()
        {
            // windowsTray is expected to exist on Windows, since ProcessTrayIcon builds it during
            // the first ShowForm.
            if (Program.IsWindows)
            {
                windowsTray.Dispose();
            }

            if (_trayIcon != null) _trayIcon.Dispose();

            Program.Log.Debug("Exiting application");

            // Makes Gtk.Application.Run in Main return, after which Main ends.
            Gtk.Application.Quit();
        }

        public static bool IsAutoStarted()
        {
            // Lets other code suppress notifications while an automatic launch is still hidden.
            return _isAutoStarted;
        }

        public static void UpdateHeader()
        {
            // From here on most helpers forward straight to _win and expect ShowForm to have
            // created it. Only those with an explicit null check are harmless before that.
            _win.UpdateHeader();
        }

        public static void DisplayServerDownMessage()
        {
            _win.DisplayServerDownMessage();
        }

        public static void ResetLifetimeMaps()
        {
            _win.ResetLifetimeMaps();
        }

        public static void ResetTraffic(bool DownloadUpdate)
        {
            _win.ResetTraffic(DownloadUpdate);
        }

        public static void ResetPredictiveTraffic()
        {
            _win.ResetPredictiveTraffic();
        }

        public static void UpdateForPairedDevice(bool IsHD100Device, bool IsUnPairing)
        {
            _win.UpdateForPairedDevice(IsHD100Device, IsUnPairing);
        }

        public static void ResetDrariNoLabel()
        {
            _win.ResetDrariNoLabel();
        }

        public static void EnableRegistrationButton(bool RegistrationButtonState)
        {
            // Called possibly before the window exists, so it returns quietly without one.
            if (_win == null) return;
            _win.EnableRegistrationButton(RegistrationButtonState);
        }

        public static void ExportSMB()
        {
            _win.ExportSMB();
        }

        public static void CheckManifest()
        {
            _win.DoCheckManifest(Program.CurrentDevice);
        }

        public static void ExportFuel()
        {
            _win.ExportFuel();
        }

        public static void SetTrafficButtonSensitive(bool value)
        {
            _win.SetTrafficButtonSensitive(value);
        }

        public static void SetPTrafficButtonSensitive(bool value)
        {
            _win.SetPTrafficButtonSensitive(value);
        }

        public static void DoHD100Pairing()
        {
            _win.DoHD100Pairing();
        }

        public static void DoHD100PairExisting(string SerialNumber, string UserId, string CompanyCode, string DataStore)
        {
            _win.DoHD100PairExisting(SerialNumber, UserId, CompanyCode, DataStore);
        }

        public static void DoRMTruckStopReneworFeatures(string SerialNumber, string URL, string Title)
        {
            _win.DoRMTruckStopReneworFeatures(SerialNumber, URL, Title);
        }

        public static void DoRMTruckStopRenewal()
        {
            // Puts the renewal item into the window's hide/show state before the renewal itself
            // starts.
            _win.ProcessHideShow(DocUtils.DRALARIAClickItem.btn_TruckRenewal);
            _win.DoRMTruckStopRenewal();
        }

        public static void CancelHD100SDCard()
        {
            _win.CancelHD100SDCard();
        }

        public static void DoRMTruckStopReset()
        {
            _win.DoRMTruckStopReset();
        }
        public static void RedirectToPairing()
        {
            _win.RedirectToPairing();
        }

        public static void CymeVoTrips()
        {
            _win.ProcessHideShow(DocUtils.DRALARIAClickItem.lbl_CymeVoTrips);
        }
        public static void HD100Activation()
        {
            _win.ProcessHideShow(DocUtils.DRALARIAClickItem.btn_HD100Activation);
        }

        public static void LoginCymeVo()
        {
            _win.LogInCymeVo();
        }

        public static void PostPoneHD100Update()
        {
            // Returns quietly when no window has been built yet.
            if (_win == null) return;
            _win.PostPoneHD100Update();
        }

        public static void ActivateSharePOIRatings()
        {
            // The question is asked only when the UI allows POI ratings sharing, the device has a
            // ratings file for the current launch type, and no choice is stored in SQLite yet.
            if (Program.UIAccessControl != null && Program.UIAccessControl.IsSharePOIRatingsVisible == true)
            {
                if (Program.CurrentDevice.HasPOIRatingsFile(Program.LaunchAppType) == true)
                {
                    string poiRatingsFlag = DocUtils.GetSQLLiteSettingValue(null, "SharePOIRatings");
                    if (string.IsNullOrEmpty(poiRatingsFlag))
                    {
                        DockDialog dlg = new DockDialog(null);
                        DocUtils.DialogResult dlgResult = DocUtils.DialogResult.Cancel;
                        dlgResult = dlg.ShowMessage("", Languages.GetString("LblSharePOIMessage"), DocUtils.MessageBoxButtons.YesNo);
                        // Only a Yes is stored, in the settings file, Program, the SQLite profile
                        // setting and analytics. A No stores nothing, so the question comes back
                        // on the next call.
                        if (dlgResult == DocUtils.DialogResult.Yes)
                        {
                            Properties.Settings.Default.SharePOIRatings = "Y";
                            Properties.Settings.Default.Save();
                            Program.SharePOIRatings = "Y";
                            DocUtils.UpdateSQLLiteSetting("SharePOIRatings", Properties.Settings.Default.SharePOIRatings, null, DocUtils.SettingTypeMasterID.Profile);
                            DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.SharePOIRatingsOn, 0);
                        }
                    }
                }
            }
        }

        public static void SetCompatibleTNDWindow(CompatibleTNDWindow win)
        {
            // Registering the popup lets _win_DeleteEvent destroy it when the main window is
            // closed.
            CompatibleTNDWin = win;
        }

        public static void SetDiagnosticPopupWindow(DiagnosticPopupWindow win)
        {
            DiagnosticPopupWin = win;
        }
        public static void UpdateConnectedDevices()
        {
            // Rescans connected devices. When any are found, the latest becomes CurrentDevice,
            // otherwise CurrentDevice is left unchanged.
            if (_rmDevices.GetConnectedDevices())
            {
                Program.CurrentDevice = _rmDevices.GetLatestDevice();
            }
        }
		public static bool AllowUpdate()
        {
			// Defaults to allowed. Only a connected, non-HD100 device whose type requires an SD
			// card is checked further, and any exception in the checks denies the update.
			bool isAllowed = true;
			try
            {
				if (Program.IsDeviceConnected && Program.CurrentDevice !=null && !Program.IsHD100Device)
                {
					if (Program.CurrentDevice.Type!=null)
					{
						if (Program.CurrentDevice.Type.RequiresSDCard)
						{						
							if (string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
							{
								// With no SD card known, devices are rescanned and registration
								// and authentication are run again, then the card is checked a
								// second time.
								if (Program.CurrentDevice.DriveSDCard == null)
								{
									UpdateConnectedDevices();

									DockController.MainController.Instance.DoDeviceRegistration();
									DockController.MainController.Instance.DoAuthentication();
								}

								if (Program.CurrentDevice.DriveSDCard == null)
								{
									isAllowed = false;
								}
								else
								{
									if (Program.IsWindows)
									{
										// On Windows DriveSDCard is a drive letter. A card that is
										// not ready denies the update.
										DriveInfo dInfo = new DriveInfo(Program.CurrentDevice.DriveSDCard);
										if (dInfo.IsReady == false)
                                        {
											isAllowed = false;
                                        }
										else
                                        {

											try
											{
												// Once the card is usable it is assigned as the SD
												// drive, and the maps folder and an empty "default"
												// file are created if missing, for example
												// "F:\<NaviMapsDirectory>\default". Failures here
												// are swallowed and the update stays allowed.
												if (string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
													Program.CurrentDevice.AssignSDDrive(Program.CurrentDevice.DriveSDCard);

												//Check NaviMaps Folder
												if (!Directory.Exists(Program.CurrentDevice.DriveSDCard + ":"
														+ Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory))
												{
													Directory.CreateDirectory(Program.CurrentDevice.DriveSDCard + ":"
														+ Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory);
												}

												// Check Default Map Folder
												if (!File.Exists(Program.CurrentDevice.DriveSDCard + ":"
														+ Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory + Path.DirectorySeparatorChar + "default"))
												{
													// Dispose closes the handle File.Create opens, so
													// the empty file is not left locked.
													File.Create((Program.CurrentDevice.DriveSDCard + ":"
														+ Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory + Path.DirectorySeparatorChar + "default")).Dispose();
												}
											}
											catch (Exception ex1)
											{ }
										}
									}
									else
									{
										// Off Windows DriveSDCard is a mount path, and a separator
										// is appended before building folder paths.
										if (string.IsNullOrEmpty(Program.CurrentDevice.DriveSDCard))
										{
											isAllowed = false;
										}
										else
										{
											try
											{
												string tmpDriveSDCard = Program.CurrentDevice.DriveSDCard + Path.DirectorySeparatorChar;

												if (string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
													Program.CurrentDevice.AssignSDDrive(tmpDriveSDCard);

												if (Program.CurrentDevice.DriveSDCard != null)
													if (!Directory.Exists(tmpDriveSDCard + Properties.Settings.Default.NaviMapsDirectory))
														Directory.CreateDirectory(tmpDriveSDCard + Properties.Settings.Default.NaviMapsDirectory);

												// Check Default Map Folder
												if (!File.Exists(tmpDriveSDCard + Properties.Settings.Default.NaviMapsDirectory + Path.DirectorySeparatorChar + "default"))
												{
													File.Create(tmpDriveSDCard + Properties.Settings.Default.NaviMapsDirectory + Path.DirectorySeparatorChar + "default").Dispose();
												}
											}
											catch (Exception ex1)
											{ }
										}
									}
                                }
                            }
                            else
                            {
								// When the SD drive letter is already known, the update is allowed
								// only if the maps folder already exists on it. Nothing is created
								// in this case.
								if (Program.IsWindows)
                                {
									if (!Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":"
											+ Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory))
                                    {
										isAllowed = false;
                                    }
                                }
								else
								{
									if (!Directory.Exists(Program.CurrentDevice.SDDriveLetter + Properties.Settings.Default.NaviMapsDirectory))
									{
										isAllowed = false;
									}
								}
							}
						}
					}
                }
            }

			catch (Exception ex)
			{
				isAllowed = false;
			}

			return isAllowed;
        }
		
    }
}
