/*
 * Resets the settings and tools panel to a known state and shows its tools view. Initialize runs
 * ResetControls before ProcessHideShow. ResetControls reloads localized label text and styles,
 * reads the saved language, survey and POI-rating choices, and detects whether autostart is on: on
 * Windows from a shortcut in the common Startup folder, which it may repoint at the launcher batch
 * file, and elsewhere from a marker file one level above the executable's folder. It ends by
 * showing or hiding, and enabling or disabling, each section according to Program.UIAccessControl.
 */
using System;
using System.Data;
using Gtk;
using Gdk;
using System.Text;
using System.IO; 
using System.Windows.Forms;
using IWshRuntimeLibrary;
using DockLib;
namespace PriteVik
{
	public partial class ToolsWidget : Gtk.Bin
	{	
		/// <summary>
		/// Folder searched for the autostart marker, set by ResetControls with a trailing separator
		/// so file names can be appended directly.
		/// </summary>
		string StartupLocation = "";
		/// <summary>
		/// Starts true and is set true again by ResetControls while it sets the autostart choice,
		/// then set false once that is done.
		/// </summary>
		bool bResetControls = true;
		bool BackupandRestore = false;
		public bool PairingHD100 = false;
		public bool NewPairingHD100 = false;
		public bool UpdateForPairing = false;
                public bool UpdateForUnPairing = false;
		public bool DisplayActivationComplete = false;
                public bool UnPairingHD100 = false;
                private bool CancelPairingHD100 = false;
                public int PairingReturnCode = 0;
		/// <summary>
		/// Cleared to false on every ResetControls call.
		/// </summary>
		bool ActivationComplete = false;
		int BackupPosition = 0;
		CompatibleTNDWindow CompatibleWindow = null;
		DiagnosticPopupWindow DiagnosticWindow = null;
		
		public ToolsWidget ()
		{
		  this.Build ();
		}
		/// <summary>
		/// These accessors expose inner containers whose field names differ from the property
		/// names: VBOXToolsBoxMain returns vboxBottom and VBOXDiagnosticsMain returns
		/// vboxToolsMain.
		/// </summary>
		public HBox HBOXTitleHeader {
			get { return this.hboxToolsHeader; }
		}
		public VBox VBOXToolsBoxMain {
			get { return this.vboxBottom; }
		}
		public VBox VBOXDiagnosticsMain {
			get { return this.vboxToolsMain; }
		}
		public VBox VBOXSendLogsMain {
			get { return this.vboxSendLogsMain; }
		}
		public VBox VBOXBackupUserDataMain {
			get { return this.vboxBackupUserDataMain; }
		}
		public VBox VBOXRestoreUserDataMain {
			get { return this.vboxRestoreUserDataMain; }
		}
		
		/// <summary>
		/// Resets every control first, so the tools view is shown with fresh text, styles and
		/// visibility.
		/// </summary>
		public void Initialize()
		{
			ResetControls();
			
			ProcessHideShow(DocUtils.DRALARIAClickItem.idToolsTools);
		}
		
		/// <summary>
		/// Safe to call repeatedly, but layout spacing and the restore images are changed only in
		/// some cases, so earlier values can carry over from call to call.
		/// </summary>
		public void ResetControls()
		{
			// Only non-HD100 devices get the Transfer images for the restore button; on HD100
			// devices the existing images stay in place.
			if (!Program.IsHD100Device)
			{
				imgStartRestoreUserDataActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
				imgStartRestoreUserDataRollover = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));
				imgStartRestoreUserDataDown = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
			}
			
			ActivationComplete = false;
			
			// On primary screens 720 pixels tall or less, border and spacing are tightened. Taller
			// screens leave the current values untouched rather than restoring larger ones.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
			{
				this.vboxTop.BorderWidth = 0;
			
				this.vboxToolsMain.Spacing = 2;
				this.vboxTop.Spacing = 2;
				this.vboxBottom.Spacing = 2;
			}
			
			lblEnglish.Text = Languages.GetString("English");
			lblFrench.Text = Languages.GetString("French");
			lblSpanish.Text = Languages.GetString("Spanish");
			SetActiveLanguage(Program.Language);
			SetSharePOIRatings(Program.SharePOIRatings);
			SetDefaultHomeScreen();
			
