/*
 * A top-level GTK window base that registers itself with the MainController singleton when
 * constructed. It routes the progress callbacks of DownLoader, Synchronizer and MainController
 * into overridable hooks, which do nothing here. If a HOSTS file sits in the cache folder, it
 * first runs a modal dialog to choose the server. Most status properties read and write static
 * Program state, so every view shares their values. It also checks the current device's manifest
 * for updates and opens URLs in a browser, with separate Windows and non-Windows branches.
 */
using System;
using System.Diagnostics;
using DockLib;
using System.Threading;
using Gtk;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using DockController;
using EventProcessingService = DockLib.EventProcessingService;
namespace PriteVik
{
	public class BaseWindow : Gtk.Window, IMainView
	{

		private RMDevices rMDevices;

		private MainController controller;

        private bool crcCheckDone;

        private DALDENORStatus tndStatus;

        private bool constructionUpdatesChecked;

        private string supportInfo;

        private ApplicationInfo applicationInfo;

		private SetBaseProgressBarMessage progressBarMessage;

        private SetBaseProgressBarTitle progressBarTitle;

        private SetBaseProgressBar progressBar;

        private EnableBaseProgressBar enableProgressBar;
        
        private bool OKPressed = false;

		public BaseWindow() : base(WindowType.Toplevel)
		{
			// Sets the GTK screen font resolution, 96 on Windows and 72 elsewhere, before Stetic
			// builds the widgets.
			if (Program.IsWindows)
				Screen.Resolution = 96d;
			else
				Screen.Resolution = 72d;
			// The controller is assigned before Initialize runs, so the Controller != null check
			// in SetStatusControls passes and MainController gets its progress delegates.
			Controller = MainController.Instance;
			Controller.RegisterView(this);
			Stetic.Gui.Initialize(this);
			Program.Log.Info("Visible is " + Visible);
			Initialize();
		}

		public MainController Controller
		{
			get { return controller; }
			set { controller = value; }
		}

		/// <summary>
		/// These properties keep no state of their own; they forward to static Program fields, so
		/// every window instance sees the same flag.
		/// </summary>
		public bool m_Online
		{
			get { return Program.IsInternetAvailable; }
			set { Program.IsInternetAvailable = value; }
		}

		public bool DeviceUpdatesAvailable
		{
			get { return Program.DeviceUpdatesAvailable; }
			set { Program.DeviceUpdatesAvailable = value; }
		}

		public bool m_BMapDataFileUpdateAvailable
		{
			get { return Program.MapDataFileUpdateAvailable; }
			set { Program.MapDataFileUpdateAvailable = value; }
		}

		public bool m_IsNotSupportedDevice
		{
			get { return Program.IsNotSupportedDevice; }
			set { Program.IsNotSupportedDevice = value; }
		}

		public bool m_UpdateCheckCompleted
		{
			get { return Program.UpdateCheckCompleted; }
			set { Program.UpdateCheckCompleted = value; }
		}

		public bool m_CRCCheckDone
		{
			get { return crcCheckDone; }
			set { crcCheckDone = value; }
		}

		public DALDENORStatus m_TNDStatus
		{
			get { return tndStatus; }
			set { tndStatus = value; }
		}

		public bool m_ConstructionUpdates_CK
		{
			get { return constructionUpdatesChecked; }
			set { constructionUpdatesChecked = value; }
		}

		public string m_StrSupportInfo
		{
			get { return supportInfo; }
			set { supportInfo = value; }
		}

		public ApplicationInfo m_ApplicationInfo
		{
			get { return applicationInfo; }
			set { applicationInfo = value; }
		}

		public RMDevices m_RMDevices
		{
			get { return rMDevices; }
			// The chained assignment stores the value both here and on Controller.Devices, so
			// Controller must already be set.
			set { rMDevices = Controller.Devices = value; }
		}

		public RMDevice GetCurrentDevice()
		{
			// Reads Program.RMDevices, not the rMDevices field behind m_RMDevices, so the two can
			// differ.
			return Program.RMDevices.GetLatestDevice();
		}

