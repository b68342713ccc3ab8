/*
 * Builds the home screen's row of feature tiles and routes the footer Home button through
 * registration, pairing and postponed-update flows. SetActiveButtons sets each tile's visibility
 * and enabled state from Program.UIAccessControl, scales the spacing to the screen height, and
 * shows four visible tiles starting at CurrentButton. The two arrow handlers move CurrentButton
 * and then call SetActiveButtons again, so TotalButtons must come from an earlier SetActiveButtons
 * call. HandleFooterHomeClicked reads the SQLite settings Pairing, PairingSerialNumber,
 * PairingLater and PairingDeviceType, and PostPoneHD100Update writes them. The pairing and
 * activation methods hide the window, show a modal form on Windows or a browser elsewhere, and
 * then show the window again.
 */
using System;
using Gtk;
using DockLib;
using DockController;
using System.IO;
using DocUtils = DockLib.DocUtils;
using Languages = DockLib.Languages;
using System.Drawing;
using System.Collections;
using System.Net.Sockets;
using log4net;
using System.Diagnostics;
using PriteVik;

using System.Windows.Forms;
using FormBorderStyle = System.Windows.Forms.FormBorderStyle;
using FormWindowState = System.Windows.Forms.FormWindowState;


namespace PriteVik
{
public partial class MainWindow : BaseWindow
{

    #region Button Click Events
    /// <summary>
    /// Moves the four-tile window back by four and stops at 0. For example, 6 becomes 2, and 2
    /// becomes -2, which is clamped to 0. SetActiveButtons then decides each arrow's Sensitive
    /// state, and the images chosen below follow those states.
    /// </summary>
    protected void OnBtnLeftArrowClicked(object sender, EventArgs e)
    {
        CurrentButton = CurrentButton - 4;
        if (CurrentButton < 0) CurrentButton = 0;
        SetActiveButtons();
		// This must run after SetActiveButtons, because the image is picked from the Sensitive
		// value that call has just set.
		if (btnLeftArrow.Sensitive) btnLeftArrow.Image = imgLeftArrowActive;
		else btnLeftArrow.Image = imgLeftArrowDisabled;
		if (btnRightArrow.Sensitive) btnRightArrow.Image = imgRightArrowActive;
		else btnRightArrow.Image = imgRightArrowDisabled;
		// An image taken off while its arrow was insensitive keeps that state when put back.
		btnLeftArrow.Image.State = btnRightArrow.Image.State = StateType.Normal;
    }

    /// <summary>
    /// Moves the window forward by four, but never past the last full page. With TotalButtons 10
    /// and CurrentButton 4, 8 + 4 = 12 is greater than 10, so the value becomes 6 and tiles 6 to 9
    /// are shown. That page overlaps the previous one rather than showing a partial page. The clamp
    /// uses the TotalButtons stored by the last SetActiveButtons call.
    /// </summary>
    protected void OnBtnRightArrowClicked(object sender, EventArgs e)
    {
        CurrentButton = CurrentButton + 4;
        if (CurrentButton + 4 > TotalButtons) CurrentButton = TotalButtons - 4;
        SetActiveButtons();
		if (btnLeftArrow.Sensitive) btnLeftArrow.Image = imgLeftArrowActive;
		else btnLeftArrow.Image = imgLeftArrowDisabled;
		if (btnRightArrow.Sensitive) btnRightArrow.Image = imgRightArrowActive;
		else btnRightArrow.Image = imgRightArrowDisabled;
		// An image taken off while its arrow was insensitive keeps that state when put back.
		btnLeftArrow.Image.State = btnRightArrow.Image.State = StateType.Normal;
    }
    
    /// <summary>
    /// Works in three passes. First it sets each tile's Visible and Sensitive state from the access
    /// control flags. Next it sets the bottom and button spacing from how many features are enabled
    /// and from the screen size. Last it lists the visible tiles in a fixed order, shows four of
    /// them starting at CurrentButton, and sets the arrows to match.
    /// </summary>
    private void SetActiveButtons()
    {
		// Only narrow screens change the arrow row spacing here; wider screens keep whatever
		// spacing the row already has.
		if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024) 
            hboxArrows.Spacing = 0;

		// With no UIAccessControl, these buttons are hidden and disabled. The exceptions are
		// custom POI, which stays enabled, and DrariNo, which stays visible and enabled.
		vboxUpdate1.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsUpdateVisible;
        vboxUpdate1.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsUpdateEnable;
        vboxLifetimeMaps.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsMapDownloadVisible;
        vboxLifetimeMaps.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsMapDownloadEnable;
        // Even when access control allows it, the lifetime maps tile is hidden unless the maps are
        // locked or available.
        if (vboxLifetimeMaps.Visible) {
            if (!Program.LifeTimeMapsLocked && !Program.LifeTimeMapsAvailable)
                vboxLifetimeMaps.Visible = false;
        }
        vboxRMTruckStop1.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsRMTruckStopVisible;
        vboxRMTruckStop1.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsRMTruckStopEnable;

