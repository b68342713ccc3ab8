// Stand-in for the maker's web services, which cannot be had here: it hosts DockLib's own service
// contracts (event processing, map data, CSP, log upload) with ServiceHost and BasicHttpBinding on
// 127.0.0.1, and serves plain files, the trip login and the latest application info over HTTP under
// /files/. Answers are computed from the request, the shipped data folder and a writable state folder.
//
//   mono install/stubs/StandInServer.exe [--port N] [--data DIR] [--state DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using DockLib.EventProcessingService;
using EPS = DockLib.EventProcessingService;

namespace StandIn
{
    /// <summary>
    /// What the stand-in keeps between runs (state folder, records.xml).
    /// </summary>
    [DataContract(Namespace = "")]
    public class Records
    {
        [DataMember] public int LastDeviceId;
        [DataMember] public List<ProductModel> Devices = new List<ProductModel>();
        [DataMember] public Dictionary<string, LoginModel> Users = new Dictionary<string, LoginModel>();
        [DataMember] public Dictionary<string, WorkFlowStatusModel> WorkFlows = new Dictionary<string, WorkFlowStatusModel>();
        [DataMember] public Dictionary<string, int> Preferences = new Dictionary<string, int>();
        [DataMember] public List<string> SurveysDone = new List<string>();
        /// <summary>HD100 serial number to [paired device serial ("non720" for a phone), serial id].</summary>
        [DataMember] public Dictionary<string, string[]> Pairings = new Dictionary<string, string[]>();
    }

    public class StandInServer
    {
        public const int DefaultPort = 8731;

        readonly List<ServiceHost> hosts = new List<ServiceHost>();
        readonly Dictionary<string, bool> licenceFlags = new Dictionary<string, bool>();
        readonly object appending = new object();
        FileServer files;

        public int Port { get; private set; }
        public string DataDir { get; private set; }
        public string StateDir { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }

        /// <summary>Device records, users, work flow states, preferences, surveys and pairings; lock it to read.</summary>
        public Records Records { get; private set; }
        public readonly List<LogModel> LogEntries = new List<LogModel>();
        public readonly List<AnalyticsRecord> Analytics = new List<AnalyticsRecord>();
        /// <summary>Files saved in the state folder for DrariNo and POI uploads and sent logs.</summary>
        public readonly List<string> Uploads = new List<string>();

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string state = Path.Combine(Path.GetTempPath(), "pritevik-standin-state");
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--port" && value != null)
                    port = int.Parse(value);
                else if (args[i] == "--data" && value != null)
                    data = value;
                else if (args[i] == "--state" && value != null)
                    state = value;
                else
                {
                    Console.Error.WriteLine("usage: StandInServer.exe [--port N] [--data DIR] [--state DIR]");
                    return 2;
                }
            }
            new StandInServer().Start(port, data, state);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Opens every endpoint on its own thread: Mono's ServiceHost.Open leaves an ambient
        /// transaction on the thread that opens it, which would break SQLite on the caller's.
        /// </summary>
        public void Start(int port, string dataDir, string stateDir)
        {
            Port = port;
            DataDir = Path.GetFullPath(dataDir);
            StateDir = Path.GetFullPath(stateDir);
            Directory.CreateDirectory(StateDir);
            string saved = Path.Combine(StateDir, "records.xml");
            Records = File.Exists(saved) ? Load<Records>(saved) : new Records();

            Exception failure = null;
            Thread opener = new Thread(() =>
            {
                try
                {
                    Host(new EventProcessingStandIn(this), typeof(ICalvoRaServiceOperationContracts), "eventprocessingservice.svc");
                    Host(new MapDataStandIn(), typeof(DockLib.MapDataService.IMapDataService), "mapdataservice.svc");
                    Host(new CSPStandIn(this), typeof(DockLib.CSPReference.ICSPServiceOperationContracts), "cspservice.svc");
                    Host(new SendLogStandIn(this), typeof(DockLib.SendLogAsStream.ISendLogAsStream), "sendlogasstream.svc");
                    files = new FileServer(this);
                    files.Start();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            opener.Start();
            opener.Join();
            if (failure != null)
            {
                Stop();
                throw new InvalidOperationException("Stand-in server did not start on port " + port, failure);
            }
            Log("listening on " + BaseUrl + " (data " + DataDir + ", state " + StateDir + ")");
        }

        public void Stop()
        {
            foreach (ServiceHost host in hosts)
            {
                try { host.Close(); } catch (Exception) { host.Abort(); }
            }
            hosts.Clear();
            if (files != null)
                files.Stop();
            files = null;
        }

        /// <summary>
        /// Sets a purchase or activation flag (IsMapDownloadActivated, IsTrafficActivated,
        /// IsPredictiveTrafficActivated, IsAutoTrafficEligible, IsAutoLTMUEligible,
        /// MapDataDownloadActive, HD100RenewalActivated). Only tests call this; the flags are false otherwise and no file
        /// or switch sets them.
        /// </summary>
        public void SetLicenceFlag(string name, bool value)
        {
            lock (licenceFlags)
                licenceFlags[name] = value;
        }

        internal bool Flag(string name)
        {
            bool value;
            lock (licenceFlags)
                return licenceFlags.TryGetValue(name, out value) && value;
        }

        internal static bool IsLicenceFlag(string name)
        {
            return name.Contains("Activated") || name.Contains("Eligible") || name == "MapDataDownloadActive";
        }

        void Host(object service, Type contract, string path)
        {
            ServiceHost host = new ServiceHost(service, new Uri(BaseUrl + "/" + path));
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 20000000, MaxBufferSize = 20000000, HostNameComparisonMode = HostNameComparisonMode.Exact };
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            host.AddServiceEndpoint(contract, binding, "");
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().IncludeExceptionDetailInFaults = true;
            // Without the help page a plain GET (the program's connection probe) is answered at once.
            ServiceDebugBehavior debug = host.Description.Behaviors.Find<ServiceDebugBehavior>();
            if (debug != null)
                debug.HttpHelpPageEnabled = false;
            host.Open();
            hosts.Add(host);
        }

        #region State
        internal void Save()
        {
            lock (Records)
                Store(Path.Combine(StateDir, "records.xml"), Records);
        }

        internal static void Store<T>(string path, T value)
        {
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
        }

        static T Load<T>(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
        }

        /// <summary>Saves what a request uploaded into the state folder's uploads/ and lists it.</summary>
        internal string SaveUpload(string name, Action<Stream> write)
        {
            string folder = Path.Combine(StateDir, "uploads");
            Directory.CreateDirectory(folder);
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            string path = Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + name);
            using (FileStream stream = File.Create(path))
                write(stream);
            lock (Uploads)
                Uploads.Add(path);
            Log("saved " + path);
            return path;
        }

        internal void Append(string file, string line)
        {
            lock (appending)
                File.AppendAllText(Path.Combine(StateDir, file), line + Environment.NewLine);
        }

        internal ProductModel DeviceByToken(EPS.RequestHeader header)
        {
            if (header == null || string.IsNullOrEmpty(header.SecurityTokenKey))
                return null;
            lock (Records)
                return Records.Devices.Find(d => d.SecurityTokenKey == header.SecurityTokenKey);
        }
        #endregion

        #region Data
        /// <summary>The rows of a data file, fields split at '|'; blank lines and '#' lines are skipped.</summary>
        internal List<string[]> Rows(string file)
        {
            string path = Path.Combine(DataDir, file);
            if (!File.Exists(path))
                return new List<string[]>();
            return File.ReadAllLines(path).Where(l => l.Trim() != "" && !l.TrimStart().StartsWith("#"))
                .Select(l => l.Split('|').Select(f => Expand(f.Trim())).ToArray()).ToList();
        }

        /// <summary>Name=Value lines of a data file.</summary>
        internal Dictionary<string, string> Settings(string file)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            foreach (string[] row in Rows(file))
            {
                int eq = row[0].IndexOf('=');
                if (eq > 0)
                    settings[row[0].Substring(0, eq).Trim()] = string.Join("|", row).Substring(eq + 1).Trim();
            }
            return settings;
        }

