using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Gtk;
using Mono.Unix.Native;

namespace DockLib
{
    /// <summary>
    /// Copies the cached component files onto the device, and backs up and restores the
    /// device's user data and logs in its cache folder. One transfer runs at a time; the
    /// counters describe the current one.
    /// </summary>
    public static class Synchronizer
    {
        #region Fields
        static public SetBaseProgressBarMessage DisplayProgressMessage = null;
        static public SetBaseProgressBarTitle DisplayProgressTitle = null;
        static public SetBaseProgressBar DisplayProgress = null;
        static public EnableBaseProgressBar DisplayProgressBar = null;

        public static int ValidatingFileCount = 0;
        public static int TotalValidatingFileCount = 0;
        public static int TotalFiles = 0;
        public static int CurrentTransferFileCount = 0;
        public static long TotalBytes = 0;
        public static long TotalBytesCopied = 0;
        public static string currentSynchroizedFileName = "";
        /// <summary>
        /// What a backup or restore was doing last, for the logs.
        /// </summary>
        public static string Step = "";

        private static readonly string Sep = Path.DirectorySeparatorChar.ToString();
        // Folder on the device holding the navigation program's user data (the Navi backups)
        private static readonly string NaviUserFolder = "Navi" + Sep + "User";
        #endregion

        #region Counters
        /// <summary>
        /// Clears the counters; TotalValidatingFileCount keeps the files the last check counted,
        /// as the install screen divides by it once a finished run has reset the counters.
        /// </summary>
        public static void Reset()
        {
            ValidatingFileCount = 0;
            TotalFiles = 0;
            CurrentTransferFileCount = 0;
            TotalBytes = 0;
            TotalBytesCopied = 0;
            currentSynchroizedFileName = "";
        }

        public static void SetTotalBytes(long totalBytes)
        {
            TotalBytes = totalBytes;
            TotalBytesCopied = 0;
        }

        /// <summary>
        /// Bytes per second of reading the given device file; 500000 when it cannot be measured.
        /// </summary>
        public static long BPS(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return DocUtils.DEFAULT_TRANSFER_BYTES_PER_SECOND;
                byte[] buffer = new byte[1048576];
                long bytes = 0;
                int read;
                Stopwatch watch = Stopwatch.StartNew();
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    while (bytes < 8 * buffer.Length && (read = file.Read(buffer, 0, buffer.Length)) > 0)
                        bytes += read;
                return watch.ElapsedMilliseconds > 0 ? bytes * 1000 / watch.ElapsedMilliseconds : DocUtils.DEFAULT_TRANSFER_BYTES_PER_SECOND;
            }
            catch (Exception ex)
            {
                Program.Log.Warn("Transfer speed not measured on " + path + ": " + ex.Message);
                return DocUtils.DEFAULT_TRANSFER_BYTES_PER_SECOND;
            }
        }
        #endregion

        #region Disks and folders
        public static long GetFreeSpace(string path)
        {
            return Space(path, true);
        }

        public static long GetTotalSpace(string path)
        {
            return Space(path, false);
        }

        private static long Space(string path, bool free)
        {
            if (String.IsNullOrEmpty(path) || !Directory.Exists(path))
                return 0;
            if (Program.IsWindows)
            {
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
                return free ? drive.AvailableFreeSpace : drive.TotalSize;
            }
            Statvfs stat;
            if (Syscall.statvfs(path, out stat) != 0)
                return 0;
            return (long)((free ? stat.f_bavail : stat.f_blocks) * stat.f_frsize);
        }

        /// <summary>
        /// Removes the folder with everything in it, read-only files included.
        /// </summary>
        public static void DeleteAll(string path)
        {
            if (!Directory.Exists(path))
                return;
            Step = "Delete " + path;
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(path, true);
        }

