using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Start-up through MainClass.Main to the main window (needs a display: xvfb-run), with a device
    /// volume the test lays out under /Volumes, the host stand-ins of stubs/bin on PATH and the
    /// stand-in server. The user's data folder is a temporary one.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly string volume = "/Volumes/PVTEST" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string data = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
        readonly string did = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string stubs = Path.Combine(JobEnvironment.RepoDir, "stubs", "bin");
        readonly JobEnvironment env = new JobEnvironment();

        public MainWindowTests()
        {
            Directory.CreateDirectory(Path.Combine(volume, "Navi", "Bin"));
            Directory.CreateDirectory(Path.Combine(volume, "NaviMaps"));
            File.WriteAllLines(Path.Combine(volume, "NaviInfo"), new[] {
                "DID=" + did, "USN=U1", "UUID=V1", "SerialNumber=SN1", "SWVER=1.0.0", "ProductID=01" });
            File.WriteAllText(Path.Combine(volume, "Navi", "Bin", "OSVer.ini"), "<Version>1.0</Version>\n");
            JobEnvironment.UseDataFolder(data);
            env.RegisterUser("U1");
        }

        public void Dispose()
        {
            if (Directory.Exists(volume))
                Directory.Delete(volume, true);
            env.Dispose();
            Directory.Delete(data, true);
        }

        [Fact]
        public void StartUpShowsTheHomeScreenOfTheConnectedDevice()
        {
            // Without it no volume counts as a device, and start-up stops at a modal message.
            Assert.True(File.Exists(Path.Combine(stubs, "diskutil")), "no diskutil stand-in in " + stubs);
            ScreenSwitchingTests.AtHome(window =>
            {
                JobScreen.Pump();
                Assert.True(window.Visible, "window hidden");
                foreach (string name in new[] { "headerMainWindow", "vboxHome", "btnSettings", "btnManual", "btnSupport", "btnAnnouncements" })
                {
                    Gtk.Widget widget = (Gtk.Widget)JobScreen.Field(window, name);
                    // What a Bin holds is laid out only if the Bin hands on its size; a widget never
                    // shown keeps 1x1.
                    Gtk.Widget content = widget is Gtk.Bin && ((Gtk.Bin)widget).Child != null ? ((Gtk.Bin)widget).Child : widget;
                    Assert.True(widget.Visible && content.Allocation.Width > 1 && content.Allocation.Height > 1, name + " not shown");
                }
                Assert.NotEqual("", ((Gtk.Label)JobScreen.Field(window, "lblSettings")).Text);
                Assert.True(DockLib.Program.DeviceAuthenticated, "device not authenticated");
                // A click on the tray icon hides the window, the next shows it again.
                var tray = (Gtk.StatusIcon)typeof(PriteVik.MainWindow).Assembly.GetType("PriteVik.MainClass")
                    .GetField("_trayIcon", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                GLib.Signal.Emit(tray, "activate");
                Assert.False(window.Visible, "tray click left the window shown");
                GLib.Signal.Emit(tray, "activate");
                Assert.True(window.Visible, "tray click left the window hidden");
                // The start's own upload ran before this new device had its token: the idle row
                // it kept goes with the next upload.
                DockLib.DocUtils.UploadSQLLiteAnalytics();
            });

            Assert.Equal(volume + "/", DockLib.Program.RMDevices[did].DriveLetter);
            Assert.Contains(env.Server.Records.Devices, d => d.USN == "U1");
            Assert.Contains(env.Server.Analytics, a => a.FunctionId == (int)DockLib.DocUtils.AppAnalyticMasterID.Idle);
        }

        [Fact]
        public void UnpluggedTheWindowStaysWithTheCachedDevice()
        {
            // Without the cached device a modal "connect once" message waits for its OK; the
            // program then ends with exit code 1 (and this test run with it).
        uint answering = GLib.Timeout.Add(500, delegate
            {
                foreach (Gtk.Window dialog in Gtk.Window.ListToplevels())
                    if (dialog is Gtk.MessageDialog && dialog.Visible)
                        ((Gtk.Dialog)dialog).Respond(Gtk.ResponseType.Ok);
                return true;
            });
            ScreenSwitchingTests.AtHome(window =>
            {
                // The test raises the removal itself, on the GTK thread.
                ((FileSystemWatcher)JobScreen.Field(window, "m_TNDFileWatcher")).EnableRaisingEvents = false;
                Directory.Delete(volume, true);
                typeof(PriteVik.MainWindow).GetMethod("OnMacDriveRemoved", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { null, new FileSystemEventArgs(WatcherChangeTypes.Deleted, "/Volumes", Path.GetFileName(volume)) });
                JobScreen.Pump();
                Assert.True(DockLib.Program.IsCacheDeviceFound, "cached device not found");
                Assert.False(DockLib.Program.IsDeviceConnected);
                Assert.Equal(did, DockLib.Program.CurrentDevice.DID);
                Assert.True(window.Visible, "window hidden");

                // A drive removed while no device is chosen, as right after an arrival, is handled the same way.
                DockLib.Program.CurrentDevice = null;
                typeof(PriteVik.MainWindow).GetMethod("OnMacDriveRemoved", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { null, new FileSystemEventArgs(WatcherChangeTypes.Deleted, "/Volumes", "CARD") });
                JobScreen.Pump();
                Assert.Equal(did, DockLib.Program.CurrentDevice.DID);
                Assert.True(window.Visible, "window hidden");
            });
            GLib.Source.Remove(answering);
            DockLib.Program.IsCacheDeviceFound = false;
        }
    }
}
