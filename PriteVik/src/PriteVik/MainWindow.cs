/*
 * Rebuilds the home screen's tiles and reacts to the Home and Update buttons. ResetControls sizes
 * and colours the window, then gives each tile its image, localized label, info text, tooltip and
 * text style. It picks variants from static Program state such as UIAccessControl, Online,
 * IsDeviceConnected, LifeTimeMapsLocked and NumberOfAnnouncements, and finally shows or hides the
 * Xite warning strip. HomeClicked and OnBtnUpdateClicked hand a DRALARIAClickItem to
 * ProcessHideShow. The update handler first loads a manifest through Controller when none is held,
 * and starts a background SetTransferFileSize thread only if the update button is still sensitive
 * afterwards.
 */
using System;
using System.Threading;
using Gtk;
using Gdk;
using DockLib;
using System.Data;

using SQLite = System.Data.SQLite;

namespace PriteVik
{
    public partial class MainWindow : PriteVik.BaseWindow
    {
        #region Private Methods
      
        /// <summary>
        /// Rebuilds every home tile's image, label, tooltip and text style. The item only decides
        /// whether the DrariNo count is read and whether tooltips are kept, so the method can run
        /// again after any view change.
        /// </summary>
        private void ResetControls(DockLib.DocUtils.DRALARIAClickItem item)
        {
          
            // The window is made sensitive again here. SetControlSize runs before any tile work
            // because the Xite warning width near the end is derived from this.WidthRequest, which
            // SetControlSize assigns.
            this.Sensitive = true;
			SetControlSize();
            // FocusOnClick is set to false on every tile button so that a mouse click does not
            // move keyboard focus onto it.
            this.btnUpdate2.FocusOnClick = false;

			// The widget name is what GTK style rules keyed on names match against, so it is
			// reassigned on every rebuild along with the explicit colours below.
			this.Name = "TNDWindow";
			this.HeaderEventBox.ModifyBg(StateType.Normal,new Gdk.Color(187,189,191));
			this.BodyEventBox.ModifyBg(StateType.Normal,new Gdk.Color(36,29,26));         
			this.vboxGeneralMessage.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
            this.eventbox3.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
			// The header colour is also stored in Program so that code outside this window can use
			// the same value.
			Program.DRALARIAHeaderBGColor = new Gdk.Color(187,189,191);

            // The update tile's image and label come from SetUpdateImageAndLabel. Its enabled
            // state is only recomputed while vboxHome is visible, so other views leave it as it
            // was.
            SetUpdateImageAndLabel();
            btnUpdate2.TooltipText = Languages.GetString("ToolTipBtnUpdate");
			if(vboxHome.Visible)
				EnableDisableUpdate();
			
			// Title labels of the main tiles get SetButtonTextStyle1 and info labels get
			// SetButtonTextStyle3. The lower row, from Settings through Blog, uses
			// SetButtonTextStyle2 for its titles.
			DockLib.DocUtils.SetButtonTextStyle1(lblUpdate2);
            DockLib.DocUtils.SetButtonTextStyle3(lblUpdateInfo);
           
            btnSendLocations.Image = imgSendLocActive;
            btnSendLocations.FocusOnClick = false;
            btnSendLocations.TooltipText = Languages.GetString("ToolTipBtnSendLocation");
            lblSendLocations.Text = Languages.GetString("LblCustomPOI");
            lblSendLocationInfo.Text = Languages.GetString("POIInfo");
            DockLib.DocUtils.SetButtonTextStyle1(lblSendLocations);
            DockLib.DocUtils.SetButtonTextStyle3(lblSendLocationInfo);

            // The truck stop tile shows the alert variant of its image while DisplayHD100RenewIcon
            // is set.
            if (Program.DisplayHD100RenewIcon)
                btnRMTruckStop.Image = imgRMTruckStopActiveAlert;
            else
                btnRMTruckStop.Image = imgRMTruckStopActive;

            btnRMTruckStop.FocusOnClick = false;
            btnRMTruckStop.TooltipText = Languages.GetString("ToolTipRMTruckStop");
            lblRMTruckStop.Text = Languages.GetString("LblRMTruckStop");
            // This tile's info line is deliberately left empty, unlike most other tiles.
            lblRMTruckStopInfo.Text = "";
            DockLib.DocUtils.SetButtonTextStyle1(lblRMTruckStop);
            DockLib.DocUtils.SetButtonTextStyle3(lblRMTruckStopInfo);

            btnDrariNo.Image = imgDrariNoActive;
            btnDrariNo.FocusOnClick = false;
            btnDrariNo.TooltipText = Languages.GetString("ToolTipBtnDrariNo");
            lblDrariNo.Text = Languages.GetString("LblDrariNo");
            // The DrariNo count is read only for Home, and it is appended only when positive. For
            // example, 3 rows gives the label text followed by " (3)".
            if (item == DocUtils.DRALARIAClickItem.Home)
            {
                // The form is constructed here only to call GetDrariNoRows. It is not shown by
                // this method.
                FormDrariNoNew1 form = new FormDrariNoNew1();
                int rows = form.GetDrariNoRows();
                if (rows > 0)
                    lblDrariNo.Text = lblDrariNo.Text + " (" + rows.ToString() + ")";
            }
            lblDrariNoInfo.Text = Languages.GetString("DrariNoInfo");
            DockLib.DocUtils.SetButtonTextStyle1(lblDrariNo);
            DockLib.DocUtils.SetButtonTextStyle3(lblDrariNoInfo);
          
            // These lines set the defaults that stand when UIAccessControl is null or when neither
            // export type is visible.
            btnExport.Image = imgBtnExportSMactive;
            btnExport.FocusOnClick = false;
            btnExport.TooltipText = Languages.GetString("ToolTipBtnExport2");
            lblExportStateMileage.Text = Languages.GetString("LblExport");

            // With both exports visible, the generic label is used. With only state mileage
            // visible, the download title is used, and with only fuel logs visible, the fuel log
            // title. Each variant has its own tooltip.
            if(Program.UIAccessControl != null)
            {
                if (Program.UIAccessControl.IsExportStateMileageVisible && Program.UIAccessControl.IsExportFuelLogVisible)
                {
                    lblExportStateMileage.Text = Languages.GetString("LblExport");
                    btnExport.TooltipText = Languages.GetString("ToolTipBtnExport2");
                }
                else if (Program.UIAccessControl.IsExportStateMileageVisible)
                {
                    lblExportStateMileage.Text = Languages.GetString("LblDownloadSMBTitle");
                    btnExport.TooltipText = Languages.GetString("ToolTipBtnExport");

                }
                else if (Program.UIAccessControl.IsExportFuelLogVisible)
                {
                    lblExportStateMileage.Text = Languages.GetString("LblFuelLogs");
                    btnExport.TooltipText = Languages.GetString("ToolTipBtnExport3");

                }
            }

            // The info line keeps the same text whichever export label was chosen above.
            lblExportStateMileageInfo.Text = Languages.GetString("LblDownloadSMB");
            DockLib.DocUtils.SetButtonTextStyle1(lblExportStateMileage);
            DockLib.DocUtils.SetButtonTextStyle3(lblExportStateMileageInfo);

            btnLicenseTraffic.Image = imgTrafficActive;
            btnLicenseTraffic.FocusOnClick = false;
            btnLicenseTraffic.TooltipText = Languages.GetString("ToolTipBtnTraffic");

            // An eligible user sees the registration title and subtitle. Otherwise both lines show
            // the plain traffic text, as they also do when UIAccessControl is null.
            if (Program.UIAccessControl != null && Program.UIAccessControl.IsAutoTrafficEligible)
            {
                lblTraffic.Text = Languages.GetString("LblTrafficRegister");
                lblTrafficInfo.Text = Languages.GetString("LblTrafficRegisterTitle");
            }
            else
            {
                lblTraffic.Text = Languages.GetString("LblTraffic");
                lblTrafficInfo.Text = Languages.GetString("LblTraffic");
            }

            DockLib.DocUtils.SetButtonTextStyle1(lblTraffic);
            DockLib.DocUtils.SetButtonTextStyle3(lblTrafficInfo);

           
            // Unlike the traffic tile, the predictive traffic tile always uses its registration
            // texts and has no eligibility check.
            btnPredictiveTraffic.Image = imgPredictiveTrafficActive;
            btnPredictiveTraffic.FocusOnClick = false;
            btnPredictiveTraffic.TooltipText = Languages.GetString("ToolTipBtnPredictiveTraffic");

            lblPredictiveTraffic.Text = Languages.GetString("LblPTrafficRegister");
            lblPredictiveTrafficInfo.Text = Languages.GetString("LblPTrafficRegisterTitle"); 
            DockLib.DocUtils.SetButtonTextStyle1(lblPredictiveTraffic);
            DockLib.DocUtils.SetButtonTextStyle3(lblPredictiveTrafficInfo);

            btnLoadBoard.Image = imgLoadBoardActive;
            btnLoadBoard.FocusOnClick = false;
            btnLoadBoard.TooltipText = Languages.GetString("ToolTipBtnLoadBoard");
            lblLoadBoard.Text = Languages.GetString("LblLoadBoard");
            lblLoadBoardInfo.Text = Languages.GetString("LblLoadBoard");          
            DockLib.DocUtils.SetButtonTextStyle1(lblLoadBoard);
            DockLib.DocUtils.SetButtonTextStyle3(lblLoadBoardInfo);

            btnConnect.Image = imgConnectActive;
            btnConnect.FocusOnClick = false;
            btnConnect.TooltipText = Languages.GetString("ToolTipBtnConnect");
            lblConnect.Text = Languages.GetString("LblConnectPortal");
            lblConnectInfo.Text = Languages.GetString("LblConnectPortal");            
            DockLib.DocUtils.SetButtonTextStyle1(lblConnect);
            DockLib.DocUtils.SetButtonTextStyle3(lblConnectInfo);

            btnImportTrip.Image = imgTripActive;
            btnImportTrip.FocusOnClick = false;
            btnImportTrip.TooltipText = Languages.GetString("ToolTipBtnTrip");
            lblImportTrip.Text = Languages.GetString("LblTrip");
            lblImportTripInfo.Text = Languages.GetString("LblTrip");            
            DockLib.DocUtils.SetButtonTextStyle1(lblImportTrip);
            DockLib.DocUtils.SetButtonTextStyle3(lblImportTripInfo);

            btnTripMaker.Image = imgTripMakerActive;
            btnTripMaker.FocusOnClick = false;
            btnTripMaker.TooltipText = Languages.GetString("ToolTipBtnTripMaker");
            lblTripMaker.Text = Languages.GetString("LblTripMaker");
            lblTripMakerInfo.Text = Languages.GetString("LblTripMaker");            
            DockLib.DocUtils.SetButtonTextStyle1(lblTripMaker);
            DockLib.DocUtils.SetButtonTextStyle3(lblTripMakerInfo);
          
            btnHD100Store1.Image = imgHD100StoreActive;
            btnHD100Store1.FocusOnClick = false;
            btnHD100Store1.TooltipText = Languages.GetString("ToolTipBtnHD100Store");
            lblHD100Store1.Text = Languages.GetString("LblHD100Store");
            lblHD100StoreInfo.Text = Languages.GetString("LblHD100Store");
            DockLib.DocUtils.SetButtonTextStyle1(lblHD100Store1);
            DockLib.DocUtils.SetButtonTextStyle3(lblHD100StoreInfo);

            btnDriverSurvey.Image = imgDriverSurveyActive;
            btnDriverSurvey.FocusOnClick = false;
            btnDriverSurvey.TooltipText = Languages.GetString("ToolTipDriverSurvey");
            lblDriverSurvey.Text = Languages.GetString("LblDriverSurvey");
            lblDriverSurveyInfo.Text = Languages.GetString("LblDriverSurvey");
            DockLib.DocUtils.SetButtonTextStyle1(lblDriverSurvey);
            DockLib.DocUtils.SetButtonTextStyle3(lblDriverSurveyInfo);

            // The arrow images follow whatever Sensitive state the arrows already have. This
            // method does not change that state.
            if (btnLeftArrow.Sensitive == true)
                btnLeftArrow.Image = imgLeftArrowActive;
            else
                btnLeftArrow.Image = imgLeftArrowDisabled;
            btnLeftArrow.FocusOnClick = false;

            if (btnRightArrow.Sensitive == true)
                btnRightArrow.Image = imgRightArrowActive;
            else
                btnRightArrow.Image = imgRightArrowDisabled;
            btnRightArrow.FocusOnClick = false;

            // This flag is cleared on every rebuild, whatever the click item is.
            Program.InitialLTMOnlineStatus = false;

            //Lifemaps
            vboxLifetimeMaps.Visible = (Program.UIAccessControl == null) ? false : Program.UIAccessControl.IsMapDownloadVisible;
            // The whole lifetime maps block is skipped when the tile is hidden, and it is hidden
            // whenever UIAccessControl is null.
            if (vboxLifetimeMaps.Visible)
            {
                string mapStatus;
                // Without an updater object, the stored MapDownloadWorkFlowStatus setting for the
                // current device is read. Only the exact value "Downloaded" triggers
                // Controller.RetrieveBadFiles.
                if (Program.MapDataDownloadUpdater == null)
                {
                    mapStatus = DockLib.DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "MapDownloadWorkFlowStatus");
                    if (mapStatus.Equals("Downloaded"))
                    {
                        Controller.RetrieveBadFiles(Program.CurrentDevice);
                    }
                }

                // Image priority: locked maps win, then an updater reporting HasUpdates, and
                // otherwise the ready image.
                if (Program.LifeTimeMapsLocked)
                    btnLifetimeMaps.Image = imgLifetimeMapsNotAvailableActive;
                else if (Program.MapDataDownloadUpdater != null && Program.MapDataDownloadUpdater.HasUpdates)
                    btnLifetimeMaps.Image = imgLifetimeMapsActive;
                else
                    btnLifetimeMaps.Image = imgLifetimeMapsReadyActive;

                // These comparisons are reference checks against the image fields just assigned
                // above. Offline with the ready or locked image disables the button and shows the
                // connection message. Offline with the updates image falls through to the else
                // branch.
                if ((!Program.Online) && (btnLifetimeMaps.Image == imgLifetimeMapsReadyActive || btnLifetimeMaps.Image == imgLifetimeMapsNotAvailableActive))
                {
                    this.btnLifetimeMaps.Sensitive = false;
                    lblLifetimeMaps.Text = Languages.GetString("InternetConnection");
                }
                else
                {
                    // The button is enabled while a device is connected. It is also enabled when
                    // maps are locked, even with no device.
                    if (Program.IsDeviceConnected || Program.LifeTimeMapsLocked)
                    {
                        this.btnLifetimeMaps.Sensitive = true;
                        this.lblLifetimeMaps.Sensitive = true;
                    }
                    else
                    {
                        this.btnLifetimeMaps.Sensitive = false;
                    }

                    // Locked maps show the registration text for AutoLTMU-eligible users and the
                    // expired text otherwise. Unlocked maps show install text only when updates
                    // exist, for example when the updater has HasUpdates true.
                    if (Program.LifeTimeMapsLocked)
                    {
                        if (Program.UIAccessControl != null && Program.UIAccessControl.IsAutoLTMUEligible)
                            lblLifetimeMaps.Text = Languages.GetString("LblLTMRegister");
                        else
                            lblLifetimeMaps.Text = Languages.GetString("LblMapExpired");
                    }
                    else
                    {
                        if (btnLifetimeMaps.Image == imgLifetimeMapsActive)
                            lblLifetimeMaps.Text = Languages.GetString("InstallMapUpdate");
                        else
                            lblLifetimeMaps.Text = Languages.GetString("LblMapUpdateAvailable2");
                    }
                }

                btnLifetimeMaps.FocusOnClick = false;
                btnLifetimeMaps.TooltipText = Languages.GetString("ToolTipBtnMapDownload");
                // The lifetime maps info line is always cleared. The whole message sits in
                // lblLifetimeMaps.
                lblLifetimeMapsInfo1.Text = "";
                DockLib.DocUtils.SetButtonTextStyle1(lblLifetimeMaps);
                DockLib.DocUtils.SetButtonTextStyle3(lblLifetimeMapsInfo1);
            }
            //.Lifemaps. End
           
         
			this.btnSettings.Image = imgSettingsActive;
			this.btnSettings.FocusOnClick = false;
            this.btnSettings.TooltipText = Languages.GetString("ToolTipBtnSettings");
			this.lblSettings.Text = Languages.GetString("LblSettings");
			this.lblSettingsInfo.Text = Languages.GetString("ToolsInfo"); 
			// The Settings, Manual, Support, CalvoRa, Announcements and Blog tiles use
			// SetButtonTextStyle2 instead of Style1 for their titles.
			DockLib.DocUtils.SetButtonTextStyle2(lblSettings);
			DockLib.DocUtils.SetButtonTextStyle3(lblSettingsInfo);
			
