using System;
using System.IO;
using System.Threading;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The Custom POI screen (POIWidget) importing files to the device: the file picked in its
    /// Windows Forms open dialog, checked, copied by its worker, the result shown.
    /// </summary>
    public class POIJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly JobScreen dialogs = new JobScreen();
        readonly string files = Path.Combine(Path.GetTempPath(), "poi-" + Guid.NewGuid().ToString("N"));
        readonly Gtk.Window window = new Gtk.Window("POI");
        readonly POIWidget poi;

        public POIJobTests()
        {
            MainController.Instance.Authenticated();
            Directory.CreateDirectory(files);
            poi = new POIWidget();
            window.Add(poi);
            window.ShowAll();
            poi.ResetStatusControls();
        }

        public void Dispose()
        {
            window.Destroy();
            dialogs.Dispose();
            env.Dispose();
            Directory.Delete(files, true);
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(files, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Clicks the import button with the file chosen in its dialog; waits for the result on screen.</summary>
        void Import(string button, string path)
        {
            JobScreen.ChooseFile(path);
            ((Gtk.Button)JobScreen.Field(poi, button)).Click();
            JobScreen.RunUntil(() => ((Gtk.Widget)JobScreen.Field(poi, "vbox7")).Visible);
            JobScreen.RunUntil(() => !Program.IsAppBusy);
            JobScreen.RunUntil(() => ((Footer)JobScreen.Field(poi, "footer1")).GoHomeButton.Sensitive);
        }

        string Status(string label)
        {
            Gtk.Label status = (Gtk.Label)JobScreen.Field(poi, label);
            return status.Visible ? status.Text : null;
        }

        [Fact]
        public void APOIFileIsCopiedToTheDeviceAndAnOverwriteAsksFirst()
        {
            string places = Write("Truck stops.csv", "-87.6298,41.8781,\"Chicago truck stop\"\r\n-83.0458,42.3314,\"Detroit yard\"\r\n");
            // The screen changes only on the GTK thread, not on the copy worker's.
            int gtkThread = Thread.CurrentThread.ManagedThreadId, otherThread = 0;
            ((Footer)JobScreen.Field(poi, "footer1")).GoHomeButton.StateChanged += delegate
            {
                if (Thread.CurrentThread.ManagedThreadId != gtkThread)
                    otherThread = Thread.CurrentThread.ManagedThreadId;
            };

            Import("btnPOI", places);

            string copy = Path.Combine(env.Drive, "RM", "ImportPOI", "Truck stops.STD.CSV");
            Assert.Equal(File.ReadAllText(places), File.ReadAllText(copy));
            Assert.Equal("Truck stops.csv\n" + Languages.GetString("POITransferSuccessful"), Status("StatusMessage2"));
            Assert.Equal(0, otherThread);
            Assert.Empty(dialogs.Texts);

            File.AppendAllText(places, "-79.3832,43.6532,\"Toronto depot\"\r\n");
            dialogs.Answers.Enqueue(Gtk.ResponseType.No);
            JobScreen.ChooseFile(places);
            ((Gtk.Button)JobScreen.Field(poi, "btnPOI")).Click();
            Assert.NotEqual(File.ReadAllText(places), File.ReadAllText(copy));
            dialogs.Answers.Enqueue(Gtk.ResponseType.Yes);
            Import("btnPOI", places);

            Assert.Equal(new[] { Languages.GetString("OverriteCustomPOI"), Languages.GetString("OverriteCustomPOI") }, dialogs.Texts);
            Assert.Equal(File.ReadAllText(places), File.ReadAllText(copy));
        }

        [Fact]
        public void AFileInAnotherFormatShowsItsErrorAndIsNotCopied()
        {
            int gtkThread = Thread.CurrentThread.ManagedThreadId, otherThread = 0;
            ((Gtk.Widget)JobScreen.Field(poi, "StatusMessage1")).StyleSet += delegate
            {
                if (Thread.CurrentThread.ManagedThreadId != gtkThread)
                    otherThread = Thread.CurrentThread.ManagedThreadId;
            };

            Import("btnAlertPOI", Write("Alerts.csv", "Chicago truck stop;41.8781;-87.6298\r\n"));

            Assert.Equal(Languages.GetString("NoProperPOIFileFormat1"), Status("StatusMessage1"));
            Assert.Equal(Languages.GetString("ClickHere"), ((HyperLinkWidget)JobScreen.Field(poi, "POILinkError")).HLText);
            Assert.False(File.Exists(Path.Combine(env.Drive, "RM", "ImportAlert", "Alerts.STD.CSV")));
            Assert.Equal(0, otherThread);
        }

        [Fact]
        public void ASoundGoesToTheUserSoundsFolderAndWithoutThePOIFactoryAPOIFileToTheCustomFile()
        {
            string sound = Path.Combine(files, "Horn.wav");
            File.WriteAllBytes(sound, new byte[] { 82, 73, 70, 70, 4, 0, 0, 0, 87, 65, 86, 69 });
            Import("btnSounds", sound);
            Assert.Equal(File.ReadAllBytes(sound), File.ReadAllBytes(Path.Combine(env.Drive, "RM", "User", "Sounds", "Horn.wav")));
            Assert.Equal(Languages.GetString("POITransferSuccessful"), Status("StatusMessage2"));

            Program.UIAccessControl.IsPOIFactoryAvailable = false;
            string places = Write("Places.csv", "-87.6298,41.8781,\"Chicago truck stop\"\r\n");
            Import("btnPOI", places);
            Assert.Equal(File.ReadAllText(places), File.ReadAllText(Path.Combine(env.Drive, "custom_poi_std.txt")));
        }

        [Fact]
        public void TheDevicesErrorLogIsShownAndDeletedAfterAYes()
        {
            string openLog = Path.Combine(files, "open.log");
            Environment.SetEnvironmentVariable("PRITEVIK_OPEN_LOG", openLog);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(JobEnvironment.RepoDir, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string log = Path.Combine(env.Drive, "RM", "ImportPOI", "ImportPOI_errorlog.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, "line 1: latitude out of range\n");
            poi.ResetStatusControls();
            Gtk.Button button = (Gtk.Button)JobScreen.Field(poi, "btnViewPOIErrorLog");
            Assert.True(button.Visible);

            dialogs.Answers.Enqueue(Gtk.ResponseType.Yes);
            button.Click();

            // The drive ends with its separator, and the path adds another.
            Assert.Equal("open " + log + "\n", File.ReadAllText(openLog).Replace("//", "/"));
            Assert.Equal(new[] { Languages.GetString("LblDeletePOIErrorLog") }, dialogs.Texts);
            Assert.False(File.Exists(log));
            Assert.False(button.Visible);
        }
    }
}
