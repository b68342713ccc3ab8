/*
 * Checks the files on a connected device against the full manifest and records whether the device
 * needs repair. Each workflow stage is reported to the event-processing service, and the outcome
 * goes to local analytics. The single method runs off the GTK main thread. It uploads pending user
 * data if needed, waits for any running cache fill, then walks the manifest files and collects
 * missing, wrong-length, CRC-mismatched or force-delete files in the shared Program.Corrupted
 * list. Status changes go to Program.CurrentIntegrityWorkFlowStatus, and threadNotify wakes the
 * main loop to read them; a temp directory of CRC copies is removed in the finally block.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Security.Principal;
using System.Xml.Serialization;
using Gtk;
using EventProcessingService = DockLib.EventProcessingService;

namespace DockController
{
    public partial class MainController : DockLib.IMainController
    {
        /// <summary>
        /// Runs the whole integrity check for one device, or for Program.CurrentDevice when device
        /// is null. threadNotify may be null, and then no main-loop wakeups are sent. The return
        /// value is Cancelled only when the check is stopped or the thread is aborted; the other
        /// outcomes leave the real result in Program.CurrentIntegrityWorkFlowStatus and
        /// Program.Corrupted.
        /// </summary>
        public DockLib.DocUtils.IntegrityWorkflowStatus DoCheckIntegrity(DockLib.RMDevice device, Gtk.ThreadNotify threadNotify)
        {
            // Starts empty so that the finally block skips deletion when a failure happens before
            // the temp directory is created.
            string tempDir = "";

            try
            {

                DockLib.Program.Log.Info("Inside DoCheckIntegrity in MainController...");
                // Integrity is the first stage; it becomes CheckIntegrity once scanning begins,
                // and later Cancelled, NeedRepair, Verified or CantConnect. No main-loop wakeup is
                // sent for this first stage.
                DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Integrity;
                // Each status report builds a fresh request whose header carries the current
                // security token key, with the stage name as a string in
                // CurrentRepairWorkFlowStatus.
                EventProcessingService.WorkFlowStatusRequest workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                EventProcessingService.WorkFlowStatusModel workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Integrity.ToString();
                EventProcessingService.RequestHeader reqHeader = new EventProcessingService.RequestHeader();
                reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                workFlowStatusRequest.Header = reqHeader;
                workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                EventProcessingService.CalvoRaServiceOperationContractsClient client = DockLib.DocUtils.GetServiceProxy();
                EventProcessingService.WorkFlowStatusResponse clientResponse = null;
                // Makes up to HTTPRetryCount attempts and stops at the first call that returns. A
                // thrown call is logged at debug level and the next attempt follows. While
                // Program.Online is false, every pass skips the call, so nothing is sent. A count
                // of zero or less makes no attempt at all.
                for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                {
                    try
                    {
                        if (DockLib.Program.Online == true)
                        {
                            clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        DockLib.Program.Log.Debug(ex.Message);
                    }
                }

                // If FillCache Operation is running, we will wait for it to finish.
                if (DockLib.Program.IsFillCacheInProgress == true)
                {
                    // Polls every two seconds and gives up once ts.Minutes exceeds 5, that is
                    // after six whole minutes. The check then runs even if the cache fill is still
                    // going.
                    DateTime StartTime = DateTime.Now;
                    while (DockLib.Program.IsFillCacheInProgress == true)
                    {
                        Thread.Sleep(2000);
                        TimeSpan ts = DateTime.Now.Subtract(StartTime);
                        if (ts.Minutes > 5)
                            break;
                    }
                }

                try
                {


                    // A null device falls back to the program's current device; the lines below
                    // dereference it without a further null check.
                    if (device == null)
                        device = DockLib.Program.CurrentDevice;

                    // if the device needs its user data uploaded, handle that first
                    string exceptionMessage;
                    if (device.NeedsUpload == true)
                    {
                        try
                        {
                            // A failed upload does not stop the integrity check; the scan below
                            // runs either way.
                            DockLib.DownLoader.UploadUserData(device, DockLib.Program.LaunchAppType, threadNotify);
                        }
                        catch (Exception ex2)
                        {
                            // When CheckInternetConnectionLost reports the failure as a lost
                            // connection, nothing is logged here. Any other failure is logged with
                            // its stack trace.
                            bool isInterrupted = CheckInternetConnectionLost(ex2);
                            if (!isInterrupted)
                            {
                                exceptionMessage = ex2.Message + "\r\nStack=" + ex2.StackTrace + "\r\n";
                                DockLib.Program.Log.Error("Error Uploading User Data for " + device.DeviceID + " From Update Dialog: " + exceptionMessage);
                            }
                        }
                    }

                    DockLib.Program.Log.Info("Checking Server for Updated Files");

                    // get a temporary directory - we'll copy local files into that so we don't damage the 
                    // local files
                    tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    Directory.CreateDirectory(tempDir);
                    DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.CheckIntegrity;
                    // Wakes the GTK main loop so it can pick up the CheckIntegrity status just set
                    // on the worker thread.
                    if (threadNotify != null)
                        threadNotify.WakeupMain();
                    workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                    workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.CheckIntegrity.ToString();
                    reqHeader = new EventProcessingService.RequestHeader();
                    reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                    workFlowStatusRequest.Header = reqHeader;
                    workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                    client = DockLib.DocUtils.GetServiceProxy();
                    clientResponse = null;
                    for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                    {
                        try
                        {
                            if (DockLib.Program.Online == true)
                            {
                                clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            DockLib.Program.Log.Debug(ex.Message);
                        }
                    }



                    // First pass: this only sizes the progress bar. Skipped POI rating files are
                    // left out of both totals. Force-delete files add to count but not to
                    // totalSize, because they are not read.
                    int count = 0;
                    long totalSize = 0;
                    foreach (DockLib.Component component in FullManifest.Components)
                    {
                        foreach (DockLib.FileSpec fileSpec in component.Files)
                        {
                            // POI rating files are checked only when SharePOIRatings is exactly
                            // "Y"; the comparison is case-sensitive, so "y" also skips them.
                            if (fileSpec.IsPOIRatingFile == true && DockLib.Program.SharePOIRatings.Equals("Y") == false)
                                continue;

                            count++;
                            if (fileSpec.IsForceDeleteRequired == true)
                                continue;

                            totalSize += fileSpec.Size;
                        }
                    }

                    // Clearing the shared list drops entries from any earlier run. corrupted is
                    // the same object, so callers can read Program.Corrupted once this method
                    // returns.
                    DockLib.Program.Corrupted.Clear();
                    DockLib.CorruptedFiles corrupted = DockLib.Program.Corrupted;
                    DockLib.ProgressStatus ps = new DockLib.ProgressStatus(count, totalSize);
                    // Second pass: each file lands in one of three checks (force delete, existence
                    // and length, or CRC). Progress is then marked and the cancel conditions are
                    // tested after that file.
                    foreach (DockLib.Component component in FullManifest.Components)
                    {
                        foreach (DockLib.FileSpec fileSpec in component.Files)
                        {

                            if (fileSpec.IsPOIRatingFile == true && DockLib.Program.SharePOIRatings.Equals("Y") == false)
                            {
                                continue;
                            }

                            // On an "xite" device model, license files are skipped, for example
                            // "XITE_A.LIC", since both tests lower-case the name. A skipped file
                            // gets no progress mark.
                            if (DockLib.Program.DeviceModel.ToLower().Equals("xite"))
                            {
                                if (fileSpec.Name.ToLower().StartsWith("xite") && fileSpec.Name.ToLower().EndsWith(".lic"))
                                {
                                    continue;
                                }
                            }

                            if (DockLib.Program.IsHD100Device)
                            {
                                // On HD100 devices the first '~' in InstallPath is removed, so
                                // "\~Data\" becomes "\Data\". The change is made on the manifest
                                // entry itself, so later readers of FullManifest see the edited
                                // path.
                                int pndx = fileSpec.InstallPath.IndexOf('~');
                                if (pndx >= 0)
                                    fileSpec.InstallPath = fileSpec.InstallPath.Remove(pndx,1);
                            }

                            // The path checked is whatever device.DevicePath returns for
                            // InstallPath joined with Name, together with the file's Target.
                            string filePath = device.DevicePath(Path.Combine(fileSpec.InstallPath, fileSpec.Name), fileSpec.Target);
                            // A force-delete file is flagged only when it still exists on the
                            // device; an absent one counts as correct.
                            if (fileSpec.IsForceDeleteRequired == true)
                            {
                                if (File.Exists(filePath) == true)
                                    corrupted.Add(fileSpec);
                            }
                            else if ((File.Exists(filePath) == false) || (new FileInfo(filePath).Length != fileSpec.Size))
                            {
                                // Flagged unless every bit of DB_IGNOREERROR is set in
                                // LineAttributes. The masked value equals the flag only when all
                                // its bits are present, so with any one missing the file is
                                // reported.
                                if ((fileSpec.LineAttributes & (int)DockLib.DeviceUpdate.BehaviorModificationFlags.DB_IGNOREERROR_BitField) != (int)DockLib.DeviceUpdate.BehaviorModificationFlags.DB_IGNOREERROR_BitField)
                                {
                                    DockLib.Program.Log.Warn(String.Format("File {0} needs repairing. Reason:{1}", fileSpec.Name,
                                        File.Exists(filePath) == true
                                            ? "Length"
                                            : "Missing"));
                                    corrupted.Add(fileSpec);
                                }
                            }
                            else
                            {
                                // Files are copied flat under their bare names, so a later file
                                // with the same name overwrites the earlier copy. An existing copy
                                // is set to Normal attributes and unlocked first, because
                                // File.Copy with overwrite fails on a read-only destination.
                                string localFile = Path.Combine(tempDir, fileSpec.Name);
                                if (File.Exists(localFile) == true)
                                {
                                    File.SetAttributes(localFile, FileAttributes.Normal);
                                    DockLib.DocUtils.RemoveLocks(localFile);
                                }
                                try
                                {
                                    File.Copy(filePath, localFile, true);

                                    // The CRC is computed on the temp copy and compared with the
                                    // manifest value. A mismatch is ignored only when the file
                                    // carries the full DB_IGNOREERROR flag.
                                    uint crc = DockLib.CRC.ComputeChecksum(localFile);
                                    if ((crc != fileSpec.CRC)
                                            && ((fileSpec.LineAttributes & (int)DockLib.DeviceUpdate.BehaviorModificationFlags.DB_IGNOREERROR_BitField) != (int)DockLib.DeviceUpdate.BehaviorModificationFlags.DB_IGNOREERROR_BitField))
                                    {
                                        DockLib.Program.Log.Warn(string.Format("File {0} needs repairing. Reason:CRC  [Actual={1} Expected={2}] ", fileSpec.Name, crc, fileSpec.CRC));
                                        corrupted.Add(fileSpec);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed copy or checksum marks the file for repair
                                    // regardless of the ignore flag, so unreadable files are
                                    // always flagged.
                                    DockLib.Program.Log.Error("Exception copying to temp dir - " + ex.Message);
                                    corrupted.Add(fileSpec);
                                }
                            }

                            // Progress counts each examined file's Size, including force-delete
                            // files whose sizes were left out of totalSize.
                            ps.MarkProgress(fileSpec.Name, fileSpec.Size);
                            DockLib.CancelableProgressChangedEvent e = new DockLib.CancelableProgressChangedEvent(ps.PercentComplete, ps);

                            // Handlers may set e.Cancel to stop the check. Going offline or losing
                            // the device connection stops it the same way, tested after each file.
                            DockLib.Program.OnIntegrityProgressChanged(this, e);
                            if (((e.Cancel == true) || (DockLib.Program.Online == false)) || DockLib.Program.IsDeviceConnected == false)
                            {
                                // Cancelling sets the status, wakes the UI, reports Cancelled to
                                // the service and logs a Cancelled analytics outcome. The return
                                // then hands back the status just set, and the finally block still
                                // removes the temp directory.
                                DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled;
                                if (threadNotify != null)
                                    threadNotify.WakeupMain();
                                workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                                workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                                workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled.ToString();
                                reqHeader = new EventProcessingService.RequestHeader();
                                reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                                workFlowStatusRequest.Header = reqHeader;
                                workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                                client = DockLib.DocUtils.GetServiceProxy();
                                clientResponse = null;
                                for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                                {
                                    try
                                    {
                                        if (DockLib.Program.Online == true)
                                        {
                                            clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        DockLib.Program.Log.Debug(ex.Message);
                                    }
                                }
                                DockLib.DocUtils.UpdateSQLLiteAnalytics((int)DockLib.DeviceUpdate.AnalyticsColumns.IntegrityCheckOutcome, (int)DockLib.DeviceUpdate.AnalyticsCheckValues.Cancelled);
                                return DockLib.Program.CurrentIntegrityWorkFlowStatus;
                            }
                        }
                    }
                    // Any flagged file means NeedRepair and a Failed analytics outcome; an empty
                    // list means Verified and Passed.
                    if (corrupted.Count > 0)
                    {
                        DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.NeedRepair;
                        DockLib.DocUtils.UpdateSQLLiteAnalytics((int)DockLib.DeviceUpdate.AnalyticsColumns.IntegrityCheckOutcome, (int)DockLib.DeviceUpdate.AnalyticsCheckValues.Failed);
                    }
                    else
                    {
                        DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Verified;
                        DockLib.DocUtils.UpdateSQLLiteAnalytics((int)DockLib.DeviceUpdate.AnalyticsColumns.IntegrityCheckOutcome, (int)DockLib.DeviceUpdate.AnalyticsCheckValues.Passed);
                    }
                    if (threadNotify != null)
                        threadNotify.WakeupMain();
                    // Reports the same NeedRepair or Verified result chosen above, again only
                    // while online.
                    workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                    workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                    if (corrupted.Count > 0)
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.NeedRepair.ToString();
                    else
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Verified.ToString();
                    reqHeader = new EventProcessingService.RequestHeader();
                    reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                    workFlowStatusRequest.Header = reqHeader;
                    workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                    client = DockLib.DocUtils.GetServiceProxy();
                    clientResponse = null;
                    for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                    {
                        try
                        {
                            if (DockLib.Program.Online == true)
                            {
                                clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            DockLib.Program.Log.Debug(ex.Message);
                        }
                    }

                    // Wakes the main loop a second time, after the server report, so the UI is
                    // refreshed once the network work is done.
                    if (threadNotify != null)
                        threadNotify.WakeupMain();
                    // A completed check returns Unknown; callers must read
                    // CurrentIntegrityWorkFlowStatus for NeedRepair or Verified.
                    return DockLib.DocUtils.IntegrityWorkflowStatus.Unknown;
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    // A thread abort ends up here. The .NET runtime raises ThreadAbortException
                    // again when this block ends unless the abort is reset, so the status changes,
                    // report and settings writes here are done before that happens.
                    DockLib.Program.Log.Error("DoUpdateDevice cancelled with exception - " + ex.Message);
                    DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled;
                    // Besides the integrity status, the general workflow status and this
                    // controller's UpdateStatus are also marked Cancelled.
                    DockLib.Program.LastWorkFlowStatus = DockLib.DocUtils.WorkflowStatus.Cancelled;
                    UpdateStatus = DockLib.DocUtils.UpdateStatus.Cancelled;
                    if (threadNotify != null)
                        threadNotify.WakeupMain();
                    workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                    workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                    workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled.ToString();
                    reqHeader = new EventProcessingService.RequestHeader();
                    reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                    workFlowStatusRequest.Header = reqHeader;
                    workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                    client = DockLib.DocUtils.GetServiceProxy();
                    clientResponse = null;
                    for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                    {
                        try
                        {
                            if (DockLib.Program.Online == true)
                            {
                                clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                                break;
                            }
                        }
                        catch (Exception ex2)
                        {
                            DockLib.Program.Log.Debug(ex2.Message);
                        }
                    }
                    // Saves CantConnect as the machine-level last workflow status, with a local
                    // 24-hour timestamp in the next setting, even though this path handles a
                    // cancellation.
                    DockLib.DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DockLib.DocUtils.WorkflowStatus.CantConnect.ToString(), DockLib.Program.CurrentDevice, DockLib.DocUtils.SettingTypeMasterID.Machine);
                    DockLib.DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), DockLib.Program.CurrentDevice, DockLib.DocUtils.SettingTypeMasterID.Machine);
                    DockLib.DocUtils.UpdateSQLLiteAnalytics((int)DockLib.DeviceUpdate.AnalyticsColumns.IntegrityCheckOutcome, (int)DockLib.DeviceUpdate.AnalyticsCheckValues.Cancelled);
                    return DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled;
                }
                catch (Exception ex)
                {
                    DockLib.Program.Log.Error("DoUpdateDevice failed with exception - " + ex.Message);
                    // A failure whose message starts with this debugger text is treated as a
                    // cancellation rather than a connection failure.
                    if (ex.Message.StartsWith("Unable to evaluate expression because the code is optimized")) {
                        DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled;
                    }
                    else {
                        // A status already at Cancelled is kept; any other status becomes
                        // CantConnect, and UpdateStatus is marked CantConnect as well.
                        if (DockLib.Program.CurrentIntegrityWorkFlowStatus != DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled)
                            DockLib.Program.CurrentIntegrityWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.CantConnect;
                        UpdateStatus = DockLib.DocUtils.UpdateStatus.CantConnect;
                    }
                    if (threadNotify != null)
                        threadNotify.WakeupMain();
                    workFlowStatusRequest = new EventProcessingService.WorkFlowStatusRequest();
                    workFlowStatusModel = new EventProcessingService.WorkFlowStatusModel();
                    // When the status is Cancelled, the service is sent CheckIntegrity as the
                    // stage; otherwise it is sent CantConnect.
                    if (DockLib.Program.CurrentIntegrityWorkFlowStatus == DockLib.DocUtils.IntegrityWorkflowStatus.Cancelled)
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.CheckIntegrity.ToString();
                    else
                        workFlowStatusModel.CurrentRepairWorkFlowStatus = DockLib.DocUtils.IntegrityWorkflowStatus.CantConnect.ToString();
                    reqHeader = new EventProcessingService.RequestHeader();
                    reqHeader.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
                    workFlowStatusRequest.Header = reqHeader;
                    workFlowStatusRequest.WorkFlowStatusModel = workFlowStatusModel;
                    client = DockLib.DocUtils.GetServiceProxy();
                    clientResponse = null;
                    for (int ctr = 0; ctr < Convert.ToInt32(DockLib.Program.HTTPRetryCount); ctr++)
                    {
                        try
                        {
                            if (DockLib.Program.Online == true)
                            {
                                clientResponse = client.SetWorkFlowStatus(workFlowStatusRequest);
                                break;
                            }
                        }
                        catch (Exception ex2)
                        {
                            DockLib.Program.Log.Debug(ex2.Message);
                        }
                    }
                    //Save can't connect work flow status
                    DockLib.DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DockLib.DocUtils.WorkflowStatus.CantConnect.ToString(), DockLib.Program.CurrentDevice, DockLib.DocUtils.SettingTypeMasterID.Machine);
                    DockLib.DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), DockLib.Program.CurrentDevice, DockLib.DocUtils.SettingTypeMasterID.Machine);
                    // Records a Failed analytics outcome, and execution then falls through to
                    // return Unknown.
                    DockLib.DocUtils.UpdateSQLLiteAnalytics((int)DockLib.DeviceUpdate.AnalyticsColumns.IntegrityCheckOutcome, (int)DockLib.DeviceUpdate.AnalyticsCheckValues.Failed);
                }
                // Reached only after the general exception handler. Callers see Unknown and must
                // read CurrentIntegrityWorkFlowStatus for Cancelled or CantConnect.
                return DockLib.DocUtils.IntegrityWorkflowStatus.Unknown;
            }
            finally
            {
                // clean up the temp folder
                if (string.IsNullOrEmpty(tempDir) == false)
                {
                    // Runs on every exit path, including the early cancel return and the exception
                    // paths. It deletes the temp folder recursively, copies included.
                    DirectoryInfo tempFolder = new DirectoryInfo(tempDir);
                    if (tempFolder.Exists == true)
                        tempFolder.Delete(true);
                }
            }
        }
    }
}
