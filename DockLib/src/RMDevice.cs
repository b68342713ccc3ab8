using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DockLib
{
    /// <summary>
    /// A device found on a removable drive (or known from its cache folder). Its identity comes
    /// from the ID file at the drive root, a "Key=Value" text file (see README, Device layout);
    /// a copy is kept in the cache folder DeviceCache_&lt;DeviceID&gt;.
    /// </summary>
    public class RMDevice
    {
        #region Constants
        public const string DeviceInfoFileName = "DeviceInfo";
        #endregion

        #region Private Variables
        private Dictionary<string, string> m_Info = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private DocUtils.ApplicationType m_AppType = DocUtils.ApplicationType.NONE;
        private string m_IDFileName;
        private string m_DriveLetter = "";
        private string m_SDDriveLetter = "";
        #endregion

        #region Constructors
        public RMDevice()
        {
        }

        public RMDevice(string DID)
        {
            m_Info["DID"] = DID;
        }
        #endregion

        #region Identity
        private string Info(string key)
        {
            string value;
            return m_Info.TryGetValue(key, out value) ? value : null;
        }

        public string DID { get { return Info("DID"); } }
        public string SDID { get { return Info("SDID"); } }
        /// <summary>
        /// The cache key: the SDID, or the DID for devices without one.
        /// </summary>
        public string DeviceID { get { return String.IsNullOrEmpty(SDID) ? DID : SDID; } }
        public string DSN { get { return Info("DSN"); } }
        public string USN { get { return Info("USN"); } }
        public string UUID { get { return Info("UUID"); } }
        public string ProductID { get { return Info("ProductID"); } }
        public string VendorID { get { return Info("VendorID"); } }
        public string KERNEL { get { return Info("KERNEL") ?? ""; } }
        public string VNC { get { return Info("VNC") ?? ""; } }
        public string SSIDPASS { get { return Info("SSIDPASS"); } }
        public string FirstUseLocation { get { return Info("FirstUseLocation"); } }
        public string SerialNumber
        {
            get { return Info("SerialNumber") ?? ""; }
            set { m_Info["SerialNumber"] = value; }
        }
        public string SWVER
        {
            get { return Info("SWVER") ?? ""; }
            set { m_Info["SWVER"] = value; }
        }
        public string MapDataVersion
        {
            get { return Info("MapDataVersion") ?? ""; }
            set { m_Info["MapDataVersion"] = value; }
        }
        public DateTime FirstUseDate
        {
            get
            {
                DateTime date;
                if (DateTime.TryParse(Info("FirstUseDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date;
                return DateTime.MinValue;
            }
        }
        public string Name { get; set; }
        public Manifest Manifest { get; set; }
        public RMDeviceType Type
        {
            get
            {
                if (String.IsNullOrEmpty(ProductID))
                    return RMDeviceType.Unknown;
                return RMDeviceType.FindByProduct(ProductID, VendorID);
            }
        }
        public bool RequiresSDCardforMapUpdate { get; set; }
        public bool SDCardforMapsReady { get; set; }
        #endregion

        #region Drives and paths
        public string DriveLetter { get { return m_DriveLetter; } }
        public string SDDriveLetter { get { return m_SDDriveLetter; } }
        public string DriveSDCard { get; set; }

        /// <summary>
        /// "E" gives "E:\" on Windows; elsewhere a drive is its mount folder ending in "/".
        /// </summary>
        public static string DriveRoot(string drive)
        {
            if (String.IsNullOrEmpty(drive))
                return "";
            return Program.IsWindows ? drive + ":" + Path.DirectorySeparatorChar : drive;
        }

        public string DeviceRoot { get { return DriveRoot(m_DriveLetter); } }
        public string SDDeviceRoot { get { return DriveRoot(m_SDDriveLetter); } }

        public bool AssignDrive(string drive)
        {
            string idFile = DriveRoot(drive) + IDFileName(m_AppType);
            string driveDID;
            if (!File.Exists(idFile) || !ReadInfoFile(idFile).TryGetValue("DID", out driveDID) || driveDID != DID)
                return false;
            m_DriveLetter = drive;
            return true;
        }

        public void AssignSDDrive(string drive)
        {
            m_SDDriveLetter = drive;
        }

        public void ClearDriveAssignment()
        {
            m_DriveLetter = "";
            m_SDDriveLetter = "";
            DriveSDCard = null;
        }

        /// <summary>
        /// Full path on the device: SD card files, and map files of devices whose maps live on
        /// the card, go below the card's root (the device root while no card is assigned).
        /// </summary>
        public string DevicePath(string relPath, int target)
        {
            bool onCard = target == Program.SDDrive || (target == Program.MapDrive && (Type.RequiresSDCard || RequiresSDCardforMapUpdate));
            string root = onCard && SDDeviceRoot != "" ? SDDeviceRoot : DeviceRoot;
            return root + relPath;
        }

        public string MapDevicePath(string installPath, int target)
        {
            return DevicePath(installPath, target);
        }

        public string MapDevicePath(int target, string installPath, string fileName)
        {
            return Path.Combine(DevicePath(installPath, target), fileName);
        }

        /// <summary>
        /// The RM folder with Truck.db, Fuel.db and the DrariNo database; on the card for devices
        /// that need one.
        /// </summary>
        public string RMUserDataPath
        {
            get { return (Type.RequiresSDCard && SDDeviceRoot != "" ? SDDeviceRoot : DeviceRoot) + "RM"; }
        }

        private static string Sep { get { return Path.DirectorySeparatorChar.ToString(); } }
        public string CacheRoot { get { return Program.CachePath + Sep + "DeviceCache_" + DeviceID; } }
        public string CacheBackupPath { get { return CacheRoot + Sep + "Backups"; } }
        public string CacheUserBackupPath { get { return CacheBackupPath + Sep + "User"; } }
        public string CacheNaviUserBackupPath { get { return CacheUserBackupPath + Sep + "Navi"; } }
        public string CacheRMUserBackupPath { get { return CacheUserBackupPath + Sep + "RM"; } }
        public string CacheFullBackupSDPath { get { return CacheBackupPath + Sep + "FullSD"; } }
        public string CacheUploadPath { get { return CacheRoot + Sep + "Upload"; } }
        #endregion

        #region State
        public bool HasNaviUserBackup
        {
            get { return Synchronizer.GetLatestUserBackup(CacheNaviUserBackupPath) != ""; }
        }

        public bool HasRMUserBackup
        {
            get { return Synchronizer.GetLatestUserBackup(CacheRMUserBackupPath) != ""; }
        }

        public bool HasFullSDBackup()
        {
            return Directory.Exists(CacheFullBackupSDPath) && Directory.GetFileSystemEntries(CacheFullBackupSDPath).Length > 0;
        }

        /// <summary>
        /// User data (DrariNo databases marked Ready_) waits in the upload folder.
        /// </summary>
        public bool NeedsUpload
        {
            get { return Directory.Exists(CacheUploadPath) && Directory.GetFiles(CacheUploadPath, "Ready_*").Length > 0; }
        }

        public bool NeedsDownload
        {
            get { return Manifest != null && !Manifest.ComponentsDownloaded; }
        }

        public bool IsConnected(DocUtils.ApplicationType appType)
        {
            return m_DriveLetter != "" && File.Exists(DeviceRoot + IDFileName(m_AppType != DocUtils.ApplicationType.NONE ? m_AppType : appType));
        }

        /// <summary>
        /// Production A3 units carry the PND ID file and keep their maps on the SD card.
        /// </summary>
        public bool IsProductionA3Unit()
        {
            return m_AppType == DocUtils.ApplicationType.PND;
        }

        public bool HasPOIRatingsFile(DocUtils.ApplicationType appType)
        {
            return FindManifestFile(delegate(FileSpec file) { return file.IsPOIRatingFile; }) != null;
        }

        public void SetUpdateStatus(string status)
        {
            m_Info["UpdateStatus"] = status;
            WriteDeviceInfo();
        }
        #endregion

        #region Versions
        public string GetSoftwareVersion()
        {
            return SWVER;
        }

        /// <summary>
        /// The size is that of the navigation program on the device (0 when absent).
        /// </summary>
        public string GetSoftwareVersion(out long size)
        {
            string exe = DeviceRoot + "Navi" + Sep + "Bin" + Sep + "navi.exe";
            size = m_DriveLetter != "" && File.Exists(exe) ? new FileInfo(exe).Length : 0;
            return SWVER;
        }

        /// <summary>
        /// Reads the first line of the map data version file in the maps folder, on the card
        /// first; an empty MapDataVersion is read again.
        /// </summary>
        public string GetMapDataVersion(DocUtils.ApplicationType appType)
        {
            if (MapDataVersion == "" && !String.IsNullOrEmpty(Program.MapDataVersionFile))
            {
                foreach (string root in new string[] { SDDeviceRoot, DeviceRoot })
                {
                    string file = root + Properties.Settings.Default.NaviMapsDirectory + Sep + Program.MapDataVersionFile;
                    if (root == "" || !File.Exists(file))
                        continue;
                    try
                    {
                        using (StreamReader reader = new StreamReader(file))
                            MapDataVersion = (reader.ReadLine() ?? "").Trim();
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Error("Unable to read map data version " + file, ex);
                    }
                    break;
                }
            }
            return MapDataVersion;
        }

        /// <summary>
        /// Text of the release notes file the device's manifest installs, or "".
        /// </summary>
        public string CheckForReleaseNotes()
        {
            FileSpec notes = FindManifestFile(delegate(FileSpec file) { return file.Name.ToLower().Contains("releasenotes"); });
            if (notes == null)
                return "";
            try
            {
                return File.ReadAllText(MapDevicePath(notes.Target, notes.InstallPath, notes.Name));
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to read release notes of " + DeviceID, ex);
                return "";
            }
        }

        private FileSpec FindManifestFile(Predicate<FileSpec> match)
        {
            if (Manifest == null || m_DriveLetter == "")
                return null;
            foreach (Component comp in Manifest.Components)
                foreach (FileSpec file in comp.Files)
                    if (match(file) && File.Exists(MapDevicePath(file.Target, file.InstallPath, file.Name)))
                        return file;
            return null;
        }

        public void UpdateHD100NaviInfo()
        {
            WriteIDFileValue("SWVER", SWVER);
        }

        /// <summary>
        /// Stores the expiration date (MMddyyyy) in the device's ID file.
        /// </summary>
        public void UpdateHD100DeviceWithExpirationDate(string expirationDate)
        {
            m_Info["Expiration"] = expirationDate;
            WriteIDFileValue("Expiration", expirationDate);
        }
        #endregion

        #region Reading and writing
        public static string IDFileName(DocUtils.ApplicationType appType)
        {
            switch (appType)
            {
                case DocUtils.ApplicationType.RVND:
                    return Properties.Settings.Default.RVNDDeviceIDFile;
                case DocUtils.ApplicationType.PND:
                    return Properties.Settings.Default.PNDDeviceIDFile;
                default:
                    return Properties.Settings.Default.NaviDeviceIDFile;
            }
        }

        /// <summary>
        /// Reads "Key=Value" lines; blank lines and lines starting with ';' or '#' are skipped.
        /// </summary>
        private static Dictionary<string, string> ReadInfoFile(string path)
        {
            Dictionary<string, string> info = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int pos = text.IndexOf('=');
                if (pos <= 0 || text.StartsWith(";") || text.StartsWith("#"))
                    continue;
                info[text.Substring(0, pos).Trim()] = text.Substring(pos + 1).Trim();
            }
            return info;
        }

        /// <summary>
        /// Reads the ID file on a newly found drive.
        /// </summary>
        public static RMDevice GetDeviceInfo(string driveName, DocUtils.ApplicationType appType)
        {
            RMDevice dev = new RMDevice();
            UpdateDeviceInfo(driveName, ref dev, appType);
            return dev;
        }

        /// <summary>
        /// Refreshes a known device from the ID file on its drive; its name, manifest and map
        /// data version stay.
        /// </summary>
        public static void UpdateDeviceInfo(string driveName, ref RMDevice dev, DocUtils.ApplicationType appType)
        {
            string path = DriveRoot(driveName) + IDFileName(appType);
            try
            {
                foreach (KeyValuePair<string, string> entry in ReadInfoFile(path))
                    dev.m_Info[entry.Key] = entry.Value;
                dev.m_AppType = appType;
                dev.m_IDFileName = IDFileName(appType);
            }
            catch (Exception ex)
            {
                throw new DALDENORDockException("Unable to read device ID file " + path, ex);
            }
        }

        /// <summary>
        /// Loads the device info kept in the cache folder, if there is one.
        /// </summary>
        public void ReadDeviceInfo()
        {
            string path = CacheRoot + Sep + DeviceInfoFileName;
            if (!File.Exists(path))
                return;
            foreach (KeyValuePair<string, string> entry in ReadInfoFile(path))
                if (entry.Key.Equals("AppType"))
                    m_AppType = (DocUtils.ApplicationType)Enum.Parse(typeof(DocUtils.ApplicationType), entry.Value);
                else
                    m_Info[entry.Key] = entry.Value;
        }

        public void WriteDeviceInfo()
        {
            try
            {
                if (!Directory.Exists(CacheRoot))
                    Directory.CreateDirectory(CacheRoot);
                List<string> lines = new List<string>();
                lines.Add("AppType=" + m_AppType);
                foreach (KeyValuePair<string, string> entry in m_Info)
                    lines.Add(entry.Key + "=" + entry.Value);
                File.WriteAllLines(CacheRoot + Sep + DeviceInfoFileName, lines.ToArray());
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to write device info of " + DeviceID, ex);
            }
        }

        /// <summary>
        /// Sets one key in the ID file on the connected drive, keeping its other lines.
        /// </summary>
        private void WriteIDFileValue(string key, string value)
        {
            if (m_DriveLetter == "" || m_IDFileName == null)
                return;
            string path = DeviceRoot + m_IDFileName;
            try
            {
                List<string> lines = new List<string>(File.ReadAllLines(path));
                int index = lines.FindIndex(delegate(string line) { return line.Trim().StartsWith(key + "=", StringComparison.OrdinalIgnoreCase); });
                if (index >= 0)
                    lines[index] = key + "=" + value;
                else
                    lines.Add(key + "=" + value);
                File.SetAttributes(path, FileAttributes.Normal);
                File.WriteAllLines(path, lines.ToArray());
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to update " + key + " in " + path, ex);
            }
        }
        #endregion
    }
}
