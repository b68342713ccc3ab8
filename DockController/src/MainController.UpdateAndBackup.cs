/*
 * Runs the controller's update, backup and restore flows for a device, plus a manifest-driven
 * download for an external client application. DoUpdateDevice waits for any cache fill to finish,
 * uploads pending user data and downloads component files. It reports each workflow state to the
 * server with bounded retries and records it in SQLite settings. On a failed download it asks the
 * user on the GTK thread whether to retry. Backup and restore drive Synchronizer against device
 * and cache paths and publish progress through Program.RestoreStep, BackupStatus and
 * RestoreStatus, waking the main thread through ThreadNotify when they finish.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using DockLib;
using static DockLib.DocUtils;
using DockLib.EventProcessingService;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO.Ports;
using log4net;
using Gtk;

namespace DockController
{
	public partial class MainController : IMainController
	{
		#region Public Methods
		/// <summary>
		/// This method is only called when an external applciation needs to get updated. Examples:
		/// OEMI and Android Service. This method does not check DC status, app age, or local
		/// versions. It will update regardles of what the client has installed locally.
		/// </summary>
		public ControllerStatus DoUpdateApplication(Manifest clientManifest, out bool isAnyFileAvailable)
        {
			// Assigned before the try so the out parameter has a value even when the catch returns
			// FAILED.
			isAnyFileAvailable = false;
            try
            {
                // Stays UNKNOWN when no manifest is given or the download reports anything other
                // than DOWNLOAD_COMPLETE.
                ControllerStatus retVal = ControllerStatus.UNKNOWN;

				Program.Log.Info("Retrieving Updated Client Files From Server");

                if (clientManifest != null)
                {
					// The download fills m_BytesDownloaded, _updateMessage and isAnyFileAvailable;
					// only DOWNLOAD_COMPLETE is mapped to success below.
					DownLoader.GetClientFiles(clientManifest,out m_BytesDownloaded , out _updateMessage, out isAnyFileAvailable);
					if (_updateMessage == ControllerStatus.DOWNLOAD_COMPLETE)
                    {
                        retVal = ControllerStatus.UPDATE_SUCCESS;
                        UpdateMessage = ControllerStatus.UPDATE_SUCCESS;
                    }
                }

                return retVal;
            }
            catch (System.Exception)
            {
				// Any exception from the download is reduced to FAILED, and the exception itself
				// is neither logged nor rethrown.
				return ControllerStatus.FAILED;
            }
		}

		/// <summary>
		/// Returns SUCCESS only after a completed download. It returns UPDATE_CANCELLED on thread
		/// abort and ERROR on other exceptions. It returns UNKNOWN when no download ran or the user
		/// declined to retry a failed one.
		/// </summary>
		public ControllerStatus DoUpdateDevice(RMDevice device, ThreadNotify threadNotify)
		{
			bool IsPollTimerNeeded = false;
			Program.Log.Info("Inside DoUpdateDevice in MainController...");
			ControllerStatus retVal = ControllerStatus.UNKNOWN;
			// Blocks the calling thread, polling every two seconds, until the cache fill flag
			// clears before any upload or download starts.
			if (Program.IsFillCacheInProgress)
			{
			   while (Program.IsFillCacheInProgress)
				{
					System.Threading.Thread.Sleep(2000);
				}
			}
			try
			{
				// A null device falls back to Program.CurrentDevice; the SQLite workflow settings
				// below are always written against Program.CurrentDevice, whichever device was
				// passed.
				if (device==null) device = Program.CurrentDevice;
				if (device.NeedsUpload)
				{
					try
					{
						DownLoader.UploadUserData(device, Program.LaunchAppType, threadNotify);
					}
					catch (System.Exception ex)
					{
						// An upload failure does not stop the update: network-loss errors are
						// dropped silently and any other error is logged with its stack trace.
						bool isNetworkError = CheckInternetConnectionLost(ex);
						if (!isNetworkError)
						{
							string exceptionMessage = ex.Message + "\r\n" +
								"Stack=" + ex.StackTrace + "\r\n";
							Program.Log.Error("Error Uploading User Data for " + device.DeviceID + " From Update Dialog: " + exceptionMessage);
						}
					}
				}

				// When BMap updates are supported and the device is connected, this method
				// downloads nothing and retVal stays UNKNOWN; the download branch runs only
				// otherwise.
				if (bMapUpdateSupported && device.IsConnected(Program.LaunchAppType))
				{
					if (MainView.m_BMapDataFileUpdateAvailable)
					{
						IsPollTimerNeeded = false;
					}
				}

				else
				{

					Program.Log.Info("Retrieving Updated Files From Server");

					if (Program.ManifestModel != null)
					{
						//Set WorkFlow Status to Downloading
						Program.CurrentWorkFlowStatus = WorkflowStatus.Downloading;
						if (threadNotify != null) threadNotify.WakeupMain();
						//Send data to server
						WorkFlowStatusRequest request = new WorkFlowStatusRequest();
						WorkFlowStatusModel status = new WorkFlowStatusModel();
						status.CurrentWorkFlowStatus = WorkflowStatus.Downloading.ToString();
						RequestHeader header = new RequestHeader();
						header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
						request.Header = header;
						request.WorkFlowStatusModel = status;
						CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
						WorkFlowStatusResponse response = null;
						// Makes up to HTTPRetryCount attempts and stops at the first call that
						// returns. While Program.Online is false, each pass sends nothing, so all
						// attempts are used up at once. The response is never inspected, so a
						// reporting failure never blocks the download.
						for (int times = 0; times < Convert.ToInt32(Program.HTTPRetryCount); times++)
						{
							try
							{
								if (Program.Online)
								{
									response = proxy.SetWorkFlowStatus(request);
									break;
								}
							}
							catch (Exception ex)
							{
								Program.Log.Debug(ex.Message);
							}
						}

						// Runs once unless the user picks Retry in the failure dialog; every other
						// path reaches the break at the end of the body.
						while (true)
						{
							// Reset on each attempt so a retried download starts its validation
							// count from zero.
							Synchronizer.ValidatingFileCount = 0;
							//assume not a privatefile retrieval
							bool bIsPrivateFileDownload = false;
							
							// The flag is cleared again in both catch blocks because an exception
							// from GetComponentFiles skips the reset right after the call.
							Program.DoingDownload = true;
							// Downloads from the controller's Manifest property; the null check
							// above was on Program.ManifestModel.
							DownLoader.GetComponentFiles(Manifest, out m_BytesDownloaded, out _updateMessage, threadNotify, out bIsPrivateFileDownload);
							
						   	Program.DoingDownload = false;

							if (_updateMessage == ControllerStatus.DOWNLOAD_COMPLETE)
							{
								Program.CurrentWorkFlowStatus = WorkflowStatus.DownLoadCompleted;
								if (threadNotify != null) threadNotify.WakeupMain();
								//Send data to server
								request = new WorkFlowStatusRequest();
								status = new WorkFlowStatusModel();
								status.CurrentWorkFlowStatus = WorkflowStatus.DownLoadCompleted.ToString();
								header = new RequestHeader();
								header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
								request.Header = header;
								request.WorkFlowStatusModel = status;
								proxy = DocUtils.GetServiceProxy();
								response = null;
								for (int times = 0; times < Convert.ToInt32(Program.HTTPRetryCount); times++)
								{
									try
									{
										if (Program.Online)
										{
											response = proxy.SetWorkFlowStatus(request);
											break;
										}
									}
									catch (Exception ex)
									{
										Program.Log.Debug(ex.Message);
									}
								}
								// The manifest is attached to the device and written as
								// manifest.xml under its cache root only after a completed
								// download.
								device.Manifest = Manifest;
								device.Manifest.ToDisk(device.CacheRoot + Path.DirectorySeparatorChar + "manifest.xml");
								device.SetUpdateStatus("Downloaded");

								//update file activity for active workflows
								DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.DownLoadCompleted.ToString(), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);
								// The date is stored as local time in yyyy-MM-dd HH:mm:ss form,
								// next to the status string written just above.
								DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);

								retVal = ControllerStatus.SUCCESS;
								UpdateStatus = DockLib.DocUtils.UpdateStatus.UpdateSucceeded;
								//Update Analytics for Files Downloaded
								
								DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.Update, 0);
							}
							else
							{
								// This code runs off the GTK main loop, so the dialog is shown
								// through Application.Invoke. The ManualResetEvent keeps this
								// thread blocked until the user answers, after which mResult holds
								// the choice made on the GUI thread.
								DockDialog msg = new DockDialog(null);
								DialogResult mResult = DialogResult.UNKNOWN;
								System.Threading.ManualResetEvent ev = new System.Threading.ManualResetEvent(false);

								Gtk.Application.Invoke(delegate
								{

									mResult = msg.ShowMessageFromKey("downloadFailed", MessageBoxButtons.RetryCancel);
									ev.Set();

								});
								ev.WaitOne();

								//Retried Selected
								if (mResult == DialogResult.RETRY)
								{
									// Restarts the whole download attempt, including the
									// validation count reset and the DoingDownload flag.
									continue;
								}


								// Any answer other than Retry marks the download as failed
								// locally, on the server and in SQLite.
								Program.CurrentWorkFlowStatus = WorkflowStatus.DownloadFailed;
								Program.LastWorkFlowStatus = WorkflowStatus.DownloadFailed;
								UpdateStatus = DockLib.DocUtils.UpdateStatus.UpdateFailed;
								if (threadNotify != null) threadNotify.WakeupMain();
								//Send data to server
								request = new WorkFlowStatusRequest();
								status = new WorkFlowStatusModel();
								status.CurrentWorkFlowStatus = WorkflowStatus.DownloadFailed.ToString();
								header = new RequestHeader();
								header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
								request.Header = header;
								request.WorkFlowStatusModel = status;
								proxy = DocUtils.GetServiceProxy();
								response = null;
								for (int times = 0; times < Convert.ToInt32(Program.HTTPRetryCount); times++)
								{
									try
									{
										if (Program.Online)
										{
											response = proxy.SetWorkFlowStatus(request);
											break;
										}
									}
									catch (Exception ex)
									{
										Program.Log.Debug(ex.Message);
									}
								}
								DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.DownloadFailed.ToString(), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);
								DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);

							}
							break;
						}
					}
				}

				// Final wake-up so a waiting main thread sees the status set on whichever path
				// ran.
				if (threadNotify != null) threadNotify.WakeupMain();

				return retVal;
			}
			catch (ThreadAbortException ex)
			{
					// A thread abort is treated as the user cancelling. The status is reported to
					// the server and SQLite the same way as a failure, but with UserCanceled.
					Program.Log.Error("DoUpdateDevice cancelled with exception - " + ex.Message);
					Program.DoingDownload = false;
					Program.CurrentWorkFlowStatus = WorkflowStatus.UserCanceled;
					Program.LastWorkFlowStatus = WorkflowStatus.UserCanceled;
					UpdateStatus = DockLib.DocUtils.UpdateStatus.UserDownLoadCanceled;
					if (threadNotify != null) threadNotify.WakeupMain();
					WorkFlowStatusRequest request = new WorkFlowStatusRequest();
					WorkFlowStatusModel status = new WorkFlowStatusModel();
					status.CurrentWorkFlowStatus = WorkflowStatus.UserCanceled.ToString();
					RequestHeader header = new RequestHeader();
					header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
					request.Header = header;
					request.WorkFlowStatusModel = status;
					CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
					WorkFlowStatusResponse response = null;
					for (int times = 0; times < Convert.ToInt32(Program.HTTPRetryCount); times++)
					{
						try
						{
							if (Program.Online)
							{
								response = proxy.SetWorkFlowStatus(request);
								break;
							}
						}
						catch (Exception excpt)
						{
							Program.Log.Debug(excpt.Message);
						}
					}
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.UserCanceled.ToString(), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);

					retVal = ControllerStatus.UPDATE_CANCELLED;
			}
			catch (System.Exception ex)
			{
					Program.Log.Error("DoUpdateDevice failed with exception - " + ex.Message);
					Program.DoingDownload = false;
					// An exception whose message starts with this debugger text counts as a
					// cancellation. Only CurrentWorkFlowStatus changes in that case;
					// LastWorkFlowStatus and UpdateStatus keep their previous values.
					if (ex.Message.StartsWith("Unable to evaluate expression because the code is optimized"))
					{
						Program.CurrentWorkFlowStatus = WorkflowStatus.UserCanceled;
					}
					else
					{
						// A cancellation already recorded before the exception is kept rather than
						// overwritten with DownloadFailed.
						if (Program.CurrentWorkFlowStatus != WorkflowStatus.UserCanceled) Program.CurrentWorkFlowStatus = WorkflowStatus.DownloadFailed;
						Program.LastWorkFlowStatus = WorkflowStatus.DownloadFailed;
						UpdateStatus = DockLib.DocUtils.UpdateStatus.UpdateFailed;
					}
					if (threadNotify != null) threadNotify.WakeupMain();
					WorkFlowStatusRequest request = new WorkFlowStatusRequest();
					WorkFlowStatusModel status = new WorkFlowStatusModel();
					// The server receives UserCanceled or DownloadFailed to match the current
					// status, while the SQLite setting below always records DownloadFailed.
					if (Program.CurrentWorkFlowStatus == WorkflowStatus.UserCanceled) status.CurrentWorkFlowStatus = WorkflowStatus.UserCanceled.ToString();
					else status.CurrentWorkFlowStatus = WorkflowStatus.DownloadFailed.ToString();
					RequestHeader header = new RequestHeader();
					header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
					request.Header = header;
					request.WorkFlowStatusModel = status;
					CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
					WorkFlowStatusResponse response = null;
					for (int times = 0; times < Convert.ToInt32(Program.HTTPRetryCount); times++)
					{
						try
						{
							if (Program.Online)
							{
								response = proxy.SetWorkFlowStatus(request);
								break;
							}
						}
						catch (Exception excpt)
						{
							Program.Log.Debug(excpt.Message);
						}
					}
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", WorkflowStatus.DownloadFailed.ToString(), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, SettingTypeMasterID.WorkFlow);

					retVal = ControllerStatus.ERROR;
			}

			return retVal;
		}

		/// <summary>
		/// Backs up user data and then device logs, then uploads the backup if the device needs it.
		/// It returns COMPLETE or BACKUP_ERROR. It returns UNKNOWN if the device is not connected,
		/// and then BackupStatus stays BACKING_UP_DEVICE. On failure, RestoreStatus is also set to
		/// BACKUP_ERROR, so the restore flow can see it.
		/// </summary>
		public ControllerStatus DoBackUpDevice(RMDevice device, ThreadNotify threadNotify)
		{
			RestoreStatus = ControllerStatus.UNKNOWN;
			BackupStatus = ControllerStatus.BACKING_UP_DEVICE;
			ControllerStatus retVal = ControllerStatus.UNKNOWN;

			if (device==null) device = Program.CurrentDevice;
			// RestoreStep holds the localized progress label for the step currently running.
			Program.RestoreStep = Languages.GetString("RestoreStepBackUpUserData");

			if (device.IsConnected(Program.LaunchAppType))
			{
				try
				{
					Synchronizer.BackUpUserData(device, false, threadNotify);
							
					Program.RestoreStep = Languages.GetString("RestoreStepBackUpDeviceLogs");
					Synchronizer.BackUpDeviceLogs(device, false, threadNotify);


					if (device.NeedsUpload)
					{
						
						DownLoader.UploadUserData(device, Program.LaunchAppType, threadNotify);
					}
					
					retVal = ControllerStatus.COMPLETE;
					BackupStatus = ControllerStatus.COMPLETE;
				}
				catch (System.Exception ex)
				{
					string exceptionMessage = ex.Message + "\r\n" +
						"Stack=" + ex.StackTrace + "\r\n";
					Program.Log.Error("Error backing up Device (Updating IntelliRoute DALDENOR)" + device.DeviceID + " From : " + exceptionMessage);
					retVal = ControllerStatus.BACKUP_ERROR;
					RestoreStatus = ControllerStatus.BACKUP_ERROR;
					BackupStatus = ControllerStatus.BACKUP_ERROR;
				}
			}
			// Called without a null check, so callers must pass a ThreadNotify here, even when the
			// device is not connected.
			threadNotify.WakeupMain();
			return retVal;
		}
		/// <summary>
		/// Restores the device data first and stops at once if that step returns ABORT_RESTORE. It
		/// then restores the SD card data when a full SD backup and an SD root exist, and finally
		/// the user data. It returns UNKNOWN when the device is not connected, leaving
		/// RestoreStatus at RESTORING_DEVICE.
		/// </summary>
		public ControllerStatus DoRestoreDevice(RMDevice device, ThreadNotify threadNotify)
		{
			RestoreStatus = ControllerStatus.RESTORING_DEVICE;
			bool isMultiMedia = false;
			ControllerStatus retVal = ControllerStatus.UNKNOWN;

			if (device==null) device = Program.CurrentDevice;

			if (device.IsConnected(Program.LaunchAppType))
			{
				try
				{
					Program.RestoreStep = "Restoring :";	
					string userDataPath = device.CacheUserBackupPath;


					// if user data backup file path is not existing then have to take the user data from last user backup folder
					if(!device.HasNaviUserBackup && !device.HasRMUserBackup)
					{
						userDataPath = "";
						if (Directory.Exists(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup"))
						{
							if (Directory.Exists(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup" + Path.DirectorySeparatorChar + "Navi") || 
								Directory.Exists(Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup" + Path.DirectorySeparatorChar + "RM"))
							{
							userDataPath = Program.CachePath + Path.DirectorySeparatorChar + "LastUserBackup";
							}
						}
					}

					Program.RestoreStep = Languages.GetString("RestoreStepDeviceData");

				    string devicePath=string.Empty;
					// Derives the parent folder of the device backup. For BackUpPath
					// "/cache/Backup/ABC/" with UUID "ABC", it is the prefix "/cache/Backup/".
					// Without the UUID, or with the UUID at index 0, the trailing separator is
					// dropped and the cut is made after the last separator: "/cache/Backup/Dev/"
					// becomes "/cache/Backup/". The UUID always comes from Program.CurrentDevice.
					if (Program.BackUpPath.IndexOf(Program.CurrentDevice.UUID)>0)
					{
						 devicePath=Program.BackUpPath.Substring(0,Program.BackUpPath.IndexOf(Program.CurrentDevice.UUID));
					}
					else
					{
						devicePath=Program.BackUpPath.Substring(0,Program.BackUpPath.Length-Path.DirectorySeparatorChar.ToString().Length);
						 devicePath=Program.BackUpPath.Substring(0,devicePath.LastIndexOf(Path.DirectorySeparatorChar)+Path.DirectorySeparatorChar.ToString().Length);
					}
					Program.Log.Info("Inside MainController - DoRestoreDevice -> RestoreData from "+devicePath);
					if (Synchronizer.RestoreData(devicePath, device.DeviceRoot, isMultiMedia, false, true, threadNotify,false) == ControllerStatus.ABORT_RESTORE)
					{
						retVal = ControllerStatus.ABORT_RESTORE;
						RestoreStatus = ControllerStatus.ABORT_RESTORE;
						threadNotify.WakeupMain();
						return retVal;
					}
					if (device.HasFullSDBackup() && device.SDDeviceRoot!="")
					{
						// This result is overwritten by the user data restore below, so an abort
						// from the SD step is not returned to the caller.
						retVal = Synchronizer.RestoreData(device.CacheFullBackupSDPath, device.SDDeviceRoot, isMultiMedia, true, true, threadNotify,false);
						
					}

				
						
					Program.Log.Info("Restoring Data from " + userDataPath);
					retVal = Synchronizer.RestoreUserData(userDataPath, 0, isMultiMedia,device,threadNotify);
					// An advanced-database failure reaches both the caller and RestoreStatus as
					// the generic RESTORE_FAILED.
					if (retVal == ControllerStatus.RESTORE_FAILED_ADV_DATABASE) retVal = ControllerStatus.RESTORE_FAILED;
					RestoreStatus = retVal;
					

				}
				catch (System.Exception ex)
				{
					string exceptionMessage = ex.Message + "\r\n" +
						"Stack=" + ex.StackTrace + "\r\n";
					Program.Log.Error("Error Updating Device (Updating IntelliRoute TND)" + device.DeviceID + " From Update Dialog: " + exceptionMessage);
					retVal = ControllerStatus.ERROR;
					// The caller gets ERROR while RestoreStatus records the more specific
					// ERROR_RESTORING_DATA.
					RestoreStatus = ControllerStatus.ERROR_RESTORING_DATA;
				}
			}            
			threadNotify.WakeupMain();
			return retVal;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// When cancellation is pending, it marks the DoWorkEventArgs as cancelled so the
		/// completion handler sees a cancelled run. It also sets the reset event to release any
		/// thread waiting on it, then returns true so the worker can stop.
		/// </summary>
		private static bool CheckIfUserClickedCancel(BackgroundWorker bgUpdate, DoWorkEventArgs e, AutoResetEvent _resetEvent)
		{
			if (bgUpdate.CancellationPending)
			{
				e.Cancel = true;
				_resetEvent.Set();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the same steps as CheckIfUserClickedCancel: it returns true, marks the run
		/// cancelled and signals the event once cancellation is requested.
		/// </summary>
		private static bool CheckIfUserClickedTransferCancel(BackgroundWorker bgUpdate, DoWorkEventArgs e, AutoResetEvent _resetEvent)
		{
			if (bgUpdate.CancellationPending)
			{
				e.Cancel = true;
				_resetEvent.Set();
				return true;
			}
			return false;
		}

		#endregion
	}
}
