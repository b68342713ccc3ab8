using System;
using System.IO;
using System.Linq;
using DockController;
using DockLib;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// Lifetime maps: behind the map-download licence, the lifetime maps screen checks
    /// the purchased maps against the device, downloads what differs and installs it; while locked,
    /// a code is refused.
    /// </summary>
    public class LifetimeMapsJobTests : IDisposable
    {
        JobEnvironment env;

        public LifetimeMapsJobTests()
        {
            Gtk.Application.Init();
        }

        public void Dispose()
        {
            env.Dispose();
        }

        /// <summary>
        /// Registers and authenticates the device (locked: nothing purchased), then stands for the
        /// purchase with the test's own call; the program reads the licence from the server at the
        /// next authentication and fetches the purchased manifest, as MainWindow's DoThinking does
        /// before the screen starts. Returns the manifest's size.
        /// </summary>
        long Purchase()
        {
            MainController controller = MainController.Instance;
            Assert.Equal(ControllerStatus.IsRegisteredDevice, controller.Authenticated());
            Assert.True(Program.LifeTimeMapsLocked);
            controller.GetPurchasedManifest(Program.CurrentDevice);
            Assert.Empty(controller.PurchasedManifest.Components.SelectMany(c => c.Files));
            env.Server.SetLicenceFlag("IsMapDownloadActivated", true);
            Assert.Equal(ControllerStatus.Success, controller.DoAuthentication());
            Assert.False(Program.LifeTimeMapsLocked);
            controller.GetPurchasedManifest(Program.CurrentDevice);
            return controller.PurchasedManifest.Components.SelectMany(c => c.Files).Sum(f => f.Size);
        }

        /// <summary>Starts the lifetime maps screen as MainWindow's UpdateThinking does and waits for its end.</summary>
        static LifetimeMapsWidget RunScreen(long size)
        {
            LifetimeMapsWidget screen = new LifetimeMapsWidget();
            screen.StartBegin(size);
            RunUntil(() => !JobScreen.Field<bool>(screen, "bMapUpdateRunning"));
            return screen;
        }

        /// <summary>Runs the GTK loop (where the screen's worker reports) until the condition holds.</summary>
        static void RunUntil(Func<bool> done)
        {
            JobScreen.RunUntil(done);
            JobScreen.Pump();
            Assert.True(done(), "timed out");
        }

        [Fact]
        public void PurchasedMapsAreDownloadedAndInstalledOnTheDevice()
        {
            env = new JobEnvironment();
            string maps = Path.Combine(env.DataDir, "purchased", "1", "NaviMaps");
            File.WriteAllText(Path.Combine(maps, "REGION2.SDL"), "SDL lifetime map data, region 2\n");
            LifetimeMapsWidget screen = RunScreen(Purchase());

            Assert.Equal(Languages.GetString("InstallComplete"), JobScreen.Field<Gtk.Label>(screen, "lblMessage1").Text);
            Assert.Equal(DocUtils.WorkflowStatus.MapMediaInstallComplete, Program.CurrentWorkFlowStatus);
            foreach (string name in new[] { "LIFETIME.SDL", "REGION2.SDL" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(maps, name)), File.ReadAllBytes(env.Drive + "NaviMaps/" + name));
            Assert.Null(Program.MapDataDownloadUpdater);
        }

        [Fact]
        public void ADeviceThatTakesItsMapsOnACardGetsThemThere()
        {
            env = new JobEnvironment("TND", true);
            // The server says this model needs a card for map updates.
            string devices = Path.Combine(env.DataDir, "devices.txt");
            File.WriteAllText(devices, File.ReadAllText(devices).Replace("product|TND-|TND 720|TND 720|false|false", "product|TND-|TND 720|TND 720|false|true"));
            long size = Purchase();
            Assert.True(Program.CurrentDevice.RequiresSDCardforMapUpdate);
            string card = Program.CurrentDevice.SDDriveLetter;

            // MainWindow's ResetLifetimeMaps sends the device to the card screen first.
            SDCardWidget cardScreen = new SDCardWidget();
            cardScreen.Initialize();
            JobScreen.Handle(cardScreen, "OnBtnNextClicked");
            Assert.True(File.Exists(card + "NaviMaps/default"));
            Assert.True(Program.CurrentDevice.SDCardforMapsReady);
            LifetimeMapsWidget screen = RunScreen(size);

            Assert.Equal(Languages.GetString("InstallComplete"), JobScreen.Field<Gtk.Label>(screen, "lblMessage1").Text);
            Assert.Equal(File.ReadAllBytes(Path.Combine(env.DataDir, "purchased", "1", "NaviMaps", "LIFETIME.SDL")), File.ReadAllBytes(card + "NaviMaps/LIFETIME.SDL"));
            // The maps now live on the card: the device's own maps folder goes.
            Assert.False(Directory.Exists(env.Drive + "NaviMaps"));
        }

        [Fact]
        public void WhileLockedTheServerRefusesACodeAndTheMapsStayLocked()
        {
            env = new JobEnvironment();
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Assert.True(Program.LifeTimeMapsLocked);
            Program.LicenseType = DocUtils.LicenseType.LTM;
            UnlockMapsWidget screen = new UnlockMapsWidget();
            Assert.Equal(Languages.GetString("LblLifetimePurchase"), JobScreen.Field<Gtk.Label>(screen, "lblMessage1").Text);

            JobScreen.Field<Gtk.Entry>(screen, "CodeEntry").Text = "1234-5678";
            JobScreen.Handle(screen, "OnBtnEnterClicked");

            Assert.Equal(Languages.GetString("LblCodeError"), JobScreen.Field<Gtk.Label>(screen, "lblCodeMessage").Text);
            Assert.True(Program.LifeTimeMapsLocked);
        }
    }
}