        /// <summary>
        /// Copies the folder tree; existing files are replaced only when overwrite is set.
        /// </summary>
        public static void CopyFiles(string source, string dest, bool overwrite)
        {
            if (String.IsNullOrEmpty(source) || !Directory.Exists(source))
                return;
            Step = "Copy " + source + " to " + dest;
            Directory.CreateDirectory(dest);
            CopyTree(source, dest, overwrite, "*", null);
        }

        private static void CopyTree(string source, string dest, bool overwrite, string pattern, string skipFolder)
        {
            foreach (string file in Directory.GetFiles(source, pattern))
            {
                string target = Path.Combine(dest, Path.GetFileName(file));
                Directory.CreateDirectory(dest);
                if (File.Exists(target))
                {
                    if (!overwrite)
                        continue;
                    File.SetAttributes(target, FileAttributes.Normal);
                }
                File.Copy(file, target, true);
            }
            foreach (string dir in Directory.GetDirectories(source))
                if (!Path.GetFileName(dir).Equals(skipFolder, StringComparison.OrdinalIgnoreCase))
                    CopyTree(dir, Path.Combine(dest, Path.GetFileName(dir)), overwrite, pattern, skipFolder);
        }

        public static string FileTimeStamp()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// The newest Backup_ folder below the given folder, or "".
        /// </summary>
        public static string GetLatestUserBackup(string path)
        {
            return SelectBackup(path, 0);
        }

