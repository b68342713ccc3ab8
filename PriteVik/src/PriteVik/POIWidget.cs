/*
 * Lets the user copy a places, alerts or address-book CSV/TXT file, or several WAV sounds, onto
 * the connected device, and open or delete the device's import error logs. Build and then
 * Initialize create, size and localize the controls, and ResetStatusControls redraws them from the
 * device state. A click runs POIAlertSoundsOrAddress on the GTK thread, which picks and checks the
 * file, works out the destination and starts DoCopy, DoCopySounds or DoError on a background
 * thread. Each worker stores a localization key in CopyStatus and wakes the static
 * threadNotifyCopy. Its callback then redraws the page on the GTK thread and swaps the progress
 * panel vbox14 back for the button panel vbox7.
 */
using System;
using Mono.Unix;
using Gdk;
using Gtk;
using System.IO;
using System.Windows.Forms;
using System.Data;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Security.Cryptography;

namespace PriteVik
{
	[ToolboxItem(true)]
	public partial class POIWidget : Gtk.Bin
	{
		public POIWidget ()
		{
			// Build has to run first because it assigns every widget field that Initialize and
			// ResetStatusControls read and change; if Initialize ran first, those fields would
			// still be null.
			this.Build ();
			Initialize();
		}
        /// <summary>
        /// Exposes the footer created in Build, including GoHomeButton, which the copy code
        /// disables while a worker runs and re-enables in the worker's finally block.
        /// </summary>
        public Footer POIFooter
        {
            get{return this.footer1;}
        }
        /// <summary>
        /// The button faces are static, so they are loaded once per process and shared by every
        /// POIWidget. Each state still gets its own Image object even where the file repeats. For
        /// the places button, img1 is the leave face, img2 pressed, img3 released, img4 hover and
        /// img5 the idle face set by ResetStatusControls. When Initialize rescales these pixbufs,
        /// the change reaches every instance.
        /// </summary>
        private static Gtk.Image img1 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_POI_active.png", Program.LaunchAppType)));
        private static Gtk.Image img2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_POI_down.png", Program.LaunchAppType)));
        private static Gtk.Image img3 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_POI_active.png", Program.LaunchAppType)));
        private static Gtk.Image img4 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_POI_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img5 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_POI_active.png", Program.LaunchAppType)));

        /// <summary>
        /// Alerts button faces: img6 for leave, img7 pressed, img8 released, img9 hover and img10
        /// the idle face set in ResetStatusControls.
        /// </summary>
        private static Gtk.Image img6 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_Alerts_active.png", Program.LaunchAppType)));
        private static Gtk.Image img7 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_Alerts_down.png", Program.LaunchAppType)));
        private static Gtk.Image img8 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_Alerts_active.png", Program.LaunchAppType)));
        private static Gtk.Image img9 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_Alerts_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img10 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Import_Alerts_active.png", Program.LaunchAppType)));

        /// <summary>
        /// img11, img12 and img23 are the error-log button faces for places, alerts and address
        /// book. Initialize shrinks these to 17 pixels, while the other faces get 38.
        /// </summary>
        private static Gtk.Image img11 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_error.png", Program.LaunchAppType)));
        private static Gtk.Image img12 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_error.png", Program.LaunchAppType)));

        private static Gtk.Image img13 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_browser_active.png", Program.LaunchAppType)));
        private static Gtk.Image img14 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_browser_down.png", Program.LaunchAppType)));
        private static Gtk.Image img15 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_browser_active.png", Program.LaunchAppType)));
        private static Gtk.Image img16 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_browser_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img17 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_browser_active.png", Program.LaunchAppType)));


        /// <summary>
        /// Address-book faces: img18 serves as both the idle and the leave face, img19 pressed,
        /// img20 released and img21 hover.
        /// </summary>
        private static Gtk.Image img18 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_address_active.png", Program.LaunchAppType)));
        private static Gtk.Image img19 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_address_down.png", Program.LaunchAppType)));
        private static Gtk.Image img20 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_address_active.png", Program.LaunchAppType)));
        private static Gtk.Image img21 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_address_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img22 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_address_active.png", Program.LaunchAppType)));
        private static Gtk.Image img23 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_error.png", Program.LaunchAppType)));

        /// <summary>
        /// Sounds faces: img24 for leave, img25 pressed, img26 released, img27 hover and img28 the
        /// idle face set in ResetStatusControls.
        /// </summary>
        private static Gtk.Image img24 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_Sounds_active.png", Program.LaunchAppType)));
        private static Gtk.Image img25 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_Sounds_down.png", Program.LaunchAppType)));
        private static Gtk.Image img26 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_Sounds_active.png", Program.LaunchAppType)));
        private static Gtk.Image img27 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_Sounds_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img28 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_POI_Sounds_active.png", Program.LaunchAppType)));
		/// <summary>
		/// Source file chosen in the dialog. DoCopy reads it on the worker thread, so it must be
		/// set before that thread starts.
		/// </summary>
		private string CustomFilePath = "";
		/// <summary>
		/// Destination for DoCopy. For sounds, the code first sets it to the Sounds folder and then
		/// rebuilds it as the full path of each file.
		/// </summary>
		private string CustomCopyPath = "";
		/// <summary>
		/// The chosen file's name without its folder. It is shown in TransferringFile during the
		/// copy and put in front of the status text by UpdatePOICopy.
		/// </summary>
		private string fileNameWithExt = "";
		/// <summary>
		/// Holds a localization key rather than display text. The GTK thread or a worker writes it,
		/// and the Update callbacks pass it to Languages.GetString.
		/// </summary>
		private string CopyStatus = "";
		/// <summary>
		/// Static, so all POIWidget instances share it. Each import replaces threadNotifyCopy with
		/// a ThreadNotify bound to the callback that should run on the GTK thread when the worker
		/// calls WakeupMain.
		/// </summary>
		private static ThreadNotify threadNotifyUpdate, threadNotifyCopy;
		/// <summary>
		/// Holds the most recently started worker. Workers are marked background, so they do not
		/// keep the process alive at exit.
		/// </summary>
		private Thread m_CopyThread;
	    
