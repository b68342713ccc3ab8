/*
 * Drives several main-window flows: the dock-update check after choosing traffic or pairing,
 * pairing a device through DocUtils, a rotating banner strip downloaded from the event service,
 * and buttons that open web pages while logging an analytics event. The banner code shares
 * BannerList, BannerCount, BannerPosition, BannerTimerID, RefreshBanner and CurrentURL. GetBanners
 * fills the list only when RefreshBanner is set and then calls LoadBanner for the current
 * position. LoadBanner schedules ReloadBanner, which advances the position and calls GetBanners
 * again. The update flows start SetTransferFileSize on a background thread once btnUpdate2 is
 * still enabled.
 */
using System;
using System.IO;
using System.Threading;
using System.Media;
using System.Data;
using System.Windows.Forms;
using Mono.Unix;
using Gtk;
using Gdk;

using DockLib;
using static DockLib.DocUtils;
using PriteVik;
using PriteVik.Properties;
using DockController;


namespace PriteVik
{
public partial class MainWindow : BaseWindow
{
	/// <summary>
	/// With DownloadUpdate true, picks one route in order: unlocked lifetime maps on screen get a
	/// message and ResetLifetimeMaps; no dock update required returns to the menu; otherwise the
	/// manifest and update status decide whether the update page, a disabled update button or a "no
	/// updates" message appears.
	/// </summary>
	public void ResetTraffic(bool DownloadUpdate)
	{

		// Without a download, this only shows the traffic page and sets the license type to Traffic.
		if (!DownloadUpdate)
		{
			ProcessHideShow(DRALARIAClickItem.TrafficHome);

			Program.LicenseType = LicenseType.Traffic;
			unlockmapswidget.ResetStatusControls();
			headerMainWindow.SetTrafficButtonSensitive(false);
		}

		else{

		// All four checks must hold; if any fails the method falls through to the dock-update
		// test.
		if(vboxLifetimeMaps.Visible && Program.LifeTimeMapsAvailable && !Program.LifeTimeMapsLocked && !Program.IsMapVersion35)
		{
			MessageBox.Show(Languages.GetString("LblDockUpdateMessage"));
			ResetLifetimeMaps();
		}

		else if(!Program.UIAccessControl.IsDockUpdateRequired)
		{
			//UI Device Update is not required, but we're loking at Traffic menu
			ProcessHideShow(DRALARIAClickItem.MenuHome);
		}

		else
		{
			//First check for a Manifest
			ControllerStatus ControllerStatus = Controller.GetManifest(Program.CurrentDevice);
			// A pairing error skips the update-status query and goes straight to the update page.
			if (ControllerStatus == ControllerStatus.PAIRING_ERROR)
				ProcessHideShow(DRALARIAClickItem.UpdateHomePage);
			
			else {
				DockLib.DocUtils.UpdateStatus UpdateStatus;
                UpdateStatus = Controller.GetUpdateStatus();
				if(UpdateStatus == DockLib.DocUtils.UpdateStatus.AVAILABLE)
				{
				  	if (Program.IsDeviceConnected) {
						ProcessHideShow(DRALARIAClickItem.UpdateHomePage);
					
					}
					else
					{
						// Without a connected device the update stays visible but disabled, and
						// the labels say a device is needed to install it.
						btnUpdate2.Image = imgUpdateReady;
						btnUpdate2.Sensitive = false;
						
						lblUpdate2.Text = Languages.GetString("InstallUpdate");
						lblUpdateInfo.Text = Languages.GetString("DeviceNeededToInstallUpdate");
					}
				}
				else
				{
					MessageBox.Show("No updates available at this time.");
                    // Clears both the controller status and Program.DeviceUpdatesAvailable, which
                    // UpdateForPairedDevice also checks, so neither reports a pending update
                    // afterwards.
                    Controller.UpdateStatus = DockLib.DocUtils.UpdateStatus.NONE;
					Program.DeviceUpdatesAvailable = false;
					btnUpdate2.Sensitive = false;
				}
			}
			// btnUpdate2.Sensitive acts as the go-ahead. In the connected-device path it is not
			// changed above, so its earlier state decides whether the size calculation starts.
			if (btnUpdate2.Sensitive) {
				MessageBox.Show(Languages.GetString("LblDockUpdateMessage"));
				// IsBackground keeps this thread from holding the process open at exit. Each call
				// replaces the m_TransferThread reference with a new thread.
				m_TransferThread = new Thread(new ThreadStart(SetTransferFileSize)){ IsBackground = true };
				m_TransferThread.Start();
			}
			else
			{
				ProcessHideShow(DRALARIAClickItem.MenuHome);
			}
		}
		}
	}
	
