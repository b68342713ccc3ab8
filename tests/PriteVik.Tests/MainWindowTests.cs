using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Start-up through MainClass.Main to the main window (needs a display: xvfb-run), with a device
    /// volume the test lays out under /Volumes and the host stand-ins of stubs/bin on PATH. The
    /// user's data folder is a temporary one.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly string volume = "/Volumes/PVTEST" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string data = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
        readonly string did = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "bin"));

        public MainWindowTests()
        {
            Directory.CreateDirectory(Path.Combine(volume, "Navi", "Bin"));
            Directory.CreateDirectory(Path.Combine(volume, "NaviMaps"));
            File.WriteAllLines(Path.Combine(volume, "NaviInfo"), new[] {
                "DID=" + did, "USN=U1", "UUID=V1", "SerialNumber=SN1", "SWVER=1.0.0", "ProductID=01" });
            File.WriteAllText(Path.Combine(volume, "Navi", "Bin", "OSVer.ini"), "<Version>1.0</Version>\n");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            Directory.Delete(volume, true);
            Directory.Delete(data, true);
        }

        static object Field(object owner, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void StartUpShowsTheHomeScreenOfTheConnectedDevice()
        {
            // Without it no volume counts as a device, and start-up stops at a modal message.
            Assert.True(File.Exists(Path.Combine(stubs, "diskutil")), "no diskutil stand-in in " + stubs);
            Type mainClass = typeof(PriteVik.MainWindow).Assembly.GetType("PriteVik.MainClass");
            PriteVik.MainWindow window = null;
            string failure = "the main window never started";
            DateTime deadline = DateTime.Now.AddMinutes(1);
            // Runs inside MainClass's main loop once start-up is over, then ends that loop.
            GLib.Timeout.Add(500, delegate
            {
                window = (PriteVik.MainWindow)Field(null, mainClass, "_win");
                if (window == null || !DockLib.Program.AppStarted)
                {
                    if (DateTime.Now < deadline || Gtk.Main.Level() == 0)
                        return true;
                    Gtk.Application.Quit();
                    return false;
                }
                while (Gtk.Application.EventsPending())
                    Gtk.Application.RunIteration();
                failure = null;
                if (!window.Visible)
                    failure = "window hidden";
                foreach (string name in new[] { "headerMainWindow", "vboxHome", "btnSettings", "btnManual", "btnSupport", "btnAnnouncements" })
                {
                    Gtk.Widget widget = (Gtk.Widget)Field(window, typeof(PriteVik.MainWindow), name);
                    // What a Bin holds is laid out only if the Bin hands on its size; a widget never
                    // shown keeps 1x1.
                    Gtk.Widget content = widget is Gtk.Bin && ((Gtk.Bin)widget).Child != null ? ((Gtk.Bin)widget).Child : widget;
                    if (!widget.Visible || content.Allocation.Width <= 1 || content.Allocation.Height <= 1)
                        failure = name + " not shown";
                }
                if (((Gtk.Label)Field(window, typeof(PriteVik.MainWindow), "lblSettings")).Text == "")
                    failure = "home labels empty";
                mainClass.GetMethod("CleanUpIcons").Invoke(null, null);
                ScreenSwitchingTests.Release(window);
                window.Destroy();
                Gtk.Application.Quit();
                return false;
            });
            // On a thread of its own: under Mono, a thread that hosted or called a WCF service in an
            // earlier test keeps a completed ambient transaction, and SQLite then fails.
            Exception thrown = null;
            Thread program = new Thread(delegate()
            {
                try { mainClass.GetMethod("Main").Invoke(null, new object[] { new string[0] }); }
                catch (Exception ex) { thrown = ex; }
            });
            program.Start();
            program.Join();

            Assert.Null(thrown);

            Assert.Null(failure);
            Assert.Equal(volume + "/", DockLib.Program.RMDevices[did].DriveLetter);
        }
    }
}
