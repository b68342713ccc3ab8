/*
 * Builds and drives a GTK panel with three views, of which one is shown at a time: a main menu of
 * service, accessory and help buttons and links, a purchase view, and a renewal-code entry view.
 * Initialize localizes every label and shows or hides each button and link from
 * DockLib.Program.UIAccessControl; when that object is null, every control gated on it is hidden.
 * It also shrinks button images on short screens. Store, chat and purchase buttons go through
 * OpenBrowser and then write an analytics row whose error code depends on DockLib.Program.Online.
 * The renew button leads to the purchase view, its unlock button leads to the code view, and Enter
 * sends the code to MainController and reports the outcome in lblCodeMessage.
 */
using System;
using Gtk;
using Gdk;
using System.Diagnostics;

namespace PriteVik
{
	[System.ComponentModel.ToolboxItem(true)]
	public partial class RMTruckStop : Gtk.Bin
	{
		/// <summary>
		/// These images are static, so they load once when the type is first used and every
		/// instance shares them. Each of the four action buttons has five images in the order
		/// active, down, active, rollover, active. The active file is loaded three times so that
		/// the leave, release and initial slots each hold their own Image widget.
		/// </summary>
		static Gtk.Image img1 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Updates1_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img2 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Updates1_down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img3 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Updates1_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img4 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Updates1_rollover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img5 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Updates1_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img6 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Cancel_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img7 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Cancel_down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img8 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Cancel_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img9 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Cancel_rollover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img10 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Cancel_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img11 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Purchase_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img12 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Purchase_down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img13 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Purchase_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img14 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Purchase_rollover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img15 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Purchase_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img16 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Unlock_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img17 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Unlock_down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img18 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Unlock_active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img19 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Unlock_rollover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img20 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn_Unlock_active.png", DockLib.Program.LaunchAppType)));
		/// <summary>
		/// The circle and chat buttons use three images each: active, down and hover. The active
		/// image serves for leave, for release and as the initial image.
		/// </summary>
		static Gtk.Image imgChatActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-live-chat-active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgChatPressed = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-live-chat-down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgChatRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-live-chat-hover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgHD100StoreActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-hd100-active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgHD100StorePressed = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-hd100-down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgHD100StoreRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-hd100-hover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img720StoreActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-tnd-active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img720StorePressed = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-tnd-down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image img720StoreRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-tnd-hover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgCablesandMountsActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-accessories-active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgCablesandMountsPressed = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-accessories-down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgCablesandMountsRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-accessories-hover.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgRenewActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-renew-plan-active.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgRenewPressed = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-renew-plan-down.png", DockLib.Program.LaunchAppType)));
		static Gtk.Image imgRenewRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath ("btn-circle-renew-plan-hover.png", DockLib.Program.LaunchAppType)));
		/// <summary>
		/// Set to true only when MainController returns HD100RenewalSucceded in OnBtnEnterClicked.
		/// The same handler clears it once the success is shown, so it is false between clicks.
		/// </summary>
		bool bUnLockSuccess = false;

		public RMTruckStop ()
		{
			// Build creates the designer widgets that Initialize reads and fills in, so it has to
			// run first.
			this.Build ();
			Initialize ();
		}

		public Footer RMTruckStopFooter
		{
			// Gives code outside the panel the footer widget that Build created.
			get { return footer1; }
		}

		public void Initialize ()
		{
			// Resets the panel to the main view: label text and styles, per-feature visibility,
			// image sizes and initial button images. Its scaling steps replace the pixbufs of the
			// shared static images.
			bUnLockSuccess = false;
			hbox29.Visible = true;
			hbox32.Visible = true;
			footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblRMTruckStop");
			footer1.ResetStatusControls ();

			// Section headings are upper-cased, and the how-to label gets a leading space.
			lblServices.Text = DockLib.Languages.GetString ("LblServices").ToUpper ();
			lblAccessories.Text = DockLib.Languages.GetString ("LblAccessories").ToUpper ();
			lblHelp.Text = DockLib.Languages.GetString ("LblHelp").ToUpper ();
			lblHowTo.Text = " " + DockLib.Languages.GetString ("LblHowToVideos");
			lblTrainingSessions.Text = DockLib.Languages.GetString ("LblTrainingSessions");
			lblSupport.Text = DockLib.Languages.GetString ("LblRMTruckStopSupport");
			lblHD100Phone.Text = DockLib.Languages.GetString ("LblHD100Phone");
			lblSupportHours.Text = DockLib.Languages.GetString ("LblSupportHours");

			// The screen height comes from the Windows Forms primary screen bounds. Headings get
			// the smaller Style11 at 720 pixels or less and the button text style above that.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720) {
				DockLib.DocUtils.SetStyle11 (lblServices);
				DockLib.DocUtils.SetStyle11 (lblAccessories);
				DockLib.DocUtils.SetStyle11 (lblHelp);
			} else {
				DockLib.DocUtils.SetButtonTextStyle1 (lblServices);
				DockLib.DocUtils.SetButtonTextStyle1 (lblAccessories);
				DockLib.DocUtils.SetButtonTextStyle1 (lblHelp);
			}
			DockLib.DocUtils.SetStyle16 (lblHowTo);
			DockLib.DocUtils.SetStyle16 (lblTrainingSessions);
			DockLib.DocUtils.SetStyle16 (lblSupport);
			DockLib.DocUtils.SetStyle16 (lblHD100Phone);
			DockLib.DocUtils.SetStyle16 (lblSupportHours);

			lblRenewPlan.Text = DockLib.Languages.GetString ("LblRenewServicePlan");
			lblCablesandMounts.Text = DockLib.Languages.GetString ("LblCablesandMounts");
			lblHD100Store.Text = DockLib.Languages.GetString ("LblHD100Device");
			lbl720Store.Text = DockLib.Languages.GetString ("Lbl720Device");
			DockLib.DocUtils.SetButtonTextStyle2 (lblRenewPlan);
			DockLib.DocUtils.SetButtonTextStyle2 (lblCablesandMounts);
			DockLib.DocUtils.SetButtonTextStyle2 (lblHD100Store);
			DockLib.DocUtils.SetButtonTextStyle2 (lbl720Store);

			hyperlinkHD100HOS.HLText = DockLib.Languages.GetString ("LblHD100HOS");
			hyperlinkHD100Installation.HLText = DockLib.Languages.GetString ("LblHD100Installation");
			hyperlinkDeviceSoftwareTraining.HLText = DockLib.Languages.GetString ("LblDeviceSoftwareTraining");
			hyperlinkConnectPortalTraining.HLText = DockLib.Languages.GetString ("LblConnectPortalTraining");
			hyperlinkMailHD100Support.HLText = DockLib.Languages.GetString ("LblHD100Support");
			hyperlinkHD100HOS.SetOnLeaveStyle ();
			hyperlinkHD100Installation.SetOnLeaveStyle ();
			hyperlinkDeviceSoftwareTraining.SetOnLeaveStyle ();
			hyperlinkConnectPortalTraining.SetOnLeaveStyle ();
			hyperlinkMailHD100Support.SetOnLeaveStyle ();

			// Every feature control below follows the same rule: it is visible and sensitive only
			// when UIAccessControl exists and its matching flag is set. The services column is
			// hidden when the renew button is hidden or the user is an HD100 fleet user.
			btnRenewServicePlan.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRenewServicePlanVisible);
			btnRenewServicePlan.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRenewServicePlanEnable);
			if (!btnRenewServicePlan.Visible || DockLib.Program.IsHD100FleetUser)
				vboxServices.Visible = false;
			else
				vboxServices.Visible = true;

			btnCablesandMounts.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsCablesandMountsVisible);
			btnCablesandMounts.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsCablesandMountsEnable);
			btnHD100Store.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRMStoreHD100Visible);
			btnHD100Store.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRMStoreHD100Enable);
			btn720Store.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRMStore720Visible);
			btn720Store.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsRMStore720Enable);
			// The accessories column is shown when at least one of its three buttons is visible.
			if (!btnCablesandMounts.Visible && !btnHD100Store.Visible && !btn720Store.Visible)
				vboxAccessories.Visible = false;
			else
				vboxAccessories.Visible = true;

			hyperlinkHD100HOS.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsHD100HOSVisible);
			hyperlinkHD100HOS.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsHD100HOSEnable);
			hyperlinkHD100Installation.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsHD100InstallationVisible);
			hyperlinkHD100Installation.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsHD100InstallationEnable);
			// Visibility checks the URL on the access-control object, but the link's URL is taken
			// later from DockLib.Program.MailHD100SupportURL. The link is always sensitive once
			// visible.
			hyperlinkMailHD100Support.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.MailHD100SupportURL != null);
			hyperlinkMailHD100Support.Sensitive = true;
			// URLs are assigned only when at least one how-to link is visible. Otherwise the
			// column is hidden and the links keep whatever URL they had before.
			if (!hyperlinkHD100HOS.Visible && !hyperlinkHD100Installation.Visible)
				vboxHowTo.Visible = false;
			else {
                hyperlinkHD100HOS.URL = DockLib.Program.RMTruckStopHD100HOSURL;
                hyperlinkHD100Installation.URL = DockLib.Program.RMTruckStopHD100InstallationURL;
				vboxHowTo.Visible = true;
			}

			hyperlinkDeviceSoftwareTraining.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsDeviceSoftwareTrainingVisible);
			hyperlinkDeviceSoftwareTraining.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsDeviceSoftwareTrainingEnable);
			hyperlinkConnectPortalTraining.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsConnectPortalTrainingVisible);
			hyperlinkConnectPortalTraining.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsConnectPortalTrainingEnable);
			// This follows the same rule as the how-to column: the training column shows, and its
			// URLs are set, only if one of its links is visible.
			if (!hyperlinkDeviceSoftwareTraining.Visible && !hyperlinkConnectPortalTraining.Visible)
				vboxSupportTrainingSessions.Visible = false;
			else {
                hyperlinkDeviceSoftwareTraining.URL = DockLib.Program.RMTruckStopSoftwareTrainingURL;
                hyperlinkConnectPortalTraining.URL = DockLib.Program.RMTruckStopConnectPortalURL;
				vboxSupportTrainingSessions.Visible = true;
			}

			btnChatRM.Visible = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsChatVisible);
			btnChatRM.Sensitive = (DockLib.Program.UIAccessControl != null && DockLib.Program.UIAccessControl.IsChatEnable);
			vboxSupportRMTruck.Visible = true;
            hyperlinkMailHD100Support.URL = DockLib.Program.MailHD100SupportURL;
			// The help column is hidden only when both the how-to and support columns are hidden.
			if (!vboxHowTo.Visible && !vboxSupportRMTruck.Visible)
				vboxHelp.Visible = false;
			else
				vboxHelp.Visible = true;
			// The default spacing is 8. Screens 720 pixels tall or less lower it to 3 further
			// down.
			vboxHelp.Spacing = 8;

		    int iPixel;
			int iPixels;

			// There are two height thresholds. At 600 or less, the purchase and unlock images
			// (img11 to img20) shrink to 38×38. At 720 or less, the enter, cancel, circle and chat
			// images shrink as well. A 600-pixel screen runs both blocks, a 720-pixel screen runs
			// only the second, and a 768-pixel screen runs neither.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
				iPixel = 38;
				iPixels = 38;
				// ScaleSimple returns a new pixbuf, which replaces the one held by the shared
				// static Image.
				img11.Pixbuf = img11.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img12.Pixbuf = img12.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img13.Pixbuf = img13.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img14.Pixbuf = img14.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img15.Pixbuf = img15.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img16.Pixbuf = img16.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img17.Pixbuf = img17.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img18.Pixbuf = img18.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img19.Pixbuf = img19.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img20.Pixbuf = img20.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
			}

			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720) {
				iPixel = 38;
				iPixels = 38;
				img1.Pixbuf = img1.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img2.Pixbuf = img2.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img3.Pixbuf = img3.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img4.Pixbuf = img4.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img5.Pixbuf = img5.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img6.Pixbuf = img6.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img7.Pixbuf = img7.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img8.Pixbuf = img8.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img9.Pixbuf = img9.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img10.Pixbuf = img10.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);

				imgHD100StoreActive.Pixbuf = imgHD100StoreActive.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgHD100StorePressed.Pixbuf = imgHD100StorePressed.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgHD100StoreRollover.Pixbuf = imgHD100StoreRollover.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img720StoreActive.Pixbuf = img720StoreActive.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img720StorePressed.Pixbuf = img720StorePressed.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				img720StoreRollover.Pixbuf = img720StoreRollover.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgCablesandMountsActive.Pixbuf = imgCablesandMountsActive.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgCablesandMountsPressed.Pixbuf = imgCablesandMountsPressed.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgCablesandMountsRollover.Pixbuf = imgCablesandMountsRollover.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgRenewActive.Pixbuf = imgRenewActive.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgRenewPressed.Pixbuf = imgRenewPressed.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);
				imgRenewRollover.Pixbuf = imgRenewRollover.Pixbuf.ScaleSimple (iPixel, iPixels, InterpType.Bilinear);

                // The chat images are scaled to 70 wide by 20 high rather than square. ScaleSimple
                // takes the width first, so iPixel is the width and iPixels the height here.
                iPixels = 20;
                iPixel = 70;
                imgChatActive.Pixbuf = imgChatActive.Pixbuf.ScaleSimple(iPixel, iPixels, InterpType.Bilinear);
                imgChatPressed.Pixbuf = imgChatPressed.Pixbuf.ScaleSimple(iPixel, iPixels, InterpType.Bilinear);
                imgChatRollover.Pixbuf = imgChatRollover.Pixbuf.ScaleSimple(iPixel, iPixels, InterpType.Bilinear);

				// On short screens the help columns get tighter spacing.
				vboxHowTo.Spacing = 1;
				vboxSupportTrainingSessions.Spacing = 1;
				vboxSupportRMTruck.Spacing = 1;
                vboxHelp.Spacing = 3;
			}
			// Screens 1024 pixels wide or less get a fixed 150-pixel gap in the how-to row.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024) {
				hboxHowTo.Spacing = 150;
			}
			// Each action button starts on the fifth image of its set, which is an active image.
			// Circle and chat buttons start on their active image.
			btnEnter.Image = img5;
			btnCancel.Image = img10;
			btnPurchase.Image = img15;
			btnUnlock.Image = img20;
			btnRenewServicePlan.Image = imgRenewActive;
			btnHD100Store.Image = imgHD100StoreActive;
			btn720Store.Image = img720StoreActive;
			btnCablesandMounts.Image = imgCablesandMountsActive;
			btnChatRM.Image = imgChatActive;

			// Renew Plan
			lblCodeMessage.Text = DockLib.Languages.GetString ("LblRenewMessage");
			// These are the texts of the renewal-code view, which stays hidden until
			// SetRenewalScreen shows it.
			lblEnter.Text = DockLib.Languages.GetString ("LblEnter");
			lblCancel.Text = DockLib.Languages.GetString ("LblCancel");
			DockLib.DocUtils.SetStyle11 (lblCodeMessage);
			DockLib.DocUtils.SetStyle11 (lblEnter);
			DockLib.DocUtils.SetStyle11 (lblCancel);

			// Setting FocusOnClick to false keeps a mouse click from moving keyboard focus onto
			// these buttons. CanFocus further down removes focus altogether for the circle and
			// chat buttons.
			btnEnter.FocusOnClick = false;
			btnCancel.FocusOnClick = false;
			btnChatRM.FocusOnClick = false;
			btnHD100Store.FocusOnClick = false;
			btn720Store.FocusOnClick = false;
			btnCablesandMounts.FocusOnClick = false;
			btnRenewServicePlan.FocusOnClick = false;

			CodeEntry.Visible = true;

			// Purchase HD 100
			lblPurchase.Text = DockLib.Languages.GetString ("LblRenewPurchase");
			lblUnlock.Text = DockLib.Languages.GetString ("LblRenewEnter");
			// The renewal message comes from configuration with each line break written as a
			// backslash followed by n. Replace turns each of these two-character pairs into a real
			// newline.
			lblMessage2.Text = DockLib.Program.HD100RenewalMessage;
			lblMessage2.Text = lblMessage2.Text.Replace ("\\n", "\n");
			DockLib.DocUtils.SetStyle11 (lblPurchase);
			DockLib.DocUtils.SetStyle11 (lblUnlock);
			DockLib.DocUtils.SetStyle11 (lblMessage2);

			btnPurchase.FocusOnClick = false;
			btnUnlock.FocusOnClick = false;

			// activities visibility settings
			vboxRMTruckStop.Visible = true;
			// This matches the state SetRMTruckStopsScreen sets, except that IsRMTruckStop is left
			// unchanged.
			vboxRenewal1.Visible = false;
			vboxPurchase.Visible = false;
			DockLib.Program.RenewHD100 = false;
			hbox29.Visible = true;
			hbox32.Visible = true;
			btnRenewServicePlan.CanFocus = false;
			btnCablesandMounts.CanFocus = false;
			btnChatRM.CanFocus = false;
			btnHD100Store.CanFocus = false;
			btn720Store.CanFocus = false;
			// Counts four enabled features: map download, traffic, predictive traffic, and a
			// paired serial number on a non-HD100 device for a non-fleet user. Only a count above
			// three, which means all four, lowers the main view's spacing to 5. A count of three
			// leaves the designer spacing as it is.
			int count = 0;
			if (DockLib.Program.UIAccessControl != null) {
				if (DockLib.Program.UIAccessControl.IsMapDownloadEnable)
					count ++;
				if (DockLib.Program.UIAccessControl.IsTrafficEnable)
					count ++;
				if (DockLib.Program.UIAccessControl.IsPredictiveTrafficEnable)
					count ++;
				if (!DockLib.Program.IsHD100Device && !string.IsNullOrEmpty (DockLib.Program.PairedSerialNumber) && !DockLib.Program.IsHD100FleetUser)
					count ++;
				if (count > 3)
					vboxRMTruckStop.Spacing = 5;
			}
		}

		/// <summary>
		/// Opens url in a browser when DockLib.Program.Online is true, and returns whether the
		/// launch ran without throwing. When offline it shows a LostInternetConnection message box
		/// and returns false. Any exception is logged under RMUpdates and also returns false.
		/// </summary>
		protected bool OpenBrowser (string url)
		{
			bool bWentOnline = false;
			string strError = string.Empty;
			try {
				bool bOnline = DockLib.Program.Online;
				if (DockLib.Program.Online) {
					// On Windows, Process.Start hands the URL to the shell. On other platforms it
					// runs open, and the Arguments initializer replaces the string given to the
					// constructor, so open receives only the URL.
					if (DockLib.Program.IsWindows) {
						bWentOnline = true;
						Process.Start (url);
					} else {
						bWentOnline = true;
						Process.Start (
							new ProcessStartInfo ("open", "-a '/Applications/Safari.app' -n") {
								UseShellExecute = false,
								Arguments = url
							}
						);
					}
				}
				else {
					System.Windows.Forms.MessageBox.Show(DockLib.Languages.GetString ("LostInternetConnection"));
				}
			} catch (Exception ex) {
				// The flag was set before Process.Start ran, so a launch that throws has to clear
				// it here.
				bWentOnline = false;
				// If the exception message is null, a fixed text is logged instead.
				DockLib.DALDENORLogger.Log (DockLib.DocUtils.LogPosition.RMUpdates, ((ex.Message != null) ? ex.Message : "browser opening failed."), DockLib.EventProcessingService.DALDENORLogType.Error);
			}
			return bWentOnline;
		}

		protected void OnBtnCablesandMountsClicked (object sender, EventArgs e)
		{
			// Opens the cables-and-mounts page, then logs RMTSCablesandMounts with error 0 when
			// online and InternetConnectionLost otherwise. The log follows Online rather than
			// OpenBrowser's return value, so a launch that fails while online is still logged as
			// 0.
			OpenBrowser (DockLib.Program.RMTruckStopCablesandMountsURL);
			if (DockLib.Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSCablesandMounts, 0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSCablesandMounts, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
		}

		protected void OnBtnHD100StoreClicked (object sender, EventArgs e)
		{
			// Follows the same open-then-log pattern as the cables handler, under RMTSStoreHD100.
			OpenBrowser (DockLib.Program.RMTruckStopStoreHD100URL);
			if (DockLib.Program.Online)
                DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSStoreHD100, 0);
			else
                DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSStoreHD100, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
		}

		protected void OnBtnChatRMClicked (object sender, EventArgs e)
		{
			// Follows the same open-then-log pattern, under RMTSChat.
			OpenBrowser (DockLib.Program.RMTruckStopChatURL);
			if (DockLib.Program.Online)
                DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSChat, 0);
			else
                DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSChat, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
		}

		protected void OnBtnRenewServicePlanClicked (object sender, EventArgs e)
		{
			// Stores 2 in DockLib.Program.RMTruckStop, then shows the purchase view, whose unlock
			// button leads on to code entry.
			DockLib.Program.RMTruckStop = 2;
			SetPurchaseScreen ();
		}

		protected void OnBtnEnterClicked (object sender, EventArgs e)
		{
			// Submits the code typed into CodeEntry and reports the outcome in lblCodeMessage,
			// clearing the entry in every branch. When offline it logs InternetConnectionLost,
			// refreshes the header and hides hbox29 and hbox32 without calling the controller.
			if (!DockLib.Program.Online) {
				lblCodeMessage.Text = DockLib.Languages.GetString ("InternetIsRequired");
				CodeEntry.Text = "";
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSRenew, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
				MainClass.UpdateHeader ();
				bUnLockSuccess = false;
				hbox29.Visible = false;
				hbox32.Visible = false;
			} else {
				// For a blank or whitespace-only code the status stays None and the controller is
				// not called. The failure branch below then shows the generic code error and logs
				// RMTSRenewFailure.
				DockLib.DocUtils.ControllerStatus status = DockLib.DocUtils.ControllerStatus.None;
				if (!string.IsNullOrEmpty (CodeEntry.Text.Trim ())) {
					status = DockController.MainController.Instance.RenewHD100Expiration (CodeEntry.Text.Trim ());
					if (status == DockLib.DocUtils.ControllerStatus.HD100RenewalSucceded)
						bUnLockSuccess = true;
				}

				// A code that was already redeemed gets its own message and analytics error. Every
				// other outcome, None included, gets the generic code error. In both cases a
				// positive HD100CodeRenewalError goes on a new line after the LblHD100Error label
				// and before the closing sentence. For example, error 12 adds a line ending in "
				// 12".
				if (!bUnLockSuccess) {
					if (status == DockLib.DocUtils.ControllerStatus.HD100RenewalCodeRedeemed) {
						lblCodeMessage.Text = DockLib.Languages.GetString ("LblHD100CodeRedeemed1");
						if (DockLib.Program.HD100CodeRenewalError > 0)
							lblCodeMessage.Text = lblCodeMessage.Text + "\n" + DockLib.Languages.GetString ("LblHD100Error") + " " + DockLib.Program.HD100CodeRenewalError.ToString ();
						lblCodeMessage.Text = lblCodeMessage.Text + " " + DockLib.Languages.GetString ("LblHD100CodeRedeemed2");
						DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSRenew, (int)DockLib.DocUtils.DockFunctionErrors.RMTSCardRedeemed);
					} else {
						lblCodeMessage.Text = DockLib.Languages.GetString ("LblHD100CodeError1");
						if (DockLib.Program.HD100CodeRenewalError > 0)
							lblCodeMessage.Text = lblCodeMessage.Text + "\n" + DockLib.Languages.GetString ("LblHD100Error") + " " + DockLib.Program.HD100CodeRenewalError.ToString ();
						lblCodeMessage.Text = lblCodeMessage.Text + " " + DockLib.Languages.GetString ("LblHD100CodeError2");
						DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSRenew, (int)DockLib.DocUtils.DockFunctionErrors.RMTSRenewFailure);
					}
					CodeEntry.Text = "";
				} else {
					// On success the message, an analytics row with error 0 and the header are
					// updated. The flag is cleared at once, and hbox29 and hbox32 stay hidden
					// until SetRenewalScreen shows them again.
					lblCodeMessage.Text = DockLib.Languages.GetString ("LblRenewSuccessful");
					CodeEntry.Text = "";
					DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSRenew, 0);
					MainClass.UpdateHeader ();
					bUnLockSuccess = false;
					hbox29.Visible = false;
					hbox32.Visible = false;
					// On non-HD100 devices the expiration is read back to decide whether the renew
					// icon stays on. The string is split by position: characters 0–1 are the
					// month, 2–3 the day and 4–7 the year.
					if (!DockLib.Program.IsHD100Device) {
						string strExpiration = DockController.MainController.Instance.GetHD100ExpirationDate ();
						if (!string.IsNullOrEmpty (strExpiration)) {
							int iMM = Convert.ToInt32 (strExpiration.Substring (0, 2));
							int iDD = Convert.ToInt32 (strExpiration.Substring (2, 2));
							int iYY = Convert.ToInt32 (strExpiration.Substring (4, 4));
							// The icon is cleared first and is turned back on only when the expiry
							// is close enough.
							DockLib.Program.DisplayHD100RenewIcon = false;
							DateTime expireDate = new DateTime (iYY, iMM, iDD);
							// A year of 1 skips the warning. Otherwise iDays counts whole days
							// from today to the expiry. For example, an expiry 10 days away with
							// HD100ExpirationWarning at 30 gives 10 ≤ 30 and turns the icon on. A
							// date already past gives a negative count, which also turns it on.
							if (iYY != 1) {
								int iDays = (expireDate - System.DateTime.Today).Days;
								if (iDays <= DockLib.Program.HD100ExpirationWarning) {
									DockLib.Program.DisplayHD100RenewIcon = true;
								}
							}
						}
					}
				}
			}
		}

		protected void OnBtnEnterEntered (object sender, EventArgs e)
		{
			// The Enter button's pointer handlers swap among its rollover, active and down images,
			// and each one sets State back to Normal.
			btnEnter.Image = img4;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnEnterLeft (object sender, EventArgs e)
		{
			// Leaving also puts back the standard arrow cursor on the panel's window.
			GdkWindow.Cursor = new Cursor (CursorType.LeftPtr);
			btnEnter.Image = img1;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnEnterPressed (object sender, EventArgs e)
		{
			btnEnter.Image = img2;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnEnterReleased (object sender, EventArgs e)
		{
			btnEnter.Image = img3;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnCancelClicked (object sender, EventArgs e)
		{
			// Cancel returns to the main view without touching CodeEntry or the message text.
			SetRMTruckStopsScreen ();
		}

		protected void OnBtnCancelEntered (object sender, EventArgs e)
		{
			// The Cancel button's pointer handlers use img6 to img9 in the same pattern as Enter,
			// without the cursor reset.
			btnCancel.Image = img9;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelLeft (object sender, EventArgs e)
		{
			btnCancel.Image = img6;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelPressed (object sender, EventArgs e)
		{
			btnCancel.Image = img7;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelReleased (object sender, EventArgs e)
		{
			btnCancel.Image = img8;
			btnCancel.State = StateType.Normal;
		}

		public void SetRenewalScreen ()
		{
			// Shows the code-entry view. It clears IsRMTruckStop, sets RenewHD100, puts back the
			// default prompt and shows hbox29 and hbox32, which an earlier Enter click may have
			// hidden.
			DockLib.Program.IsRMTruckStop = false;
			footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblRenewEnter");
			lblCodeMessage.Text = DockLib.Languages.GetString ("LblRenewMessage");
			footer1.ResetStatusControls ();
			vboxRMTruckStop.Visible = false;
			vboxRenewal1.Visible = true;
			vboxPurchase.Visible = false;
			DockLib.Program.RenewHD100 = true;
			hbox29.Visible = true;
			hbox32.Visible = true;
		}

		public void SetPurchaseScreen ()
		{
			// Shows the purchase view. If the language differs from RenewHD100LanguageID, it
			// reloads the access-control list for the current device and the configuration, then
			// rereads the renewal message with the same newline conversion Initialize uses. It
			// leaves RenewHD100 and the footer status controls unchanged.
			if (DockLib.Program.RenewHD100LanguageID != DockLib.Languages.GetLanguage ()) {
				DockController.MainController.Instance.GetAccessControlList (DockLib.Program.CurrentDevice);
				DockController.MainController.Instance.GetConfiguration ();
				lblMessage2.Text = DockLib.Program.HD100RenewalMessage;
				lblMessage2.Text = lblMessage2.Text.Replace ("\\n", "\n");
			}
			DockLib.Program.IsRMTruckStop = false;
			footer1.LabelFooterTitle = DockLib.Languages.GetString ("ToolTipRMTruckStop");
			vboxRMTruckStop.Visible = false;
			vboxRenewal1.Visible = false;
			vboxPurchase.Visible = true;
		}

		public void SetRMTruckStopsScreen ()
		{
			// Returns to the main view and sets IsRMTruckStop and RenewHD100 back to their
			// main-view values. It does not rerun the visibility checks that Initialize performs.
			DockLib.Program.IsRMTruckStop = true;
			footer1.LabelFooterTitle = DockLib.Languages.GetString ("LblRMTruckStop");
			footer1.ResetStatusControls ();
			vboxRMTruckStop.Visible = true;
			vboxRenewal1.Visible = false;
			vboxPurchase.Visible = false;
			DockLib.Program.RenewHD100 = false;
		}

		protected void OnBtnChatRMEntered (object sender, EventArgs e)
		{
			// The chat button's pointer handlers swap to the hover image on entry and the down
			// image on press, and back to the active image on leave and on release.
			btnChatRM.Image = imgChatRollover;
			btnChatRM.State = StateType.Normal;
		}

		protected void OnBtnChatRMLeft (object sender, EventArgs e)
		{
			btnChatRM.Image = imgChatActive;
			btnChatRM.State = StateType.Normal;
		}

		protected void OnBtnChatRMPressed (object sender, EventArgs e)
		{
			btnChatRM.Image = imgChatPressed;
			btnChatRM.State = StateType.Normal;
		}

		protected void OnBtnChatRMReleased (object sender, EventArgs e)
		{
			btnChatRM.Image = imgChatActive;
			btnChatRM.State = StateType.Normal;
		}

		protected void OnBtnRenewServicePlanEntered (object sender, EventArgs e)
		{
			// The renew button's pointer handlers follow the same pattern with the renew-plan
			// images.
			btnRenewServicePlan.Image = imgRenewRollover;
			btnRenewServicePlan.State = StateType.Normal;
		}

		protected void OnBtnRenewServicePlanLeft (object sender, EventArgs e)
		{
			btnRenewServicePlan.Image = imgRenewActive;
			btnRenewServicePlan.State = StateType.Normal;
		}

		protected void OnBtnRenewServicePlanPressed (object sender, EventArgs e)
		{
			btnRenewServicePlan.Image = imgRenewPressed;
			btnRenewServicePlan.State = StateType.Normal;
		}

		protected void OnBtnRenewServicePlanReleased (object sender, EventArgs e)
		{
			btnRenewServicePlan.Image = imgRenewActive;
			btnRenewServicePlan.State = StateType.Normal;
		}

		protected void OnBtnHD100StoreEntered (object sender, EventArgs e)
		{
			// The HD100 store button's pointer handlers follow the same pattern with its circle
			// images.
			btnHD100Store.Image = imgHD100StoreRollover;
			btnHD100Store.State = StateType.Normal;
		}

		protected void OnBtnHD100StoreLeft (object sender, EventArgs e)
		{
			btnHD100Store.Image = imgHD100StoreActive;
			btnHD100Store.State = StateType.Normal;
		}

		protected void OnBtnHD100StorePressed (object sender, EventArgs e)
		{
			btnHD100Store.Image = imgHD100StorePressed;
			btnHD100Store.State = StateType.Normal;
		}

		protected void OnBtnHD100StoreReleased (object sender, EventArgs e)
		{
			btnHD100Store.Image = imgHD100StoreActive;
			btnHD100Store.State = StateType.Normal;
		}

		protected void OnBtnCablesandMountsEntered (object sender, EventArgs e)
		{
			// The cables-and-mounts button's pointer handlers follow the same pattern with the
			// accessories images.
			btnCablesandMounts.Image = imgCablesandMountsRollover;
			btnCablesandMounts.State = StateType.Normal;
		}

		protected void OnBtnCablesandMountsLeft (object sender, EventArgs e)
		{
			btnCablesandMounts.Image = imgCablesandMountsActive;
			btnCablesandMounts.State = StateType.Normal;
		}

		protected void OnBtnCablesandMountsPressed (object sender, EventArgs e)
		{
			btnCablesandMounts.Image = imgCablesandMountsPressed;
			btnCablesandMounts.State = StateType.Normal;
		}

		protected void OnBtnCablesandMountsReleased (object sender, EventArgs e)
		{
			btnCablesandMounts.Image = imgCablesandMountsActive;
			btnCablesandMounts.State = StateType.Normal;
		}

		protected void OnBtn720StoreClicked (object sender, EventArgs e)
		{
			// Follows the same open-then-log pattern as the other store buttons, under
			// RMTSStore720.
			OpenBrowser (DockLib.Program.RMTruckStopStore720URL);
			if (DockLib.Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSStore720, 0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSStore720, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
		}

		protected void OnBtn720StoreEntered (object sender, EventArgs e)
		{
			// The second store button's pointer handlers follow the same pattern with its circle
			// images.
			btn720Store.Image = img720StoreRollover;
			btn720Store.State = StateType.Normal;
		}

		protected void OnBtn720StoreLeft (object sender, EventArgs e)
		{
			btn720Store.Image = img720StoreActive;
			btn720Store.State = StateType.Normal;
		}

		protected void OnBtn720StorePressed (object sender, EventArgs e)
		{
			btn720Store.Image = img720StorePressed;
			btn720Store.State = StateType.Normal;
		}

		protected void OnBtn720StoreReleased (object sender, EventArgs e)
		{
			btn720Store.Image = img720StoreActive;
			btn720Store.State = StateType.Normal;
		}

		protected void OnBtnPurchaseClicked (object sender, EventArgs e)
		{
			// Opens HD100PurchaseURL, then logs RMTSPurchase with error 0 when online and
			// InternetConnectionLost otherwise.
			OpenBrowser (DockLib.Program.HD100PurchaseURL);
			if (DockLib.Program.Online)
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSPurchase, 0);
			else
				DockLib.DocUtils.UpdateSQLLiteAnalytics ((int)DockLib.DocUtils.DockFunctions.RMTSPurchase, (int)DockLib.DocUtils.DockFunctionErrors.InternetConnectionLost);
		}

		protected void OnBtnPurchaseEntered (object sender, EventArgs e)
		{
			// The Purchase button's pointer handlers use img11 to img14. As with Enter, leaving
			// also resets the cursor.
			btnPurchase.Image = img14;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnPurchaseLeft (object sender, EventArgs e)
		{
			GdkWindow.Cursor = new Cursor (CursorType.LeftPtr);
			btnPurchase.Image = img11;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnPurchasePressed (object sender, EventArgs e)
		{
			btnPurchase.Image = img12;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnPurchaseReleased (object sender, EventArgs e)
		{
			btnPurchase.Image = img13;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnUnlockClicked (object sender, EventArgs e)
		{
			// Moves from the purchase view to code entry.
			SetRenewalScreen ();
		}

		protected void OnBtnUnlockEntered (object sender, EventArgs e)
		{
			// The Unlock button's pointer handlers use img16 to img19. As with Enter, leaving also
			// resets the cursor.
			btnUnlock.Image = img19;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockLeft (object sender, EventArgs e)
		{
			GdkWindow.Cursor = new Cursor (CursorType.LeftPtr);
			btnUnlock.Image = img16;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockPressed (object sender, EventArgs e)
		{
			btnUnlock.Image = img17;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockReleased (object sender, EventArgs e)
		{
			btnUnlock.Image = img18;
			btnUnlock.State = StateType.Normal;
		}
	}
}