		private void Initialize()
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(state => { }));
			Program.Log.Info("\r\n>>>>>>>>>>>>>>>>>>>>>>>>\r\nApplication Startup.\r\n");
			Program.DoSendLogIdentifier();
			// Binding the delegates to virtual methods means a subclass override receives the
			// calls.
			ShowProgressBarMessage = new SetBaseProgressBarMessage(ShowStatusMessage);
			ShowProgressBarTitle = new SetBaseProgressBarTitle(ShowStatusTitle);
			ShowBaseProgressBar = new SetBaseProgressBar(ShowProgressBar);
			ToggleBaseProgressBar = new EnableBaseProgressBar(EnableProgressBar);
			// SetStatusControls is virtual and is called from the base constructor, so a subclass
			// override runs before the subclass constructor body.
			SetStatusControls();
			// Cleared first; it becomes true only when the HOSTS file exists.
			Program.IsHostFileAvailable = false;
			if (File.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "HOSTS"))
			{
				// When auto-started, the window is shown and set to normal state before the host
				// dialog opens.
				if (MainClass.IsAutoStarted())
				{
					Show();
					State = StateType.Normal;
				}
				FormHostSelect hostSelect = new FormHostSelect(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "HOSTS");
				Program.IsHostFileAvailable = true;
				hostSelect.ShowAll();
				// The handler is attached before Run, which blocks until a response arrives; the
				// handler sets OKPressed, and the result is read from that flag rather than from
				// Run's return value.
				hostSelect.Response += new ResponseHandler(On_Host_Response);
				hostSelect.Run();
				if (OKPressed)
				{
					Program.DevelopmentService = hostSelect.DevelopmentService;
					Program.DevelopmentMapService = hostSelect.DevelopmentMapService;
					Program.DevelopmentCSPService = hostSelect.DevelopmentCSPService;
					Program.ServerName = hostSelect.m_ServerName;
				}
				else
				{
					// On Cancel or close, only ServerName is set and the development service
					// settings stay unchanged.
					Program.ServerName = "Production";
				}
				// The dialog's values are copied out before it is destroyed.
				hostSelect.Destroy();
			}
		}

		private void On_Host_Response(object obj, ResponseArgs args)
		{
			// Any response other than Ok just logs the current web server URL.
			if (args.ResponseId == ResponseType.Ok)
			{
				OKPressed = true;
			}
			else
			{
				Program.Log.Info("Using Original URLs  (" + Program.WebServerURL + ")");
			}
		}

		protected void DoCheckForUpdates()
		{
			// Nothing happens while offline, so UpdateCheckCompleted keeps its previous value.
			if (Program.Online)
			{
				try
				{
					bool manifestChecked = false;
					if (!HTTPUtil.Canceled)
						manifestChecked = DoCheckManifests();
					// If HTTPUtil.Canceled is set, the manifest check is skipped and
					// UpdateCheckCompleted becomes false.
					Program.UpdateCheckCompleted = manifestChecked;
				}
				catch (Exception ex)
				{
					// If an exception is thrown, it is logged and UpdateCheckCompleted is not
					// changed.
					Program.Log.Error("Error Checking For Updates: " + DALDENORDockException.GetFullDescription(ex));
				}
			}
		}

		private bool DoCheckManifests()
		{
			// Only Program.CurrentDevice is checked.
			return DoCheckManifest(Program.CurrentDevice);
		}

		private bool DoCheckManifest(RMDevice device)
		{
			try
			{
				// Uses the controller's cached manifest; if none is cached, it asks MainController
				// to fetch one for Program.CurrentDevice.
				Manifest manifest = Controller.Manifest;
				if (manifest == null)
				{
					DocUtils.ControllerStatus status = MainController.Instance.GetManifest(Program.CurrentDevice);
					if (status == DocUtils.ControllerStatus.Success)
					{
						manifest = MainController.Instance.Manifest;
					}
				}
				// Returns false when no manifest could be obtained, and DeviceUpdatesAvailable is
				// left as it was.
				if (manifest == null)
					return false;
				// Updates are flagged when the device has no manifest, its manifest differs, or it
				// needs a download. For example, a matching manifest with NeedsDownload false sets
				// the flag to false. The method returns true in all three cases.
				if (device.Manifest == null || !device.Manifest.IsSame(manifest))
				{
					Program.DeviceUpdatesAvailable = true;
				}
				else if (device.NeedsDownload)
				{
					Program.DeviceUpdatesAvailable = true;
				}
				else
				{
					Program.DeviceUpdatesAvailable = false;
				}
				return true;
			}
			catch (Exception ex)
			{
				Program.Log.Error("Error Checking Manifest for Device " + device.DeviceID + ":" + DALDENORDockException.GetFullDescription(ex));
				return false;
			}
		}

		protected virtual void SetStatusControls()
		{
			// These are static slots, so the window constructed last receives the progress
			// callbacks.
			DownLoader.DisplayProgressMessage = new SetBaseProgressBarMessage(ShowStatusMessage);
			DownLoader.DisplayProgressTitle = new SetBaseProgressBarTitle(ShowStatusTitle);
			DownLoader.DisplayProgress = new SetBaseProgressBar(ShowProgressBar);
			DownLoader.DisplayProgressBar = new EnableBaseProgressBar(EnableProgressBar);
			Synchronizer.DisplayProgressMessage = new SetBaseProgressBarMessage(ShowStatusMessage);
			Synchronizer.DisplayProgressTitle = new SetBaseProgressBarTitle(ShowStatusTitle);
			Synchronizer.DisplayProgress = new SetBaseProgressBar(ShowProgressBar);
			Synchronizer.DisplayProgressBar = new EnableBaseProgressBar(EnableProgressBar);
			// MainController is given only the message, title and progress delegates, not the
			// show/hide delegate.
			if (Controller != null)
			{
				MainController.DisplayProgressMessage = new SetBaseProgressBarMessage(ShowStatusMessage);
				MainController.DisplayProgressTitle = new SetBaseProgressBarTitle(ShowStatusTitle);
				MainController.DisplayProgress = new SetBaseProgressBar(ShowProgressBar);
			}
		}

		/// <summary>
		/// Progress and status hooks that subclasses override; here they discard their input.
		/// </summary>
		protected virtual void EnableProgressBar(bool show)
		{
		}

		protected virtual void ShowStatusMessage(string title, string message)
		{
		}

		protected virtual void ShowStatusTitle(string text)
		{
		}

		protected virtual void ShowProgressBar(double value)
		{
		}

		/// <summary>
		/// Ignores its argument.
		/// </summary>
		public void InitializeController(IMainController controler)
		{
		}

		public virtual void ModelEventUpdateDevice()
		{
		}

		/// <summary>
		/// Default model-event responses return ControllerStatus.None until a subclass overrides
		/// them.
		/// </summary>
		public virtual DocUtils.ControllerStatus ModelEventUpdateTNDStatus()
		{
			return DocUtils.ControllerStatus.None;
		}

		public virtual DocUtils.ControllerStatus ModelEventUpdateApplication()
		{
			return DocUtils.ControllerStatus.None;
		}

		public virtual DocUtils.ControllerStatus ModelEventShowTNDDockUpdate()
		{
			return DocUtils.ControllerStatus.None;
		}

		public virtual DocUtils.ControllerStatus ModelEventShowDeviceLetter(string strPath)
		{
			return DocUtils.ControllerStatus.None;
		}

		/// <summary>
		/// Handlers for external process events that only log.
		/// </summary>
		protected virtual void HandleUnixProcessExited(object sender, EventArgs e)
		{
			Program.Log.Info("HandleUnixProcessExited");
		}

		protected virtual void UnixProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			Program.Log.Info("UnixProcess_ErrorDataReceived");
		}

		protected virtual void UnixProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			Program.Log.Info("UnixProcess_OutputDataReceived");
		}

		public List<CMapDownloadFileInfo> GetServerMapDataFileList()
		{
			return Program.ServerMapDataFileList;
		}

		/// <summary>
		/// Builds a dotted resource name, for example "logo.png" becomes
		/// "PriteVik.Images.TND.logo.png".
		/// </summary>
		protected string GetImageResourcePath(string imageName)
		{
			// A null name yields just the prefix "PriteVik.Images.TND.".
			return "PriteVik.Images.TND." + (imageName ?? "");
		}

		protected string GetImagePath(string imageName)
		{
			// Resolves Images/TND/imageName under the application's base directory using the
			// platform's separator.
			return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images" + System.IO.Path.DirectorySeparatorChar + "TND" + System.IO.Path.DirectorySeparatorChar + imageName);
		}

		protected string GetIconPath(string imageName)
		{
			return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Icons" + System.IO.Path.DirectorySeparatorChar + "TND" + System.IO.Path.DirectorySeparatorChar + imageName);
		}

		public SetBaseProgressBarMessage ShowProgressBarMessage
		{
			get { return progressBarMessage; }
			set { progressBarMessage = value; }
		}

		public SetBaseProgressBarTitle ShowProgressBarTitle
		{
			get { return progressBarTitle; }
			set { progressBarTitle = value; }
		}

		public SetBaseProgressBar ShowBaseProgressBar
		{
			get { return progressBar; }
			set { progressBar = value; }
		}

		public EnableBaseProgressBar ToggleBaseProgressBar
		{
			get { return enableProgressBar; }
			set { enableProgressBar = value; }
		}

		public virtual void ModelEventRedirectToHome()
		{
		}

		public virtual void ModelEventUpdateHeader()
		{
		}

		private static string QuoteArgument(string value)
		{
			// Wraps the value in double quotes and turns each embedded quote into %22, so a"b
			// becomes "a%22b". A null value stays null.
			if (value == null)
				return null;
			return "\"" + value.Replace("\"", "%22") + "\"";
		}

		protected bool OpenBrowser(string url)
		{
			bool opened = false;
			try
			{
				bool wasOnline = Program.Online;
				if (Program.Online)
				{
					if (Program.IsWindows)
					{
						// opened is set before Process.Start so that a throw is caught below and
						// resets it to false.
						opened = true;
						// On Windows, Process.Start with a URL uses the shell to open it in the
						// default handler.
						Process.Start(url);
					}
					else
					{
						opened = true;
						ProcessStartInfo startInfo = new ProcessStartInfo("open", "-a '/Applications/Safari.app' -n");
						startInfo.UseShellExecute = false;
						// Arguments replaces the arguments given to the constructor, so only the
						// quoted URL is passed to open.
						startInfo.Arguments = QuoteArgument(url);
						Process.Start(startInfo);
					}
				}
				else
				{
					// When offline, no browser starts; a localized Windows Forms message box is
					// shown instead.
					System.Windows.Forms.MessageBox.Show(Languages.GetString("LostInternetConnection"));
				}
				// Program.Online is read again, and if connectivity changed during the attempt the
				// matching Online or Offline form is shown.
				if (wasOnline != Program.Online)
				{
					MainClass.ShowForm(Program.Online ? DocUtils.ShowFormEvent.Online : DocUtils.ShowFormEvent.Offline);
				}
			}
			catch (Exception ex)
			{
				opened = false;
				DALDENORLogger.Log(DocUtils.LogPosition.Application, ex.Message ?? "browser opening failed.", EventProcessingService.DALDENORLogType.Error);
			}
			return opened;
		}

		protected bool OpenBrowserandWait(string url)
		{
			bool opened = false;
			Process process = null;
			try
			{
				bool wasOnline = Program.Online;
				if (Program.Online)
				{
					if (Program.IsWindows)
					{
						opened = true;
						process = Process.Start(url);
					}
					else
					{
						opened = true;
						ProcessStartInfo startInfo = new ProcessStartInfo();
						startInfo.FileName = "open";
						startInfo.UseShellExecute = false;
						// open's -W flag makes the open process wait until the application exits,
						// so WaitForExit below blocks until then.
						startInfo.Arguments = "/Applications/Safari.app -W " + QuoteArgument(url);
						process = Process.Start(startInfo);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(Languages.GetString("LostInternetConnection"));
				}
				if (wasOnline != Program.Online)
				{
					MainClass.ShowForm(Program.Online ? DocUtils.ShowFormEvent.Online : DocUtils.ShowFormEvent.Offline);
				}
			}
			catch (Exception ex)
			{
				opened = false;
				DALDENORLogger.Log(DocUtils.LogPosition.Application, ex.Message ?? "browser opening failed.", EventProcessingService.DALDENORLogType.Error);
			}
			// The wait runs outside the try and only when still online and a process was returned;
			// Process.Start can return null on Windows when no new process starts. It blocks the
			// calling thread.
			if (Program.Online && process != null)
				process.WaitForExit();
			return opened;
		}

		private string GetDefaultBrowser()
		{
			string browser = string.Empty;
			RegistryKey key = null;
			try
			{
				try
				{
					RegistryKey classesRoot = Registry.ClassesRoot;
					key = classesRoot.OpenSubKey("HTTP\\shell\\open\\command", false);
					// Reads the default value of HKCR\HTTP\shell\open\command, lowercased, with
					// quotes removed.
					browser = key.GetValue(null).ToString().ToLower().Replace("\"", "");
					if (!browser.EndsWith("exe"))
					{
						// Cuts anything after the last ".exe", for example c:\b\x.exe -- %1
						// becomes c:\b\x.exe.
						browser = browser.Substring(0, browser.LastIndexOf(".exe") + 4);
					}
				}
				catch (Exception ex)
				{
					Program.Log.Error("GetDefaultBrowser: Exception occurred: " + ex.Message + " Source: " + ex.Source + " Inner Exception: " + ex.InnerException + " " + DALDENORDockException.GetFullDescription(ex));
					DALDENORLogger.Log(DocUtils.LogPosition.Application, ex.Message ?? "Default browser is none.", EventProcessingService.DALDENORLogType.Error);
					// A missing key makes key null, and the resulting exception is logged; the
					// method then returns null.
					browser = null;
				}
			}
			finally
			{
				// The finally block closes the key whether or not the read succeeded.
				if (key != null)
				{
					key.Close();
				}
			}
			return browser;
		}
	}
}