			lblLanguage.Text = Languages.GetString("LblLanguage");
			lblAutostart.Text = Languages.GetString("LblAutostart");
			lblOn.Text = Languages.GetString("LblOn");
			lblOff.Text = Languages.GetString("LblOff");
			lblSurvey.Text = Languages.GetString("LblDriverSurvey");
			lblSurveyOn.Text = Languages.GetString("LblOn");
			lblSurveyOff.Text = Languages.GetString("LblOff");
						
			// The stored survey opt-in goes through Convert.ToBoolean, so it must be a value that
			// method accepts. Program.Survey is overwritten before the toggle is set from it.
			Program.Survey = Convert.ToBoolean(DocUtils.GetDriverSurveyOpted());			
			
			SetSurvey(Program.Survey);
			
			bResetControls = true;
			
			this.hboxHD100Android.Visible = false;
			this.hboxHD100IOS.Visible = false;
			
			this.lblStartRestoreWarning.Visible = true;

			this.vboxRestoreUserDataInside.Spacing = 6;
			this.vboxRestoreUserDataMain.Spacing = 6;
						
			this.vboxAndroidIOS.Visible = false;			
			
			// Autostart state is passed to SetAutoStart as 1 when the marker is found and 2 when
			// it is not.
			if (Program.IsWindows)
			{
				// Common (all-users) Startup folder id for SHGetSpecialFolderPath.
				const int CSIDL_COMMON_STARTUP = 0x18; 
				// 260-character buffer for the folder path the API writes.
				StringBuilder szPath = new StringBuilder(260); 
				
				// Get the Windows startup folder
				SHGetSpecialFolderPath(IntPtr.Zero, szPath, CSIDL_COMMON_STARTUP, false);
				// For example, a returned folder of C:\Startup gives C:\Startup\ here.
				StartupLocation = szPath.ToString() + System.IO.Path.DirectorySeparatorChar; 
				// The presence of this shortcut alone means autostart is on.
				if(System.IO.File.Exists(StartupLocation + "CalvoRa Dock.lnk"))
				{
					SetAutoStart(1);
					
					string shortcutPath = StartupLocation + "CalvoRa Dock.lnk";
				    // Create Shell
					WshShell wshShell = new WshShellClass();
					
				    IWshShortcut wshShortcut = (IWshShortcut)wshShell.CreateShortcut(shortcutPath);
				     
				    // The shortcut is rewritten only when its current target mentions
				    // "priteviklauncher", in any letter case. A shortcut with any other target is
				    // left as it is, but it still counts as autostart on.
				    if(wshShortcut.TargetPath.ToLower().Contains("priteviklauncher"))
				    {
							// Working directory becomes the executable's folder:
							// C:\App\PriteVik.exe gives C:\App. Target and icon then point at
							// StartupLauncher.bat in that folder, using icon index 0.
							int separatorIndex = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
							wshShortcut.WorkingDirectory = System.Windows.Forms.Application.ExecutablePath.Substring(0, separatorIndex);
							wshShortcut.IconLocation = wshShortcut.WorkingDirectory + System.IO.Path.DirectorySeparatorChar + "StartupLauncher.bat,0";
							wshShortcut.TargetPath = wshShortcut.WorkingDirectory + System.IO.Path.DirectorySeparatorChar + "StartupLauncher.bat";
							// Window style 7 starts the target minimized.
							wshShortcut.WindowStyle = 7;
							wshShortcut.Save(); // Write file to disk
					}
					
				}
				else
					SetAutoStart(2);
			}
			
			else
			{
				// Takes the parent of the executable's folder. For example,
				// /opt/app/bin/PriteVik.exe gives /opt/app/bin and then /opt/app/, keeping the
				// trailing separator.
				int separatorIndex = System.Windows.Forms.Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				string dir = System.Windows.Forms.Application.ExecutablePath.Substring(0, separatorIndex);
				separatorIndex = dir.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				StartupLocation = dir.Substring(0,separatorIndex + 1);
				
				
				// A file named RMDock2 in that folder marks autostart as on.
				if(System.IO.File.Exists(StartupLocation + "RMDock2"))
					SetAutoStart(1);
				else
					SetAutoStart(2);
			}	
			