	/// <summary>
	/// Returns true when it took over routing, either through lifetime maps or the update flow, and
	/// false otherwise. Both true paths set Program.DoingHD100Updates.
	/// </summary>
	public bool UpdateForPairedDevice(bool IsHD100Device, bool IsUnPairing)
	{
		bool RedirectToTraffic = false;
		DockLib.DocUtils.UpdateStatus UpdateStatusFromController;
		UpdateStatusFromController = Controller.GetUpdateStatus();
		
		string LabelDockUpdate = "";
			if (IsUnPairing) LabelDockUpdate = Languages.GetString("LblDockUpdateUnPairedMessage");
			else LabelDockUpdate = Languages.GetString("LblDockUpdatePairedMessage");
			if (!String.IsNullOrEmpty(Program.DeviceModelNumber))
				LabelDockUpdate = LabelDockUpdate.Replace("720", Program.DeviceModelNumber);
			
		// Same lifetime-maps test as ResetTraffic, but here the pairing page and then the menu are
		// shown before the maps are reset.
		if (vboxLifetimeMaps.Visible && Program.LifeTimeMapsAvailable && !Program.LifeTimeMapsLocked && !Program.IsMapVersion35)
		{
			ProcessHideShow(DRALARIAClickItem.PairingHomePage);
			ProcessHideShow(DRALARIAClickItem.MenuHome);			
			ResetLifetimeMaps();
			RedirectToTraffic = true;
			Program.DoingHD100Updates = true;
		}
		
		else if(Program.DeviceUpdatesAvailable || UpdateStatusFromController == DockLib.DocUtils.UpdateStatus.AVAILABLE)
		{
			
			// Reached when either the cached Program flag or the controller's fresh status reports
			// an update.
			Program.DoingHD100Updates = true;
			
			ProcessHideShow(DRALARIAClickItem.PairingHomePage);
			
			if (IsHD100Device)
			{
				// UpdatingHD100Device is set only for HD100 devices and is not cleared anywhere in
				// this file.
				Program.UpdatingHD100Device = true;
			}
			RedirectToTraffic = true;
			
			ProcessHideShow(DRALARIAClickItem.MenuHome);
			//First check for a Manifest
			ControllerStatus ControllerStatus = Controller.GetManifest(Program.CurrentDevice);
			// On a pairing error the menu is shown first and the update page replaces it.
			if (ControllerStatus == ControllerStatus.PAIRING_ERROR) {
				ProcessHideShow(DRALARIAClickItem.MenuHome);
				ProcessHideShow(DRALARIAClickItem.UpdateHomePage);
			}
			else {
				DockLib.DocUtils.UpdateStatus UpdateStatus;
				UpdateStatus = Controller.GetUpdateStatus();
				if(UpdateStatus == DockLib.DocUtils.UpdateStatus.AVAILABLE)
				{
					if (Program.IsDeviceConnected) {
						ProcessHideShow(DRALARIAClickItem.MenuHome);
						ProcessHideShow(DRALARIAClickItem.UpdateHomePage);
					}
					else
					{
						ProcessHideShow(DRALARIAClickItem.MenuHome);
						btnUpdate2.Image = imgUpdateReady;
						btnUpdate2.Sensitive = false;
						
						lblUpdate2.Text = Languages.GetString("InstallUpdate");
						lblUpdateInfo.Text = Languages.GetString("DeviceNeededToInstallUpdate");
					}
				}
				else
				{
					ProcessHideShow(DRALARIAClickItem.MenuHome);
					MessageBox.Show("No updates available at this time.");
                    Controller.UpdateStatus = DockLib.DocUtils.UpdateStatus.NONE;					
					Program.DeviceUpdatesAvailable = false;
					btnUpdate2.Sensitive = false;
				}
			}
			// Unlike ResetTraffic, no message is shown before the transfer size is computed.
			if (btnUpdate2.Sensitive) {
				m_TransferThread = new Thread(new ThreadStart(SetTransferFileSize)){ IsBackground = true };
				m_TransferThread.Start();
			}
		}
		else if (IsHD100Device) //if you're unpairing a Pcoket Nav Device and no updates are avaialble, return to pair page
			ProcessHideShow(DRALARIAClickItem.PairingHomePage);
		
		return RedirectToTraffic;
	}
	