		vboxCustomPOI.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsCustomPoiVisible;
		vboxCustomPOI.Sensitive = Program.UIAccessControl == null || Program.UIAccessControl.IsCustomPoiEnable;

        vboxDrariNo.Visible = Program.UIAccessControl == null || Program.UIAccessControl.IsDrariNoVisible;
        vboxDrariNo.Sensitive = Program.UIAccessControl == null || Program.UIAccessControl.IsDrariNoEnable;

		vboxDownloadSMB.Visible = Program.UIAccessControl != null &&
                                  (Program.UIAccessControl.IsExportStateMileageVisible || Program.UIAccessControl.IsExportFuelLogVisible);
		vboxDownloadSMB.Sensitive = Program.UIAccessControl != null &&
                                    (Program.UIAccessControl.IsExportStateMileageEnable || Program.UIAccessControl.IsExportFuelLogEnable);

        vboxTraffic.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsTrafficVisible;
        vboxTraffic.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsTrafficEnable;
        // The predictive traffic tile disappears once the feature is activated, but its Sensitive
        // state ignores activation.
        vboxPredictiveTraffic.Visible = Program.UIAccessControl != null && (Program.UIAccessControl.IsPredictiveTrafficVisible && !Program.UIAccessControl.IsPredictiveTrafficActivated);
        vboxPredictiveTraffic.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsPredictiveTrafficEnable;

        vboxLoadBoard.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsLoadBoardVisible;
        vboxLoadBoard.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsLoadBoardEnable;
        vboxConnect.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsConnectVisible;
        vboxConnect.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsConnectEnable;

        vboxHD100Store1.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsHD100StoreVisible;
        vboxHD100Store1.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsHD100StoreEnable;
        vboxDriverSurvey.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsDriverSurveyVisible;
        vboxDriverSurvey.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsDriverSurveyEnable;
        vboxImportTrip.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsTripVisible;
        vboxImportTrip.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsTripEnable;
        // Only the inner button and its label react to being offline. The tile stays visible with
        // its access-control sensitivity and shows the InternetConnection text until the device is
        // online.
        if (vboxImportTrip.Visible)
        {
            if (!Program.Online)
            {
                btnImportTrip.Sensitive = false;
                this.lblImportTrip.Text = Languages.GetString("InternetConnection");
            }
            else
            { 
                btnImportTrip.Sensitive = true;
                this.lblImportTrip.Text = Languages.GetString("LblTrip");
            }
        }

        vboxTripMaker.Visible = Program.UIAccessControl != null && Program.UIAccessControl.IsTripMakerVisible;
        vboxTripMaker.Sensitive = Program.UIAccessControl != null && Program.UIAccessControl.IsTripMakerEnable;
        // Gives the same offline treatment as the import trip tile: the button is disabled and the
        // label is replaced while Program.Online is false.
        if (vboxTripMaker.Visible)
        {
            if (!Program.Online)
            {
                btnTripMaker.Sensitive = false;
                this.lblTripMaker.Text = Languages.GetString("InternetConnection");
            }
            else
            {
                btnTripMaker.Sensitive = true;
                this.lblTripMaker.Text = Languages.GetString("LblTripMaker");
            }
        }

        
        // Spacing is only recalculated when access control exists. The count has four conditions,
        // so EnabledButtonCount > 3 means all four hold: map download, traffic and predictive
        // traffic are enabled, and a paired serial exists on a device that is neither HD100 nor an
        // HD100 fleet user.
        if (Program.UIAccessControl != null)
        {
            int EnabledButtonCount = 0;
            if (Program.UIAccessControl.IsMapDownloadEnable)
                EnabledButtonCount++;
            if (Program.UIAccessControl.IsTrafficEnable)
                EnabledButtonCount++;
            if (Program.UIAccessControl.IsPredictiveTrafficEnable)
                EnabledButtonCount++;
            if (!Program.IsHD100Device && !string.IsNullOrEmpty(Program.PairedSerialNumber) && !Program.IsHD100FleetUser)
                EnabledButtonCount++;

            if (EnabledButtonCount > 3)
            {
                vboxMainBottom.Spacing = 7;
                // The 768-pixel case is an exact height match and only applies on the crowded
                // branch; heights of 720 or less get the same value further down for every count.
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 768)
                {
                    vboxMainButtons.Spacing = 12;
                }
            }
            else
            {
                vboxMainBottom.Spacing = 40;

				// TRK4KCardRange holds a low and a high serial separated by '~'. The check only
				// applies to the model "xite" (any letter case) and only when exactly two parts
				// are present. Serials are compared as strings with CompareTo and inclusive
				// bounds, not as numbers. For example, with "A100~A199", the serial "A150" falls
				// inside and gets spacing 20.
				if (Program.TRK4KCardRange != null)
				{
					string[] cardRange = Program.TRK4KCardRange.Split('~');
					if (Program.DeviceModel.ToLower().Equals("xite") && cardRange.Length == 2)
					{
						if (Program.CurrentDevice.SerialNumber.CompareTo(cardRange[0]) >= 0 &&
								Program.CurrentDevice.SerialNumber.CompareTo(cardRange[1]) <= 0)
							vboxMainBottom.Spacing = 20;
					}
				}
            }
			// The small-screen reduction is applied before scaling, so it shrinks in proportion
			// too.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                vboxMainBottom.Spacing -= 7;
            }

