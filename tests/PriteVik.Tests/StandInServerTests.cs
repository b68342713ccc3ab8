using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DockController;
using DockLib;
using StandIn;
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
        readonly string root = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        readonly string usn = "U" + new Random().Next(100000, 999999);
        readonly StandInServer server = new StandInServer();

        public StandInServerTests()
        {
            string data = Path.Combine(root, "data");
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs", "data");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = data + file.Substring(shipped.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server.Start(port, data, Path.Combine(root, "state"));

            string drive = Path.Combine(root, "device") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(drive);
            File.WriteAllLines(drive + RMDevice.IDFileName(DocUtils.ApplicationType.TND),
                new[] { "DID=TND-" + usn, "USN=" + usn, "UUID=ID" + usn, "DSN=S" + usn, "SWVER=4.2.1", "FirstUseDate=2020-03-04" });
            RMDevice device = RMDevice.GetDeviceInfo(drive, DocUtils.ApplicationType.TND);
            Assert.True(device.AssignDrive(drive));

            Program.DevelopmentService = server.BaseUrl + "/eventprocessingservice.svc";
            Program.CachePath = Path.Combine(root, "Cache");
            Program.HDDevices = new StringCollection();
            Program.CurrentDevice = device;
            Program.IsDeviceConnected = true;
            Program.Online = true;
            Program.DeviceAuthenticated = false;
        }

        public void Dispose()
        {
            server.Stop();
            Program.Online = false;
            Program.DevelopmentService = "";
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void RegistersAuthenticatesAndOffersAChangedFileAsAnUpdate()
        {
            MainController controller = MainController.Instance;
            Assert.Equal(ControllerStatus.IsRegisteredDevice, controller.Authenticated());

            Assert.True(Program.DeviceAuthenticated);
            Assert.Equal("TND 720", Program.DeviceModel);
            lock (server.Records)
                Assert.Equal(DocUtils.GetSecurityTokenKey(), server.Records.Devices.Single(d => d.USN == usn).SecurityTokenKey);

            // The manifest lists the data folder's files; the device then holds what it lists.
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            Program.CurrentDevice.Manifest = Program.Manifest;
            controller.UpdatesAvailable = false;
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            Assert.False(controller.UpdatesAvailable);

            string navi = Path.Combine(root, "data", "components", "0", "Navi", "Bin", "navi.exe");
            File.WriteAllText(navi, "stand-in navigation program 4.2.3\n");
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));

            Assert.True(controller.UpdatesAvailable);
            FileSpec spec = Program.Manifest.Components.SelectMany(c => c.Files).Single(f => f.Name == "navi.exe");
            Assert.Equal(CRC.ComputeChecksum(navi), spec.CRC);
            Assert.Equal("Navi/Bin", spec.InstallPath);
        }
    }
}
