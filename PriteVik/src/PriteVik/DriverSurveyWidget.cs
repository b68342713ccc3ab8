/*
 * Presents a driver survey screen with Begin Survey and Opt Out buttons, each swapping among
 * shared active, rollover and down images as the pointer moves over and presses it. Initialize
 * fills the localized texts and styles after Build has created the widgets. Both click handlers
 * first require Program.Online, then record the choice through DocUtils.SetDriverSurveyOpted,
 * clear IsDriverSurveyVisible and go home through the footer. Begin Survey also opens
 * Program.SurveyURL, logs an analytics entry and marks the survey complete.
 */
using System;
using Gtk;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;
using log4net;

namespace PriteVik
{
	[ToolboxItem(true)]
	public partial class DriverSurveyWidget : Bin
	{
		public DriverSurveyWidget ()
		{
			this.Build ();
			Initialize ();
		}
		
	 	public void Initialize()
		{
			footer1.LabelFooterTitle = Languages.GetString("LblDriverSurvey");
			footer1.ResetStatusControls ();
			
			// Turning off focus on click keeps a mouse press from moving keyboard focus onto the
			// button.
			btnBeginSurvey.FocusOnClick = false;
			btnOptOut.FocusOnClick = false;
			
			DocUtils.SetStyle7(lblBeginSurvey);
			DocUtils.SetStyle7(lblOptOut);
			DocUtils.SetStyle17(lblDriverSurvey);
			
			// A fixed width request gives the wrapping message label a line length to wrap at.
			lblDriverSurvey.WidthRequest= 700;
			
			btnBeginSurvey.Image = imgBeginSurveyActive;
			lblBeginSurvey.Text = Languages.GetString("LblBeginSurvey"); 
			btnOptOut.Image = imgOptOutActive;
			lblOptOut.Text = Languages.GetString("LblOptOut");
			
			lblDriverSurvey.Text = Languages.GetString("LblSurveyMessage");
		}
		
		#region Survey Button
		/*Survey common stuffs */
		
		private static Image imgBeginSurveyActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
		/// <summary>
		/// These images are static, so they are loaded once from resources chosen by
		/// Program.LaunchAppType and are shared by every instance of the widget.
		/// </summary>
		private static Image imgBeginSurveyRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_rollover.png", Program.LaunchAppType)));
		private static Image imgBeginSurveyDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_down.png", Program.LaunchAppType)));
		
		private static Image imgOptOutActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
		private static Image imgOptOutRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType)));
		private static Image imgOptOutDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType)));
		
		protected void OnBtnBeginSurveyClicked (object sender, EventArgs e)
		{
			if(!Program.Online)
			{
				DockDialog dlg = new DockDialog(Program.MainWindow);
				dlg.ShowMessageFromKey("LostInternetConnection", DocUtils.MessageBoxButtons.OK);
				return;	
			}
			
			// The opt-in is stored before the browser opens, and it stays stored even when
			// OpenBrowser returns false, since its result is not checked.
			DocUtils.SetDriverSurveyOpted(1);
			
			OpenBrowser(Program.SurveyURL);
			
			DocUtils.UpdateSQLLiteAnalytics(81,0);

			Program.UIAccessControl.IsDriverSurveyVisible = false;

			DocUtils.SetDriverSurveyComplete();

			// Reuses the footer's home button handler to leave this screen, passing on this
			// click's sender and arguments.
			footer1.OnBtnHomeClicked(sender,e);
		}
		protected void OnBtnBeginSurveyEntered (object sender, EventArgs e)
		{
			btnBeginSurvey.Image = imgBeginSurveyRollover;
			
			// Each pointer handler sets State back to Normal after swapping the image, so the
			// button keeps its normal state look and only the image shows hover or press.
			btnBeginSurvey.State = StateType.Normal;
		}
		protected void OnBtnBeginSurveyLeft (object sender, EventArgs e)
		{
			btnBeginSurvey.Image = imgBeginSurveyActive;
			btnBeginSurvey.State = StateType.Normal;	
		}
		protected void OnBtnBeginSurveyPressed (object sender, EventArgs e)
		{
			btnBeginSurvey.Image = imgBeginSurveyDown;
			btnBeginSurvey.State = StateType.Normal;
		}
		protected void OnBtnBeginSurveyReleased (object sender, EventArgs e)
		{
			btnBeginSurvey.Image = imgBeginSurveyActive;
			btnBeginSurvey.State = StateType.Normal;	
		}
		
		protected void OnBtnOptOutClicked (object sender, EventArgs e)
		{
			if(!Program.Online)
			{
				// On this offline path Program.IsAppBusy is cleared before the message is shown;
				// the Begin Survey path leaves it alone.
				Program.IsAppBusy = false;
				DockDialog dlg = new DockDialog(Program.MainWindow);
				dlg.ShowMessageFromKey("LostInternetConnection", DocUtils.MessageBoxButtons.OK);
				return;
			}
			DocUtils.SetDriverSurveyOpted(0);
			
			// Only the hide step checks UIAccessControl for null here; the Begin Survey handler
			// uses it directly.
			if(Program.UIAccessControl != null)
			Program.UIAccessControl.IsDriverSurveyVisible = false;
			
			footer1.OnBtnHomeClicked(sender,e);
		}
		protected void OnBtnOptOutEntered (object sender, EventArgs e)
		{
			btnOptOut.Image = imgOptOutRollover;
			
			btnOptOut.State = StateType.Normal;
		}
		protected void OnBtnOptOutLeft (object sender, EventArgs e)
		{
			btnOptOut.Image = imgOptOutActive;
			
			btnOptOut.State = StateType.Normal;	
		}
		protected void OnBtnOptOutPressed (object sender, EventArgs e)
		{
			btnOptOut.Image = imgOptOutDown;
			
			btnOptOut.State = StateType.Normal;	
		}
		protected void OnBtnOptOutReleased (object sender, EventArgs e)
		{
			btnOptOut.Image = imgOptOutActive;
			
			btnOptOut.State = StateType.Normal;	
		}
		
		/// <summary>
		/// Returns true once Process.Start has been called without throwing, and false when offline
		/// or when starting the process throws, in which case the message is logged as Fatal.
		/// </summary>
		protected bool OpenBrowser( string url)
		{
			bool rslt = false;
			string tempDir = string.Empty;
			
			try
			{
				bool online = Program.Online;
				if(Program.Online)
				{
					// On Windows the URL goes straight to Process.Start; elsewhere the open
					// command runs with UseShellExecute off, and the initializer sets Arguments to
					// the URL alone, replacing the string passed to the constructor.
					if(Program.IsWindows)
					{
						rslt = true;		
						Process proc  = Process.Start(url);
					}
					else
					{
						rslt = true;
						Process proc = Process.Start(new ProcessStartInfo("open","-a '/Applications/Safari.app' -n" ){ UseShellExecute=false,
																			Arguments = url});
					}
						 
				}
				else
				{
					// This offline branch uses a Windows Forms message box instead of the
					// DockDialog shown by the click handlers.
					System.Windows.Forms.MessageBox.Show(Languages.GetString("LostInternetConnection"));
				}
			 	
			}
			catch(Exception ex)
			{
				rslt = false;
				DALDENORLogger.Log(DocUtils.LogPosition.AftepriteVik,(ex.Message!= null)?ex.Message:"browser opening failed.",EventProcessingService.DALDENORLogType.Fatal);
				
			}
			return rslt;
		}
		
		
		#endregion
	}

}
