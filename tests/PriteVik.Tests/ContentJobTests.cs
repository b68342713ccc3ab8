using System;
using System.IO;
using System.Linq;
using System.Threading;
using DockController;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// The main window of a registered stand-in device with the server stand-in behind it, and the
    /// open stand-in (stubs/bin) logging what the program shows.
    /// </summary>
    public sealed class ContentWindow : IDisposable
    {
        public readonly JobEnvironment Env = new JobEnvironment();
        public readonly MainWindow Window;
        public readonly string OpenLog;
        int seen;

        public ContentWindow()
        {
            OpenLog = Path.Combine(Env.Root, "open.log");
            JobEnvironment.UseHostStandIns();
            Environment.SetEnvironmentVariable("PRITEVIK_OPEN_LOG", OpenLog);
            Gtk.Application.Init();
            Assert.Equal(DocUtils.ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            RMDevices devices = new RMDevices();
            devices[Env.Device.DID] = Env.Device;
            Window = new MainWindow(devices, Program.LaunchAppType, false);
            JobScreen.MainClassWindow.SetValue(null, Window);
            JobScreen.Pump();
        }

        public void Dispose()
        {
            JobScreen.MainClassWindow.SetValue(null, null);
            // The window's watch on /Volumes outlives it: a later test's device would find it "already connected".
            JobScreen.Field<FileSystemWatcher>(Window, "m_TNDFileWatcher")?.Dispose();
            MainController controller = MainController.Instance;
            controller.UpdateDeviceEvent -= Window.ModelEventUpdateDevice;
            controller.UpdateApplicationEvent -= Window.ModelEventUpdateApplication;
            controller.ShowTNDDockUpdateEvent -= Window.ModelEventShowTNDDockUpdate;
            controller.ShowDeviceLetterEvent -= Window.ModelEventShowDeviceLetter;
            controller.RedirectToHomeEvent -= Window.ModelEventRedirectToHome;
            controller.UpdateHeaderEvent -= Window.ModelEventUpdateHeader;
            Window.Destroy();
            Env.Dispose();
        }

        /// <summary>Calls a handler of owner as its widget's signal would, then runs the GTK loop.</summary>
        public static void Call(object owner, string handler)
        {
            JobScreen.Handle(owner, handler);
            JobScreen.Pump();
        }

        /// <summary>The lines the open stand-in logged since the last call, once there are count of them.</summary>
        public string[] Opened(int count)
        {
            string[] lines = new string[0];
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(100))
            {
                lines = File.Exists(OpenLog) ? File.ReadAllLines(OpenLog).Skip(seen).ToArray() : lines;
                if (lines.Length >= count)
                    break;
            }
            seen += lines.Length;
            return lines;
        }
    }

    /// <summary>
    /// Manuals, announcements, banners, links, help and the driver survey, each through the main
    /// window's own handlers.
    /// </summary>
    public class ContentJobTests : IClassFixture<ContentWindow>
    {
        readonly ContentWindow content;
        readonly MainWindow window;
        readonly string web;

        public ContentJobTests(ContentWindow content)
        {
            this.content = content;
            window = content.Window;
            web = content.Env.Server.BaseUrl + "/files/web/";
        }

        [Fact]
        public void TheDevicesManualIsDownloadedIntoManualsAndOpened()
        {
            string manual = Path.Combine(JobEnvironment.InstallDir, "Manuals", "UserManual_en.htm");
            File.Delete(manual);

            ContentWindow.Call(window, "OnBtnManualClicked");
            JobScreen.Field<Thread>(window, "m_manualThread").Join();
            JobScreen.Pump();

            Assert.Equal(File.ReadAllText(Path.Combine(content.Env.DataDir, "manuals", "00", "UserManual_en.htm")), File.ReadAllText(manual));
            Assert.Equal(new[] { "open " + manual }, content.Opened(1));
            Assert.True(JobScreen.Field<Gtk.Widget>(window, "vboxGeneralMessage").Visible);
            Assert.Equal(Languages.GetString("ManualDownloadSucessful"), JobScreen.Field<Gtk.Label>(window, "lblGenericMessage1").Text);
        }

        [Fact]
        public void TheButtonCountsUnreadAnnouncementsAndOpensTheirPage()
        {
            // Counted while the window was built, before it was first shown.
            Assert.Equal(Languages.GetString("LblAnnouncements") + " (1)", JobScreen.Field<Gtk.Label>(window, "lblAnnouncements").Text);

            ContentWindow.Call(window, "OnBtnAnnouncementsClicked");

            Assert.Equal(new[] { "open " + web + "announcements.htm?hKey=" + DocUtils.GetSecurityTokenKey() }, content.Opened(1));
        }

        [Fact]
        public void BannersAreDownloadedShownInTurnAndOpenTheirPage()
        {
            foreach (string banner in new[] { "banner1.png", "banner2.png" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(content.Env.DataDir, "banners", banner)),
                    File.ReadAllBytes(Path.Combine(JobEnvironment.InstallDir, "Banners", banner)));
            string shown = JobScreen.Field<string>(window, "CurrentURL");

            ContentWindow.Call(window, "ReloadBanner");
            string next = JobScreen.Field<string>(window, "CurrentURL");
            ContentWindow.Call(window, "OnBannersClicked");

            Assert.Equal(new[] { web + "index.htm", web + "purchase.htm" }, new[] { shown, next }.OrderBy(u => u));
            Assert.Equal(new[] { "open " + next }, content.Opened(1));
        }

        [Fact]
        public void EachLinkOpensItsPage()
        {
            string token = DocUtils.GetSecurityTokenKey();

            foreach (string handler in new[] { "OnBtnSupportClicked", "OnBtnCalvoRaClicked", "OnBtnBlogClicked", "OnBtnLoadBoardClicked", "OnBtnConnectClicked", "OnBtnHD100StoreClicked" })
                ContentWindow.Call(window, handler);

            Assert.Equal(new[] {
                "open " + web + "support.htm?hKey=" + token + "&cat=sup&subCat=&connected=True",
                "open " + web + "index.htm?hKey=" + token + "&cat=&subCat=",
                "open " + web + "index.htm", "open " + web + "index.htm", "open " + web + "index.htm", "open " + web + "purchase.htm" }, content.Opened(6));
        }

        [Fact]
        public void HelpOpensTheHelpPageOfTheLanguage()
        {
            // The program's base folder ends with a separator; the test runner's does not.
            string help = JobEnvironment.InstallDir + "help" + Program.Language + ".htm";
            Assert.True(File.Exists(Path.Combine(JobEnvironment.InstallDir, "help" + Program.Language + ".htm")));

            ContentWindow.Call(JobScreen.Field<Header>(window, "headerMainWindow"), "OnDockHelpButtonClicked");

            Assert.Equal(new[] { "open " + help }, content.Opened(1));
        }

        [Fact]
        public void TheDriverSurveyRecordsOptingOutAndTakingItAndGoesHome()
        {
            string preference = content.Env.Device.USN + "|DriverSurvey";
            Assert.Equal(web + "survey.htm", Program.SurveyURL);
            object survey = JobScreen.Field<object>(window, "driversurveywidget1");

            ContentWindow.Call(window, "OnBtnDriverSurveyClicked");
            Assert.True(JobScreen.Field<Gtk.Widget>(window, "hboxSurvey").Visible);
            ContentWindow.Call(survey, "OnBtnOptOutClicked");
            Assert.Equal(0, content.Env.Server.Records.Preferences[preference]);
            Assert.True(JobScreen.Field<Gtk.Widget>(window, "vboxHome").Visible);

            ContentWindow.Call(window, "OnBtnDriverSurveyClicked");
            ContentWindow.Call(survey, "OnBtnBeginSurveyClicked");

            Assert.Equal(1, content.Env.Server.Records.Preferences[preference]);
            Assert.Equal(new[] { "open " + web + "survey.htm" }, content.Opened(1));
            Assert.Contains(content.Env.Device.USN + "|1", content.Env.Server.Records.SurveysDone);
            Assert.True(JobScreen.Field<Gtk.Widget>(window, "vboxHome").Visible);
            Assert.False(JobScreen.Field<Gtk.Widget>(window, "hboxSurvey").Visible);
        }
    }
}