	/// <summary>
	/// Pairs using the serial number stored in the SQLite setting "PairingSerialNumber". Return
	/// code 3 cancels: the busy and activation flags and both serial numbers are cleared and the
	/// app returns home. Any other code continues to the pairing-success page. Code 0 also clears
	/// PairingHD100 first.
	/// </summary>
	public void PairTNDProcess()
	{
    	toolswidget1.PairingHD100 = true;
        Program.AlreadyRegisteredHD100SerialNumber = DocUtils.GetSQLLiteSettingValue(null, "PairingSerialNumber");
		Program.IsAppBusy = true;
		
        int returncode = 1;

        Program.IsAppBusy = true;
		returncode = DocUtils.PairTNDDevice(Program.AlreadyRegisteredHD100SerialNumber, this); 
		
		if (returncode == 0)
		{
            toolswidget1.PairingHD100 = false;
		}
        if (returncode == 3)
        {
		    Program.ActivatingHD100 = false;
		    Program.IsAppBusy = false;

			toolswidget1.PairingHD100 = false;

            Program.AlreadyRegisteredHD100SerialNumber = "";
			Program.PairedSerialNumber = "";
			MainController.Instance.RedirectToHome();		//This will force tit to the Main Menu
		}
			
		else{
		// Only while activating a non-HD100 device with a non-English language. English is then
		// written to Languages, the app settings and the SQLite "Language" setting, so all three
		// agree.
		if(!Program.IsHD100Device && Program.ActivatingHD100 && Languages.GetLanguage() != Program.English)
		{
			int iCLanguage = Program.English;
			Languages.SetLanguage(iCLanguage);
			PriteVik.Properties.Settings.Default.Language = iCLanguage;
			PriteVik.Properties.Settings.Default.Save();
			DocUtils.UpdateSQLLiteSetting("Language", PriteVik.Properties.Settings.Default.Language.ToString(), null, DocUtils.SettingTypeMasterID.XML);
		}
		Program.IsAppBusy = false;
		
		// Runs once; IsSetExpirationAlreadyDone blocks later passes.
		if (!Program.IsHD100Device && !String.IsNullOrEmpty(Program.PairedSerialNumber) && !Program.IsSetExpirationAlreadyDone)
		{//means a HDSC (non-pnd) just paired
			if (Program.UIAccessControl != null)
				Program.HD100FleetExpirationDate = Program.UIAccessControl.HD100FleetExpirationDate;
			String ExpDateString = MainController.Instance.GetHD100ExpirationDate();
			// The string is read as fixed-width digits: characters 0–1 give the month, 2–3 the day
			// and 4–7 the year. A shorter string throws from Substring, and non-digits throw from
			// Convert.ToInt32, with no catch here.
			int iMonth = Convert.ToInt32(ExpDateString.Substring(0, 2));
			int iDay = Convert.ToInt32(ExpDateString.Substring(2, 2));
			int iYear  = Convert.ToInt32(ExpDateString.Substring(4,4));
			DateTime tempDate = new DateTime(iYear,iMonth,iDay);
			// The parsed date has a midnight time, so the fleet flag is set only on an exact
			// DateTime match with the stored fleet expiration.
			if (tempDate == Program.HD100FleetExpirationDate)
			{
				Program.IsHD100FleetUser = true;
			}
			Program.IsSetExpirationAlreadyDone = true;
        }
		
		DocUtils.SetScreenHeights();
		ProcessHideShow(DRALARIAClickItem.PairingHomePage);
		
		// Passes the pairing result to the tools widget and turns the footer into a blank 60×77
		// back label with no home button.
		toolswidget1.PairingReturnCode = returncode;
		toolswidget1.GetFooter().GoHomeButton.Visible = false;
		toolswidget1.GetFooter().BackLabel.HeightRequest = 77;
		toolswidget1.GetFooter().BackLabel.WidthRequest = 60;
		toolswidget1.GetFooter().BackLabel.Text = " ";
		
		// Drops the cached manifest before DoCheckManifest runs for the current device.
		MainController.Instance.Manifest = null;
		DoCheckManifest(Program.CurrentDevice);
		
		toolswidget1.ProcessHideShow(DRALARIAClickItem.PairingSuccessfulPage);
		}
	}
	