			this.btnManual.Image = imgManualActive;
			this.btnManual.FocusOnClick = false;
            this.btnManual.TooltipText = Languages.GetString("ToolTipBtnManual");
			this.lblManual.Text = Languages.GetString("LblManual");
			this.lblManualInfo.Text = Languages.GetString("ManualInfo");
			DockLib.DocUtils.SetButtonTextStyle2(lblManual);
			DockLib.DocUtils.SetButtonTextStyle3(lblManualInfo);

			this.btnSupport.Image = imgSupportActive;
			this.btnSupport.FocusOnClick = false;
            this.btnSupport.TooltipText = Languages.GetString("ToolTipBtnSupport");
			this.lblSupport1.Text = Languages.GetString("LblSupport");
			this.lblSupportInfo.Text = Languages.GetString("SupportInfo");
			DockLib.DocUtils.SetButtonTextStyle2(lblSupport1);
			DockLib.DocUtils.SetButtonTextStyle3(lblSupportInfo);
			
			this.btnCalvoRa.Image = imgBrisanixActive;
			this.btnCalvoRa.FocusOnClick = false;
            this.btnCalvoRa.TooltipText = Languages.GetString("ToolTipBtnCalvoRa");
			this.lblCalvoRa.Text = Languages.GetString("LblCalvoRa");
			this.lblCalvoRaInfo.Text = Languages.GetString("CalvoRaInfo");
			DockLib.DocUtils.SetButtonTextStyle2(lblCalvoRa);
			DockLib.DocUtils.SetButtonTextStyle3(lblCalvoRaInfo);			

