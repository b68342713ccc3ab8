using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using Gtk;
using DockLib.EventProcessingService;

namespace DockLib
{
    /// <summary>
    /// Fetches manifest files from the server into the caches and sends the device's user data
    /// and the logs to it. One download runs at a time; the counters describe the current one.
    /// </summary>
    public static class DownLoader
    {
        #region Fields
        static public SetBaseProgressBarMessage DisplayProgressMessage = null;
        static public SetBaseProgressBarTitle DisplayProgressTitle = null;
        static public SetBaseProgressBar DisplayProgress = null;
        static public EnableBaseProgressBar DisplayProgressBar = null;

        public static string LastError = "";
        public static int CurrentDownloadFileCount = 0;
        public static int TotalFiles = 0;
        public static string currentDownloadUpdateFileName = "";

        private const uint ES_CONTINUOUS = 0x80000000;
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);
        #endregion

        #region Server
        /// <summary>
        /// True when the configured service address answers at all, even with an error status.
        /// </summary>
        public static bool HaveInternetConnection()
        {
            try
            {
                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(proxy.Endpoint.Address.Uri);
                proxy.Abort();
                request.Timeout = 10000;
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                    return false;
                ex.Response.Close();
                return true;
            }
            catch (Exception ex)
            {
                Program.Log.Debug("No connection to the server: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The server reports an empty status while it is up.
        /// </summary>
        public static bool ServerHasHeartBeat()
        {
            try
            {
                return String.IsNullOrEmpty(DocUtils.GetServiceProxy().GetServerStatus());
            }
            catch (Exception ex)
            {
                Program.Log.Warn("Server heartbeat failed: " + ex.Message);
                return false;
            }
        }

        private static RequestHeader Header()
        {
            RequestHeader header = new RequestHeader();
            header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
            header.OS = Program.OS;
            return header;
        }

        /// <summary>
        /// Bytes per second of fetching the given address; 500000 when it cannot be measured.
        /// </summary>
        public static long BPS(string url)
        {
            try
            {
                long bps = new DownloadSpeed(url).BPS;
                return bps > 0 ? bps : DocUtils.DEFAULT_DOWNLOAD_BYTES_PER_SECOND;
            }
            catch (Exception ex)
            {
                Program.Log.Warn("Download speed not measured: " + ex.Message);
                return DocUtils.DEFAULT_DOWNLOAD_BYTES_PER_SECOND;
            }
        }

        /// <summary>
        /// The dock release the web services offer: a flat JSON object with Version and URL.
        /// </summary>
        public static ApplicationInfo GetLatestApplicationInfo()
        {
            Dictionary<string, string> info = JSON.Parse(HTTPUtil.DecodeToString(HTTPUtil.DoGet(Program.WebServicesURL + "/GetLatestApplicationInfo")));
            if (info == null || !info.ContainsKey("Version"))
                throw new DALDENORDockException("No application info from " + HTTPUtil.CallString);
            return new ApplicationInfo(info["Version"], info.ContainsKey("URL") ? info["URL"] : "");
        }
        #endregion

        #region Power
        public static void CheckDoNotHibernate()
        {
            if (Program.IsWindows)
                SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED);
        }

        public static void ResetThreadExecutionState()
        {
            if (Program.IsWindows)
                SetThreadExecutionState(ES_CONTINUOUS);
        }
        #endregion

        #region Downloads
        public static void Reset()
        {
            LastError = "";
            CurrentDownloadFileCount = 0;
            TotalFiles = 0;
            currentDownloadUpdateFileName = "";
        }

        /// <summary>
        /// Size of the manifest files the component cache lacks; the stored total needs
        /// recalculating when it differs.
        /// </summary>
        public static void GetComponentFilesSize(Manifest manifest, out long totalSize, out DocUtils.ControllerStatus status, out bool recalculateTotalSize)
        {
            int numFiles;
            bool isAnyFileAvailable;
            totalSize = manifest.Components.DownloadSize(out numFiles, out isAnyFileAvailable);
            status = isAnyFileAvailable ? DocUtils.ControllerStatus.isUpdateInProgress : DocUtils.ControllerStatus.DOWNLOAD_COMPLETE;
            recalculateTotalSize = totalSize != Program.TotalUpdateFileSize;
        }

        /// <summary>
        /// Fills the component cache; isPrivateFileDownload tells whether POI rating files came.
        /// </summary>
        public static void GetComponentFiles(Manifest manifest, out long bytesDownloaded, out DocUtils.ControllerStatus status, ThreadNotify threadNotify, out bool isPrivateFileDownload)
        {
            bool isAnyFileAvailable;
            status = DownloadFiles(manifest, null, threadNotify, out bytesDownloaded, out isAnyFileAvailable, out isPrivateFileDownload);
        }

        /// <summary>
        /// Fills the client cache, which the launcher installs from once its manifest.xml is there.
        /// </summary>
        public static void GetClientFiles(Manifest manifest, out long bytesDownloaded, out DocUtils.ControllerStatus status, out bool isAnyFileAvailable)
        {
            bool isRatingFile;
            status = DownloadFiles(manifest, Program.CachePath + Path.DirectorySeparatorChar + "ClientCache", null, out bytesDownloaded, out isAnyFileAvailable, out isRatingFile);
        }

        /// <summary>
        /// Downloads each file the folder lacks or holds stale (by its version key, from its
        /// component's BaseURL) into the given folder, or the component's cache folder when null.
        /// </summary>
        private static DocUtils.ControllerStatus DownloadFiles(Manifest manifest, string folder, ThreadNotify threadNotify, out long bytesDownloaded, out bool isAnyFileAvailable, out bool isRatingFile)
        {
            bytesDownloaded = 0;
            isRatingFile = false;
            Reset();
            Dictionary<string, string> paths = new Dictionary<string, string>();
            List<List<FileSpec>> queues = new List<List<FileSpec>>();
            long totalBytes = 0;
            // the update page shows the files checked against the cache until the first one downloads
            Synchronizer.TotalValidatingFileCount = manifest.Components.FileCount;
            foreach (Component comp in manifest.Components)
            {
                string compFolder = folder ?? comp.SourceFolderPath;
                Directory.CreateDirectory(compFolder);
                List<FileSpec> queue = new List<FileSpec>();
                foreach (FileSpec file in comp.Files)
                {
                    if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                        continue;
                    Synchronizer.ValidatingFileCount++;
                    if (file.IsForceDeleteRequired || paths.ContainsKey(file.VersionKey) || file.IsSame(compFolder, false))
                        continue;
                    paths.Add(file.VersionKey, compFolder + Path.DirectorySeparatorChar + file.VersionKey);
                    queue.Add(file);
                    totalBytes += file.Size;
                    isRatingFile |= file.IsPOIRatingFile;
                }
                queues.Add(queue);
                TotalFiles += queue.Count;
            }
            isAnyFileAvailable = TotalFiles > 0;
            // the update page's time left counts down from the device download's total
            if (folder == null)
                Program.TotalUpdateFileSize = totalBytes;
            if (!isAnyFileAvailable)
                return DocUtils.ControllerStatus.DOWNLOAD_COMPLETE;
            if (!Program.Online)
            {
                LastError = "Not online";
                return DocUtils.ControllerStatus.FAILED;
            }

            long doneBytes = 0;
            try
            {
                if (DisplayProgressBar != null) DisplayProgressBar(true);
                if (DisplayProgressTitle != null) DisplayProgressTitle(Languages.GetString("DownloadingUpdate"));
                // HTTPUtil's downloads move the byte counters and measure Program.DownloadBPS, which the update page reads
                HTTPUtil.SetTotalBytes(totalBytes);
                HTTPUtil.DownloaderThreadNotify = threadNotify;
                for (int i = 0; i < queues.Count; i++)
                    foreach (FileSpec file in queues[i])
                    {
                        CurrentDownloadFileCount++;
                        currentDownloadUpdateFileName = file.Name;
                        if (DisplayProgressMessage != null) DisplayProgressMessage(Languages.GetString("FileDownload"), file.Name);
                        HTTPUtil.DownloadFileAsync(manifest.Components[i].BaseURL + file.VersionKey, paths[file.VersionKey]);
                        while (HTTPUtil.Active)
                        {
                            if (!Program.Online)
                                HTTPUtil.CancelAsync();
                            if (DisplayProgress != null && totalBytes > 0) DisplayProgress((double)HTTPUtil.GetTotalCompletedBytes() / totalBytes);
                            System.Threading.Thread.Sleep(100);
                        }
                        if (HTTPUtil.Canceled || HTTPUtil.AsyncError != null)
                        {
                            LastError = "Download failed: " + file.Name + (HTTPUtil.AsyncError != null ? " " + HTTPUtil.AsyncError.Message : "");
                            return DocUtils.ControllerStatus.FAILED;
                        }
                        if (!file.IsSame(Path.GetDirectoryName(paths[file.VersionKey]), false))
                        {
                            LastError = "Downloaded " + file.Name + " differs: " + file.DifferenceCause;
                            return DocUtils.ControllerStatus.FAILED;
                        }
                        doneBytes += file.Size;
                    }
                return DocUtils.ControllerStatus.DOWNLOAD_COMPLETE;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                Program.Log.Error("Download failed: " + DALDENORDockException.GetFullDescription(ex));
                return DocUtils.ControllerStatus.FAILED;
            }
            finally
            {
                // a download whose caller was aborted (the user's Cancel) stops
                if (HTTPUtil.Active)
                    HTTPUtil.CancelAsync();
                HTTPUtil.DownloaderThreadNotify = null;
                bytesDownloaded = doneBytes;
                if (DisplayProgressBar != null) DisplayProgressBar(false);
            }
        }

        /// <summary>
        /// Text of the release notes file the manifest lists, fetched into the component cache
        /// when missing; "" when there is none.
        /// </summary>
        public static string GetReleaseNotes(Manifest manifest)
        {
            if (manifest == null)
                return "";
            foreach (Component comp in manifest.Components)
                foreach (FileSpec file in comp.Files)
                {
                    if (!file.Name.ToLower().Contains("releasenotes"))
                        continue;
                    string path = comp.FilePath(file.VersionKey);
                    if (!file.IsSame(comp.SourceFolderPath, false) && Program.Online)
                    {
                        Directory.CreateDirectory(comp.SourceFolderPath);
                        HTTPUtil.DownloadFile(comp.BaseURL + file.VersionKey, path);
                    }
                    return File.Exists(path) ? File.ReadAllText(path) : "";
                }
            return "";
        }
        #endregion

        #region DrariNo
        public static void DownloadDrariNoCategories()
        {
            try
            {
                DrariNoRequest request = new DrariNoRequest();
                request.Header = Header();
                DrariNoResponse response = DocUtils.GetServiceProxy().GetDrariNoCategories(request);
                if (response != null && response.NewCategoryList != null)
                    Program.DrariNoCategories = response.NewCategoryList;
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to download DrariNo categories: " + DALDENORDockException.GetFullDescription(ex));
            }
        }

        /// <summary>
        /// The server's category ID for a title it did not list yet (0 when unknown); its answer
        /// also refreshes the category list.
        /// </summary>
        public static int DownloadNewDrariNoCategory(string title)
        {
            try
            {
                DrariNoRequest request = new DrariNoRequest();
                request.Header = Header();
                request.PassCategory = title;
                DrariNoResponse response = DocUtils.GetServiceProxy().GetCurrentDrariNoCategory(request);
                if (response.NewCategoryList != null)
                    Program.DrariNoCategories = response.NewCategoryList;
                return response.ConvertedCategory;
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to download DrariNo category " + title + ": " + DALDENORDockException.GetFullDescription(ex));
                return 0;
            }
        }
        #endregion

        #region Uploads
        /// <summary>
        /// Sends every DrariNo database marked ready in the device's upload folder and removes each
        /// one the server accepted. Failures are thrown.
        /// </summary>
        public static void UploadUserData(RMDevice device, DocUtils.ApplicationType appType, ThreadNotify threadNotify)
        {
            if (!Directory.Exists(device.CacheUploadPath))
                return;
            CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
            // Only databases the DrariNo window marked Ready_ are sent; the others are still being edited.
            foreach (string file in Directory.GetFiles(device.CacheUploadPath, "Ready_*"))
            {
                DrariNoRequest request = new DrariNoRequest();
                request.Header = Header();
                request.DrariNoModel = new DrariNoModel();
                request.DrariNoModel.DeviceID = device.DeviceID;
                request.DrariNoModel.UserEmail = Program.UserEmail;
                request.DrariNoModel.IncrementalMD5 = Program.IncrementalMD5;
                request.DrariNoModel.Records = ReadDrariNoRecords(file);
                DrariNoResponse response = proxy.UploadDrariNo(request);
                if (response == null || response.ResponseHeader == null || response.ResponseHeader.Status != StatusEnumStatus.Success)
                    throw new DALDENORDockException("The server refused the user data " + file);
                File.Delete(file);
                Program.Log.Info("Uploaded user data " + file + " of " + device.DeviceID + " (" + appType + ")");
                if (threadNotify != null)
                    threadNotify.WakeupMain();
            }
        }

        /// <summary>
        /// One record per row of the drarino table; each column fills the record member of its name.
        /// </summary>
        private static List<DrariNoRecord> ReadDrariNoRecords(string file)
        {
            List<DrariNoRecord> records = new List<DrariNoRecord>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True"))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM drarino", conn))
                using (SQLiteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        DrariNoRecord record = new DrariNoRecord();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo member = typeof(DrariNoRecord).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                            if (member != null && member.CanWrite && !reader.IsDBNull(i))
                                member.SetValue(record, Convert.ChangeType(reader.GetValue(i), member.PropertyType), null);
                        }
                        records.Add(record);
                    }
            }
            return records;
        }

        /// <summary>
        /// Zips the dock logs written in the last days, with the newest device log backup, and
        /// sends them through the log service.
        /// </summary>
        public static bool UploadLogData(RMDevice device, int days, DocUtils.ApplicationType appType, string comments, string representativeCode)
        {
            string name = representativeCode + "_" + appType + "_" + Synchronizer.FileTimeStamp() + ".zip";
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            string zipPath = Path.Combine(Path.GetTempPath(), name);
            try
            {
                using (ZipArchive zip = new ZipArchive(new FileStream(zipPath, FileMode.Create), ZipArchiveMode.Create))
                {
                    AddLogs(zip, Program.LogPath, "Dock", DateTime.Today.AddDays(-days));
                    if (device != null)
                        AddLogs(zip, Synchronizer.GetLatestUserBackup(device.CacheBackupPath + Path.DirectorySeparatorChar + "Logs"), "Device", DateTime.MinValue);
                }
                using (FileStream data = File.OpenRead(zipPath))
                {
                    SendLogAsStream.SendLogAsStreamClient client = DocUtils.GetSendLogAsStreamServiceProxy();
                    client.SendLogsAsStream(comments, Path.GetFileName(zipPath), "", device != null ? device.SerialNumber : Program.SerialNumber, device != null ? device.USN : "", data);
                    client.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to upload logs: " + DALDENORDockException.GetFullDescription(ex));
                return false;
            }
            finally
            {
                File.Delete(zipPath);
            }
        }

        private static void AddLogs(ZipArchive zip, string folder, string entryFolder, DateTime since)
        {
            if (String.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (File.GetLastWriteTime(file) < since)
                    continue;
                using (Stream entry = zip.CreateEntry(entryFolder + "/" + file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/')).Open())
                using (FileStream log = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    log.CopyTo(entry);
            }
        }
        #endregion
    }
}
