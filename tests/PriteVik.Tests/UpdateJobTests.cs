using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using DockController;
using DockLib;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;
using UpdateStatus = DockLib.DocUtils.UpdateStatus;
using WorkflowStatus = DockLib.DocUtils.WorkflowStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// The device update (check, download, install through MainController as the update screen
    /// calls it) and the program's own update (client files, restart through the launcher), against
    /// the stand-in server, whose data offers software 4.2.2 over the stand-in device's 4.2.1.
    /// </summary>
    public class UpdateJobTests : IDisposable
    {
        readonly JobEnvironment env = new JobEnvironment();
        readonly MainController controller = MainController.Instance;

        public UpdateJobTests()
        {
            Assert.Equal(ControllerStatus.IsRegisteredDevice, controller.Authenticated());
            // device detection makes the device's cache folder
            Directory.CreateDirectory(env.Device.CacheRoot);
            controller.Manifest = null;
            Program.CurrentWorkFlowStatus = WorkflowStatus.None;
        }

        public void Dispose()
        {
            env.Dispose();
        }

        string ServerFile(string relative)
        {
            return Path.Combine(env.DataDir, "components", relative);
        }

        WorkflowStatus ServerWorkFlow()
        {
            lock (env.Server.Records)
                return (WorkflowStatus)Enum.Parse(typeof(WorkflowStatus), env.Server.Records.WorkFlows[env.Device.USN].CurrentWorkFlowStatus);
        }

        [Fact]
        public void ChecksDownloadsAndInstallsTheServersNewerSoftware()
        {
            // Check: the home screen's update tile (DoCheckManifest, EnableDisableUpdate)
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            Assert.True(controller.UpdatesAvailable);
            Assert.Equal(UpdateStatus.NotAllowed, controller.GetUpdateStatus());
            Assert.Equal(new FileInfo(ServerFile("0/Navi/Bin/navi.exe")).Length + new FileInfo(ServerFile("0/ReleaseNotes.txt")).Length
                + new FileInfo(ServerFile("1/NaviMaps/MapDataVersion.txt")).Length, Program.TotalUpdateFileSize);
            Assert.False(File.Exists(Path.Combine(env.Device.CacheRoot, "manifest.xml")));

            // Download (UpdateWidget.DoUpdate): the page's bar and time left read HTTPUtil's bytes, its text the files checked
            long total = Program.TotalUpdateFileSize;
            // the home tile leaves 1 for an update it has not sized
            Program.TotalUpdateFileSize = 1;
            Assert.Equal(ControllerStatus.SUCCESS, controller.DoUpdateDevice(null, null));
            Assert.Equal(WorkflowStatus.DownloadComplete, Program.CurrentWorkFlowStatus);
            Assert.Equal(total, Program.TotalUpdateFileSize);
            Assert.Equal(total, HTTPUtil.GetTotalBytes());
            Assert.Equal(total, HTTPUtil.GetTotalCompletedBytes());
            int files = Program.Manifest.Components.FileCount;
            Assert.Equal(files, Synchronizer.ValidatingFileCount);
            Assert.Equal(files, Synchronizer.TotalValidatingFileCount);
            Assert.Equal(WorkflowStatus.DownloadComplete, ServerWorkFlow());
            FileSpec navi = Program.Manifest.Components.SelectMany(c => c.Files).Single(f => f.Name == "navi.exe");
            Assert.Equal(File.ReadAllBytes(ServerFile("0/Navi/Bin/navi.exe")), File.ReadAllBytes(Program.Manifest.Components[0].FilePath(navi.VersionKey)));
            Assert.True(File.Exists(Path.Combine(env.Device.CacheRoot, "manifest.xml")));

            // Install (UpdateWidget.DoTransfer); the screen shows the end of the install
            Assert.Equal(ControllerStatus.OK, controller.Transfer(null, null));
            Assert.Equal(WorkflowStatus.Transferred, Program.CurrentWorkFlowStatus);
            Assert.Equal(WorkflowStatus.Transferred, ServerWorkFlow());
            Assert.Equal(File.ReadAllBytes(ServerFile("0/Navi/Bin/navi.exe")), File.ReadAllBytes(env.Drive + "Navi/Bin/navi.exe"));
            Assert.Equal(File.ReadAllBytes(ServerFile("1/NaviMaps/MapDataVersion.txt")), File.ReadAllBytes(env.Drive + "NaviMaps/MapDataVersion.txt"));
            // the finished screen resets the counters, then divides by the files checked
            Synchronizer.Reset();
            Assert.Equal(files, Synchronizer.TotalValidatingFileCount);

            // nothing left to fetch: the tile compares the cache's manifest.xml and shows up to date
            Assert.Equal(UpdateStatus.Unknown, controller.GetUpdateStatus());
            Assert.True(Manifest.FromDisk(Path.Combine(env.Device.CacheRoot, "manifest.xml")).IsSame(Program.Manifest));
        }

        [Fact]
        public void CancelStopsTheDownloadAndTheUpdateStaysAvailable()
        {
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            // the files come from a slow server of the test's own: a first part, then the rest once released
            HttpListener slow = new HttpListener();
            string url = "http://127.0.0.1:" + JobEnvironment.FreePort() + "/";
            slow.Prefixes.Add(url);
            slow.Start();
            int requests = 0;
            ManualResetEvent started = new ManualResetEvent(false), released = new ManualResetEvent(false);
            new Thread(delegate()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = slow.GetContext();
                        Interlocked.Increment(ref requests);
                        context.Response.ContentLength64 = 100000;
                        for (int i = 0; i < 100; i++)
                        {
                            context.Response.OutputStream.Write(new byte[1000], 0, 1000);
                            context.Response.OutputStream.Flush();
                            started.Set();
                            if (i == 0)
                                released.WaitOne();
                            Thread.Sleep(10);
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            foreach (Component component in controller.Manifest.Components)
                component.BaseURL = url;

            Thread update = new Thread(delegate() { controller.DoUpdateDevice(null, null); });
            update.Start();
            Assert.True(started.WaitOne(30000));
            // UpdateWidget.OnBtnCancelClicked
            update.Abort();
            update.Join();
            released.Set();
            Thread.Sleep(3000);
            slow.Stop();

            Assert.Equal(1, requests);
            Assert.Equal(WorkflowStatus.UserCanceled, ServerWorkFlow());
            Assert.False(File.Exists(Path.Combine(env.Device.CacheRoot, "manifest.xml")));
            Assert.Equal(UpdateStatus.NotAllowed, controller.GetUpdateStatus());
        }

        [Fact]
        public void AnInstallOnAFullDeviceEndsWithTheInsufficientSpaceStatus()
        {
            Assert.Equal(ControllerStatus.Success, controller.GetManifest(Program.CurrentDevice));
            // the downloaded manifest, its files bigger than any free space
            string file = Path.Combine(env.Root, "big.xml");
            Program.Manifest.ToDisk(file);
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "<Size>[0-9]+</Size>", "<Size>" + (1L << 50) + "</Size>"));
            env.Device.Manifest = Manifest.FromDisk(file);
            Assert.Equal(ControllerStatus.InsufficientSpace, controller.Transfer(null, null));
            // the state UpdateTransferGUI shows the insufficient-space message for
            Assert.Equal(WorkflowStatus.TransferError, Program.CurrentWorkFlowStatus);
        }

        [Fact]
        public void TheClientUpdateLandsWhereTheLauncherInstallsItFrom()
        {
            // the program's cache as MainClass places it, under the data folder the launcher reads
            string data = Path.Combine(env.Root, "xdg");
            Program.CachePath = Path.Combine(data, "PriteVik", "Cache");
            string install = Path.Combine(env.Root, "install");
            Directory.CreateDirectory(install);
            foreach (string name in new[] { "PriteVikLauncher", "PriteVikLauncher.exe", "PriteVikLauncher.exe.config", "log4net.dll" })
                File.Copy(Path.Combine(JobEnvironment.InstallDir, name), Path.Combine(install, name));
            Mono.Unix.Native.Syscall.chmod(Path.Combine(install, "PriteVikLauncher"), Mono.Unix.Native.FilePermissions.ACCESSPERMS);
            // PriteVik.exe is a script that records that it was started again
            File.WriteAllText(Path.Combine(install, "PriteVik.exe"), "#!/bin/sh\necho started \"$@\" > started.txt\n");
            Mono.Unix.Native.Syscall.chmod(Path.Combine(install, "PriteVik.exe"), Mono.Unix.Native.FilePermissions.ACCESSPERMS);

            // MainWindow.CheckApplicationUpdate
            CheckClientUpdate ccu = new CheckClientUpdate();
            Manifest manifest = ccu.NeedClientUpdate();
            Assert.NotNull(manifest);
            Assert.False(ccu.IsSameManifest(manifest));
            Assert.Equal(ControllerStatus.UpdateSucceeded, ccu.GetClientUpdate(manifest));
            Assert.True(new CheckClientUpdate().IsSameManifest(manifest));

            // CheckClientUpdate then restarts through the launcher, from the install folder
            string cwd = Environment.CurrentDirectory;
            string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            try
            {
                Environment.CurrentDirectory = install;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
                DocUtils.RestartDock("PriteVikLauncher", "-auto");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
            }
            string started = Path.Combine(install, "started.txt");
            for (int i = 0; i < 300 && !File.Exists(started); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("started -auto", File.ReadAllText(started).Trim());
            Assert.Equal(File.ReadAllBytes(Path.Combine(env.DataDir, "client", "ClientReadMe.txt")), File.ReadAllBytes(Path.Combine(install, "ClientReadMe.txt")));
        }
    }
}
