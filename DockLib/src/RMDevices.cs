/*
 * Keeps a dictionary of RMDevice objects keyed by device ID and fills it in one of two ways: from
 * per-device cache folders under Program.CachePath, or by scanning removable drives for a
 * device-ID file. GetCachedDevices rebuilds entries from DeviceCache_<ID> folders, taking the most
 * recently accessed first. GetConnectedDevices hands off to the Windows or Mac scan, which clears
 * drive assignments, recognises each device type by which ID file is present, and assigns device
 * and SD-card drives. When multi-device support is off, that scan also backs up and deletes every
 * other device's cache. GetDeviceType is a lighter probe that only reports the first device type
 * found. The scans also write shared Program state (IsDeviceConnected, LaunchAppType,
 * PurchasedManifest, CountRemovableDrives), and the last-device fields they set feed
 * GetLatestDevice.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DockLib
{
    /// <summary>
    /// The key is the device ID string and the value is the RMDevice built for it; because the
    /// class is itself the dictionary, Count, Clear, Add, ContainsKey and Values below act directly
    /// on the device set.
    /// </summary>
    public class RMDevices : Dictionary<String, RMDevice>
    {
        /// <summary>
        /// Set to true at the start of each connected-device scan, before any drive is examined.
        /// </summary>
        private Boolean m_Updated = false;
        /// <summary>
        /// Device most recently added by a scan, or the device from the most recently accessed
        /// cache folder; GetLatestDevice falls back to it when no device has had a drive assigned.
        /// </summary>
        private RMDevice m_LastDevice = null;
        /// <summary>
        /// Time the last connected-device scan began, taken before drives are enumerated, so it
        /// marks the start of the scan, not its end.
        /// </summary>
        private DateTime m_UpdateTime;
        /// <summary>
        /// Device whose drive assignment last succeeded; scans never reset it, so it survives later
        /// scans and is used to attach an SD card to a production A3 unit.
        /// </summary>
        private RMDevice m_LastConnectedDevice;
        /// <summary>
        /// Moment the last successful drive assignment happened, paired with m_LastConnectedDevice.
        /// </summary>
        private DateTime m_LastConnectedTime;

        public DateTime UpdateTime
        {
            get { return m_UpdateTime; }
        }
        public RMDevice LastConnectedDevice
        {
            get { return m_LastConnectedDevice; }
        }
        public DateTime LastConnectedTime
        {
            get { return m_LastConnectedTime; }
        }
        /// <summary>
        /// Counts entries whose DriveLetter is not the empty string; cached devices that were not
        /// given a drive in a scan are not counted.
        /// </summary>
        public int NumOnline
        {
            get
            {
                int result = 0;
                foreach (RMDevice entry in Values)
                {
                    if (entry.DriveLetter != "") result++;
                }
                return result;
            }
        }
        /// <summary>
        /// Every known device, whether it was found on a drive or only read from the cache.
        /// </summary>
        public int NumTotal
        {
            get { return Count; }
        }
        /// <summary>
        /// Builds entries from cache folders named DeviceCache_&lt;ID&gt;, creating
        /// Program.CachePath if it is absent. Returns false when no such folder exists and true
        /// otherwise. Any failure is rethrown as a DALDENORDockException naming the folder being
        /// read.
        /// </summary>
        public Boolean GetCachedDevices()
        {
            DirectoryInfo cacheDir = null;
            try
            {
                if (!Directory.Exists(Program.CachePath)) Directory.CreateDirectory(Program.CachePath);
                DirectoryInfo dirInfo = new DirectoryInfo(Program.CachePath);
                // Only folders with the DeviceCache_ prefix are treated as device caches.
                DirectoryInfo[] dirs = dirInfo.GetDirectories("DeviceCache_*");
                // Sorting is needed only with two or more folders. The comparison swaps its
                // arguments, so the most recently accessed folder comes first, which makes index 0
                // below the last-used device. A sort failure is logged and the unsorted order is
                // kept.
                if ((dirs != null) && (dirs.Length > 1))
                {
                    try { Array.Sort(dirs, delegate(DirectoryInfo d1, DirectoryInfo d2)
                    {
                        return d2.LastAccessTime.CompareTo(d1.LastAccessTime);
                    }); }
                    catch (Exception ex) { Program.Log.Debug(ex.Message); }
                }
                // No cache folders means nothing is added and the result is false.
                if (dirs.Length == 0) return false;
                for (int i = 0; i < dirs.Length; i++)
                {
                    cacheDir = dirs[i];
                    // Strips the 12-character prefix "DeviceCache_" to get the device ID; for
                    // example, DeviceCache_ABC123 gives ABC123.
                    String DID = cacheDir.Name.Substring(12, cacheDir.Name.Length - 12);
                    // An ID already in the collection is left as it is, so a cache folder never
                    // overwrites a device that is already known.
                    if (!ContainsKey(DID))
                    {
                        RMDevice dev = new RMDevice(DID);
                        // A readable manifest.xml in the folder is attached to the device; a null
                        // result from FromDisk leaves the device's manifest untouched.
                        if (File.Exists(cacheDir.FullName + Path.DirectorySeparatorChar + "manifest.xml"))
                        {
                            Manifest m = Manifest.FromDisk(cacheDir.FullName + Path.DirectorySeparatorChar + "manifest.xml");
                            if (m != null) dev.Manifest = m;
                        }
                        // Stored device details are read before the device is added, so the entry
                        // is complete when it appears in the collection.
                        dev.ReadDeviceInfo();
                        Add(DID, dev);
                        // Only the first folder in sorted order (the most recently accessed) can
                        // become m_LastDevice, and only when its ID was new.
                        if (i == 0)
                        {
                            m_LastDevice = dev;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // The message names a folder only when the failure happened after a folder had
                // been chosen in the loop.
                String cache = "";
                if (cacheDir != null) cache = "Directory=" + cacheDir.FullName;
                throw new DALDENORDockException("Error Getting Cached Devices: " + cache, e);
            }
        }
        /// <summary>
        /// Clears Program.RMDevices when it is set, then runs the scan for the current platform and
        /// returns its result: true only when some device had a drive assigned.
        /// </summary>
        public Boolean GetConnectedDevices()
        {
            if (Program.RMDevices != null)
            {
                Program.RMDevices.Clear();
            }
            if (Program.IsWindows)
            {
                return GetConnectedDevicesWindows();
            }
            else
            {
                return GetConnectedDevicesMac();
            }
        }
        /// <summary>
        /// Walks the removable drives once. A drive holding a device-ID file becomes a new RMDevice
        /// or updates a known one; a drive without an ID file but with the maps directory is
        /// treated as an SD card. A second pass catches an SD card that was enumerated before its
        /// device. Returns true if at least one device had its drive assigned.
        /// </summary>
        public Boolean GetConnectedDevicesWindows()
        {
            String DID = "";
            DocUtils.ApplicationType foundDevice = DocUtils.ApplicationType.TND;
            String deviceFile = String.Empty;
            try
            {
                // The flag and the start time are set before any drive is read.
                m_Updated = true;
                m_UpdateTime = DateTime.Now;
                // ClearDriveAssignment runs on every known device first, so any drive assignment
                // after this comes from this scan.
                ClearDrives();
                DriveInfo[] drives = DriveInfo.GetDrives();
                Boolean retVal = false;
                // Device found most recently in this scan; later removable drives on the same USB
                // port are recorded as its SD card drive.
                RMDevice SDCardDevice = null;
                String SDCardDrive = "";
                // Counts removable drives that are ready; the count is stored in
                // Program.CountRemovableDrives and decides whether the second pass runs.
                int iCountRemovableDrives = 0;
                // Letter of the last device whose drive was assigned; the second pass skips that
                // drive.
                String ConnectedDevRoot = "";
                foreach (DriveInfo drive in drives)
                {
                    if (drive.DriveType != DriveType.Removable) continue;
                    // The port match runs before the IsReady test, so a drive that is not ready
                    // but shares the device's USB port can still be recorded as its SD card
                    // letter. Only drives that come after the device in enumeration order can
                    // match here.
                    if (SDCardDevice != null)
                    {
                        USBDevice CardDev = USB.GetDevice(SDCardDevice.DeviceRoot);
                        USBDevice CurrDev = USB.GetDevice(drive.Name);
                        if (CardDev.DevicePortNumber == CurrDev.DevicePortNumber)
                            SDCardDevice.DriveSDCard = drive.Name[0].ToString();
                    }
                    // Drives that are not ready are skipped and not counted.
                    if (!drive.IsReady) continue;

                    iCountRemovableDrives++;
                    // Only the drive letter is kept (for example, "E" from "E:\"), and every path
                    // below is rebuilt as letter + ":" + separator.
                    String DriveName = drive.Name[0].ToString();
                    if (!Directory.Exists(DriveName + ":" + Path.DirectorySeparatorChar))
                    {
                        Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                        continue;
                    }
                    // ID files are checked in this order: the Navi file gives TND, else the PND
                    // file gives PND, else the RVND file gives RVND. If none is present,
                    // deviceFile and foundDevice keep their values from an earlier drive or their
                    // initial values.
                    if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.NaviDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.TND;
                    }
                    else
                    {
                        if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.PNDDeviceIDFile))
                        {
                            deviceFile = Properties.Settings.Default.PNDDeviceIDFile;
                            foundDevice = DocUtils.ApplicationType.PND;
                            // if Production A3 and RVND Device Both present - PND Takes Priority
                            if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.RVNDDeviceIDFile))
                            {
                                // When a drive has both the PND and the RVND file, the RVND file's
                                // attributes are reset to Normal so it can be deleted, and later
                                // scans then see only the PND file.
                                File.SetAttributes(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.RVNDDeviceIDFile, FileAttributes.Normal);
                                File.Delete(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.RVNDDeviceIDFile);
                            }
                        }
                        else
                        {
                            if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.RVNDDeviceIDFile))
                            {
                                deviceFile = Properties.Settings.Default.RVNDDeviceIDFile;
                                foundDevice = DocUtils.ApplicationType.RVND;
                            }
                        }
                    }
                    // Re-checks the chosen file on this drive. A file name carried over from
                    // another drive fails here, and an empty name points at the drive root, a
                    // directory, so File.Exists is false and the drive falls to the SD-card
                    // branch.
                    if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + deviceFile))
                    {
                        // The product vendor is set from the drive root before the device is read.
                        DocUtils.SetProductVendor(DriveName + ":" + Path.DirectorySeparatorChar);
                        // added for device lockout prior to select drives
                        Program.IsDeviceConnected = true;
                        // Get the device we found and store in RMDevices collection, create if it doesn't exist in collection
                        RMDevice dev = RMDevice.GetDeviceInfo(DriveName, foundDevice);
                        // GetDeviceInfo reads the device from this drive, and its ID decides
                        // whether it is new or already known.
                        DID = dev.DID;
                        if (!ContainsKey(DID))
                        {
                            // A new device is named by its position; for example, with two entries
                            // already present it gets the name "3".
                            dev.Name = (Count + 1).ToString();
                            Add(DID, dev);
                            m_LastDevice = dev;
                        }
                        else
                        {
                            // For a known ID, the instance already in the collection is used and
                            // passed by reference to UpdateDeviceInfo with this drive and type;
                            // the freshly read dev is dropped.
                            dev = this[DID];
                            RMDevice.UpdateDeviceInfo(DriveName, ref dev, foundDevice);
                        }
                        // This device becomes the owner for any later SD-card match, even if
                        // AssignDrive below fails.
                        SDCardDevice = dev;
                        // A missing cache folder is created. An existing one has its last-access
                        // time refreshed, which is the order GetCachedDevices sorts on, so this
                        // device is taken first next time. A failure to set the time is ignored.
                        if (!Directory.Exists(dev.CacheRoot))
                            Directory.CreateDirectory(dev.CacheRoot);
                        else
                        {
                            try
                            {
                                Directory.SetLastAccessTime(dev.CacheRoot, DateTime.Now);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // The purchased manifest is loaded only while Program.PurchasedManifest is
                        // still null, so the first device with a cached purchasedmanifest.xml
                        // supplies it; loading it also sets LifeTimeMapsAvailable.
                        if (Program.PurchasedManifest == null && File.Exists(dev.CacheRoot + Path.DirectorySeparatorChar + "purchasedmanifest.xml"))
                        {
                            Program.Log.Info("Constructing manifest for the device using the manifest file in cache.");
                            Program.PurchasedManifest = Manifest.FromDisk(dev.CacheRoot + Path.DirectorySeparatorChar + "purchasedmanifest.xml");
                            Program.LifeTimeMapsAvailable = true;
                        }
                        // Set for every device drive found, so with several devices the type of
                        // the last one enumerated is kept.
                        Program.LaunchAppType = foundDevice;
                        // Only a successful AssignDrive makes this the connected device, sets the
                        // true result and updates the last-connected fields.
                        if (dev.AssignDrive(DriveName))
                        {
                            ConnectedDevRoot = DriveName;
                            retVal = true;
                            m_LastConnectedDevice = dev;
                            m_LastConnectedTime = DateTime.Now;

                            // always get data version on connected device
                            if (!dev.IsProductionA3Unit())
                                dev.GetMapDataVersion(Program.LaunchAppType);

                            // Device info is written after the optional map data version read.
                            dev.WriteDeviceInfo();
                            // Clear all except connected device
                            if ( !Properties.Settings.Default.MultiDeviceEnabled && Count > 1 )
                            {
                                // With multi-device support off and more than one entry, each
                                // other device is processed in turn. If it has a Navi user backup,
                                // the shared LastUserBackup folder is emptied or created, and the
                                // latest Navi backup is copied into a new timestamped folder,
                                // followed by the RM backup when there is one. The device's cache
                                // folder is then deleted.
                                foreach ( RMDevice disconnected_device in Values )
                                {
                                    if (disconnected_device == dev)
                                        continue;
                                    // message records the step reached so that the warning below
                                    // says where a failure happened; a failure on one device does
                                    // not stop the others.
                                    String message = "";
                                    try
                                    {
                                        // The RM backup is copied only inside this branch, so a
                                        // device with an RM backup but no Navi backup keeps no
                                        // copy before its cache is deleted.
                                        if (disconnected_device.HasNaviUserBackup)
                                        {
                                            // LastUserBackup is emptied for each device processed,
                                            // so after the loop it holds only the backups of the
                                            // last device handled.
                                            if (Directory.Exists(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup"))
                                            {
                                                message = "delete old lastuserbackup";
                                                Synchronizer.DeleteAll(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup");
                                            }
                                            else
                                            {
                                                message = "create lastuserbackup";
                                                Directory.CreateDirectory(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup");
                                            }
                                            message = "call backupdata for Navi";
                                            String batBackupDir = Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup" + Path.DirectorySeparatorChar + "Navi";
                                            if (!Directory.Exists(batBackupDir)) Directory.CreateDirectory(batBackupDir);
                                            // Each copy goes into a new Backup_ folder suffixed
                                            // with Synchronizer.FileTimeStamp().
                                            batBackupDir = batBackupDir + Path.DirectorySeparatorChar + "Backup_" + Synchronizer.FileTimeStamp();
                                            Directory.CreateDirectory(batBackupDir);
                                            // Only the latest backup under the device's cached
                                            // Navi backup path is copied, and Navigation.lic is
                                            // then removed from the copy.
                                            Synchronizer.CopyFiles(Synchronizer.GetLatestUserBackup(disconnected_device.CacheNaviUserBackupPath), batBackupDir, true);
                                            if (File.Exists(batBackupDir + Path.DirectorySeparatorChar + "Navigation.lic"))
                                                File.Delete(batBackupDir + Path.DirectorySeparatorChar + "Navigation.lic");
                                            if (disconnected_device.HasRMUserBackup)
                                            {
                                                message = "call backupdata for RM";
                                                batBackupDir = Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup" + Path.DirectorySeparatorChar + "RM";
                                                if (!Directory.Exists(batBackupDir)) Directory.CreateDirectory(batBackupDir);
                                                batBackupDir = batBackupDir + Path.DirectorySeparatorChar + "Backup_" + Synchronizer.FileTimeStamp();
                                                Directory.CreateDirectory(batBackupDir);
                                                Synchronizer.CopyFiles(Synchronizer.GetLatestUserBackup(disconnected_device.CacheRMUserBackupPath), batBackupDir, true);
                                            }
                                        }
                                        message = "Delete old folder";
                                        // The whole cache folder is deleted last, after any backup
                                        // copy has been made.
                                        Synchronizer.DeleteAll(disconnected_device.CacheRoot);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The warning carries the local step and
                                        // Synchronizer.Step, so a failure inside the copy can be
                                        // placed.
                                        Program.Log.Warn("Unable to Delete Old Device Cache: " + disconnected_device.CacheRoot + " step=" + message + " backupdata step=" + Synchronizer.Step + " " + DALDENORDockException.GetFullDescription(ex));
                                    }
                                }
                                // After the loop the collection is rebuilt with only the connected
                                // device, which also becomes m_LastDevice; clearing happens after
                                // the foreach so that Values is not changed while it is being
                                // enumerated.
                                Clear();
                                Add(DID, dev);
                                m_LastDevice = dev;
                            }
                        }
                    }
                    else
                    {
                        // A drive with no ID file but with the Navi maps directory is taken as an
                        // SD card. If the last connected device is a production A3 unit, the card
                        // is attached to it at once and its map data version is read.
                        if (Directory.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory))
                        {
                            SDCardDrive = DriveName;
                            if (m_LastConnectedDevice != null && m_LastConnectedDevice.IsProductionA3Unit())
                            {
                                m_LastConnectedDevice.AssignSDDrive(SDCardDrive);
                                m_LastConnectedDevice.GetMapDataVersion(Program.LaunchAppType);
                            }
                        }
                    }
                }
                // Records how many ready removable drives this scan examined.
                Program.CountRemovableDrives = iCountRemovableDrives;
                // this logic required for single device case where SDCard is mapped as a device id device
                // when devices have been reassigned (powering up in different order) need to rerun for removable drive check
                if ((iCountRemovableDrives > 1) && SDCardDevice != null && String.IsNullOrEmpty(SDCardDevice.DriveSDCard) && !String.IsNullOrEmpty(SDCardDevice.DeviceRoot))
                {
                    // Second pass. It runs only when more than one removable drive was counted, a
                    // device was found with a device root, and the port match gave it no SD card
                    // letter. It repeats the port match and the maps-directory test on the drives
                    // other than the connected one.
                    foreach (DriveInfo drive in drives)
                    {
                        if (drive.DriveType != DriveType.Removable) continue;
                        // ConnectedDevRoot holds a single letter here, compared with the drive's
                        // first character; when no drive was assigned it is empty and matches
                        // nothing.
                        if (ConnectedDevRoot.Equals(drive.Name[0].ToString())) continue;
                        if (SDCardDevice != null)
                        {
                            USBDevice CardDev = USB.GetDevice(SDCardDevice.DeviceRoot);
                            USBDevice CurrDev = USB.GetDevice(drive.Name);
                            if (CardDev.DevicePortNumber == CurrDev.DevicePortNumber)
                                SDCardDevice.DriveSDCard = drive.Name[0].ToString();
                        }
                        if (!drive.IsReady) continue;
                        String DriveName = drive.Name[0].ToString();
                        if (!Directory.Exists(DriveName + ":" + Path.DirectorySeparatorChar))
                        {
                            Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                            continue;
                        }
                        if (Directory.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.NaviMapsDirectory))
                        {
                            SDCardDrive = DriveName;
                            if (m_LastConnectedDevice != null && m_LastConnectedDevice.IsProductionA3Unit())
                            {
                                m_LastConnectedDevice.AssignSDDrive(SDCardDrive);
                                m_LastConnectedDevice.GetMapDataVersion(Program.LaunchAppType);
                            }
                        }
                    }
                }
                // end secondary due to device lettering reassignment, SD card is variable and should not
                // be assigned as a single device case (just to the drive letter)
                if (SDCardDevice != null && SDCardDrive != "")
                    SDCardDevice.AssignSDDrive(SDCardDrive);

                // True only if some device's drive was assigned; an SD card alone gives false.
                return retVal;
            }
            catch (Exception ex)
            {
                // Any exception ends the scan: it is logged with the last device ID read,
                // Program.IsDeviceCorrupted is set and false is returned. Devices added before the
                // failure stay in the collection.
                Program.Log.Error("Exception Getting Connected Devices DeviceID: DeviceID=" + DID, ex);
                Program.IsDeviceCorrupted = true;
                return false;
            }
        }
        /// <summary>
        /// Follows the Windows scan, but the candidates are the folders under /Volumes, filtered by
        /// IsEjectable, and drive names are full paths ending in "/" rather than letters. The RVND
        /// file also goes through DocUtils.RemoveLocks before deletion, and there is no USB port
        /// matching. The second pass runs only with exactly two counted volumes and no SD card
        /// found yet.
        /// </summary>
        public Boolean GetConnectedDevicesMac()
        {
            String DID = "";
            DocUtils.ApplicationType foundDevice = DocUtils.ApplicationType.TND;
            String deviceFile = String.Empty;
            try
            {
                m_Updated = true;
                m_UpdateTime = DateTime.Now;
                ClearDrives();
                Boolean retVal = false;
                RMDevice SDCardDevice = null;
                String SDCardDrive = "";

                String[] removableDrives = Directory.GetDirectories("/Volumes");
                int iCountRemovableDrives = 0;
                String ConnectedDevRoot = "";
                for (int i = 0; i < removableDrives.Length; i++)
                {
                    // For example, a folder /Volumes/CARD becomes "/Volumes/CARD/", so file names
                    // are appended directly.
                    String DriveName = removableDrives[i] + "/";
                    // IsEjectable runs diskutil for each volume; volumes that are not USB and
                    // ejectable are neither counted nor inspected.
                    if (!IsEjectable(DriveName)) continue;
                    if (!Directory.Exists(DriveName))
                    {
                        Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                        continue;
                    }
                    // Counted after the ejectable and existence checks, so volumes without any
                    // device file are included.
                    iCountRemovableDrives++;

                    // Same ID-file order as on Windows: Navi, then PND, then RVND. With no match,
                    // deviceFile and foundDevice keep their earlier values.
                    if (File.Exists(DriveName + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.NaviDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.TND;
                    }
                    else if (File.Exists(DriveName + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.PNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.PND;
                        // if Production A3 and RVND Device Both present - PND Takes Priority
                        if (File.Exists(DriveName + Properties.Settings.Default.RVNDDeviceIDFile))
                        {
                            File.SetAttributes(DriveName + Properties.Settings.Default.RVNDDeviceIDFile, FileAttributes.Normal);
                            // Locks are removed after the attributes are reset and before the RVND
                            // file is deleted.
                            DocUtils.RemoveLocks(DriveName + Properties.Settings.Default.RVNDDeviceIDFile);
                            File.Delete(DriveName + Properties.Settings.Default.RVNDDeviceIDFile);
                        }
                    }
                    else if (File.Exists(DriveName + Properties.Settings.Default.RVNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.RVNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.RVND;
                    }
                    // With deviceFile empty, the path is the volume folder itself, a directory, so
                    // File.Exists is false and the volume is tested as an SD card.
                    if (File.Exists(DriveName + deviceFile))
                    {
                        DocUtils.SetProductVendor(DriveName);
                        // added for device lockout prior to select drives
                        Program.IsDeviceConnected = true;
                        // Get the device we found and store in RMDevices collection, create if it doesn't exist in collection
                        RMDevice dev = RMDevice.GetDeviceInfo(DriveName, foundDevice);
                        DID = dev.DID;
                        if (!ContainsKey(DID))
                        {
                            dev.Name = (Count + 1).ToString();
                            Add(DID, dev);
                            m_LastDevice = dev;
                        }
                        else
                        {
                            dev = this[DID];
                            RMDevice.UpdateDeviceInfo(DriveName, ref dev, foundDevice);
                        }

                        // Marks this device as the owner of a later SD card and as the subject of
                        // the second pass.
                        SDCardDevice = dev;
                        if (!Directory.Exists(dev.CacheRoot))
                            Directory.CreateDirectory(dev.CacheRoot);
                        else
                        {
                            try
                            {
                                Directory.SetLastAccessTime(dev.CacheRoot, DateTime.Now);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        Program.LaunchAppType = foundDevice;
                        if (Program.PurchasedManifest == null && File.Exists(dev.CacheRoot + Path.DirectorySeparatorChar + "purchasedmanifest.xml"))
                        {
                            Program.Log.Info("Constructing manifest for the device using the manifest file in cache.");
                            Program.PurchasedManifest = Manifest.FromDisk(dev.CacheRoot + Path.DirectorySeparatorChar + "purchasedmanifest.xml");
                            Program.LifeTimeMapsAvailable = true;
                        }
                        // Only a successful drive assignment sets the true result and the
                        // last-connected fields; the cache clean-up below matches the Windows
                        // flow, with paths joined by "/".
                        if (dev.AssignDrive(DriveName))
                        {
                            ConnectedDevRoot = DriveName;
                            retVal = true;
                            m_LastConnectedDevice = dev;
                            m_LastConnectedTime = DateTime.Now;

                            // always get data version on connected device
                            if (!dev.IsProductionA3Unit())
                                dev.GetMapDataVersion(Program.LaunchAppType);

                            dev.WriteDeviceInfo();
                            // Clear all except connected device
                            if (!Properties.Settings.Default.MultiDeviceEnabled && Count > 1)
                            {
                                foreach (RMDevice disconnected_device in Values)
                                {
                                    if (disconnected_device == dev)
                                        continue;
                                    String message = "";
                                    try
                                    {
                                        if (disconnected_device.HasNaviUserBackup)
                                        {
                                            // LastUserBackup is emptied for each device processed,
                                            // so only the last device's backups remain.
                                            if (Directory.Exists(Program.CachePath + "/LastUserBackup"))
                                            {
                                                message = "delete old lastuserbackup";
                                                Synchronizer.DeleteAll(Program.CachePath + "/LastUserBackup");
                                            }
                                            else
                                            {
                                                message = "create lastuserbackup";
                                                Directory.CreateDirectory(Program.CachePath + "/LastUserBackup");
                                            }
                                            message = "call backupdata for Navi";
                                            String batBackupDir = Program.CachePath + "/LastUserBackup/Navi";
                                            if (!Directory.Exists(batBackupDir)) Directory.CreateDirectory(batBackupDir);
                                            batBackupDir = batBackupDir + "/Backup_" + Synchronizer.FileTimeStamp();
                                            Directory.CreateDirectory(batBackupDir);
                                            // Copies only the latest Navi backup, then removes
                                            // Navigation.lic from the copy.
                                            Synchronizer.CopyFiles(Synchronizer.GetLatestUserBackup(disconnected_device.CacheNaviUserBackupPath), batBackupDir, true);
                                            if (File.Exists(batBackupDir + "/Navigation.lic"))
                                                File.Delete(batBackupDir + "/Navigation.lic");
                                            if (disconnected_device.HasRMUserBackup)
                                            {
                                                message = "call backupdata for RM";
                                                batBackupDir = Program.CachePath + "/LastUserBackup" + Path.DirectorySeparatorChar + "RM";
                                                if (!Directory.Exists(batBackupDir)) Directory.CreateDirectory(batBackupDir);
                                                batBackupDir = batBackupDir + "/Backup_" + Synchronizer.FileTimeStamp();
                                                Directory.CreateDirectory(batBackupDir);
                                                Synchronizer.CopyFiles(Synchronizer.GetLatestUserBackup(disconnected_device.CacheRMUserBackupPath), batBackupDir, true);
                                            }
                                        }
                                        message = "Delete old folder";
                                        // The device's cache folder is deleted after any backup
                                        // copy.
                                        Synchronizer.DeleteAll(disconnected_device.CacheRoot);
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.Log.Warn("Unable to Delete Old Device Cache: " + disconnected_device.CacheRoot + " step=" + message + " backupdata step=" + Synchronizer.Step + " " + DALDENORDockException.GetFullDescription(ex));
                                    }
                                }
                                // Rebuilt after the loop so that Values is not modified during
                                // enumeration.
                                Clear();
                                Add(DID, dev);
                                m_LastDevice = dev;
                            }
                        }
                    }
                    else if (Directory.Exists(DriveName + Properties.Settings.Default.NaviMapsDirectory))
                    {
                        // A volume without an ID file but with the maps directory is the SD card;
                        // a production A3 last connected device takes it at once.
                        SDCardDrive = DriveName;
                        if (m_LastConnectedDevice != null && m_LastConnectedDevice.IsProductionA3Unit())
                        {
                            m_LastConnectedDevice.AssignSDDrive(SDCardDrive);
                            m_LastConnectedDevice.GetMapDataVersion(Program.LaunchAppType);
                        }
                    }
                }
                // Records how many ejectable volumes were examined.
                Program.CountRemovableDrives = iCountRemovableDrives;
                // this logic required for single device case where SDCard is mapped as a device id device
                // when devices have been reassigned (powering up in different order) need to rerun for removable drive check
                if (iCountRemovableDrives == 2 && String.IsNullOrEmpty(SDCardDrive) && SDCardDevice != null && !String.IsNullOrEmpty(SDCardDevice.DeviceRoot))
                {
                    // Runs only with exactly two counted volumes, no SD card from the first pass
                    // and a device with a root. The other ejectable volume is recorded as
                    // DriveSDCard before its existence check and becomes SDCardDrive if it holds
                    // the maps directory.
                    for (int i = 0; i < removableDrives.Length; i++)
                    {
                        String DriveName = removableDrives[i] + "/";
                        if (!IsEjectable(DriveName)) continue;
                        // ConnectedDevRoot is a full path with a trailing slash here, in the same
                        // form as DriveName.
                        if (ConnectedDevRoot.Equals(DriveName)) continue;
                        if (SDCardDevice != null)
                        {
                            SDCardDevice.DriveSDCard = DriveName;
                        }
                        if (!Directory.Exists(DriveName))
                        {
                            Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                            continue;
                        }
                        if (Directory.Exists(DriveName + Properties.Settings.Default.NaviMapsDirectory))
                        {
                            SDCardDrive = DriveName;
                            if (m_LastConnectedDevice != null && m_LastConnectedDevice.IsProductionA3Unit())
                            {
                                m_LastConnectedDevice.AssignSDDrive(SDCardDrive);
                                m_LastConnectedDevice.GetMapDataVersion(Program.LaunchAppType);
                            }
                        }
                    }
                }
                // end secondary due to device lettering reassignment, SD card is variable and should not
                // be assigned as a single device case (just to the drive letter)
                if (SDCardDevice != null && SDCardDrive != "")
                    SDCardDevice.AssignSDDrive(SDCardDrive);

                // True only if some device's drive was assigned during this scan.
                return retVal;
            }
            catch (Exception ex)
            {
                // Logged with the last device ID read; the corrupted flag is set and false is
                // returned.
                Program.Log.Error("Exception Getting Connected Devices DeviceID: DeviceID=" + DID, ex);
                Program.IsDeviceCorrupted = true;
                return false;
            }
        }
        /// <summary>
        /// Runs diskutil info on the volume path and returns true only if the output has a protocol
        /// line naming USB or secure digital, plus an ejectable or removable line that says yes or
        /// contains "removable" twice. Any failure to start or read the tool gives false.
        /// </summary>
        private Boolean IsEjectable( String DriveName )
        {
            Boolean retVal = false;
            System.Diagnostics.Process cmd = new System.Diagnostics.Process();
            string FileName = "diskutil";
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(FileName);
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // The path is quoted so that a volume name with spaces stays a single argument.
            startInfo.Arguments = "info \"" + DriveName + "\"";
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            // Shell execution must be off for output redirection to work.
            startInfo.UseShellExecute = false;
            cmd.StartInfo = startInfo;
            try
            {
                cmd.Start();
                // Standard error is read and not used; the decision rests only on standard output.
                string strStdError = cmd.StandardError.ReadToEnd();
                cmd.WaitForExit();
                string strOutput = cmd.StandardOutput.ReadToEnd();
                cmd.WaitForExit();
                // need to look for 2 instances of this to determine correct drive
                // ejectable = yes and protocol = USB!!
                if ( strOutput != "" )
                {
                    // Lower-casing makes the matches case-insensitive; for example, "Protocol:
                    // USB" matches both "protocol" and "usb".
                    strOutput = strOutput.ToLower();
                    String [] lines = strOutput.Split('\n');
                    Boolean isEjectable = false;
                    Boolean isUSB = false;
                    for ( int i = 0; i < lines.Length; i++ )
                    {
                        // A line containing "protocol" is tested only for the bus type, never for
                        // the ejectable words.
                        if ( lines[i].Contains("protocol") )
                        {
                            if ( lines[i].Contains("usb") || lines[i].Contains("secure digital")) isUSB = true;
                        }
                        else if ( lines[i].Contains("ejectable") || lines[i].Contains("removable") )
                        {
                            // Any "yes" on such a line sets the ejectable flag; for example,
                            // "ejectable: yes".
                            if (lines[i].Contains("yes")) 
                                isEjectable = true;
                            else
                            {
                                // Without "yes", a line counts only if "removable" appears exactly
                                // twice, as in "removable media: removable". The loop moves past
                                // each match, so occurrences are counted without overlap; one or
                                // three occurrences do not count.
                                if (lines[i].Contains("removable"))
                                {
                                    int count = 0;
                                    int i1 = 0;
                                    string value = "removable";
                                    while ((i1 = lines[i].IndexOf(value, i1)) != -1)
                                    {
                                        i1 += value.Length;
                                        ++count;
                                    }
                                    if (count == 2) isEjectable = true;
                                }
                            }
                        }
                    }
                    // Both flags must be set, and they may come from different lines.
                    if (isUSB & isEjectable) retVal = true;
                }
            }
            catch (Exception)
            {
                // do nothing, simply continue
            }
            return retVal;
        }
        /// <summary>
        /// Picks the probe for the current platform.
        /// </summary>
        public DocUtils.ApplicationType GetDeviceType()
        {
            if (Program.IsWindows)
                return GetDeviceTypeWindows();
            else
                return GetDeviceTypeMAC();

        }
        /// <summary>
        /// Returns the type of the first ready removable drive that holds a device-ID file, or
        /// NONE. The order here is Navi, then RVND, then PND, unlike the connected scan, and
        /// nothing is added, deleted or assigned. An exception is logged and NONE is returned,
        /// since a match breaks out at once.
        /// </summary>
        public DocUtils.ApplicationType GetDeviceTypeWindows()
        {
            String DID = "";
            DocUtils.ApplicationType foundDevice = DocUtils.ApplicationType.NONE;
            String deviceFile = String.Empty;
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                Boolean retVal = false;
                RMDevice SDCardDevice = null;
                String SDCardDrive = "";
                foreach (DriveInfo drive in drives)
                {
                    if (drive.DriveType != DriveType.Removable) continue;
                    if (!drive.IsReady) continue;

                    String DriveName = drive.Name[0].ToString();
                    if (!Directory.Exists(DriveName + ":" + Path.DirectorySeparatorChar))
                    {
                        Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                        continue;
                    }
                    if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.NaviDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.TND;
                        // The first drive with an ID file ends the search.
                        break;
                    }

                    else if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.RVNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.RVNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.RVND;
                        break;
                    }
                    else if (File.Exists(DriveName + ":" + Path.DirectorySeparatorChar + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.PNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.PND;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Exception Getting Connected Devices DeviceID: DeviceID=" + DID, ex);

            }
            return foundDevice;
        }
        /// <summary>
        /// Same probe over /Volumes but without the IsEjectable filter, so any mounted volume with
        /// an ID file counts.
        /// </summary>
        public DocUtils.ApplicationType GetDeviceTypeMAC()
        {
            String DID = "";
            DocUtils.ApplicationType foundDevice = DocUtils.ApplicationType.NONE;
            String deviceFile = String.Empty;
            try
            {
                String[] removableDrives = Directory.GetDirectories("/Volumes");
                Boolean retVal = false;
                RMDevice SDCardDevice = null;
                String SDCardDrive = "";

                for (int i = 0; i < removableDrives.Length; i++)
                {
                    String DriveName = removableDrives[i] + "/";
                    if (!Directory.Exists(DriveName))
                    {
                        Program.Log.Warn("Drive " + DriveName + " Was in List but does not exist");
                        continue;
                    }

                    if (File.Exists(DriveName + Properties.Settings.Default.NaviDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.NaviDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.TND;

                        break;
                    }

                    else if (File.Exists(DriveName + Properties.Settings.Default.RVNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.RVNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.RVND;
                        break;
                    }
                    else if (File.Exists(DriveName + Properties.Settings.Default.PNDDeviceIDFile))
                    {
                        deviceFile = Properties.Settings.Default.PNDDeviceIDFile;
                        foundDevice = DocUtils.ApplicationType.PND;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Exception Getting Connected Devices DeviceID: DeviceID=" + DID, ex);
            }
            return foundDevice;
        }
        /// <summary>
        /// Runs ClearDriveAssignment on each device; both connected scans call this before reading
        /// any drive.
        /// </summary>
        public void ClearDrives()
        {
            foreach ( RMDevice device in Values )
            {
                device.ClearDriveAssignment();
            }
        }

        /// <summary>
        /// Returns the first entry in the dictionary's enumeration order, or null when the
        /// collection is empty; right after the single-device rebuild, that entry is the connected
        /// device.
        /// </summary>
        public RMDevice GetDefaultDevice()
        {
            foreach (RMDevice device in Values)
            {
                return device;
            }
            return null;
        }
        /// <summary>
        /// Prefers the device last given a drive in any scan, even if it has since been unplugged;
        /// otherwise it returns the last device added or the most recently accessed cached one, and
        /// null if neither was ever set.
        /// </summary>
        public RMDevice GetLatestDevice()
        {
            if (m_LastConnectedDevice != null) return m_LastConnectedDevice;
            else return m_LastDevice;
        }
    }

}
