/*
 * Runs the map update workflow for a connected device in two stages. DoCheckMapDownloadIntegrity
 * uploads pending user data, uses a FileChecker to compare the device's files with
 * PurchasedManifest, and downloads the differing files with a FileUpdater. A completed download is
 * published in Program.MapDataDownloadUpdater, which DoMapInstall later takes, checks against free
 * space and transfers to the device; RetrieveBadFiles is a second way to publish such an updater.
 * Each stage sets Program.CurrentWorkFlowStatus, wakes the main thread through ThreadNotify,
 * reports the status to the service with SetWorkFlowStatus and records analytics in SQLite. The
 * check must publish an updater before install can do any work.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using DockLib;
using DockLib.EventProcessingService;
using Gtk;
using Mono.Unix;
using System.Security.Permissions;
using Mono.Unix.Native;
using System.Diagnostics.CodeAnalysis;
using log4net;
using System.Data.SQLite;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Security.Authentication;
using System.Net.Security;
using WorkflowStatus = DockLib.DocUtils.WorkflowStatus;
using MapUpdateStatus = DockLib.DocUtils.MapUpdateStatus;
using IntegrityWorkflowStatus = DockLib.DocUtils.IntegrityWorkflowStatus;
using SettingTypeMasterID = DockLib.DocUtils.SettingTypeMasterID;
#endregion

namespace DockController
{
  public partial class MainController : IMainController
  {
    private bool bMapUpdateSupported = false;
    #region Properties
    private RegistrationController registrationController = RegistrationController.Instance;
    private long m_BytesDownloaded = 0; // Keeps track of the total number of bytes downloaded orso far
    private ApplicationInfo applicationInfo = null;
    private bool serverDown = false;
    #endregion
    private System.Text.StringBuilder insertStatement = new StringBuilder("INSERT INTO Security (");

    #region Methods

    /// <summary>
    /// Checks the device's map files against PurchasedManifest and downloads any that differ,
    /// leaving the updater for DoMapInstall. A null device falls back to Program.CurrentDevice. It
    /// returns UserCancelled when the check or download is cancelled or the app goes offline.
    /// Otherwise it returns returnStatus, which stays NONE unless the checker's userCancelled event
    /// fired, and any caught error also yields NONE.
    /// </summary>
    public WorkflowStatus DoCheckMapDownloadIntegrity(RMDevice device, ThreadNotify threadNotify)
    {
      if (device == null)
        device = Program.CurrentDevice;

      // Pending user data is uploaded before the check. An upload failure never stops the check:
      // it is logged only when CheckInternetConnectionLost reports the connection is still up, so
      // a lost link stays silent.
      if (device.NeedsUpload)
      {
        try
        {
          DownLoader.UploadUserData(device, Program.LaunchAppType, threadNotify);
        }
        catch (Exception ex1)
        {
          bool noConnection = CheckInternetConnectionLost(ex1);
          if (!noConnection)
          {
            string stackTrace1 = ex1.Message + "\r\nStack=" + ex1.StackTrace + "\r\n";
            Program.Log.Error("Error Uploading User Data for " + device.DeviceID + " From Update Dialog: " + stackTrace1);
          }
        }
      }

      // The userCancelled handler below captures this variable, so an event raised during fc.Check
      // changes the value returned after the check.
      WorkflowStatus returnStatus = WorkflowStatus.NONE;

      // Shows the preparation state. The checkingStarting handler moves it on to Checking once the
      // checker actually begins.
      MapUpdateStatus = MapUpdateStatus.IntegrityChecking;
      Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaCheck;

      if (threadNotify != null)
        threadNotify.WakeupMain();

      String temp = "";
      // Check for updated files
      FileChecker fc = new FileChecker(device);

      // The handlers run on whichever thread FileChecker raises them. Each one wakes the main loop
      // so the UI re-reads the shared status.
      fc.checkingStarting += delegate
      {
        MapUpdateStatus = MapUpdateStatus.Checking;
        Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaCheckInProgress;
        if (threadNotify != null)
        {
          threadNotify.WakeupMain();
        }
      };
      fc.userCancelled += delegate
      {
        MapUpdateStatus = MapUpdateStatus.UserCancelled;
        Program.LastWorkFlowStatus = WorkflowStatus.UserCancelled;

        if (threadNotify != null)
        {
          threadNotify.WakeupMain();
        }

        // The cancellation is persisted as MapMediaCheckCompleteWithErrors with a yyyy-MM-dd
        // HH:mm:ss timestamp. These settings are keyed to Program.CurrentDevice, not to the device
        // argument.
        DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.MapMediaCheckCompleteWithErrors.ToString(), Program.CurrentDevice, SettingTypeMasterID.GENERAL);
        DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.GENERAL);

        returnStatus = WorkflowStatus.UserCancelled;

        if (threadNotify != null)
        {
          threadNotify.WakeupMain();
        }
      };


      fc.progressChanged += new ProgressChangedEventHandler(Program.OnMapProgressChanged);

      // These are declared once and reused by every status report below. Each report builds a
      // fresh request carrying a newly fetched security token.
      WorkFlowStatusRequest request = null;
      WorkFlowStatusModel WorkFlowStatusModel = null;
      RequestHeader requestHeader = null;
      WorkFlowStatusResponse response = null;
      CalvoRaServiceOperationContractsClient proxy = null;

      try
      {
        Program.Log.Info("Inside DoCheckMapDownloadIntegrity in MainController...");
        // Polls every 2 seconds while a cache fill runs. TimeSpan.Minutes > 5 first becomes true
        // after six full minutes, and the check then proceeds even if the fill is still running.
        if (Program.IsFillCacheInProgress == true)
        {
          DateTime start = DateTime.Now;
          while (Program.IsFillCacheInProgress == true)
          {
            System.Threading.Thread.Sleep(2000);
            TimeSpan diff = DateTime.Now.Subtract(start);
            if (diff.Minutes > 5)
            {
              break;
            }
          }
        }

        // If there are difference, do the update
        try
        {

          Program.Log.Info("Checking Server for Updated Files");

          // Gives the checker a random subdirectory of the system temp folder as its working
          // directory. The outer finally deletes it on every path that reaches this point,
          // including the early returns.
          temp = System.IO.Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
          Directory.CreateDirectory(temp);
          fc.WorkingDirectoryName = temp;
          CorruptedFiles corruptedFiles = fc.Check(PurchasedManifest);

          // Going offline during the check is handled like a user cancel. No status is sent to the
          // service, and only the HTTP_DOWNLOAD USER_CANCELED analytics row is written.
          if (fc.Cancelled || Program.Online == false)
          {
            Program.CurrentWorkFlowStatus = WorkflowStatus.UserCancelled;
            if (threadNotify != null)
              threadNotify.WakeupMain();
            DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.USER_CANCELED);
            return WorkflowStatus.UserCancelled;
          }

          Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaCheckComplete;
          if (threadNotify != null)
            threadNotify.WakeupMain();

          // Reports MapMediaCheckComplete before any download starts. This is sent whether or not
          // differing files were found.
          request = new WorkFlowStatusRequest();
          WorkFlowStatusModel = new WorkFlowStatusModel();
          WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaCheckComplete.ToString();
          requestHeader = new RequestHeader();
          requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
          request.Header = requestHeader;
          request.WorkFlowStatusModel = WorkFlowStatusModel;

          proxy = DocUtils.GetServiceProxy();
          response = null;

          // Makes up to HTTPRetryCount passes, and the first call that returns ends the loop. An
          // exception is logged at Debug level and the next pass starts at once. While offline a
          // pass makes no call at all. With a count of 0 or less nothing is sent, and the response
          // is never inspected.
          for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
          {
            try
            {
              if (Program.Online)
              {
                response = proxy.SetWorkFlowStatus(request);
                break;
              }
            }
            catch (Exception rex)
            {
              Program.Log.Debug(rex.Message);
            }
          }

          // Any differing file starts a download. For example, three mismatched files give a
          // FileUpdater over those three, while zero goes to the UpToDate branch.
          if (corruptedFiles.Count > 0)
          {
            Program.DoingDownload = true;
            FileUpdater u = new FileUpdater(device, corruptedFiles);
            // Clears any updater from an earlier run, so DoMapInstall cannot act on stale files if
            // this download fails or is cancelled.
            Program.MapDataDownloadUpdater = null;

            // For example, a CachePath of /var/cache with '/' as separator gives
            // /var/cache/ComponentCache/Component_0/.
            u.CachePath = string.Format("{0}{1}ComponentCache{1}Component_0{1}", Program.CachePath, System.IO.Path.DirectorySeparatorChar);
            // Takes the base URL from the first manifest component only. An empty Components list
            // throws here, and the outer catch reports the error.
            u.BaseURL = PurchasedManifest.Components[0].BaseURL;

            try
            {
              u.downloadProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(Program.OnMapProgressChanged);
              u.Update();

              // Cancellation after the download is seen through the shared CurrentWorkFlowStatus
              // or the Online flag. Busy and download flags are cleared and the updater is not
              // published, so DoMapInstall will refuse to install.
              if (Program.CurrentWorkFlowStatus == WorkflowStatus.UserCancelled || Program.Online == false)
              {
                Program.IsAppBusy = false;
                Program.DoingDownload = false;
                MapUpdateStatus = MapUpdateStatus.UserCancelled;
                Program.CurrentWorkFlowStatus = WorkflowStatus.UserCancelled;
                if (threadNotify != null)
                  threadNotify.WakeupMain();

                request = new WorkFlowStatusRequest();
                WorkFlowStatusModel = new WorkFlowStatusModel();
                WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.UserCancelled.ToString();
                requestHeader = new RequestHeader();
                requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                request.Header = requestHeader;
                request.WorkFlowStatusModel = WorkFlowStatusModel;

                proxy = DocUtils.GetServiceProxy();
                response = null;

                for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
                {
                  try
                  {
                    if (Program.Online)
                    {
                      response = proxy.SetWorkFlowStatus(request);
                      break;
                    }
                  }
                  catch (Exception rex)
                  {
                    Program.Log.Debug(rex.Message);
                  }
                }

                DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.USER_CANCELED);

                return WorkflowStatus.UserCancelled;
              }

              // The updater is published only after a download that was neither cancelled nor cut
              // off by going offline.
              Program.MapDataDownloadUpdater = u;

              Program.IsAppBusy = false;
              Program.CurrentWorkFlowStatus = WorkflowStatus.MapDownloadComplete;
              Program.DoingDownload = false;

              // Fetches a license when the checker flagged one as needed. It uses the updater that
              // was just published.
              if (fc.NeedsLicense)
              {
                GetLicenseFile(Program.CurrentDevice, Program.MapDataDownloadUpdater);
              }
              request = new WorkFlowStatusRequest();
              WorkFlowStatusModel = new WorkFlowStatusModel();
              WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapDownloadComplete.ToString();
              requestHeader = new RequestHeader();
              requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
              request.Header = requestHeader;
              request.WorkFlowStatusModel = WorkFlowStatusModel;

              proxy = DocUtils.GetServiceProxy();
              response = null;

              // Unlike the other reports, a successful send here also stores the status in the
              // MapDownloadWorkFlowStatus setting.
              for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
              {
                try
                {
                  if (Program.Online)
                  {
                    response = proxy.SetWorkFlowStatus(request);
                    DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
                    break;
                  }
                }
                catch (Exception rex)
                {
                  Program.Log.Debug(rex.Message);
                }
              }

              DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.SUCCESS);
            }
            catch (Exception dex)
            {

              // A download failure reports MapMediaCheckCompleteWithErrors. If the failure happens
              // before the updater is published, Program.MapDataDownloadUpdater stays null.
              Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaCheckCompleteWithErrors;
              Program.IsAppBusy = false;
              Program.DoingDownload = false;
              request = new WorkFlowStatusRequest();
              WorkFlowStatusModel = new WorkFlowStatusModel();
              WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaCheckCompleteWithErrors.ToString();
              requestHeader = new RequestHeader();
              requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
              request.Header = requestHeader;
              request.WorkFlowStatusModel = WorkFlowStatusModel;

              proxy = DocUtils.GetServiceProxy();
              response = null;

              for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
              {
                try
                {
                  if (Program.Online)
                  {
                    response = proxy.SetWorkFlowStatus(request);
                    break;
                  }
                }
                catch (Exception rex)
                {
                  Program.Log.Debug(rex.Message);
                }
              }

              DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.FAILED);
            }
            finally
            {
              // Removing a freshly built delegate works because delegate equality compares target
              // and method, not the instance. DoingDownload is cleared on every exit from the
              // download block.
              u.downloadProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(Program.OnMapProgressChanged);
              Program.DoingDownload = false;
            }
            // This line is reached after success and after a caught download failure. Updated
            // alone therefore does not prove success; CurrentWorkFlowStatus tells the two apart.
            MapUpdateStatus = MapUpdateStatus.Updated;
          }
          else
          {
            // Nothing differs from the manifest, so the updater is cleared and a later
            // DoMapInstall returns early.
            MapUpdateStatus = MapUpdateStatus.UpToDate;
            Program.CurrentWorkFlowStatus = WorkflowStatus.MapUpgradeNotAvailable;
            Program.MapDataDownloadUpdater = null;
            Program.IsAppBusy = false;

            request = new WorkFlowStatusRequest();
            WorkFlowStatusModel = new WorkFlowStatusModel();
            WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapUpgradeNotAvailable.ToString();
            requestHeader = new RequestHeader();
            requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
            request.Header = requestHeader;
            request.WorkFlowStatusModel = WorkFlowStatusModel;

            proxy = DocUtils.GetServiceProxy();
            response = null;

            for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
            {
              try
              {
                if (Program.Online)
                {
                  response = proxy.SetWorkFlowStatus(request);
                  break;
                }
              }
              catch (Exception rex)
              {
                Program.Log.Debug(rex.Message);
              }
            }

            // An up-to-date device is logged as a successful HTTP_DOWNLOAD.
            DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.SUCCESS);
          }

          // For a finished check this returns NONE, unless the userCancelled handler set
          // UserCancelled.
          if (threadNotify != null)
            threadNotify.WakeupMain();
          return returnStatus;
        }
        catch (Exception ex)
        {
          Program.Log.Error("DoUpdateDevice failed with exception - " + ex.Message);
          // An exception whose message begins with this text marks the update files as corrupted.
          // That branch skips the integrity status and the server report, but the settings and
          // analytics below are still written.
          if (ex.Message.StartsWith("Unable to evaluate expression because the code is optimized"))
          {
            MapUpdateStatus = MapUpdateStatus.CorruptedUpdateFiles;
          }
          else
          {
            // A device already flagged INTEGRITY_DEVICE_NOT_SUPPORTED keeps that flag. Otherwise
            // the integrity check is marked as completed with error.
            if (Program.CurrentIntegrityWorkFlowStatus != IntegrityWorkflowStatus.INTEGRITY_DEVICE_NOT_SUPPORTED)
              Program.CurrentIntegrityWorkFlowStatus =  IntegrityWorkflowStatus.INTEGRITY_CHECK_COMPLETED_WITH_ERROR;
            
            MapUpdateStatus = MapUpdateStatus.Error;
            Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaCheckCompleteWithErrors;
            request = new WorkFlowStatusRequest();
            WorkFlowStatusModel = new WorkFlowStatusModel();
            WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaCheckCompleteWithErrors.ToString();
            requestHeader = new RequestHeader();
            requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
            request.Header = requestHeader;
            request.WorkFlowStatusModel = WorkFlowStatusModel;

            proxy = DocUtils.GetServiceProxy();
            response = null;

            for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
            {
              try
              {
                if (Program.Online)
                {
                  response = proxy.SetWorkFlowStatus(request);
                  break;
                }
              }
              catch (Exception rex)
              {
                Program.Log.Debug(rex.Message);
              }
            }
          }
          if (threadNotify != null)
            threadNotify.WakeupMain();

          // Both error branches record the failure locally with a timestamp and a FAILED analytics
          // row.
          DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.MapMediaCheckCompleteWithErrors.ToString(), Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_DOWNLOAD, (int)AnalyticStatusTypeMasterEnum.FAILED);

        }
        // Reached only through the catch above. Every path through the try returns earlier.
        return WorkflowStatus.NONE;
      }
      finally
      {
        // temp is still empty when an exception occurs before the working directory is created.
        // Delete(true) removes the directory's contents recursively, and an error here propagates
        // to the caller.
        if (!string.IsNullOrEmpty(temp))
        {
          DirectoryInfo di = new System.IO.DirectoryInfo(temp);
          if (di.Exists)
          {
            di.Delete(true);
          }
        }
      }
    }

    /// <summary>
    /// Asks the checker for bad files without consulting the manifest. A null result returns true
    /// with nothing done. Otherwise the new updater is published before Update2 runs, so it stays
    /// visible even if Update2 throws. The method returns true or throws.
    /// </summary>
    public bool RetrieveBadFiles(RMDevice device)
    {
      FileChecker c = new FileChecker(device);
      CorruptedFiles badFiles = c.GetBadFiles();

      if (badFiles == null)
        return true;

      FileUpdater u = new FileUpdater(device, badFiles);

      Program.MapDataDownloadUpdater = u;

      u.CachePath = string.Format("{0}{1}ComponentCache{1}Component_0{1}", Program.CachePath, System.IO.Path.DirectorySeparatorChar);

      u.Update2();

      return true;
    }

    /// <summary>
    /// Installs the updater published by DoMapInstall's predecessor step, after a free-space check.
    /// It returns MapMediaInstallCompleteWithErrors when nothing is pending, MapLowOnSpace,
    /// MapMediaDownloadCompleteWithErrors on errors, UserCancelled, or MapMediaInstallComplete.
    /// </summary>
    public WorkflowStatus DoMapInstall(RMDevice device, ThreadNotify threadNotify)
    {
      Program.IsMediaWriteProtected = false;

      WorkflowStatus returnStatus = WorkflowStatus.NONE;
      WorkFlowStatusRequest request = null;
      // Records the online state at the start. Only a drop from online to offline during the
      // transfer then counts as a cancel, so an install begun offline is not cancelled for being
      // offline.
      Program.InitialLTMOnlineStatus = Program.Online;
      WorkFlowStatusModel WorkFlowStatusModel = null;
      RequestHeader requestHeader = null;
      WorkFlowStatusResponse response = null;
      CalvoRaServiceOperationContractsClient proxy = null;

      if (device == null)
        device = Program.CurrentDevice;

      // With no updater, or none with pending updates, it returns a with-errors status, while the
      // analytics row records HTTP_INSTALL SUCCESS.
      if (Program.MapDataDownloadUpdater == null || !Program.MapDataDownloadUpdater.HasUpdates)
      {
        Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaInstallCompleteWithErrors;
        DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.SUCCESS);
        return WorkflowStatus.MapMediaInstallCompleteWithErrors;
      }

      FileUpdater u = Program.MapDataDownloadUpdater;

      // This file list is used only to estimate the space the install needs.
      var corruptedFiles = u.GetCorruptedFiles();

      long SpaceNeededOnDeviceRootInBytes = 0;
      long DeviceRootExtraSpaceInBytes = 0;
      long SpaceNeededOnSDCardInBytes = 0;
      long SDCardExtraSpaceInBytes = 0;
      long lSize = 0;
      // The reserves are 50,000,000 bytes on the device root and 1,000,000 bytes on the SD card,
      // counted in decimal megabytes.
      long DeviceRootRequiredFreeSpaceInBytes = 50000000; //50MB Required for DeviceRoot
      long SDRequiredFreeSpaceInBytes = 1000000; //1MB Required for SDCard

      try
      {
        foreach (FileSpec tmpFile in corruptedFiles.Files)
        {
          // POI rating files are skipped unless SharePOIRatings is exactly "Y", compared
          // case-sensitively.
          if (tmpFile.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
            continue;

          string strDestFolder = device.MapDevicePath(tmpFile.InstallPath, tmpFile.Target);
          string FileName = System.IO.Path.Combine(strDestFolder, tmpFile.Name);
          // The compressed size is used when it is positive; otherwise the plain Size is used.
          if (tmpFile.CompressedSize > 0)
            lSize = tmpFile.CompressedSize;
          else
            lSize = tmpFile.Size;

          // A file counts against the SD card when its target is the SD drive, or when it targets
          // the map drive on a device that needs an SD card. All other files count against the
          // device root.
          if (tmpFile.Target == Program.SDDrive || (tmpFile.Target == Program.MapDrive && (device.Type.RequiresSDCard || device.RequiresSDCardforMapUpdate)))
          {
            // Files marked IsForceDeleteRequired add nothing to the space needed, but an existing
            // copy of them is still credited as freed space.
            if (!tmpFile.IsForceDeleteRequired)
              SpaceNeededOnSDCardInBytes = SpaceNeededOnSDCardInBytes + lSize;
            // An existing copy of the file will be replaced, so its current length counts as space
            // that becomes free. Example: 200 MB free + 30 MB existing − 120 MB needed − 1 MB
            // reserve = 109 MB remaining, which is above zero, so there is no low-space error.
            if (File.Exists(FileName))
            {
              FileInfo fInfo = new FileInfo(FileName);
              SDCardExtraSpaceInBytes = SDCardExtraSpaceInBytes + fInfo.Length;
            }
          }
          else
          {
            if (!tmpFile.IsForceDeleteRequired)
              SpaceNeededOnDeviceRootInBytes = SpaceNeededOnDeviceRootInBytes + lSize;
            // Example for the root: 500 MB free + 0 MB existing − 460 MB needed − 50 MB reserve =
            // −10 MB. That result gives MapLowOnSpace.
            if (File.Exists(FileName))
            {
              FileInfo fInfo = new FileInfo(FileName);
              DeviceRootExtraSpaceInBytes = DeviceRootExtraSpaceInBytes + fInfo.Length;
            }
          }
        }
        //Check to see enough space is available before starting install
        bool HasError = false;
        // A shortfall on either volume fails the check. Exactly zero bytes remaining also fails,
        // because the test is <= 0.
        if (device.Type.RequiresSDCard || device.RequiresSDCardforMapUpdate)
        {
          //For SD card devices NMS save map to device root and install (copy) map to SD card
          long DeviceRootSpaceRemaining = Synchronizer.GetFreeSpace(device.DeviceRoot) + DeviceRootExtraSpaceInBytes - SpaceNeededOnDeviceRootInBytes - DeviceRootRequiredFreeSpaceInBytes;
          long SDCardSpaceRemaining = Synchronizer.GetFreeSpace(device.SDDeviceRoot) + SDCardExtraSpaceInBytes - SpaceNeededOnSDCardInBytes - SDRequiredFreeSpaceInBytes;
          if (DeviceRootSpaceRemaining <= 0 || SDCardSpaceRemaining <= 0)
            HasError = true; //DeviceRoot LowOnSpace = Failure
        }
        else
        {
          long DeviceRootSpaceRemaining = Synchronizer.GetFreeSpace(device.DeviceRoot) + DeviceRootExtraSpaceInBytes - SpaceNeededOnDeviceRootInBytes - DeviceRootRequiredFreeSpaceInBytes;
          if (DeviceRootSpaceRemaining <= 0)
            HasError = true; //DeviceRoot LowOnSpace = Failure
        }

        // A low-space result is not reported to the service. Only a LOW_SPACE analytics row is
        // written.
        if (HasError)
        {
          Program.CurrentWorkFlowStatus = WorkflowStatus.MapLowOnSpace;
          if (threadNotify != null)
            threadNotify.WakeupMain();
          DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.LOW_SPACE);
          return Program.CurrentWorkFlowStatus;
        }

      }
      catch (Exception ex)
      {
        // An exception while estimating space, for example while mapping paths or reading file
        // lengths, ends the install. The method returns CurrentWorkFlowStatus, so the value
        // assigned to returnStatus here is not what the caller receives.
        Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaDownloadCompleteWithErrors;
        if (threadNotify != null)
          threadNotify.WakeupMain();
        returnStatus = WorkflowStatus.MapMediaInstallInProgress;

        request = new WorkFlowStatusRequest();
        WorkFlowStatusModel = new WorkFlowStatusModel();
        WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaDownloadCompleteWithErrors.ToString();
        requestHeader = new RequestHeader();
        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
        request.Header = requestHeader;
        request.WorkFlowStatusModel = WorkFlowStatusModel;

        proxy = DocUtils.GetServiceProxy();
        response = null;

        // In this form of the retry loop, a successful send clears the MapDownloadWorkFlowStatus
        // setting. If still offline on the last pass, the status is stored there instead. If every
        // pass throws, neither branch runs.
        for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
        {
          try
          {
            if (Program.Online)
            {
              response = proxy.SetWorkFlowStatus(request);
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", string.Empty, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
              break;
            }
            else if (tryCount == Convert.ToInt32(Program.HTTPRetryCount) - 1)
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          }
          catch (Exception rex)
          {
            Program.Log.Debug(rex.Message);
          }
        }


        DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.INSTALL_FAILED);
        return Program.CurrentWorkFlowStatus;
      }

      // TransferInProgress stays set until the cancel return or the end of the method clears it.
      Program.CurrentWorkFlowStatus = WorkflowStatus.MapMediaInstallInProgress;
      Program.TransferInProgress = true;
      if (threadNotify != null)
        threadNotify.WakeupMain();

      request = new WorkFlowStatusRequest();
      WorkFlowStatusModel = new WorkFlowStatusModel();
      WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaInstallInProgress.ToString();
      requestHeader = new RequestHeader();
      requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
      request.Header = requestHeader;
      request.WorkFlowStatusModel = WorkFlowStatusModel;

      proxy = DocUtils.GetServiceProxy();
      response = null;

      for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
      {
        try
        {
          if (Program.Online)
          {
            response = proxy.SetWorkFlowStatus(request);
            DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", string.Empty, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
            break;
          }
          else if (tryCount == Convert.ToInt32(Program.HTTPRetryCount) - 1)
            DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
        }
        catch (Exception rex)
        {
          Program.Log.Debug(rex.Message);
        }
      }

      try
      {
        // The cancellation handler records the last workflow state and sets returnStatus. Whether
        // the method actually returns UserCancelled is decided by the u.Cancelled test after the
        // transfer.
        u.userCancelled += delegate
        {
          MapUpdateStatus = MapUpdateStatus.UserCancelled;
          Program.LastWorkFlowStatus = WorkflowStatus.UserCancelled;

          if (threadNotify != null)
          {
            threadNotify.WakeupMain();
          }

          DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.MapMediaCheckCompleteWithErrors.ToString(), Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.GENERAL);

          returnStatus = WorkflowStatus.UserCancelled;

          if (threadNotify != null)
          {
            threadNotify.WakeupMain();
          }
        };

        // The progress handler is attached only for the duration of TransferFiles, which writes
        // the downloaded files to the device.
        u.transferProgressChanged += new ProgressChangedEventHandler(Program.OnMapProgressChanged);
        u.TransferFiles();
        u.transferProgressChanged -= new ProgressChangedEventHandler(Program.OnMapProgressChanged);

        // The install counts as cancelled when the updater was cancelled, or when the connection
        // dropped after the install started online.
        if (u.Cancelled || (Program.InitialLTMOnlineStatus && !Program.Online))
        {
          Program.CurrentWorkFlowStatus = WorkflowStatus.UserCancelled;

          if (threadNotify != null)
            threadNotify.WakeupMain();
          DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.USER_CANCELED);

          Program.TransferInProgress = false;
          return WorkflowStatus.UserCancelled;
        }

        // The updater is cleared only when nothing is left to install. Otherwise it is kept, so a
        // later DoMapInstall call passes the guard at the start and can continue.
        if (!u.HasUpdates)
          Program.MapDataDownloadUpdater = null;

        // A finished transfer is reported as MapMediaInstallComplete. This status is also what
        // the caller receives.
        returnStatus = WorkflowStatus.MapMediaInstallComplete;

        request = new WorkFlowStatusRequest();
        WorkFlowStatusModel = new WorkFlowStatusModel();
        WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaInstallComplete.ToString();
        requestHeader = new RequestHeader();
        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
        request.Header = requestHeader;
        request.WorkFlowStatusModel = WorkFlowStatusModel;

        proxy = DocUtils.GetServiceProxy();
        response = null;

        for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
        {
          try
          {
            if (Program.Online)
            {
              response = proxy.SetWorkFlowStatus(request);
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", string.Empty, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
              break;
            }
            else if (tryCount == Convert.ToInt32(Program.HTTPRetryCount) - 1)
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          }
          catch (Exception rex)
          {
            Program.Log.Debug(rex.Message);
          }
        }

        // On devices that need an SD card for updates but whose type does not require one, the
        // NaviMaps folder on the device drive is removed after install. On Windows, drive letter E
        // gives E:\NaviMaps. Elsewhere DriveLetter is used directly as the prefix, so it must end
        // with a separator. Deletion errors are ignored.
        if (Program.CurrentDevice.RequiresSDCardforMapUpdate && !Program.CurrentDevice.Type.RequiresSDCard)
        {
          string deviceNaviMapsFolder = "";
          if (Program.IsWindows)
            deviceNaviMapsFolder = Program.CurrentDevice.DriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "NaviMaps";
          else
            deviceNaviMapsFolder = Program.CurrentDevice.DriveLetter + "NaviMaps";
          try
          {
            if (System.IO.Directory.Exists(deviceNaviMapsFolder))
              Synchronizer.DeleteAll(deviceNaviMapsFolder);
          }
          catch (Exception)
          { }
        }

        DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.SUCCESS);
      }
      catch (Exception ex)
      {
        // A transfer failure reports MapMediaDownloadCompleteWithErrors. The updater is left as it
        // is.
        returnStatus = WorkflowStatus.MapMediaDownloadCompleteWithErrors;

        request = new WorkFlowStatusRequest();
        WorkFlowStatusModel = new WorkFlowStatusModel();
        WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus = WorkflowStatus.MapMediaDownloadCompleteWithErrors.ToString();
        requestHeader = new RequestHeader();
        requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
        request.Header = requestHeader;
        request.WorkFlowStatusModel = WorkFlowStatusModel;

        proxy = DocUtils.GetServiceProxy();
        response = null;

        for (int tryCount = 0; tryCount < Convert.ToInt32(Program.HTTPRetryCount); tryCount++)
        {
          try
          {
            if (Program.Online)
            {
              response = proxy.SetWorkFlowStatus(request);
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", string.Empty, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
              break;
            }
            else if (tryCount == Convert.ToInt32(Program.HTTPRetryCount) - 1)
              DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus, Program.CurrentDevice, SettingTypeMasterID.GENERAL);
          }
          catch (Exception rex)
          {
            Program.Log.Debug(rex.Message);
          }
        }

        DocUtils.UpdateSQLLiteAnalytics((int)AnalyticProcessTypeMasterEnum.HTTP_INSTALL, (int)AnalyticStatusTypeMasterEnum.INSTALL_FAILED);
      }

      // The final status is published to the shared state and the main thread is woken before the
      // same value is returned.
      Program.CurrentWorkFlowStatus = returnStatus;
      if (threadNotify != null)
        threadNotify.WakeupMain();

      Program.TransferInProgress = false;

      return returnStatus;
    }
    #endregion
  }
}
