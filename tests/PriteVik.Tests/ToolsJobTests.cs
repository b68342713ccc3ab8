using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The program's main window over a job's stand-in server and device, built as MainClass builds
    /// it once start-up has authenticated the device (needs a display: xvfb-run). Every message
    /// dialog it shows is answered Yes and its text kept.
    /// </summary>
    sealed class ProgramWindow : IDisposable
    {
        public readonly PriteVik.MainWindow Window;
        public readonly List<string> Messages = new List<string>();
        readonly uint answerer;
        readonly List<Exception> thrown = new List<Exception>();
        readonly GLib.UnhandledExceptionHandler keep;
        readonly int checkInterval = Program.OnlineInternetCheckInterval;
        readonly RMDevices devices = Program.RMDevices;

        public ProgramWindow()
        {
            Gtk.Application.Init();
            Assert.Equal(DocUtils.ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Program.RMDevices = new RMDevices();
            Program.RMDevices[Program.CurrentDevice.DeviceID] = Program.CurrentDevice;
            // The window's periodic internet check would outlive it; those of windows gone, which
            // still run, see the internet up as it is, and no change to act on.
            Program.OnlineInternetCheckInterval = int.MaxValue;
            Program.LastInternetStatus = true;
            Program.InternetToggled = false;
            ForgetWindows();
            Window = new PriteVik.MainWindow(Program.RMDevices, Program.LaunchAppType, false);
            JobScreen.MainClassWindow.SetValue(null, Window);
            // Its device is the job's; volumes coming and going under /Volumes are other tests'.
            JobScreen.Field<FileSystemWatcher>(Window, "m_TNDFileWatcher").Dispose();
            Program.AppStarted = true;
            // What the main loop's callbacks throw fails the test instead of ending the process.
            keep = delegate(GLib.UnhandledExceptionArgs args) { thrown.Add((Exception)args.ExceptionObject); args.ExitApplication = false; };
            GLib.ExceptionManager.UnhandledException += keep;
            answerer = JobScreen.AnswerDialogs(Messages, Gtk.ResponseType.Yes);
        }

        public void Dispose()
        {
            GLib.Source.Remove(answerer);
            foreach (string timer in new[] { "BannerTimerID", "AnnouncementTimerID", "BannerRefreshTimerID", "ClientUpdateTimerID" })
                GLib.Source.Remove(JobScreen.Field<uint>(Window, timer));
            JobScreen.MainClassWindow.SetValue(null, null);
            ForgetWindows();
            foreach (Gtk.Window shown in Gtk.Window.ListToplevels())
                shown.Destroy();
            Program.AppStarted = false;
            Program.DiagnosticPopupWindow = false;
            Program.OnlineInternetCheckInterval = checkInterval;
            Program.RMDevices = devices;
            JobScreen.Pump();
            GLib.ExceptionManager.UnhandledException -= keep;
            Assert.Empty(thrown);
        }

        /// <summary>
        /// A window registers itself with the controller and its widgets with Program's events for
        /// good: those of windows gone (here or in other tests) must not hear this one's work.
        /// </summary>
        static void ForgetWindows()
        {
            foreach (EventInfo raised in typeof(MainController).GetEvents())
                typeof(MainController).GetField(raised.Name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainController.Instance, null);
            foreach (EventInfo raised in typeof(Program).GetEvents())
                typeof(Program).GetField(raised.Name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>The program's settings (Properties.Settings.Default), kept for the next start.</summary>
        public static object Setting(string name)
        {
            object settings = typeof(PriteVik.MainWindow).Assembly.GetType("PriteVik.Properties.Settings").GetProperty("Default").GetValue(null);
            return settings.GetType().GetProperty(name).GetValue(settings);
        }

        public static void SaveSetting(string name, object value)
        {
            object settings = typeof(PriteVik.MainWindow).Assembly.GetType("PriteVik.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty(name).SetValue(settings, value);
            settings.GetType().GetMethod("Save").Invoke(settings, null);
        }
    }

    /// <summary>
    /// The Tools screen's entries (ToolsWidget, opened by the home screen's Settings tile) against
    /// the stand-in server and device.
    /// </summary>
    public class ToolsJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        ProgramWindow program;
        readonly object tools;

        public ToolsJobTests()
        {
            program = new ProgramWindow();
            JobScreen.Click(program.Window, "btnSettings");
            tools = JobScreen.Field<object>(program.Window, "toolswidget1");
        }

        public void Dispose()
        {
            program.Dispose();
            env.Dispose();
        }

        Gtk.RadioButton Radio(int number)
        {
            return JobScreen.Field<Gtk.RadioButton>(tools, "radiobutton" + number);
        }

        void ReopenTools()
        {
            JobScreen.Click(program.Window, "btnSettings");
        }

        [Fact]
        public void ALanguageChosenRelabelsTheScreenAndIsKeptForTheNextStart()
        {
            string english = Languages.GetString("LblLanguage");
            try
            {
                Radio(2).Click();

                Assert.Equal(2, Languages.GetLanguage());
                Gtk.Label label = JobScreen.Field<Gtk.Label>(tools, "lblLanguage");
                Assert.Equal(Languages.GetString("LblLanguage"), label.Text);
                Assert.NotEqual(english, label.Text);
                Assert.Equal("2", DocUtils.GetSQLLiteSettingValue((RMDevice)null, "Language"));

                // The next start sets the saved language (MainClass.StartApplication), then the
                // user opens the tools again.
                Languages.SetLanguage((int)ProgramWindow.Setting("Language"));
                using (var next = new ProgramWindow())
                {
                    JobScreen.Click(next.Window, "btnSettings");
                    Assert.Equal(2, Languages.GetLanguage());
                    Assert.True(JobScreen.Field<Gtk.RadioButton>(JobScreen.Field<object>(next.Window, "toolswidget1"), "radiobutton2").Active);
                }
            }
            finally
            {
                Languages.SetLanguage(1);
                ProgramWindow.SaveSetting("Language", 1);
                DocUtils.UpdateSQLLiteSetting("Language", "1", null, DocUtils.SettingTypeMasterID.MachineSetting);
            }
        }

        [Fact]
        public void StartWithTheComputerWritesTheStartUpFileTheScreenReadsBack()
        {
            // Off Windows: the folder above the program's own.
            string file = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)), "RMDock2");
            try
            {
                Radio(4).Click();
                Assert.True(File.Exists(file));
                // run at login: only its owner may change it
                Assert.Equal(Mono.Unix.FileAccessPermissions.UserReadWriteExecute | Mono.Unix.FileAccessPermissions.GroupRead | Mono.Unix.FileAccessPermissions.GroupExecute
                    | Mono.Unix.FileAccessPermissions.OtherRead | Mono.Unix.FileAccessPermissions.OtherExecute, new Mono.Unix.UnixFileInfo(file).FileAccessPermissions);
                ReopenTools();
                Assert.True(Radio(4).Active);

                Radio(5).Click();
                Assert.False(File.Exists(file));
                ReopenTools();
                Assert.True(Radio(5).Active);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SharingPOIRatingsIsSavedAndShownAgain()
        {
            object saved = ProgramWindow.Setting("SharePOIRatings");
            try
            {
                Radio(6).Click();

                Assert.Equal("Y", Program.SharePOIRatings);
                Assert.Equal("Y", ProgramWindow.Setting("SharePOIRatings"));
                Assert.Equal("Y", DocUtils.GetSQLLiteSettingValue((RMDevice)null, "SharePOIRatings"));
                ReopenTools();
                Assert.True(Radio(6).Active);
            }
            finally
            {
                ProgramWindow.SaveSetting("SharePOIRatings", saved);
                Program.SharePOIRatings = "";
            }
        }

        [Fact]
        public void TheDefaultHomeScreenIsSavedAndShownAgain()
        {
            try
            {
                Radio(9).Click();

                Assert.Equal("True", DocUtils.GetSQLLiteSettingValue((RMDevice)null, "RMTruckStop"));
                ReopenTools();
                Assert.True(Radio(9).Active);

                // The next start opens RM Truck Stop.
                program.Dispose();
                program = new ProgramWindow();
                Assert.True(JobScreen.Field<Gtk.Widget>(program.Window, "hboxRMTruckStop").Visible);
                Assert.False(JobScreen.Field<Gtk.Widget>(program.Window, "vboxHome").Visible);
            }
            finally
            {
                DocUtils.UpdateSQLLiteSetting("RMTruckStop", "False", null, DocUtils.SettingTypeMasterID.MachineSetting);
            }
        }

        [Fact]
        public void TheDriverSurveyOptInAndOutReachTheServer()
        {
            string preference = env.Device.USN + "|DriverSurvey";
            // Opening the tools shows the server's choice (a device is opted in until it answers)
            // without sending one.
            Assert.True(Radio(10).Active);
            lock (env.Server.Records)
                Assert.False(env.Server.Records.Preferences.ContainsKey(preference));

            Radio(11).Click();
            lock (env.Server.Records)
                Assert.Equal(0, env.Server.Records.Preferences[preference]);
            ReopenTools();
            Assert.True(Radio(11).Active);

            Radio(10).Click();
            lock (env.Server.Records)
                Assert.Equal(1, env.Server.Records.Preferences[preference]);
        }

        [Fact]
        public void BackUpCopiesTheDevicesUserDataIntoATimeStampedFolderOfTheCache()
        {
            JobScreen.Click(tools, "btnBackupUserData");
            JobScreen.Click(tools, "btnStartBackupUserData");

            Gtk.Label status = JobScreen.Field<Gtk.Label>(tools, "lblProcessingSubtitle");
            Assert.True(JobScreen.RunUntil(() => status.Text == Languages.GetString("UserBackupComplete")), "gave up waiting");
            string backup = Directory.GetDirectories(Path.Combine(env.Device.CacheUserBackupPath, "RM"), "Backup_*").Single();
            Assert.Equal(File.ReadAllBytes(Path.Combine(env.Drive, "RM", "Truck.db")), File.ReadAllBytes(Path.Combine(backup, "Truck.db")));
            Assert.True(File.Exists(Path.Combine(Directory.GetDirectories(Path.Combine(env.Device.CacheUserBackupPath, "Navi"), "Backup_*").Single(), "Favorites.txt")));
        }

        [Fact]
        public void RestoringAnotherDevicesBackupBacksThisOneUpFirstThenCopiesThatBackupOn()
        {
            // Another device, docked here before: its backup and its Security row.
            string volumes = Path.GetDirectoryName(env.Drive.TrimEnd(Path.DirectorySeparatorChar));
            JobEnvironment.Run(Path.Combine(JobEnvironment.RepoDir, "stubs", "device.sh"), "plug OTHER", "PRITEVIK_VOLUMES=" + volumes);
            RMDevice other = RMDevice.GetDeviceInfo(Path.Combine(volumes, "OTHER") + Path.DirectorySeparatorChar, Program.LaunchAppType);
            Assert.True(other.AssignDrive(Path.Combine(volumes, "OTHER") + Path.DirectorySeparatorChar));
            File.WriteAllText(Path.Combine(other.RMUserDataPath, "Trip.txt"), "the other device's trip");
            Assert.True(Synchronizer.BackUpUserData(other, true, null));
            DocUtils.UpdateSQLLiteSecurity("SerialNumber", other.SerialNumber, other);
            DocUtils.UpdateSQLLiteSecurity("DID", other.DID, other);

            JobScreen.Click(tools, "btnRestoreUserData");
            Gtk.ComboBox list = JobScreen.Field<Gtk.ComboBox>(tools, "BackupSelection");
            Gtk.TreeIter entry;
            for (list.Model.GetIterFirst(out entry); !((string)list.Model.GetValue(entry, 0)).StartsWith(other.SerialNumber + " "); list.Model.IterNext(ref entry)) { }
            list.SetActiveIter(entry);
            JobScreen.Click(tools, "btnStartRestoreUserData");

            Gtk.Label status = JobScreen.Field<Gtk.Label>(tools, "lblProcessingSubtitle");
            Assert.True(JobScreen.RunUntil(() => status.Text == Languages.GetString("UserRestoreComplete")), "gave up waiting");
            Assert.Equal(new[] { Languages.GetString("LblBackupUserDataFirst") }, program.Messages);
            Assert.True(env.Device.HasRMUserBackup);
            Assert.False(File.Exists(Path.Combine(Directory.GetDirectories(Path.Combine(env.Device.CacheUserBackupPath, "RM")).Single(), "Trip.txt")));
            Assert.Equal("the other device's trip", File.ReadAllText(Path.Combine(env.Drive, "RM", "Trip.txt")));
        }

        [DllImport("libgdk-x11-2.0.so.0")]
        static extern IntPtr gdk_window_get_cursor(IntPtr window);

        [DllImport("libgdk-x11-2.0.so.0")]
        static extern Gdk.CursorType gdk_cursor_get_cursor_type(IntPtr cursor);

        [Fact]
        public void SendLogsRefusesAnEmptyCodeThenSendsTheLogsWithTheCodeAndEndsTheBusyCursor()
        {
            JobScreen.Click(tools, "btnSendLogs");
            object sendLogs = JobScreen.Field<object>(tools, "sendlogwidget1");
            ((Gtk.Widget)sendLogs).Realize();

            JobScreen.Click(sendLogs, "btnSendDeviceLogs");
            Assert.True(JobScreen.RunUntil(() => program.Messages.Count == 1), "gave up waiting");
            Assert.Equal(Languages.GetString("LblSendLogsCodeRequired"), program.Messages[0]);
            Assert.Empty(env.Server.Uploads);

            JobScreen.Field<Gtk.Entry>(sendLogs, "SendLogsCodeEntry").Text = "4711";
            JobScreen.Click(sendLogs, "btnSendDeviceLogs");

            Assert.Equal(Languages.GetString("LogsSentSucessfully"), JobScreen.Field<Gtk.Label>(sendLogs, "LblStatusMessage").Text);
            string upload = env.Server.Uploads.Single();
            using (ZipArchive zip = new ZipArchive(File.OpenRead(upload)))
                Assert.Contains(zip.Entries, e => e.FullName == "Device/navi.log");
            Assert.EndsWith(" for 4711" + Environment.NewLine, File.ReadAllText(Path.Combine(env.Root, "state", "sentlogs.txt")));
            Assert.Equal(Gdk.CursorType.LeftPtr, gdk_cursor_get_cursor_type(gdk_window_get_cursor(((Gtk.Widget)sendLogs).GdkWindow.Handle)));
        }

        [Fact]
        public void ReleaseNotesShowTheNotesInstalledOnTheDevice()
        {
            string shown = Path.Combine(env.Root, "open.log");
            Environment.SetEnvironmentVariable("PRITEVIK_OPEN_LOG", shown);
            JobEnvironment.UseHostStandIns();
            // The device after an update: its manifest, and the notes it lists installed.
            Assert.Equal(DocUtils.ControllerStatus.Success, MainController.Instance.GetManifest(env.Device));
            env.Device.Manifest = Program.Manifest;
            FileSpec notes = Program.Manifest.Components.SelectMany(c => c.Files).Single(f => f.Name == "ReleaseNotes.txt");
            string installed = env.Device.MapDevicePath(notes.Target, notes.InstallPath, notes.Name);
            Directory.CreateDirectory(Path.GetDirectoryName(installed));
            File.Copy(Path.Combine(env.DataDir, "components", "0", "ReleaseNotes.txt"), installed);

            JobScreen.Click(tools, "btnReleaseNotes");

            Assert.True(JobScreen.RunUntil(() => File.Exists(shown)), "gave up waiting");
            Assert.StartsWith("osascript ReleaseNotes.scpt Release notes 4.2.2\\n", File.ReadAllText(shown));
        }
    }
}
