/*
 * Repairs the corrupted files recorded in Program.Corrupted on a device, and reports each stage to
 * a remote status service and to local SQLite analytics. DoRepair works in a fixed order. It finds
 * a good source for every corrupted file (a cached download whose size and CRC match, or else a
 * matching backup copy), downloads the rest through QueuedDownloader with a retry prompt, checks
 * that the replacements fit on the internal and SD partitions, deletes the damaged files, and then
 * copies the sources onto the device with FileCopier. Progress, cancellation and outcome pass
 * through shared Program state such as CurrentIntegrityWorkFlowStatus, DoingDownload,
 * TransferInProgress and IsMediaWriteProtected, and threadNotify, when given, is woken after each
 * status change. Each return path sends a work-flow status through the same retry loop and records
 * one of the analytics outcome codes declared at the top.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;



using System.Data.SQLite;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Timers;






using DockLib;

using Mono.Unix.Native;
using Mono.Unix;
using Gtk;


namespace DockController
{
    public partial class MainController : IMainController
    {
        /// <summary>
        /// Analytics codes passed to DocUtils.UpdateSQLLiteAnalytics. The event code identifies the
        /// repair function. The outcome is 0 for success or the matching DockFunctionErrors value,
        /// so every failure that is neither a space shortage nor a cancel is recorded as
        /// TransferError.
        /// </summary>
        private const int RepairAnalyticEvent = (int)DocUtils.DockFunctions.Repair;
        private const int RepairAnalyticSuccess = 0;
        private const int RepairAnalyticNotEnoughSpace = (int)DocUtils.DockFunctionErrors.InsufficientSpace;
        private const int RepairAnalyticCanceled = (int)DocUtils.DockFunctionErrors.UserCancelled;
        private const int RepairAnalyticFailed = (int)DocUtils.DockFunctionErrors.TransferError;

        /// <summary>
        /// device may be null, and Program.CurrentDevice is then used. threadNotify may be null and
        /// is then skipped. The shared Program.CurrentIntegrityWorkFlowStatus carries the stage and
        /// the outcome that each status report sends to the service.
        /// </summary>
        public DocUtils.IntegrityWorkflowStatus DoRepair(RMDevice device, ThreadNotify threadNotify)
        {
            DocUtils.IntegrityWorkflowStatus status = DocUtils.IntegrityWorkflowStatus.Failed;

            try
            {
                Program.Log.Info("DoRepair started.");
                // Cleared at the start of every run, so only a write failure in this run's copy
                // phase can set it again.
                Program.IsMediaWriteProtected = false;

                // A null device falls back to the current device. A null current device would make
                // the space check throw, and that ends the repair as Failed.
                if (device == null)
                    device = Program.CurrentDevice;

                status = DocUtils.IntegrityWorkflowStatus.NotSet;

                try
                {
                    // Published before the first service call, so a woken main thread already sees
                    // the fixing stage.
                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.FixingCorruption;

                    // threadNotify is optional. When it is present, WakeupMain follows every
                    // change of the shared status.
                    if (threadNotify != null)
                        threadNotify.WakeupMain();

                    // Every later status report rebuilds this same request with a fresh security
                    // token; only the status string differs.
                    var request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                    var workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.FixingCorruption.ToString();
                    var requestHeader = new DockLib.EventProcessingService.RequestHeader();
                    requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    request.Header = requestHeader;
                    request.WorkFlowStatusModel = workFlowStatusModel;

                    var client = DocUtils.GetServiceProxy();
                    DockLib.EventProcessingService.WorkFlowStatusResponse resultStatus = null;
                    // Tries at most HTTPRetryCount times, with the count converted again on each
                    // pass. A successful call leaves the loop, and a thrown exception is logged at
                    // debug level and retried. While Program.Online is false no call is made at
                    // all, so the loop simply runs out. A report that never reaches the service
                    // does not stop the repair, and resultStatus is not read afterwards.
                    for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                resultStatus = client.SetWorkFlowStatus(request);
                                break;
                            }
                        }
                        catch (Exception fioe)
                        {
                            Program.Log.Debug(fioe.Message);
                        }
                    }

                    // Corrupted files are grouped by key. The indexer gives every FileSpec
                    // installed from a key, and FileSize and CRC give the size and checksum
                    // expected for that key. Count and Size seed the progress totals.
                    CorruptedFiles corruptedFiles = Program.Corrupted;
                    ProgressStatus progress = new ProgressStatus(corruptedFiles.Count, corruptedFiles.Size);
                    Dictionary<string, string> fileNamesToCopyFrom;

                    // Maps each key to the path its good copy is read from in the copy phase. The
                    // map lives outside the retry loop, so on a retry a key keeps the source
                    // chosen before. The ContainsKey checks stop Add from throwing on a key that
                    // is already present.
                    fileNamesToCopyFrom = new Dictionary<string, string>();
                    // Normally runs once. It repeats only when a download fails and the user picks
                    // Retry, and then the whole scan is redone: files that now sit in the cache
                    // with the right size and CRC count as local copies and are not queued again.
                    while (true)
                    {
                        List<FileSpec> remoteMoves = new List<FileSpec>();
                        //first thing we do is look at the remote and see where we can reuse this data
                        // This List is used so we can keep track of where we make copies from - so we can copy a 2nd server
                        string remoteWorkPath = string.Format("{0}{1}ComponentCache{1}Component_0{1}", Program.CachePath, Path.DirectorySeparatorChar);
                        // Cache folder for the first component, created under Program.CachePath if
                        // it is missing. Keys are appended to it directly, so each key acts as a
                        // path relative to this folder.
                        if (!Directory.Exists(remoteWorkPath))
                            Directory.CreateDirectory(remoteWorkPath);

                        // Only the first manifest component's base URL is used for every download
                        // in this repair.
                        string remoteBaseUrl = FullManifest.Components[0].BaseURL;


                        foreach (string fileName in corruptedFiles.Keys)
                        {
                            // The key's place in the cache is the default source unless a matching
                            // backup replaces it below.
                            string fullPath = remoteWorkPath + fileName;
                            bool haveLocalCopy = false;

                            // FOr the base version of this file - see if we already have it downloaded
                            if (!fileNamesToCopyFrom.ContainsKey(fileName))
                            {
                                fileNamesToCopyFrom.Add(fileName, fullPath);
                            }

                            // A cached copy is reused only when both its length and its CRC match
                            // the key's expected values. A stale or partial copy is deleted so it
                            // can never be copied onto the device.
                            if (File.Exists(fullPath))
                            {
                                FileInfo fi = new FileInfo(fullPath);
                                if (fi.Length != corruptedFiles.FileSize(fileName) ||
                                    CRC.ComputeChecksum(fullPath) != corruptedFiles.CRC(fileName))
                                {
                                    File.Delete(fullPath);
                                }
                                else
                                {
                                    haveLocalCopy = true;
                                }
                            }


                            IEnumerable<FileSpec> files = corruptedFiles[fileName];

                            // The backup lookup runs only when a backup folder is set. Each
                            // install target of the key is tried at BackUpPath + InstallPath +
                            // Name, joined by plain concatenation. Any backup matching the key's
                            // size and CRC replaces the cache path as the source, and when several
                            // match, the last one in the list wins.
                            if (Program.BackUpPath != null)
                            {
                                foreach (FileSpec file in files)
                                {
                                    // Skipped here and in the loops below: POI rating files unless
                                    // SharePOIRatings is exactly "Y", and files marked for forced
                                    // deletion, which only need removing.
                                    if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                        continue;

                                    if (file.IsForceDeleteRequired)
                                        continue;
                                    //sec 7.1.5.1
                                    //see if we can find the file in the Backup path
                                    string BackupPath = string.Format("{0}{1}{2}", Program.BackUpPath, file.InstallPath, file.Name);
                                    if (File.Exists(BackupPath))
                                    {
                                        FileInfo fi = new FileInfo(BackupPath);
                                        if (fi.Length != corruptedFiles.FileSize(fileName) ||
                                            CRC.ComputeChecksum(BackupPath) != corruptedFiles.CRC(fileName))
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            if (fileNamesToCopyFrom.ContainsKey(fileName))
                                            {
                                                fileNamesToCopyFrom[fileName] = BackupPath;
                                            }
                                            else
                                            {
                                                fileNamesToCopyFrom.Add(fileName, BackupPath);
                                            }
                                            haveLocalCopy = true;
                                        }
                                    }
                                }
                            }

                            // This second pass over the same targets queues downloads, advances
                            // progress and checks for cancellation after every file, so a cancel
                            // stops the scan before anything is downloaded or deleted.
                            foreach (FileSpec localMove in files)
                            {

                                if (localMove.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                    continue;

                                if (localMove.IsForceDeleteRequired)
                                    continue;

                                // haveLocalCopy applies to the whole key. When it is false,
                                // every install target of that key is queued for download.
                                if (!haveLocalCopy)
                                    remoteMoves.Add(localMove);

                                // Progress advances by each target's size whether or not it was
                                // queued, so the scan reaches the full byte total even when
                                // nothing needs downloading.
                                progress.MarkProgress(localMove.Name, localMove.Size);

                                // Listeners receive the percentage and the progress object and may
                                // set Cancel on the arguments.
                                CancelableProgressChangedEvent args = new CancelableProgressChangedEvent(progress.PercentComplete, progress);
                                Program.OnIntegrityProgressChanged(this, args);

                                // Cancels when a listener set args.Cancel, when the program went
                                // offline, or when the device was unplugged.
                                if (args.Cancel || !Program.Online || !Program.IsDeviceConnected)
                                {
                                    // A cancel at this point leaves the device untouched. It
                                    // reports Canceled to the service and records the cancel
                                    // outcome before returning.
                                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled;
                                    if (threadNotify != null)
                                        threadNotify.WakeupMain();

                                    request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                                    workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled.ToString();
                                    requestHeader = new DockLib.EventProcessingService.RequestHeader();
                                    requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                                    request.Header = requestHeader;
                                    request.WorkFlowStatusModel = workFlowStatusModel;

                                    client = DocUtils.GetServiceProxy();
                                    resultStatus = null;
                                    for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                                    {
                                        try
                                        {
                                            if (Program.Online)
                                            {
                                                resultStatus = client.SetWorkFlowStatus(request);
                                                break;
                                            }
                                        }
                                        catch (Exception fioe)
                                        {
                                            Program.Log.Debug(fioe.Message);
                                        }
                                    }

                                    DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticCanceled);
                                    return status;
                                }
                            }
                        }

                        // Downloads only when some key lacks a good local source. remoteMoves
                        // holds FileSpecs, so a key with several install targets is queued once
                        // per target, each with the key's source path from fileNamesToCopyFrom.
                        if (remoteMoves.Count > 0)
                        {
                            //move remote files
                            // Decisions 02/04/12
                            // When we move remote files, we determine to download times into the future and do background threaded downloads
                            // We do just 1 file at a time so that the next download in the que should be avaialble
                            //
                            QueuedDownloader qd = new QueuedDownloader(remoteMoves, fileNamesToCopyFrom, remoteBaseUrl);
                            // Download progress goes to the same integrity progress handler the
                            // scan used.
                            qd.progressChanged += new ProgressChangedEventHandler(Program.OnIntegrityProgressChanged);
                            // Set just before the download and cleared either after the loop or on
                            // the failure exit below.
                            Program.DoingDownload = true;

                            qd.Start();
                            // Failed is read as soon as Start returns, and it decides between
                            // moving on and the retry prompt.
                            if (qd.Failed)
                            {
                                DockDialog msg = new DockDialog((Window)null); // Without specifying Parent, this dialog will be centered to the screen
                                DocUtils.DialogResult mResult = DocUtils.DialogResult.NotSet;

                                // The dialog has to be shown on the GTK main thread, so it is
                                // posted with Application.Invoke. This thread blocks on the event
                                // until the answer is stored in mResult; without the wait, mResult
                                // would still be NotSet when tested.
                                System.Threading.ManualResetEvent ev = new System.Threading.ManualResetEvent(false);
                                Gtk.Application.Invoke(delegate(object e, EventArgs m)
                                {
                                    mResult = msg.ShowMessageFromKey("downloadFailed", DocUtils.MessageBoxButtons.RetryCancel);
                                    ev.Set();
                                });
                                ev.WaitOne();
                                // Retry restarts the while loop with a fresh remoteMoves list. Any
                                // other answer ends the repair as Failed, with the device still
                                // unchanged.
                                if (mResult == DocUtils.DialogResult.Retry)
                                    continue;

                                Program.DoingDownload = false;
                                Program.Log.Error("Download of some files failed.  Repair Failed.");
                                Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed;
                                if (threadNotify != null)
                                    threadNotify.WakeupMain();

                                request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                                workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                                workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed.ToString();
                                requestHeader = new DockLib.EventProcessingService.RequestHeader();
                                requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                                request.Header = requestHeader;
                                request.WorkFlowStatusModel = workFlowStatusModel;

                                client = DocUtils.GetServiceProxy();
                                resultStatus = null;
                                for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                                {
                                    try
                                    {
                                        if (Program.Online)
                                        {
                                            resultStatus = client.SetWorkFlowStatus(request);
                                            break;
                                        }
                                    }
                                    catch (Exception fioe)
                                    {
                                        Program.Log.Debug(fioe.Message);
                                    }
                                }

                                DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticFailed);
                                // Returns the shared status, which was just set to Failed.
                                return Program.CurrentIntegrityWorkFlowStatus;
                            }
                        }

                        // Reached when nothing needed downloading or the download succeeded.
                        break;
                    }

                    // Download work is over at this point, so the flag is cleared before the
                    // device is measured.
                    Program.DoingDownload = false;
                    //validate that we have the required space in the 2 partitions
                    long internalMoves = 0;
                    long sdMoves = 0;
                    long internalDelete = 0;
                    long sdDelete = 0;
                    long expectedSize = 0;
                    // Safety margins in bytes. SD-card devices keep 1,000,000 free on the internal
                    // partition and 50,000,000 on the card. Devices without an SD requirement keep
                    // 50,000,000 free on their only partition.
                    long safetyInternal = 1000000;
                    long safetySD = 50000000;
                    try
                    {
                        // Sums the bytes to write and the bytes freed on each partition. A file
                        // counts on the SD side when it targets SDDrive, or MapDrive on a device
                        // that needs an SD card for maps; all other files count as internal. A
                        // force-deleted file adds nothing to the writes, but its existing
                        // destination still counts as freed space, as every existing destination
                        // does.
                        foreach (FileSpec file in corruptedFiles.Files)
                        {
                            if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                continue;

                            // Compressed size is preferred when it is positive. For example, Size
                            // 120,000,000 with CompressedSize 80,000,000 counts 80,000,000; a
                            // CompressedSize of zero falls back to Size.
                            if (file.CompressedSize > 0)
                                expectedSize = file.CompressedSize;
                            else
                                expectedSize = file.Size;

                            // DevicePath turns the install path and target drive into a folder on
                            // the device. The same destination is deleted and rewritten later, so
                            // its current length is space that will be freed.
                            string path = device.DevicePath(file.InstallPath, file.Target);
                            string destination = Path.Combine(path, file.Name);

                            if (file.Target == Program.SDDrive ||
                                (file.Target == Program.MapDrive &&
                                (device.Type.RequiresSDCard ||
                                 device.RequiresSDCardforMapUpdate)))
                            {
                                if (!file.IsForceDeleteRequired)
                                    sdMoves += expectedSize;

                                if (File.Exists(destination))
                                {
                                    FileInfo fi = new FileInfo(destination);
                                    sdDelete += fi.Length;
                                }
                            }
                            else
                            {
                                if (!file.IsForceDeleteRequired)
                                    internalMoves += expectedSize;

                                if (File.Exists(destination))
                                {
                                    FileInfo fi = new FileInfo(destination);
                                    internalDelete += fi.Length;
                                }
                            }
                        }

                        bool doesNotFit = false;
                        if (device.Type.RequiresSDCard || device.RequiresSDCardforMapUpdate)
                        {
                            // Room = free space + bytes freed - bytes to write - margin, and it
                            // must stay strictly above zero on both partitions. For example,
                            // 300,000,000 free on the card, 20,000,000 freed and 260,000,000 to
                            // write leaves 300+20-260-50 = 10,000,000 bytes, which fits. Writing
                            // 270,000,000 leaves 0 and fails.
                            long internalAvailable = (Synchronizer.GetFreeSpace(device.DeviceRoot) + internalDelete) - internalMoves - safetyInternal;
                            long sdAvailable = (Synchronizer.GetFreeSpace(device.SDDeviceRoot) + sdDelete) - sdMoves - safetySD;

                            if (!(internalAvailable > 0 && sdAvailable > 0))
                                doesNotFit = true;
                        }
                        else
                        {
                            // Devices without an SD requirement count every file as internal and
                            // use the larger 50,000,000-byte margin.
                            long internalAvailable = (Synchronizer.GetFreeSpace(device.DeviceRoot) + internalDelete) - internalMoves - safetySD;

                            if (!(internalAvailable > 0))
                                doesNotFit = true;
                        }

                        // Nothing has been deleted yet, so a failed space check leaves the device
                        // as it was.
                        if (doesNotFit)
                        {
                            Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.NotEnoughSpace;
                            if (threadNotify != null)
                                threadNotify.WakeupMain();

                            request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                            workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                            workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.NotEnoughSpace.ToString();
                            requestHeader = new DockLib.EventProcessingService.RequestHeader();
                            requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                            request.Header = requestHeader;
                            request.WorkFlowStatusModel = workFlowStatusModel;

                            client = DocUtils.GetServiceProxy();
                            resultStatus = null;
                            for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                            {
                                try
                                {
                                    if (Program.Online)
                                    {
                                        resultStatus = client.SetWorkFlowStatus(request);
                                        break;
                                    }
                                }
                                catch (Exception fioe)
                                {
                                    Program.Log.Debug(fioe.Message);
                                }
                            }

                            DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticNotEnoughSpace);
                            // Returns the shared status, now NotEnoughSpace, after recording the
                            // insufficient-space outcome.
                            return Program.CurrentIntegrityWorkFlowStatus;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while measuring, such as one from DevicePath or
                        // GetFreeSpace, fails the repair before the device is changed.
                        Program.Log.Error("DoRepair failed with exception - " + ex.Message);
                        Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed;

                        if (threadNotify != null)
                            threadNotify.WakeupMain();

                        request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                        workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed.ToString();
                        requestHeader = new DockLib.EventProcessingService.RequestHeader();
                        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                        request.Header = requestHeader;
                        request.WorkFlowStatusModel = workFlowStatusModel;

                        client = DocUtils.GetServiceProxy();
                        resultStatus = null;
                        for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                        {
                            try
                            {
                                if (Program.Online)
                                {
                                    resultStatus = client.SetWorkFlowStatus(request);
                                    break;
                                }
                            }
                            catch (Exception fioe)
                            {
                                Program.Log.Debug(fioe.Message);
                            }
                        }

                        DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticFailed);
                        return Program.CurrentIntegrityWorkFlowStatus;
                    }

                    try
                    {
                        //move all the other corrupted items back
                        // This is done in 2 steps.  First - we delete any corrupt files files.
                        // Then we go ahead and write them in.  If we do them at the same time It gets more complicated with folder
                        // removals and re-creates.
                        string path1 = "";
                        // path1 and path2 hold the '~' folder and its name without '~'. Both stay
                        // empty unless a '~' path is found below.
                        string path2 = "";
                        // Marks the transfer as running. Every exit after this point clears the
                        // flag again, including the exception handlers further down.
                        Program.TransferInProgress = true;
                        // Progress restarts from zero for the copy phase, using the same file
                        // count and byte totals as the scan.
                        progress = new ProgressStatus(corruptedFiles.Count, corruptedFiles.Size);
                        FileCopier fc = new FileCopier(progress);
                        fc.progressChanged += new ProgressChangedEventHandler(Program.OnIntegrityProgressChanged);

                        // Updated for RDN version 2 of the manifest - (1) Remove the file first, then (2) copy in the new files
                        // It is a work around for the internal ReadOnly parition (This will not work for SD cards)

                        foreach (FileSpec file in corruptedFiles.Files)
                        {
                            // Delete phase: every damaged destination, force-deleted ones
                            // included, is removed before any copy starts. This is the only place
                            // force-deleted files are removed.
                            if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                continue;

                            string path = device.DevicePath(file.InstallPath, file.Target);
                            string fileName = file.Name;
                            string fullName = Path.Combine(path, fileName);

                            // A missing folder means there is nothing to delete for this file.
                            if (!Directory.Exists(path))
                            {
                                continue;
                            }
                            else
                            {
                                // The map data version file is compared case-insensitively and
                                // kept here. The copy loop replaces it just before its new copy is
                                // written.
                                if (File.Exists(fullName) && !file.Name.ToLower().Equals(Program.MapDataVersionFile.ToLower()))
                                {
                                    File.SetAttributes(fullName, FileAttributes.Normal);  // Make write-able
                                    DockLib.DocUtils.RemoveLocks(fullName);
                                    File.Delete(fullName);
                                }
                            }
                        }

                        foreach (FileSpec file in corruptedFiles.Files)
                        {
                            if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                                continue;

                            // Force-deleted files were already removed above, so they only advance
                            // the copier's progress.
                            if (file.IsForceDeleteRequired)
                            {
                                fc.ProgressOnly(file.Name);
                                continue;
                            }

                            // The source is looked up by VersionKey, which has to equal the key
                            // the file was filed under during the scan. A missing key throws
                            // KeyNotFoundException, and the catch below turns that into Failed.
                            string sourceName = fileNamesToCopyFrom[file.VersionKey ];

                            string path = device.DevicePath(file.InstallPath, file.Target);
                            string fileName = file.Name;

                            // Detect Orion on Windows - we change the path to get around a limitation in filenames that end with .
                            // We will change it back after the copies are complete
                            if (Program.IsHD100Device && string.IsNullOrEmpty(path1))
                            {
                                // Only the first path containing '~' is used. path1 runs up to the
                                // separator after the '~' segment, and path2 is the same text
                                // without '~'. For example, "/mnt/dev/~Maps/Data/" gives path1
                                // "/mnt/dev/~Maps/" and path2 "/mnt/dev/Maps/". With no separator
                                // after the '~', idxEnd is -1, path1 stays empty, and the next
                                // file is tried.
                                int idx = path.IndexOf('~');
                                if (idx >= 0)
                                {
                                    int idxEnd = path.IndexOf(Path.DirectorySeparatorChar, idx+1);
                                    path1 = path.Substring(0, idxEnd + 1);
                                    path2 = path1.Replace("~", "");
                                }
                            }
                                // Files are still written under the '~' folder, which is renamed
                                // only after every copy has finished.
                                string fullName = Path.Combine(path, fileName);

                                if (!Directory.Exists(path))
                                {
                                    // Target folders that are missing on the device are created
                                    // here, since the delete phase skipped them.
                                    Directory.CreateDirectory(path);
                                }

                                // Deleting again here also removes the map data version file that
                                // the delete phase kept, so it is gone only for the moment before
                                // its copy.
                                if (File.Exists(fullName))
                                {
                                    File.SetAttributes(fullName, FileAttributes.Normal);  // Make write-able
                                    DockLib.DocUtils.RemoveLocks(fullName);
                                    File.Delete(fullName);
                                }

                                Program.Log.Info("Copying file " + fileName);
                                // The copier raises progressChanged per file. Its Cancel flag,
                                // together with the online and connection state, is checked right
                                // after each copy.
                                fc.Copy(sourceName, fullName, fileName);

                                // A cancel here stops between files. Files already copied stay,
                                // the remaining damaged files are already deleted, and the '~'
                                // folder is not renamed.
                                if (fc.Cancel || !Program.Online || !Program.IsDeviceConnected)
                                {
                                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled;
                                    if (threadNotify != null)
                                        threadNotify.WakeupMain();

                                    request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                                    workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled.ToString();
                                    requestHeader = new DockLib.EventProcessingService.RequestHeader();
                                    requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                                    request.Header = requestHeader;
                                    request.WorkFlowStatusModel = workFlowStatusModel;

                                    client = DocUtils.GetServiceProxy();
                                    resultStatus = null;
                                    for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                                    {
                                        try
                                        {
                                            if (Program.Online)
                                            {
                                                resultStatus = client.SetWorkFlowStatus(request);
                                                break;
                                            }
                                        }
                                        catch (Exception fioe)
                                        {
                                            Program.Log.Debug(fioe.Message);
                                        }
                                    }

                                    DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticCanceled);
                                    Program.TransferInProgress = false;
                                    return status;
                                }
                            }

                        // Success is set before the rename, so if Directory.Move throws, the catch
                        // below overwrites it with Failed.
                        Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Success;

                        // We need to change the base directory back after our operations are complete
                        if (Program.IsHD100Device && !string.IsNullOrEmpty(path1) && !string.IsNullOrEmpty(path2))
                        {
                            // Renames the whole '~' folder to its name without '~', which moves
                            // every file copied beneath it.
                            Directory.Move(path1, path2);
                        }

                        if (threadNotify != null)
                            threadNotify.WakeupMain();

                        request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                        workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Success.ToString();
                        requestHeader = new DockLib.EventProcessingService.RequestHeader();
                        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                        request.Header = requestHeader;
                        request.WorkFlowStatusModel = workFlowStatusModel;

                        client = DocUtils.GetServiceProxy();
                        resultStatus = null;
                        for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                        {
                            try
                            {
                                if (Program.Online)
                                {
                                    resultStatus = client.SetWorkFlowStatus(request);
                                    break;
                                }
                            }
                            catch (Exception fioe)
                            {
                                Program.Log.Debug(fioe.Message);
                            }
                        }

                        // The success outcome is recorded after the status report, whether or not
                        // that report reached the service.
                        DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticSuccess);
                    }
                    catch (Exception ex)
                    {
                        // A failure here can come after some damaged files were deleted and before
                        // their copies were written.
                        Program.Log.Error("DoRepair failed with exception - " + ex.Message);
                        Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed;

                        // On non-Windows systems, the device root is checked with access(W_OK),
                        // and IsMediaWriteProtected records whether the medium refuses writes. The
                        // check uses Program.CurrentDevice, not the device argument.
                        if (!Program.IsWindows)
                        {
                            UnixFileInfo info = new UnixFileInfo(Program.CurrentDevice.DeviceRoot);
                            if (!info.CanAccess(AccessModes.W_OK))
                                Program.IsMediaWriteProtected = true;
                            else
                                Program.IsMediaWriteProtected = false;
                        }
                        if (threadNotify != null)
                            threadNotify.WakeupMain();

                        request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                        workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed.ToString();
                        requestHeader = new DockLib.EventProcessingService.RequestHeader();
                        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                        request.Header = requestHeader;
                        request.WorkFlowStatusModel = workFlowStatusModel;

                        client = DocUtils.GetServiceProxy();
                        resultStatus = null;
                        for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                        {
                            try
                            {
                                if (Program.Online)
                                {
                                    resultStatus = client.SetWorkFlowStatus(request);
                                    break;
                                }
                            }
                            catch (Exception fioe)
                            {
                                Program.Log.Debug(fioe.Message);
                            }
                        }

                        DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticFailed);
                        Program.TransferInProgress = false;
                        return Program.CurrentIntegrityWorkFlowStatus;
                    }

                    Program.TransferInProgress = false;
                    return status;
                }
                // Check to see the abort happened becauase the Repair was canceled from the drop down
                catch (ThreadAbortException abort)
                {
                    // Because Thread.ResetAbort is not called, the runtime raises
                    // ThreadAbortException again at the end of this block. The return below
                    // therefore does not complete, and the outer handler rethrows the exception.
                    Program.Log.Error("DoRepair cancelled with exception - " + abort.Message);
                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled;
                    // Besides the integrity status, the general workflow status and this
                    // controller's UpdateStatus also record the cancel.
                    Program.LastWorkFlowStatus = DocUtils.WorkflowStatus.Canceled;
                    this.UpdateStatus = DocUtils.UpdateStatus.RepairCancled;

                    if (threadNotify != null)
                        threadNotify.WakeupMain();

                    var request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                    var workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled.ToString();
                    var requestHeader = new DockLib.EventProcessingService.RequestHeader();
                    requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    request.Header = requestHeader;
                    request.WorkFlowStatusModel = workFlowStatusModel;

                    var client = DocUtils.GetServiceProxy();
                    DockLib.EventProcessingService.WorkFlowStatusResponse resultStatus = null;
                    for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                resultStatus = client.SetWorkFlowStatus(request);
                                break;
                            }
                        }
                        catch (Exception fioe)
                        {
                            Program.Log.Debug(fioe.Message);
                        }
                    }

                    // Stores DownloadInProgress, not Canceled, as the device's last update
                    // workflow status. The local time is stored alongside it in yyyy-MM-dd
                    // HH:mm:ss form.
                    DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DocUtils.WorkflowStatus.DownloadInProgress.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Device);
                    DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Device);
                    DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticCanceled);
                    
                    Program.TransferInProgress = false;
                    return DocUtils.IntegrityWorkflowStatus.Canceled;
                }
                catch (Exception e)
                {
                    Program.Log.Error("DoRepair failed with exception - " + e.Message);
                    // An exception whose message starts with this text is treated as a cancel, and
                    // LastWorkFlowStatus and UpdateStatus are left untouched.
                    if (e.Message.StartsWith("Unable to evaluate expression because the code is optimized"))
                    {
                        Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled;
                    }
                    else
                    {
                        // Any other exception becomes Failed unless a cancel was already recorded.
                        // The failed UpdateStatus, the failed analytics outcome and the Failed
                        // return value apply either way.
                        if (Program.CurrentIntegrityWorkFlowStatus != DocUtils.IntegrityWorkflowStatus.Canceled)
                            Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed;

                        Program.LastWorkFlowStatus = DocUtils.WorkflowStatus.DownloadInProgress;
                        this.UpdateStatus = DocUtils.UpdateStatus.RepairFailed;
                    }

                    if (threadNotify != null)
                        threadNotify.WakeupMain();

                    var request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                    var workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                    // The reported status follows the shared value, so a preserved cancel is sent
                    // as Canceled even though Failed is returned.
                    if (Program.CurrentIntegrityWorkFlowStatus == DocUtils.IntegrityWorkflowStatus.Canceled)
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Canceled.ToString();
                    else
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed.ToString();
                    var requestHeader = new DockLib.EventProcessingService.RequestHeader();
                    requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    request.Header = requestHeader;
                    request.WorkFlowStatusModel = workFlowStatusModel;

                    var client = DocUtils.GetServiceProxy();
                    DockLib.EventProcessingService.WorkFlowStatusResponse resultStatus = null;
                    for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                resultStatus = client.SetWorkFlowStatus(request);
                                break;
                            }
                        }
                        catch (Exception fioe)
                        {
                            Program.Log.Debug(fioe.Message);
                        }
                    }
                    // Same device settings as the cancel handler: DownloadInProgress plus the
                    // current local time.
                    DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DocUtils.WorkflowStatus.DownloadInProgress.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Device);
                    DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Device);
                    DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticFailed);

                    Program.TransferInProgress = false;
                    return DocUtils.IntegrityWorkflowStatus.Failed;
                }
            }
            catch (ThreadAbortException)
            {
                // The cancel was already reported and recorded by the inner handler.
                throw;
            }
            catch (Exception ex)
            {
                // Catches what escapes the inner handlers, such as an exception thrown while one
                // of them logs or builds its report. It reports and records Failed but leaves
                // CurrentIntegrityWorkFlowStatus as it was.
                Program.Log.Error("DoRepair failed with exception - " + ex.Message);

                var request = new DockLib.EventProcessingService.WorkFlowStatusRequest();
                var workFlowStatusModel = new DockLib.EventProcessingService.WorkFlowStatusModel();
                workFlowStatusModel.CurrentRepairWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.Failed.ToString();
                var requestHeader = new DockLib.EventProcessingService.RequestHeader();
                requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                request.Header = requestHeader;
                request.WorkFlowStatusModel = workFlowStatusModel;

                var client = DocUtils.GetServiceProxy();
                DockLib.EventProcessingService.WorkFlowStatusResponse resultStatus = null;
                for (int retryCount = 0; retryCount < Convert.ToInt32(Program.HTTPRetryCount); retryCount++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            resultStatus = client.SetWorkFlowStatus(request);
                            break;
                        }
                    }
                    catch (Exception fioe)
                    {
                        Program.Log.Debug(fioe.Message);
                    }
                }
                DocUtils.UpdateSQLLiteAnalytics(RepairAnalyticEvent, RepairAnalyticFailed);

                Program.TransferInProgress = false;
                return DocUtils.IntegrityWorkflowStatus.Failed;
            }
            finally
            {
                // Logged on every exit, including the rethrown abort.
                Program.Log.Info("DoRepair completing.");
            }
        }
    }
}
