using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using DockLib;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// DockLib's core types on a device folder laid out as README "Device layout" describes, with
    /// the dock's cache in a temporary folder.
    /// </summary>
    public class DockLibCoreTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "docklib-" + Guid.NewGuid().ToString("N"));
        readonly string cache;
        readonly string savedCache = Program.CachePath;
        readonly bool savedWindows = Program.IsWindows;
        readonly string savedVersionFile = Program.MapDataVersionFile;

        public DockLibCoreTests()
        {
            cache = Path.Combine(root, "Cache");
            Directory.CreateDirectory(cache);
            Program.IsWindows = false;
            Program.CachePath = cache;
        }

        public void Dispose()
        {
            Program.CachePath = savedCache;
            Program.IsWindows = savedWindows;
            Program.MapDataVersionFile = savedVersionFile;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// A drive folder ending in "/" with the given ID file.
        /// </summary>
        string Drive(string name, string idFile, params string[] lines)
        {
            string drive = Path.Combine(root, "Volumes", name) + "/";
            Directory.CreateDirectory(drive);
            if (idFile != null)
                File.WriteAllLines(drive + idFile, lines);
            return drive;
        }

        [Fact]
        public void ReadsTheIdFileAndPlacesPathsOnTheDriveAndInTheCache()
        {
            string drive = Drive("TND", "NaviInfo", "# TND", "DID=TND7-000123", "sdid = SD-9", "SerialNumber=000123", "ProductID=7A01", "SWVER=4.2.1");

            RMDevice dev = RMDevice.GetDeviceInfo(drive, DocUtils.ApplicationType.TND);
            Assert.True(dev.AssignDrive(drive));

            Assert.Equal("TND7-000123", dev.DID);
            Assert.Equal("SD-9", dev.DeviceID);
            Assert.Equal("000123", dev.SerialNumber);
            Assert.Equal("4.2.1", dev.GetSoftwareVersion());
            Assert.Equal(drive, dev.DeviceRoot);
            Assert.Equal(drive + "Navi/Bin/navi.exe", dev.DevicePath("Navi/Bin/navi.exe", Program.InternalDrive));
            Assert.Equal(drive + "RM", dev.RMUserDataPath);
            Assert.Equal(Path.Combine(cache, "DeviceCache_SD-9", "Backups", "User"), dev.CacheUserBackupPath);
            Assert.True(dev.IsConnected(DocUtils.ApplicationType.TND));
        }

        [Fact]
        public void RefusesADriveThatHoldsAnotherDevice()
        {
            RMDevice dev = RMDevice.GetDeviceInfo(Drive("A", "NaviInfo", "DID=A"), DocUtils.ApplicationType.TND);

            Assert.False(dev.AssignDrive(Drive("B", "NaviInfo", "DID=B")));
            Assert.Equal("", dev.DeviceRoot);
        }

        [Fact]
        public void DeviceWithMapsOnTheCardFindsMapsAndUserDataOnTheCard()
        {
            // RMC is the PND ID file's type under the name PriteVik uses; the device catalogue
            // marks product 7A07 as keeping its maps on the SD card.
            string drive = Drive("RMC", "RMCInfo", "DID=RMC-1", "ProductID=7A07");
            string card = Drive("CARD", null);
            Directory.CreateDirectory(card + "NaviMaps");
            File.WriteAllText(card + "NaviMaps/MapVersion.txt", "2024.Q2\n");
            Program.MapDataVersionFile = "MapVersion.txt";

            RMDevice dev = RMDevice.GetDeviceInfo(drive, DocUtils.ApplicationType.RMC);
            Assert.True(dev.AssignDrive(drive));
            dev.AssignSDDrive(card);

            Assert.True(dev.IsProductionA3Unit());
            Assert.True(dev.Type.RequiresSDCard);
            Assert.Equal(card + "NaviMaps/x.map", dev.DevicePath("NaviMaps/x.map", Program.MapDrive));
            Assert.Equal(drive + "Navi/x", dev.DevicePath("Navi/x", Program.InternalDrive));
            Assert.Equal(card + "RM", dev.RMUserDataPath);
            Assert.Equal("2024.Q2", dev.GetMapDataVersion(DocUtils.ApplicationType.RMC));
        }

        [Fact]
        public void CachedDeviceComesBackFromItsCacheFolder()
        {
            string drive = Drive("TND", "NaviInfo", "DID=TND-7", "USN=U7", "UUID=uu-7");
            RMDevice dev = RMDevice.GetDeviceInfo(drive, DocUtils.ApplicationType.TND);
            dev.MapDataVersion = "2023.Q4";
            dev.WriteDeviceInfo();

            RMDevices devices = new RMDevices();
            Assert.True(devices.GetCachedDevices());

            RMDevice cached = devices["TND-7"];
            Assert.Equal("U7", cached.USN);
            Assert.Equal("uu-7", cached.UUID);
            Assert.Equal("2023.Q4", cached.MapDataVersion);
            Assert.Equal("", cached.DriveLetter);
            Assert.False(cached.IsConnected(DocUtils.ApplicationType.TND));
        }

        [Fact]
        public void SettingStoredUnderAMachineWideTypeIsReadWithoutADevice()
        {
            // On a thread of its own: under Mono a WCF call (other tests make them) leaves a
            // completed TransactionScope on its thread, and SQLite then refuses to open there.
            Exception failure = null;
            System.Threading.Thread worker = new System.Threading.Thread(delegate()
            {
                try { StoreAndReadMachineWideSetting(); }
                catch (Exception ex) { failure = ex; }
            });
            worker.Start();
            worker.Join();
            if (failure != null)
                throw failure;
        }

        void StoreAndReadMachineWideSetting()
        {
            // UpdateSQLLiteSetting keeps a setting without a device only for the Global type;
            // Unknown is one of the names callers give it.
            string db = DocUtils.TNDDockClientDbPath;
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE IF NOT EXISTS Settings (SettingTypeMasterID INTEGER, SecurityID TEXT, SettingName TEXT, SettingValue TEXT, IsChanged INTEGER, UpdateDate TEXT)", conn).ExecuteNonQuery();
            }
            string name = "CoreTest" + Guid.NewGuid().ToString("N");
            try
            {
                DocUtils.UpdateSQLLiteSetting(name, "NeedsPairing", null, DocUtils.SettingTypeMasterID.Unknown);
                DocUtils.UpdateSQLLiteSetting(name, "NeedsRepairing", null, DocUtils.SettingTypeMasterID.Unknown);

                Assert.Equal("NeedsRepairing", DocUtils.GetSQLLiteSettingValue(null, name));
            }
            finally
            {
                using (SQLiteConnection conn = new SQLiteConnection(DocUtils.ConnectionString))
                {
                    conn.Open();
                    SQLiteCommand delete = new SQLiteCommand("DELETE FROM Settings WHERE SettingName = @Name", conn);
                    delete.Parameters.AddWithValue("@Name", name);
                    delete.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void StoredWorkFlowDateReachesProgram()
        {
            DateTime saved = Program.WorkFlowDate;
            try
            {
                Program.SetPropertyValue("WorkFlowDate", "3/14/2024 9:26:53 AM", null, false);

                Assert.Equal(new DateTime(2024, 3, 14, 9, 26, 53), Program.WorkFlowDate);
            }
            finally
            {
                Program.WorkFlowDate = saved;
            }
        }

        [Fact]
        public void IntegrityListenerCancelsTheWorker()
        {
            ProgressChangedEventHandler listener = delegate(object sender, ProgressChangedEventArgs e)
            {
                ((CancelableProgressChangedEvent)e).Cancel = true;
            };
            Program.IntegrityProgressChanged += listener;
            try
            {
                CancelableProgressChangedEvent args = new CancelableProgressChangedEvent(40, null);
                Program.OnMapProgressChanged(this, args);

                Assert.True(args.Cancel);
            }
            finally
            {
                Program.IntegrityProgressChanged -= listener;
            }
        }
    }
}