	/// <summary>
	/// This method and the next two only forward to the matching headerMainWindow member.
	/// </summary>
	public void EnableRegistrationButton(bool RegistrationButtonState)
	{
		headerMainWindow.SetRegistrationButtonState = RegistrationButtonState; 
	}
	
	public void SetTrafficButtonSensitive(bool value)
	{
		headerMainWindow.SetTrafficButtonSensitive(value);
	}
	
	public void SetPTrafficButtonSensitive(bool value)
	{
		headerMainWindow.SetPTrafficButtonSensitive(value);
	}
	
	/// <summary>
	/// Runs on the worker thread started by the update flows. It sums the manifest's update size
	/// across the device root and the SD root and discards the out count. Any exception falls back
	/// to the stored SQLite value. If that value is empty, TotalTransferFileSize keeps its previous
	/// value.
	/// </summary>
	public void SetTransferFileSize()
	{
		int ignore = 0;
		try{
				Program.TotalTransferFileSize = Program.CurrentDevice.Manifest.Components.UpdateSize2(Program.CurrentDevice.DeviceRoot, Program.CurrentDevice.SDDeviceRoot, out ignore, false, null);
			
		}
		catch (Exception) {
			
			string TotalTransferFileSize = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "TotalTransferFileSize");
			
			if (!String.IsNullOrEmpty(TotalTransferFileSize))
			{
				Program.TotalTransferFileSize = Convert.ToInt64(TotalTransferFileSize);
			}
		}
		
	}
	
