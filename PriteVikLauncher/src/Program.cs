/*
 * Launches the main executable after applying any cached update described by an XML manifest. Main
 * works out whether it runs on Windows and where the app data folder is, then sets up log4net. It
 * handles the "-auto" and "/restart" arguments and calls DoCheckForUpdates up to three times
 * before starting the process. DoCheckForUpdates reads the manifest from the cache, checks that
 * every listed file is present, and confirms each path stays inside its folder through
 * IsInsideFolder. It then copies the files into the working directory. IsWindows must be set in
 * Main first, because AppDataPath and IsInsideFolder both depend on it.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Threading;
using log4net;

namespace PriteVikLauncher
{
    class Program
    {
        #region Fields
        /// <summary>
        /// Supplies ManifestFilePath, the subfolder under the cache, and ManifestFileName, the
        /// manifest's file name.
        /// </summary>
        static readonly NameValueCollection appSettings = ConfigurationManager.AppSettings;
        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));
        #endregion

        #region Properties
        private static bool UpdatesAvailable { get; set; }
        protected static string CachePath { get; set; }
        /// <summary>
        /// Set at the start of Main; it chooses the app data folder and makes IsInsideFolder
        /// compare without case on Windows.
        /// </summary>
        protected static bool IsWindows { get; set; }
        /// <summary>
        /// Filled in Main by the same rules as AppDataPath; DoCheckForUpdates uses this field,
        /// while LogPath uses the property.
        /// </summary>
        private static string appDataPath = "";
        protected static string AppDataPath
        {
            get
            {
                if (IsWindows)
                {
                    // A major OS version of 6 selects the per-user local app data folder; any
                    // other Windows version uses the all-users common folder.
                    if (Environment.OSVersion.Version.Major == 6)
                    {
                        return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PriteVik";
                    }
                    else
                    {
                        return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "PriteVik";
                    }
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/PriteVik";
                }
            }
        }
        protected static string LogPath
        {
            get
            {
                // Holds the launcher's own log file and is the folder that DeleteOldLogFiles
                // scans.
                return AppDataPath + Path.DirectorySeparatorChar + "Logs";
            }
        }
        #endregion
        #region Private Variables
        readonly StringBuilder updateStatement = new StringBuilder(string.Empty);
        #endregion

        #region Main Method
        static void Main(string[] args)
        {
            // Created outside the try so the catch block can still call Start on it.
            var process = new Process();
            try
            {
                // A platform name such as Win32NT contains "Win", so the Windows branch covers
                // each Win* platform value.
                if (Environment.OSVersion.ToString().Contains("Microsoft") || Environment.OSVersion.Platform.ToString().Contains("Win"))
                {
                    IsWindows = true;
                }
                else
                {
                    IsWindows = false;
                }
                if (IsWindows)
                {
                    if (Environment.OSVersion.Version.Major == 6)
                    {
                        appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PriteVik";
                    }
                    else
                    {
                        appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + "PriteVik";
                    }
                }
                else
                {
                    appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/PriteVik";
                }
                // Set before Configure, so the property already exists when the log4net
                // configuration is applied.
                log4net.GlobalContext.Properties["LogName"] = LogPath + Path.DirectorySeparatorChar + "priteviklauncher.log";
                log4net.Config.XmlConfigurator.Configure();
                // A fixed en-US culture keeps the log timestamps in the same format whatever the
                // machine's locale.
                var currentCult = new CultureInfo("en-US");
                Log.Info("PriteVikLauncher started at " + DateTime.Now.ToString(currentCult));
                Thread.Sleep(1000);
                process.StartInfo.FileName = "PriteVik.exe";
                // Matches only when "-auto" is the single argument; the app then gets the same
                // flag and starts with a hidden window.
                if (args != null && args.Length == 1 && args[0].Equals("-auto"))
                {
                    process.StartInfo.Arguments = "-auto";
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                // Expects exactly two arguments: "/restart" followed by the id of the process to
                // wait for.
                if (args != null && args.Length == 2 && args[0].Equals("/restart"))
                {
                    try
                    {
                        // Waits up to ten seconds for the earlier instance whose id was passed in,
                        // then force-kills every remaining PriteVik process so its files can be
                        // replaced; any failure here, such as a non-numeric id or an already-ended
                        // process, is ignored.
                        var proc = Process.GetProcessById(Convert.ToInt32(args[1]));
                        proc.WaitForExit(10000);
                        KillRunningProcess();
                    }
                    catch (Exception)
                    {
                    }

                    // Runs even when the wait or the kill above failed.
                    Thread.Sleep(2000);
                }
                // Stops at the first true result. After three false results the app is still
                // started, just without the update.
                for (int i = 0; i < 3; i++)
                {
                    if (DoCheckForUpdates())
                        break;
                }
                Log.Info("Starting PriteVikLauncher at " + DateTime.Now.ToString(currentCult));
                process.Start();
            }
            catch (Exception ex)
            {
                // The catch also calls Start, so a failure during setup or the update step still
                // launches the app.
                Log.Info("Error occurred while launching the application. " + ex.Message);
                process.Start();
            }

        }

        #endregion

        #region Check For Update
        /// <summary>
        /// Returns true when no manifest exists or when the copying finished. Returns false when a
        /// cached file is missing or any step throws.
        /// </summary>
        private static bool DoCheckForUpdates()
        {
            bool returnvalue = false;
            try
            {

                var currentCult = new CultureInfo("en-US");
                Log.Info("Checking for Updates at " + DateTime.Now.ToString(currentCult));
                if (!Directory.Exists(appDataPath))
                {
                    Directory.CreateDirectory(appDataPath);
                }
                CachePath = appDataPath + Path.DirectorySeparatorChar + "Cache";
                string manifestPath = appSettings["ManifestFilePath"];
                string manifestFileName = appSettings["ManifestFileName"];
                // The trailing separator lets a version key be appended directly; for example, a
                // cache of /d/Cache and a setting of "upd" give /d/Cache/upd/.
                manifestPath = CachePath + Path.DirectorySeparatorChar + manifestPath + Path.DirectorySeparatorChar;
                // Set before the manifest check, so an absent manifest counts as success and the
                // retry loop in Main stops.
                returnvalue = true;
                if (!File.Exists(manifestPath + manifestFileName))
                {
                    Thread.Sleep(200);
                    return returnvalue;
                }

                UpdatesAvailable = true;

                XDocument xMan;
                // Passing true lets the reader detect the encoding from a byte order mark. The
                // using block closes the file before any copying starts.
                using (var reader = new StreamReader(manifestPath + manifestFileName, true))
                {
                    xMan = XDocument.Load(reader);
                }
                // This is a deferred query, so both loops below walk the document again. Each
                // Lines element yields its ManifestLine descendants.
                var ManifestLines = xMan.Descendants("Lines").Select(componentList => new { Children = componentList.Descendants("ManifestLine") });
                var allFilesPresent = true;
                foreach (var aComponent in ManifestLines)
                {
                    foreach (var item in aComponent.Children)
                    {
                        // A missing VersionKey element makes Element return null, and the Value
                        // access then throws; the catch turns that into false.
                        var versionKey = item.Element("VersionKey").Value;
                        var path = manifestPath + versionKey;

                        if (allFilesPresent)
                        {
                            // Once one entry's file is missing, the next iteration takes the else
                            // branch and leaves the inner loop; the outer loop keeps going, but
                            // allFilesPresent stays false.
                            allFilesPresent = allFilesPresent && (File.Exists(path));
                        }
                        else
                        {
                            allFilesPresent = false;
                            break;
                        }
                    }
                }
                // All or nothing: no file is touched unless every cached file listed is present.
                if (!allFilesPresent)
                {
                    return false;
                }
                foreach (var aComponent in ManifestLines)
                {
                    foreach (var item in aComponent.Children)
                    {
                        returnvalue = false;
                        // Create Target Folder and copy

                        var componentPath = item.Element("InstallPath").Value;
                        var componentName = item.Element("FileName").Value;
                        var versionKey = item.Element("VersionKey").Value;
                        var sourcePath = manifestPath + versionKey;

                        // For example, InstallPath "bin" and FileName "a.dll" give <working
                        // dir>/bin/a.dll.
                        var finalPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar + componentPath + Path.DirectorySeparatorChar + componentName;

                        // An entry such as InstallPath "../x" resolves outside the working
                        // directory and throws. The throw leads to a false return, and entries
                        // already copied stay in place.
                        if (!IsInsideFolder(Environment.CurrentDirectory, finalPath)
                            || !IsInsideFolder(Environment.CurrentDirectory, Environment.CurrentDirectory + Path.DirectorySeparatorChar + componentPath)
                            || !IsInsideFolder(manifestPath, sourcePath))
                        {
                            throw new InvalidDataException("Manifest entry " + componentName + " points outside its folder.");
                        }

                        if (File.Exists(finalPath))
                        {
                            // Clearing the attributes lets a read-only target be deleted. The
                            // delete is needed because File.Copy without overwrite throws when the
                            // target exists.
                            File.SetAttributes(finalPath, FileAttributes.Normal);
                            File.Delete(finalPath);
                        }
                        if (!Directory.Exists(Environment.CurrentDirectory + Path.DirectorySeparatorChar + componentPath))
                        {
                            Directory.CreateDirectory(Environment.CurrentDirectory + Path.DirectorySeparatorChar + componentPath);
                        }
                        File.Copy(sourcePath, finalPath);
                        returnvalue = true;
                    }
                }

                if (UpdatesAvailable)
                {
                    UpdatesAvailable = false;
                }

                Thread.Sleep(200);
            }
            catch (Exception ex)
            {
                Log.Info("Error occurred while looking for updates - " + ex.Message);
                returnvalue = false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Both paths are made absolute and given exactly one trailing separator, so /app/bin is
        /// inside /app but /app2 is not. Equal paths count as inside.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string candidatePath)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            var root = Path.GetFullPath(basePath).TrimEnd(separators) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(candidatePath).TrimEnd(separators) + Path.DirectorySeparatorChar;
            var comparison = IsWindows ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return full.StartsWith(root, comparison);
        }
        #endregion

        #region Kill Process
        /// <summary>
        /// GetProcessesByName matches the exact name, so the launcher's own process is not
        /// included. Each process is killed again every 200 ms until it reports that it has exited.
        /// </summary>
        private static void KillRunningProcess()
        {
            Log.Info("Inside KillRunningProcess. ");
            var allProcs = Process.GetProcessesByName("PriteVik");
            foreach (var proc in allProcs)
            {
                while (!proc.HasExited)
                {
                    Log.Info("Killing Process " + proc.ProcessName);
                    proc.Kill();
                    Thread.Sleep(200);
                }
            }
        }
        #endregion

        #region Delete LogFiles
        /// <summary>
        /// Deletes launcher log files, including rolled ones matching the prefix, whose last write
        /// was more than 200 days ago. The first exception ends the scan and logs the file in
        /// progress, or an empty name if listing failed.
        /// </summary>
        private static void DeleteOldLogFiles()
        {
            string fn = "";
            try
            {
                string[] LogFiles = Directory.GetFiles(LogPath, "priteviklauncher.*");
                foreach (string filename in LogFiles)
                {
                    fn = filename;
                    // Counts whole days from today's midnight, so a file written exactly 200 days
                    // ago is kept.
                    var diffInDays = DateTime.Today.Subtract(File.GetLastWriteTime(filename)).Days;
                    if (diffInDays > 200)
                    {
                        File.Delete(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error Deleting Old Log File " + fn + ": " + ex.Message);
            }
        }
        #endregion
    }
}
