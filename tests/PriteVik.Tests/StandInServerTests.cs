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
    /// The stand-in server (stubs/Server), started in-process on a free port with a copy of its
    /// shipped data, serving the program's own device registration, authentication and manifest.
    /// </summary>
    public class StandInServerTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();

        public void Dispose()
        {
            env.Dispose();
        }

        [Fact]
        public void RegistersAuthenticatesAndOffersAChangedFileAsAnUpdate()
        {
            MainController controller = MainController.Instance;
            Assert.Equal(ControllerStatus.IsRegisteredDevice, controller.Authenticated());

            Assert.True(Program.DeviceAuthenticated);
            Assert.Equal("TND 720", Program.DeviceModel);
            lock (env.Server.Records)
                Assert.Equal(DocUtils.GetSecurityTokenKey(), env.Server.Records.Devices.Single(d => d.USN == env.Device.USN).SecurityTokenKey);

            // The manifest lists the data folder's files; the device then holds what it lists.
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            Program.CurrentDevice.Manifest = Program.Manifest;
            controller.UpdatesAvailable = false;
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            Assert.False(controller.UpdatesAvailable);

            string navi = Path.Combine(env.DataDir, "components", "0", "Navi", "Bin", "navi.exe");
            File.WriteAllText(navi, "stand-in navigation program 4.2.3\n");
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));

            Assert.True(controller.UpdatesAvailable);
            FileSpec spec = Program.Manifest.Components.SelectMany(c => c.Files).Single(f => f.Name == "navi.exe");
            Assert.Equal(CRC.ComputeChecksum(navi), spec.CRC);
            Assert.Equal("Navi/Bin", spec.InstallPath);
        }
    }
}