		/// <summary>
		/// On a primary screen taller than 600 pixels the faces keep their resource size. On
		/// shorter screens, the shared images are scaled down before the first reset.
		/// </summary>
		private void Initialize()
		{
		    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 600)
		    {
		    }
		    else // Rescale the images a little bit
            {
                // Both dimensions are 38, so every button face becomes a 38×38 square whatever its
                // original aspect ratio. Bilinear interpolation smooths the downscale.
                Int32 newButtonSize = 38;
                Int32 newErrorButtonSize = 38;
                // ScaleSimple returns a new pixbuf, and assigning it to the static image's Pixbuf
                // changes what every button using that image draws.
                img1.Pixbuf = img1.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img2.Pixbuf = img2.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img3.Pixbuf = img3.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img4.Pixbuf = img4.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img5.Pixbuf = img5.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img6.Pixbuf = img6.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img7.Pixbuf = img7.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img8.Pixbuf = img8.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img9.Pixbuf = img9.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img10.Pixbuf = img10.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img13.Pixbuf = img13.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img14.Pixbuf = img14.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img15.Pixbuf = img15.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img16.Pixbuf = img16.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img17.Pixbuf = img17.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img18.Pixbuf = img18.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img19.Pixbuf = img19.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img20.Pixbuf = img20.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img21.Pixbuf = img21.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img22.Pixbuf = img22.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img24.Pixbuf = img24.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img25.Pixbuf = img25.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img26.Pixbuf = img26.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img27.Pixbuf = img27.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);
                img28.Pixbuf = img28.Pixbuf.ScaleSimple(newButtonSize, newErrorButtonSize, Gdk.InterpType.Bilinear);