			// Autostart setup is finished, so the reset flag is cleared before the radio buttons
			// are restyled.
			bResetControls = false;
			DocUtils.SetRadioStyleNormal(this.radiobutton1);
			DocUtils.SetRadioStyleNormal(this.radiobutton2);
			DocUtils.SetRadioStyleNormal(this.radiobutton3);
			DocUtils.SetRadioStyleNormal(this.radiobutton4);
			DocUtils.SetRadioStyleNormal(this.radiobutton5);
			DocUtils.SetRadioStyleNormal(this.radiobutton6);
			DocUtils.SetRadioStyleNormal(this.radiobutton7);			
			// Hides the in-progress task area.
			this.vboxTaskActive.Visible = false;
			
			// GdkWindow stays null until the widget is realized, so the cursor is reset only after
			// it has been shown.
			if (this.GdkWindow != null) 
				this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
			
			CreateImages();
			
			lblRepair1.Text = Languages.GetString("LblRepair");
			footer1.LabelFooterTitle = Languages.GetString("SettingsTitle");
			lblBackupUserData.Text = Languages.GetString("LblBackupUserData");
			lblDeviceDiagnostics.Text = Languages.GetString("LblDeviceDiagnostics");
			lblReleaseNotes.Text = Languages.GetString("LblViewReleaseNotes");
			lblRestoreUserData.Text = Languages.GetString("LblRestoreUserData");
			lblSendLogs.Text = Languages.GetString("LblSendDeviceLogs");
                        // HD100 devices get the pair-only label and no request text. Other devices
                        // get the pair/unpair label and its request text.
                        if (Program.IsHD100Device)
				lblUnpairHD100.Text = Languages.GetString("LblPairHD100");
                        else
				lblUnpairHD100.Text = Languages.GetString("LblPairUnPair");
			lblDDReq.Text = Languages.GetString("LblDeviceDiagnosticsReq");
			lblVRNReq.Text = Languages.GetString("LblViewReleaseNotesReq");
			lblSendLogsReq.Text = Languages.GetString("LblSendLogsReq");
			lblBackupUserDataReq.Text = Languages.GetString("LblBackupUserDataReq");
			lblRestoreUserDataReq.Text = Languages.GetString("LblRestoreUserDataReq");
                        if (Program.IsHD100Device)
				lblUnpairHD100Req.Text = "";
                        else
				lblUnpairHD100Req.Text = Languages.GetString("LblPairUnPairReq");
			lblStartBackupUserDataDesc.Text = Languages.GetString("LblStartBackupUserDataDesc");
			lblBtnBackupUserDataDesc.Text = Languages.GetString("LblBtnBackupUserDataDesc");
			lblStartRestoreUserDataDesc.Text = Languages.GetString("LblStartRestoreUserDataDesc");
			lblBtnRestoreUserDataDesc.Text = Languages.GetString("LblBtnRestoreUserDataDes");
			lblStartBackupWarning.Text = Languages.GetString("LblStartBackupWarning");
			lblStartRestoreWarning.Text = Languages.GetString("LblStartRestoreWarning");
			lblSharePOIRatings.Text = Languages.GetString("LblSharePOIRatings");
			lblYes.Text = Languages.GetString("SMB9");
			lblNo.Text = Languages.GetString("SMB10");
			lblDefaultHomeScreen.Text = Languages.GetString("LblDefaultHomeScreen");
			lblDockMainMenu.Text = Languages.GetString("LblDockMainMenu");
			lblRMTruckStop.Text = Languages.GetString("LblRMTruckStopSettings");
			
			// Runs after all labels have their text and before their styles are applied.
			ToggleDRALARIASettingsButtons();
			