            // Converts a spacing designed for a 1080-pixel-high screen to the real height, using
            // integer division that truncates. A spacing of 40 at 768 pixels gives 40*768/1080 =
            // 28.44, which becomes 28. At 600 pixels, 33*600/1080 = 18.33 becomes 18. Both
            // branches above assign a fresh base value first, so repeated calls do not shrink the
            // spacing again and again.
            int CalcSpacing = vboxMainBottom.Spacing * System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 1080;
            vboxMainBottom.Spacing = CalcSpacing;
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                vboxMainButtons.Spacing = 12;
            }

        }

        //setup right arrow widget visibility
        System.Collections.ArrayList Buttons = new System.Collections.ArrayList();
        // The order of these additions is the carousel order, and CurrentButton indexes into this
        // list. Tiles hidden by the access checks take no slot. The Visible values read here are
        // the access-control results, not the paging results, because the paging pass for this
        // call has not run yet.
        if (vboxUpdate1.Visible) Buttons.Add(vboxUpdate1); 
        if (vboxLifetimeMaps.Visible) Buttons.Add(vboxLifetimeMaps); //Lifetime Maps moved to second position
        if (vboxRMTruckStop1.Visible) Buttons.Add(vboxRMTruckStop1); 
        if (vboxTraffic.Visible) Buttons.Add(vboxTraffic); 
        if (vboxPredictiveTraffic.Visible) Buttons.Add(vboxPredictiveTraffic);
        if (vboxLoadBoard.Visible) Buttons.Add(vboxLoadBoard); 
        if (vboxImportTrip.Visible) Buttons.Add(vboxImportTrip); 
        if (vboxTripMaker.Visible) Buttons.Add(vboxTripMaker);
        if (vboxConnect.Visible) Buttons.Add(vboxConnect);
        if (vboxHD100Store1.Visible) Buttons.Add(vboxHD100Store1);
        if (vboxDriverSurvey.Visible) Buttons.Add(vboxDriverSurvey);
        if (vboxDrariNo.Visible) Buttons.Add(vboxDrariNo);
        if (vboxDownloadSMB.Visible) Buttons.Add(vboxDownloadSMB);
		if (vboxCustomPOI.Visible) Buttons.Add(vboxCustomPOI);

        // Saved for the right-arrow clamp.
        TotalButtons = Buttons.Count;
        // With four or fewer tiles, both arrows are hidden and disabled, every tile keeps its
        // access-control visibility, and the row takes the configured full window width.
        if (Buttons.Count <= 4)
        {
            btnLeftArrow.Visible = false;
            btnLeftArrow.Sensitive = false;
            btnRightArrow.Visible = false;
            btnRightArrow.Sensitive = false;
			hboxTopButtons.WidthRequest = DRALARIAScreenConfig.WindowWidthRequest;
        }
        else
        {
            // With arrows present, the row gets a fixed width: 600 when the screen is at most
            // 800x600, otherwise 800.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600 && System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 800)
                hboxTopButtons.WidthRequest = 600;
            else
                hboxTopButtons.WidthRequest = 800;
            // The end check uses exact equality, which the right-arrow clamp produces by landing
            // on TotalButtons - 4. At the start, left is disabled; at the end, right is disabled;
            // in between, both are enabled.
            if (CurrentButton == 0)
            {
                btnLeftArrow.Visible = true;                
                btnLeftArrow.Sensitive = false;
                btnRightArrow.Visible = true;                
                btnRightArrow.Sensitive = true;
            }
            else if (CurrentButton + 4 == Buttons.Count)
            {
                btnLeftArrow.Visible = true;
                btnLeftArrow.Sensitive = true;
                btnRightArrow.Visible = true;
                btnRightArrow.Sensitive = false;
            }
            else
            {
                btnLeftArrow.Visible = true;
                btnLeftArrow.Sensitive = true;
                btnRightArrow.Visible = true;
                btnRightArrow.Sensitive = true;
            }
            // Hides tiles before CurrentButton, shows the next four and hides the rest. With 7
            // tiles and CurrentButton 3, indices 0 to 2 are hidden and 3 to 6 are shown. The
            // CurrentButton == 0 branch gives the same result as the general branch, since no
            // index is below 0.
            int ButtonCount = 0;
            for(int i = 0; i < Buttons.Count; i ++)
            {
                VBox vbox = (VBox)Buttons[i];
                if (CurrentButton == 0)
                {
                    ButtonCount ++;
                    if (ButtonCount > 4)
                    {
                        vbox.Visible = false;
                    }
                    else
                    {
                        vbox.Visible = true;
                    }
                }
                else
                {
                    if (i < CurrentButton)
                    {
                        vbox.Visible = false;
                    }
                    else
                    {
                        ButtonCount ++;
                        if (ButtonCount > 4)
                        {
                            vbox.Visible = false;
                        }
                        else
                        {
                            vbox.Visible = true;
                        }
                    }
                }
            }
        
        }
    }
    #endregion


    #region Footer Event Handlers

    /// <summary>
    /// Handles header home clicked.  
    /// This is invoked when the go home button on the header is clicked.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">EventArgs.</param>
    private void HandleFooterHomeClicked(object sender, EventArgs e)
    {
        // ShowRegistration records that the registration screen was chosen. It skips the HD100
        // pairing checks below and later decides whether DoPairingUserRegistration runs.
        bool ShowRegistration = false;
        // HD100 is only supported on Windows. Elsewhere a message is shown and the process exits
        // with code 1, so nothing after this runs.
        if (Program.IsHD100Device && (!Program.IsWindows))
        {
            DockDialog dialog = new DockDialog(null);
            dialog.ShowMessageFromKey("LblHD100Mac");
            System.Environment.Exit(1);
        }

        //check if user is registered...show registration until registered
        if (Program.Online && Program.UIAccessControl != null && Program.UIAccessControl.IsUserRegistrationRequired)
        {
            // Registration is shown only on this path: online, registration required by access
            // control, not an HD100, not registered, and RegisteredTo either empty or equal, in
            // any language, to "Not Registered". The view is switched with the RightArrow item.
            if (!Program.IsHD100Device && !Program.IsUserRegistered &&
                (string.IsNullOrEmpty(Program.RegisteredTo) || Languages.IsEqualToALanguage("Not Registered", Program.RegisteredTo)))
            {
                ProcessHideShow(DocUtils.DRALARIAClickItem.RightArrow);
                ShowRegistration = true;
            }
            else
            {
                //SMB is not displayed until registered.  Check to see if the value was not saved.
                bool smbRegistered          = false;
                // The stored RMTruckStop value is only used when it is non-empty and the truck
                // stop tile is visible. It must hold text that Convert.ToBoolean accepts, such as
                // True or False.
                string smbRegisteredValue   = DocUtils.GetSQLLiteSettingValue(null, "RMTruckStop");

                //check to see if RM TruckStop is enabled
                if (!string.IsNullOrEmpty(smbRegisteredValue) && vboxRMTruckStop1.Visible)
                {
                    //get value to see if it is true
                    smbRegistered = Convert.ToBoolean(smbRegisteredValue);
                    if (smbRegistered)
                    {
                        //smb is registered so see if it is paid expired		
                        string hd100expiration = DockController.MainController.Instance.GetHD100ExpirationDate();

                        // The expiration string is read as MMDDYYYY: two month digits, two day
                        // digits, then four year digits. The renew icon flag is cleared first, so
                        // it is only set again when the date is within the warning window.
                        if (!string.IsNullOrEmpty(hd100expiration))
                        {
                            Program.DisplayHD100RenewIcon = false;
                            int month   = Convert.ToInt32(hd100expiration.Substring(0, 2));
                            int day     = Convert.ToInt32(hd100expiration.Substring(2, 2));
                            int year    = Convert.ToInt32(hd100expiration.Substring(4, 4));

                            Program.DisplayHD100RenewIcon = false;
                            DateTime ExpirationDate = new DateTime(year,month,day);
                                
                            // A year of 1 skips the warning. Otherwise the number of days left is
                            // compared with Program.HD100ExpirationWarning. If 10 days remain and
                            // the warning is 30, the icon is shown. An expired date gives a
                            // negative count, which is also at or below the limit.
                            if (year != 1)
                            {
                                int days = (ExpirationDate - DateTime.Today).Days;
                                if (days <= Program.HD100ExpirationWarning)
                                {
                                    //Display Renewal Icon
                                    Program.DisplayHD100RenewIcon = true;
                                }
                            }
                        }
                        // A registered truck stop user lands on the truck stop purchase view
                        // instead of Home, whether or not a renewal is due.
                        ProcessHideShow(DocUtils.DRALARIAClickItem.RMTruckStopPurchase);
                    }
                    else
                        ProcessHideShow(DocUtils.DRALARIAClickItem.Home);
                }
                else
                    ProcessHideShow(DocUtils.DRALARIAClickItem.Home);

            }
        }
        else {
            //Process HomeClick
            ProcessHideShow(DocUtils.DRALARIAClickItem.Home);
        }


        //Check to see if device needs to be paired
        //Register or Pair Device Prompt

        if (Program.IsHD100Device && !ShowRegistration)
        {
            //Get Paired Flags from SQLLite
            DocUtils.IsHD100Paired();

            // When the device is not paired, the Pairing setting decides what happens. Any value
            // other than NeedsRepairing, including an empty one, marks this as an activation.
            if (!Program.PairedHD100)
            {
                string Pairing = DocUtils.GetSQLLiteSettingValue(null, "Pairing");

                if (Pairing.Equals("NeedsRepairing"))
                    Program.ActivatingHD100 = false;
                else
                    Program.ActivatingHD100 = true;

                // NeedsPairing and NeedsRepairing are not routed here; the re-read of Pairing
                // further down handles them.
                if(!(Pairing.Equals("NeedsPairing") || Pairing.Equals("NeedsRepairing")))
                {
                    //Update screen to fix app issue on start were Icelink is empty.
                    if (Program.HD100CancelPairing)
                    {
                        // A cancelled pairing in this session shows Updates with every tool panel
                        // hidden.
                        ProcessHideShow(DocUtils.DRALARIAClickItem.Updates);
                        toolswidget1.ProcessHideShow(DocUtils.DRALARIAClickItem.HideAllTools);
                        
                    }
                    else
                    {
                        //If user opted to cancel pairing
                        string pairingword = DocUtils.GetSQLLiteSettingValue(null, "PairingLater");
                        // A "pair later" choice only counts for the serial it was saved with. The
                        // same device opens the file selection tools in 720 pairing mode. A
                        // different device clears all three settings, so the later re-read of
                        // Pairing sees an empty value and only the update-available view is shown.
                        if (pairingword.Equals("CancelPairing"))
                        {
                            string serialnumber = DocUtils.GetSQLLiteSettingValue(null, "PairingSerialNumber");
                            if (serialnumber.Equals(Program.CurrentDevice.SerialNumber))
                            {
                                ProcessHideShow(DocUtils.DRALARIAClickItem.Updates);
                                //open select files window and tools widget
                                Program.Pairing720Device = true;
                                toolswidget1.ProcessHideShow(DocUtils.DRALARIAClickItem.SelectFilesToLoad);
                            }
                            else
                            {
                                //revert back to NeedsPairings since this is a different device and cancellation only applies to same device
                                DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "", null, DocUtils.SettingTypeMasterID.Unknown);
                                DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DocUtils.SettingTypeMasterID.Unknown);
                                DocUtils.UpdateSQLLiteSetting("PairingLater", "", null, DocUtils.SettingTypeMasterID.Unknown);
                                ProcessHideShow(DocUtils.DRALARIAClickItem.NewUpdateAvailableHD100);

                            }
                        }
                        else
                        {
                            // Without a cancel-pairing choice, an unregistered user is sent to the
                            // update-available view; a registered user keeps the Home view set
                            // earlier.
                            if (!Program.IsUserRegistered)
                                // displaying update available update.  causing the welcome screen to re-pop-up.
                                ProcessHideShow(DocUtils.DRALARIAClickItem.NewUpdateAvailableHD100);
						}
					}
				}
			}
			else // device is paired so set flag
			{
				// The device is already paired, so it is not treated as an activation and the
				// header shows the paired state.
				Program.ActivatingHD100 = false;
				headerMainWindow.UpdatePaired();
			}
		}

        // Pairing is read again here so it reflects any clearing done in the HD100 block above.
        string pairing3 = DocUtils.GetSQLLiteSettingValue(null, "Pairing");
        // When registration is pending and pairing is still needed, registration runs for the last
        // paired user. Success clears ShowRegistration, so pairing continues in the same click.
        // Failure makes the window visible and stops here.
        if (ShowRegistration && (pairing3.Equals("NeedsPairing") || pairing3.Equals("NeedsRepairing")))
        {
            ShowRegistration = !DoPairingUserRegistration();
            if (ShowRegistration)
                Visible = true;

        }

        if (!ShowRegistration)
        {
            // NeedsPairing sets activation mode, while NeedsRepairing keeps the value chosen
            // earlier. A non-HD100 device goes through PairTNDProcess, and an HD100 is sent to the
            // update-device tools.
            if (pairing3.Equals("NeedsPairing") || pairing3.Equals("NeedsRepairing"))
            {
                //Check again to see what kind of pairing we need to do
                if (pairing3.Equals("NeedsPairing"))
                    Program.ActivatingHD100 = true;

                if (!Program.IsHD100Device)
                    PairTNDProcess();
                else
                {
                    //BUG FIXES: HD100-235 - HD100 FLEET:  NOT AUTOMATICALLY PROMPTING TO GO TO
                    //BUG FIXES: HD100-262 - DataStore:  Device not showing up
                    ProcessHideShow(DocUtils.DRALARIAClickItem.Updates);
                    toolswidget1.ProcessHideShow(DocUtils.DRALARIAClickItem.UpdateDevice);
                }
            }
            else if (pairing3.Equals("PostPoneUpdate"))
            {
                //check to make sure this is same ultra and not new ultra.
                string serialnumber = DocUtils.GetSQLLiteSettingValue(null, "PairingSerialNumber");
                // A postponed update only resumes when the connected device's serial matches the
                // one PostPoneHD100Update saved; any other device skips this block.
                if (serialnumber.Equals(Program.CurrentDevice.SerialNumber))
                {
                    //delete manifest from device cache
                    string manifestFile = Program.CurrentDevice.CacheRoot + System.IO.Path.DirectorySeparatorChar + "manifest.xml";
                    // The cached manifest.xml is deleted so the resumed update does not use the
                    // cached copy. Any exception from the delete is caught and ignored, so the
                    // resume still continues.
                    try
                    {
                        if (File.Exists(manifestFile))
                            File.Delete(manifestFile);
                    }
                    catch (Exception ex)
                    {
                        
                    }
                    
                    // Restores which kind of device was being paired from the value
                    // PostPoneHD100Update wrote. An empty or unrecognised value leaves all three
                    // flags as they were.
                    if (Program.IsHD100Device)
                    {
                        //get device type
                        string pairingDeviceType = DocUtils.GetSQLLiteSettingValue(null, "PairingDeviceType");
                        if (!string.IsNullOrEmpty(pairingDeviceType))
                        {
                            if (pairingDeviceType.Equals("720"))
                            {
                                Program.Pairing720Device = true;
                                Program.PairingAndroidDevice = false;
                                Program.PairingiOSDevice = false;
                            }
                            else if (pairingDeviceType.Equals("Android"))
                            {
                                Program.Pairing720Device = false;
                                Program.PairingAndroidDevice = true;
                                Program.PairingiOSDevice = false;
                            }
                            else if (pairingDeviceType.Equals("iOS"))
                            {
                                Program.Pairing720Device = false;
                                Program.PairingAndroidDevice = false;
                                Program.PairingiOSDevice = true;
                            }
                        }
                    }

                    //if same device is connected remove prompt
                    if (Program.IsDeviceConnected)
                    {
                        // The postponement settings are cleared only when a device is connected.
                        // Otherwise they stay, and the next Home click tries the resume again.
                        DocUtils.UpdateSQLLiteSetting("Pairing", "", null, DocUtils.SettingTypeMasterID.Unknown);
                        DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", "", null, DocUtils.SettingTypeMasterID.Unknown);
                        if (Program.IsHD100Device)
                        {
                            DocUtils.UpdateSQLLiteSetting("PairingDeviceType", "", null, DocUtils.SettingTypeMasterID.Unknown);
                        }
                    }

                    //re-run device update 
                    Program.ActivatingHD100 = true;
                    // Both flags are set before the update runs, and the branch below picks which
                    // widget drives it.
                    Program.DoingHD100Updates = true;
                    // When lifetime maps are usable, the footer's Home button is hidden, the back
                    // label becomes a blank 60x77 spacer, and the map controller is marked as
                    // having updates. Otherwise the update widget's clicked flag is reset.
                    if(vboxLifetimeMaps.Visible && Program.LifeTimeMapsAvailable && !Program.LifeTimeMapsLocked)
                    {
                        toolswidget1.GetFooter().GoHomeButton.Visible = false;
                        toolswidget1.GetFooter().BackLabel.HeightRequest = 77;
                        toolswidget1.GetFooter().BackLabel.WidthRequest = 60;
                        toolswidget1.GetFooter().BackLabel.Text = " ";
                        lifetimemapswidget.Controller.MapUpdateStatus = DocUtils.MapUpdateStatus.UpdatesAvailable;
                    }
                    else
                    {
                        updatewidget.UpdateClicked = false;
                    }
                    
                    // PostPoneUpdateCancelled is true only for the length of this
                    // UpdateForPairedDevice call and is reset right after it.
                    Program.PostPoneUpdateCancelled = true;
                    UpdateForPairedDevice(Program.IsHD100Device,false);
                    Program.PostPoneUpdateCancelled = false;
                }
            }
        }

    }

    /// <summary>
    /// Does the user registration after pairing.
    /// This is performed after update complete to push attributes to rep site
    /// </summary>
    /// <returns><c>true</c>, if pairing user registration was done, <c>false</c> otherwise.</returns>
    private bool DoPairingUserRegistration()
    {
        // Returns true only when the registration dialog reports RegistrationSuccessful. Any
        // exception inside is caught and gives false.
        bool Success = false;
        try
        {
            //Show Registration before loading device
            DockController.RegistrationController registration = DockController.RegistrationController.Instance;

            //Change device serial number to the last device paired with
            RMDevice hd100 = Program.CurrentDevice;
            // Before LoadSQLLitePairedUser runs, the device serial is set to the stored
            // PairingSerialNumber so the last paired user is loaded. The saved currentSerial is
            // then written back to Program.CurrentDevice before the dialog opens.
            string currentSerial = Program.CurrentDevice.SerialNumber;
            hd100.SerialNumber = DocUtils.GetSQLLiteSettingValue(null, "PairingSerialNumber");
            registration.LoadSQLLitePairedUser(hd100);
            Program.CurrentDevice.SerialNumber = currentSerial;


            //launch dialog
            DocUtils.ControllerStatus status = registration.DoUserRegistration();
            if (status == DocUtils.ControllerStatus.RegistrationSuccessful)
                 Success = true;

        }
        catch (Exception e)
        {

        }
        return Success;
    }
    #endregion


    #region Pairing and Registration

    /// <summary>
    /// Handles pairing for HD100
    /// </summary>
    public void DoHD100Pairing()
    {
        // Needs a connected device. If the HD100 is already paired, only the header is refreshed.
        if (!Program.IsDeviceConnected)
        {
            DockDialog dialog = new DockDialog(null);
            dialog.ShowMessageFromKey("DeviceMustBeConnected");
            return;
        }

        if(!DocUtils.IsHD100Paired())
        {
            //Check if they registered first
            if (!Program.IsUserRegistered)
            {
                //HD100 Launch Webbrowser to show form
                DisconnectHD100 = false;
                // DisconnectHD100 is cleared before the activation form opens. If it is true when
                // the form returns, this pairing attempt ends without showing the window.
                DoHD100CreditCardActivation(Program.CurrentDevice.SerialNumber, null, null, null);
                if (DisconnectHD100)
                {
                    DisconnectHD100 = false;
                    return;
                }

                // Any close reason other than 1 shows the window again and stops before
                // authentication.
                if (!(Program.WebBrowserCloseReason == 1))
                {
                    Show();
                    return;
                }

                
            }

            DockController.RegistrationController registration = DockController.RegistrationController.Instance;
            DocUtils.ControllerStatus status = DocUtils.ControllerStatus.Unknown;
            // Authentication runs for both registered users and users who just finished
            // activation. A successful result refreshes the header, and the window is shown either
            // way.
            status = registration.AuthenticateUser(true);

            if (status == DocUtils.ControllerStatus.RegistrationSuccessful)
            {
                UpdateHeader();
            }

            Show();
            DocUtils.UpdateSQLLiteAnalytics(52, 0);
            // When UpdateForPairedDevice returns false, the update-device tools are opened
            // instead.
            if (!UpdateForPairedDevice(true, false))
                toolswidget1.ProcessHideShow(DocUtils.DRALARIAClickItem.UpdateDevice);
        }
        else
            headerMainWindow.UpdatePaired();
    }


    /// <summary>
    /// Post pone HD100 update
    /// </summary>
    public void PostPoneHD100Update()
    {
        // Saves the state that HandleFooterHomeClicked reads back in its PostPoneUpdate branch.
        // The device type is tested in the order 720, Android, iOS, and the first flag that is
        // true is saved. If none is true, any earlier PairingDeviceType is left as it is.
        DocUtils.UpdateSQLLiteSetting("Pairing", "PostPoneUpdate", null, DocUtils.SettingTypeMasterID.Unknown);
        DocUtils.UpdateSQLLiteSetting("PairingSerialNumber", Program.CurrentDevice.SerialNumber, null, DocUtils.SettingTypeMasterID.Unknown);
        if (Program.IsHD100Device)
        {
            if (Program.Pairing720Device)
                DocUtils.UpdateSQLLiteSetting("PairingDeviceType", "720", null, DocUtils.SettingTypeMasterID.Unknown);
            else if (Program.PairingAndroidDevice)
                DocUtils.UpdateSQLLiteSetting("PairingDeviceType", "Android", null, DocUtils.SettingTypeMasterID.Unknown);
            else if (Program.PairingiOSDevice)
                DocUtils.UpdateSQLLiteSetting("PairingDeviceType", "iOS", null, DocUtils.SettingTypeMasterID.Unknown);
        }

    }

    /// <summary>
    /// Does the pairing to existing HD100 user
    /// </summary>
    /// <param name="SerialNumber">Serial number.</param>
    /// <param name="UserId">User identifier.  Empty or null when HD100 user</param>
    /// <param name="CompanyCode">Company code.  Empty or null when HD100.</param>
    /// <param name="DataStore">Data store.  Empty or null when HD100</param>
    public void DoHD100PairExisting(string SerialNumber, string UserId, string CompanyCode,  string DataStore)
    {
        // Follows the same steps as DoHD100Pairing, with two differences. It does not check
        // whether the device is already paired, and it passes the user, company and data store on
        // to the activation form. It also records a different analytics id.
        if (!Program.IsDeviceConnected)
        {
            DockDialog dialog = new DockDialog(null);
            dialog.ShowMessageFromKey("DeviceMustBeConnected");
            return;
        }

        //Check if they registered first
        if (!Program.IsUserRegistered)
        {
            //HD100 Launch Webbrowser to show form
            DisconnectHD100 = false;
            DoHD100CreditCardActivation(SerialNumber, UserId, CompanyCode, DataStore);
            if (DisconnectHD100)
            {
                DisconnectHD100 = false;
                return;
            }

            if (!(Program.WebBrowserCloseReason == 1))
            {
                Show();
                return;
            }

                
        }

        DockController.RegistrationController registration = DockController.RegistrationController.Instance;
        DocUtils.ControllerStatus status = DocUtils.ControllerStatus.Unknown;
        status = registration.AuthenticateUser(true);

        if (status == DocUtils.ControllerStatus.RegistrationSuccessful)
        {
            UpdateHeader();
        }

        Show();
        DocUtils.UpdateSQLLiteAnalytics(45, 0);
        if (!UpdateForPairedDevice(true, false))
            toolswidget1.ProcessHideShow(DocUtils.DRALARIAClickItem.UpdateDevice);
    }

    /// <summary>
    /// Does the HD100 credit card activation.
    /// </summary>
    public void DoHD100CreditCardActivation(string SerialNumber, string UserId, string CompanyCode, string DataStore)
    {
        // On Windows, the window's position is recorded and the window is hidden. The stored
        // HD100Expiration for the device is blanked, and FormWebBrowser is shown as a modal
        // dialog. With one monitor the form opens at the window's position; with several monitors
        // it is centered. This path does not show the window again, so callers call Show()
        // afterwards.
        if(Program.IsWindows)
        {
            try
            {
                //determine how many monitors system has
                int screens = 0;
                foreach (Screen Current in System.Windows.Forms.Screen.AllScreens)
                {
                    screens++;
                }

                //hide docklib showing library
                int x = 0;
                int y = 0;
                GetPosition(out x, out y);

                this.Hide();

                DocUtils.UpdateSQLLiteSetting("HD100Expiration", "", Program.CurrentDevice, DocUtils.SettingTypeMasterID.Unknown);
                WebBrowserform= new FormWebBrowser(SerialNumber,UserId, CompanyCode, DataStore);
                WebBrowserform.BackColor = System.Drawing.Color.FromArgb(36,29,26);

                if (screens > 1)
                    WebBrowserform.StartPosition = FormStartPosition.CenterScreen;
                else
                {
                    WebBrowserform.StartPosition = FormStartPosition.Manual;
                    WebBrowserform.Location = new Point(x, y);
                }

                //show dialog
                WebBrowserform.ShowDialog();
                WebBrowserform.Dispose();
            }
            catch(Exception e)
            {
            
            }
        }
        else
        {
            //HD100:  Hide dock library and open web browser form and wait for form to exit
            this.Hide();
            // Builds the query from the non-null arguments. With no serial and no user, the bare
            // URL is used. With a serial only, ?SerialNumber= is added. Otherwise serial, user and
            // company are all added, and DataStore only when it is non-empty. That last branch
            // expects SerialNumber, UserId and CompanyCode to be non-null. Only spaces are
            // encoded: "AB 12" becomes "AB%2012".
            if (SerialNumber == null && UserId == null)
                OpenBrowserandWait(Program.HD100CreditCardURL);
            else if(SerialNumber != null && UserId == null)
            {
                SerialNumber = SerialNumber.Replace(" ", "%20");
                OpenBrowserandWait(Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber);
            }
            else
            {
                SerialNumber    = SerialNumber.Replace(" ", "%20");
                UserId          = UserId.Replace(" ", "%20");
                CompanyCode     = CompanyCode.Replace(" ", "%20");
                if (!string.IsNullOrEmpty(DataStore))
                {
                    DataStore       = DataStore.Replace(" ", "%20");
                    OpenBrowserandWait(Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber + "&UserId=" + UserId + "&CompanyCode=" + CompanyCode + "&DataStore=" + DataStore); 
                }
                else
                {
                    OpenBrowserandWait(Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber + "&UserId=" + UserId + "&CompanyCode=" + CompanyCode); 
                }
                    
            }                
            // This runs after OpenBrowserandWait returns, re-enabling and showing the window.
            this.Sensitive = true;
            this.Show();
        }
    }

    /// <summary>
    /// Opens the truck stop renewal or features page.
    /// </summary>
	public void DoRMTruckStopReneworFeatures(string SerialNumber, string URL, string Title)
    {
        // On Windows, FormRMTruckStop opens modally at the window's recorded position. Afterwards
        // the truck stop footer title is restored and the window is shown. On other platforms only
        // the URL is opened in a browser, so SerialNumber and Title are not used there.
        if(Program.IsWindows)
        {
            try
            {
                //hide docklib showing library
                int x = 0;
                int y = 0;
                GetPosition(out x, out y);

                this.Hide();

                RMTruckStopForm= new FormRMTruckStop(SerialNumber,URL,Title);
                RMTruckStopForm.BackColor = System.Drawing.Color.FromArgb(36,29,26);
                RMTruckStopForm.Location = new Point(x, y); //super important bug fix as it causes problems in multimulti monitor setups

                //show dialog
                RMTruckStopForm.ShowDialog();
                RMTruckStopForm.Dispose();
                Sensitive = true;
				rmtruckstop1.RMTruckStopFooter.LabelFooterTitle = Languages.GetString("LblRMTruckStop");
				Show();
            }
            catch(Exception e)
            {

            }

        }
        else
        {
            //HD100:  Hide dock library and open web browser form and wait for form to exit
            this.Hide();
            OpenBrowserandWait(URL);
			Sensitive = true;
			Show();
        }
    }
    
    /// <summary>
    /// Check for Registration or Purchase
    /// </summary>
    public void DoRMTruckStopRenewal()
    {
        // The truck stop widget decides which purchase screen to present.
        rmtruckstop1.SetPurchaseScreen();
    }
    #endregion 
}
}
