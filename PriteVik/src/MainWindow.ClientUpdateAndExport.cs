/*
 * Handles the client self-update, launcher replacement, announcements, background backup,
 * component cache filling, export and lifetime-maps screens for the main window. CheckClientUpdate
 * first promotes staged launcher files in the working directory. It then restarts through the
 * launcher if a restart is already pending, clears ClientCache when the cached executable's CRC
 * matches the running one, and asks CheckApplicationUpdate for a new manifest before restarting
 * again. Worker-thread methods such as DoThinking, DoExport and DoFuelExport report back to the
 * GTK thread through ThreadNotify.WakeupMain, which runs callbacks like UpdateThinking there.
 * Coordination happens through static flags on Program, such as AppRestartRequired, IsAppBusy,
 * IsFillCacheInProgress and IsCacheBuilt.
 */
using System;
using System.IO;
using System.Threading;
using System.Net.Security;
using Gtk;
using DockLib;
using System.Runtime.InteropServices;
using PriteVik;
using PriteVik.Properties;
using System.Security.Cryptography.X509Certificates;
using Mono.Unix.Native;
using EventProcessingService = DockLib.EventProcessingService;

namespace PriteVik
{
public partial class MainWindow : BaseWindow
{
    #region public methods
    #region CheckClientUpdate
    /// <summary>
    /// Always returns true, because every exception is caught and logged. The method can also end
    /// the process through Environment.Exit after handing off to the launcher, so callers must not
    /// depend on code after it running.
    /// </summary>
    private bool CheckClientUpdate()
    {
        DockLib.Program.Log.Info("Inside CheckClientUpdate");
        try
        {
            // Uses the process working directory, not necessarily the folder of the executable,
            // both as the place to scan for staged files and as the install target.
            var di = new DirectoryInfo(Environment.CurrentDirectory);
            var files = di.GetFiles("*.*");
            try
            {
                foreach (FileInfo file in files)
                {
                    // A staged launcher file must contain "priteviklauncher" after its first
                    // character. A name starting with it gives index 0 and is ignored. The three
                    // installed launcher names are excluded so the live launcher is never treated
                    // as an update.
                    if ((file.Name.ToLower() != "priteviklauncher.exe") && (file.Name.ToLower() != "priteviklauncher") && (file.Name.ToLower() != "priteviklauncher.exe.config") && (file.Name.ToLower().IndexOf("priteviklauncher") > 0))
                    {
                        DockLib.Program.Log.Info("Launcher file found - " + file.Name);
                        // Any staged name with "config" after its first character replaces
                        // PriteVikLauncher.exe.config. Every other staged launcher file replaces
                        // the platform-specific launcher executable.
                        if (file.Name.ToLower().IndexOf("config") > 0)
                        {
                            // The old target is deleted first because File.Copy without the
                            // overwrite flag throws when the destination exists.
                            if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config"))
                            {
                                DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher.exe.config");
                                File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config");
                            }
                            DockLib.Program.Log.Info("copying Launcher file - PriteVikLauncher.exe.config");
                            File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config");
                            // ACCESSPERMS grants read, write and execute to owner, group and
                            // others (0777) on non-Windows systems.
                            if (!DockLib.Program.IsWindows)
                            {
                                Syscall.chmod(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config", FilePermissions.ACCESSPERMS);
                            }
                        }
                        else
                        {
                            // Windows installs the launcher as PriteVikLauncher.exe. Other
                            // platforms use the bare name PriteVikLauncher and make it executable
                            // with chmod.
                            if (DockLib.Program.IsWindows)
                            {
                                if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe"))
                                {
                                    DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher.exe");
                                    File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe");
                                }
                                DockLib.Program.Log.Info("copying Launcher file - PriteVikLauncher.exe");
                                File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe");
                            }
                            else
                            {
                                if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher"))
                                {
                                    DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher");
                                    File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher");
                                }
                                DockLib.Program.Log.Info("copying Launcher file - PriteVikLauncher");
                                File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher");
                                Syscall.chmod(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher", FilePermissions.ACCESSPERMS);
                            }
                        }
                        // Removes the staged copy once it has been promoted. Because the scan ran
                        // on the working directory, this path is the same file that was just
                        // copied.
                        File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + file.Name);
                    }//if
                }
            }
            catch (Exception ex)
            {
                // This catch wraps the whole loop, so one failed delete or copy stops processing
                // of any remaining staged files until the next call.
                DockLib.Program.Log.Info("CheckClientUpdate threw an exception while renaming Launcher files" + ex.Message);
            }

            // Note: Following code block is needed because - ReInitialize() is not being called after bootup guide is displayed on a 1st time startup.
            // Check if there are updates already in the cache that need to be installed immediately.
            // This is a special case. In any other case, the startup sequence will take care of installing updates.
            if (DockLib.Program.IsAppHidden && !DockLib.Program.IsAppBusy && DockLib.Program.AppRestartRequired)
            {
                // Icons are cleaned up before the launcher is started with "-auto". The Exit that
                // follows means nothing below runs in this case.
                DockLib.Program.Log.Info("App restart is required. (CheckClientUpdate)");
                MainClass.CleanUpIcons();
                DocUtils.RestartDock("PriteVikLauncher", "-auto");
                Environment.Exit(0);
            }

            // When the flag is still set here, the restart above did not happen, for example
            // because the app was visible or busy. Nothing restarts at this point; the state is
            // only logged.
            if (Program.AppRestartRequired)
            {
                DockLib.Program.Log.Info("Code still continues after app is restarted.");
            }

            // Cache cleanup is skipped while a restart is pending, which leaves ClientCache in
            // place for that restart.
            if (Directory.Exists(DockLib.Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache") && !DockLib.Program.AppRestartRequired)
            {
                var dirInfo = new DirectoryInfo(DockLib.Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache");
                var filesInfo = dirInfo.GetFiles("*.*");
                // Picks the first file whose lowercase name ends with the executable name. A
                // launcher file such as "pritevikLauncher" does not match, because it does not end
                // with "pritevik".
                var cacheExec = (FileInfo)null;
                // Starts as true, so a ClientCache with no executable in it is treated as matching
                // and gets cleaned.
                var IsSameExec = true;
                foreach (var file in filesInfo)
                {
                    if (DockLib.Program.IsWindows && file.Name.ToLower().EndsWith("pritevik.exe"))
                    {
                        cacheExec = file;
                        break;
                    }
                    else if (!DockLib.Program.IsWindows && file.Name.ToLower().EndsWith("pritevik"))
                    {
                        cacheExec = file;
                        break;
                    }
                }
                if (cacheExec != null)
                {
                    // A differing CRC means the cached executable is a newer build that has not
                    // been installed yet, so the cache is kept.
                    var execCheckSum = CRC.ComputeChecksum(cacheExec.FullName);
                    var curCheckSum = (uint)0;
                    if (DockLib.Program.IsWindows)
                        curCheckSum = CRC.ComputeChecksum(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVik.exe");
                    else
                        curCheckSum = CRC.ComputeChecksum(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVik");
                    if (execCheckSum != curCheckSum)
                        IsSameExec = false;
                }
                if (IsSameExec)
                {
                    // Restart is not needed, but still clean up the cache files and directories out.
                    foreach (var file in filesInfo)
                    {
                        // Only top-level files are removed, because GetFiles here does not
                        // recurse. manifest.xml is kept, and subdirectories are left untouched.
                        if (file.Name != "manifest.xml")
                        {
                            file.Delete();
                        }
                    }
                }
                //currrent exec is not same as the cached one, so don't delete anything.
            }
            DockLib.DocUtils.UpdateSQLLiteSecurity("LastDockWorkFlowStatus", DocUtils.WorkflowStatus.idle.ToString(), Program.CurrentDevice);

            // The stored date is used only in the log line below. If the string is missing or
            // fails TryParse, processDate stays DateTime.MinValue.
            var strdockDate = DockLib.DocUtils.GetSQLLiteSecurityValue(Program.CurrentDevice, "DockWorkFlowDate");
            DateTime processDate = DateTime.MinValue;
            if (string.IsNullOrEmpty(strdockDate))
            {
                processDate = DateTime.MinValue;
            }
            else
            {
                DateTime.TryParse(strdockDate, out processDate);
            }
            DockLib.Program.Log.Info("Inside CheckClientUpdate - Now going to process background ClientUpdate as last client update was done @ " + processDate);

            // CheckApplicationUpdate is not called at all unless launcherMsgCount is zero, because
            // of short-circuit evaluation. It returns true only when GetClientUpdate reports
            // UpdateSucceeded.
            if (launcherMsgCount == 0 && CheckApplicationUpdate())
            {
                DockLib.Program.IsNewClientUpdateAvailable = true;
                DockLib.DocUtils.UpdateSQLLiteSecurity("LastDockWorkFlowStatus", DocUtils.WorkflowStatus.Manifest.ToString(), Program.CurrentDevice);
                // Stores the local time in the "yyyy-MM-dd HH:mm:ss" format as the time of the
                // last successful client update.
                DockLib.DocUtils.UpdateSQLLiteSecurity("DockWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice);

                //Update Launcher Support................................
                try
                {
                    if (Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache"))
                    {
                        var dirinfo = new DirectoryInfo(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache");
                        var filesinfo = dirinfo.GetFiles("*.*");
                        foreach (var file in filesinfo)
                        {

                            // The installed launcher names start with "priteviklauncher", so they
                            // give index 0 and are skipped here without an explicit exclusion.
                            // Unlike the working-directory pass, files copied from ClientCache are
                            // not deleted afterward.
                            if (file.Name.ToLower().IndexOf("priteviklauncher") > 0)
                            {
                                if (file.Name.ToLower().IndexOf("config") > 0)
                                {
                                    if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config"))
                                    {
                                        DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher.exe.config");
                                        File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config");
                                    }
                                    File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config");
                                    if (!DockLib.Program.IsWindows)
                                    {
                                        Syscall.chmod(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe.config", FilePermissions.ACCESSPERMS);
                                    }
                                }
                                else
                                {
                                    if (DockLib.Program.IsWindows)
                                    {
                                        if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe"))
                                        {
                                            DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher.exe");
                                            File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe");
                                        }
                                        DockLib.Program.Log.Info("copying Launcher file - PriteVikLauncher.exe");
                                        File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher.exe");
                                    }
                                    else
                                    {
                                        if (File.Exists(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher"))
                                        {
                                            DockLib.Program.Log.Info("Deleting Launcher file - PriteVikLauncher");
                                            File.Delete(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher");
                                        }
                                        DockLib.Program.Log.Info("copying Launcher file - PriteVikLauncher");
                                        File.Copy(file.DirectoryName + System.IO.Path.DirectorySeparatorChar + file.Name, Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher");
                                        Syscall.chmod(Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "PriteVikLauncher", FilePermissions.ACCESSPERMS);
                                    }


                                }
                            }

                        }
                    }
                }

                catch (Exception ex)
                {
                    DockLib.Program.Log.Info("CheckClientUpdate threw an exception while updating Launcher files" + ex.Message);
                }
                //Update Launcher Support................................
                Program.AppRestartRequired = true;
                // Restarts immediately when the window is hidden and idle, or on first startup.
                // Otherwise AppRestartRequired stays set and the restart happens later.
                if ((Program.IsAppHidden && !Program.IsAppBusy) || Program.FirstStartup)
                {
                    MainClass.CleanUpIcons();
                    DockLib.Program.Log.Info("App restart is required. (CheckApplicationUpdate)");
                    // On first startup the launcher gets "/restart" plus this process id, for
                    // example "/restart 4120". Other restarts pass "-auto".
                    if (Program.FirstStartup)
                        DocUtils.RestartDock("PriteVikLauncher", "/restart " + System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                    else
                        DocUtils.RestartDock("PriteVikLauncher", "-auto");
                    // Ends this process so the launcher can replace the executable. The return
                    // below is not reached on this path.
                    Environment.Exit(0);
                }
            }

        }
        catch (Exception ex)
        {
            // Any failure in the steps above, including restart preparation, ends up here. The
            // method still returns true.
            Program.Log.Info("CheckClientUpdate threw an exception " + ex.Message);
        }
        return true;
    }
    #endregion
    #region CheckAnnouncements
    /// <summary>
    /// Only starts the fetch, so the return value does not reflect the result. The response is
    /// delivered later to ProcessAnnouncementResponse through the callback passed to the
    /// constructor.
    /// </summary>
    private bool CheckAnnouncements()
    {
        try
        {
            AnnouncementThreadObject announcementThreadObject =
                new AnnouncementThreadObject(new AnnouncementCallBack(ProcessAnnouncementResponse));
            announcementThreadObject.GetAnnouncementsAsync();
        }
        catch (Exception ex)
        {
            // The catch can only see failures raised while creating or starting the request, not
            // errors from the asynchronous work itself.
            DALDENORLogger.Log(DocUtils.LogPosition.AnnouncementsChecker, ex.Message != null ? ex.Message : "Announcement call failed.", EventProcessingService.DALDENORLogType.Error);
        }
        return true;
    }
    #endregion
    #region UploadSQLLiteAnalytics
    /// <summary>
    /// Delegates entirely to DocUtils. No local state is touched.
    /// </summary>
    private void UploadSQLLiteAnalytics()
    {
        DockLib.DocUtils.UploadSQLLiteAnalytics();
    }
    #endregion
    #region BackupUserData
    private void BackupUserData()
    {
        try
        {
            // Marks the app busy for the whole backup. CheckClientUpdate's immediate-restart
            // checks require the busy flag to be false, and the finally block clears it even when
            // the backup throws.
            DockLib.Program.IsAppBusy = true;
            bool result = DockLib.Synchronizer.AutoBackUpUserData(Program.CurrentDevice, true, null);
        }
        catch (Exception dce)
        {
            // A failure is written both to the local log and to DALDENORLogger as Fatal. The
            // exception is not rethrown.
            DockLib.Program.Log.Error("DoCopy failed with exception : " + dce.Message);
            DALDENORLogger.Log(DocUtils.LogPosition.DoCopy, "DoCopy failed: " + dce.Message, EventProcessingService.DALDENORLogType.Fatal);
        }
        finally
        {
            Program.IsAppBusy = false;
        }
    }
    #endregion
    #region FillComponentCache()
    /// <summary>
    /// Populates the Map Backup User device with the current Manifest's files.  This is
    /// always done in the Background as it is NOT necessary for the Dock's operations.
    /// </summary>
    private void FillComponentCache()
    {
        // Uses the current device. Callers targeting a different device must use the overload.
        FillComponentCache(DockLib.Program.CurrentDevice);
    }

    /// <summary>
    /// Overloaded FillCache method takes device
    /// </summary>
    private void FillComponentCache(RMDevice device)
    {
        // Holds the file count of the most recently processed component. Together with
        // filesnotcopied, it sets the threshold used in the finally block to mark the cache as
        // built.
        var totalfilecount = 0;//Total No. of files to be copied
        var filesnotcopied = 0;//No of files failed to copy from backup to cache
        var recalculatetotalsize = false;
        var totalupdatefilesize = (long)0;
        try
        {
            var BackUpPath = Program.BackUpPath;
            var allfilescopied = false;
            // Cached files live flat in this single folder, each named by its manifest VersionKey
            // rather than its install path.
            var filecomponentpath = Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ComponentCache" + System.IO.Path.DirectorySeparatorChar + "Component_0";
            //If a cache folder already exists and is not empty, and ufmp has indicated the caching is done already, do not process
            if (!Directory.Exists(filecomponentpath))
                Directory.CreateDirectory(filecomponentpath);
            // Lists files recursively. A non-empty result together with IsCacheBuilt lets the copy
            // step be skipped.
            var files = Directory.GetFiles(filecomponentpath, "*", SearchOption.AllDirectories);
            var manifest = Controller.Manifest;
            // Fetches the manifest synchronously only when the controller has none loaded. A
            // second null means there is nothing to cache, and the finally block still runs.
            if (manifest == null)
            {
                Controller.GetManifest(device); // notathread - should not use notifications
                manifest = Controller.Manifest;
            }
            if (manifest == null)
            {
                // nothing to cache
                return;
            }
            if ((files.Length != 0) && Program.IsCacheBuilt && !recalculatetotalsize) //Since Old files will be deleted if New version of map is available, no need this check it always will be recalculated.
            //If recalculate if forces constant recalculation will slow down the system
            {
            }
            else
            {
                // Cleared in the finally block, so early returns and exceptions also reset it.
                Program.IsFillCacheInProgress = true;
                if (!Directory.Exists(BackUpPath))
                {
                    // Falls back to the first "CALVORA *" folder under RMBackups. Example:
                    // ".../RMBackups/X/" becomes ".../RMBackups/". If the path has no "RMBackups",
                    // IndexOf gives -1, Substring throws, and the outer catch logs it.
                    BackUpPath = BackUpPath.Substring(0, BackUpPath.IndexOf("RMBackups"));
                    BackUpPath = BackUpPath + "RMBackups" + System.IO.Path.DirectorySeparatorChar;
                    var dinfo = new DirectoryInfo(BackUpPath);
                    if (Directory.Exists(BackUpPath))
                    {
                        // Uses the first "CALVORA *" folder that the file system returns. If
                        // RMBackups itself is missing, BackUpPath stays at the RMBackups root, and
                        // each lookup below fails and counts as not copied.
                        var subdir = dinfo.GetDirectories("CALVORA *");
                        if (subdir.Length == 0)
                        {
                            return;
                        }
                        else
                        {
                            BackUpPath = subdir[0].FullName + System.IO.Path.DirectorySeparatorChar;
                        }
                    }
                }
                var backupfilename = "";
                var componentfilename = "";
                var componentfilepath = "";
                foreach (Component comp in manifest.Components)
                {
                    // Overwritten for each component, so after the loop it reflects only the last
                    // component's file count.
                    totalfilecount = comp.Files.Count;
                    DockLib.Program.Log.Info("Filling Component Cache with " + totalfilecount);
                    foreach (FileSpec file in comp.Files)
                    {
                        // POI rating files are copied only when the sharing setting is exactly
                        // "Y". Skipped files are not added to filesnotcopied.
                        if ((file.IsPOIRatingFile) && (!Program.SharePOIRatings.Equals("Y")))
                            continue;
                        try
                        {
                            // Turns Windows separators into the local one, for example "maps\eu\"
                            // becomes "maps/eu/" on Linux. The install path is expected to end
                            // with a separator, because the file name is appended directly.
                            backupfilename = file.InstallPath.Replace('\\', System.IO.Path.DirectorySeparatorChar);//This is to support any manifest version that has \\ instead of / here
                        }
                        catch (Exception ex)
                        {
                            DockLib.Program.Log.Info("Error in FillComponentCache while deriving install path from : " + file.InstallPath + " - " + ex.Message);
                        }
                        // Example: a backup path of ".../CALVORA A/", an install path of "maps/"
                        // and a file name of "a.img" give ".../CALVORA A/maps/a.img".
                        backupfilename = BackUpPath + backupfilename + file.Name;
                        componentfilename = file.VersionKey;
                        componentfilepath = filecomponentpath + System.IO.Path.DirectorySeparatorChar + componentfilename;
                        if (File.Exists(backupfilename))
                        {
                            // A file already in the cache is counted in filesnotcopied, just like
                            // a missing source. The counter therefore measures files not copied in
                            // this run, not failures.
                            if (!File.Exists(componentfilepath))
                            {
                                // A CRC mismatch is only logged, and the copy still goes ahead.
                                // Only an exception while computing the CRC skips the file, and
                                // that skip is not counted.
                                if (PriteVik.Properties.Settings.Default.CopyCacheCRCCheck) //File-copy method failing for some file, added for further investigationm, ideally should be removed later when the quality of the copying code improves.
                                {
                                    try
                                    {
                                        var checksum = CRC.ComputeChecksum(backupfilename);
                                        if (checksum != file.CRC)
                                        {
                                            DockLib.Program.Log.Info("CRC ==> On Disk: " + checksum + " In Manifest: " + file.CRC);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        DockLib.Program.Log.Info("Error in FillComponentCache while computing CRC for file : " + backupfilename + " - " + ex.Message);
                                        continue;
                                    }
                                }
                                try
                                {
                                    // Overwrites the target, although this branch is reached only
                                    // when the target is missing. Copy errors are logged, and the
                                    // loop continues with the next file.
                                    File.Copy(backupfilename, componentfilepath, true);
                                }
                                catch (Exception ex)
                                {
                                    DockLib.Program.Log.Info("Error in FillComponentCache while copying file : " + componentfilepath + " - " + ex.Message);
                                }
                            }
                            else
                            {
                                filesnotcopied++;
                            }
                        }
                        else
                        {
                            filesnotcopied++;
                            DockLib.Program.Log.Info("Inside FillComponentCache - File not found - " + backupfilename);
                        }
                    }
                }
            }
            //Special case: When check for version is called again and again, TotalUpdateSize becomes zero, hence updated again.
            var fillcacheControllerStatus = (DocUtils.ControllerStatus)(-1);
            // Recomputes the total update size from the manifest whether or not files were copied.
            // It also sets recalculatetotalsize, which the finally block uses.
            DownLoader.GetComponentFilesSize(manifest, out totalupdatefilesize, out fillcacheControllerStatus, out recalculatetotalsize);
            // The size is published here only while an update is in progress. In other states it
            // waits for the finally block, if a recalculation was requested.
            if (fillcacheControllerStatus == DocUtils.ControllerStatus.isUpdateInProgress)
            {
                Program.TotalUpdateFileSize = totalupdatefilesize;
            }
        }
        catch (Exception ex)
        {
            DockLib.Program.Log.Error("Error in FillComponentCache - " + device.DeviceID + ":" + DALDENORDockException.GetFullDescription(ex));
        }
        finally
        {
            Program.IsFillCacheInProgress = false;
            var filecomponentpath = Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ComponentCache" + System.IO.Path.DirectorySeparatorChar + "Component_0";
            var files = Directory.GetFiles(filecomponentpath, "*", SearchOption.AllDirectories);
            // Example: the last component has 10 files and 3 were not copied, so 7 or more cached
            // files mark the cache as built. After an early return with no components processed,
            // the threshold is 0, so any non-empty cache qualifies.
            if ((files.Length != 0) && (files.Length >= totalfilecount - filesnotcopied) && !Program.IsCacheBuilt)
            {
                DockLib.DocUtils.UpdateSQLLiteSetting("IsCacheBuilt", "true", null, DocUtils.SettingTypeMasterID.Common);
            }
            //TotalTransferFileSize is recalculated everytime server is hit for Appinfo. Other parameters are calculated when a new manifest is retrived.
            //Now if files are deleted manually or any other way, the cache check will be triggered byt he above piece of code and cached will be re-calculated and recalculatetotalsize will set to true
            if (recalculatetotalsize)
            {
                // Persists the transfer size and pushes the recalculated update size both to
                // Program and to the Synchronizer's byte total.
                DockLib.DocUtils.UpdateSQLLiteSetting("TotalTransferFileSize", Program.TotalTransferFileSize.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Common);//Updating Total Transer File Size
                Program.TotalUpdateFileSize = Convert.ToInt64(totalupdatefilesize);
                Synchronizer.SetTotalBytes(Convert.ToInt64(Program.TotalUpdateFileSize));
            }
        }
    }
    #endregion
    #endregion


    #region Event handlers

    protected void OnBtnBack3Clicked(object sender, System.EventArgs e)
    {
        // Returns from the reset-maps view by routing the click through ProcessHideShow.
        ProcessHideShow(DockLib.DocUtils.DRALARIAClickItem.BtnResetMapsBack);
    }

    #region DoCheckApplicationUpdate
    /// <summary>
    /// Returns false without an internet connection or on any error. True means only that the check
    /// finished; whether an update exists is stored in ApplicationUpdatesAvailable, with the
    /// details in m_ApplicationInfo.
    /// </summary>
    private bool DoCheckApplicationUpdate()
    {
        if (!DockLib.DownLoader.HaveInternetConnection())
        {
            return false;
        }
        try
        {
            m_ApplicationInfo = DockLib.DownLoader.GetLatestApplicationInfo();

            if (m_ApplicationInfo.IsNewerVersion())
                DockLib.Program.ApplicationUpdatesAvailable = true;
            else
                DockLib.Program.ApplicationUpdatesAvailable = false;

            return true;
        }
        catch (Exception ex)
        {
            DockLib.Program.Log.Error("Error Checking Application Version: " + DALDENORDockException.GetFullDescription(ex));
            // Runs a server heartbeat check after a failed version query. Its result does not
            // change the false return.
            DockLib.DownLoader.ServerHasHeartBeat();
            return false;
        }
    }
    #endregion

    #region CheckApplicationUpdate()
    /// <summary>
    /// Checks for Client updates and gets the new manifest
    /// </summary>
    private bool CheckApplicationUpdate()
    {
        try
        {
            var ccu = new DockLib.CheckClientUpdate();
            // A null manifest means no client update is needed. An identical manifest is also
            // treated as having nothing to install, and both cases return false.
            Manifest manifest = ccu.NeedClientUpdate();
            if (manifest != null)
            {
                if (!ccu.IsSameManifest(manifest))
                {
                    // Note: Following code block is needed because - ReInitialize() is not being called after bootup guide is displayed on a 1st time startup.
                    if (DockLib.Program.FirstStartup)
                    {
                        // The main window stops taking input while the restart notice is shown on
                        // first startup.
                        this.Sensitive = false;
                        var dialog = new Gtk.Dialog();
                        dialog.Parent = this;
                        // A width request of -1 leaves the width at the label's natural size.
                        dialog.WidthRequest = -1;
                        dialog.BorderWidth = 10;
                        dialog.HeightRequest = 100;
                        dialog.Modal = false;
                        dialog.HasSeparator = false;
                        var mesgLabel = new Gtk.Label();
                        mesgLabel.Text = DockLib.Languages.GetString("ClientRestart");
                        dialog.VBox.PackStart(mesgLabel);
                        mesgLabel.ShowNow();
                        dialog.Title = "";
                        dialog.Resizable = false;
                        // Windows gets an undecorated dialog. Other platforms get the
                        // splash-screen type hint, which window managers typically show without
                        // decorations.
                        if (DockLib.Program.IsWindows)
                            dialog.Decorated = false;
                        else
                            dialog.TypeHint = Gdk.WindowTypeHint.Splashscreen;
                        dialog.WindowPosition = WindowPosition.CenterAlways;
                        dialog.ShowNow();
						// Processes all pending GTK events so the dialog actually paints before
						// GetClientUpdate blocks this thread. Iteration(false) returns true while
						// it still handled an event.
						do {} while (GLib.MainContext.Iteration (false));
                        if (this.RootWindow != null)
                        {
                            // Shows a busy cursor on the root window while the download runs.
                            this.RootWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Clock);
                        }
                    }

                    // Downloads and applies the new manifest's files. Any status other than
                    // UpdateSucceeded falls through to return false.
                    DocUtils.ControllerStatus dcs = ccu.GetClientUpdate(manifest);
                    if (dcs == DocUtils.ControllerStatus.UpdateSucceeded)
                        return true;
                }
            }
            return false;
        }
        catch (Exception ex)
        {
            // Logs the device id with the full exception description and reports no update.
            DockLib.Program.Log.Error("Error Checking Manifest for Device " + Program.CurrentDevice.DeviceID + ":" + DALDENORDockException.GetFullDescription(ex));
            return false;
        }
    }
    #endregion

    #region UpdateExportStatus()
    /// <summary>
    /// Stops the thinking indicator, re-enables the footer, shows the exporter's final status
    /// message and re-enables the registration button. It touches GTK widgets, so it must run on
    /// the GTK thread.
    /// </summary>
    private void UpdateExportStatus()
    {
        statusmessage1.ResetThinking();
        statusmessage1.MsgFooter.Sensitive = true;
        statusmessage1.LabelStatusMsg = m_exporter.ExportStatusMsg;
        EnableRegistrationButton(true);
    }
    #endregion
    #region UpdateFuelExportStatus()
    /// <summary>
    /// Same as UpdateExportStatus, but reads its message from the fuel exporter mf_exporter.
    /// </summary>
    private void UpdateFuelExportStatus()
    {
        statusmessage1.ResetThinking();
        statusmessage1.MsgFooter.Sensitive = true;
        statusmessage1.LabelStatusMsg = mf_exporter.ExportStatusMsg;
        EnableRegistrationButton(true);
    }
    #endregion

    #region DoExport()
    /// <summary>
    /// Runs on a worker thread. The main thread is woken whether ProcessDownload succeeds or
    /// throws; on failure the button is also re-enabled through Application.Invoke, because widgets
    /// may only be changed on the GTK thread.
    /// </summary>
    private void DoExport()
    {
        try
        {
            m_exporter.ProcessDownload();
            threadNotifyExport.WakeupMain();
        }
        catch
        {
            threadNotifyExport.WakeupMain();
            Gtk.Application.Invoke(delegate { EnableRegistrationButton(true); });
        }
    }
    #endregion

    #region DoFuelExport()

    /// <summary>
    /// Same as DoExport but for the fuel exporter. Both share threadNotifyExport.
    /// </summary>
    private void DoFuelExport()
    {
        try
        {
            mf_exporter.ProcessDownload();
            threadNotifyExport.WakeupMain();
        }
        catch
        {
            threadNotifyExport.WakeupMain();
            Gtk.Application.Invoke(delegate { EnableRegistrationButton(true); });
        }
    }
    #endregion

    #region ProcessAnnouncementResponse()
    /// <summary>
    /// Counts unread announcements among the entries that have content. Every non-null
    /// ResponseContent is cast to AnnouncementModel, so any other type throws.
    /// </summary>
    private void ProcessAnnouncementResponse(DockLib.EventProcessingService.AnnouncementResponse announcementResponse)
    {
        int count = 0;
        foreach (DockLib.EventProcessingService.AnnouncementResponse resp in announcementResponse.AnnouncementResp)
        {
            if (resp.ResponseContent != null)
            {
                DockLib.EventProcessingService.AnnouncementModel announcement = (DockLib.EventProcessingService.AnnouncementModel)resp.ResponseContent;
                if (!announcement.IsRead)
                {
                    count++;
                }
            }
        }

        if (count > 0)
        {
            // Example: 3 unread entries give the localized label followed by " (3)". With none,
            // the plain label is shown.
            lblAnnouncements.Text = string.Format("{0} ({1})", DockLib.Languages.GetString("LblAnnouncements"), count);
        }
        else
        {
            lblAnnouncements.Text = string.Format("{0}", DockLib.Languages.GetString("LblAnnouncements"));
        }

        // Images are built from the full response, including read announcements.
        CreateImages(announcementResponse);
    }
    #endregion

    public void UpdateHeader()
    {
        // Re-runs the header's initialization.
        headerMainWindow.Initialize();
    }

    public void DisplayServerDownMessage()
    {
        // Forwards to the header widget, which shows the server-down notice.
        headerMainWindow.DisplayServerDownMessage();
    }

    protected void OnBtnLifetimeMapsClicked(object sender, System.EventArgs e)
    {
        // When updates are not allowed, Windows always shows the SD card message. Other platforms
        // show the multiple-devices message once two or more removable drives are counted.
        if (!MainClass.AllowUpdate())
        {
			var dialog = new DockDialog(this);
			if (Program.IsWindows)
				dialog.ShowMessageFromKey("LblSDCardNotFound2");
			else if (Program.CountRemovableDrives >= 2)
				dialog.ShowMessageFromKey("LblMultipleDevices");
			else
				dialog.ShowMessageFromKey("LblSDCardNotFound2");
        }
        else
            ResetLifetimeMaps();
    }

    private void UpdateThinking()
    {
        // Accumulates in a long, because map file sizes can exceed the range of int.
        long totalfilesize = 0;
        // Runs through threadNotifyThinking after DoThinking. It uses the same POI rating rule as
        // FillComponentCache, so the size matches what is cached.
        foreach (Component comp in Controller.PurchasedManifest.Components)
        {
            foreach (FileSpec file in comp.Files)
            {
                if ((file.IsPOIRatingFile) && (!Program.SharePOIRatings.Equals("Y")))
                    continue;
                totalfilesize += file.Size;
            }
        }
        // Passes the summed byte count to the widget, which uses it for its load-time display.
        lifetimemapswidget.StartBegin(totalfilesize);
    }

    /// <summary>
    /// This thread notifies users of estimated map data loading time
    /// Also gets the purchased manifest
    /// </summary>
    private void DoThinking()
    {
        try
        {
            // Fills Controller.PurchasedManifest, which UpdateThinking reads once it is woken.
            Controller.GetPurchasedManifest(Program.CurrentDevice);
            // With both speed thresholds at zero, the speed test is skipped and the main thread is
            // woken at once.
            if ((Program.InternetSpeedErrorMap == 0) && (Program.InternetSpeedWarningMap == 0))
            {
                threadNotifyThinking.WakeupMain();
                return;
            }
            // The preset makes DoCompute see a previous rate of exactly 500000, so its "> 500000"
            // sleep never triggers from here. If the speed test throws, this value remains.
            Program.DownloadBPS = 500000;// fail-safe in case speedtest fails
            DoCompute();
            threadNotifyThinking.WakeupMain();
        }
        catch (Exception ex)
        {
            // An exception here skips WakeupMain, so UpdateThinking does not run and the widget
            // stays in its thinking state.
            DockLib.Program.Log.Error("DoThinking failed with exception : " + ex.Message);
        }
    }

    private void DoCompute()
    {
        try
        {
            // Set for the duration of the measurement. The finally block clears it even when BPS
            // throws, and the exception still propagates to the caller.
            BytesDownloadComputeInProgress = true;
            long prevBPS = Program.DownloadBPS;
            Program.DownloadBPS = DownLoader.BPS(DocUtils.GetSpeedTestURL());
            // Waits 10 seconds only when the rate before this measurement was above 500000 bytes
            // per second.
            if (prevBPS > 500000)
            {
                System.Threading.Thread.Sleep(10000);
            }
        }
        finally
        {
            BytesDownloadComputeInProgress = false;
        }
    }

    /// <summary>
    /// Called when Resetting Lifetime Maps Button is clicked
    /// Just rebuilds the popup menus needed to decide what to
    /// display.
    /// </summary>
    public void ResetLifetimeMaps()
    {
        // An auto-update-eligible user with locked maps must have the device connected before
        // anything else happens.
        if ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsAutoLTMUEligible) && (!Program.IsDeviceConnected) && (Program.LifeTimeMapsLocked))
        {
            var dialog = new DockDialog(this);
            dialog.ShowMessageFromKey("DeviceMustBeConnected");
        }
        else if ((Program.CurrentDevice.RequiresSDCardforMapUpdate) && (!Program.CurrentDevice.Type.RequiresSDCard) && (!Program.CurrentDevice.SDCardforMapsReady) && (!Program.LifeTimeMapsLocked))
        {
            // Goes to the map download screen when the device needs an SD card for map updates
            // that its type does not already require, and the card is not ready yet.
            ProcessHideShow(DocUtils.DRALARIAClickItem.BtnMapDownload);
        }
        else
        {
            // Clears the SD card ready flag, switches to the lifetime maps view and sets the
            // license type before choosing which widget to reset.
            Program.CurrentDevice.SDCardforMapsReady = false;
            ProcessHideShow(DocUtils.DRALARIAClickItem.BtnLifetimeMapsBack);
            Program.LicenseType = DocUtils.LicenseType.LMap;

            // With maps neither available nor locked, only the lifetime maps widget is reset.
            if ((!Program.LifeTimeMapsAvailable) && (!Program.LifeTimeMapsLocked))
                lifetimemapswidget.ResetStatusControls();
            else
            {
                if (Program.LifeTimeMapsLocked)
                {
                    unlockmapswidget.ResetStatusControls();
                }
                else
                {
                    if (!Program.IsDeviceConnected)
                        lifetimemapswidget.ResetStatusControls();
                    else
                    {
                        // Leaves everything as it is when the map data updater already reports
                        // pending updates.
                        if ((Program.MapDataDownloadUpdater != null) && (Program.MapDataDownloadUpdater.HasUpdates)) return;
                        if ((Program.MapDataDownloadUpdater == null) || (!Program.MapDataDownloadUpdater.HasUpdates))
                        {
                            // The xite model with product "01" uses its own update path instead of
                            // the speed and size estimation thread.
                            if ((Program.DeviceModel.ToLower().Equals("xite")) && (Program.Product == "01"))
                                lifetimemapswidget.XiteMapUpdate();
                            else
                            {
                                // The notifier is created before the thread starts, so
                                // DoThinking's WakeupMain always has a target. The thread is a
                                // background thread and does not keep the process alive on exit.
                                threadNotifyThinking = new ThreadNotify(new ReadyEvent(UpdateThinking));
                                m_ThinkingThread = new Thread(new ThreadStart(DoThinking));
                                m_ThinkingThread.IsBackground = true;
                                m_ThinkingThread.Start();
                                lifetimemapswidget.StartThinking();
                            }
                        }
                    }
                }
            }
        }
    }

    #endregion

}
}
