/*
 * Repairs a device by collecting a local copy of every file in a CorruptedFiles set and writing
 * those copies onto the device. Update decides where each file's bytes come from: a cache file, a
 * backup copy, or a download. It records that choice per version key in SourcePath. Update2
 * instead maps every key straight to the cache. TransferFiles reads SourcePath, so Update or
 * Update2 must run first. TransferFiles then deletes the files marked for forced deletion, copies
 * the others, and reports failures by throwing. Only after a fully successful copy does it write
 * the license bytes. It empties the corrupted set whether or not the copy succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.IO;
using Gtk;
using Mono.Posix;
using DockLib;



namespace DockLib
{
    public class FileUpdater
    {
        public static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(FileUpdater));

        private RMDevice _device;

        public delegate void FileFailedHandler(object sender, FileFailedEventArgs e);

        public event EventHandler updateStarting;
        public event EventHandler userCancelled;
        public event FileFailedHandler fileFailed;
        public event ProgressChangedEventHandler transferProgressChanged;
        public event ProgressChangedEventHandler downloadProgressChanged;

        public string CachePath { get; set; }

        public string BackupPath { get; set; }

        public string BaseURL { get; set; }

        /// <summary>
        /// Maps a version key to the local file that TransferFiles will copy for it. Each run of
        /// Update or Update2 rebuilds it.
        /// </summary>
        private Dictionary<string, string> SourcePath = new Dictionary<string, string>();

        private int LicenseTarget;
        private string LicenseInstallPath;
        private string LicenseFileName;
        /// <summary>
        /// Starts empty, so updateLicense writes nothing until setLicenseInfo supplies bytes.
        /// </summary>
        private byte[] LicenseBytes = new byte[0];
        /// <summary>
        /// Shared with the caller; TransferFiles clears it at the end of every run that is not
        /// cancelled.
        /// </summary>
        private CorruptedFiles _corruptedFiles;

        public RMDevice Device { get { return _device; } }
        public bool Cancelled { get; set; }

        public FileUpdater(RMDevice device, CorruptedFiles corruptedFiles)
        {
            _device = device;
            _corruptedFiles = corruptedFiles;
            Cancelled = false;
        }

        public bool HasUpdates
        {
            get
            {
                return _corruptedFiles.Count > 0;
            }
        }

        public CorruptedFiles GetCorruptedFiles()
        {
            return _corruptedFiles;
        }

        public void setLicenseInfo(int target, string installPath, string name, byte[] bytes)
        {
            LicenseTarget = target;
            LicenseInstallPath = installPath;
            LicenseFileName = name;
            LicenseBytes = bytes;
        }

        public void TransferFiles()
        {
			
            List<string> failed = new List<string>();

            // Totals come from the whole set, including files that are later skipped or only
            // deleted.
            ProgressStatus status = new ProgressStatus(_corruptedFiles.Count, _corruptedFiles.Size);
            FileCopier copier = new FileCopier(status);
			// Adds the delegate as it stands now; handlers subscribed to transferProgressChanged
			// after this line do not reach this copier.
			copier.progressChanged += transferProgressChanged;
			
			//Delete the files that are required to be force deleted
			foreach (FileSpec fspec in _corruptedFiles.Files)
			{
				// POI rating files are ignored in every loop unless SharePOIRatings is exactly
				// "Y".
				if (fspec.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")) {
					continue;
				} 
				else if (fspec.IsForceDeleteRequired && Program.IsDeviceConnected) {
					string fileName = "";
					try
					{
						
						// A key with no source throws here, and the empty catch below then skips
						// this file without deleting it.
						string sourceName = SourcePath[fspec.VersionKey];
						// When bit 0x400 is set, the first two characters of the name are dropped
						// before mapping, e.g. "abfoo.dat" becomes "foo.dat".
						if ((fspec.LineAttributes & 0x400) == 0x400)
							fileName = fspec.Name.Substring(2);
						else
							fileName = fspec.Name;
						string destName = _device.MapDevicePath(fspec.Target, fspec.InstallPath, fileName);
						FileInfo fi = new FileInfo(destName);
						//check if directory  exist
						if (!Directory.Exists(fi.DirectoryName))
						{                            
							// Nothing to delete if the target folder is absent; the folder is not
							// created here.
							continue;                            
						}
						// Names that climb out of the install folder or are rooted are skipped
						// here; the copy loop throws for them instead.
						if (HasParentSegment(fspec.InstallPath) || HasParentSegment(fileName) || Path.IsPathRooted(fileName))
						{
							continue;
						}
						// The file named by MapDataVersionFile, compared without case, is never
						// force-deleted.
						if (fi.Exists && !(fi.Name.ToLower().Equals(Program.MapDataVersionFile.ToLower())))
						{
							// Attributes are reset so that a read-only file can still be deleted.
							File.SetAttributes(fi.FullName, FileAttributes.Normal);
							DocUtils.RemoveLocks(fi.FullName);
							File.Delete(fi.FullName);
						}						
					}
					catch (Exception)
					{						
					}
				}
			}
			
			// Copy each file in turn
			foreach (FileSpec fspec in _corruptedFiles.Files)
			{
				if (fspec.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")) {
					continue;
				} 
				else if (fspec.IsForceDeleteRequired)
				{
					// Force-deleted files are not copied; they only advance the progress count.
					copier.ProgressOnly(fspec.Name);
				}
				else if (Program.IsDeviceConnected == false)
				{
					// With the device gone, every remaining file is recorded as failed without any
					// copy attempt.
					failed.Add(fspec.Name);
				}
				else
				{					
					string fileName = "";
					try
					{
						string sourceName = SourcePath[fspec.VersionKey];
						if ((fspec.LineAttributes & 0x400) == 0x400)
							fileName = fspec.Name.Substring(2);
						else
							fileName = fspec.Name;
						if (HasParentSegment(fspec.InstallPath) || HasParentSegment(fileName) || Path.IsPathRooted(fileName))
						{
							// The throw is caught below and reported through fileFailed like any
							// other copy failure.
							throw new IOException("Invalid file location: " + fspec.InstallPath + fileName);
						}
						string destName = _device.MapDevicePath(fspec.Target, fspec.InstallPath, fileName);
						FileInfo fi = new FileInfo(destName);
						//check if directory  exist
						if (!Directory.Exists(fi.DirectoryName))
						{
							Directory.CreateDirectory(fi.DirectoryName);
						}
						string fullPath = fi.FullName;
						bool fileExists = fi.Exists;

						//used to copy back light file
						if ((Program.DeviceModel.ToLower()).Equals("xite"))
						{						
							// For "xite_AB_0x10_0x20.lic" the parts give fromHex "AB10" and toHex
							// "AB20". If the device serial, read as hex, lies in that inclusive
							// range, the file is written as RM_Backlight.def in the same folder.
							// Otherwise, or when there are fewer than four parts, the file is
							// skipped without being recorded as failed. A parse error counts as a
							// failure.
							if (fileName.ToLower().StartsWith("xite") && fileName.ToLower().EndsWith(".lic"))
							{
								string[] nameArray = fileName.Split('_');
								if (nameArray.Length < 4)
								{
									continue;
								}
								nameArray[3] = nameArray[3].Replace(".lic", "");                                
								string fromHex = nameArray[1] + nameArray[2].Substring(2);
								string toHex = nameArray[1] + nameArray[3].Substring(2);
								Int64 fromNo = Int64.Parse(fromHex, System.Globalization.NumberStyles.HexNumber);
								Int64 toNo = Int64.Parse(toHex, System.Globalization.NumberStyles.HexNumber);
								long deviceNo = Int64.Parse(Program.CurrentDevice.SerialNumber, System.Globalization.NumberStyles.HexNumber);
								if ((deviceNo >= fromNo) && (deviceNo <= toNo))
								{
									fullPath = fullPath.Replace(fileName, "RM_Backlight.def");
									fileName = "RM_Backlight.def";
									fileExists = File.Exists(fullPath);
								}
								else
								{
									continue;
								}                                
							}
						}
						// An existing target is unlocked and removed first so the copy writes a
						// fresh file.
						if (fileExists) // Make sure that the dest file is deleted prior to writing from cache file.
						{
							File.SetAttributes(fullPath, FileAttributes.Normal);
							DocUtils.RemoveLocks(fullPath);
							File.Delete(fullPath);
						}
						//Copy the file to the device
						Log.Info("Copying file " + fileName);
						copier.Copy(sourceName, fullPath,fileName);
						// A cancelled copy records this file and stops the loop; the later files
						// are never tried.
						if (copier.Cancel)
						{
							failed.Add(fileName);
							break;
						}
						
						// Losing the connection mid-transfer cancels the run and returns without
						// throwing. The set is not cleared and the license is not written.
						if (Program.InitialLTMOnlineStatus && !Program.Online)
						{
							OnUserCancelled();
							return;
						}
					}
					catch (Exception ex)
					{
						OnFileFailed(fileName, ex);
						failed.Add(fileName);
					}
				}
			}
			

            if (failed.Count > 0)
            {
                // The set is cleared before throwing, so a failed run does not keep its file list;
                // the license is skipped.
                _corruptedFiles.Clear();
                throw new TransferFileFailedException(failed);
            }

            // Copy license file
            updateLicense();

            _corruptedFiles.Clear();
        }

        protected void updateLicense()
        {
            if (LicenseBytes.Length != 0)
            {
                // Uses the same path guards as the copy loop; an empty file name is not checked
                // for being rooted.
                if (HasParentSegment(LicenseInstallPath) || HasParentSegment(LicenseFileName) ||
                    (!string.IsNullOrEmpty(LicenseFileName) && Path.IsPathRooted(LicenseFileName)))
                {
                    throw new IOException("Invalid licence file location: " + LicenseInstallPath + LicenseFileName);
                }
                string path = _device.MapDevicePath(LicenseTarget, LicenseInstallPath, LicenseFileName);
                // FileMode.Create overwrites an existing license file.
                using (FileStream output = new FileStream(path, System.IO.FileMode.Create))
                {
                    output.Write(LicenseBytes, 0, LicenseBytes.Length);
                }
            }
        }

        public void Update()
        {
            List<string> failed = new List<string>();
            try
            {
                OnUpdateStarting();

                /* There are a couple cases to consider:
                   1. We need to check for the FileSpec in the CachePath first to see if it is there, and of the right length
                   2. We have downloaded an update, but it was interrupted before we finished, so we need to check the BackupPath

                   We do the check in the order above (cache before backupPath), and consider those files first.

                   Any missing files need to be logged back to the user since maybe those have the wrong md5 or crc?
                */
                List<FileSpec> queue = new List<FileSpec>();
                // Cleared so that each run, including a retry, builds the map from scratch.
                SourcePath.Clear();

                if (!Directory.Exists(CachePath))
                    Directory.CreateDirectory(CachePath);

                ProgressStatus status = new ProgressStatus(_corruptedFiles.Count, _corruptedFiles.Size);

                //First, we need to populate the download queue and figure out where we need to download the node
                foreach (string key in _corruptedFiles.Keys)
                {
                    // A key containing a ".." segment fails at once and gets no source entry.
                    if (HasParentSegment(key))
                    {
                        failed.Add(key);
                        continue;
                    }
                    // The key is appended directly, so CachePath must end with its own separator.
                    string fullPath = CachePath + key;
                    bool isAvailable = false;
                    if (!SourcePath.ContainsKey(key))
                    {
                        SourcePath.Add(key, fullPath);
                    }
					
						

                    if (File.Exists(fullPath))
                    {
                        FileInfo info = new FileInfo(fullPath);
                        // A cache file whose size or CRC differs from the manifest is deleted so
                        // it will be downloaded again.
                        if  ( info.Length != _corruptedFiles.FileSize(key) || ( CRC.ComputeChecksum(fullPath) != _corruptedFiles.CRC(key)))
                        {
                            //File is out of date...delete it!
                            File.Delete(fullPath);
                        }
                        else
                        {
                            isAvailable = true;
                        }
                    }

                    // Now check the backup folder, overwriting old value, but we must check the 
                    // Size and CRC to confirm that the source is still valid

                    IEnumerable<FileSpec> files = _corruptedFiles[key];
                    foreach (FileSpec fspec in files)
                    {
						if (fspec.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")) {
							continue;
						} 
						else {												
							if (fspec.IsForceDeleteRequired)
							{
								continue;
							}
							if (HasParentSegment(fspec.InstallPath) || HasParentSegment(fspec.Name))
							{
								continue;
							}
							// A backup copy that matches the manifest size and CRC replaces the
							// cache path as the source.
							string path2 = String.Format("{0}{1}{2}", BackupPath, fspec.InstallPath, fspec.Name);
							if (!File.Exists(path2))
							{
								continue;
							}
							{
								FileInfo info = new FileInfo(path2);
								if ( info.Length != _corruptedFiles.FileSize(key) || ( CRC.ComputeChecksum(path2) != _corruptedFiles.CRC(key)))
								{
									continue;
								}
								if (SourcePath.ContainsKey(key))
								{
									SourcePath[key] = path2;
								}
								else
								{
									SourcePath.Add(key, path2);
								}
								isAvailable = true;
							}
						}
                    }
                    
                    // We did not find the source file locally, and we need to download it
                    foreach (FileSpec fspec in files)
                    {
						if (fspec.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")) {
							continue;
						} 
						else {
	                        if (fspec.IsForceDeleteRequired)
	                        {
	                            continue;
	                        }
	                        // Every spec under a key with no valid local copy is queued for
	                        // download.
	                        if (!isAvailable)
	                        {
	                            queue.Add(fspec);
	                        }
	                        // Integrity progress advances for each spec, downloaded or not. A
	                        // cancel from the handler raises userCancelled and returns without an
	                        // exception.
	                        status.MarkProgress(fspec.Name, fspec.Size);
	                        {
								CancelableProgressChangedEvent pce = new CancelableProgressChangedEvent(status.PercentComplete,status);
								Program.OnIntegrityProgressChanged(this, pce);
								if (pce.Cancel)
								{
		                            OnUserCancelled();
		                            return;
		                        }
	                        }
						}
                    }
                }

                //Download any remaining files to the cache
                if (queue.Count > 0)
                {
                    // When offline, every queued file counts as failed and nothing is downloaded.
                    if (!Program.Online)
                    {
                        foreach (FileSpec fspec in queue)
                        {
							if (fspec.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")) {
								continue;
							} 
							else {
	                            failed.Add(fspec.Name);
	                        }
                        }
                    }
                    else
                    {
                        // The downloader receives the same SourcePath map, so the paths it fetches
                        // to are the ones TransferFiles later reads.
                        QueuedDownloader downloader = new QueuedDownloader(queue, SourcePath, BaseURL);
                        downloader.progressChanged += downloadProgressChanged;
                        downloader.Start();
                        if (downloader.Failed)
                        {       
							DockDialog msg  = new DockDialog(null);
                        	DocUtils.DialogResult mResult = DocUtils.DialogResult.Cancel;
                        	ManualResetEvent ev = new ManualResetEvent(false);
                        	// The dialog runs on the Gtk main loop while this thread blocks on the
                        	// event. Calling Update from the Gtk thread would therefore wait
                        	// forever.
                        	Gtk.Application.Invoke((sender, e) => {  
                            	mResult = msg.ShowMessageFromKey("downloadFailed", DocUtils.MessageBoxButtons.RetryCancel);
                            	ev.Set();
                        		}
                        	);
							ev.WaitOne();
                            if (mResult == DocUtils.DialogResult.Retry)
                            {
                                // A retry runs the whole check again, so files that did download
                                // now pass the cache test.
                                Update();
                                return;
                            }
                            // Files are only reported as failed once the user declines to retry.
                            failed.AddRange(downloader.FailedFiles);
                        }
                    }
                }

                if (failed.Count > 0)
                    throw new TransferFileFailedException(failed);
            }
            catch (Exception ex)
            {
                Log.Error("DoRepair failed with exception - " + ex.Message);
                // Every exception, including the TransferFileFailedException above, is logged and
                // passed on to the caller.
                throw ex;
            }
            finally
            {
                Log.Info("DoRepair completing.");
            }
        }
		
		//Use this function for RM3 devices update.
		public void Update2()
        {
                // Points every key at its cache file. Unlike Update, it checks no existence, size,
                // CRC or ".." segment, and downloads nothing.
                SourcePath.Clear();

                //First, we need to populate the download queue and figure out where we need to download the node
                foreach (string key in _corruptedFiles.Keys)
                {
                    string fullPath = CachePath + key;                    
                    if (!SourcePath.ContainsKey(key))
                    {
                        SourcePath.Add(key, fullPath);
                    }
                }
        }

        /// <summary>
        /// Splits on both slash kinds. A segment counts as a parent step when it contains ".." and
        /// holds only dots and spaces. For example, "a/../b" and " .. " match, while "a..b" and
        /// "...x" do not. Null or empty input returns false.
        /// </summary>
        private static bool HasParentSegment(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath))
                return false;
            foreach (string part in relativePath.Split('\\', '/'))
            {
                if (part.IndexOf("..") >= 0 && part.Trim(' ', '.').Length == 0)
                    return true;
            }
            return false;
        }

        protected void OnUpdateStarting()
        {
            if (updateStarting != null)
            {
                EventArgs e = new EventArgs();
                updateStarting(this, e);
            }
        }

        protected void OnUserCancelled()
        {
            // The flag is set before handlers run, so they already see Cancelled as true.
            Cancelled = true;
            if (userCancelled != null)
            {
                EventArgs e = new EventArgs();
                userCancelled(this, e);
            }
        }

        protected void OnFileFailed(string file, Exception ex)
        {
            // Handlers run on the thread that hit the failure.
            if (fileFailed != null)
            {
                var e = new FileFailedEventArgs(file, ex);
                fileFailed(this, e);
            }
        }

        protected void OnFileFailed(string file, FailedReason reason)
        {
            if (fileFailed != null)
            {
                FileFailedEventArgs e = new FileFailedEventArgs(file, reason);
                fileFailed(this, e);
            }
        }

    }
}