	/// <summary>
	/// Contacts the service only when online and RefreshBanner is set. Otherwise it reuses
	/// BannerList and just shows the banner at BannerPosition. Every exception, including one from
	/// LoadBanner, is logged at debug level and swallowed.
	/// </summary>
	public void GetBanners()
	{
		try
		{	
			if(Program.Online && RefreshBanner)
			{
				DockLib.EventProcessingService.BannerRequest req = new DockLib.EventProcessingService.BannerRequest();
				DockLib.EventProcessingService.RequestHeader Hdr = new DockLib.EventProcessingService.RequestHeader();
				Hdr.SecurityTokenKey = DockLib.DocUtils.GetSecurityTokenKey();
				req.Header = Hdr;
				DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient ServiceUsage = DocUtils.GetServiceProxy();

				DockLib.EventProcessingService.BannerResponse resp = null;
			
				resp = ServiceUsage.GetBanners(req);

				BannerCount = resp.BannerResp.Count;	
				// With no banners, the strip is hidden and any rotation timer is removed. The
				// method returns before LoadBanner, which would index into an empty list.
				if (BannerCount == 0)
				{
					Banners.Visible = false; 
					if (BannerTimerID != 0)
					{
						GLib.Source.Remove(BannerTimerID);
						BannerTimerID = 0;	
					}
					return;
				}
				else 
					Banners.Visible = true;
		
				Banners.FocusOnClick = false;

				// The path ends with a separator, so plain concatenation with a file name below
				// gives a valid file path.
				string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners" + System.IO.Path.DirectorySeparatorChar);
	
				if (!Directory.Exists(path)) {
					Directory.CreateDirectory(path);
				}			
				
				string fileName = "";
				
				string LocFileName = "";
				
				BannerList = new System.Collections.ArrayList();
				
				int position = 0;
				
				foreach(DockLib.EventProcessingService.BannerResponse banner in resp.BannerResp){ 
	
					//Get Banners
					if(banner.ResponseContent != null)
					{
						DockLib.EventProcessingService.BannerModel specificBanner = (DockLib.EventProcessingService.BannerModel) banner.ResponseContent;
						
						position = specificBanner.FileName.LastIndexOf("/");
						
						// Keeps the text after the last '/': "x/y/b.png" gives "b.png". A name
						// with no '/' has position -1 and is kept whole.
						fileName = specificBanner.FileName.Substring(position + 1);
						
						LocFileName = path + fileName;
						
						DockLib.HTTPUtil.DownloadFile(specificBanner.FileName, LocFileName);
						
						// Pauses half a second after each download on the calling thread, so four
						// banners add about two seconds on top of download time.
						System.Threading.Thread.Sleep(500);
						
						BannerList.Add(specificBanner);
					}
				}
				// Clearing the flag lets later calls, such as rotation through ReloadBanner, reuse
				// the downloaded list without a service request.
				RefreshBanner = false;
			}
			
			bool multi = false;
			
			// With one banner the position is pinned to 0, and LoadBanner sets no rotation timer.
			if (BannerCount > 1)
				multi = true;
			else 
				BannerPosition = 0;
			
			LoadBanner(multi);
		}
		catch(Exception e)
		{
			Program.Log.Debug(e.Message);
		}
	}
	
	/// <summary>
	/// Loads the banners only while their row is shown. ResetControls puts the Xite card warning
	/// in that row's place for cards in the TRK4K range.
	/// </summary>
	private void GetBannersOrXiteMessage()
	{
		if (hbox170.Visible)
			GetBanners();
	}
	
	/// <summary>
	/// Shows BannerList[BannerPosition]. A primary screen taller than 720 px uses Scale, otherwise
	/// Scale800X600. A scale of 0 means native size with no resampling. For example, width 300 with
	/// scale 0.5 gives 150.
	/// </summary>
	private void LoadBanner(bool MultiBanner)
	{
		
		DockLib.EventProcessingService.BannerModel specificBanner = (DockLib.EventProcessingService.BannerModel) BannerList[BannerPosition];
		
		double Width = 0.0;
		double Height = 0.0;
				
		bool DoScale = false;
		
		if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 720)
		{	
			if (specificBanner.Scale == 0.0)
			{
				Width = specificBanner.Width;
				Height = specificBanner.Height;
			}
			else
			{
				Width = specificBanner.Width * specificBanner.Scale;
				Height = specificBanner.Height * specificBanner.Scale;
				DoScale = true;
			}
		}
		else
		{
			
			if (specificBanner.Scale800X600 == 0.0)
			{
				Width = specificBanner.Width;
				Height = specificBanner.Height;
			}
			else
			{
				Width = specificBanner.Width * specificBanner.Scale800X600;
				Height = specificBanner.Height * specificBanner.Scale800X600;
				DoScale = true;
			}
		}
		
		Banners.WidthRequest = (int)Width;
		Banners.HeightRequest = (int)Height;
		
		// DisplayTime is taken as seconds and multiplied by 1000 for the GLib timeout, so 8 gives
		// 8000 ms.
		BannerSeconds = specificBanner.DisplayTime;
		
		// A banner without a URL leaves CurrentURL as it was, so clicks then open the previous
		// banner's link.
		if(!string.IsNullOrEmpty(specificBanner.URL))
		{
			CurrentURL = specificBanner.URL;
		}
		
