using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DockLib;
using StandIn;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// What a job test starts from: the stand-in server (stubs/Server) in-process on a free port with
    /// a copy of its shipped data, and a stand-in device (stubs/device.sh) laid out in a temporary
    /// folder, connected as the program's current device, with the program's cache there too.
    /// </summary>
    public sealed class JobEnvironment : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "job-" + Guid.NewGuid().ToString("N"));
        public readonly StandInServer Server = new StandInServer();
        public readonly string DataDir;
        public readonly RMDevice Device;
        /// <summary>The device's drive, ending with a separator, as RMDevice.DriveLetter is off Windows.</summary>
        public readonly string Drive;

        public static string InstallDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public static string RepoDir { get { return Path.GetFullPath(Path.Combine(InstallDir, "..")); } }

        /// <param name="type">TND, RVND, RMC or HD100, as stubs/device.sh takes it.</param>
        /// <param name="newUser">No user registered for the device yet (the stand-in requires registration).</param>
        public JobEnvironment(string type = "TND", bool sdCard = false, bool newUser = false)
        {
            DataDir = Path.Combine(Root, "data");
            CopyFolder(Path.Combine(InstallDir, "stubs", "data"), DataDir);
            Server.Start(FreePort(), DataDir, Path.Combine(Root, "state"));

            string volumes = Path.Combine(Root, "Volumes");
            Run(Path.Combine(RepoDir, "stubs", "device.sh"), "plug DEV --type " + type + (sdCard ? " --sd" : ""), "PRITEVIK_VOLUMES=" + volumes);
            Drive = Path.Combine(volumes, "DEV") + Path.DirectorySeparatorChar;
            DocUtils.ApplicationType appType = type == "RVND" ? DocUtils.ApplicationType.RVND
                : type == "RMC" ? DocUtils.ApplicationType.PND : DocUtils.ApplicationType.TND;
            Program.LaunchAppType = appType;
            Program.CachePath = Path.Combine(Root, "Cache");
            Directory.CreateDirectory(Program.CachePath);
            Device = RMDevice.GetDeviceInfo(Drive, appType);
            if (!newUser)
                RegisterUser(Device.USN);
            Assert.True(Device.AssignDrive(Drive));
            if (Directory.Exists(Path.Combine(volumes, "DEV_SD")))
                Device.AssignSDDrive(Path.Combine(volumes, "DEV_SD") + Path.DirectorySeparatorChar);

            Program.DevelopmentService = Server.BaseUrl + "/eventprocessingservice.svc";
            Program.DevelopmentMapService = Server.BaseUrl + "/mapdataservice.svc";
            Program.DevelopmentCSPService = Server.BaseUrl + "/cspservice.svc";
            Program.HDDevices = new StringCollection { "HD100" };
            Program.CurrentDevice = Device;
            Program.IsDeviceConnected = true;
            Program.Online = true;
            Program.DeviceAuthenticated = false;
        }

        public void Dispose()
        {
            Server.Stop();
            Program.Online = false;
            Program.IsDeviceConnected = false;
            Program.CurrentDevice = null;
            Program.DevelopmentService = Program.DevelopmentMapService = Program.DevelopmentCSPService = "";
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>The user of the device of this USN registered at the stand-in, as at an earlier start.</summary>
        public void RegisterUser(string usn)
        {
            lock (Server.Records)
                Server.Records.Users[usn] = new DockLib.EventProcessingService.LoginModel { FirstName = "Sam", LastName = "Driver", Email = "sam.driver@example.com" };
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void CopyFolder(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string copy = to + file.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
        }

        /// <summary>Puts the host stand-ins (stubs/bin) first on PATH.</summary>
        public static void UseHostStandIns()
        {
            string stubs = Path.Combine(RepoDir, "stubs", "bin");
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// The user's data folder for a test that starts the program (MainClass.Main), with the host
        /// stand-ins on PATH. A first start that finds a program update restarts through the launcher
        /// and exits: the cache already holds the program manifest the stand-in offers.
        /// </summary>
        public static void UseDataFolder(string data)
        {
            Directory.CreateDirectory(Path.Combine(data, "PriteVik", "Cache", "ClientCache"));
            new CheckClientUpdate().NeedClientUpdate().ToDisk(Path.Combine(data, "PriteVik", "Cache", "ClientCache", "manifest.xml"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            UseHostStandIns();
        }

        /// <summary>Runs a program to its end; it must succeed.</summary>
        public static void Run(string file, string arguments, params string[] environment)
        {
            var psi = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string pair in environment)
                psi.EnvironmentVariables[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + arguments + ": " + output);
            }
        }
    }
}