                // Error-log faces get a smaller 17×17 square so they fit beside their wrapped
                // labels.
                Int32 newErrorButtonSize1 = 17;
                Int32 newErrorButtonSize2 = 17;
                img11.Pixbuf = img11.Pixbuf.ScaleSimple(newErrorButtonSize1, newErrorButtonSize2, Gdk.InterpType.Bilinear);
                img12.Pixbuf = img12.Pixbuf.ScaleSimple(newErrorButtonSize1, newErrorButtonSize2, Gdk.InterpType.Bilinear);
                img23.Pixbuf = img23.Pixbuf.ScaleSimple(newErrorButtonSize1, newErrorButtonSize2, Gdk.InterpType.Bilinear);
            }
            // Localizes, styles and sets visibility for everything from the current device state,
            // so the page is correct before it is first shown.
            ResetStatusControls();
			Gtk.FileFilter filter2 = new Gtk.FileFilter();
			filter2.AddPattern("*.csv");
			filter2.Name = DRALARIAFileFilters.CSVFiles.ToString();
			Gtk.FileFilter filter3 = new Gtk.FileFilter();
			filter3.AddPattern("*.txt");
			filter3.Name = DRALARIAFileFilters.TextFile.ToString();
		}

        /// <summary>
        /// Builds the embedded resource name from a fixed prefix and the file name. For example,
        /// "btn_POI_error.png" becomes "PriteVik.Images.TND.btn_POI_error.png". The name must match
        /// a resource embedded under that exact name.
        /// </summary>
        public static string GetImageResourcePath(string imageName, DocUtils.ApplicationType appType)
        {
            return "PriteVik.Images.TND." + imageName ?? "";
        }
        /// <summary>
        /// Returns the page to its idle state and may be called again at any time, as the error-log
        /// handlers do after deleting a log. It sets every text from Languages, restores the idle
        /// faces and shows the button panel vbox7 with vbox14 hidden. It shows each error-log
        /// control only when its log exists, then applies the UIAccessControl feature flags. When
        /// UIAccessControl is null, the alerts, address-book and sounds columns keep whatever
        /// visibility they already had.
        /// </summary>
        public void ResetStatusControls()
        {
            // With FocusOnClick off, a mouse click does not give these image buttons keyboard
            // focus.
            btnAlertPOI.FocusOnClick = false;
            btnPOI.FocusOnClick = false;
            btnAddressBook.FocusOnClick = false;
            btnSounds.FocusOnClick = false;
            btnViewAlertErrorLog.FocusOnClick = false;
            btnViewPOIErrorLog.FocusOnClick = false;
            btnViewAddressBookErrorLog.FocusOnClick = false;
            btnViewSoundsErrorLog.FocusOnClick = false;
            footer1.LabelFooterTitle = Languages.GetString("AdditionalPOI");
            footer1.Visible = true;
            footer1.ResetStatusControls();
            POITitle.Text = Languages.GetString("POITitle");
            POIButtonTitle.Text = Languages.GetString("POIButton1");
            AlertPOIButtonTitle.Text = Languages.GetString("POIButton2");
            AddressBookButtonTitle.Text = Languages.GetString("POIButton4");
            SoundsButtonTitle.Text = Languages.GetString("LblSounds");
            lblViewPOIError.Text = Languages.GetString("LblViewPOIErrorLog");
            lblViewAlertError.Text = Languages.GetString("LblViewAlertErrorLog");
            lblViewAddressBookError.Text = Languages.GetString("LblViewAddressErrorLog");
            lblViewSoundsError.Text = "";
            DocUtils.SetStyle11(POIButtonTitle);
            DocUtils.SetStyle11(AlertPOIButtonTitle);
            DocUtils.SetStyle11(AddressBookButtonTitle);
            DocUtils.SetStyle11(SoundsButtonTitle);
            DocUtils.SetStyle5(POITitle);
            DocUtils.SetStyle15(lblViewPOIError);
            DocUtils.SetStyle15(lblViewAlertError);
            DocUtils.SetStyle15(lblViewAddressBookError);
            DocUtils.SetStyle15(lblViewSoundsError);
            // Puts back the idle faces, because a hover or press handler may have left another
            // image on each button.
            btnPOI.Image = img5;
            btnAlertPOI.Image = img10;
            btnAddressBook.Image = img18;
            btnSounds.Image = img28;
            btnViewPOIErrorLog.Image = img11;
            btnViewAlertErrorLog.Image = img12;
            btnViewAddressBookErrorLog.Image = img23;
            btnViewSoundsErrorLog.Image = null;
            // The button panel and the progress panel are exclusive: each place in this class that
            // shows one of them hides the other.
            vbox7.Visible = true;
            vbox14.Visible = false;
            Transferring.Text = Languages.GetString("POITransfer");
            TransferringFile.Text = "";
            DocUtils.SetStyle11(Transferring);
            DocUtils.SetStyle6(TransferringFile);
            DocUtils.SetSuccessLabelStyle(StatusMessage1);
            DocUtils.SetSuccessLabelStyle(StatusMessage2);
            // Loads the animated GIF again on each reset through DocUtils.GetImageResourcePath,
            // not the local helper, and keeps only its PixbufAnimation.
            Thinking.PixbufAnimation = new Gtk.Image(Gdk.PixbufAnimation.LoadFromResource(DocUtils.GetImageResourcePath("thinking_animation.gif", Program.LaunchAppType))).PixbufAnimation;
			// Thinking lives inside vbox14, which is hidden just above, so the animation is seen
			// only while the progress panel is shown.
			Thinking.Visible = true;
			// Each log lookup returns an empty string when no device is connected, so a
			// disconnected device hides all three error-log controls.
			if (!string.IsNullOrEmpty(this.POIErrorLogFile()))
			{
				btnViewPOIErrorLog.Visible = true;
				lblViewPOIError.Visible = true;
			}
			else
			{
                btnViewPOIErrorLog.Visible = false;
                lblViewPOIError.Visible = false;
			}
			if (!string.IsNullOrEmpty(this.AlertErrorLogFile()))
			{
				btnViewAlertErrorLog.Visible = true;
                lblViewAlertError.Visible = true;
			}
			else
			{
                btnViewAlertErrorLog.Visible = false;
                lblViewAlertError.Visible = false;
			}
			if (!string.IsNullOrEmpty(this.AddressBookErrorLogFile()))
			{
				btnViewAddressBookErrorLog.Visible = true;
                lblViewAddressBookError.Visible = true;
			}
			else
			{
                btnViewAddressBookErrorLog.Visible = false;
                lblViewAddressBookError.Visible = false;
			}
            // The sounds error-log controls are hidden on every reset, whatever is on the device.
            btnViewSoundsErrorLog.Visible = false;
            lblViewSoundsError.Visible = false;
            // Replaces the fixed 990 set in Build with a width scaled to the screen. For a WFactor
            // of 0.75, 990 × 0.75 = 742.5, which the cast truncates to 742 pixels.
            this.vbox7.WidthRequest = (int)(990 * DRALARIAScreenConfig.WFactor);
            // Both status lines stay hidden until a copy or error callback shows one of them.
            this.StatusMessage1.Visible = false;
            this.StatusMessage2.Visible = false;
            
            // From Build, vbox18 is the alerts column, vbox19 the address-book column and vbox20
            // the sounds column.
            if (Program.UIAccessControl != null)
            {
                // The alerts column and the help link appear only with POI factory support. The
                // same flag later makes the import use the RM import folders instead of the root
                // custom_poi_std.txt.
                if (Program.UIAccessControl.IsPOIFactoryAvailable)
                {
                    vbox18.Visible = true;
                    POILinkError.Visible = true;
                    POILinkError.HLText = Languages.GetString("LblPOIHelp");
                    POILinkError.URL = Program.POIURL;
                    POILinkError.SetOnLeaveStyle(true);
                }
                else
                {
                    vbox18.Visible = false;
                    POILinkError.Visible = false;
                }

                if (Program.UIAccessControl.IsAddressBookVisible)
                {
                    vbox19.Visible = true;
                }
                else
                {
                    vbox19.Visible = false;
                }

                // Visible and Enable are separate flags, so a column can be shown while its button
                // is insensitive and cannot be clicked.
                if (Program.UIAccessControl.IsAddressBookEnable)
                {
                    btnAddressBook.Sensitive = true;
                }
                else
                {
                    btnAddressBook.Sensitive = false;
                }

                if (Program.UIAccessControl.IsSoundsVisible)
                {
                    vbox20.Visible = true;
                }
                else
                {
                    vbox20.Visible = false;
                }

                if (Program.UIAccessControl.IsSoundsEnable)
                {
                    btnSounds.Sensitive = true;
                }
                else
                {
                    btnSounds.Sensitive = false;
                }
            }
		}
		/// <summary>
		/// Shows the text in a Windows Forms message box; null or empty text shows nothing.
		/// </summary>
		private void SetHeaderLabelMessage(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			System.Windows.Forms.MessageBox.Show(text);
		}
		/// <summary>
		/// Parent window for the dialogs raised during an import; the error-log handlers pass null
		/// instead.
		/// </summary>
		public Gtk.Window MyParent
		{
			get { return Program.MainWindow; }
		}
		/// <summary>
		/// If no places log is found, a dialog says so. Otherwise the log opens in an external
		/// viewer: Notepad on Windows, the open command elsewhere. The handler blocks the GTK
		/// thread until that process exits and then offers to delete the log. A Yes deletes the
		/// file and calls ResetStatusControls, which hides the controls of the log that is now
		/// gone.
		/// </summary>
		protected void OnBtnViewPOIErrorLogClicked (object sender, System.EventArgs e)
		{
			string errorFilePath = this.POIErrorLogFile();
			if(string.IsNullOrEmpty(errorFilePath))
			{
				DockDialog dlg = new DockDialog(null);
				dlg.ShowMessage("", Languages.GetString("LblViewPOIErrorMessage"), DocUtils.MessageBoxButtons.OK);
			}
	       	else
       		{
       			// Exceptions from starting the viewer, waiting for it or deleting the file are
       			// caught and end the handler with no message, leaving the page unchanged.
       			try
       			{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
			       	if (Program.IsWindows)
			       	{
				        // The path is wrapped in double quotes so that a path containing spaces
				        // reaches the viewer as one argument.
				        p.StartInfo = new System.Diagnostics.ProcessStartInfo("notepad.exe", "\"" + errorFilePath + "\"");
			        }
			        else
			        {
			            p.StartInfo = new System.Diagnostics.ProcessStartInfo("open", "\"" + errorFilePath + "\"");
			        }
			        p.Start();
					// Waiting for the viewer to exit means the delete question appears only after
					// the user has finished with the log.
					p.WaitForExit();
			        DockDialog dlg = new DockDialog(null);
			        DocUtils.DialogResult msgRslt = default(DocUtils.DialogResult);
			        msgRslt = dlg.ShowMessage("", Languages.GetString("LblDeletePOIErrorLog"), DocUtils.MessageBoxButtons.YesNo);
			        if (msgRslt == DockLib.DocUtils.DialogResult.Yes)
			        {
			        	System.IO.File.Delete(errorFilePath);
			        	ResetStatusControls();
			        }
				} catch (Exception ex) {
					
				}
       		}
		}
        /// <summary>
        /// Same steps as the places log handler, using the alerts log lookup and the alerts message
        /// keys.
        /// </summary>
        protected void OnBtnViewAlertErrorLogClicked(object sender, System.EventArgs e)
        {
            string errorFilePath = this.AlertErrorLogFile();
			if(string.IsNullOrEmpty(errorFilePath))
			{
				DockDialog dlg = new DockDialog(null);
				dlg.ShowMessage("", Languages.GetString("LblViewAlertErrorMessage"), DocUtils.MessageBoxButtons.OK);
			}
	       	else
       		{
       			try
       			{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
			       	if (Program.IsWindows)
			       	{
				        p.StartInfo = new System.Diagnostics.ProcessStartInfo("notepad.exe", "\"" + errorFilePath + "\"");
			        }
			        else
			        {
			            p.StartInfo = new System.Diagnostics.ProcessStartInfo("open", "\"" + errorFilePath + "\"");
			        }
			        p.Start();
					p.WaitForExit();
			        DockDialog dlg = new DockDialog(null);
			        DocUtils.DialogResult msgRslt = default(DocUtils.DialogResult);
			        msgRslt = dlg.ShowMessage("", Languages.GetString("LblDeleteAlertErrorLog"), DocUtils.MessageBoxButtons.YesNo);
			        if (msgRslt == DockLib.DocUtils.DialogResult.Yes)
			        {
			        	System.IO.File.Delete(errorFilePath);
			        	ResetStatusControls();
			        }
				} catch (Exception ex) {
					
				}
       		}
        }
		
		/// <summary>
		/// Returns the full path of the places import error log, or an empty string when no device
		/// is connected or neither candidate file exists. The drive is chosen the same way as for
		/// the import. A device needing an SD card uses the SD drive if it has an RM folder, and
		/// otherwise the main drive. For example, Windows drive E gives
		/// E:\RM\ImportPOI\ImportPOI_errorlog.log.
		/// </summary>
		private string POIErrorLogFile()
		{
			string retFilePath = string.Empty;
            // Returns before any Program.CurrentDevice property is read when no device is
            // connected.
            if (!Program.IsDeviceConnected) return retFilePath;
			// Set the custom_poi_errorlog path
			
			string driveLetter = "";
			if (Program.CurrentDevice.Type.RequiresSDCard)
			{
			    if (Program.IsWindows)
                {
                    // On Windows, SDDriveLetter is treated as a bare letter, so a colon is added
                    // before testing for the RM folder.
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
			    }
			    else
			    {
                    // Off Windows, SDDriveLetter is used as given and followed directly by the
                    // separator.
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
			    }
			}			
			else
				driveLetter = Program.CurrentDevice.DriveLetter;
			// The colon is added only after the choice, so both branches above store just the
			// letter.
			if (Program.IsWindows)
                driveLetter += ":";
			
			string filePath = driveLetter + System.IO.Path.DirectorySeparatorChar + "RM" + System.IO.Path.DirectorySeparatorChar +"ImportPOI" + System.IO.Path.DirectorySeparatorChar + "ImportPOI_errorlog.log";
			string filePath2 = driveLetter + System.IO.Path.DirectorySeparatorChar +"Custom_POI_errorlog.txt";
			// When both files exist, ImportPOI_errorlog.log under RM takes precedence over
			// Custom_POI_errorlog.txt at the drive root.
			if(File.Exists(filePath))
			{
				retFilePath = filePath;
			}
			else if(File.Exists(filePath2))
			{
				retFilePath = filePath2;
			}
			
			return retFilePath;
		}
        /// <summary>
        /// Same drive choice as POIErrorLogFile, but with only one candidate,
        /// RM/ImportAlert/ImportAlert_errorlog.log. The result is empty when that file is missing
        /// or no device is connected.
        /// </summary>
        private string AlertErrorLogFile()
        {
            string retFilePath = string.Empty;
            if (!Program.IsDeviceConnected) return retFilePath;
            // Set the custom_poi_errorlog path

            string driveLetter = "";
            if (Program.CurrentDevice.Type.RequiresSDCard)
            {
                if (Program.IsWindows)
                {
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
                }
                else
                {
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
                }
            }
            else
                driveLetter = Program.CurrentDevice.DriveLetter;
            if (Program.IsWindows)
                driveLetter += ":";
                
            	string filePath = driveLetter + System.IO.Path.DirectorySeparatorChar + "RM" + System.IO.Path.DirectorySeparatorChar +"ImportAlert" + System.IO.Path.DirectorySeparatorChar + "ImportAlert_errorlog.log";
            	if(File.Exists(filePath))
            	{
                  retFilePath = filePath;
            	}
            return retFilePath;
        }
        /// <summary>
        /// Same drive choice again, with the single candidate
        /// RM/ImportAddrBook/ImportAddrBook_errorlog.log. The result is empty when that file is
        /// missing or no device is connected.
        /// </summary>
        private string AddressBookErrorLogFile()
        {
            string retFilePath = string.Empty;
            if (!Program.IsDeviceConnected) return retFilePath;
            // Set the custom_poi_errorlog path

            string driveLetter = "";
            if (Program.CurrentDevice.Type.RequiresSDCard)
            {
                if (Program.IsWindows)
                {
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
                }
                else
                {
                    if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + System.IO.Path.DirectorySeparatorChar + "RM"))
                        driveLetter = Program.CurrentDevice.SDDriveLetter;
                    else
                        driveLetter = Program.CurrentDevice.DriveLetter;
                }
            }
            else
            	driveLetter = Program.CurrentDevice.DriveLetter;
            if (Program.IsWindows)
            	driveLetter += ":";
                
            string filePath = driveLetter + System.IO.Path.DirectorySeparatorChar + "RM" + System.IO.Path.DirectorySeparatorChar +"ImportAddrBook" + System.IO.Path.DirectorySeparatorChar + "ImportAddrBook_errorlog.log";
            if(File.Exists(filePath))
            {
                retFilePath = filePath;
            }
            return retFilePath;
        }
		/// <summary>
		/// importKind 1 selects the places import.
		/// </summary>
		protected void OnBtnPOIClicked (object sender, System.EventArgs e)
		{
			int importKind = 1;
			// The progress heading is set before the import, so it is already correct if a copy
			// starts and vbox14 appears.
			Transferring.Text = Languages.GetString("POITransfer");
			POIAlertSoundsOrAddress(importKind);
		}

        /// <summary>
        /// importKind 0 selects the alerts import.
        /// </summary>
        protected void OnBtnAlertPOIClicked(object sender, System.EventArgs e)
        {
            int importKind = 0;
			Transferring.Text = Languages.GetString("POITransfer");
			POIAlertSoundsOrAddress(importKind);
        }

        /// <summary>
        /// Runs one import. importKind selects the type: 0 alerts, 1 places, 2 address book, 3 sounds.
        /// The file choice, validation, destination and overwrite questions run on the GTK thread.
        /// Only File.Copy runs on a worker thread.
        /// </summary>
        protected void POIAlertSoundsOrAddress(int importKind)
        {
            try
            {
                // A Windows Forms file dialog is used even though the page is GTK. Its filter and
                // selection mode depend on importKind.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // Kinds 0 to 2 accept one CSV or TXT file; kind 3 accepts any number of WAV files.
                if (importKind != 3)
                {
                    openFileDialog1.Filter = "CSV Files (*.csv)|*.csv|txt files (*.txt)|*.txt";
                    openFileDialog1.Multiselect = false;
                }
                else
                {
                    openFileDialog1.Filter = "WAV Files (*.wav)|*.wav";
                    openFileDialog1.Multiselect = true;
                }
                // Clears the previous import's status before the dialog opens. StatusMessage1 goes
                // back to success style because DoError may have switched it to error style.
                DocUtils.SetSuccessLabelStyle(this.StatusMessage1);
                ArrayList lstSessions = null;
                this.StatusMessage1.Visible = false;
                this.StatusMessage2.Visible = false;
                // Only the first dialog of the program run starts on the desktop. Clearing the
                // shared flag means later dialogs get no InitialDirectory from this code.
                if (Program.InitialCustomDirectory)
                {
                    openFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    Program.InitialCustomDirectory = false;
                }
                System.Windows.Forms.DialogResult chosen = openFileDialog1.ShowDialog();
                // Under Mono on X11 the dialog's window leaves the screen only once its messages are handled.
                System.Windows.Forms.Application.DoEvents();
                // Cancel or close ends the import here, and the page stays on the button panel.
                if (chosen == System.Windows.Forms.DialogResult.OK)
                {
                    DockDialog dlg = new DockDialog(MyParent);
                    // The device is checked only after a file has been chosen. A missing device
                    // takes precedence over a corrupted one when the message key is chosen.
                    if (!Program.IsDeviceConnected || Program.IsDeviceCorrupted)
                    {
                        if (!Program.IsDeviceConnected)
                            CopyStatus = "POIDeviceError";
                        else
                            CopyStatus = "CorruptedDevice";
                        // Even this error goes through a worker. DoError sets the error style and
                        // wakes threadNotifyCopy, so UpdatePOIError shows the message on the GTK
                        // thread.
                        threadNotifyCopy = new ThreadNotify(new ReadyEvent(UpdatePOIError));
                        vbox7.Visible = false;
                        vbox14.Visible = true;
                        m_CopyThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoError));
                        m_CopyThread.IsBackground = true;
                        m_CopyThread.Start();
                    }
                    else
                    {
                        // Models without custom POI support get a dialog and no copy, and nothing
                        // else on the page changes.
                        if (!Program.IsCustomPOIAllowed)
                        {
                            dlg.ShowMessage(Languages.GetString("NADeviceTitle"), Languages.GetString("NAForModel"), DocUtils.MessageBoxButtons.OK);
                        }
                        else
                        {
                            // Opening the reader makes an unreadable file fail here, which sends
                            // control to the catch below; the same reader also feeds the format
                            // check.
                            CustomFilePath = openFileDialog1.FileName;
                            StreamReader reader = new StreamReader(CustomFilePath);
                            fileNameWithExt = CustomFilePath.Substring(CustomFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                            string ext = fileNameWithExt.Substring(fileNameWithExt.IndexOf(".") + 1);
                            // Takes the text before the first dot, so home.places.csv gives home
                            // and later the destination name home.STD.CSV. For a name with no dot,
                            // IndexOf returns -1 and Substring throws, so the catch reports the
                            // import as failed.
                            string filenameOnly = fileNameWithExt.Substring(0, fileNameWithExt.IndexOf("."));
                            bool checkPOIFormat = true;
                            // Only the CSV/TXT kinds are validated here, and their reader is
                            // closed after the check. WAV files skip the check, so checkPOIFormat
                            // stays true for them.
                            if (importKind != 3)
                            {
                                checkPOIFormat = DocUtils.IsCustomLocationFormatValid(reader);
                                reader.Close();
                            }
                            if (!checkPOIFormat)
                            {
                                // Places and alerts share the POI format message; only the address
                                // book has its own.
                                if (importKind != 2)
                                    CopyStatus = "NoProperPOIFileFormat1";
                                else
                                    CopyStatus = "NoProperAddressBookFileFormat1";
                                
                                threadNotifyCopy = new ThreadNotify(new ReadyEvent(UpdatePOIError));
                                vbox7.Visible = false;
                                vbox14.Visible = true;
                                // On a format error the link switches to the error help page. The
                                // valid-format branch below puts the regular help link and URL
                                // back.
                                POILinkError.Visible = true;
                                POILinkError.HLText = Languages.GetString("ClickHere");
                                POILinkError.URL = Program.POIErrorURL;
                                POILinkError.SetOnLeaveStyle();
                                m_CopyThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoError));
                                m_CopyThread.IsBackground = true;
                                m_CopyThread.Start();
                            }
                            else
                            {
                                POILinkError.HLText = Languages.GetString("LblPOIHelp");
                                POILinkError.URL = Program.POIURL;
                                POILinkError.SetOnLeaveStyle(true);
                                // Cleared so that a destination left over from an earlier import
                                // is not reused if no branch below assigns one.
                                CustomCopyPath = "";

                                RMDevice cDevice = Program.CurrentDevice;
                                string driveLetter = "";
                                // Same drive choice as the error-log lookups, so copies land in
                                // the folders those lookups later search for logs.
                                if (Program.CurrentDevice.Type.RequiresSDCard)
                                {
                                    if (Program.IsWindows)
                                    {
                                        if (Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "RM"))
                                            driveLetter = Program.CurrentDevice.SDDriveLetter;
                                        else
                                            driveLetter = Program.CurrentDevice.DriveLetter;
                                    }
                                    else
                                    {
                                        if(Directory.Exists(Program.CurrentDevice.SDDriveLetter + System.IO.Path.DirectorySeparatorChar + "RM"))
                                            driveLetter = Program.CurrentDevice.SDDriveLetter;
                                        else
                                            driveLetter = Program.CurrentDevice.DriveLetter;
                                    }
                                }
                                else
                                    driveLetter = Program.CurrentDevice.DriveLetter;
                                
                                // The destination depends on platform, factory support and kind.
                                // On Windows with drive E and kind 1, home.csv goes to
                                // E:\RM\ImportPOI\home.STD.CSV, and the folder is created first if
                                // it is missing. Kind 3 yields the folder E:\RM\User\Sounds\, and
                                // each file name is appended to it below.
                                if(Program.IsWindows)
                                {
                                    if (Program.UIAccessControl != null && Program.UIAccessControl.IsPOIFactoryAvailable)
                                    {
                                        if (importKind == 0)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}:{1}RM{1}ImportAlert", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}:{1}RM{1}ImportAlert", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}:{1}RM\\ImportAlert{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 1)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}:{1}RM{1}ImportPOI", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}:{1}RM{1}ImportPOI", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}:{1}RM\\ImportPOI{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 2)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}:{1}RM{1}ImportAddrBook", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}:{1}RM{1}ImportAddrBook", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}:{1}RM\\ImportAddrBook{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 3)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}:{1}RM{1}User{1}Sounds", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}:{1}RM{1}User{1}Sounds", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}:{1}RM\\User\\Sounds{1}", driveLetter, System.IO.Path.DirectorySeparatorChar);
                                        }
                                    }
                                    else
                                    {
                                        // Without factory support every kind writes the same root
                                        // file, custom_poi_std.txt, and no RM folder is created.
                                        CustomCopyPath = System.String.Format("{0}:{1}custom_poi_std.txt", driveLetter, System.IO.Path.DirectorySeparatorChar);
                                    }
                                }
                                else
                                {
                                    // Off Windows, the paths put RM straight after driveLetter
                                    // with no separator between them and use / in the literal
                                    // parts. For example, kind 0 gives driveLetter +
                                    // RM/ImportAlert/name.STD.CSV.
                                    if (Program.UIAccessControl != null && Program.UIAccessControl.IsPOIFactoryAvailable)
                                    {
                                        if (importKind == 0)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}RM{1}ImportAlert", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}RM{1}ImportAlert", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}RM/ImportAlert{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 1)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}RM{1}ImportPOI", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}RM{1}ImportPOI", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}RM/ImportPOI{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 2)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}RM{1}ImportAddrBook", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}RM{1}ImportAddrBook", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}RM/ImportAddrBook{1}{2}.STD.CSV", driveLetter, System.IO.Path.DirectorySeparatorChar, filenameOnly);
                                        }
                                        else if (importKind == 3)
                                        {
                                            if (!Directory.Exists(System.String.Format("{0}RM{1}User{1}Sounds", driveLetter, System.IO.Path.DirectorySeparatorChar)))
                                            {
                                                Directory.CreateDirectory(System.String.Format("{0}RM{1}User{1}Sounds", driveLetter, System.IO.Path.DirectorySeparatorChar));
                                            }
                                            CustomCopyPath = System.String.Format("{0}RM/User/Sounds{1}", driveLetter, System.IO.Path.DirectorySeparatorChar);
                                        }
                                    }
                                    else
                                    {
                                        CustomCopyPath = System.String.Format("{0}custom_poi_std.txt", driveLetter);
                                    }
                                }
                                // Single-file kinds: the user is asked before an existing file is
                                // overwritten, then one worker copies the file.
                                if (importKind != 3)
                                {
                                    bool doCopy = true;
                                    if (System.IO.File.Exists(CustomCopyPath))
                                    {
                                        DockDialog cDlg = new DockDialog(MyParent);
                                        // Answering No cancels silently: no status text is shown
                                        // and the button panel stays in place.
                                        DocUtils.DialogResult dlgRslt = cDlg.ShowMessageFromKey("OverriteCustomPOI", DocUtils.MessageBoxButtons.YesNo);
                                        if (dlgRslt == DocUtils.DialogResult.No)
                                            doCopy = false;
                                    }
                                    if (doCopy)
                                    {
                                        // The callback is bound before the thread starts, so the
                                        // worker's WakeupMain reaches UpdatePOICopy for this
                                        // import.
                                        threadNotifyCopy = new ThreadNotify(new ReadyEvent(UpdatePOICopy));
                                        vbox7.Visible = false;
                                        vbox14.Visible = true;
                                        TransferringFile.Text = fileNameWithExt;
                                        ShowCopyBusy();
                                        m_CopyThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoCopy));
                                        m_CopyThread.IsBackground = true;
                                        // importKind is passed boxed as the thread argument so
                                        // that DoCopy can record the matching analytics code.
                                        m_CopyThread.Start(importKind);
                                    }
                                }
                                else // Sounds copy
                                {
                                    // tempPath keeps the Sounds folder, because CustomCopyPath is
                                    // overwritten with each file's full destination inside the
                                    // loop.
                                    string tempPath = CustomCopyPath;
                                    for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                                    {
                                        // Uses the position of the last separator in
                                        // CustomFilePath, which holds the first selected file. The
                                        // files picked in one dialog share a folder, so the same
                                        // offset cuts the name out of each path.
                                        fileNameWithExt = openFileDialog1.FileNames[i].Substring(CustomFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                                        CustomCopyPath = tempPath + fileNameWithExt;

                                        bool doCopy = true;
                                        if (System.IO.File.Exists(CustomCopyPath))
                                        {
                                            // Each existing sound file is asked about separately,
                                            // and a No skips only that file.
                                            DockDialog cDlg = new DockDialog(MyParent);
                                            DocUtils.DialogResult dlgRslt = cDlg.ShowMessageFromKey("OverriteCustomPOI", DocUtils.MessageBoxButtons.YesNo);
                                            if (dlgRslt == DocUtils.DialogResult.No)
                                                doCopy = false;
                                        }
                                        if (doCopy)
                                        {
                                            // Each accepted file starts its own worker at once,
                                            // before the next file is asked about, so the copies
                                            // can run at the same time. threadNotifyCopy,
                                            // CopyStatus and m_CopyThread keep the values of the
                                            // latest file.
                                            threadNotifyCopy = new ThreadNotify(new ReadyEvent(UpdateSoundsCopy));
                                            vbox7.Visible = false;
                                            vbox14.Visible = true;
                                            TransferringFile.Text = fileNameWithExt;
                                            ShowCopyBusy();
                                            m_CopyThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoCopySounds));
                                            m_CopyThread.IsBackground = true;
                                            // Source and destination go in as a two-element array
                                            // so each worker keeps its own pair, while
                                            // CustomCopyPath and fileNameWithExt change on the
                                            // next loop pass.
                                            m_CopyThread.Start(new string[] { openFileDialog1.FileNames[i], CustomCopyPath });
                                        }
                                    }
                                    // Recorded once per sounds import, after the loop, whether or
                                    // not any file was actually copied.
                                    DocUtils.UpdateSQLLiteAnalytics(79, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception caughtException)
            {
                // Catches anything thrown on the GTK thread above, such as a name without a dot or
                // a failed folder creation; failures inside the worker threads are handled there.
                // The message depends on the kind. Analytics record 18 as the second value for
                // kinds 0 to 2 only.
                DockDialog cDlg = new DockDialog(MyParent);
                Program.Log.Error("Custom Locations Copy Failed " + DALDENORDockException.GetFullDescription(caughtException));
                if (importKind == 2)
                    cDlg.ShowMessage(Languages.GetString("AddressBookFailed"));
                else if(importKind == 3)
                    cDlg.ShowMessage(Languages.GetString("CustomPOISoundsFailed"));
                else
                    cDlg.ShowMessage(Languages.GetString("CustomPOIFailed"));
                // Log POI transfer error
                if (importKind == 0)
                    DocUtils.UpdateSQLLiteAnalytics(42, 18);
				else if (importKind == 1)
                    DocUtils.UpdateSQLLiteAnalytics(41, 18);
                else if (importKind == 2)
                    DocUtils.UpdateSQLLiteAnalytics(43, 18);
            }
        }

        /// <summary>
        /// On the GTK thread, before a copy worker starts: hides the error links and disables home
        /// and registration while the copy runs.
        /// </summary>
        private void ShowCopyBusy()
        {
            btnViewPOIErrorLog.Visible = false;
            lblViewPOIError.Visible = false;
            btnViewAlertErrorLog.Visible = false;
            lblViewAlertError.Visible = false;
            // Home and registration stay disabled until the worker's finally block re-enables them
            // through Gtk.Application.Invoke.
            footer1.GoHomeButton.Sensitive = false;
            MainClass.EnableRegistrationButton(false);
            Thinking.Visible = true;
        }

        /// <summary>
        /// Runs on a worker only to hand the error back to the GTK thread. The style change is
        /// queued with Gtk.Application.Invoke, and WakeupMain makes threadNotifyCopy run
        /// UpdatePOIError there. CopyStatus was already set before this thread started.
        /// </summary>
        private void DoError()
        {
            Gtk.Application.Invoke(delegate { DocUtils.SetErrorLabelStyle(StatusMessage1); });
            threadNotifyCopy.WakeupMain();
            Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.POIClicked;
        }
        /// <summary>
        /// Worker for kinds 0 to 2. Analytics use 42, 41 or 43 for kinds 0, 1 and 2, with 0 as the
        /// second value on success and 18 on failure. CopyStatus is written before WakeupMain on
        /// both paths, so UpdatePOICopy reads this copy's result.
        /// </summary>
        private void DoCopy(object objectPOI)
        {
            int importKind = (int)objectPOI;
            try
            {
                Program.IsAppBusy = true;

                // Overwrite is true because the user has already agreed to replace an existing
                // file, or none existed. Without it, File.Copy throws an IOException when the
                // destination exists.
                File.Copy(CustomFilePath, CustomCopyPath, true);
    
                CopyStatus = "POITransferSuccessful";
                // Log POI transfer success
                
                if (importKind == 0)
                    DocUtils.UpdateSQLLiteAnalytics(42, 0);
				else if (importKind == 1)
                    DocUtils.UpdateSQLLiteAnalytics(41, 0);                
                else if (importKind == 2)
                    DocUtils.UpdateSQLLiteAnalytics(43, 0);
                threadNotifyCopy.WakeupMain();
            }
            catch (Exception ex)
            {
                CopyStatus = "POITransferFailed";
                // Log POI transfer error
                if (importKind == 0)
                    DocUtils.UpdateSQLLiteAnalytics(42, 18);
				else if (importKind == 1)
                    DocUtils.UpdateSQLLiteAnalytics(41, 18);
                else if (importKind == 2)
                    DocUtils.UpdateSQLLiteAnalytics(43, 18);
                threadNotifyCopy.WakeupMain();
                Program.Log.Error("DoCopy failed with exception : " + ex.Message);
                DALDENORLogger.Log(DocUtils.LogPosition.POIWidget, "DoCopy failed: " + ex.Message, EventProcessingService.DALDENORLogType.Error);
            }
            finally
            {
                // The finally block runs on success and failure alike. It clears the busy flag and
                // queues the footer and registration changes with Invoke, so those GTK controls
                // are never touched directly from this thread.
                Program.IsAppBusy = false;
                Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.POIClicked;
                Gtk.Application.Invoke(delegate
                {
                    footer1.GoHomeButton.Sensitive = true;
                    MainClass.EnableRegistrationButton(true);
                });
            }
        }
        /// <summary>
        /// Runs on the GTK thread through threadNotifyCopy. A copy can create or replace files in
        /// the import folders, so all three log lookups are redone to show or hide each log button.
        /// StatusMessage2 then shows the file name and the localized CopyStatus on two lines, for
        /// example home.csv above the text for POITransferSuccessful.
        /// </summary>
        private void UpdatePOICopy()
        {
        	if(!string.IsNullOrEmpty(POIErrorLogFile()))
        	{
       			btnViewPOIErrorLog.Visible = true;
	            lblViewPOIError.Visible = true;
        	}
        	else
			{
                btnViewPOIErrorLog.Visible = false;
                lblViewPOIError.Visible = false;
			}
        	if(!string.IsNullOrEmpty(AlertErrorLogFile()))
        	{
       			btnViewAlertErrorLog.Visible = true;
	            lblViewAlertError.Visible = true;
        	}
        	else
			{
                btnViewAlertErrorLog.Visible = false;
                lblViewAlertError.Visible = false;
			}
            if (!string.IsNullOrEmpty(AddressBookErrorLogFile()))
            {
                btnViewAddressBookErrorLog.Visible = true;
                lblViewAddressBookError.Visible = true;
            }
            else
            {
                btnViewAddressBookErrorLog.Visible = false;
                lblViewAddressBookError.Visible = false;
            }
			Thinking.Visible = false;
            vbox7.Visible = true;
            vbox14.Visible = false;
            this.StatusMessage1.Visible = false;
            this.StatusMessage2.Visible = true;
            this.StatusMessage1.Text = "";
            this.StatusMessage2.Text = fileNameWithExt + "\n" + Languages.GetString(CopyStatus);
		}
        /// <summary>
        /// Worker for one WAV file: copyPaths[0] is the source and copyPaths[1] the destination.
        /// Unlike DoCopy it records no analytics, and it wakes whatever callback threadNotifyCopy
        /// holds, which the sounds loop set to UpdateSoundsCopy.
        /// </summary>
        private void DoCopySounds(object objectPOI)
        {
            string[] copyPaths = (string[])objectPOI;
            string customCopyPath = copyPaths[1];
            try
            {
                Program.IsAppBusy = true;

                File.Copy(copyPaths[0], customCopyPath, true);

                CopyStatus = "POITransferSuccessful";
                
                threadNotifyCopy.WakeupMain();
            }
            catch (Exception ex)
            {
                CopyStatus = "POITransferFailed";
                // Log POI transfer error
                
                threadNotifyCopy.WakeupMain();
                Program.Log.Error("DoCopySounds failed with exception : " + ex.Message);
                DALDENORLogger.Log(DocUtils.LogPosition.POIWidget, "DoCopySounds failed: " + ex.Message, EventProcessingService.DALDENORLogType.Error);
            }
            finally
            {
                Program.IsAppBusy = false;
                Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.POIClicked;
                Gtk.Application.Invoke(delegate
                {
                    footer1.GoHomeButton.Sensitive = true;
                    MainClass.EnableRegistrationButton(true);
                });
            }
        }
        /// <summary>
        /// Shows only the localized status, without the file name, and leaves the error-log buttons
        /// as they were.
        /// </summary>
        private void UpdateSoundsCopy()
        {
            Thinking.Visible = false;
            vbox7.Visible = true;
            vbox14.Visible = false;
            this.StatusMessage1.Visible = false;
            this.StatusMessage2.Visible = true;
            this.StatusMessage1.Text = "";
            this.StatusMessage2.Text = Languages.GetString(CopyStatus);
        }
        /// <summary>
        /// Shows the error in StatusMessage1, which DoError switched to error style, and hides
        /// StatusMessage2. POILinkError, beside StatusMessage1, keeps whatever link the import set.
        /// </summary>
        private void UpdatePOIError()
        {
            Thinking.Visible = false;
            vbox7.Visible = true;
            vbox14.Visible = false;
            this.StatusMessage1.Visible = true;
            this.StatusMessage2.Visible = false;
            this.StatusMessage1.Text = Languages.GetString(CopyStatus);
            this.StatusMessage2.Text = "";
        }

        /// <summary>
        /// Hover, press and release swap the face image. Forcing State back to Normal keeps GTK
        /// from drawing its own prelight or active look over the custom image. Leaving also
        /// restores the arrow cursor on the widget's window.
        /// </summary>
        protected void OnBtnPOILeft(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnPOI.Image = img1;
            btnPOI.State = StateType.Normal;
        }

        protected void OnBtnPOIPressed(object sender, System.EventArgs e)
        {
            btnPOI.Image = img2;
            btnPOI.State = StateType.Normal;
        }

        protected void OnBtnPOIReleased(object sender, System.EventArgs e)
        {
            btnPOI.Image = img3;
            btnPOI.State = StateType.Normal;
        }

        protected void OnBtnPOIEntered(object sender, System.EventArgs e)
        {
            btnPOI.Image = img4;
            btnPOI.State = StateType.Normal;
        }

        /// <summary>
        /// Same face swapping for the alerts button, with the cursor reset only on leave.
        /// </summary>
        protected void OnBtnAlertPOILeft(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnAlertPOI.Image = img6;
            btnAlertPOI.State = StateType.Normal;
        }

        protected void OnBtnAlertPOIPressed(object sender, System.EventArgs e)
        {
            btnAlertPOI.Image = img7;
            btnAlertPOI.State = StateType.Normal;
        }

        protected void OnBtnAlertPOIReleased(object sender, System.EventArgs e)
        {
            btnAlertPOI.Image = img8;
            btnAlertPOI.State = StateType.Normal;
        }

        protected void OnBtnAlertPOIEntered(object sender, System.EventArgs e)
        {
            btnAlertPOI.Image = img9;
            btnAlertPOI.State = StateType.Normal;
        }

        /// <summary>
        /// The address-book handlers reset the cursor on every event, not only when the pointer
        /// leaves.
        /// </summary>
        protected void OnBtnAddressBookLeft(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnAddressBook.Image = img18;
            btnAddressBook.State = StateType.Normal;
        }

        protected void OnBtnAddressBookPressed(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnAddressBook.Image = img19;
            btnAddressBook.State = StateType.Normal;
        }

        protected void OnBtnAddressBookReleased(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnAddressBook.Image = img20;
            btnAddressBook.State = StateType.Normal;
        }

        protected void OnBtnAddressBookEntered(object sender, System.EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnAddressBook.Image = img21;
            btnAddressBook.State = StateType.Normal;
        }

        /// <summary>
        /// importKind 2 selects the address book.
        /// </summary>
        protected void OnBtnAddressBookClicked(object sender, System.EventArgs e)
        {
            int importKind = 2;
			Transferring.Text = Languages.GetString("AddressBookTransfer");
			POIAlertSoundsOrAddress(importKind);
        }

        /// <summary>
        /// Same steps as the places log handler for the address-book log. When no log is found, the
        /// dialog uses the LblViewAddressErrorLog key, which is also the label's text.
        /// </summary>
        protected void OnBtnViewAddressBookErrorLogClicked(object sender, System.EventArgs e)
        {
            string errorFilePath = this.AddressBookErrorLogFile();
            if (string.IsNullOrEmpty(errorFilePath))
            {
                DockDialog dlg = new DockDialog(null);
                dlg.ShowMessage("", Languages.GetString("LblViewAddressErrorLog"), DocUtils.MessageBoxButtons.OK);
            }
            else
            {
                try
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    if (Program.IsWindows)
                    {
                        p.StartInfo = new System.Diagnostics.ProcessStartInfo("notepad.exe", "\"" + errorFilePath + "\"");
                    }
                    else
                    {
                        p.StartInfo = new System.Diagnostics.ProcessStartInfo("open", "\"" + errorFilePath + "\"");
                    }
                    p.Start();
                    p.WaitForExit();
                    DockDialog dlg = new DockDialog(null);
                    DocUtils.DialogResult msgRslt = default(DocUtils.DialogResult);
                    msgRslt = dlg.ShowMessage("", Languages.GetString("LblDeleteAddressErrorLog"), DocUtils.MessageBoxButtons.YesNo);
                    if (msgRslt == DockLib.DocUtils.DialogResult.Yes)
                    {
                        System.IO.File.Delete(errorFilePath);
                        ResetStatusControls();
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        protected void OnBtnViewSoundsErrorLogClicked(object sender, System.EventArgs e)
        {
        }

        /********** Button animations for Sounds **********/

        protected void OnBtnSoundsLeft(object sender, System.EventArgs e)
        {
            // Leaving restores the arrow cursor and the idle sounds face.
            this.GdkWindow.Cursor = new Gdk.Cursor(CursorType.LeftPtr);
            btnSounds.Image = img24;
            btnSounds.State = StateType.Normal;
        }
        protected void OnBtnSoundsPressed(object sender, System.EventArgs e)
        {
            btnSounds.Image = img25;
            btnSounds.State = StateType.Normal;
        }
        protected void OnBtnSoundsReleased(object sender, System.EventArgs e)
        {
            btnSounds.Image = img26;
            btnSounds.State = StateType.Normal;
        }
        protected void OnBtnSoundsEntered(object sender, System.EventArgs e)
        {
            btnSounds.Image = img27;
            btnSounds.State = StateType.Normal;
        }
        /// <summary>
        /// importKind 3 selects sounds, which allows several WAV files at once.
        /// </summary>
        protected void OnBtnSoundsClicked(object sender, System.EventArgs e)
        {
            int importKind = 3;
            Transferring.Text = Languages.GetString("SoundsTransfer");
            POIAlertSoundsOrAddress(importKind);
        }
	}
}
