using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using DockLib;
using DockLib.SendLogAsStream;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// DownLoader, Synchronizer and FileChecker on a cache, a device folder with its ID file and
    /// a manifest made by each test.
    /// </summary>
    public class EngineTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "EngineTests_" + Guid.NewGuid().ToString("N"));
        private readonly string savedCachePath = Program.CachePath;
        private readonly bool savedOnline = Program.Online;
        private readonly bool savedConnected = Program.IsDeviceConnected;
        private readonly RMDevice savedDevice = Program.CurrentDevice;
        private readonly RMDevice device;

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LogService : ISendLogAsStream
        {
            public readonly List<string> Entries = new List<string>();
            public readonly ManualResetEvent Received = new ManualResetEvent(false);

            public void SendLogsAsStream(SendLogModel request)
            {
                MemoryStream zipped = new MemoryStream();
                request.Data.CopyTo(zipped);
                using (ZipArchive zip = new ZipArchive(zipped))
                    Entries.AddRange(zip.Entries.Select(e => e.FullName));
                Received.Set();
            }
        }

        public EngineTests()
        {
            Program.CachePath = Path.Combine(root, "Cache");
            string drive = Path.Combine(root, "Device") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(drive);
            File.WriteAllText(drive + "NaviInfo", "DID=D1\nUUID=U1\n");
            device = new RMDevice("D1");
            Assert.True(device.AssignDrive(drive));
            Program.CurrentDevice = device;
            Program.IsDeviceConnected = true;
        }

        public void Dispose()
        {
            Program.CachePath = savedCachePath;
            Program.Online = savedOnline;
            Program.IsDeviceConnected = savedConnected;
            Program.CurrentDevice = savedDevice;
            Directory.Delete(root, true);
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string Line(string name, string key, string content, long size = -1)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(content);
            return "<ManifestLine><FileName>" + name + "</FileName><CheckCRC>true</CheckCRC><CheckSize>true</CheckSize><CheckDate>false</CheckDate>"
                + "<ForceDelete>false</ForceDelete><Rating>false</Rating><Feature><Code>TND</Code></Feature><Size>" + (size < 0 ? bytes.Length : size) + "</Size>"
                + "<CRC32>" + CRC.ComputeChecksum(bytes) + "</CRC32><MD5></MD5><Target>0</Target><VersionKey>" + key + "</VersionKey>"
                + "<InstallPath>\\Navi\\Data</InstallPath><LineAttributes>0</LineAttributes></ManifestLine>";
        }

        private static Manifest MakeManifest(string baseURL, params string[] lines)
        {
            return new Manifest("<ManifestModel><DID>D1</DID><BaseURL><string>" + baseURL + "</string></BaseURL><Lines>" + string.Concat(lines) + "</Lines></ManifestModel>");
        }

        private string Cached(string key, string content)
        {
            string folder = Path.Combine(Program.CachePath, "ComponentCache", "Component_0");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, key), content);
            return Path.Combine(folder, key);
        }

        private string OnDevice(string name, string content = null)
        {
            string path = Path.Combine(device.DeviceRoot, "Navi", "Data", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void GetComponentFilesFetchesOnlyWhatTheCacheLacks()
        {
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            List<string> requested = new List<string>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        lock (requested) requested.Add(context.Request.Url.AbsolutePath);
                        byte[] body = Encoding.ASCII.GetBytes("fetched " + context.Request.Url.AbsolutePath.Substring(7));
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            Program.Online = true;
            Cached("K1", "cached");
            try
            {
                long bytes;
                DocUtils.ControllerStatus status;
                bool isPrivate;
                DownLoader.GetComponentFiles(MakeManifest("http://127.0.0.1:" + port + "/files/", Line("a.txt", "K1", "cached"), Line("b.txt", "K2", "fetched K2")),
                    out bytes, out status, null, out isPrivate);

                Assert.Equal(DocUtils.ControllerStatus.DOWNLOAD_COMPLETE, status);
                // Mono's web client may send a GET again on a kept-alive connection: what counts is which files.
                Assert.Equal(new[] { "/files/K2" }, requested.Distinct());
                Assert.Equal("fetched K2", File.ReadAllText(Path.Combine(Program.CachePath, "ComponentCache", "Component_0", "K2")));
                Assert.Equal(10, bytes);
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void SynchronizeFilesCopiesWhatTheDeviceLacksAndSkipsTheSame()
        {
            Cached("K1", "same");
            Cached("K2", "new file");
            OnDevice("a.txt", "same");
            device.Manifest = MakeManifest("http://127.0.0.1/", Line("a.txt", "K1", "same"), Line("b.txt", "K2", "new file"));

            Assert.True(Synchronizer.SynchronizeFiles(device, false, true, null));

            Assert.Equal("new file", File.ReadAllText(OnDevice("b.txt")));
            Assert.Equal(1, Synchronizer.CurrentTransferFileCount);
            Assert.Equal(8, Synchronizer.TotalBytesCopied);
        }

        [Fact]
        public void SynchronizeFilesRefusesFilesLargerThanTheFreeSpace()
        {
            Cached("K3", "map");
            device.Manifest = MakeManifest("http://127.0.0.1/", Line("map.img", "K3", "map", 1L << 55));

            DALDENORDockException ex = Assert.Throws<DALDENORDockException>(() => Synchronizer.SynchronizeFiles(device, false, true, null));

            Assert.Contains("Insufficient Space", ex.Message);
            Assert.False(File.Exists(OnDevice("map.img")));
        }

        [Fact]
        public void CheckListsMissingWrongSizeAndWrongCrcFiles()
        {
            OnDevice("ok.txt", "good");
            OnDevice("size.txt", "too long");
            OnDevice("crc.txt", "bad!");
            string work = Path.Combine(root, "Work");
            Directory.CreateDirectory(work);
            FileChecker checker = new FileChecker(device) { WorkingDirectoryName = work };

            CorruptedFiles bad = checker.Check(MakeManifest("http://127.0.0.1/", Line("ok.txt", "KO", "good"), Line("missing.txt", "KM", "gone"),
                Line("size.txt", "KS", "short"), Line("crc.txt", "KC", "good")));

            Assert.Equal(new[] { "KC", "KM", "KS" }, bad.Keys.OrderBy(k => k).ToArray());
            Assert.False(checker.Cancelled);
        }

        [Fact]
        public void CheckStopsWhenAProgressHandlerCancels()
        {
            FileChecker checker = new FileChecker(device);
            bool raised = false;
            checker.userCancelled += delegate { raised = true; };
            checker.progressChanged += (sender, e) => ((CancelableProgressChangedEvent)e).Cancel = true;

            CorruptedFiles bad = checker.Check(MakeManifest("http://127.0.0.1/", Line("one.txt", "K1", "1"), Line("two.txt", "K2", "2")));

            Assert.True(checker.Cancelled);
            Assert.True(raised);
            Assert.Equal(new[] { "K1" }, bad.Keys.ToArray());
        }

        [Fact]
        public void RestoreUserDataPutsBackTheBackedUpUserFiles()
        {
            string truck = Path.Combine(device.RMUserDataPath, "Truck.db");
            Directory.CreateDirectory(device.RMUserDataPath);
            File.WriteAllText(truck, "trip 1");
            Assert.True(Synchronizer.BackUpUserData(device, true, null));
            File.WriteAllText(truck, "overwritten");

            Assert.Equal(DocUtils.ControllerStatus.SUCCESS, Synchronizer.RestoreUserData(device.CacheUserBackupPath, 0, false, device, null));

            Assert.Equal("trip 1", File.ReadAllText(truck));
        }

        [Fact]
        public void UploadLogDataSendsTheRecentLogsZipped()
        {
            string savedLogPath = Program.LogPath;
            Program.LogPath = Path.Combine(root, "Logs");
            Directory.CreateDirectory(Program.LogPath);
            File.WriteAllText(Path.Combine(Program.LogPath, "pritevik.log"), "today");
            File.WriteAllText(Path.Combine(Program.LogPath, "pritevik.log.1"), "long ago");
            File.SetLastWriteTime(Path.Combine(Program.LogPath, "pritevik.log.1"), DateTime.Today.AddDays(-10));
            LogService service = new LogService();
            string baseUrl = "http://127.0.0.1:" + FreePort() + "/";
            ServiceHost host = new ServiceHost(service, new Uri(baseUrl));
            host.AddServiceEndpoint(typeof(ISendLogAsStream), new BasicHttpBinding(), "sendlogasstream.svc");
            host.Open();
            // Mono's ServiceHost.Open leaves an ambient transaction on this thread, which SQLite would join.
            System.Transactions.Transaction.Current = null;
            Program.DevelopmentService = baseUrl + "eventprocessingservice.svc";
            try
            {
                Assert.True(DownLoader.UploadLogData(null, 3, DocUtils.ApplicationType.TND, "Dock logs for 1234", "1234"));

                Assert.True(service.Received.WaitOne(10000));
                Assert.Equal(new[] { "Dock/pritevik.log" }, service.Entries);
            }
            finally
            {
                Program.DevelopmentService = "";
                Program.LogPath = savedLogPath;
                host.Close();
            }
        }
    }
}