		string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners" + System.IO.Path.DirectorySeparatorChar);
		
		// Rebuilds the same local file name that GetBanners downloaded to.
		int position = specificBanner.FileName.LastIndexOf("/");
		
		string fileName = specificBanner.FileName.Substring(position + 1);
		
		string LocFileName = path + fileName;
		
		Gtk.Image img  = new Gtk.Image(LocFileName);
		
		if (DoScale)
			img.Pixbuf = img.Pixbuf.ScaleSimple((int)Width, (int)Height, InterpType.Bilinear);
		
		Banners.Image = img;
		
		
		if (BannerCount > 1)
			BannerTimerID = GLib.Timeout.Add((uint)(BannerSeconds*1000), new GLib.TimeoutHandler(ReloadBanner));
	}

	/// <summary>
	/// Advances with wrap-around: with 3 banners, position 2 becomes 3, which is greater than 2, so
	/// it resets to 0.
	/// </summary>
	private bool ReloadBanner()
	{
		
		BannerPosition++;
		if (BannerPosition > BannerCount - 1)
			BannerPosition = 0;
		
		GetBanners();
		return false;
	}
	
	/// <summary>
	/// Returns true in every case. It sets RefreshBanner so the next GetBanners downloads again.
	/// With one banner there is no rotation timer, so it fetches immediately. With several, the
	/// next ReloadBanner tick does the refetch.
	/// </summary>
	private bool DoRefreshBanners()
	{
		if (BannerCount == 0)
			return true;
		
			RefreshBanner = true;
		
		if (BannerCount == 1)
		  GetBanners();
				
		return true;
		
	}
	
	/// <summary>
	/// Does nothing without a URL. Otherwise it logs event 12, with 0 as the second argument when
	/// online and 2 when offline; the handlers below use the same pattern with their own event
	/// numbers.
	/// </summary>
	protected void OnBannersClicked (object sender, EventArgs e)
	{
		if(!string.IsNullOrEmpty(CurrentURL))
		{		
			OpenBrowser(CurrentURL);
			if(Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics(12,0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics(12,2);
		}
	}

	protected void OnBtnLoadBoardClicked (object sender, EventArgs e)
	{
		OpenBrowser(Program.LoadBoardURL);
		if(Program.Online)
			DockLib.DocUtils.UpdateSQLLiteAnalytics(4,0);
		else
			DockLib.DocUtils.UpdateSQLLiteAnalytics(4,2);
	}
	
	protected void OnBtnConnectClicked (object sender, EventArgs e)
	{
		OpenBrowser(Program.ConnectURL);
		if(Program.Online)
			DockLib.DocUtils.UpdateSQLLiteAnalytics(49,0);
		else
			DockLib.DocUtils.UpdateSQLLiteAnalytics(49,2);
	}
	
	protected void OnBtnHD100StoreClicked (object sender, EventArgs e)
	{
		OpenBrowser(Program.HD100StoreURL);
		if(Program.Online)
			DockLib.DocUtils.UpdateSQLLiteAnalytics(50,0);
		else
			DockLib.DocUtils.UpdateSQLLiteAnalytics(50,2);
	}

	protected void OnBtnImportTripClicked (object sender, EventArgs e)
	{
		// This is set false here, so the branch below is decided by CymeVoAccessCode.
		Program.IsCalvoRaTripMaker = false;
		
		// A required dock update blocks both paths and only shows a message.
		if(Program.UIAccessControl.IsDockUpdateRequired)
		{
			DockLib.DockDialog dialog = new DockDialog(null);	
		    dialog.ShowMessageFromKey("LblCymeVoUpdateSoftware");	
		}
		else
		{	
			if(Program.IsCalvoRaTripMaker)
			{
			    if(String.IsNullOrEmpty(Program.TripMakerAccessCode))
				    LogInCymeVo();
			    else
			    	MainClass.CymeVoTrips();
			}
			else
			{
			    // An empty access code sends the user to the CymeVo account page instead of the
			    // trip list.
			    if(String.IsNullOrEmpty(Program.CymeVoAccessCode))
				    LogInCymeVo();
			    else
			    	MainClass.CymeVoTrips();
			}
			}
	}
	
	public void LogInCymeVo()
	{	
		ProcessHideShow(DRALARIAClickItem.CymeVoAccount);
	}
	
	public void RedirectToPairing() {
		if (Program.IsHD100Device)
		{ //user is trying to pair a hard drive, so go to the pairing screen
			ProcessHideShow(DRALARIAClickItem.PairingHomePage);
			toolswidget1.ProcessHideShow(DRALARIAClickItem.PairingHDPage);
		}
		else
		{	//user is trying to pair a pnd, which is actually a hdsc
			PairTNDProcess();
		}
	}

	/// <summary>
	/// RMTruckStop is set to 1 before the truck-stop search page opens.
	/// </summary>
	protected void OnBtnRMTruckStopClicked (object sender, EventArgs e)
	{
		Program.RMTruckStop = 1;
		ProcessHideShow(DRALARIAClickItem.TruckStopSearch);
	}
	
	protected void OnBtnBlogClicked (object sender, EventArgs e)
	{
		// Only TND, RVND and PND launch types open a blog; any other type does nothing.
		if(Program.LaunchAppType == ApplicationType.TND){
			OpenBrowser(Program.TNDBlogURL);		
			if(Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics(69,0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics(69,2);
		}		
		else if(Program.LaunchAppType == ApplicationType.RVND){
			OpenBrowser(Program.RVNDBlogURL);
			if(Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics(70,0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics(70,2);
		}
		else if(Program.LaunchAppType == ApplicationType.PND) {
			OpenBrowser(Program.PNDBlogURL);
			if(Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics(84,0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics(84,2);
		}
	}

	protected void OnBtnTripMakerClicked (object sender, EventArgs e)
	{
		// Set to true before branching, so only TripMakerAccessCode decides between login and the
		// trip list.
		Program.IsCalvoRaTripMaker = true;
		
		if(Program.UIAccessControl.IsDockUpdateRequired)
		{
			DockLib.DockDialog dialog = new DockDialog(null);	
		    dialog.ShowMessageFromKey("LblTripMakerUpdateSoftware");	
		}
		else
		{
			if(String.IsNullOrEmpty(Program.TripMakerAccessCode))
				LogInCymeVo();
			else	
				MainClass.CymeVoTrips();
		}
	}
	

	protected void OnBtnPredictiveTrafficClicked(object sender, EventArgs e)
	{
		ResetPredictiveTraffic();
	}
	
	public void ResetManifest()
	{
		Controller.Manifest = null;
	}
	
	/// <summary>
	/// Predictive-traffic counterpart of ResetTraffic(false): it shows the page, sets the license
	/// type, disables the header button and resets the unlock status controls.
	/// </summary>
	public void ResetPredictiveTraffic()
	{
			
		ProcessHideShow(DRALARIAClickItem.TrafficPredictiveHome);
			
		Program.LicenseType = LicenseType.PredictiveTraffic;

		headerMainWindow.SetPTrafficButtonSensitive(false); 
		unlockmapswidget.ResetStatusControls();  

	}
	
	
	/// <summary>
	/// Switches to the pairing page, then moves the tools widget to storage and on to the
	/// backup-drive change page, in that order.
	/// </summary>
	public void CancelHD100SDCard()
	{
		
		ProcessHideShow(DRALARIAClickItem.PairingHomePage);
		toolswidget1.ProcessHideShow(DRALARIAClickItem.StorageHomePage);
		toolswidget1.ProcessHideShow(DRALARIAClickItem.ChangeHD100BackupDrive);
		
		
		
	}

	protected void OnBtnDriverSurveyClicked(object sender, EventArgs e)
	{
		ProcessHideShow(DRALARIAClickItem.MyPreferencesSatisfactionSurvey);
	}
	
}
}