			DocUtils.SetStyle11(lblLanguage);
			DocUtils.SetStyle11(lblAutostart);
			DocUtils.SetStyle11(lblSurvey);
			DocUtils.SetStyle11(lblSharePOIRatings);
			DocUtils.SetStyle11(lblDefaultHomeScreen);
			DocUtils.SetStyle9(lblRepair1);
			DocUtils.SetStyle9(footer1.LabelFooter);
			DocUtils.SetStyle11(lblBackupUserData);
			DocUtils.SetStyle11(lblDeviceDiagnostics);
			DocUtils.SetStyle11(lblReleaseNotes);
			DocUtils.SetStyle11(lblRestoreUserData);
			DocUtils.SetStyle11(lblSendLogs);
			DocUtils.SetStyle11(lblUnpairHD100);
			DocUtils.SetStyle10(lblDDReq);
			DocUtils.SetStyle10(lblVRNReq);
			DocUtils.SetStyle10(lblSendLogsReq);
			DocUtils.SetStyle10(lblBackupUserDataReq);
			DocUtils.SetStyle10(lblRestoreUserDataReq);
			DocUtils.SetStyle10(lblUnpairHD100Req);
			DocUtils.SetStyle7(lblStartBackupUserDataDesc);
			DocUtils.SetStyle7(lblStartRestoreUserDataDesc);
			DocUtils.SetStyle11(lblBtnBackupUserDataDesc);
			DocUtils.SetStyle11(lblBtnRestoreUserDataDesc);
			DocUtils.SetStyle11(lblProcessingTitle);
			DocUtils.SetStyle11(lblProcessingSubtitle);
			DocUtils.SetStyle12(lblStartBackupWarning);
			DocUtils.SetStyle12(lblStartRestoreWarning);
			DocUtils.SetStyle8(lblFrench);
			DocUtils.SetStyle8(lblEnglish);
			DocUtils.SetStyle8(lblSpanish);
			DocUtils.SetStyle8(lblOn);
			DocUtils.SetStyle8(lblOff);
			DocUtils.SetStyle8(lblSurveyOn);
			DocUtils.SetStyle8(lblSurveyOff);
			DocUtils.SetStyle8(lblYes);
			DocUtils.SetStyle8(lblNo);
			DocUtils.SetStyle8(lblDockMainMenu);
			DocUtils.SetStyle8(lblRMTruckStop);
			
			// Hides the platform and compatible-device sections. A WidthRequest of -1 clears any
			// fixed width so GTK uses the natural size.
			this.hboxAndroidIOS.Visible = false;
			this.vboxCompatibleDevices.Visible = false;
			this.btnCompatibleTNDDevices.CanFocus = false;
			this.btnCompatibleTNDDevices.Label = Languages.GetString("LblCompatibleTNDDevices");
			DocUtils.SetButtonTextStyle4((Gtk.Label)this.btnCompatibleTNDDevices.Child);
			this.alignment78.WidthRequest = -1;
			
			// Sections follow two defaults. Release notes, send logs, backup, restore, autostart
			// and POI ratings are shown and enabled when UIAccessControl is null. When it is set,
			// each section uses its own visible and enable flags.
			this.vboxReleaseNotes.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsReleaseNotesVisible));
			this.vboxReleaseNotes.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsReleaseNotesEnable));

			// Device diagnostics, like pair/unpair, language, default home screen and survey
			// below, is hidden and disabled when UIAccessControl is null. It appears only when
			// that object's flag allows it.
			this.vboxDevDiagnosticsOuter.Visible = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsRepairVisible));
			this.vboxDevDiagnosticsOuter.Sensitive = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsRepairEnable));
			
			this.vboxSendLogsOuter.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsSendLogsVisible));
			this.vboxSendLogsOuter.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsSendLogsEnable));

			this.vboxBackupUserDataOuter.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsBackUpUserDataVisible));
			this.vboxBackupUserDataOuter.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsBackUpUserDataEnable));

			this.vboxRestoreUserDataOuter.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsRestoreVisible));
			this.vboxRestoreUserDataOuter.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsRestoreEnable));

			this.vboxAutostart.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsAutoStartVisible));
			this.vboxAutostart.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsAutoStartEnable));
			this.vboxSharePOIRatings.Visible = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsSharePOIRatingsVisible));
			this.vboxSharePOIRatings.Sensitive = ((Program.UIAccessControl == null) || (Program.UIAccessControl.IsSharePOIRatingsEnable));

			this.vboxUnpairHD100Outer.Visible = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsPairUnPairVisible));
			this.vboxUnpairHD100Outer.Sensitive = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsPairUnPairEnable));

			this.vboxLanguage.Visible = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsLanguageVisible));
			this.vboxLanguage.Sensitive = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsLanguageEnable));
			
			this.vboxDefaultHomeScreen.Visible = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsDefaultHomeScreenVisible));
			this.vboxDefaultHomeScreen.Sensitive = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsDefaultHomeScreenEnable));

			this.vboxSurvey.Visible = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsSettingsSurveyVisible));
			this.vboxSurvey.Sensitive = ((Program.UIAccessControl != null) && (Program.UIAccessControl.IsSettingsSurveyEnable));
		}
	}
}
