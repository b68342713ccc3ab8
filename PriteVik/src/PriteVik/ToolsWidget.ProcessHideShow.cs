/*
 * Switches the tools panel to the screen for the clicked item: settings, diagnostics, log sending,
 * user-data backup and restore, device pairing, unpairing and activation. ProcessHideShow shows
 * one of six container boxes and hides the other five, then fills in that screen's labels, button
 * images and footer. The pairing, unpairing and activation screens reuse the restore screen's
 * widgets (vboxRestoreUserDataMain, btnStartRestoreUserData, lblStartRestoreUserDataDesc,
 * bckuphbox11). Along the way they set class flags such as PairingHD100, UnPairingHD100,
 * UpdateForPairing, UpdateForUnPairing, ActivationComplete and DisplayActivationComplete, which
 * later calls for other items read back. Several branches also write device settings and analytics
 * through DocUtils and change shared state on DockLib.Program, so the order of calls for
 * successive items matters. The cursor becomes a Circle cursor on entry and returns to the arrow
 * after the switch.
 */
using System;
using System.Data;
using Gtk;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gdk;
using log4net;
using System.Drawing;
using DockLib;

namespace PriteVik
{
	public partial class ToolsWidget : Bin
	{
		/// <summary>
		/// Takes the clicked item and rebuilds the visible state for it. The common setup before
		/// the switch runs for every item, including one that no case handles; in that case it is
		/// the only change apart from the cursor.
		/// </summary>
		public void ProcessHideShow (DockLib.DocUtils.DRALARIAClickItem item)
		{
			// GdkWindow is null until the widget is realized, so the cursor is changed only when a
			// window exists; without the guard an early call would throw NullReferenceException.
			if (this.GdkWindow != null) {
				this.GdkWindow.Cursor = new Gdk.Cursor (Gdk.CursorType.Circle);
			}
			// Re-enables the tools box, the footer's Go Home button and the registration button on
			// every call. The backup-started and restore-started cases turn Go Home and
			// registration off again further down, and because those assignments come later, they
			// win.
			this.vboxToolsMain.Sensitive = true;
			Gtk.Button myGoHomeButton = footer1.GoHomeButton;
			myGoHomeButton.Sensitive = true;
			
			MainClass.EnableRegistrationButton(true);
			// Records the item on the shared Program state before any case runs, so calls made
			// inside the switch already see the new value.
			DockLib.Program.SecondaryCurrentClick = item;
			switch (item)
			{
			// Settings screen. UnPairingHD100 is cleared here because the unpair-completed case
			// treats a true value as a failed unpair. Otherwise a stale flag would turn a later
			// result into a failure message.
			case DockLib.DocUtils.DRALARIAClickItem.SETTINGS:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = true;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.UnPairingHD100 = false;
				this.footer1.ResetStatusControls ();
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("SettingsTitle");
				break;
			// Diagnostics screen. The footer is handed to the diagnostic widget first, then the
			// full manifest is processed, and then the settings buttons are toggled, in that
			// order.
			case DockLib.DocUtils.DRALARIAClickItem.MAKEDIAGPACK:
				this.vboxDiagnosticsMain.Visible = true;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblDeviceDiagnosticsTitle");
				this.diagnosticwidget3.SetDiagnosticFooter(footer1);
				this.diagnosticwidget3.ProcessFullManifest ();
				this.ToggleDRALARIASettingsButtons ();
				break;
			// Log-sending screen. The send-log widget runs its own show/hide step before its box
			// becomes visible, and its status controls are reset after that.
			case DockLib.DocUtils.DRALARIAClickItem.SENDLOGS:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.sendlogwidget1.ProcesHideShow();
				this.vboxSendLogsMain.Visible = true;
				this.vboxTaskActive.Visible = false;
				this.sendlogwidget1.ResetStatusControls();
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblSendLogsTitle");
				break;
			// Backup screen. It only swaps the visible box and footer title; the backup itself
			// begins under BACKUPUSERDATASTARTED.
			case DockLib.DocUtils.DRALARIAClickItem.BACKUPUSERDATA:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = true;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblBackupUserDataTitle");
				break;
			// Restore screen. The device list is re-read on each visit, so the combo box below
			// always reflects the current identifiers.
			case DockLib.DocUtils.DRALARIAClickItem.RESTOREUSERDATA:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				CustomerDevices = DockLib.DocUtils.GetDeviceIdentifiers ();
				// A restore chosen here is no pairing to cancel.
				CancelPairingHD100 = false;
				DockLib.DocUtils.DeviceIdentifiers brc;
				// The backup path comes from the current device's cached path, and
				// CurrentDeviceSelected is set true before a serial is picked from the list.
				UserBackupPath = DockLib.Program.CurrentDevice.CacheUserBackupPath;
				CurrentDeviceSelected = true;
				this.BackupSelection.Visible = true;
				int i8;
				// RemoveItems holds how many entries the previous fill appended. Removing index 0
				// that many times empties exactly those entries. Example: if the last visit listed
				// 2 devices, RemoveItems is 3 (prompt plus 2 serials) and three removals leave the
				// list empty.
				for (i8 = 0; i8 < DockLib.Program.RemoveItems; i8++) {
					this.BackupSelection.RemoveText (0);
				}
				this.BackupSelection.AppendText (DockLib.Languages.GetString ("LblBackupSelect"));
				// Each element of CustomerDevices is cast to DeviceIdentifiers, and its
				// SerialNumber becomes one entry after the prompt row. An element of another type
				// would throw InvalidCastException here.
				for (i8 = 0; i8 < CustomerDevices.Count; i8++) {
					brc = (DockLib.DocUtils.DeviceIdentifiers)CustomerDevices [i8];
					this.BackupSelection.AppendText (brc.SerialNumber);
				}
				// Plus one counts the prompt row appended first. With 4 devices, 5 rows were added
				// and the next visit removes 5.
				DockLib.Program.RemoveItems = CustomerDevices.Count + 1;
				// Index 0 is the prompt row, so no serial is selected yet. The start button stays
				// insensitive and the description asks for a serial until a selection changes
				// that.
				this.BackupSelection.Active = 0;
				this.btnStartRestoreUserData.Sensitive = false;
				this.lblStartRestoreUserDataDesc.Text = DockLib.Languages.GetString ("SelectSerial");
				this.lblStartRestoreWarning.Text = DockLib.Languages.GetString ("LblStartRestoreWarning");
				
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblRestoreUserDataTitle");
				break;
			// Backup in progress: shows the task box with the thinking animation and turns off Go
			// Home and the registration button. They stay off until the next call to this method
			// turns them on again.
			case DockLib.DocUtils.DRALARIAClickItem.BACKUPUSERDATASTARTED:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = true;
				// The animation is loaded from an embedded resource path chosen by LaunchAppType.
				// A temporary Gtk.Image wraps it only so its PixbufAnimation can be handed to
				// Thinking1.
				this.Thinking1.PixbufAnimation = new Gtk.Image(Gdk.PixbufAnimation.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("thinking_animation.gif",DockLib.Program.LaunchAppType))).PixbufAnimation;
				this.Thinking1.Visible = true;
				this.lblProcessingTitle.Text = DockLib.Languages.GetString ("UserBackupInProgress");
				this.lblProcessingSubtitle.Text = "";
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblBackupUserDataTitle");
				myGoHomeButton.Sensitive = false;
				
				MainClass.EnableRegistrationButton(false);
				break;
			// Restore started. For an HD100 device this branch restores nothing: it clears the
			// Pairing setting and shows a pairing-cancelled message. Any other device gets the
			// in-progress animation and locked navigation, just like the backup case.
			case DockLib.DocUtils.DRALARIAClickItem.RESTOREUSERDATASTARTED:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = true;
				if (DockLib.Program.IsHD100Device)
				{
					DockLib.DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					// Already paired: Go Home stays visible and the back label gets its text back.
					// Setting HeightRequest and WidthRequest to -1 removes any fixed size request,
					// so GTK uses the label's natural size.
					if (DockLib.Program.PairedHD100)
					{
						this.lblProcessingTitle.Text = DockLib.Languages.GetString ("LblPairingCancelled2");
						this.lblProcessingSubtitle.Text = "";
						this.footer1.GoHomeButton.Visible = true;
						this.footer1.BackLabel.HeightRequest = -1;
						this.footer1.BackLabel.WidthRequest = -1;
						this.footer1.BackLabel.Text = DockLib.Languages.GetString ("LblBack");
					}
					else
					{
						// Not yet paired: records CancelPairing under PairingLater and sets
						// HD100CancelPairing on Program. The footer title switches to the
						// activation title only while ActivatingHD100 is set.
						DockLib.DocUtils.UpdateSQLLiteSetting("PairingLater", "CancelPairing", null, DockLib.DocUtils.SettingTypeMasterID.Device);
						this.lblProcessingTitle.Text = DockLib.Languages.GetString ("LblPairingCancelled");
						this.lblProcessingSubtitle.Text = "";
						DockLib.Program.HD100CancelPairing = true;
						if (DockLib.Program.ActivatingHD100)
							footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblActivate");
						// A fixed 60 by 77 request with a single space keeps the back label's slot
						// in the footer while showing no text. Other cases switch between this
						// form and the -1 natural-size form.
						this.footer1.BackLabel.HeightRequest = 77;
						this.footer1.BackLabel.WidthRequest = 60;
						this.footer1.BackLabel.Text = " ";
					}
				}
				else
				{
					this.Thinking1.PixbufAnimation = new Gtk.Image(Gdk.PixbufAnimation.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("thinking_animation.gif",DockLib.Program.LaunchAppType))).PixbufAnimation;
					this.Thinking1.Visible = true;
					this.lblProcessingTitle.Text = DockLib.Languages.GetString ("UserRestoreInProgress");
					this.lblProcessingSubtitle.Text = "";
					footer1.LabelFooterTitle = DockLib.Languages.GetString("LblRestoreUserDataTitle");
					myGoHomeButton.Sensitive = false;
					
					MainClass.EnableRegistrationButton(false);
				}
				break;
			// Backup finished. Setting the animation to null and hiding Thinking1 stops the
			// spinner; the title is emptied and the completion text goes in the subtitle.
			case DockLib.DocUtils.DRALARIAClickItem.BACKUPUSERDATACOMPLETED:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = true;
				this.lblProcessingTitle.Text = "";
				this.lblProcessingSubtitle.Text = DockLib.Languages.GetString ("UserBackupComplete");
				this.Thinking1.PixbufAnimation = null;
				this.Thinking1.Visible = false;
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblBackupUserDataTitle");
				break;
			// Restore finished; the same teardown as the backup-completed case, with restore
			// texts.
			case DockLib.DocUtils.DRALARIAClickItem.RESTOREUSERDATACOMPLETED:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = false;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = true;
				this.lblProcessingTitle.Text = "";
				this.lblProcessingSubtitle.Text = DockLib.Languages.GetString ("UserRestoreComplete");
				this.Thinking1.PixbufAnimation = null;
				this.Thinking1.Visible = false;
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString("LblRestoreUserDataTitle");
				break;
			// Pairing start screen, built on the restore box with the serial combo hidden.
			// PairingHD100 is set true here. ADPAIRINGSTARTED shows the failure text while it is
			// still true, so the start button is live and shows the device picture.
			case DockLib.DocUtils.DRALARIAClickItem.ADPAIRING:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				myGoHomeButton.Sensitive = true;
				this.PairingHD100 = true;
				this.BackupSelection.Visible = false;
				this.lblStartRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblPair");
				this.btnStartRestoreUserData.Sensitive = true;
				this.bckuphbox11.Visible = true;
				this.lblStartRestoreWarning.Text = "";
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblPairHD100");
				// The active, rollover and down images all load the same resource. Each gets its
				// own Gtk.Image because a widget can have only one parent.
				imgStartRestoreUserDataActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("TND_Device.png", DockLib.Program.LaunchAppType)));
				imgStartRestoreUserDataRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("TND_Device.png", DockLib.Program.LaunchAppType)));
				imgStartRestoreUserDataDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("TND_Device.png", DockLib.Program.LaunchAppType)));
				// On screens 600 px tall or less the three images shrink to 3/4 using integer
				// division. Example: 201 by 160 gives 603/4 = 150 by 120. All three use the active
				// image's size, which is valid because they come from one resource.
				if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
					int ScaledWidth = imgStartRestoreUserDataActive.Pixbuf.Width * 3 / 4;
					int ScaledHeight = imgStartRestoreUserDataActive.Pixbuf.Height * 3 / 4;
					imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
					imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
					imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
				}
				this.btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
				this.hboxAndroidIOS.Visible = true;
				this.vboxCompatibleDevices.Visible = true;
				// The alignment is 140 wide on screens narrower than 1024 px and 170 otherwise.
				if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1024)
					this.alignment78.WidthRequest = 140;
				else
					this.alignment78.WidthRequest = 170;
				break;
			// Pairing completed. Go Home is hidden, the back label keeps its blank fixed size and
			// registration is turned off. Then either a connect-the-device prompt
			// (Pairing720Device) or the activation-complete screen for a phone app is shown.
			case DockLib.DocUtils.DRALARIAClickItem.ADPAIRINGCOMPLETED:
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.footer1.GoHomeButton.Visible = false;
				this.footer1.BackLabel.HeightRequest = 77;
				this.footer1.BackLabel.WidthRequest = 60;
				this.footer1.BackLabel.Text = " ";
				MainClass.EnableRegistrationButton(false);
				
				DockLib.DocUtils.SetStyle12( this.lblStartRestoreUserDataDesc);
				// The description gets 10 px vertical padding on screens up to 720 px tall and 30
				// px above that.
				if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
					this.lblStartRestoreUserDataDesc.Ypad = 10;
				else
					this.lblStartRestoreUserDataDesc.Ypad = 30;
			
				// descriptionMarkup is declared in this case section, but C# scopes it to the
				// whole switch block. That is why later cases use it too, each assigning it before
				// reading it.
				string descriptionMarkup = "";
				if (DockLib.Program.Pairing720Device)
				{
					if (DockLib.Program.ActivatingHD100)
						descriptionMarkup = DockLib.Languages.GetString ("LblConnectTNDFirst");
					else
						descriptionMarkup = DockLib.Languages.GetString ("LblConnectTNDFirst2");
					// When a model number is known, every occurrence of the text "720" in the
					// message is replaced with it. Any other "720" in a localized string would be
					// changed as well.
					if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber))
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
					else
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
					this.lblStartRestoreUserDataDesc.Wrap = false;
					this.lblStartRestoreUserDataDesc.Justify = Gtk.Justification.Left;
					this.bckuphbox11.Visible = true;;
					this.lblBtnRestoreUserDataDesc.Visible = true;
					this.lblStartRestoreWarning.Text = "";
					// During activation the button shows the cancel-pairing image, scaled to 3/4
					// on short screens, and the footer is put into ACTIVATION status with the
					// activation title. Otherwise only the label text and the pairing title
					// change.
					if (DockLib.Program.ActivatingHD100)
					{
						this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblCancelPairing");	
						Gtk.Image btnStartRestoreImg = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Cancel_Pairing_Green.png", DockLib.Program.LaunchAppType)));
						if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
							int ScaledWidth = btnStartRestoreImg.Pixbuf.Width * 3 / 4;
							int ScaledHeight = btnStartRestoreImg.Pixbuf.Height * 3 / 4;
							btnStartRestoreImg.Pixbuf = btnStartRestoreImg.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
						}
						this.btnStartRestoreUserData.Image = btnStartRestoreImg;
						this.footer1.SetHD100ActivationStatus (DocUtils.HD100ActivationStatus.ACTIVATION);
						footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblActivate");
					}
					else
					{
						this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblCancelPairing2");	
						footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblPairHD100");
					}
					this.vbox36.Visible = false;
					// Only with a device connected is the pending pairing persisted. Pairing is
					// set to NeedsPairing during activation and NeedsRepairing otherwise, along
					// with the device's serial and SSIDPASS. CancelPairingHD100 is then set, and
					// the restore case later clears it.
					if (DockLib.Program.IsDeviceConnected)
					{
						if (DockLib.Program.ActivatingHD100)
							DockLib.DocUtils.UpdateSQLLiteSetting("Pairing", "NeedsPairing", null, DockLib.DocUtils.SettingTypeMasterID.Device);
						else
							DockLib.DocUtils.UpdateSQLLiteSetting("Pairing", "NeedsRepairing", null, DockLib.DocUtils.SettingTypeMasterID.Device);
						DockLib.DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", DockLib.Program.CurrentDevice.SerialNumber, null, DockLib.DocUtils.SettingTypeMasterID.Device);
						DockLib.DocUtils.UpdateSQLLiteSetting("SerialID", DockLib.Program.CurrentDevice.SSIDPASS, null, DockLib.DocUtils.SettingTypeMasterID.Device);
						CancelPairingHD100 = true;
						DockLib.DocUtils.UpdateSQLLiteAnalytics(47, 0);
					}	
				}
				else
				{
					// Activation complete for a phone: the description wraps off and box spacing
					// tightens to 2. RegisteredTo is re-read from the device's settings before the
					// phone-specific rows are chosen.
					this.lblStartRestoreUserDataDesc.Wrap = false;
					this.vboxRestoreUserDataInside.Spacing = 2;
					this.vboxRestoreUserDataMain.Spacing = 2;
					this.vboxAndroidIOS.Visible = true;
					this.lblStartRestoreUserDataDesc.Justify = Gtk.Justification.Left; 
					DockLib.Program.RegisteredTo = DockLib.DocUtils.GetSQLLiteSettingValue (DockLib.Program.CurrentDevice, "RegisteredTo");
					descriptionMarkup = "";
					
					this.hboxHD100Android.Spacing = 0;
					this.hboxHD100IOS.Spacing = 0;
					// If neither the Android nor the iOS flag is set, descriptionMarkup stays empty and the
					// description label ends up with no text.
					if (DockLib.Program.PairingAndroidDevice)
					{
						descriptionMarkup = DockLib.Languages.GetString ("LblHD100ActivationCompleteAndroid");	
						this.hboxHD100Android.Visible = true;
						this.hboxHD100IOS.Visible = false;
					}
					else
						if (DockLib.Program.PairingiOSDevice)
					{
						descriptionMarkup = DockLib.Languages.GetString ("LblHD100ActivationCompleteiOS");
						this.hboxHD100Android.Visible = false;
						this.hboxHD100IOS.Visible = true;
					}
					// Styles and fills both the Android and the iOS rows, even though only one of
					// them was made visible above. Each hyperlink gets its text and the store URL
					// held on Program.
					DockLib.DocUtils.SetStyle12( this.lblHD100Android);
					DockLib.DocUtils.SetStyle12( this.lblHd100IOS);
					DockLib.DocUtils.SetStyle12( this.lblHereAndroid);
					DockLib.DocUtils.SetStyle12( this.lblHereIOS);
					DockLib.DocUtils.SetStyle12( this.lblAndroidIOS);
					this.lblHD100Android.Text = DockLib.Languages.GetString ("LblHD100Android");
					lblHd100IOS.Text = DockLib.Languages.GetString ("LblHD100IOS");
					lblHereAndroid.Text = DockLib.Languages.GetString ("LblHD100AppDownload");
					lblHereIOS.Text = DockLib.Languages.GetString ("LblHD100AppDownload");
					lblAndroidIOS.Text = DockLib.Languages.GetString ("LblAndroidiOS");
					this.hyperlinkHD100Android.HLText = DockLib.Languages.GetString ("LblHD100Here");
					this.hyperlinkHD100Android.URL = DockLib.Program.HD100AndroidURL;
					this.hyperlinkHD100IOS.HLText = DockLib.Languages.GetString ("LblHD100Here");
					this.hyperlinkHD100IOS.URL = DockLib.Program.HD100IOSURL;
					this.hyperlinkHD100Android.SetOnLeaveStyle(false);
					this.hyperlinkHD100IOS.SetOnLeaveStyle(false);
					DockLib.DocUtils.UpdateSQLLiteAnalytics(53, 0);
					this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
					this.lblStartRestoreWarning.Text = "";
					this.lblStartRestoreWarning.Visible = false; 
					this.vbox36.Visible = false;
					this.bckuphbox11.Visible = true;;
					// Marks activation as complete and sets the footer's activation status back to
					// NONE, so the footer leaves activation mode.
					ActivationComplete = true;
					footer1.SetHD100ActivationStatus (DocUtils.HD100ActivationStatus.NONE);
					// The start button turns into a return-to-main-menu button, with the same
					// three-image pattern as the pairing screen.
					imgStartRestoreUserDataActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
					imgStartRestoreUserDataRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
					imgStartRestoreUserDataDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
					// This path scales by 2/3 rather than 3/4 and also drops box spacing to 0.
					// Example: a 300 by 90 image becomes 200 by 60.
					if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
						int ScaledWidth = imgStartRestoreUserDataActive.Pixbuf.Width * 2 / 3;
						int ScaledHeight = imgStartRestoreUserDataActive.Pixbuf.Height * 2 / 3;
						imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
						imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
						imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
						this.vboxRestoreUserDataInside.Spacing = 0;
						this.vboxRestoreUserDataMain.Spacing = 0;
					}
					this.btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
					this.lblBtnRestoreUserDataDesc.Text = "";
					// Ends the activation flow by clearing ActivatingHD100 and
					// DisplayActivationComplete. It then calls PairHD100Device before clearing the
					// four pending-pairing settings: Pairing, PairingLater, PairingSerialNumber
					// and SerialID.
					DisplayActivationComplete = false;
					DockLib.Program.ActivatingHD100 = false;
					bool AP = DockLib.DocUtils.PairHD100Device();
					DockLib.DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("PairingLater", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("SerialID", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteAnalytics(64, 0);	
				}
				break;
			// Result of a pairing attempt. PairingHD100 still true means failure; otherwise the
			// success text is built and the next step is chosen from the update and activation
			// state. The footer title and ACTIVATION status follow ActivatingHD100.
			case DockLib.DocUtils.DRALARIAClickItem.ADPAIRINGSTARTED:
				MainClass.EnableRegistrationButton(true);
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.lblProcessingTitle.Text = "";
				this.bckuphbox11.Visible = true;
				DockLib.DocUtils.SetStyle12( this.lblStartRestoreUserDataDesc);
				this.lblStartRestoreUserDataDesc.Wrap = false;
				this.lblStartRestoreUserDataDesc.Justify = Gtk.Justification.Left; 
				if (DockLib.Program.ActivatingHD100)
					footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblActivate");
				else
					footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblPairHD100");
				this.lblStartRestoreWarning.Text = "";
				this.vbox36.Visible = false;
				if (DockLib.Program.ActivatingHD100)
					footer1.SetHD100ActivationStatus (DocUtils.HD100ActivationStatus.ACTIVATION);

				if (PairingHD100)
				{
					DockLib.DocUtils.UpdateSQLLiteAnalytics(48, 19);
					descriptionMarkup = "";
					// A PairingReturnCode of 2 selects the second failure text; any other value
					// selects the general one. Failure hides the action box, so no start button is
					// offered.
					if (PairingReturnCode == 2)
						descriptionMarkup = DockLib.Languages.GetString("LblPairingFailed2");
					else
						descriptionMarkup = DockLib.Languages.GetString("LblPairingFailed");
					// The marker "!!!!!!" is replaced with the current device's serial and
					// "######" with the already-registered HD100 serial, before the model-number
					// substitution.
					descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
					descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
					if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber))
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
					else
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
					this.bckuphbox11.Visible = false;
				}
				else
				{
					// Success: the phone-specific texts hide the action button and its label;
					// otherwise the general success text is used. The pending-pairing settings are
					// then cleared and pair/unpair is made enabled and visible.
					DockLib.DocUtils.UpdateSQLLiteAnalytics(48, 0);
					descriptionMarkup = "";
					if (DockLib.Program.PairingAndroidDevice)
					{
						descriptionMarkup = DockLib.Languages.GetString ("LblPairingAndroidSucceeded");
						this.lblBtnRestoreUserDataDesc.Visible = false;
						this.lblBtnRestoreUserDataDesc.Text = "";
						this.bckuphbox11.Visible = false;
					}
					else
						if (DockLib.Program.PairingiOSDevice)
					{
						descriptionMarkup = DockLib.Languages.GetString ("LblPairingiOSSucceeded");	
						this.lblBtnRestoreUserDataDesc.Visible = false;
						this.lblBtnRestoreUserDataDesc.Text = "";
						this.bckuphbox11.Visible = false;
					}
					else
						descriptionMarkup = DockLib.Languages.GetString("LblPairingSucceeded");
					descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
					descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
					if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
					else
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
					DockLib.DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("PairingLater", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.DocUtils.UpdateSQLLiteSetting("SerialID", "", null, DockLib.DocUtils.SettingTypeMasterID.Device);
					DockLib.Program.UIAccessControl.IsPairUnPairEnable = true;
					DockLib.Program.UIAccessControl.IsPairUnPairVisible = true;
					// When lifetime maps are locked, the access list is fetched again and the lock
					// recomputed. The maps stay locked if UIAccessControl is null or map download
					// is not activated.
					if (DockLib.Program.LifeTimeMapsLocked)
					{
						DockController.MainController.Instance.GetAccessControlList(DockLib.Program.CurrentDevice);
						DockLib.Program.LifeTimeMapsLocked = DockLib.Program.UIAccessControl == null || !DockLib.Program.UIAccessControl.IsMapDownloadActivated;
					}
					// For a non-phone pairing the next step is chosen in order: an unlocked
					// lifetime-map update that is not map version 35, then a pending device
					// update, then activation, and otherwise plain success with Go Home shown.
					if (!DockLib.Program.PairingAndroidDevice && !DockLib.Program.PairingiOSDevice)
					{
						if (DockLib.Program.LifeTimeMapsAvailable && !DockLib.Program.LifeTimeMapsLocked && !DockLib.Program.IsMapVersion35)
						{
							this.lblBtnRestoreUserDataDesc.Visible = true;
							// The follow-up text is appended to the already substituted message,
							// so the markers are replaced again for any that the appended text
							// brings in.
							descriptionMarkup = descriptionMarkup + DockLib.Languages.GetString("LblPairing2");
							descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
							descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
							if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
							else
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
							// During activation the button shows the update-software image and its
							// label is emptied; outside activation the label gets the dock-update
							// message instead.
							if (DockLib.Program.ActivatingHD100)
							{
								Gtk.Image btnStartRestoreImg = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Update_TND_Device_Software.png", DockLib.Program.LaunchAppType)));
								if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
									int ScaledWidth = btnStartRestoreImg.Pixbuf.Width * 3 / 4;
									int ScaledHeight = btnStartRestoreImg.Pixbuf.Height * 3 / 4;
									btnStartRestoreImg.Pixbuf = btnStartRestoreImg.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
								}
								this.btnStartRestoreUserData.Image = btnStartRestoreImg;
								this.lblBtnRestoreUserDataDesc.Text = "";
							}
							else
							{
								this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblDockUpdatePairedMessage");	
							}
							// UpdateForPairing tells the start button's handler that the next
							// click should run the update. The map branch sets MapsHideBackButton,
							// while the device-update branch sets HideBackButton.
							this.UpdateForPairing = true;
							DockLib.Program.MapsHideBackButton = true;
							DockLib.Program.DoingHD100Updates = true;
						}
						else
						{
							if (DockLib.Program.DeviceUpdatesAvailable)
							{
								this.lblBtnRestoreUserDataDesc.Visible = true;
								descriptionMarkup = descriptionMarkup + DockLib.Languages.GetString("LblPairing2");
								descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
								descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
								if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
									this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
								else
									this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
								if (DockLib.Program.ActivatingHD100)
								{
									Gtk.Image btnStartRestoreImg = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Update_TND_Device_Software.png", DockLib.Program.LaunchAppType)));
									if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
										int ScaledWidth = btnStartRestoreImg.Pixbuf.Width * 3 / 4;
										int ScaledHeight = btnStartRestoreImg.Pixbuf.Height * 3 / 4;
										btnStartRestoreImg.Pixbuf = btnStartRestoreImg.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
									}
									this.btnStartRestoreUserData.Image = btnStartRestoreImg;
									this.lblBtnRestoreUserDataDesc.Text = "";
								}
								else
								{
									this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblDockUpdatePairedMessage");	
								}
								this.UpdateForPairing = true;
								DockLib.Program.HideBackButton = true;
								DockLib.Program.DoingHD100Updates = true;
							}
							else
							{
								// No update pending but activation still in progress: a Next
								// button is shown and DisplayActivationComplete is set, so the
								// activation-complete screen can follow. UpdateForPairing stays
								// false.
								if (DockLib.Program.ActivatingHD100)
								{
									this.lblBtnRestoreUserDataDesc.Visible = true;
									descriptionMarkup = descriptionMarkup + DockLib.Languages.GetString("LblPairing2");
									descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
									descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
									if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
										this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
									else
										this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
									Gtk.Image btnStartRestoreImg = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Next_Green.png", DockLib.Program.LaunchAppType)));
									if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
										int ScaledWidth = btnStartRestoreImg.Pixbuf.Width * 3 / 4;
										int ScaledHeight = btnStartRestoreImg.Pixbuf.Height * 3 / 4;
										btnStartRestoreImg.Pixbuf = btnStartRestoreImg.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
									}
									this.btnStartRestoreUserData.Image = btnStartRestoreImg;
									this.lblBtnRestoreUserDataDesc.Text = "";
									DockLib.Program.HideBackButton = true;
									DisplayActivationComplete = true;
									UpdateForPairing = false;
								}
								else
								{
									// Nothing further to do: shows the success text alone, hides
									// the action box, and restores Go Home and the natural-size
									// back label.
									descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
									descriptionMarkup = descriptionMarkup.Replace ("######", DockLib.Program.AlreadyRegisteredHD100SerialNumber);
									if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
										this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
									else
										this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
									this.lblBtnRestoreUserDataDesc.Visible = false;
									this.lblBtnRestoreUserDataDesc.Text = "";
									DockLib.Program.HideBackButton = false;
									DisplayActivationComplete = false;
									UpdateForPairing = false;
									this.footer1.GoHomeButton.Visible = true;
									this.bckuphbox11.Visible = false;
									footer1.BackLabel.HeightRequest = -1;
									footer1.BackLabel.WidthRequest = -1;
									footer1.BackLabel.Text = DockLib.Languages.GetString ("LblBack");
								}
							}
						}
					}
				}
				// The phone pairing flags are cleared after every pairing result, success or
				// failure, so they do not carry into the next attempt. The animation is stopped as
				// well.
				DockLib.Program.PairingiOSDevice = false;
				DockLib.Program.PairingAndroidDevice = false;
				this.Thinking1.PixbufAnimation = null;
				this.Thinking1.Visible = false;
				break;
			// Unpair start screen, built on the restore box like the pairing one. UnPairingHD100
			// is set true, and ADPAIRINGFORUNPAIRCOMPLETED shows the failure text while it is
			// still true.
			case DockLib.DocUtils.DRALARIAClickItem.ADPAIRINGFORUNPAIR:
				//uNpAiRiNg
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				myGoHomeButton.Sensitive = true;
				this.UnPairingHD100 = true;
				// An update the pairing screen offered and the user left must not take this Start click.
				this.UpdateForPairing = false;
				this.BackupSelection.Visible = false;
				this.lblStartRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblUnPair");
				this.btnStartRestoreUserData.Sensitive = true;
				this.bckuphbox11.Visible = true;
				this.lblStartRestoreWarning.Text = "";
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblPairUnPairTitle");
				// The paired serial is captured now because the completed case clears
				// PairedSerialNumber, yet still needs that serial for its message.
				CurrentPairedHD100 = DockLib.Program.PairedSerialNumber;
				break;
			case DockLib.DocUtils.DRALARIAClickItem.ADPAIRINGFORUNPAIRCOMPLETED:
				// Unpair result. Screen heights are recomputed first. The footer title set below
				// is overwritten with the pair/unpair title at the end of this case, and that
				// later title is the one shown.
				DockLib.DocUtils.SetScreenHeights();
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.lblProcessingTitle.Text = "";
				this.bckuphbox11.Visible = true;
				DockLib.DocUtils.SetStyle12( this.lblStartRestoreUserDataDesc);
				this.lblStartRestoreUserDataDesc.Wrap = false;
				this.lblStartRestoreUserDataDesc.Justify = Gtk.Justification.Left; 
				footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblActivate");
				this.lblStartRestoreWarning.Text = "";
				this.vbox36.Visible = false;
				if (this.UnPairingHD100)
				{
					DockLib.DocUtils.UpdateSQLLiteAnalytics(51, 19);
					descriptionMarkup = DockLib.Languages.GetString("LblUnPairingFailed");
					descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
					descriptionMarkup = descriptionMarkup.Replace ("######", CurrentPairedHD100);
					// PairedSerialNumber is cleared on both failure and success. The "######"
					// marker uses the serial captured when the unpair screen opened.
					DockLib.Program.PairedSerialNumber = "";
					if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
					else
						this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
					this.bckuphbox11.Visible = false;
				}
				else
				{
					DockLib.DocUtils.UpdateSQLLiteAnalytics(51, 0);
					descriptionMarkup = DockLib.Languages.GetString("LblUnPairingSucceeded");
					descriptionMarkup = descriptionMarkup.Replace ("!!!!!!", DockLib.Program.CurrentDevice.SerialNumber);
					descriptionMarkup = descriptionMarkup.Replace ("######", CurrentPairedHD100);
					DockLib.Program.PairedSerialNumber = "";
					// A successful unpair disables and hides the pair/unpair control.
					DockLib.Program.UIAccessControl.IsPairUnPairEnable = false;
					DockLib.Program.UIAccessControl.IsPairUnPairVisible = false;
					if (DockLib.Program.LifeTimeMapsAvailable && !DockLib.Program.LifeTimeMapsLocked && !DockLib.Program.IsMapVersion35)
					{
						this.lblBtnRestoreUserDataDesc.Visible = true;
						descriptionMarkup = descriptionMarkup + DockLib.Languages.GetString("LblPairing2");
						if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
							this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
						else
							this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
						this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblDockUpdatePairedMessage");
						this.UpdateForUnPairing = true;
						DockLib.Program.MapsHideBackButton = true;
						this.footer1.GoHomeButton.Visible = false;
						this.footer1.BackLabel.HeightRequest = 77;
						this.footer1.BackLabel.WidthRequest = 60;
						this.footer1.BackLabel.Text = " ";
					}
					else
					{
						// The manifest is dropped and checked again before DeviceUpdatesAvailable
						// is read, so the choice below uses a freshly computed value.
						DockController.MainController.Instance.Manifest = null;
						MainClass.CheckManifest();
						if (DockLib.Program.DeviceUpdatesAvailable)
						{
							this.lblBtnRestoreUserDataDesc.Visible = true;
							descriptionMarkup = descriptionMarkup + DockLib.Languages.GetString("LblPairing2");
							if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
							else
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
							this.lblBtnRestoreUserDataDesc.Text = DockLib.Languages.GetString ("LblDockUpdatePairedMessage");
							DockLib.Program.HideBackButton = true;
							this.UpdateForUnPairing = true;
							this.footer1.GoHomeButton.Visible = false;
							this.footer1.BackLabel.HeightRequest = 77;
							this.footer1.BackLabel.WidthRequest = 60;
							this.footer1.BackLabel.Text = " ";
						}
						else
						{
							// No update to offer: shows the success text alone, hides the action
							// box and restores Go Home with the natural-size back label.
							this.lblBtnRestoreUserDataDesc.Visible = false;
							if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
							else
								this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
							this.lblBtnRestoreUserDataDesc.Text = "";
							DockLib.Program.HideBackButton = false;
							DisplayActivationComplete = false;
							UpdateForUnPairing = false;
							this.footer1.GoHomeButton.Visible = true;
							this.bckuphbox11.Visible = false;
							footer1.BackLabel.HeightRequest = -1;
							footer1.BackLabel.WidthRequest = -1;
							footer1.BackLabel.Text = DockLib.Languages.GetString ("LblBack");
						}
					}
				}
				this.Thinking1.PixbufAnimation = null;
				this.Thinking1.Visible = false;
				this.footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblPairUnPairTitle");
				break;
			// Activation-complete screen reached directly. It builds the same return-to-menu
			// button and clears the activation flags as the phone path of ADPAIRINGCOMPLETED. It
			// has no phone links, does not clear the pairing settings and scales by 3/4 on short
			// screens.
			case DockLib.DocUtils.DRALARIAClickItem.ADACTIVATION:
				//Activation Complete
				this.vboxDiagnosticsMain.Visible = false;
				this.vboxToolsMain.Visible = false;
				this.vboxBackupUserDataMain.Visible = false;
				this.vboxRestoreUserDataMain.Visible = true;
				this.vboxSendLogsMain.Visible = false;
				this.vboxTaskActive.Visible = false;
				this.lblProcessingTitle.Text = "";
				this.vbox36.Visible = false;
				this.btnStartRestoreUserData.Sensitive = true;
				this.lblStartRestoreWarning.Visible = false; 
				DockLib.DocUtils.SetStyle12( this.lblStartRestoreUserDataDesc);
				this.lblStartRestoreUserDataDesc.Wrap = false;
				this.lblStartRestoreUserDataDesc.Justify = Gtk.Justification.Left; 
				descriptionMarkup = DockLib.Languages.GetString ("LblHD100ActivationComplete");
				DockLib.DocUtils.UpdateSQLLiteAnalytics(53, 0);
				if (!string.IsNullOrEmpty(DockLib.Program.DeviceModelNumber)) 
					this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup.Replace("720", DockLib.Program.DeviceModelNumber);
				else
					this.lblStartRestoreUserDataDesc.Markup = descriptionMarkup;
				this.bckuphbox11.Visible = true;;
				ActivationComplete = true;
				footer1.SetHD100ActivationStatus (DocUtils.HD100ActivationStatus.NONE);
				imgStartRestoreUserDataActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
				imgStartRestoreUserDataRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
				imgStartRestoreUserDataDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("Return_Main_Menu_Green.png", DockLib.Program.LaunchAppType)));
				if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
					int ScaledWidth = imgStartRestoreUserDataActive.Pixbuf.Width * 3 / 4;
					int ScaledHeight = imgStartRestoreUserDataActive.Pixbuf.Height * 3 / 4;
					imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
					imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
					imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple (ScaledWidth, ScaledHeight, Gdk.InterpType.Bilinear);
				}
				this.btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
				this.lblBtnRestoreUserDataDesc.Text = "";
				DisplayActivationComplete = false;
				DockLib.Program.ActivatingHD100 = false;
				break;
			}
			// Restores the normal arrow cursor after whichever case ran, including when no case
			// matched.
			if (this.GdkWindow != null) {
				this.GdkWindow.Cursor = new Gdk.Cursor (Gdk.CursorType.LeftPtr);
			}
		}
	}
}
