/*
 * Handles the settings screen and the user-data backup and restore screen. Setter methods put the
 * radio buttons into the state of stored values. Each click handler first checks that its button
 * is now Active, then writes the choice to application Settings and the SQLite settings store. One
 * multi-purpose button either steps through the pairing and activation screens or starts a restore
 * on a background thread, depending on a chain of flags. Backup and restore workers set
 * Program.IsAppBusy, call Synchronizer, and in their finally block signal the GTK main thread
 * through a ThreadNotify, whose callback calls ProcessHideShow.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using Gdk;
using Gtk;
using Mono.Unix.Native;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;
using DockController;
using PriteVik.Properties;

namespace PriteVik
{
	public partial class ToolsWidget : Gtk.Bin
	{
		/// <summary>
		/// Static, so every ToolsWidget instance shares one reference to the controller singleton.
		/// </summary>
		public static DockController.MainController Controller = DockController.MainController.Instance;
		/// <summary>
		/// Static image sets for each button state (active, rollover, down), shared by all
		/// instances; the restore click handler replaces the StartRestoreUserData set when it turns
		/// that button into a Cancel or Return to Main Menu button.
		/// </summary>
		private static Gtk.Image imgSendLogsActive = null;
		private static Gtk.Image imgSendLogsDown = null;
		private static Gtk.Image imgSendLogsRollover = null;
		private static Gtk.Image imgBackupUserDataActive = null;
		private static Gtk.Image imgBackupUserDataRollover = null;
		private static Gtk.Image imgBackupUserDataDown = null;
		private static Gtk.Image imgRestoreUserDataActive = null;
		private static Gtk.Image imgRestoreUserDataRollover = null;
		private static Gtk.Image imgRestoreUserDataDown = null;
		private static Gtk.Image imgDevDiagnosticsActive = null;
		private static Gtk.Image imgDevDiagnosticsRollover = null;
		private static Gtk.Image imgDevDiagnosticsDown = null;
		private static Gtk.Image imgReleaseNotesActive = null;
		private static Gtk.Image imgReleaseNotesRollover = null;
		private static Gtk.Image imgReleaseNotesDown = null;
		private static Gtk.Image imgStartDevDiagnosticsActive = null;
		private static Gtk.Image imgStartDevDiagnosticsRollover = null;
		private static Gtk.Image imgStartDevDiagnosticsDown = null;
		private static Gtk.Image imgStartSendLogsActive = null;
		private static Gtk.Image imgStartSendLogsRollover = null;
		private static Gtk.Image imgStartSendLogsDown = null;
		private static Gtk.Image imgStartBackupUserDataActive = null;
		private static Gtk.Image imgStartBackupUserDataRollover = null;
		private static Gtk.Image imgStartBackupUserDataDown = null;
		private static Gtk.Image imgStartRestoreUserDataActive = null;
		private static Gtk.Image imgStartRestoreUserDataRollover = null;
		private static Gtk.Image imgStartRestoreUserDataDown = null;
		private static Gtk.Image imgUnpairHD100Active = null;
		private static Gtk.Image imgUnpairHD100Rollover = null;
		private static Gtk.Image imgUnpairHD100Down = null;
		private static Gtk.Image imgNextAndroidActive = null;
		private static Gtk.Image imgNextiOSActive = null;
		/// <summary>
		/// Entries are cast to DocUtils.DeviceIdentifiers; the entry at index i belongs to combo
		/// item i + 1, because combo item 0 stands for no selection.
		/// </summary>
		private static ArrayList CustomerDevices = null;
		/// <summary>
		/// Set from the chosen combo entry. DoRestoreProcessing uses it only when the current
		/// device reports a Navi or RM user backup.
		/// </summary>
		private static string UserBackupPath = string.Empty;
		/// <summary>
		/// Set from the chosen backup entry; while false, the restore click first offers to back up
		/// the connected device.
		/// </summary>
		private static bool CurrentDeviceSelected = true; // Initially starting device is always selected
		/// <summary>
		/// One button serves several screens. The flags are tested in this order:
		/// UpdateForPairing/UpdateForUnPairing, PairingHD100, UnPairingHD100, ActivationComplete,
		/// DisplayActivationComplete; if none is set, a restore starts. The first matching flag
		/// decides the action, so the order matters when several are set. Without a connected,
		/// uncorrupted device the only result is a dialog.
		/// </summary>
		protected void OnBtnRestoreUserData1Clicked(object sender, System.EventArgs e)
		{
			hboxAndroidIOS.Visible = false;
			vboxCompatibleDevices.Visible = false;
			// In GTK, -1 clears the size request so the widget returns to its natural width.
			alignment78.WidthRequest = -1;

			if (DockLib.Program.IsDeviceConnected && !DockLib.Program.IsDeviceCorrupted)
			{
				// Leaving the update-for-pairing state clears both flags, and also ActivatingHD100
				// when unpairing. It then refreshes the paired-device view and puts the footer's
				// home button and back label back to normal size.
				if (UpdateForPairing || UpdateForUnPairing)
				{
					if (UpdateForUnPairing)
						DockLib.Program.ActivatingHD100 = false;

					UpdateForPairing = false;
					UpdateForUnPairing = false;
					MainClass.UpdateForPairedDevice(false, false);
					footer1.GoHomeButton.Visible = true;
					footer1.BackLabel.HeightRequest = -1;
					footer1.BackLabel.WidthRequest = -1;
				}
				else
				{
					// Turns the start button into a Cancel button and clears PairingHD100, so the
					// next click reaches a later branch.
					if (PairingHD100)
					{
						Gdk.Pixbuf HD100ActiveImgPixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn_Cancel_active.png", DockLib.Program.LaunchAppType));
						Gdk.Pixbuf HD100RolloverImgPixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", DockLib.Program.LaunchAppType));
						Gdk.Pixbuf HD100DownImgPixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn_Cancel_down.png", DockLib.Program.LaunchAppType));
						imgStartRestoreUserDataActive = new Gtk.Image(HD100ActiveImgPixbuf);
						imgStartRestoreUserDataRollover = new Gtk.Image(HD100RolloverImgPixbuf);
						imgStartRestoreUserDataDown = new Gtk.Image(HD100DownImgPixbuf);
						PairingHD100 = false;

						// On screens 600 pixels high or less the cancel images are scaled to a
						// fixed 49 x 49, whatever their loaded size.
						if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
						{
							// Set the buttons one step smaller
							int newWidth = 49;
							int newHeight = 49;
							imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple(newWidth, newHeight, Gdk.InterpType.Bilinear);
							imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple(newWidth, newHeight, Gdk.InterpType.Bilinear);
							imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple(newWidth, newHeight, Gdk.InterpType.Bilinear);
						}

						btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
						ProcessHideShow(DocUtils.DRALARIAClickItem.BtnBackupCancel);
					}
					else if (UnPairingHD100)
					{
						// The serial number and UnPairingHD100 are cleared only when the deletion
						// reports success. The screen change below runs either way, so after a
						// failure the flag stays set and the next click tries the deletion again.
						if (DockLib.DocUtils.DeletePairedHD100())
						{
							DockLib.Program.PairedSerialNumber = "";
							MainClass.UpdateHeader();
							UnPairingHD100 = false;
						}
						ProcessHideShow(DocUtils.DRALARIAClickItem.BtnUnpairHD100);
					}
					else if (ActivationComplete)
					{
						footer1.GoHomeButton.Visible = true;
						footer1.BackLabel.HeightRequest = -1;
						footer1.BackLabel.WidthRequest = -1;
						DockLib.Program.ActivatingHD100 = false;
						DocUtils.SetScreenHeights();
						footer1.BackLabel.Text = Languages.GetString("LblBack");
						DockLib.Program.HideBackButton = false;
						vbox36.Visible = true;
						lblStartRestoreUserDataDesc.Wrap = true;
						lblStartRestoreUserDataDesc.Justify = Justification.Center;
						DockController.MainController.Instance.RedirectToHome();
					}
					else if (DisplayActivationComplete)
					{
						// Display "Activation Complete! Now, HD100 is paired with your 720/720s". Return to Main Menu !!
						String strMsg = Languages.GetString("LblHD100ActivationComplete");
                        // Records analytics code 53 before the message is shown.
                        DockLib.DocUtils.UpdateSQLLiteAnalytics(53, 0);
                        // String.Replace swaps every "720" in the localized text for the model
                        // number; Markup parses the result as Pango markup.
                        if (!String.IsNullOrEmpty(DockLib.Program.DeviceModelNumber))
							lblStartRestoreUserDataDesc.Markup = strMsg.Replace("720", DockLib.Program.DeviceModelNumber);
						else
							lblStartRestoreUserDataDesc.Markup = strMsg;

						bckuphbox11.Visible = true;
						// Makes the next click take the ActivationComplete branch, which is tested
						// before this one.
						ActivationComplete = true;
						footer1.SetHD100ActivationStatus((DocUtils.HD100ActivationStatus)(-1));

						// All three states load the same image, so the button does not change on
						// hover or press.
						Gdk.Pixbuf ReturnMainMenuActivatePixbuf = Gdk.Pixbuf.LoadFromResource(DocUtils.
										GetImageResourcePath("Return_Main_Menu_Green.png", Program.LaunchAppType));
						Gdk.Pixbuf ReturnMainMenuRolloverPixbuf = Gdk.Pixbuf.LoadFromResource(DocUtils.
										GetImageResourcePath("Return_Main_Menu_Green.png", Program.LaunchAppType));
						Gdk.Pixbuf ReturnMainMenuPressedPixbuf = Gdk.Pixbuf.LoadFromResource(DocUtils.
										GetImageResourcePath("Return_Main_Menu_Green.png", Program.LaunchAppType));

						imgStartRestoreUserDataActive = new Gtk.Image(ReturnMainMenuActivatePixbuf);
						imgStartRestoreUserDataRollover = new Gtk.Image(ReturnMainMenuRolloverPixbuf);
						imgStartRestoreUserDataDown = new Gtk.Image(ReturnMainMenuPressedPixbuf);

						if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
						{
							// Set the buttons one step smaller
							int width = imgStartRestoreUserDataActive.Pixbuf.Width * 3 / 4;
							int height = imgStartRestoreUserDataActive.Pixbuf.Height * 3 / 4;
							imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
							imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
							imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
						}

						btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
						lblBtnRestoreUserDataDesc.Text = "";
						// Cleared so this message is not shown again. ActivationComplete would win
						// the next click anyway, because it is tested first.
						DisplayActivationComplete = false;
						DockLib.Program.ActivatingHD100 = false;
					}
					else
					{
						BackupandRestore = false; // if Backupandrestore is cleared in the event handler, it will abruptly close backup process
						// When the chosen backup belongs to another device, the user is asked to
						// back up first. Yes sets BackupandRestore, so the worker backs up,
						// switches to the BtnStartSendLogs screen and then restores. This path
						// returns early and leaves CancelPairingHD100 untouched. No falls through
						// to a plain restore.
						if (!CurrentDeviceSelected)
						{
							DockDialog dlg = new DockDialog(null);
							DocUtils.DialogResult result = dlg.ShowMessage("", Languages.GetString("LblBackupUserDataFirst"), DocUtils.MessageBoxButtons.YesNo);
							if (result == DocUtils.DialogResult.Yes)
							{
								BackupandRestore = true;
								ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartDevDiagnostics);
								// The ThreadNotify must exist before the thread starts, because
								// the worker's finally block calls threadNotifyRestore.WakeupMain.
								threadNotifyRestore = new ThreadNotify(new ReadyEvent(UpdateRestoreComplete));
								m_RestoreThread = new Thread(new ThreadStart(DoRestoreProcessing));
								m_RestoreThread.IsBackground = true;
								m_RestoreThread.Start();
								DockLib.DocUtils.UpdateSQLLiteAnalytics(30, 0);
                                DockLib.DocUtils.UpdateSQLLiteAnalytics(31, 0);
                                return;
							}
						}
						// Plain restore: goes straight to the BtnStartSendLogs screen, the same
						// screen the backup-first path reaches once its backup ends.
						ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartSendLogs);
						// A cancelled pairing skips starting the worker for this click only.
						if (!CancelPairingHD100)
						{
							threadNotifyRestore = new ThreadNotify(new ReadyEvent(UpdateRestoreComplete));
							m_RestoreThread = new Thread(new ThreadStart(this.DoRestoreProcessing));
							m_RestoreThread.IsBackground = true;
							m_RestoreThread.Start();
                            DockLib.DocUtils.UpdateSQLLiteAnalytics(31, 0);
                        }
						// This click used up the cancelled pairing, so the next restore starts again.
						CancelPairingHD100 = false;
					}
				}
			}
			else
			{
				DockDialog dlg = new DockDialog(null);
				dlg.ShowMessageFromKey("DeviceMustBeConnected");
			}
		}
		/// <summary>
		/// Treats the pointer leaving a button the same as a release.
		/// </summary>
		protected void OnBtnLeft(object sender, System.EventArgs e)
		{
			OnBtnReleased(sender, e);
		}
		/// <summary>
		/// Returns the program's main window, not this widget's GTK parent.
		/// </summary>
		public Gtk.Window MyParent
		{
			get
			{
				return Program.MainWindow;
			}
		}

		/// <summary>
		/// Does nothing before the app has started or when the language is unchanged. Otherwise it
		/// switches the language, records an analytics code for values 1, 2 and 3 only, and saves
		/// the choice to Settings and then SQLite. It then rebuilds the widget text, header and
		/// server-down message, and runs device registration on a new background thread so the UI
		/// is not blocked.
		/// </summary>
		private void OnLanguageChanged(int lang)
		{
			string exMessage;
			try
			{
				if (Program.AppStarted == false)
					return; // Return if program is not fully loaded, settings will be set by device

				if (Languages.GetLanguage() != lang)
				{
					Languages.SetLanguage((lang));
                    if ((lang) == 1)
                        DockLib.DocUtils.UpdateSQLLiteAnalytics(22, 0);
                    else if ((lang) == 2)
                        DockLib.DocUtils.UpdateSQLLiteAnalytics(23, 0);
                    else if ((lang) == 3)
                        DockLib.DocUtils.UpdateSQLLiteAnalytics(24, 0);

                    Properties.Settings.Default.Language = lang;
                    Properties.Settings.Default.Save();
                    // Copies the value just saved in Settings, so the two stores hold the same
                    // number.
                    DockLib.DocUtils.UpdateSQLLiteSetting("Language", Properties.Settings.Default.Language.ToString(), null, DocUtils.SettingTypeMasterID.MachineSetting);

					Initialize();
					MainClass.UpdateHeader();
					MainClass.DisplayServerDownMessage();

					// Each language change starts its own registration thread.
					m_LanguageThread = new Thread(new ThreadStart(this.DoLanguageProcessing));
					m_LanguageThread.IsBackground = true;
					m_LanguageThread.Start();
				}
			}
			catch (System.Exception ex)
			{
				exMessage = ex.Message;
			}
		}
		private void DoLanguageProcessing()
		{
			DockController.MainController.Instance.DoDeviceRegistration();
		}
		/// <summary>
		/// Values 1 to 3 select radiobutton1 to radiobutton3; any other value falls back to
		/// radiobutton1. Setting Active raises Clicked, which the handlers below pass on to
		/// OnLanguageChanged.
		/// </summary>
		private void SetActiveLanguage(int lang)
		{
			switch (lang)
			{
				case 1:
					radiobutton1.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton1);
					break;
				case 2:
					radiobutton2.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton2);
					break;
				case 3:
					radiobutton3.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton3);
					break;
				default:
					radiobutton1.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton1);
					break;
			}
		}

		protected void OnRadiobutton1Clicked(object sender, EventArgs e)
		{
			// GTK also raises Clicked on the radio button a choice turns off.
			if (radiobutton1.Active)
				OnLanguageChanged((int)Languages.Language.English);
		}

		protected void OnRadiobutton2Clicked(object sender, EventArgs e)
		{
			if (radiobutton2.Active)
				OnLanguageChanged((int)Languages.Language.French);
		}

		protected void OnRadiobutton3Clicked(object sender, EventArgs e)
		{
			if (radiobutton3.Active)
				OnLanguageChanged((int)Languages.Language.Spanish);
		}


		/// Auto-Start Changes below this line ///
		protected void OnRadiobutton4Clicked(object sender, EventArgs e)
		{
			// No Active check is needed here: AutoStartClicked reads radiobutton4 itself, and its
			// file-exists checks make a repeated call do nothing.
			AutoStartClicked();
		}

		protected void OnRadiobutton5Clicked(object sender, EventArgs e)
		{
			AutoStartClicked();
		}

		protected void OnRadiobutton10Clicked(object sender, EventArgs e)
		{
			// In GTK, setting Active from code also raises Clicked, on the button turned on and on
			// the one turned off. This guard lets only a choice made on the settings screen change
			// the opt-in.
			if (DockLib.Program.CurrentWindow.Equals("SETTINGS") == false || !radiobutton10.Active)
				return;

			// Opts in only when not already opted in, then reloads the access list for the current
			// device. The confirmation appears only when that list is loaded and reports the
			// survey as not visible.
			if (DockLib.Program.Survey == false)
			{
				DocUtils.SetDriverSurveyOpted(1);
				DockLib.Program.Survey = true;

				MainController.Instance.GetAccessControlList(DockLib.Program.CurrentDevice);
				if (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsDriverSurveyVisible == false)
				{
					DockDialog confirmation = new DockDialog(null);
					confirmation.ShowMessageFromKey("LblSurveyOptIn");
				}
			}
		}

		protected void OnRadiobutton11Clicked(object sender, EventArgs e)
		{
			if (DockLib.Program.CurrentWindow.Equals("SETTINGS") == false || !radiobutton11.Active)
				return;

			// Mirror of the opt-in handler: it records the opt-out and reloads the access list,
			// with no dialog.
			if (DockLib.Program.Survey == true)
			{
				DocUtils.SetDriverSurveyOpted(0);
				DockLib.Program.Survey = false;

				MainController.Instance.GetAccessControlList(DockLib.Program.CurrentDevice);
			}
		}

		/// <summary>
		/// 1 selects radiobutton4 (auto-start on) and 2 selects radiobutton5; any other value falls
		/// back to radiobutton4. The Clicked event this raises reaches AutoStartClicked, which
		/// returns while bResetControls is true.
		/// </summary>
		private void SetAutoStart(int Selection)
		{
			switch (Selection)
			{
				case 1:
					radiobutton4.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton4);
					break;
				case 2:
					radiobutton5.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton5);
					break;
				default:
					radiobutton4.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton4);
					break;
			}
		}

		/// <summary>
		/// False selects radiobutton11 (opt-out), true selects radiobutton10 (opt-in). The click
		/// handlers ignore these changes unless CurrentWindow is "SETTINGS".
		/// </summary>
		private void SetSurvey(bool Selection)
		{
			bool bStartupValue = true;

			switch (Selection)
			{
				case false:
					radiobutton11.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton11);
					break;
				default:
					if (Selection == bStartupValue)
					{
						radiobutton10.Active = true;
						DockLib.DocUtils.SetRadioStyleSelected(radiobutton10);
					}
					else
					{
						radiobutton10.Active = true;
						DockLib.DocUtils.SetRadioStyleSelected(radiobutton10);
					}
					break;
			}
		}
		/// Auto-Start Changes above this line ///

		private void UpdateBackupProcessingStatus()
		{

		}
		/// <summary>
		/// Runs on the GTK main thread through threadNotifyBackup once DoBackupProcessing ends.
		/// </summary>
		private void UpdateBackupComplete()
		{
			ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartBackup);
		}
		/// <summary>
		/// Worker-thread body. IsAppBusy stays true for the whole backup. Failures are logged to
		/// both loggers. The finally block clears the busy flag and wakes the main thread even
		/// after an exception, so the screen always moves on. threadNotifyBackup must be assigned
		/// before this thread starts.
		/// </summary>
		private void DoBackupProcessing()
		{
			try
			{
				Program.IsAppBusy = true;
				bool bComplete = Synchronizer.BackUpUserData(Program.CurrentDevice, true, null);
            }
			catch (System.Exception ex)
			{
				Program.Log.Error("DoCopy failed with exception : " + ex.Message);
				DockLib.DALDENORLogger.Log(DocUtils.LogPosition.ScreenCaptureBackup, "DoCopy failed: " + ex.Message, EventProcessingService.DALDENORLogType.Error);
			}
			finally
			{
				Program.IsAppBusy = false;
				threadNotifyBackup.WakeupMain();
			}
		}
		private void UpdateRestoreProcessingStatus()
		{

		}
		/// <summary>
		/// Runs on the GTK main thread through threadNotifyRestore once DoRestoreProcessing ends.
		/// </summary>
		private void UpdateRestoreComplete()
		{
			ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartRestoreUserData);
		}
		/// <summary>
		/// Worker-thread body. It optionally backs up first, chooses the source path, then calls
		/// RestoreUserData with the BackupPosition from the combo and bUploadAllData false. Widget
		/// changes are queued with Gtk.Application.Invoke because GTK widgets may only be touched
		/// on the main thread.
		/// </summary>
		private void DoRestoreProcessing()
		{
			try
			{
				bool bUploadAllData = false;
				RMDevice currentdevice = Program.CurrentDevice;
				Program.IsAppBusy = true;

				if (BackupandRestore)
				{
					Gtk.Application.Invoke(delegate { MainClass.ActivateSharePOIRatings(); });
					// Backup all of it!
					bool bBackupComplete = Synchronizer.BackUpUserData(Program.CurrentDevice, true, null);
					Gtk.Application.Invoke(delegate { ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartSendLogs); });
                }

				string TrueUserBackupPath = UserBackupPath;
				// When the device reports neither a Navi nor an RM backup, the source is
				// CachePath/LastUserBackup if that folder has a Navi or RM subfolder, otherwise an
				// empty string. For example, with CachePath "/c" the source becomes
				// "/c/LastUserBackup".
				if (!currentdevice.HasNaviUserBackup && !currentdevice.HasRMUserBackup )
				{
					TrueUserBackupPath = "";
					if (Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "LastUserBackup"))
					{
						if (Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "LastUserBackup" + System.IO.Path.DirectorySeparatorChar + "Navi") ||
							Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "LastUserBackup" + System.IO.Path.DirectorySeparatorChar + "RM"))
						{
							TrueUserBackupPath = Program.CachePath + System.IO.Path.DirectorySeparatorChar + "LastUserBackup";
						}
					}
				}
				DocUtils.ControllerStatus controllerstatus = Synchronizer.RestoreUserData(TrueUserBackupPath,BackupPosition,bUploadAllData,currentdevice, null);

			}
			catch (System.Exception ex)
			{
				Program.Log.Error("DoCopy failed with exception : " + ex.Message);
				DockLib.DALDENORLogger.Log(DocUtils.LogPosition.ScreenCaptureBackup, "DoCopy failed: " + ex.Message, EventProcessingService.DALDENORLogType.Error);
			}
			finally
			{
				// Combo index 0 is the entry OnBackupSelectionChanged treats as no selection,
				// which disables the start button.
				Program.IsAppBusy = false;
				threadNotifyRestore.WakeupMain();
				Gtk.Application.Invoke(delegate { BackupSelection.Active = 0; }); // Reset the Combo Box text
			}
		}

		/// <summary>
		/// Moves to the BtnStartHD100 screen, the same step the Next Android and Next iOS handlers
		/// take directly.
		/// </summary>
		private void PairHD100Complete()
		{
			ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartHD100);
		}

		/// <summary>
		/// When radiobutton4 is Active it creates a startup entry; otherwise it removes it. The
		/// entry is created only if missing and deleted only if present, and analytics codes 26 or
		/// 25 are recorded only when something changed. Windows uses a shell shortcut to
		/// StartupLauncher.bat; other systems use an executable script file. Any exception is
		/// logged at Info level.
		/// </summary>
		protected void AutoStartClicked()
		{
			try
			{
				// Returns while the controls are being reset from code, so programmatic changes do
				// not touch startup files.
				if (bResetControls == true)
					return;

				String sLinkFile = "";
				if (radiobutton4.Active)
				{
					if (Program.IsWindows)
					{
						sLinkFile = StartupLocation + "CalvoRa Dock.lnk";
						if (!System.IO.File.Exists(sLinkFile))
						{
							IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
							IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)
								shell.CreateShortcut(sLinkFile);

							// Cuts the executable path at its last separator; for example
							// "C:\App\Dock.exe" gives "C:\App".
							int exeLocationEndIndex = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
							String exeDir = System.Windows.Forms.Application.ExecutablePath.Substring(0, exeLocationEndIndex);

							shortcut.WorkingDirectory = exeDir;
							shortcut.IconLocation = exeDir + System.IO.Path.DirectorySeparatorChar + "StartupLauncher.bat,0";
							shortcut.TargetPath = exeDir + System.IO.Path.DirectorySeparatorChar + "StartupLauncher.bat";

							shortcut.WindowStyle = 7;
							// Use 1 to open the application maximized
							// Use 2 to open the application minimized
							// Use 4 to open the application in its most recent size and location
							// Use 7 to open the application to not be maximized by default - this is the value to use
							// Use 9 to open the application in its original size and location
							shortcut.Save();

							DockLib.DocUtils.UpdateSQLLiteAnalytics(26, 0);
						}
					}
					else
					{
						sLinkFile = StartupLocation + "RMDock2";
						if (!System.IO.File.Exists(sLinkFile))
						{
							// Quotes the app path so spaces survive; with StartupLocation "/S/"
							// the file holds: open "/S/RMDockRestart.app".
							string sExecStr = "open "
							  + '"' + StartupLocation + "RMDockRestart.app" + '"';

							System.IO.File.WriteAllText(sLinkFile, sExecStr);
							// 0755: the owner may change it, everyone may read and execute it.
							Mono.Unix.Native.Syscall.chmod(sLinkFile, FilePermissions.S_IRWXU | FilePermissions.S_IRGRP | FilePermissions.S_IXGRP | FilePermissions.S_IROTH | FilePermissions.S_IXOTH);

							DockLib.DocUtils.UpdateSQLLiteAnalytics(26, 0);
						}
					}
				}
				else
				{
					if (Program.IsWindows)
					{
						sLinkFile = StartupLocation + "CalvoRa Dock.lnk";
						if (System.IO.File.Exists(sLinkFile))
						{
							System.IO.File.Delete(sLinkFile);

							DockLib.DocUtils.UpdateSQLLiteAnalytics(25, 0);
						}
					}
					else
					{
						sLinkFile = StartupLocation + "RMDock2";
						if (System.IO.File.Exists(sLinkFile))
						{
							System.IO.File.Delete(sLinkFile);

							DockLib.DocUtils.UpdateSQLLiteAnalytics(25, 0);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Program.Log.Info("Autostart toggle failed " + ex.Message);
			}
		}

		/// <summary>
		/// Item 0 disables the start button. Item n greater than 0 reads CustomerDevices[n - 1]
		/// (item 2 reads entry 1) and copies the path, position and current-device flag that the
		/// restore click and worker use.
		/// </summary>
		protected void OnBackupSelectionChanged(object sender, System.EventArgs e)
		{
			if (((ComboBox)sender).Active > 0)
			{
				btnStartRestoreUserData.Sensitive = true;
				DocUtils.DeviceIdentifiers device = (DocUtils.DeviceIdentifiers)CustomerDevices[(((ComboBox)sender).Active - 1)];
				UserBackupPath = device.BackupPath;
				BackupPosition = device.BackupPosition;
				CurrentDeviceSelected = device.CurrentDevice;
			}
			else
				btnStartRestoreUserData.Sensitive = false;
		}

		/// <summary>
		/// Returns before the app has started or when the value is unchanged. Analytics are
		/// recorded only when a previous value existed, and only for "Y" or "N". The value is then
		/// stored in Settings, Program and SQLite, and the manifest is fetched again for the
		/// current device.
		/// </summary>
		private void OnSharePOIRatingsChanged(String Selection)
		{
			try
			{
				// Perform logic when changing the selection in the UI
				if (Program.AppStarted == false)
					return; // Return if program is not fully loaded, settings will be set by device
				if (Program.SharePOIRatings != Selection)
				{
					if (!String.IsNullOrEmpty(Program.SharePOIRatings)) 
					{
						if (Selection.Equals("Y")) { DockLib.DocUtils.UpdateSQLLiteAnalytics(27, 0); }
						else if (Selection.Equals("N")) { DockLib.DocUtils.UpdateSQLLiteAnalytics(28, 0); }
					}

                    Properties.Settings.Default.SharePOIRatings = Selection;
                    Properties.Settings.Default.Save();
                    DockLib.Program.SharePOIRatings = Selection;
					DockLib.DocUtils.UpdateSQLLiteSetting("SharePOIRatings", Properties.Settings.Default.SharePOIRatings, null, DocUtils.SettingTypeMasterID.MachineSetting);
					MainController.Instance.GetManifest(DockLib.Program.CurrentDevice);
				}
			}
			catch (System.Exception ex)
			{
				String exMessage = ex.Message;
			}
		}
		/// <summary>
		/// "Y" selects radiobutton6; any other value, null included, falls to radiobutton7.
		/// </summary>
		private void SetSharePOIRatings(String Selection)
		{
			switch (Selection)
			{
				case "Y":
					radiobutton6.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton6);
					break;
				default:
					radiobutton7.Active = true;
					DockLib.DocUtils.SetRadioStyleSelected(radiobutton7);
					break;
			}
		}

		/// <summary>
		/// An empty or missing RMTruckStop value means false. Any other value goes through
		/// Convert.ToBoolean, which accepts "True" or "False" in any case and throws
		/// FormatException on other text. radiobutton8 and radiobutton9 write exactly "False" and
		/// "True".
		/// </summary>
		private void SetDefaultHomeScreen()
		{
			Boolean RMTruckStop = false;
			String StrRMTruckStop = DocUtils.GetSQLLiteSettingValue(null, "RMTruckStop");
			if (!String.IsNullOrEmpty(StrRMTruckStop))
				RMTruckStop = Convert.ToBoolean(StrRMTruckStop);
			if (RMTruckStop)
			{
				radiobutton9.Active = true;
				DockLib.DocUtils.SetRadioStyleSelected(radiobutton9);
			}
			else
			{
				radiobutton8.Active = true;
				DockLib.DocUtils.SetRadioStyleSelected(radiobutton8);
			}
		}

		protected void OnRadiobutton6Clicked(object sender, EventArgs e)
		{
			if (radiobutton6.Active)
				OnSharePOIRatingsChanged("Y");
		}

		protected void OnRadiobutton7Clicked(object sender, EventArgs e)
		{
			if (radiobutton7.Active)
				OnSharePOIRatingsChanged("N");
		}

		protected void OnRadiobutton8Clicked(object sender, EventArgs e)
		{
			if (radiobutton8.Active)
				DockLib.DocUtils.UpdateSQLLiteSetting("RMTruckStop", "False", null, DocUtils.SettingTypeMasterID.MachineSetting);
		}

		protected void OnRadiobutton9Clicked(object sender, EventArgs e)
		{
			if (radiobutton9.Active)
				DockLib.DocUtils.UpdateSQLLiteSetting("RMTruckStop", "True", null, DocUtils.SettingTypeMasterID.MachineSetting);
		}

		/// <summary>
		/// For a connected device: if IsHD100Device is set, it marks a 720 pairing and shows the
		/// pairing screen; otherwise it shows the unpair message screen.
		/// </summary>
		protected void OnBtnUnpairHD100Clicked(object sender, EventArgs e)
		{
			if (DockLib.Program.IsDeviceConnected && !DockLib.Program.IsDeviceCorrupted)
			{
				// Window to instruct user to use 720s to delete Paired HD100Model
				if (DockLib.Program.IsHD100Device)
				{
					DockLib.Program.Pairing720Device = true;
					ProcessHideShow(DocUtils.DRALARIAClickItem.BtnUnpairHD100Pairing);
				}
				else
					ProcessHideShow(DocUtils.DRALARIAClickItem.BtnUnpairHD100Message);
			}
			else
			{
				DockDialog dlg = new DockDialog(null);
				dlg.ShowMessageFromKey("DeviceMustBeConnected");
			}
		}

        public Footer GetFooter()
        {
            return footer1;
        }

		/// <summary>
		/// Sets the three Pairing*Device flags so only PairingAndroidDevice is true before calling
		/// PairHD100Device. It then clears PairingHD100, hides the device-choice panels and moves
		/// to the BtnStartHD100 screen.
		/// </summary>
		protected void OnBtnNextAndroidClicked(object sender, EventArgs e)
		{
			hboxHD100Android.Visible = false;
			DockLib.Program.Pairing720Device = false;
			DockLib.Program.PairingAndroidDevice = true;
			DockLib.Program.PairingiOSDevice = false;

			// Launch the message to with Serial Number
			bool retHD100BLEPairing = DockLib.DocUtils.PairHD100Device();
			DockLib.DocUtils.UpdateSQLLiteAnalytics(64, 0);
			PairingHD100 = false;
			hboxAndroidIOS.Visible = false;
			alignment78.WidthRequest = -1;
			vboxCompatibleDevices.Visible = false;
			ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartHD100);
		}

		/// <summary>
		/// Every pointer event on this button forces StateType.Normal, so the button keeps its
		/// normal look when hovered or pressed.
		/// </summary>
		protected void OnBtnNextAndroidReleased(object sender, EventArgs e)
		{
			btnNextAndroid.State = StateType.Normal;
		}

		protected void OnBtnNextAndroidPressed(object sender, EventArgs e)
		{
			btnNextAndroid.State = StateType.Normal;
		}

		protected void OnBtnNextAndroidLeft(object sender, EventArgs e)
		{
			btnNextAndroid.State = StateType.Normal;
		}

		protected void OnBtnNextAndroidEntered(object sender, EventArgs e)
		{
			btnNextAndroid.State = StateType.Normal;
		}

		/// <summary>
		/// iOS counterpart of the Android handler: only PairingiOSDevice is true when
		/// PairHD100Device is called.
		/// </summary>
		protected void OnBtnNextiOSClicked(object sender, EventArgs e)
		{
			hboxHD100Android.Visible = false;
			DockLib.Program.Pairing720Device = false;
			DockLib.Program.PairingAndroidDevice = false;
			DockLib.Program.PairingiOSDevice = true;

			// Launch the message to with Serial Number
			bool retHD100BLEPairing = DockLib.DocUtils.PairHD100Device();
			DockLib.DocUtils.UpdateSQLLiteAnalytics(64, 0);
			PairingHD100 = false;
			hboxAndroidIOS.Visible = false;
			alignment78.WidthRequest = -1;
			vboxCompatibleDevices.Visible = false;
			ProcessHideShow(DocUtils.DRALARIAClickItem.BtnStartHD100);
		}

		protected void OnBtnNextiOSReleased(object sender, EventArgs e)
		{
			btnNextiOS.State = StateType.Normal;
		}

		protected void OnBtnNextiOSPressed(object sender, EventArgs e)
		{
			btnNextiOS.State = StateType.Normal;
		}

		protected void OnBtnNextiOSLeft(object sender, EventArgs e)
		{
			btnNextiOS.State = StateType.Normal;
		}

		protected void OnBtnNextiOSEntered(object sender, EventArgs e)
		{
			btnNextiOS.State = StateType.Normal;
		}

        /// <summary>
        /// Like the Next buttons, this button is held in StateType.Normal on every pointer event.
        /// </summary>
        protected void OnBtnCompatibleTNDDevicesEntered(object sender, EventArgs e)
        {
			btnCompatibleTNDDevices.State = StateType.Normal;
		}

		/// <summary>
		/// DockLib.Program.CompatibleTNDWindow keeps a single window open. The first click creates
		/// it, hooks Destroyed to clear the flag, shows it and registers it with MainClass. Later
		/// clicks bring it to the front. If the flag is set but this widget holds no window, the
		/// click does nothing.
		/// </summary>
		protected void OnBtnCompatibleTNDDevicesClicked(object sender, EventArgs e)
		{
			if (!DockLib.Program.CompatibleTNDWindow)
			{
				CompatibleWindow = new CompatibleTNDWindow();
				CompatibleWindow.Destroyed += HandleCompatibleWindowDestroyed;
				CompatibleWindow.Show();
				DockLib.Program.CompatibleTNDWindow = true;
				MainClass.SetCompatibleTNDWindow(CompatibleWindow);
			}
			else if (CompatibleWindow != null)
			{
				CompatibleWindow.Present();
			}
		}

		/// <summary>
		/// Clearing the flag lets the next click create a new window.
		/// </summary>
		private void HandleCompatibleWindowDestroyed(object sender, EventArgs e)
		{
			// Update the flag when the window is destroyed
			DockLib.Program.CompatibleTNDWindow = false;
		}

		protected void OnBtnCompatibleTNDDevicesReleased(object sender, EventArgs e)
		{
			btnCompatibleTNDDevices.State = StateType.Normal;
		}

		protected void OnBtnCompatibleTNDDevicesPressed(object sender, EventArgs e)
		{
			btnCompatibleTNDDevices.State = StateType.Normal;
		}

		protected void OnBtnCompatibleTNDDevicesLeft(object sender, EventArgs e)
		{
			btnCompatibleTNDDevices.State = StateType.Normal;
		}
	}
}
