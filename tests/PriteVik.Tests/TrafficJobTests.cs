using System;
using System.IO;
using DockController;
using DockLib;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// Traffic licence: once traffic is activated (the test's own call stands for the
    /// purchase), the traffic page shows the expiry the server gives and the device's
    /// Navi/Bin/BrisanixParams.ini keeps the server's date, the day before the one the program shows.
    /// </summary>
    public class TrafficJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly string service;

        public TrafficJobTests()
        {
            Gtk.Application.Init();
            service = Path.Combine(env.DataDir, "service.txt");
            env.Server.SetLicenceFlag("IsTrafficActivated", true);
        }

        public void Dispose()
        {
            Program.PairedSerialNumber = null;
            env.Dispose();
        }

        void ServerSetting(string name, string value)
        {
            string[] lines = File.ReadAllLines(service);
            for (int i = 0; i < lines.Length; i++)
                if (lines[i].StartsWith(name + "="))
                    lines[i] = value == null ? "" : name + "=" + value;
            File.WriteAllLines(service, lines);
        }

        string Expiry(UnlockMapsWidget screen)
        {
            return JobScreen.Field<Gtk.Label>(screen, "lblTrafficExpiration").Text;
        }

        string TrafficExp()
        {
            foreach (string line in File.ReadAllLines(env.Drive + "Navi/Bin/BrisanixParams.ini"))
                if (line.StartsWith("TrafficExp="))
                    return line.Substring("TrafficExp=".Length);
            return null;
        }

        [Fact]
        public void TheTrafficPageShowsTheServersExpiryAndTheDeviceKeepsTheDayBefore()
        {
            ServerSetting("TrafficExpiration", "2030-12-31");
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Assert.Equal("12312030", TrafficExp());

            // The Traffic button's ResetTraffic(false) sets the licence type and resets the page.
            Program.LicenseType = DocUtils.LicenseType.Traffic;
            UnlockMapsWidget screen = new UnlockMapsWidget();
            Assert.Equal(Languages.GetString("LblTrafficExpires") + " " + string.Format("{0:d}", new DateTime(2031, 1, 1)), Expiry(screen));

            // The subscription has run out by the next time the device docks.
            ServerSetting("TrafficExpiration", "2020-01-31");
            Assert.Equal(ControllerStatus.Success, MainController.Instance.DoAuthentication());
            Assert.Equal("01312020", TrafficExp());
            screen.ResetStatusControls();
            Assert.Equal(Languages.GetString("LblTrafficExpired"), Expiry(screen));
        }

        [Fact]
        public void AnEmptyExpiryFromTheServerStopsNeitherAuthenticationNorTheAccessList()
        {
            ServerSetting("TrafficExpiration", null);
            ServerSetting("HD100Expiration", null);
            Program.PairedSerialNumber = "820999";
            Program.IsSetExpirationAlreadyDone = false;

            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Assert.False(File.Exists(env.Drive + "Navi/Bin/BrisanixParams.ini"));
            MainController.Instance.GetAccessControlList(Program.CurrentDevice);
            Assert.False(Program.IsSetExpirationAlreadyDone);
        }
    }
}
