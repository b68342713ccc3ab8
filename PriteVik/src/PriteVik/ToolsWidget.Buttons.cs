/*
 * Builds the tool buttons' artwork and reacts to their press, hover, release and click events.
 * CreateImages loads three images per button (resting, rollover and pressed), shrinks them on
 * short screens and puts the resting image on each button. The three mouse handlers then swap
 * images by matching the button's Name string. The click handlers check flags in Program before
 * calling ProcessHideShow or showing a DockDialog message. The log and diagnostic handlers share
 * one popup window, tracked through Program.DiagnosticPopupWindow, and the backup handler starts a
 * background thread.
 */
using System;
using System.IO;
using System.Threading;
using Gtk;
using DockLib;

namespace PriteVik
{
	public partial class ToolsWidget : Bin
	{
		/// <summary>
		/// Each image comes from an embedded resource whose path DocUtils.GetImageResourcePath
		/// resolves for Program.LaunchAppType. This must run before any press, enter or release
		/// handler, because those handlers only assign the image fields filled in here.
		/// </summary>
		private void CreateImages()
		{
			imgSendLogsActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_SendLogs_active.png", Program.LaunchAppType)));
			imgSendLogsRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_SendLogs_rollover.png", Program.LaunchAppType)));	
			imgSendLogsDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_SendLogs_down.png", Program.LaunchAppType)));
			
			imgReleaseNotesActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_active.png", Program.LaunchAppType)));
			imgReleaseNotesRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_rollover.png", Program.LaunchAppType)));	
			imgReleaseNotesDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_releasenotes_down.png", Program.LaunchAppType)));
			
			imgDevDiagnosticsActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_active.png", Program.LaunchAppType)));
			imgDevDiagnosticsRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_rollover.png", Program.LaunchAppType)));	
			imgDevDiagnosticsDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_down.png", Program.LaunchAppType)));
			
			imgBackupUserDataActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_backup_active.png", Program.LaunchAppType)));
			imgBackupUserDataRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_backup_rollover.png", Program.LaunchAppType)));	
			imgBackupUserDataDown= new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_backup_down.png", Program.LaunchAppType)));
			
			imgRestoreUserDataActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Restore_active.png", Program.LaunchAppType)));
			imgRestoreUserDataRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Restore_rollover.png", Program.LaunchAppType)));	
			imgRestoreUserDataDown= new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Restore_down.png", Program.LaunchAppType)));
			
			// The start-screen buttons share the same transfer artwork but get separate Image
			// instances, because a GTK widget can have only one parent and so cannot be shown in
			// two buttons at once.
			imgStartDevDiagnosticsActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
			imgStartDevDiagnosticsRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));	
			imgStartDevDiagnosticsDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
			
			imgStartSendLogsActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
			imgStartSendLogsRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));	
			imgStartSendLogsDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
			
			imgStartBackupUserDataActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
			imgStartBackupUserDataRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));	
			imgStartBackupUserDataDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
			
			imgNextAndroidActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Android_Green.png", Program.LaunchAppType)));
			imgNextiOSActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("iOS_Green.png", Program.LaunchAppType)));

			// The restore-start button shows cancel artwork on HD100 devices and transfer artwork
			// otherwise. This is chosen once, when the images are created, so a later change to
			// Program.IsHD100Device does not swap the artwork.
			if (Program.IsHD100Device) {
				imgStartRestoreUserDataActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
				imgStartRestoreUserDataRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType)));	
				imgStartRestoreUserDataDown= new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType)));
			} else {
				imgStartRestoreUserDataActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
				imgStartRestoreUserDataRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));	
				imgStartRestoreUserDataDown= new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
			}
			
			imgUnpairHD100Active = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_unpair_HD_100_active.png", Program.LaunchAppType)));
			imgUnpairHD100Rollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_unpair_HD_100_rollover.png", Program.LaunchAppType)));
			imgUnpairHD100Down = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_unpair_HD_100_down.png", Program.LaunchAppType)));
				
			int width;
			int height;

			// The 600 limit is inclusive: a 1024x600 primary screen gets the smaller buttons, and
			// a 1024x601 one keeps the resource sizes. The height is read through
			// System.Windows.Forms, whichever branch later runs.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
			{
				// Main-screen buttons are forced to a 30x30 square, whatever the aspect ratio of
				// the source image.
				width = 30;
				height = 30;
			
				//scale buttons on main screen for small resolution(600 or less in height)
				imgSendLogsActive.Pixbuf = imgSendLogsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				// Every state image of a button is scaled to the same size, so swapping images on
				// hover or press does not resize the button.
				imgSendLogsRollover.Pixbuf = imgSendLogsRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgSendLogsDown.Pixbuf = imgSendLogsDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
		
				imgReleaseNotesActive.Pixbuf = imgReleaseNotesActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgReleaseNotesRollover.Pixbuf = imgReleaseNotesRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgReleaseNotesDown.Pixbuf = imgReleaseNotesDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				imgDevDiagnosticsActive.Pixbuf = imgDevDiagnosticsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgDevDiagnosticsRollover.Pixbuf = imgDevDiagnosticsRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgDevDiagnosticsDown.Pixbuf = imgDevDiagnosticsDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	
				imgBackupUserDataActive.Pixbuf = imgBackupUserDataActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgBackupUserDataRollover.Pixbuf = imgBackupUserDataRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgBackupUserDataDown.Pixbuf = imgBackupUserDataDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	
				imgRestoreUserDataActive.Pixbuf = imgRestoreUserDataActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgRestoreUserDataRollover.Pixbuf = imgRestoreUserDataRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgRestoreUserDataDown.Pixbuf = imgRestoreUserDataDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				imgUnpairHD100Active.Pixbuf = imgUnpairHD100Active.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgUnpairHD100Rollover.Pixbuf = imgUnpairHD100Rollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgUnpairHD100Down.Pixbuf = imgUnpairHD100Down.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
					
				//scale buttons on start screen for small resolution(600 or less in height)
				width = 49;
				height = 49;
				
				// Start-screen buttons use a larger 49x49 square.
				imgStartSendLogsActive.Pixbuf = imgStartSendLogsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgStartSendLogsRollover.Pixbuf = imgStartSendLogsRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgStartSendLogsDown.Pixbuf = imgStartSendLogsDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear); 
				
				imgStartDevDiagnosticsActive.Pixbuf = imgStartDevDiagnosticsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgStartDevDiagnosticsRollover.Pixbuf = imgStartDevDiagnosticsRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgStartDevDiagnosticsDown.Pixbuf = imgStartDevDiagnosticsDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear); 
				
				imgStartBackupUserDataActive.Pixbuf = imgStartBackupUserDataActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgStartBackupUserDataRollover.Pixbuf = imgStartBackupUserDataRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgStartBackupUserDataDown.Pixbuf = imgStartBackupUserDataDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);  
				
				imgStartRestoreUserDataActive.Pixbuf = imgStartRestoreUserDataActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgStartRestoreUserDataRollover.Pixbuf = imgStartRestoreUserDataRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);	
				imgStartRestoreUserDataDown.Pixbuf = imgStartRestoreUserDataDown.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear); 	
				
				// The size is 75% of the Android image, truncated by the int cast; for example,
				// 150x90 becomes 112x67. The iOS image is scaled to these same dimensions, not to
				// its own 75%.
				width = (int)(imgNextAndroidActive.Pixbuf.Width * 0.75);
				height = (int)(imgNextAndroidActive.Pixbuf.Height * 0.75);
				
				imgNextAndroidActive.Pixbuf = imgNextAndroidActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgNextiOSActive.Pixbuf = imgNextiOSActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
			}
			
			// Only the resting image is attached here; the handlers below replace it later. With
			// FocusOnClick set to false, a mouse click does not move keyboard focus onto the
			// button.
			btnSendLogs.Image = imgSendLogsActive;
			btnSendLogs.FocusOnClick = false;
			
			btnReleaseNotes.Image = imgReleaseNotesActive;
			btnReleaseNotes.FocusOnClick = false;
			
			btnUnpairHD100.Image = imgUnpairHD100Active;
			btnUnpairHD100.FocusOnClick = false;
			
			btnBackupUserData.Image = imgBackupUserDataActive;
			btnBackupUserData.FocusOnClick = false;
			
			btnRestoreUserData.Image = imgRestoreUserDataActive;
			btnRestoreUserData.FocusOnClick = false;
			
			btnDevDiagnostics.Image = imgDevDiagnosticsActive;
			btnDevDiagnostics.FocusOnClick = false;
			
			btnStartBackupUserData.Image = imgStartBackupUserDataActive;
			btnStartBackupUserData.FocusOnClick = false;
			
			btnNextAndroid.Image = imgNextAndroidActive;
			btnNextAndroid.FocusOnClick = false;
			
			btnNextiOS.Image = imgNextiOSActive;
			btnNextiOS.FocusOnClick = false;
			
			btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
			btnStartRestoreUserData.FocusOnClick = false;
		}
		
		/// <summary>
		/// Only the cursor changes here: a clock while Program.IsAppBusy is true, the normal arrow
		/// otherwise. GdkWindow stays null until the widget is realized, so the cursor is not set
		/// before then.
		/// </summary>
		private void ToggleDRALARIASettingsButtons()
		{
			if(Program.IsAppBusy)
			{
				//change cursor to busy
				if (GdkWindow != null)
					GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Clock);	
			}
			else
			{
				//change cursor to default
				if (GdkWindow != null)
					GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
			}
		}
		
		/// <summary>
		/// Dispatch goes by the widget's Name string, not by the field reference, so renaming a
		/// button in the designer makes its case stop matching without any error. After each image
		/// swap the state is set back to Normal, so the look comes from the swapped image and not
		/// from GTK's own pressed state.
		/// </summary>
		protected void OnBtnPressed(object sender, EventArgs e)
		{
			if (sender != null)
			{
				Button b = sender as Button;
				if (b != null)
				{
					switch(b.Name)
					{
						case "btnSendLogs":
							
							btnSendLogs.Image = imgSendLogsDown;
							btnSendLogs.State = StateType.Normal;
							break;
							
						case "btnReleaseNotes":
							
							btnReleaseNotes.Image = imgReleaseNotesDown;
							btnReleaseNotes.State = StateType.Normal;
							break;
							
						case "btnUnpairHD100":
							
							btnUnpairHD100.Image = imgUnpairHD100Down;
							btnUnpairHD100.State = StateType.Normal;
							break;
						
						case "btnBackupUserData":
							
							btnBackupUserData.Image = imgBackupUserDataDown;
							btnBackupUserData.State = StateType.Normal;
							break;
						
						case "btnRestoreUserData":
							
							btnRestoreUserData.Image = imgRestoreUserDataDown;
							btnRestoreUserData.State = StateType.Normal;
							break;
						
						case "btnDevDiagnostics":
							
							btnDevDiagnostics.Image = imgDevDiagnosticsDown;
							btnDevDiagnostics.State = StateType.Normal;
							break;
						
						// These two start buttons are matched but left unchanged.
						case "btnStartDevDiagnostics":
							break;
							
						case "btnStartSendLogs":
							break;
							
						case "btnStartBackupUserData":
							
							btnStartBackupUserData.Image = imgStartBackupUserDataDown;
							btnStartBackupUserData.State = StateType.Normal;
							break;
							
						case "btnStartRestoreUserData":
							
							// While an HD100 activation is in progress the image stays as it is,
							// but the state is still reset to Normal.
							if(!Program.ActivatingHD100)
								btnStartRestoreUserData.Image = imgStartRestoreUserDataDown;
							btnStartRestoreUserData.State = StateType.Normal;
							break;
					}
				}
			}
		}
		 
		/// <summary>
		/// The hand cursor is set for every sender before the name is checked, so it appears even
		/// for buttons with no case below.
		/// </summary>
		protected void OnBtnEntered(object sender, EventArgs e)
		{
			GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
			if (sender != null)
			{
				Button b = sender as Button;
				if (b != null)
				{
					switch(b.Name)
					{
						case "btnSendLogs":
							
							btnSendLogs.Image = imgSendLogsRollover;
							btnSendLogs.State = StateType.Normal;
							break;
							
						case "btnReleaseNotes":
							
							btnReleaseNotes.Image = imgReleaseNotesRollover;
							btnReleaseNotes.State = StateType.Normal;
							break;
							
						case "btnUnpairHD100":
							
							btnUnpairHD100.Image = imgUnpairHD100Rollover;
							btnUnpairHD100.State = StateType.Normal;
							break;
						
						case "btnBackupUserData":
							
							btnBackupUserData.Image = imgBackupUserDataRollover;
							btnBackupUserData.State = StateType.Normal;
							break;
						
						case "btnRestoreUserData":
							
							btnRestoreUserData.Image = imgRestoreUserDataRollover;
							btnRestoreUserData.State = StateType.Normal;
							break;
						
						case "btnDevDiagnostics":
							
							btnDevDiagnostics.Image = imgDevDiagnosticsRollover;
							btnDevDiagnostics.State = StateType.Normal;
							break;
						
						case "btnStartDevDiagnostics":
							break;
							
						case "btnStartSendLogs":
							break;
							
						case "btnStartBackupUserData":
							
							btnStartBackupUserData.Image = imgStartBackupUserDataRollover;
							btnStartBackupUserData.State = StateType.Normal;
							break;
							
						case "btnStartRestoreUserData":
							
							if(!Program.ActivatingHD100)
								btnStartRestoreUserData.Image = imgStartRestoreUserDataRollover;
							btnStartRestoreUserData.State = StateType.Normal;
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Release restores the resting image that CreateImages assigned, not the rollover image,
		/// even if the pointer is still over the button.
		/// </summary>
		protected void OnBtnReleased(object sender, EventArgs e)
		{
			
			if (sender != null)
			{
				Button b = sender as Button;
				if (b != null)
				{
					switch(b.Name)
					{
						case "btnSendLogs":
							
							btnSendLogs.Image = imgSendLogsActive;
							btnSendLogs.State = StateType.Normal;
							break;
							
						case "btnReleaseNotes":
							
							btnReleaseNotes.Image = imgReleaseNotesActive;
							btnReleaseNotes.State = StateType.Normal;
							break;
							
						case "btnUnpairHD100":
							
							btnUnpairHD100.Image = imgUnpairHD100Active;
							btnUnpairHD100.State = StateType.Normal;
							break;
						
						case "btnBackupUserData":
							
							btnBackupUserData.Image = imgBackupUserDataActive;
							btnBackupUserData.State = StateType.Normal;
							break;
						
						case "btnRestoreUserData":
							
							btnRestoreUserData.Image = imgRestoreUserDataActive;
							btnRestoreUserData.State = StateType.Normal;
							break;
						
						case "btnDevDiagnostics":
							
							btnDevDiagnostics.Image = imgDevDiagnosticsActive;
							btnDevDiagnostics.State = StateType.Normal;
							break;
						
						case "btnStartDevDiagnostics":
							break;
							
						case "btnStartSendLogs":
							break;
							
						case "btnStartBackupUserData":
						
							btnStartBackupUserData.Image = imgStartBackupUserDataActive;
							btnStartBackupUserData.State = StateType.Normal;
							break;
							
						case "btnStartRestoreUserData":
						
							if(!Program.ActivatingHD100)
								btnStartRestoreUserData.Image = imgStartRestoreUserDataActive;
							btnStartRestoreUserData.State = StateType.Normal;
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// The restore panel opens only when a device is connected and not flagged as corrupted.
		/// Otherwise a parentless DockDialog shows the DeviceMustBeConnected message.
		/// </summary>
		protected void OnRestoreUserDataBtnClicked(object sender, EventArgs e)
		{
			if(Program.IsDeviceConnected && !Program.IsDeviceCorrupted) {
				ProcessHideShow(DocUtils.DRALARIAClickItem.btnRestoreUserData);
			} else {
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey("DeviceMustBeConnected");
			}
		}

		/// <summary>
		/// Same guard and message as restore, but opens the backup panel.
		/// </summary>
		protected void OnBtnBackupUserDataClicked(object sender, EventArgs e)
		{
			if(Program.IsDeviceConnected && !Program.IsDeviceCorrupted) {
				ProcessHideShow(DocUtils.DRALARIAClickItem.btnBackupUserData);
			} else {
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey("DeviceMustBeConnected");
			}
		}
		
		/// <summary>
		/// Sending logs needs only Program.Online, not a connected device. The panel switch happens
		/// before the popup, and the popup text depends on whether live chat is active.
		/// </summary>
		protected void OnBtnSendLogsClicked (object sender, EventArgs e)
		{
			if(Program.Online) {
				ProcessHideShow(DocUtils.DRALARIAClickItem.btnSendLogs);
				bool lv_blEnableChat = DocUtils.IsChatLiveActive();
				string logMessage;
				if(lv_blEnableChat)
					logMessage = Languages.GetString("LblSendLogsPopup");
				else
					logMessage = Languages.GetString("LblSendLogsPopupNoChat");

				// Program.DiagnosticPopupWindow is true while a popup exists and is cleared by
				// HandleDiagnosticPopupDestroyed. An open popup showing the same text is just
				// raised; one with different text is replaced. This happens, for example, when it
				// was opened by the diagnostics button or when chat availability has changed.
				if(!Program.DiagnosticPopupWindow) {
					DiagnosticWindow = new DiagnosticPopupWindow(logMessage,lv_blEnableChat);
					// The destroy handler is attached before Show, so the flag is cleared however
					// the window later closes.
					DiagnosticWindow.Destroyed+= HandleDiagnosticPopupDestroyed;
					DiagnosticWindow.Show();
					Program.DiagnosticPopupWindow = true;
					MainClass.SetDiagnosticPopupWindow(DiagnosticWindow);
				} else {
					if(!DiagnosticWindow.GetDiagnosticMessage().Equals(logMessage)){
						// Destroy raises Destroyed, which sets the flag to false. That is why the
						// flag is set back to true after the replacement window is shown.
						DiagnosticWindow.Destroy();
						DiagnosticWindow = new DiagnosticPopupWindow(logMessage,lv_blEnableChat);
						DiagnosticWindow.Destroyed+=HandleDiagnosticPopupDestroyed;
						DiagnosticWindow.Show();
						Program.DiagnosticPopupWindow = true;
						MainClass.SetDiagnosticPopupWindow(DiagnosticWindow);
					} else {
						DiagnosticWindow.Present();
					}	
				}
			} else {
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey("InternetIsRequired");
			}
		}
		
		/// <summary>
		/// Diagnostics need a connected, uncorrupted device and an internet connection. If
		/// MainClass.AllowUpdate refuses, Windows always shows LblSDCardNotFound2. Other platforms
		/// show LblMultipleDevices when more than one removable drive is counted, and
		/// LblSDCardNotFound2 otherwise.
		/// </summary>
		protected void OnBtnDevDiagnosticsClicked (object sender, EventArgs e)
		{
			if(Program.IsDeviceConnected && !Program.IsDeviceCorrupted && Program.Online) {
			if(!MainClass.AllowUpdate()) {
					DockDialog dialog = new DockDialog(null);
					if(Program.IsWindows)
						dialog.ShowMessageFromKey("LblSDCardNotFound2");
					else {
						if(Program.CountRemovableDrives > 1)
							dialog.ShowMessageFromKey("LblMultipleDevices");
						else
							dialog.ShowMessageFromKey("LblSDCardNotFound2");
					}
				} else {
					ProcessHideShow(DocUtils.DRALARIAClickItem.btnDevDiagnostics);
					bool lv_blEnableChat = DocUtils.IsChatLiveActive();
					string logMessage;
					if(lv_blEnableChat)
						logMessage = Languages.GetString("LblDiagnosticPopup");
					else
						logMessage = Languages.GetString("LblDiagnosticPopupNoChat");
					// Same single-popup logic as the send-logs handler, but with diagnostic
					// message keys. Because the texts differ, switching between the two buttons
					// replaces the open window instead of raising it.
					if(!Program.DiagnosticPopupWindow) {
						DiagnosticWindow = new DiagnosticPopupWindow(logMessage,lv_blEnableChat);
						DiagnosticWindow.Destroyed+=HandleDiagnosticPopupDestroyed;
						DiagnosticWindow.Show();
						Program.DiagnosticPopupWindow = true;
						MainClass.SetDiagnosticPopupWindow(DiagnosticWindow);
					} else {
						if(!DiagnosticWindow.GetDiagnosticMessage().Equals(logMessage)) {
							DiagnosticWindow.Destroy();
							DiagnosticWindow = new DiagnosticPopupWindow(logMessage,lv_blEnableChat);
							DiagnosticWindow.Destroyed+=HandleDiagnosticPopupDestroyed;
							DiagnosticWindow.Show();
							Program.DiagnosticPopupWindow = true;
							MainClass.SetDiagnosticPopupWindow(DiagnosticWindow);
						} else {
							DiagnosticWindow.Present();
						}
					}
				}
			} else {
				//Enable some window pop-up information
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey("BothDeviceAndInternetisRequired");
			}
		}
			/// <summary>
			/// Runs when the shared popup is destroyed, whether the user closed it or a handler
			/// replaced it, so the next click creates a new window.
			/// </summary>
			private void HandleDiagnosticPopupDestroyed (object sender, EventArgs e)
			{
				Program.DiagnosticPopupWindow = false;
			}
		
		/// <summary>
		/// On Windows the release notes text from the default device goes into a modal form.
		/// Elsewhere it is passed to an AppleScript run through osascript.
		/// </summary>
		protected void OnBtnReleaseNotesClicked (object sender, EventArgs e)
		{
			if(Program.IsDeviceConnected && !Program.IsDeviceCorrupted) {
				 
				if(Program.IsWindows){		
					FormShowReleaseNotes releaseWindow = new FormShowReleaseNotes(Program.RMDevices.GetDefaultDevice().CheckForReleaseNotes());
					releaseWindow.ShowDialog();
				}
				else {
					string message = Program.RMDevices.GetDefaultDevice().CheckForReleaseNotes();
					// A null result becomes an empty string. Backslashes are doubled before quotes
					// are escaped, because the other order would double the backslashes just added
					// for the quotes. For example, a"b\ becomes a\"b\\, ready to sit inside the
					// double quotes on the command line.
					string safeMessage = (message ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
					// The second script argument is the cache directory with a trailing separator,
					// wrapped in double quotes.
					string localeCachePath = '"' + Program.CachePath + System.IO.Path.DirectorySeparatorChar + '"';
					string myCmd="osascript";
					string myarg= "ReleaseNotes.scpt "+'"'+safeMessage+'"'+" "+localeCachePath;
					// ReleaseNotes.scpt is a relative path, so osascript resolves it against the
					// process working directory. Process.Start returns without waiting for the
					// script.
					System.Diagnostics.Process.Start(myCmd ,myarg);
				}
				// The analytics call follows both branches. On Windows ShowDialog blocks, so it is
				// recorded only after the form closes; on the other path it is recorded as soon as
				// the script has been launched.
				DocUtils.UpdateSQLLiteAnalytics(29, 0);
			}
			else {
				DockDialog dialog = new DockDialog(null);
				// This guard uses the TNDDock257 message key instead of DeviceMustBeConnected.
				dialog.ShowMessageFromKey("TNDDock257");
			}
		}
		
		protected void OnBtnStartDevDiagnosticsClicked (object sender, EventArgs e)
		{
		}

		protected void OnBtnStartSendLogsClicked (object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// The share-ratings setting is applied before the panel switch. The ThreadNotify is
		/// created before the worker starts, so it exists by the time the worker signals
		/// completion, and GTK# ThreadNotify runs UpdateBackupComplete on the GTK main loop. As a
		/// background thread, the worker does not keep the process alive on exit.
		/// </summary>
		protected void OnBtnBackupUserData1Clicked (object sender, EventArgs e)
		{
			
			if(Program.IsDeviceConnected && !Program.IsDeviceCorrupted) {
				//Based on the popup toggle share POI ratings settings
				MainClass.ActivateSharePOIRatings();
				ProcessHideShow(DocUtils.DRALARIAClickItem.btnStartBackupUserData);
				threadNotifyBackup = new ThreadNotify (new ReadyEvent (UpdateBackupComplete)); 
				m_BackupThread = new Thread(new ThreadStart(DoBackupProcessing)) {IsBackground = true}; 
				m_BackupThread.Start();
				// The analytics entry is written as soon as the backup thread starts, not when the
				// backup finishes.
				DocUtils.UpdateSQLLiteAnalytics(30, 0);
			} else {
				DockDialog dialog = new DockDialog(null);
				dialog.ShowMessageFromKey("DeviceMustBeConnected");
			}
		}
		
	}
}