			// Set Announcements
			if (Program.NumberOfAnnouncements > 0)
			{
				// active
				imgAnnouncementsActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_newmessage_active.png")));
					
				// pressed
				imgAnnPressed = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_newmessage_down.png")));	
					
				// rollover
				imgAnnRollover = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_newmessage_rollover.png")));
					
				// When there are announcements, the three new-message images are reloaded from
				// resources on every rebuild, and the count is appended in parentheses. For
				// example, 4 announcements gives the announcements text followed by " (4)".
				this.lblAnnouncements.Text = string.Format("{0} ({1})", Languages.GetString("LblAnnouncements"), Program.NumberOfAnnouncements);
				
				// On a primary screen 600 pixels high or less, the three freshly loaded images are
				// scaled to 53 by 50 with bilinear interpolation. At 601 pixels they keep their
				// resource size.
				if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
				{
					int width = 53;
					int height = 50;
					
					imgAnnouncementsActive.Pixbuf = imgAnnouncementsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear );
					imgAnnPressed.Pixbuf = imgAnnPressed.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear );
					imgAnnRollover.Pixbuf = imgAnnRollover.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear );
				} 																										
			}
			else
			{
				// With zero announcements the label has no count, and the announcement image
				// fields are not reloaded.
				this.lblAnnouncements.Text = Languages.GetString("LblAnnouncements");								
			}
									
			
			// btnAnnouncements gets no Image assignment in this method, unlike the other tiles.
			this.btnAnnouncements.FocusOnClick = false;			
			this.btnAnnouncements.TooltipText = Languages.GetString("ToolTipBtnAnnouncements");
			this.lblAnnouncementsInfo.Text = Languages.GetString("AnnouncementsInfo");
			DockLib.DocUtils.SetButtonTextStyle2(lblAnnouncements);
			DockLib.DocUtils.SetButtonTextStyle3(lblAnnouncementsInfo);
						
			this.btnBlog.Image = imgBlogActive;
			this.btnBlog.FocusOnClick = false;
            this.btnBlog.TooltipText = Languages.GetString("ToolTipBlog");
			this.lblBlog.Text = Languages.GetString("LblBlog");
			this.lblBlogInfo.Text = "";
			DockLib.DocUtils.SetButtonTextStyle2(lblBlog);
			DockLib.DocUtils.SetButtonTextStyle3(lblBlogInfo);
			
			// The generic message box gets its background and label style from DocUtils.
			DocUtils.SetMessageEventBoxBG(eventbox3);
			DocUtils.SetStyle7(lblGenericMessage1);			
			// The message box is three quarters of the configured window width. Convert.ToInt32
			// rounds to the nearest integer, so 1025 gives 768.75, which becomes 769.
			eventbox3.WidthRequest = Convert.ToInt32(DRALARIAScreenConfig.WindowWidthRequest * 0.75);
            
			// simulating menu bar
			if(item != DocUtils.DRALARIAClickItem.DrariNo && item != DocUtils.DRALARIAClickItem.Home)
			{
                // This must stay after every tooltip assignment above. Only the Home and DrariNo
                // views keep tooltips; for any other item, all of them are blanked, including the
                // one set on btnUpdate2 near the top.
                btnUpdate2.TooltipText = "";
				btnSendLocations.TooltipText = "";
				btnDrariNo.TooltipText = "";
                btnExport.TooltipText = "";
				btnLicenseTraffic.TooltipText = "";
				btnPredictiveTraffic.TooltipText = "";
				btnLoadBoard.TooltipText = "";
				btnConnect.TooltipText = "";
				btnImportTrip.TooltipText = "";
				btnTripMaker.TooltipText = "";				
				btnHD100Store1.TooltipText = "";
                btnLifetimeMaps.TooltipText = "";
				btnSettings.TooltipText = "";
				btnManual.TooltipText = "";
				btnSupport.TooltipText = "";
				btnCalvoRa.TooltipText = "";
				btnAnnouncements.TooltipText = "";
				btnBlog.TooltipText = "";
                btnRMTruckStop.TooltipText = "";
			}

            // The Xite warning is considered only when the model equals "xite" in lower case and a
            // card range is configured. Every other path hides vboxXiteWarning and shows hbox170.
            if (Program.DeviceModel.ToLower().Equals("xite") && Program.TRK4KCardRange != null)
            {
                // The range is expected as two serials joined by '~'. Any other number of parts
                // hides the warning.
                string[] cardRange = Program.TRK4KCardRange.Split(new char[] { '~' });
                if (cardRange.Length == 2)
                {
                    // The serial is compared as a string with CompareTo, inclusive at both ends,
                    // so the ordering follows string comparison and not numeric value.
                    if (Program.CurrentDevice.SerialNumber.CompareTo(cardRange[0]) >= 0 && Program.CurrentDevice.SerialNumber.CompareTo(cardRange[1]) <= 0)
                    {
                        this.XiteEventBox.ModifyBg(StateType.Normal, new Gdk.Color(74, 74, 74));
                        DockLib.DocUtils.SetStyle18(XiteWarningLabel);
                        this.XiteWarningLabel.Text = Languages.GetString("LblTR4KXiteCards");
                        // The warning box is 80 pixels narrower than the window, and its label is
                        // 100 narrower than the box. For example, a 1000 window gives a 920 box
                        // and an 820 label.
                        this.XiteEventBox.WidthRequest = this.WidthRequest - 80;
                        XiteWarningImage.Pixbuf = imgXiteExclamation.Pixbuf;

                        XiteWarningLabel.WidthRequest = XiteEventBox.WidthRequest - 100;
                        XiteEventBox.HeightRequest = 80;
                        XiteWarningAlignment1.WidthRequest = 30;
                        XiteWarningAlignmentBottom.HeightRequest = 30;
                        XiteWarningLabel.Visible = true;
                        XiteWarningLabel.Wrap = true;
                        XiteWarningImage.Visible = true;
                        HboxXiteWarning2.Visible = true;
                        vboxXiteWarning.Visible = true;
                        // hbox170 and the warning strip are never visible together after this
                        // method runs.
                        hbox170.Visible = false;
                    }
                    else
                    {
                        // A serial outside the range takes the same path as a model that is not
                        // Xite.
                        vboxXiteWarning.Visible = false;
                        hbox170.Visible = true;
                    }
                }
                else
                {
                    vboxXiteWarning.Visible = false;
                    hbox170.Visible = true;
                }
            }
            else
            {
                vboxXiteWarning.Visible = false;
                hbox170.Visible = true;
            }
		}

        /// <summary>
        /// Sizes the window and its header and body to the screen configuration, which
        /// DocUtils.SetScreenHeights recomputes when the number of enabled tiles changes.
        /// </summary>
        private void SetControlSize()
        {
            this.WidthRequest = DRALARIAScreenConfig.WindowWidthRequest;
            this.HeightRequest = DRALARIAScreenConfig.WindowHeightRequest;
            this.HeaderEventBox.HeightRequest = DRALARIAScreenConfig.HeaderHeightRequest;
            this.BodyEventBox.HeightRequest = DRALARIAScreenConfig.MainButtonVBoxHeightRequest;
        }

        /// <summary>
        /// Drops the pending count from the DrariNo tile once its entries are sent. It does not
        /// count again: that would merge the file the sender is about to upload.
        /// </summary>
        public void ResetDrariNoLabel()
        {
            lblDrariNo.Text = Languages.GetString("LblDrariNo");
            DockLib.DocUtils.SetButtonTextStyle1(lblDrariNo);
        }

        #endregion Private Methods
        
      
        #region Event Handlers


     
        /// <summary>
        /// The Home button just passes the Home item to ProcessHideShow.
        /// </summary>
        protected void HomeClicked(object sender, System.EventArgs e)
        {
            ProcessHideShow(DockLib.DocUtils.DRALARIAClickItem.Home);
        }

		
        protected void OnBtnUpdateClicked(object sender, EventArgs e)
		{
            // When MainClass.AllowUpdate refuses, only a message dialog is shown. On Windows it is
            // always the SD card message. Elsewhere, two or more removable drives give the
            // multiple devices message instead.
            if (!MainClass.AllowUpdate())
            {
                DockDialog dialog = new DockDialog(null);

                if (Program.IsWindows)
                    dialog.ShowMessageFromKey("LblSDCardNotFound2");

                else
                {
                    // A count of 0 or 1 removable drives falls back to the SD card message.
                    if (Program.CountRemovableDrives >= 2)
                        dialog.ShowMessageFromKey("LblMultipleDevices");
                    else
                        dialog.ShowMessageFromKey("LblSDCardNotFound2");
                }

                
            }
                 
            else if(Controller.Manifest != null && Controller.Manifest.Components.Count > 0)
                ProcessHideShow(DocUtils.DRALARIAClickItem.Update);

            else
            {
                // This branch runs when no manifest is held or it has no components. A
                // NoUpdateAvailable status still opens the Update view. Every other status goes on
                // to query the update status.
                DocUtils.ControllerStatus status = Controller.GetManifest(Program.CurrentDevice);

                if (status == DocUtils.ControllerStatus.NoUpdateAvailable)
                    ProcessHideShow(DocUtils.DRALARIAClickItem.Update);
                else
                {
                    DocUtils.UpdateStatus updateStatus = Controller.GetUpdateStatus();

                    // A ready update opens the Update view only with a device connected. Without
                    // one, the tile switches to the ready image, is disabled, and its info line
                    // asks for the device.
                    if (updateStatus == DocUtils.UpdateStatus.UpdateReady)
                    {
                        if (Program.IsDeviceConnected)
                            ProcessHideShow(DocUtils.DRALARIAClickItem.Update);
                        else
                        {
                            this.btnUpdate2.Image = imgUpdateReady;
                            this.btnUpdate2.Sensitive = false;
                            this.lblUpdate2.Text = Languages.GetString("InstallUpdate");
                            this.lblUpdateInfo.Text = Languages.GetString("DeviceNeededToInstallUpdate");
                        }
                    }
                    else
                    {
                        // Any status other than UpdateReady resets Controller.UpdateStatus to the
                        // cast value -1, clears DeviceUpdatesAvailable and disables the button.
                        // That disabling also stops the thread start below.
                        System.Windows.Forms.MessageBox.Show("No updates available at this time.");
                        Controller.UpdateStatus = (DocUtils.UpdateStatus)(-1);
                        Program.DeviceUpdatesAvailable = false;
                        this.btnUpdate2.Sensitive = false;
                    }
                }
            }

            // The transfer size thread starts only if the button is still sensitive after the
            // branches above. Each such click replaces m_TransferThread with a new thread and does
            // not join the earlier one.
            if (btnUpdate2.Sensitive)
            {
                m_TransferThread = new Thread(new ThreadStart(SetTransferFileSize));
                m_TransferThread.IsBackground = true; // we don't want to stop apps working because of this thread
                m_TransferThread.Start();
            }
		}
		#endregion Event Handlers
	}
}
