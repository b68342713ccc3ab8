/*
 * Runs a device transfer and the licence activation, expiry lookup and renewal calls of the main
 * controller. Transfer runs a file synchronisation on the device and reports each workflow stage
 * in three places: to the event service, to local SQLite settings, and to the GTK main loop
 * through the optional ThreadNotify so the UI can redraw. Activate, GetTrafficExpirationDate,
 * GetHD100ExpirationDate and RenewHD100Expiration each build a request carrying
 * Program.SecurityTokenKey and send it through a service proxy. They turn the reply into a
 * ControllerStatus or an MMddyyyy date string, caching dates in SQLite settings. All of them read
 * and write shared static state on Program, such as CurrentDevice, Online and the workflow status
 * fields.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Gtk;
using Mono.Unix;
using Mono.Unix.Native;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;
using MapDataService = DockLib.MapDataService;

namespace DockController
{
	public partial class MainController : IMainController
	{
		
		/// <summary>
		/// Returns OK only when Synchronizer.SynchronizeFiles returns true. A false result leaves
		/// Error. A thrown exception leaves Error, or gives InsufficientSpace when its message
		/// contains "Insufficient Space". A null device falls back to Program.CurrentDevice before
		/// anything reads it.
		/// </summary>
		public DocUtils.ControllerStatus Transfer (RMDevice device, Gtk.ThreadNotify threadNotify)
		{
			Program.Log.Info("Inside Transfer in MainController...");
			
			// Cleared up front so an earlier result does not carry over; only the exception path
			// below, on non-Windows, can set it again.
			Program.IsMediaWriteProtected = false;

			// default to error status
			DocUtils.ControllerStatus controllerStatus = DocUtils.ControllerStatus.Error;
			
			// Set for the whole transfer and cleared just before the return at the end.
			Program.TransferInProgress = true;
			
			if (device == null) device = Program.CurrentDevice;

			// The matching DownLoader.ResetThreadExecutionState call is in the finally block, so
			// it runs on every exit from the try.
			DownLoader.CheckDoNotHibernate();
		
			try
			{
				DownLoader.CheckDoNotHibernate();
				
				string deviceId = device.DeviceID;
				string userDirectory = device.CacheUserBackupPath;
				// When the device has neither backup, the fallback is CachePath\LastUserBackup,
				// used only if it holds a Navi or RM subfolder; otherwise the value is an empty
				// string.
				if (!device.HasNaviUserBackup && !device.HasRMUserBackup)
				{
					userDirectory = "";
					if (Directory.Exists(Program.CachePath + "\\LastUserBackup"))
					{
						if (Directory.Exists(Program.CachePath + "\\LastUserBackup\\Navi") || 
						    Directory.Exists(Program.CachePath + "\\LastUserBackup\\RM"))
						{
							userDirectory = Program.CachePath + "\\LastUserBackup";
						}
					}
				}
				
				// Zeroed before SynchronizeFiles runs so the count starts fresh for this transfer.
				Synchronizer.ValidatingFileCount = 0;
				
				// The status is set before WakeupMain so the main-loop handler reads Transferring
				// when it runs.
				Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Transferring;
				if (threadNotify != null) threadNotify.WakeupMain();

				// inform server
				EventProcessingService.WorkFlowStatusRequest request = new EventProcessingService.WorkFlowStatusRequest();
				EventProcessingService.WorkFlowStatusModel model = new EventProcessingService.WorkFlowStatusModel();
				model.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Transferring.ToString();
				EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
				header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
				request.Header = header;
				request.WorkFlowStatusModel = model;

				// Tries up to HTTPRetryCount times and stops after the first call that returns.
				// When Program.Online is false, no call is made and every pass does nothing. For
				// example, a count of "3" with two exceptions and then a success makes three
				// calls. Failures are only logged at debug level, so the transfer goes on whether
				// or not the server was told.
				EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
				EventProcessingService.WorkFlowStatusResponse response = null;
				for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
				{
					try
					{
						if (Program.Online)
						{
							response = service.SetWorkFlowStatus(request);
							break;
						}
					}
					catch (Exception e)
					{
						Program.Log.Debug(e.Message);
					}
				}

				// start updating
				if (Synchronizer.SynchronizeFiles(device, false, true, threadNotify))
				{
					// Success path: the current and last workflow status both become Restarting,
					// and UpdateStatus becomes RestartCompleted. The UI is woken, and the same
					// status report is then retried against the server.
					Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Restarting;
					Program.LastWorkFlowStatus = DocUtils.WorkflowStatus.Restarting;
					this.UpdateStatus = DocUtils.UpdateStatus.RestartCompleted;
					if (threadNotify != null) threadNotify.WakeupMain();

					request = new EventProcessingService.WorkFlowStatusRequest();
					model = new EventProcessingService.WorkFlowStatusModel();
					model.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Restarting.ToString();
					header = new EventProcessingService.RequestHeader();
					header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
					request.Header = header;
					request.WorkFlowStatusModel = model;

					service = DocUtils.GetServiceProxy();
					response = null;
					for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
					{
						try
						{
							if (Program.Online)
							{
								response = service.SetWorkFlowStatus(request);
								break;
							}
						}
						catch (Exception e)
						{
							Program.Log.Debug(e.Message);
						}
					}
					
					// Stores the status and a local timestamp in yyyy-MM-dd HH:mm:ss form. Both
					// settings are keyed to Program.CurrentDevice, not to the device argument.
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DocUtils.WorkflowStatus.Restarting.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);

					
					controllerStatus = DocUtils.ControllerStatus.OK;
					
					// Records an UpdateTransfer analytics entry only when synchronisation
					// succeeded.
					DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.UpdateTransfer, 0);
				}
				// error
				else
				{
					// Failure path: synchronisation returned false, so the workflow ends as Done
					// with UpdateStatus Cancelled, while controllerStatus stays Error.
					Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Done;
					Program.LastWorkFlowStatus = DocUtils.WorkflowStatus.Done;
					this.UpdateStatus = DocUtils.UpdateStatus.Cancelled;
					if (threadNotify != null) threadNotify.WakeupMain();

					request = new EventProcessingService.WorkFlowStatusRequest();
					model = new EventProcessingService.WorkFlowStatusModel();
					model.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Done.ToString();
					header = new EventProcessingService.RequestHeader();
					header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
					request.Header = header;
					request.WorkFlowStatusModel = model;

					service = DocUtils.GetServiceProxy();
					response = null;
					for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
					{
						try
						{
							if (Program.Online)
							{
								response = service.SetWorkFlowStatus(request);
								break;
							}
						}
						catch (Exception e)
						{
							Program.Log.Debug(e.Message);
						}
					}
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DocUtils.WorkflowStatus.Done.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);
					DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);
				}
			}
			catch (Exception e)
			{
				// Any exception from the steps above lands here. The workflow becomes Error and
				// the update is marked Cancelled before the UI is woken.
				Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Error;
				Program.LastWorkFlowStatus = DocUtils.WorkflowStatus.Error;
				this.UpdateStatus = DocUtils.UpdateStatus.Cancelled;
				
				//Mono ReadOnly Volume
				if (!(Program.IsWindows)) {
					// On non-Windows, the device root is tested for write access. If the media is
					// read-only, IsMediaWriteProtected is set so the caller can tell that case
					// apart from other errors.
					UnixFileInfo finfo = new UnixFileInfo(Program.CurrentDevice.DeviceRoot);

					if (!finfo.CanAccess( AccessModes.W_OK ))
						Program.IsMediaWriteProtected = true;
					else
						Program.IsMediaWriteProtected = false;
				}

				if (threadNotify != null) threadNotify.WakeupMain();
				EventProcessingService.WorkFlowStatusRequest request = new EventProcessingService.WorkFlowStatusRequest();
				EventProcessingService.WorkFlowStatusModel model = new EventProcessingService.WorkFlowStatusModel();
				model.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.Error.ToString();
				EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
				header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
				request.Header = header;
				request.WorkFlowStatusModel = model;

				EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
				EventProcessingService.WorkFlowStatusResponse response = null;
				for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
				{
					try
					{
						if (Program.Online)
						{
							response = service.SetWorkFlowStatus(request);
							break;
						}
					}
					catch (Exception e1)
					{
						Program.Log.Debug(e1.Message);
					}
				}
				// Same SQLite record as the other paths, here with Error, so the last stored
				// status always matches the last report sent.
				DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowStatus", DocUtils.WorkflowStatus.Error.ToString(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);
				DocUtils.UpdateSQLLiteSetting("LastUpdateWorkFlowDate", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now), Program.CurrentDevice, DocUtils.SettingTypeMasterID.HideResult);

				// The message box appears only when the device is no longer connected and no HD100
				// activation is running.
				if (!device.IsConnected(Program.LaunchAppType) && !Program.ActivatingHD100)
				{
					MessageBox.Show(Languages.GetString("TNDDock265"));
				}
				Program.Log.Error("Error Restoring Device " + device.DeviceID);
				// Insufficient space is found by a substring match on the exception message. It
				// changes the return value and sets CurrentWorkFlowStatus to TransferError, while
				// LastWorkFlowStatus, the server and SQLite keep Error.
				if (e.Message.IndexOf("Insufficient Space") >= 0)
				{
					string detail = e.Message + "\r\n" + "Stack=" + e.StackTrace + "\r\n";
					Program.Log.Error("Error Updating Device (Updating IntelliRoute TND)" + device.DeviceID + " From Update Dialog: " + detail);
					controllerStatus = DocUtils.ControllerStatus.InsufficientSpace;
					Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.TransferError;
				}
			}
			finally
			{
				// Runs on success, failure and exception alike, recording the device's software
				// version as a Cache setting with no device key.
				DocUtils.UpdateSQLLiteSetting("SoftwareVersion", device.GetSoftwareVersion(), null, DocUtils.SettingTypeMasterID.Cache);
				
				DownLoader.ResetThreadExecutionState();
			}
			
			Program.TransferInProgress = false;

			return controllerStatus;
		}

		/// <summary>
		/// Sends the activation code to a service chosen by Program.LicenseType. An OK status gives
		/// Activated, while any other status, a missing response header or an exception gives
		/// Activating. The non-Standard branches return early with Activating when no device is
		/// connected, and with XiteNotFound when a xite serial number cannot be read.
		/// </summary>
		public DocUtils.ControllerStatus Activate(string activationCode)
		{
			Program.Log.Info("Inside Activate in MainController...");

			DocUtils.ControllerStatus controllerStatus = DocUtils.ControllerStatus.Error;
			
			try
			{
				// The three licence branches differ in AccessoryTypeId: 1 for Standard (the map
				// service), 5 for TND_Traffic, and 2 otherwise. Only the last branch writes
				// BrisanixParams.ini on the device.
				if (Program.LicenseType ==  DocUtils.LicenseType.Standard) {
					MapDataService.ActivateRequest request = new MapDataService.ActivateRequest();
					MapDataService.RequestHeader header = new MapDataService.RequestHeader();
					header.SecurityTokenKey = Program.SecurityTokenKey;
					request.Header = header;
					MapDataService.ActivateModel model = new MapDataService.ActivateModel();
					model.ActivationCode = activationCode;
					model.AccessoryTypeId = 1;
					request.ActivateModel = model;
	
					MapDataService.MapDataServiceClient service = DocUtils.GetMapDataServiceProxy();
					MapDataService.ActivateResponse response = service.ActivateMapDownload(request);
					if (response.ResponseHeader != null)
					{
						if (response.ResponseHeader.Status == MapDataService.StatusEnumStatus.OK)
							controllerStatus = DocUtils.ControllerStatus.Activated;
						else
							controllerStatus = DocUtils.ControllerStatus.Activating;
					}
					else
						controllerStatus = DocUtils.ControllerStatus.Activating;
				} else if (Program.LicenseType ==  DocUtils.LicenseType.TND_Traffic) {
					// Unlike the Standard branch, this one needs a connected device and returns
					// before any service call.
					if (!Program.IsDeviceConnected) return DocUtils.ControllerStatus.Activating;
					
					EventProcessingService.ActivateRequest request = new EventProcessingService.ActivateRequest();
					EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
					header.SecurityTokenKey = Program.SecurityTokenKey;
					request.Header = header;
					EventProcessingService.ActivateModel model = new EventProcessingService.ActivateModel();
					model.ActivationCode = activationCode;
					model.AccessoryTypeId = 5;
					request.ActivateModel = model;
	
					EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
					// For the xite model, the header carries a serial number looked up by
					// DocUtils. An empty result stops activation with XiteNotFound.
					if (Program.DeviceModel.ToLower().Equals("xite")) {
						request.Header.SerialNumber = DocUtils.GetXiteSerialNumber();
						if (string.IsNullOrEmpty(request.Header.SerialNumber)) return DocUtils.ControllerStatus.XiteNotFound;
					}
					EventProcessingService.ActivateResponse response = service.ActivateLicense(request);
					if (response.ResponseHeader != null)
					{
						if (response.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.OK)
							controllerStatus = DocUtils.ControllerStatus.Activated;
						else
							controllerStatus = DocUtils.ControllerStatus.Activating;
					}
					else
						controllerStatus = DocUtils.ControllerStatus.Activating;
				}
				else {
					if (!Program.IsDeviceConnected) return DocUtils.ControllerStatus.Activating;
					
					EventProcessingService.ActivateRequest request = new EventProcessingService.ActivateRequest();
					EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
					header.SecurityTokenKey = Program.SecurityTokenKey;
					// The device serial is sent only for auto-traffic-eligible users; for the xite
					// model the lookup below overwrites it.
					if (Program.UIAccessControl.IsAutoTrafficEligible)
						header.SerialNumber = Program.CurrentDevice.SerialNumber;
					request.Header = header;
					EventProcessingService.ActivateModel model = new EventProcessingService.ActivateModel();
					model.ActivationCode = activationCode;
					model.AccessoryTypeId = 2;
					request.ActivateModel = model;
	
					EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
					if (Program.DeviceModel.ToLower().Equals("xite")) {
						request.Header.SerialNumber = DocUtils.GetXiteSerialNumber();
						if (string.IsNullOrEmpty(request.Header.SerialNumber)) return DocUtils.ControllerStatus.XiteNotFound;
					}
					EventProcessingService.ActivateResponse response = service.ActivateLicense(request);
					if (response.ResponseHeader != null)
					{
						if (response.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.OK)
						{
							string featureFile = "";
							// On Windows the path is built as DriveLetter, colon, separator, then
							// Navi/Bin/BrisanixParams.ini. Elsewhere DriveLetter is used as a
							// prefix with no separator added, so "/media/dev/" gives
							// "/media/dev/Navi/Bin/BrisanixParams.ini".
							if (Program.IsWindows)
								featureFile = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "BrisanixParams.ini";
							else
								featureFile = Program.CurrentDevice.DriveLetter + "Navi" + Path.DirectorySeparatorChar + "Bin" + Path.DirectorySeparatorChar + "BrisanixParams.ini";
							string oldfeatureFile = "";
							if (File.Exists(featureFile))
							{
								// The existing file is renamed to .old and then copied back line
								// by line with changes. A leftover .old is deleted first because
								// File.Move fails when the destination exists.
								oldfeatureFile = featureFile + ".old";
								if (File.Exists(oldfeatureFile)) File.Delete(oldfeatureFile);
								File.Move(featureFile, oldfeatureFile);

								TextReader tr = File.OpenText(oldfeatureFile);
								TextWriter tw = File.CreateText(featureFile);
								string line = null;
								bool hasTraffic = false;
								bool hasTrafficExp = false;
								bool hasWarningDays = false;
								while ((line = tr.ReadLine()) != null)
								{
									// Lines are matched by a case-insensitive prefix. "[TRAFFIC]"
									// is rewritten as "[Traffic]", and a line starting
									// "trafficexp=" is replaced whole with TrafficExp= and the
									// server's ExpiredDate in MMddyyyy. Every line is written back
									// with a CRLF ending, whatever it had before.
									if (line.Length >= 9 && line.Substring(0, 9).ToLower().Equals("[traffic]"))
									{
										tw.Write("[Traffic]\r\n");
										hasTraffic = true;
									}
									else if (line.Length >= 11 && line.Substring(0, 11).ToLower().Equals("trafficexp="))
									{
										tw.Write("TrafficExp=" + response.ExpiredDate.ToString("MMddyyyy") + "\r\n");
										hasTrafficExp = true;
									}
									else if (line.Length >= 15 && line.Substring(0, 15).ToLower().Equals ("prewarningdays="))
									{
										tw.Write("PrewarningDays=" + response.WarningDays.ToString() + "\r\n");
										hasWarningDays = true;
									}
									else 
									{
										tw.Write(line);
										tw.Write("\r\n");
									}
								}
								// Any of the three entries missing from the old file is appended
								// at its end, after whatever section comes last.
								if (!hasTraffic) tw.Write("[Traffic]\r\n");
								if (!hasTrafficExp) tw.Write("TrafficExp=" + response.ExpiredDate.ToString("MMddyyyy") + "\r\n");
								if (!hasWarningDays) tw.Write("PrewarningDays=" + response.WarningDays.ToString() + "\r\n");
								// The new file is closed before the .old copy is deleted, so the
								// old contents remain until the rewrite is complete.
								tw.Close();
								tr.Close();
								File.Delete(oldfeatureFile);
							}
							else
							{
								TextWriter tw = File.CreateText(featureFile);
								tw.Write("[Traffic]\r\n");
								tw.Write("TrafficExp=" + response.ExpiredDate.ToString("MMddyyyy") + "\r\n");
								tw.Write("PrewarningDays=" + response.WarningDays.ToString() + "\r\n");
								tw.Close();
							}

							// The cached expiration is one day after the server's ExpiredDate,
							// while the device file holds ExpiredDate itself; an ExpiredDate on
							// the 31st of a month is cached as the 1st of the next.
							DateTime tempdate = response.ExpiredDate;
							tempdate = tempdate.AddDays(1);
							DocUtils.UpdateSQLLiteSetting("TrafficExpiration", tempdate.ToString("MMddyyyy"), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Cache);
							controllerStatus = DocUtils.ControllerStatus.Activated;
						}
						else
							controllerStatus = DocUtils.ControllerStatus.Activating;
					}
					else
						controllerStatus = DocUtils.ControllerStatus.Activating;
				}
			}
			catch (Exception e)
			{
				// Only the device ID and serial number are logged, not the exception; the caller
				// sees Activating as with a refused code.
				Program.Log.Error("Error while activating Map Download" + Program.CurrentDevice.DeviceID + ", " + Program.CurrentDevice.SerialNumber);
				controllerStatus = DocUtils.ControllerStatus.Activating;
			}
			finally
			{
			}

			return controllerStatus;
		}
		
		/// <summary>
		/// Returns ExpiredDate plus one day in MMddyyyy form and caches it along with
		/// TrafficWarningDays, but only when the reply has a header with OK status. Every other
		/// outcome, including exceptions, returns an empty string. No activation code is sent and
		/// Program.Online is not checked.
		/// </summary>
		public string GetTrafficExpirationDate ()
		{
			Program.Log.Info("Inside Activate in MainController...");
			string expDate = "";
			try
			{
				EventProcessingService.ActivateRequest request = new EventProcessingService.ActivateRequest();
				EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
				header.SecurityTokenKey = Program.SecurityTokenKey;
				request.Header = header;
				EventProcessingService.ActivateModel model = new EventProcessingService.ActivateModel();
				request.ActivateModel = model;

				EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
				// The xite serial is attached when the model matches. Unlike Activate, an empty
				// serial is not treated as an error and the request is still sent.
				if (Program.DeviceModel.ToLower().Equals("xite")) {
					request.Header.SerialNumber = DocUtils.GetXiteSerialNumber();
				}
				EventProcessingService.ActivateResponse response = service.GetTrafficExpiration(request);
				if (response.ResponseHeader != null)
				{
					if (response.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.OK)
					{
						DateTime tempdate = response.ExpiredDate;
						tempdate = tempdate.AddDays(1);
						DocUtils.UpdateSQLLiteSetting("TrafficExpiration", tempdate.ToString("MMddyyyy"), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Cache);
						expDate = tempdate.ToString("MMddyyyy");
						Program.TrafficWarningDays = response.WarningDays;
					}
				}
			}
			catch (Exception e)
			{
				Program.Log.Error("Error while Getting Traffic Expiration Date" + Program.CurrentDevice.DeviceID + ", " + Program.CurrentDevice.SerialNumber);
			}
			finally
			{
			}
			
			return expDate;
		}

		/// <summary>
		/// Returns an empty string without a call when offline. Otherwise it returns ExpiredDate in
		/// MMddyyyy form with no extra day added, and caches it as HD100Expiration.
		/// </summary>
		public string GetHD100ExpirationDate ()
		{
			Program.Log.Info("Inside Activate in MainController...");
			string expDate = "";
			
			if (!Program.Online) return expDate;
			
			try
			{
				EventProcessingService.ActivateRequest request = new EventProcessingService.ActivateRequest();
				EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
				header.SecurityTokenKey = Program.SecurityTokenKey;
				// An HD100 device sends its own serial; otherwise the paired serial is sent.
				// RenewHD100Expiration uses the same rule.
				if (Program.IsHD100Device)
					header.SerialNumber = Program.CurrentDevice.SerialNumber;
				else
					header.SerialNumber = Program.PairedSerialNumber;
				request.Header = header;
				EventProcessingService.ActivateModel model = new EventProcessingService.ActivateModel();
				request.ActivateModel = model;

				EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
				EventProcessingService.ActivateResponse response = service.GetHD100Expiration(request);
				// Any non-null response is accepted here; its header status is not inspected.
				if (response != null)
				{
					DateTime tempdate = response.ExpiredDate;
					DocUtils.UpdateSQLLiteSetting("HD100Expiration", tempdate.ToString("MMddyyyy"), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Cache);
					expDate = tempdate.ToString("MMddyyyy");
					Program.HD100ExpirationWarning = response.WarningDays;
					// Fleet membership is decided by exact DateTime equality with
					// Program.HD100FleetExpirationDate, so a difference of even one tick counts as
					// non-fleet.
					if (tempdate == Program.HD100FleetExpirationDate)
						Program.IsHD100FleetUser = true;
					else
						Program.IsHD100FleetUser = false;
					// Only an attached HD100 device is updated with the new date; in the paired
					// case only the settings and Program fields change.
					if (Program.IsHD100Device) Program.CurrentDevice.UpdateHD100DeviceWithExpirationDate(expDate);
				}
			}
			catch (Exception e)
			{
				Program.Log.Error("Error while Getting HD100 Expiration Date" + Program.CurrentDevice.DeviceID + ", " + Program.CurrentDevice.SerialNumber);
			}
			finally
			{
			}
			
			return expDate;
		}

		/// <summary>
		/// Sends the renewal code with AccessoryTypeId 4. OK gives Activated, CodeAlreadyUsed
		/// passes through, and other statuses or an exception give Activating.
		/// HD100CodeRenewalError starts at 0 and is set only from a refusal message.
		/// </summary>
		public DocUtils.ControllerStatus RenewHD100Expiration (string renewalCode)
		{
			Program.Log.Info("Inside Activate in MainController...");

			DocUtils.ControllerStatus controllerStatus = DocUtils.ControllerStatus.Error;
			Program.HD100CodeRenewalError = 0;
			
			try
			{
				EventProcessingService.ActivateRequest request = new EventProcessingService.ActivateRequest();
				EventProcessingService.RequestHeader header = new EventProcessingService.RequestHeader();
				header.SecurityTokenKey = Program.SecurityTokenKey;
				if (Program.IsHD100Device)
					header.SerialNumber = Program.CurrentDevice.SerialNumber;
				else
					header.SerialNumber = Program.PairedSerialNumber;
				request.Header = header;
				EventProcessingService.ActivateModel model = new EventProcessingService.ActivateModel();
				model.ActivationCode = renewalCode;
				model.AccessoryTypeId = 4;
				request.ActivateModel = model;

				EventProcessingService.CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
				EventProcessingService.ActivateResponse response = service.RenewHD100Expiration(request);
				if (response.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.OK)
					controllerStatus = DocUtils.ControllerStatus.Activated;
				else
				{
					if (response.ResponseHeader.Status == EventProcessingService.StatusEnumStatus.CodeAlreadyUsed)
						controllerStatus = DocUtils.ControllerStatus.CodeAlreadyUsed;
					else
						controllerStatus = DocUtils.ControllerStatus.Activating;
					
					try
					{
						// The server message is read as a numeric error code: "17" stores 17,
						// while an empty or non-numeric message throws, the exception is ignored,
						// and the value stays 0.
						Program.HD100CodeRenewalError = Convert.ToInt32(response.ResponseHeader.Message);
					}
					catch(Exception)
					{
					}
				}
			}
			catch (Exception e)
			{
				// Logs the device ID and serial number but not the exception, and reports
				// Activating so the caller treats it like a refused renewal.
				Program.Log.Error("Error while Renewing HD100 Expiration Date" + Program.CurrentDevice.DeviceID + ", " + Program.CurrentDevice.SerialNumber);
				controllerStatus = DocUtils.ControllerStatus.Activating;
			}
			finally
			{
			}
			
			return controllerStatus;
		}
	}
}
