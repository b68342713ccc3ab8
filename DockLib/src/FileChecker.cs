using System;
using System.ComponentModel;
using System.IO;

namespace DockLib
{
    /// <summary>
    /// Compares the files a manifest installs with those on the device (presence, size, CRC)
    /// and lists the ones to fetch again.
    /// </summary>
    public class FileChecker
    {
        private RMDevice _device;

        public event EventHandler checkingStarting;
        public event EventHandler userCancelled;
        public event ProgressChangedEventHandler progressChanged;

        /// <summary>
        /// Device files are copied here before their CRC is taken, so the device is only read.
        /// </summary>
        public string WorkingDirectoryName { get; set; }

        public bool Cancelled { get; set; }

        /// <summary>
        /// A licence file (.lic) is among the files to fetch, so the device's licence is needed.
        /// </summary>
        public bool NeedsLicense { get; private set; }

        public FileChecker(RMDevice device)
        {
            _device = device;
        }

        /// <summary>
        /// Files missing, of another size or CRC, or force-delete files still present. A
        /// progressChanged handler may cancel; the files found so far are returned then.
        /// </summary>
        public CorruptedFiles Check(Manifest manifest)
        {
            Cancelled = false;
            NeedsLicense = false;
            OnCheckingStarting();
            CheckingStatus status = new CheckingStatus();
            int count = 0;
            long size = 0;
            foreach (Component comp in manifest.Components)
                foreach (FileSpec file in comp.Files)
                    if (!IsSkipped(file))
                    {
                        count++;
                        size += file.IsForceDeleteRequired ? 0 : file.Size;
                    }

            ProgressStatus progress = new ProgressStatus(count, size);
            foreach (Component comp in manifest.Components)
                foreach (FileSpec file in comp.Files)
                {
                    if (IsSkipped(file))
                        continue;
                    if (!IsOnDevice(file, true))
                    {
                        Program.Log.Warn("File " + file.Name + " needs fetching");
                        status.BadFiles.Add(file);
                        NeedsLicense |= file.Name.ToLower().EndsWith(".lic");
                    }
                    progress.MarkProgress(file.Name, file.IsForceDeleteRequired ? 0 : file.Size);
                    CancelableProgressChangedEvent e = new CancelableProgressChangedEvent(progress.PercentComplete, progress);
                    if (progressChanged != null)
                        progressChanged(this, e);
                    if (e.Cancel)
                    {
                        OnUserCancelled();
                        return status.BadFiles;
                    }
                }
            return status.BadFiles;
        }

        /// <summary>
        /// The purchased manifest's files the device lacks or holds at another size, as a
        /// download not yet installed leaves them; null when there are none.
        /// </summary>
        public CorruptedFiles GetBadFiles()
        {
            if (Program.PurchasedManifest == null)
                return null;
            CheckingStatus status = new CheckingStatus();
            foreach (Component comp in Program.PurchasedManifest.Components)
                foreach (FileSpec file in comp.Files)
                    if (!IsSkipped(file) && !IsOnDevice(file, false))
                        status.BadFiles.Add(file);
            return status.Failed ? status.BadFiles : null;
        }

        private static bool IsSkipped(FileSpec file)
        {
            return file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y");
        }

        /// <summary>
        /// A line with the ignore-error bit passes even when missing or different.
        /// </summary>
        private bool IsOnDevice(FileSpec file, bool checkCRC)
        {
            string path = _device.DevicePath(Path.Combine(file.InstallPath, file.Name), file.Target);
            if (file.IsForceDeleteRequired)
                return !File.Exists(path);
            bool ignoreError = (file.LineAttributes & (int)DeviceUpdate.BehaviorModificationFlags.DB_IGNOREERROR_BitField) != 0;
            if (!File.Exists(path) || new FileInfo(path).Length != file.Size)
                return ignoreError;
            if (!checkCRC || file.CRC == 0)
                return true;
            string copy = path;
            try
            {
                if (!String.IsNullOrEmpty(WorkingDirectoryName))
                {
                    copy = Path.Combine(WorkingDirectoryName, file.Name);
                    File.Copy(path, copy, true);
                }
                return file.CheckCRC(copy) || ignoreError;
            }
            catch (Exception ex)
            {
                Program.Log.Error("Unable to check " + path + ": " + ex.Message);
                return false;
            }
            finally
            {
                if (copy != path && File.Exists(copy))
                    File.Delete(copy);
            }
        }

        protected void OnCheckingStarting()
        {
            if (checkingStarting != null)
                checkingStarting(this, new EventArgs());
        }

        protected void OnUserCancelled()
        {
            Cancelled = true;
            if (userCancelled != null)
                userCancelled(this, new EventArgs());
        }
    }
}