        /// <summary>
        /// The Backup_ folder at the given position, newest first (the newest when out of range).
        /// </summary>
        private static string SelectBackup(string path, int position)
        {
            if (String.IsNullOrEmpty(path) || !Directory.Exists(path))
                return "";
            DirectoryInfo[] backups = new DirectoryInfo(path).GetDirectories("Backup_*");
            if (backups.Length == 0)
                return "";
            Array.Sort(backups, delegate(DirectoryInfo d1, DirectoryInfo d2) { return d2.CreationTime.CompareTo(d1.CreationTime); });
            return backups[position >= 0 && position < backups.Length ? position : 0].FullName;
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Copies the cached files of the device's manifest that the device lacks or holds
        /// differently (all of them with replaceAll) to the device or its card, and removes the
        /// force-delete files. False when the transfer stopped.
        /// </summary>
        public static bool SynchronizeFiles(RMDevice device, bool replaceAll, bool checkSpace, ThreadNotify threadNotify)
        {
            Manifest manifest = device.Manifest ?? Program.Manifest;
            if (manifest == null)
                return false;
            ComponentList components = manifest.Components;
            int numFiles;
            long totalSize = components.UpdateSize(device.DeviceRoot, device.SDDeviceRoot, out numFiles, replaceAll, threadNotify);
            if (checkSpace)
            {
                CheckSpace(device.DeviceRoot, components.DriveSize - components.DriveSizeDelete);
                CheckSpace(device.SDDeviceRoot, components.SDDriveSize - components.SDDriveSizeDelete);
            }

            TotalFiles = numFiles;
            CurrentTransferFileCount = 0;
            SetTotalBytes(totalSize);
            FileCopier copier = new FileCopier(new ProgressStatus(numFiles, totalSize));
            copier.progressChanged += delegate(object sender, ProgressChangedEventArgs e)
            {
                if (DisplayProgress != null && totalSize > 0) DisplayProgress((double)TotalBytesCopied / totalSize);
                if (threadNotify != null) threadNotify.WakeupMain();
            };
            Stopwatch watch = Stopwatch.StartNew();
            try
            {
                if (DisplayProgressBar != null) DisplayProgressBar(true);
                if (DisplayProgressTitle != null) DisplayProgressTitle(Languages.GetString("FileTransfer"));
                foreach (Component comp in components)
                    foreach (FileSpec file in comp.Files)
                    {
                        if (!file.IsDirty || (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")))
                            continue;
                        if (!Program.IsDeviceConnected)
                            return false;
                        string dest = device.MapDevicePath(file.Target, file.InstallPath, file.Name);
                        CurrentTransferFileCount++;
                        currentSynchroizedFileName = file.Name;
                        if (DisplayProgressMessage != null) DisplayProgressMessage(Languages.GetString("FileTransferCount"), file.Name);
                        if (File.Exists(dest))
                        {
                            File.SetAttributes(dest, FileAttributes.Normal);
                            File.Delete(dest);
                        }
                        if (file.IsForceDeleteRequired)
                        {
                            copier.ProgressOnly(file.Name);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        copier.Copy(comp.FilePath(file.VersionKey), dest, file.Name);
                        if (copier.Cancel)
                        {
                            Program.Log.Error("Transfer stopped at " + file.Name + " of " + device.DeviceID);
                            return false;
                        }
                    }
                return true;
            }
            finally
            {
                if (TotalBytesCopied > 0 && watch.ElapsedMilliseconds > 0)
                    Program.TransferBPS = TotalBytesCopied * 1000 / watch.ElapsedMilliseconds;
                if (DisplayProgressBar != null) DisplayProgressBar(false);
            }
        }

        private static void CheckSpace(string root, long needed)
        {
            if (needed > 0 && needed > GetFreeSpace(root))
                throw new DALDENORDockException("Insufficient Space on " + root + ": " + needed + " bytes needed");
        }
        #endregion

        #region Backup and restore
        /// <summary>
        /// Copies the device's Navi and RM user folders into Backups/User/{Navi,RM}/Backup_&lt;time&gt;.
        /// Unless forced, a folder backed up today already is skipped.
        /// </summary>
        public static bool BackUpUserData(RMDevice device, bool force, ThreadNotify threadNotify)
        {
            return BackUp(device, device.CacheUserBackupPath, force, threadNotify);
        }

        /// <summary>
        /// As BackUpUserData, into the AutoBackups folder of the device cache.
        /// </summary>
        public static bool AutoBackUpUserData(RMDevice device, bool force, ThreadNotify threadNotify)
        {
            return BackUp(device, device.CacheRoot + Sep + "AutoBackups" + Sep + "User", force, threadNotify);
        }

        /// <summary>
        /// Copies the log files of the device's RM folder into Backups/Logs/Backup_&lt;time&gt;.
        /// </summary>
        public static bool BackUpDeviceLogs(RMDevice device, bool force, ThreadNotify threadNotify)
        {
            bool done = device.DeviceRoot != "" && BackUpFolder(device.RMUserDataPath, device.CacheBackupPath + Sep + "Logs", force, "*.log");
            if (threadNotify != null)
                threadNotify.WakeupMain();
            return done;
        }

        private static bool BackUp(RMDevice device, string userBackupPath, bool force, ThreadNotify threadNotify)
        {
            bool done = false;
            if (device.DeviceRoot != "")
            {
                done = BackUpFolder(device.DeviceRoot + NaviUserFolder, userBackupPath + Sep + "Navi", force, "*");
                done = BackUpFolder(device.RMUserDataPath, userBackupPath + Sep + "RM", force, "*") || done;
            }
            if (threadNotify != null)
                threadNotify.WakeupMain();
            return done;
        }

        private static bool BackUpFolder(string deviceFolder, string backupFolder, bool force, string pattern)
        {
            if (!Directory.Exists(deviceFolder))
                return false;
            string latest = GetLatestUserBackup(backupFolder);
            if (!force && latest != "" && Directory.GetCreationTime(latest).Date == DateTime.Today)
                return false;
            Step = "Back up " + deviceFolder;
            CopyTree(deviceFolder, backupFolder + Sep + "Backup_" + FileTimeStamp(), true, pattern, null);
            return true;
        }

        /// <summary>
        /// Copies a backup image onto the device (isSDCard false: the device's UUID folder below
        /// sourcePath, else its first folder, as the cache fill picks it) or the card (the
        /// folder itself). The maps folder comes along only with isMultiMedia; verify compares
        /// the sizes afterwards.
        /// </summary>
        public static DocUtils.ControllerStatus RestoreData(string sourcePath, string destPath, bool isMultiMedia, bool isSDCard, bool overwrite, ThreadNotify threadNotify, bool verify)
        {
            string image = sourcePath;
            if (!isSDCard)
            {
                string uuid = Program.CurrentDevice != null ? Program.CurrentDevice.UUID : null;
                string[] images = Directory.Exists(sourcePath) ? Directory.GetDirectories(sourcePath) : new string[0];
                if (!String.IsNullOrEmpty(uuid) && Directory.Exists(Path.Combine(sourcePath, uuid)))
                    image = Path.Combine(sourcePath, uuid);
                else
                    image = images.Length > 0 ? images[0] : "";
            }
            if (String.IsNullOrEmpty(image) || !Directory.Exists(image) || String.IsNullOrEmpty(destPath))
            {
                Program.Log.Warn("No backup image to restore from " + sourcePath);
                return isSDCard ? DocUtils.ControllerStatus.RESTORE_FAILED : DocUtils.ControllerStatus.ABORT_RESTORE;
            }
            try
            {
                Step = "Restore " + image + " to " + destPath;
                string skip = isMultiMedia ? null : Properties.Settings.Default.NaviMapsDirectory;
                CopyTree(image, destPath, overwrite, "*", skip);
                if (threadNotify != null)
                    threadNotify.WakeupMain();
                if (verify)
                    foreach (string file in Directory.GetFiles(image, "*", SearchOption.AllDirectories))
                    {
                        string relPath = file.Substring(image.Length).TrimStart(Path.DirectorySeparatorChar);
                        string target = Path.Combine(destPath, relPath);
                        if (!relPath.StartsWith(skip + Sep) && (!File.Exists(target) || new FileInfo(target).Length != new FileInfo(file).Length))
                            return DocUtils.ControllerStatus.RESTORE_FAILED;
                    }
                return DocUtils.ControllerStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                Program.Log.Error("Restore failed at " + Step + ": " + DALDENORDockException.GetFullDescription(ex));
                return DocUtils.ControllerStatus.RESTORE_FAILED;
            }
        }

        /// <summary>
        /// Copies the chosen Navi and RM backups (position in newest-first order) below a user
        /// backup folder back onto the device.
        /// </summary>
        public static DocUtils.ControllerStatus RestoreUserData(string path, int position, bool isMultiMedia, RMDevice device, ThreadNotify threadNotify)
        {
            string navi = SelectBackup(path + Sep + "Navi", position);
            string rm = SelectBackup(path + Sep + "RM", position);
            if ((navi == "" && rm == "") || device.DeviceRoot == "")
            {
                Program.Log.Warn("No user backup to restore from " + path);
                return DocUtils.ControllerStatus.RESTORE_FAILED;
            }
            DocUtils.ControllerStatus status = DocUtils.ControllerStatus.SUCCESS;
            string skip = isMultiMedia ? null : Properties.Settings.Default.NaviMapsDirectory;
            try
            {
                Step = "Restore " + navi;
                if (navi != "")
                    CopyTree(navi, device.DeviceRoot + NaviUserFolder, true, "*", skip);
            }
            catch (Exception ex)
            {
                Program.Log.Error("Restore failed at " + Step + ": " + DALDENORDockException.GetFullDescription(ex));
                status = DocUtils.ControllerStatus.RESTORE_FAILED;
            }
            try
            {
                Step = "Restore " + rm;
                if (rm != "")
                    CopyTree(rm, device.RMUserDataPath, true, "*", skip);
            }
            catch (Exception ex)
            {
                Program.Log.Error("Restore failed at " + Step + ": " + DALDENORDockException.GetFullDescription(ex));
                status = DocUtils.ControllerStatus.RESTORE_FAILED_ADV_DATABASE;
            }
            if (threadNotify != null)
                threadNotify.WakeupMain();
            return status;
        }
        #endregion
    }
}