        internal string Setting(string name)
        {
            string value;
            return Settings("service.txt").TryGetValue(name, out value) ? value : null;
        }

        internal string Expand(string text)
        {
            return text.Replace("{base}", BaseUrl);
        }

        /// <summary>A file below the data folder, or null when the path leaves it or names none.</summary>
        internal string DataFile(string relative)
        {
            string path = Path.GetFullPath(Path.Combine(DataDir, relative));
            return path.StartsWith(DataDir + Path.DirectorySeparatorChar) && File.Exists(path) ? path : null;
        }

        /// <summary>
        /// Manifest lines for the files of a data folder (components/ and purchased/:
        /// TARGET/INSTALLPATH/FILE; client/: INSTALLPATH/FILE). The version key names the file and its
        /// CRC, so a changed file gets a new key; the files are served at /files/updates/KEY.
        /// </summary>
        internal List<ManifestLine> ManifestLines(string folder)
        {
            List<ManifestLine> lines = new List<ManifestLine>();
            string root = Path.Combine(DataDir, folder);
            if (!Directory.Exists(root))
                return lines;
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string relative = file.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                int target = 0;
                string installed = relative;
                if (folder != "client")
                {
                    int slash = relative.IndexOf('/');
                    if (slash < 0 || !int.TryParse(relative.Substring(0, slash), out target))
                        continue;
                    installed = relative.Substring(slash + 1);
                }
                uint crc = DockLib.CRC.ComputeChecksum(file);
                string md5;
                using (var hash = System.Security.Cryptography.MD5.Create())
                using (FileStream stream = File.OpenRead(file))
                    md5 = BitConverter.ToString(hash.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                lines.Add(new ManifestLine
                {
                    FileName = Path.GetFileName(installed),
                    InstallPath = installed.Contains('/') ? installed.Substring(0, installed.LastIndexOf('/')) : "",
                    Target = target,
                    Size = new FileInfo(file).Length,
                    CRC32 = crc,
                    MD5 = md5,
                    VersionKey = folder + "_" + relative.Replace('/', '_') + "." + crc.ToString("x8"),
                    CheckCRC = true,
                    CheckSize = true
                });
            }
            return lines;
        }

        /// <summary>The data file behind a version key of any manifest, or null.</summary>
        internal string UpdateFile(string versionKey)
        {
            foreach (string folder in new[] { "components", "purchased", "client" })
                foreach (ManifestLine line in ManifestLines(folder))
                    if (line.VersionKey == versionKey)
                        return DataFile(Path.Combine(folder, folder == "client" ? "" : line.Target.ToString(), line.InstallPath, line.FileName));
            return null;
        }
        #endregion

        internal static void Log(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
        }
    }
}
