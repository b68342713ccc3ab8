using System;
using System.Threading;
using System.ComponentModel;
using Gtk;
using DockLib;
using DockController;

namespace PriteVik
{
	/// <summary>
	/// Lifetime maps screen: after the speed test it checks the purchased maps against the device,
	/// downloads what differs into the cache and installs it on the device (or its card), with
	/// progress and cancel. The worker changes only shared state; the labels are redrawn through
	/// ThreadNotify and Gtk.Application.Invoke on the GTK main loop.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class LifetimeMapsWidget : Gtk.Bin
	{
		private Gtk.VBox vbox2;
		private Footer footer1;
		private Gtk.Alignment alignment1;
		private Gtk.Label lblMessage1;
		private Gtk.Label lblMessage2;
		private Gtk.Label lblMessage3;
		private Gtk.Image Thinking;
		private Gtk.ProgressBar progressbar;
		private Gtk.HBox hbox1;
		private Gtk.VBox vboxCancel;
		private Gtk.Button btnCancel;
		private Gtk.Label lblCancel;
		private Gtk.Alignment alignment2;

		public DockController.MainController Controller = DockController.MainController.Instance;

		private static ThreadNotify threadNotifyMapUpdate;
		private Thread m_MapUpdateThread;
		/// <summary>
		/// True while the worker runs; the progress handler ignores events raised by other screens.
		/// </summary>
		private bool bMapUpdateRunning = false;
		private bool bCancel = false;
		private bool bGetManifest = false;

		static Gtk.Image imgCancelActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
		static Gtk.Image imgCancelDown = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType)));
		static Gtk.Image imgCancelRollover = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType)));

		public LifetimeMapsWidget ()
		{
			this.Build ();
			// Program.OnMapProgressChanged passes map progress on through this event.
			Program.IntegrityProgressChanged += new ProgressChangedEventHandler (OnProgressChanged);
			ResetStatusControls ();
		}

		/// <summary>
		/// Shows why nothing runs: no map updates for this device, or no device connected.
		/// </summary>
		public void ResetStatusControls ()
		{
			footer1.LabelFooterTitle = Languages.GetString ("LblLifetimeMaps");
			footer1.ResetStatusControls ();
			footer1.GoHomeButton.Sensitive = true;
			btnCancel.FocusOnClick = false;
			btnCancel.Image = imgCancelActive;
			lblCancel.Text = Languages.GetString ("LblCancel");
			DocUtils.SetStyle11 (lblMessage1);
			DocUtils.SetStyle11 (lblMessage2);
			DocUtils.SetStyle7 (lblMessage3);
			DocUtils.SetStyle11 (lblCancel);

			if (!Program.LifeTimeMapsAvailable)
				lblMessage1.Text = Languages.GetString ("LblNoMapUpdateAvailableHeader");
			else if (!Program.IsDeviceConnected)
				lblMessage1.Text = Languages.GetString ("DeviceMustBeConnected");
			else
				lblMessage1.Text = "";
			lblMessage2.Text = "";
			lblMessage3.Text = "";
			Thinking.Visible = false;
			progressbar.Visible = false;
			vboxCancel.Visible = false;
		}

		/// <summary>
		/// Shown while MainWindow fetches the purchased manifest and measures the download speed.
		/// </summary>
		public void StartThinking ()
		{
			ResetStatusControls ();
			lblMessage1.Text = Languages.GetString ("Computing");
			Thinking.PixbufAnimation = new Gtk.Image (Gdk.PixbufAnimation.LoadFromResource (DocUtils.GetImageResourcePath ("thinking_animation.gif", Program.LaunchAppType))).PixbufAnimation;
			Thinking.Visible = true;
		}

		/// <summary>
		/// Runs on the GTK thread once the purchased manifest is known: shows the estimated download
		/// time for totalfilesize bytes and starts the check, download and install.
		/// </summary>
		public void StartBegin (long totalfilesize)
		{
			TimeSpan ts = TimeSpan.FromSeconds ((double)(totalfilesize / (Program.DownloadBPS <= 0 ? 1 : Program.DownloadBPS)));
			string timeFormat = "{0:D2} " + Languages.GetString ("LblHours") + " {1:D2} " + Languages.GetString ("LblMinutes") + " {2:D2} " + Languages.GetString ("LblSeconds");
			StartMapUpdate (false);
			lblMessage2.Text = Languages.GetString ("DownloadTime") + "   " + string.Format (timeFormat, (int)ts.TotalHours, ts.Minutes, ts.Seconds);
		}

		/// <summary>
		/// The Xite path skips the speed test: the worker fetches the purchased manifest itself.
		/// </summary>
		public void XiteMapUpdate ()
		{
			StartThinking ();
			StartMapUpdate (true);
		}

		private void StartMapUpdate (bool getManifest)
		{
			if (bMapUpdateRunning)
				return;
			bGetManifest = getManifest;
			bCancel = false;
			bMapUpdateRunning = true;
			Program.IsAppBusy = true;
			Program.InitialLTMOnlineStatus = Program.Online;
			footer1.GoHomeButton.Sensitive = false;
			MainClass.EnableRegistrationButton (false);
			progressbar.Fraction = 0;
			progressbar.Visible = true;
			vboxCancel.Visible = true;
			btnCancel.Sensitive = true;

			threadNotifyMapUpdate = new ThreadNotify (new ReadyEvent (UpdateMapGUI));
			m_MapUpdateThread = new Thread (new ThreadStart (DoMapUpdate)) { IsBackground = true };
			m_MapUpdateThread.Start ();
		}

		/// <summary>
		/// Worker thread: check and download into the cache, then install what was downloaded.
		/// </summary>
		private void DoMapUpdate ()
		{
			try
			{
				if (Program.CurrentDevice.IsProductionA3Unit () && string.IsNullOrEmpty (Program.CurrentDevice.SDDriveLetter))
				{
					MainClass.DetectDevice (true);
					Controller.DoDeviceRegistration ();
					Controller.DoAuthentication ();
				}
				if (bGetManifest)
					Controller.GetPurchasedManifest (Program.CurrentDevice);
				if (bCancel)
					return;

				Controller.DoCheckMapDownloadIntegrity (Program.CurrentDevice, threadNotifyMapUpdate);
				if (!bCancel && (Program.MapDataDownloadUpdater != null) && Program.MapDataDownloadUpdater.HasUpdates)
					Controller.DoMapInstall (Program.CurrentDevice, threadNotifyMapUpdate);
			}
			catch (Exception ex)
			{
				Program.Log.Error ("DoMapUpdate failed with exception : " + ex.Message);
				Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.MapMediaCheckCompleteWithErrors;
			}
			finally
			{
				bMapUpdateRunning = false;
				Program.IsAppBusy = false;
				threadNotifyMapUpdate.WakeupMain ();
			}
		}

		/// <summary>
		/// Runs on the GTK thread after each step of the worker and once more when it ends.
		/// </summary>
		private void UpdateMapGUI ()
		{
			DocUtils.WorkflowStatus status = Program.CurrentWorkFlowStatus;
			if (bMapUpdateRunning)
			{
				switch (status)
				{
				case DocUtils.WorkflowStatus.MapMediaCheck:
				case DocUtils.WorkflowStatus.MapMediaCheckInProgress:
					Thinking.Visible = false;
					lblMessage1.Text = Languages.GetString ("ValidateFiles");
					break;
				case DocUtils.WorkflowStatus.MapMediaCheckComplete:
					lblMessage1.Text = Languages.GetString ("DownloadingUpdate");
					break;
				case DocUtils.WorkflowStatus.MapDownloadComplete:
					lblMessage1.Text = Languages.GetString ("DownloadComplete");
					break;
				case DocUtils.WorkflowStatus.MapMediaInstallInProgress:
					lblMessage1.Text = Languages.GetString ("InstallingUpdate");
					lblMessage2.Text = Languages.GetString ("DoNotDisconnectDevice");
					progressbar.Fraction = 0;
					break;
				}
				return;
			}

			ResetStatusControls ();
			MainClass.EnableRegistrationButton (true);
			// A cancelled copy ends as a failed transfer; the user asked to cancel, so say so.
			if (bCancel)
				status = DocUtils.WorkflowStatus.UserCancelled;
			switch (status)
			{
			case DocUtils.WorkflowStatus.UserCancelled:
				lblMessage1.Text = Languages.GetString ("UpdateMessageCancel");
				break;
			case DocUtils.WorkflowStatus.MapUpgradeNotAvailable:
				lblMessage1.Text = Languages.GetString ("DeviceIsUptoDate");
				break;
			case DocUtils.WorkflowStatus.MapLowOnSpace:
				lblMessage1.Text = Languages.GetString ("InsufficientSpace");
				break;
			case DocUtils.WorkflowStatus.MapMediaCheckCompleteWithErrors:
			case DocUtils.WorkflowStatus.MapMediaDownloadCompleteWithErrors:
				lblMessage1.Text = Languages.GetString ("UpdateMessageDownloadFailed");
				break;
			case DocUtils.WorkflowStatus.MapMediaInstallCompleteWithErrors:
				lblMessage1.Text = Languages.GetString ("InstallFailed");
				break;
			default:
				lblMessage1.Text = Languages.GetString ("InstallComplete");
				break;
			}
		}

		/// <summary>
		/// Raised on the checking, download or copy thread. A cancel is handed back through the
		/// event args; labels change on the GTK thread.
		/// </summary>
		public void OnProgressChanged (object o, ProgressChangedEventArgs args)
		{
			if (!bMapUpdateRunning)
				return;
			if (bCancel)
			{
				CancelableProgressChangedEvent cpce = args as CancelableProgressChangedEvent;
				if (cpce != null)
					cpce.Cancel = true;
				return;
			}
			ProgressStatus progStatus = args.UserState as ProgressStatus;
			Gtk.Application.Invoke (delegate
			{
				progressbar.Fraction = Math.Min (1d, Math.Max (0d, args.ProgressPercentage / 100d));
				if (progStatus != null)
					lblMessage3.Text = progStatus.CurrentFile + "   " + progStatus.CurrentFileNumber + " " + Languages.GetString ("TNDDock147") + " " + progStatus.OfTotalFiles;
			});
		}

		protected void OnBtnCancelClicked (object sender, EventArgs e)
		{
			bCancel = true;
			Program.CurrentWorkFlowStatus = DocUtils.WorkflowStatus.UserCancelled;
			btnCancel.Sensitive = false;
			lblMessage1.Text = Languages.GetString ("PrepareCancel");
		}

		protected void OnBtnCancelEntered (object sender, EventArgs e)
		{
			btnCancel.Image = imgCancelRollover;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelLeft (object sender, EventArgs e)
		{
			btnCancel.Image = imgCancelActive;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelPressed (object sender, EventArgs e)
		{
			btnCancel.Image = imgCancelDown;
			btnCancel.State = StateType.Normal;
		}

		/// <summary>
		/// vbox2 holds the footer, a spacer, the three message lines, the thinking animation, the
		/// progress bar, the Cancel button and a bottom spacer.
		/// </summary>
		protected virtual void Build ()
		{
			Stetic.Gui.Initialize (this);
			Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.LifetimeMapsWidget";

			this.vbox2 = new Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 10;
			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox2.PackStart (this.footer1, false, false, 0);
			this.alignment1 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment1.Name = "alignment1";
			this.vbox2.PackStart (this.alignment1, true, true, 0);

			this.lblMessage1 = new Gtk.Label ();
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Wrap = true;
			this.vbox2.PackStart (this.lblMessage1, false, false, 0);
			this.lblMessage2 = new Gtk.Label ();
			this.lblMessage2.Name = "lblMessage2";
			this.vbox2.PackStart (this.lblMessage2, false, false, 0);
			this.lblMessage3 = new Gtk.Label ();
			this.lblMessage3.Name = "lblMessage3";
			this.vbox2.PackStart (this.lblMessage3, false, false, 0);
			this.Thinking = new Gtk.Image ();
			this.Thinking.Name = "Thinking";
			this.vbox2.PackStart (this.Thinking, false, false, 0);
			this.progressbar = new Gtk.ProgressBar ();
			this.progressbar.Name = "progressbar";
			this.progressbar.WidthRequest = 500;
			this.vbox2.PackStart (this.progressbar, false, false, 0);

			this.hbox1 = new Gtk.HBox ();
			this.hbox1.Name = "hbox1";
			this.vboxCancel = new Gtk.VBox ();
			this.vboxCancel.Name = "vboxCancel";
			this.vboxCancel.Spacing = 6;
			this.btnCancel = new Gtk.Button ();
			this.btnCancel.CanFocus = true;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Relief = Gtk.ReliefStyle.None;
			this.vboxCancel.PackStart (this.btnCancel, false, false, 0);
			this.lblCancel = new Gtk.Label ();
			this.lblCancel.Name = "lblCancel";
			this.vboxCancel.PackStart (this.lblCancel, false, false, 0);
			this.hbox1.PackStart (this.vboxCancel, true, false, 0);
			this.vbox2.PackStart (this.hbox1, false, false, 0);
			this.alignment2 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment2.Name = "alignment2";
			this.vbox2.PackStart (this.alignment2, true, true, 0);

			this.Add (this.vbox2);
			if (this.Child != null)
				this.Child.ShowAll ();
			this.Hide ();

			this.btnCancel.Clicked += new System.EventHandler (this.OnBtnCancelClicked);
			this.btnCancel.Entered += new System.EventHandler (this.OnBtnCancelEntered);
			this.btnCancel.Left += new System.EventHandler (this.OnBtnCancelLeft);
			this.btnCancel.Pressed += new System.EventHandler (this.OnBtnCancelPressed);
			this.btnCancel.Released += new System.EventHandler (this.OnBtnCancelLeft);
		}
	}
}
