/*
 * Builds and drives the footer strip at the bottom of dock windows: a Back button on the left, a
 * title area that shows text or a logo, an HD100 activation/status image and an optional
 * subscription-renewal panel. Build creates the whole widget tree once and wires the button
 * signals, and the constructor then styles it. Callers reshape the footer mainly through the
 * LabelFooterTitle setter, which reads global Program flags to decide which parts are visible.
 * Button clicks feed back into the same global state (Program.RMTruckStop,
 * Program.ActivatingHD100) and into MainClass and the controller. Image sizes follow the primary
 * screen height, read through Windows Forms.
 */
using System;
using System.ComponentModel;

using DockLib;

using Gdk;
using Gtk;
using EventProcessingService = DockLib.EventProcessingService;

namespace PriteVik
{
    /// <summary>
    /// The footer is the area at the bottom of the dock. It contains the <see cref="Footer.btnHome">home</see> button.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class Footer : Gtk.Bin
    {
        /// <summary>
        /// Outer vertical box: the row of footer content on top, the separator below.
        /// </summary>
        private Gtk.VBox vbox1;
        /// <summary>
        /// Main row whose five children, in order, are the back column, the HD100 image box, the
        /// title area, the status box and the renewal box.
        /// </summary>
        private Gtk.HBox hbox2;
        /// <summary>
        /// Back column holding btnHome over lblBack; LabelFooterTitle hides it while an HD100
        /// activation is running.
        /// </summary>
        private Gtk.VBox vbox3;
        /// <summary>
        /// Back/home button; its image is swapped by the enter, leave, press and release handlers.
        /// </summary>
        private Gtk.Button btnHome;
        private Gtk.Label lblBack;
        /// <summary>
        /// Holds HD100Image; LabelFooterTitle gives it a 200 pixel width request in the renewal
        /// layout and -1 (natural size) otherwise.
        /// </summary>
        private Gtk.HBox hboxHD100;
        /// <summary>
        /// Shows the activation logo only while Program.ActivatingHD100 is set.
        /// </summary>
        private Gtk.Image HD100Image;
        private Gtk.Alignment alignment1;
        private Gtk.HBox hbox1;
        private Gtk.HBox hbox3;
        private Gtk.Alignment alignment6;
        private Gtk.Alignment alignment5;
        private Gtk.HBox hbox4;
        private Gtk.Alignment alignment7;
        private Gtk.VBox vbox2;
        private Gtk.Alignment alignment9;
        private Gtk.VBox vbox4;
        /// <summary>
        /// Title text; it still receives the title when hidden behind a logo.
        /// </summary>
        private Gtk.Label lblFooter;
        /// <summary>
        /// Shared slot for either the renewal banner or the title logo; the second stage of
        /// LabelFooterTitle may replace what the first stage put here.
        /// </summary>
        private Gtk.Image imgCymeVo;
        /// <summary>
        /// Subtitle set through LabelFooterSubTitle; shown only for the registration title.
        /// </summary>
        private Gtk.Label lblFooterInfo;
        /// <summary>
        /// Spacer under the title column, shown only in the renewal layout.
        /// </summary>
        private Gtk.Alignment alignment10;
        private Gtk.Alignment alignment4;
        private Gtk.Alignment alignment3;
        private Gtk.HBox hboxHD100Status;
        private Gtk.Alignment alignment2;
        /// <summary>
        /// Activation-step picture set by SetHD100ActivationStatus and cleared whenever a normal
        /// title is set.
        /// </summary>
        private Gtk.Image HD100StatusImage;
        private Gtk.HBox hbox5;
        /// <summary>
        /// Fixed container that stacks the renewal text over RenewalImage.
        /// </summary>
        private Gtk.Fixed FixedRenewal;
        /// <summary>
        /// Alert background behind the renewal text; null when no icon is wanted.
        /// </summary>
        private Gtk.Image RenewalImage;
        private Gtk.VBox vboxRenewal;
        private Gtk.HBox hboxAttention;
        private Gtk.Label lblAttention;
        /// <summary>
        /// Day count shown between the attention text and the "days left" wording.
        /// </summary>
        private Gtk.Label lblDays;
        private Gtk.Label lblDaysLeftBegin;
        private Gtk.HBox hbox7;
        private Gtk.Label lblDaysLeft;
        private Gtk.Alignment alignment8;
        private Gtk.HBox hbox6;
        /// <summary>
        /// Renewal button; visibility and sensitivity come from Program.UIAccessControl.
        /// </summary>
        private Gtk.Button btnRenew;
        private Gtk.Label lblRenew;
        private Gtk.Alignment alignment11;
        private Gtk.HSeparator hseparator1;

        /// <summary>
        /// Gets the parent window of this instance.
        /// IE this instance might be in the "FooterWindow" that is embedded in a window that wants a footer. This
        /// property will return that holding window.
        /// </summary>
        /// <value>The parent window.</value>
        public Gtk.Window MyParent
        {
            // Walks up the widget tree until it reaches a parent that reports IsTopLevel and
            // returns that parent as a Window.
            get
            {
                Gtk.Widget box = this;
                Gtk.Window ret = null;
                do
                {
                    // Call only while the footer sits under a top-level widget: each step reads
                    // box.Parent without a null check, so a detached footer throws here.
                    if (box.Parent.IsTopLevel)
                    {
                        ret = (Gtk.Window)box.Parent;
                        break;
                    }
                    // Not top-level yet, so climb one level; the loop ends only via the break
                    // above.
                    box = box.Parent;
                } while (ret == null);
                return ret;
            }
        }

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        public DockController.MainController Controller = DockController.MainController.Instance;

    
        /// <summary>
        /// Build must run first because every widget field is null until it creates them.
        /// </summary>
        public Footer()
        {
            // build UI
            Build();

            // load home
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_active.png", Program.LaunchAppType));

            // The source image is scaled to 34x34 on screens up to 600 pixels high and to 45x45 on
            // exactly 720; any other height, e.g. 768 or 1080, keeps the resource's own size.
            int width, height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                width = 34;
                height = 34;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 720)
            {
                width = 45;
                height = 45;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }

            // Same sizing rule as the hover and press handlers, so the button keeps its size as
            // images are swapped.
            this.btnHome.Image = new Gtk.Image(img);
                 
            DocUtils.SetStyle9(lblFooter);
            
            DocUtils.SetStyle11(lblFooterInfo);
            DocUtils.SetStyle11(lblBack);

            // Both texts come from the language table, replacing the "Back" placeholder that Build
            // puts on the label.
            this.btnHome.TooltipText = Languages.GetString("TTLblBack");
            lblBack.Text = Languages.GetString("LblBack");
            // Keeps the Back button from taking keyboard focus, so no focus outline is drawn
            // around it.
            this.btnHome.CanFocus = false;
        }

        /// <summary> Resets user status controls to initial status </summary>
        public void ResetStatusControls()
        {
            // Restores the localized texts set in the constructor, for callers that changed them
            // through BackLabel or GoHomeButton.
            this.btnHome.TooltipText = Languages.GetString("TTLblBack");
            lblBack.Text = Languages.GetString("LblBack");
            // Sets FocusOnClick, whereas the constructor sets CanFocus.
            this.btnHome.FocusOnClick = false;
        }

        /// <summary> Gets the go home button. </summary>
        /// <value>The go home button.</value>
        public Gtk.Button GoHomeButton
        {
            get
            {
                return btnHome;
            }
        }

        /// <summary> Gets the label that shows "Back" text on the footer </summary>
        /// <value>The back label.</value>
        public Gtk.Label BackLabel
        {
            get
            {
                return lblBack;
            }
        }

        /// <summary>User clicked the home button of the footer</summary>
        public delegate void OnHomeClickedDelegate(object sender, EventArgs e);

        /// <summary>User clicked the home button</summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        public void OnBtnHomeClicked(object sender, EventArgs e)
        {
            // Blocks leaving only when online, registration is required, the user is not
            // registered, the current window is not the forgot-password one and the registered-to
            // value is empty or matches "Not Registered" in some language; all conditions must
            // hold.
            if (Program.Online && Program.UIAccessControl != null && Program.UIAccessControl.IsUserRegistrationRequired && !Program.IsUserRegistered 
                && !Program.CurrentWindow.Equals("HD100ForgotPassword") && (string.IsNullOrEmpty(Program.RegisteredTo) || Languages.IsEqualToALanguage("Not Registered", Program.RegisteredTo)))
            {
                // In the blocked case only a message appears, but the parent window below is still
                // destroyed and the traffic buttons still re-enabled.
                System.Windows.Forms.MessageBox.Show(Languages.GetString("UserRegistrationIsMandatory"));
            }
            else
            {
                // A pending renewal starts the renewal flow and returns at once, so the parent
                // window stays open and the traffic buttons are left as they are.
                if (Program.RenewHD100)
                {
                    MainClass.DoRMTruckStopRenewal();
                    return;
                }

                // RMTruckStop is set to 2 by OnBtnRenewClicked; the next home click clears it and
                // runs the reset flow instead of going home.
                if (Program.RMTruckStop == 2)
                {
                    Program.RMTruckStop = 0;
                    MainClass.DoRMTruckStopReset();
                }
                else
                {
                    // Clearing the activation flag before redirecting means the next
                    // LabelFooterTitle call lays out the normal title instead of the activation
                    // logo.
                    Program.ActivatingHD100 = false;
                    Controller.RedirectToHome();
                }
            }

            //Add code to avoid form to be destroyed when user is in Find Service.
            if (MyParent.Name != "TNDWindow" && MyParent.Name != "RVNDWindow")
            {
                // Closes the window hosting this footer; MyParent is re-evaluated for each
                // comparison and for this call.
                MyParent.Destroy();
            }
            // Both traffic buttons are re-enabled on every path that does not return early.
            MainClass.SetTrafficButtonSensitive(true);
            MainClass.SetPTrafficButtonSensitive(true);
        }

        /// <summary> EventHandler, mouse hovers the home button </summary>
        /// <param name="sender"> sender of that event </param>
        /// <param name="e"> event args </param>
        protected void OnBtnHomeEntered(object sender, EventArgs e)
        {
            // Hover shows a hand cursor and the rollover image, sized by the same screen-height
            // rule as the constructor.
            GdkWindow.Cursor = new Cursor(CursorType.Hand1);
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_rollover.png", Program.LaunchAppType));
            int width, height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                width = 34;
                height = 34;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 720)
            {
                width = 45;
                height = 45;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }

            this.btnHome.Image = new Gtk.Image(img);
            // Forcing the Normal state keeps the theme's state styling fixed, so only the swapped
            // image marks hover or press.
            btnHome.State = StateType.Normal;
        }

        /// <summary> EventHandler, mouse has left the home button </summary>
        /// <param name="sender"> sender of that event </param>
        /// <param name="e"> event args </param>
        protected void OnBtnHomeLeft(object sender, EventArgs e)
        {
            // Leaving restores the arrow cursor and the resting back image.
            GdkWindow.Cursor = new Cursor(CursorType.LeftPtr);
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_active.png", Program.LaunchAppType));
            int width, height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                width = 34;
                height = 34;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 720)
            {
                width = 45;
                height = 45;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }

            this.btnHome.Image = new Gtk.Image(img);
            btnHome.State = StateType.Normal;
        }

        /// <summary> EventHandler, mouse pressed the home button </summary>
        /// <param name="sender"> sender of that event </param>
        /// <param name="e"> event args </param>
        protected void OnBtnHomePressed(object sender, EventArgs e)
        {
            // Pressing keeps the hand cursor and shows the pressed image.
            GdkWindow.Cursor = new Cursor(CursorType.Hand1);
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_down.png", Program.LaunchAppType));
            int width, height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                width = 34;
                height = 34;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 720)
            {
                width = 45;
                height = 45;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }

            this.btnHome.Image = new Gtk.Image(img);
            btnHome.State = StateType.Normal;
        }

        /// <summary> EventHandler, mouse released the home button </summary>
        /// <param name="sender"> sender of that event </param>
        /// <param name="e"> event args </param>
        protected void OnBtnHomeReleased(object sender, EventArgs e)
        {
            // Release shows home_active.png rather than the back image; the next leave or enter
            // event swaps it again.
            GdkWindow.Cursor = new Cursor(CursorType.LeftPtr);
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("home_active.png", Program.LaunchAppType));
            int width, height;
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                width = 34;
                height = 34;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 720)
            {
                width = 45;
                height = 45;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }

            this.btnHome.Image = new Gtk.Image(img);
            btnHome.State = StateType.Normal;
        }
        /// <summary> Returns the HD100 renew button </summary>
        public Gtk.Button BtnRenew()
        {
            // Exposes the renewal button so other code can attach to it or change it.
            return btnRenew;
        }

        /// <summary>
        /// Sets the label footer title.
        /// </summary>
        /// <value>The label footer title.</value>
        public string LabelFooterTitle
        {
            // The value is used only in the second stage and only when no activation is running;
            // value.Equals is called on it, so a null title throws when ActivatingHD100 is false.
            set
            {
                // Stage one builds the renewal panel from Program.IsRMTruckStop; stage two, below,
                // sets the title area. Stage two can overwrite the banner placed in imgCymeVo
                // here.
                if (Program.IsRMTruckStop)
                {
                    // Renewal layout: the HD100 box is given a fixed 200 pixel width so the panel
                    // to its right lines up.
                    hboxHD100.Visible = true;
                    FixedRenewal.Visible = true;
                    hboxHD100.WidthRequest = 200;
                    var renewImg = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn-renew-active.png", Program.LaunchAppType));
                    // On screens up to 720 pixels high the renew button image shrinks to three
                    // quarters with integer division, e.g. 201x60 becomes 150x45.
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
                    {
                        var width = renewImg.Width * 3 / 4;
                        var height = renewImg.Height * 3 / 4;
                        renewImg = renewImg.ScaleSimple(width, height, InterpType.Bilinear);
                    }
                    btnRenew.Image = new Gtk.Image(renewImg);

                    var logoImg = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("dock-hd100-banner.png", Program.LaunchAppType)));

                    // The banner is halved on the same screens, e.g. 301x61 becomes 150x30.
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
                    {
                        int width = logoImg.Pixbuf.Width / 2;
                        int height = logoImg.Pixbuf.Height / 2;
                        logoImg.Pixbuf = logoImg.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
                    }

                    // Loaded here only to supply the alert background when the renew icon flag is
                    // set.
                    var renewImg2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("label-alert-background.png", Program.LaunchAppType)));

                    // The banner takes the title's place, so both title labels are hidden; a
                    // CymeVo title or activation in stage two can replace it.
                    imgCymeVo.Pixbuf = logoImg.Pixbuf;
                    imgCymeVo.Visible = true;
                    alignment10.Visible = true;
                    lblFooterInfo.Visible = false;
                    lblFooter.Visible = false;

                    lblAttention.Text = Languages.GetString("LblAttention");
                    var exirationStr = DockController.MainController.Instance.GetHD100ExpirationDate();

                    // The expiration string is read as fixed-width digits at characters 0-1, 2-3
                    // and 4-7; a shorter or non-numeric string throws from Substring or
                    // Convert.ToInt32, and nothing here catches it.
                    int day = Convert.ToInt32(exirationStr.Substring(0, 2));
                    int month = Convert.ToInt32(exirationStr.Substring(2, 2));
                    int year = Convert.ToInt32(exirationStr.Substring(4, 4));

                    DateTime d = new DateTime(year, day, month);

                    // A date equal to Program.HD100FleetExpirationDate takes the else branch,
                    // which hides the renewal panel while keeping the banner.
                    if (d != Program.HD100FleetExpirationDate)
                    {
                        // Whole days from today to the parsed date; e.g. a date three days ahead
                        // shows 3, and a past date gives a negative count that is clamped to 0.
                        int diff = (d - DateTime.Today).Days;
                        if (diff < 0)
                            diff = 0;
                        lblDays.Text = diff.ToString();
                        // Exactly one day picks the LblRenew1b wording; every other count,
                        // including 0, picks LblRenew1a.
                        if (diff == 1)
                            lblDaysLeftBegin.Text = Languages.GetString("LblRenew1b") + " ";
                        else
                            lblDaysLeftBegin.Text = Languages.GetString("LblRenew1a") + " ";

                        // With the icon flag the alert background and attention text appear and
                        // the wording is split over two lines; without it the background is
                        // cleared and more of the wording moves into the first line through
                        // LblRenew3a.
                        if (Program.DisplayHD100RenewIcon)
                        {
                            RenewalImage.Pixbuf = renewImg2.Pixbuf;
                            lblAttention.Visible = true;
                            lblDaysLeftBegin.Text += Languages.GetString("LblRenew2");
                            lblDaysLeft.Text = Languages.GetString("LblRenew3");
                        }
                        else
                        {
                            RenewalImage.Pixbuf = null;
                            lblAttention.Visible = false;
                            lblDaysLeftBegin.Text += Languages.GetString("LblRenew2") + " " + Languages.GetString("LblRenew3a");
                            lblDaysLeft.Text = Languages.GetString("LblRenew3b");
                        }
                        // lblRenew is kept as an empty label next to the button; only its
                        // visibility follows the access control.
                        lblRenew.Text = "";

                        // A missing UIAccessControl counts as not visible, so button and label are
                        // hidden.
                        var vable = Program.UIAccessControl != null && Program.UIAccessControl.IsRenewVisible;

                        if (!vable)
                        {
                            btnRenew.Visible = false;
                            lblRenew.Visible = false;
                        }
                        else
                        {
                            btnRenew.Visible = true;
                            lblRenew.Visible = true;
                        }

                        // Likewise a missing UIAccessControl leaves the button insensitive.
                        var able = Program.UIAccessControl != null && Program.UIAccessControl.IsRenewEnable;

                        if (!able)
                            btnRenew.Sensitive = false;
                        else
                            btnRenew.Sensitive = true;

                        DocUtils.SetStyle16(lblAttention);
                        DocUtils.SetStyle8(lblRenew);
                        DocUtils.SetStyle8(lblDaysLeftBegin);
                        DocUtils.SetButtonTextStyle3(lblDays);
                        DocUtils.SetStyle8(lblDaysLeft);

                        // Fixed containers do not grow to fit their children, so an explicit width
                        // is needed for the renewal text to show.
                        FixedRenewal.WidthRequest = 250;
                        // Renew button never takes keyboard focus, matching the Back button.
                        btnRenew.CanFocus = false;
                    }
                    else
                    {
                        // -1 removes the 200 pixel request and returns the HD100 box to its
                        // natural width.
                        hboxHD100.WidthRequest = -1;
                        FixedRenewal.Visible = false;
                        RenewalImage.Pixbuf = null;
                    }
                }
                else
                {
                    // Outside the renewal layout the HD100 box is still shown, but the panel, its
                    // background and the spacer are hidden.
                    hboxHD100.Visible = true;
                    hboxHD100.WidthRequest = -1;
                    FixedRenewal.Visible = false;
                    RenewalImage.Pixbuf = null;
                    alignment10.Visible = false;
                }

                // Activation mode overrides any title: labels, logo slot and back column are
                // hidden and only the activation logo is shown.
                if (Program.ActivatingHD100)
                {
                    lblFooter.Text = "";
                    lblFooter.Visible = false;
                    lblFooterInfo.Visible = false;
                    imgCymeVo.Pixbuf = null;
                    imgCymeVo.Visible = false;
                    HD100Image.Visible = true;
                    vbox3.Visible = false;
                    var logoImg = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("HD_100_Activation_Logo.png", Program.LaunchAppType)));
                    // Scaled to three quarters on screens up to 720 pixels high, e.g. 400x80
                    // becomes 300x60.
                    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
                    {
                        var width = logoImg.Pixbuf.Width * 3 / 4;
                        var height = logoImg.Pixbuf.Height * 3 / 4;
                        logoImg.Pixbuf = logoImg.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
                    }
                    HD100Image.Pixbuf = logoImg.Pixbuf;
                }
                else
                {
                    // The title is compared with the localized CymeVo title, so the logo appears
                    // only when the caller passes exactly that translated string.
                    if (value.Equals(Languages.GetString("LblCymeVoTitle")))
                    {
                        vbox3.Visible = true;
                        // For the CymeVo title the logo replaces the text. lblFooter still
                        // receives value but stays hidden.
                        if (Program.IsCalvoRaTripMaker)
                        {
                            // IsCalvoRaTripMaker selects which of the two logos fills the slot.
                            var imgGs = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("TripMaker_Logo.png", Program.LaunchAppType)));
                            imgCymeVo.Pixbuf = imgGs.Pixbuf;
                        }
                        else
                        {
                            var imgGs = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("GS_LogoBar_Red_hor_60x363.png", Program.LaunchAppType)));
                            imgCymeVo.Pixbuf = imgGs.Pixbuf;
                        }
                        imgCymeVo.Visible = true;
                        lblFooterInfo.Visible = false;
                        lblFooter.Visible = false;
                        HD100Image.Visible = false;
                        HD100Image.Pixbuf = null;
                        // Text is stored even though the label is hidden, so LabelFooter still
                        // returns the current title.
                        lblFooter.Text = value;
                        // Any activation-step image from SetHD100ActivationStatus is cleared
                        // whenever a normal title is set.
                        HD100StatusImage.Pixbuf = null;
                    }
                    else
                    {
                        vbox3.Visible = true;
                        // In the renewal layout the banner from stage one stays and the text label
                        // stays hidden; only the label's text is updated.
                        if (!Program.IsRMTruckStop)
                        {
                            lblFooter.Visible = true;
                            imgCymeVo.Pixbuf = null;
                            imgCymeVo.Visible = false;
                        }
                        HD100Image.Visible = false;
                        HD100Image.Pixbuf = null;
                        lblFooter.Text = value;
                        HD100StatusImage.Pixbuf = null;
                        // The subtitle line appears only for the localized registration title.
                        if (value.Equals(Languages.GetString("RegistrationTitle")))
                            lblFooterInfo.Visible = true;
                        else
                            lblFooterInfo.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the label footer sub title.
        /// </summary>
        /// <value>The label footer sub title.</value>
        /// <remarks>Does not update any references (like MainController.Instance), just sets its UI element</remarks>
        public string LabelFooterSubTitle
        {
            set
            {
                // Only the text changes; whether the subtitle shows is decided by
                // LabelFooterTitle, so set the title after the subtitle or before it as the layout
                // needs.
                lblFooterInfo.Text = value;
            }
        }

        /// <summary>
        /// Gets the label footer.
        /// </summary>
        /// <value>The label footer.</value>
        public Gtk.Label LabelFooter
        {
            get
            {
                return lblFooter;
            }
        }
        
        /// <summary>
        /// Maps the activation step to a picture; the two ready steps pick their image by
        /// Program.Pairing720Device.
        /// </summary>
        public void SetHD100ActivationStatus(DocUtils.HD100ActivationStatus ActivationStatus)
        {
            Gtk.Image img = null;
            // Enum values without a case leave img null, which clears the status image below.
            switch (ActivationStatus)
            {
                case DocUtils.HD100ActivationStatus.HD100ActivationStatusReady:
                    {
                        if (Program.Pairing720Device)
                        {
                            img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Activate_Settings.png", Program.LaunchAppType)));
                        }
                        else
                        {
                            img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Activate_Settings_Android.png", Program.LaunchAppType)));
                        }

                        break;
                    }
                case DocUtils.HD100ActivationStatus.HD100ActivationStatusReady2:
                    {
                        if (Program.Pairing720Device)
                        {
                            img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Configure_HD_100.png", Program.LaunchAppType)));
                        }
                        else
                        {
                            img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Configure_HD_100_Android.png", Program.LaunchAppType)));
                        }


                        break;
                    }
                case DocUtils.HD100ActivationStatus.HD100ActivationStatusNotReady:
                    {
                        img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Pair_Devices.png", Program.LaunchAppType)));
                        break;
                    }
                case DocUtils.HD100ActivationStatus.HD100ActivationStatusIdle:
                    {
                        img = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Update_TND_Device.png", Program.LaunchAppType)));
                        break;
                    }
            }

            if (img != null)
            {
                // Three-quarter scale on screens up to 720 pixels high, e.g. 240x100 becomes
                // 180x75.
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
                {
                    var width = img.Pixbuf.Width * 3 / 4;
                    var height = img.Pixbuf.Height * 3 / 4;
                    img.Pixbuf = img.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
                }
            }

            if (img == null)
            {
                HD100StatusImage.Pixbuf = null;
            }
            else
            {
                HD100StatusImage.Pixbuf = img.Pixbuf;
            }
        }

        /// <summary>
        /// Opens the web browser.
        /// </summary>
        /// <returns><c>true</c>, if browser was opened, <c>false</c> otherwise.</returns>
        /// <param name="url">URL.</param>
        protected bool OpenBrowser(string url)
        {
            // Returns true once a process start has been attempted while online; being offline or
            // an exception yields false.
            bool ret = false;

            string errMsg = string.Empty;
            try
            {
                // The online state is sampled before and after the attempt so that a change in
                // between can be reported.
                var wasOnline = Program.Online;

                if (Program.Online)
                {
                    // On Windows the URL goes to Process.Start, which hands it to the shell.
                    if (Program.IsWindows)
                    {
                        ret = true;
                        System.Diagnostics.Process.Start(url);
                    }
                    else
                    {

                        // ret is set before starting the process, so an exception reaches the
                        // catch block, which sets it back to false.
                        ret = true;
                        System.Diagnostics.Process.Start(
                            new System.Diagnostics.ProcessStartInfo(
                                "open", "-a '/Applications/Safari.app' -n"
                            )
                            {
                                UseShellExecute = false,
                                Arguments = url == null ? null : "\"" + url.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""
                            });
                    }
                }
                else
                {
                    // Offline: only a message is shown and ret stays false.
                    System.Windows.Forms.MessageBox.Show(Languages.GetString("LostInternetConnection"));
                }

                /*check the connection state, if the state change, show proper message window*/
                if (wasOnline != Program.Online)
                {
                    // Shows the online or offline form according to the new state, only when it
                    // differs from the sampled one.
                    MainClass.ShowForm(Program.Online ? DocUtils.ShowFormEvent.ShowFormEventOnline : DocUtils.ShowFormEvent.ShowFormEventOffline);
                }

            }
            catch (System.Exception ex)
            {
                ret = false;

                // Failures are logged, not rethrown; the fallback text is used when the exception
                // message is null.
                DALDENORLogger.Log(DocUtils.LogPosition.OpenBrowser, ex.Message != null ? ex.Message : "browser opening failed.", EventProcessingService.DALDENORLogType.Error);
            }

            return ret;

        }

        /// <summary>
        /// Handles a click of the btnRenew widget.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnBtnRenewClicked(object sender, EventArgs e)
        {
            // Starts the renewal, then marks RMTruckStop as 2 so the next Back click runs the
            // reset flow in OnBtnHomeClicked.
            MainClass.DoRMTruckStopRenewal();
            Program.RMTruckStop = 2;
        }

        /// <summary>
        /// Handler the btnRenew widget being releast.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnBtnRenewReleased(object sender, EventArgs e)
        {
            // Release and leave both restore the resting image; these handlers scale to three
            // quarters only on screens up to 600 pixels high.
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn-renew-active.png", Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                var width = img.Width*3/4;
                var height = img.Height*3/4;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            btnRenew.Image = new Gtk.Image(img);
            // Same state reset as the Back button handlers, so only the image marks hover or
            // press.
            btnRenew.State = StateType.Normal;
        }

        /// <summary>
        /// Handler the btnRenew widget being pressed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnBtnRenewPressed(object sender, EventArgs e)
        {
            // Pressed-state image, e.g. 200x60 drawn as 150x45 on a 600 pixel screen.
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn-renew-down.png", Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                var width = img.Width*3/4;
                var height = img.Height*3/4;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            btnRenew.Image = new Gtk.Image(img);
            btnRenew.State = StateType.Normal;
        }

        /// <summary>
        /// Handler for when the cursor leaves the btnRenew widget.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnBtnRenewLeft(object sender, EventArgs e)
        {
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn-renew-active.png", Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                var width = img.Width*3/4;
                var height = img.Height*3/4;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            btnRenew.Image = new Gtk.Image(img);
            btnRenew.State = StateType.Normal;
        }

        /// <summary>
        /// Handler for when the cursor enters the btnRenew widget.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void OnBtnRenewEntered(object sender, EventArgs e)
        {
            // Hover image; the 720 pixel scaling done in LabelFooterTitle is not repeated here.
            var img = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn-renew-hover.png", Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                var width = img.Width*3/4;
                var height = img.Height*3/4;
                img = img.ScaleSimple(width, height, InterpType.Bilinear);
            }
            btnRenew.Image = new Gtk.Image(img);
            btnRenew.State = StateType.Normal;
        }

        /// <summary>
        /// Builds the widget tree of the footer and wires up its event handlers.
        /// </summary>
        protected virtual void Build()
        {
            // The Stetic calls register the widget and attach it as a Bin container before any
            // children are added to it.
            Stetic.Gui.Initialize(this);
            Stetic.BinContainer.Attach(this);
            // The whole footer asks for a height of 40 pixels; the separator adds 5 pixels.
            this.HeightRequest = 40;
            this.Name = "PriteVik.Footer";

            Gtk.Box.BoxChild child;

            vbox1 = new Gtk.VBox();
            vbox1.Name = "vbox1";

            hbox2 = new Gtk.HBox();
            hbox2.Name = "hbox2";
            hbox2.Spacing = 10;

            vbox3 = new Gtk.VBox();
            vbox3.Name = "vbox3";
            vbox3.Spacing = -5;

            // The button gets an alignment holding an image and a label; the handlers later set
            // its Image property directly.
            btnHome = new Gtk.Button();
            btnHome.CanFocus = true;
            btnHome.Name = "btnHome";
            btnHome.UseUnderline = true;
            btnHome.Relief = ReliefStyle.None;
            var homeAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            var homeBox = new Gtk.HBox();
            homeBox.Spacing = 2;
            var homeImage = new Gtk.Image();
            homeBox.Add(homeImage);
            var homeLabel = new Gtk.Label();
            homeBox.Add(homeLabel);
            homeAlignment.Add(homeBox);
            btnHome.Add(homeAlignment);
            vbox3.Add(btnHome);
            // Each child's packing is fetched back through the box indexer to set its position and
            // keep it from expanding.
            child = (Gtk.Box.BoxChild)vbox3[btnHome];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            lblBack = new Gtk.Label();
            lblBack.Name = "lblBack";
            lblBack.LabelProp = Mono.Unix.Catalog.GetString("Back");
            vbox3.Add(lblBack);
            child = (Gtk.Box.BoxChild)vbox3[lblBack];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            hbox2.Add(vbox3);
            child = (Gtk.Box.BoxChild)hbox2[vbox3];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            // Position 1 of the main row: HD100 image with a spacer after it.
            hboxHD100 = new Gtk.HBox();
            hboxHD100.Name = "hboxHD100";
            hboxHD100.Spacing = 6;

            HD100Image = new Gtk.Image();
            HD100Image.Name = "HD100Image";
            hboxHD100.Add(HD100Image);
            child = (Gtk.Box.BoxChild)hboxHD100[HD100Image];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            alignment1 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment1.Name = "alignment1";
            hboxHD100.Add(alignment1);
            child = (Gtk.Box.BoxChild)hboxHD100[alignment1];
            child.Position = 1;

            hbox2.Add(hboxHD100);
            child = (Gtk.Box.BoxChild)hbox2[hboxHD100];
            child.Position = 1;

            // Position 2: nested boxes that center the title column between spacer alignments.
            hbox1 = new Gtk.HBox();
            hbox1.Name = "hbox1";
            hbox1.Spacing = 6;

            hbox3 = new Gtk.HBox();
            hbox3.Name = "hbox3";
            hbox3.Spacing = 6;

            alignment6 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment6.Name = "alignment6";
            hbox3.Add(alignment6);
            child = (Gtk.Box.BoxChild)hbox3[alignment6];
            child.Position = 0;

            alignment5 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment5.Name = "alignment5";
            hbox3.Add(alignment5);
            child = (Gtk.Box.BoxChild)hbox3[alignment5];
            child.Position = 1;

            hbox4 = new Gtk.HBox();
            hbox4.Name = "hbox4";
            hbox4.Spacing = 6;

            alignment7 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment7.Name = "alignment7";
            hbox4.Add(alignment7);
            child = (Gtk.Box.BoxChild)hbox4[alignment7];
            child.Position = 0;

            vbox2 = new Gtk.VBox();
            vbox2.Name = "vbox2";
            vbox2.Spacing = 6;

            alignment9 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment9.Name = "alignment9";
            vbox2.Add(alignment9);
            child = (Gtk.Box.BoxChild)vbox2[alignment9];
            child.Position = 0;

            vbox4 = new Gtk.VBox();
            vbox4.Name = "vbox4";
            vbox4.Spacing = 6;

            // Title column, top to bottom: title text, logo slot, subtitle.
            lblFooter = new Gtk.Label();
            lblFooter.Name = "lblFooter";
            lblFooter.Justify = Justification.Center;
            vbox4.Add(lblFooter);
            child = (Gtk.Box.BoxChild)vbox4[lblFooter];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            imgCymeVo = new Gtk.Image();
            imgCymeVo.Name = "imgCymeVo";
            vbox4.Add(imgCymeVo);
            child = (Gtk.Box.BoxChild)vbox4[imgCymeVo];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            lblFooterInfo = new Gtk.Label();
            lblFooterInfo.Name = "lblFooterInfo";
            lblFooterInfo.Justify = Justification.Center;
            vbox4.Add(lblFooterInfo);
            child = (Gtk.Box.BoxChild)vbox4[lblFooterInfo];
            child.Position = 2;
            child.Expand = false;
            child.Fill = false;

            vbox2.Add(vbox4);
            child = (Gtk.Box.BoxChild)vbox2[vbox4];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            // Spacer under the title column, toggled by LabelFooterTitle.
            alignment10 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment10.Name = "alignment10";
            vbox2.Add(alignment10);
            child = (Gtk.Box.BoxChild)vbox2[alignment10];
            child.Position = 2;

            hbox4.Add(vbox2);
            child = (Gtk.Box.BoxChild)hbox4[vbox2];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            hbox3.Add(hbox4);
            child = (Gtk.Box.BoxChild)hbox3[hbox4];
            child.Position = 2;

            hbox1.Add(hbox3);
            child = (Gtk.Box.BoxChild)hbox1[hbox3];
            child.Position = 0;

            alignment4 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment4.Name = "alignment4";
            hbox1.Add(alignment4);
            child = (Gtk.Box.BoxChild)hbox1[alignment4];
            child.Position = 1;

            alignment3 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment3.Name = "alignment3";
            hbox1.Add(alignment3);
            child = (Gtk.Box.BoxChild)hbox1[alignment3];
            child.Position = 2;

            hbox2.Add(hbox1);
            child = (Gtk.Box.BoxChild)hbox2[hbox1];
            child.Position = 2;

            // Position 3: spacer before the activation status image.
            hboxHD100Status = new Gtk.HBox();
            hboxHD100Status.Name = "hboxHD100Status";
            hboxHD100Status.Spacing = 6;

            alignment2 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment2.Name = "alignment2";
            hboxHD100Status.Add(alignment2);
            child = (Gtk.Box.BoxChild)hboxHD100Status[alignment2];
            child.Position = 0;

            HD100StatusImage = new Gtk.Image();
            HD100StatusImage.Name = "HD100StatusImage";
            hboxHD100Status.Add(HD100StatusImage);
            child = (Gtk.Box.BoxChild)hboxHD100Status[HD100StatusImage];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            hbox2.Add(hboxHD100Status);
            child = (Gtk.Box.BoxChild)hbox2[hboxHD100Status];
            child.Position = 3;

            // Position 4: renewal panel.
            hbox5 = new Gtk.HBox();
            hbox5.Name = "hbox5";
            hbox5.Spacing = 6;

            FixedRenewal = new Gtk.Fixed();
            FixedRenewal.Name = "FixedRenewal";
            FixedRenewal.HasWindow = false;

            RenewalImage = new Gtk.Image();
            RenewalImage.Name = "RenewalImage";
            // Fixed.Add places the background image at the origin, so it lies under the text box
            // added later.
            FixedRenewal.Add(RenewalImage);

            vboxRenewal = new Gtk.VBox();
            vboxRenewal.Name = "vboxRenewal";
            vboxRenewal.Spacing = 6;

            // Renewal text, first row: attention text, day count, start of the wording.
            hboxAttention = new Gtk.HBox();
            hboxAttention.Name = "hboxAttention";
            hboxAttention.Spacing = 6;

            lblAttention = new Gtk.Label();
            lblAttention.Name = "lblAttention";
            lblAttention.Justify = Justification.Center;
            hboxAttention.Add(lblAttention);
            child = (Gtk.Box.BoxChild)hboxAttention[lblAttention];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            lblDays = new Gtk.Label();
            lblDays.Name = "lblDays";
            hboxAttention.Add(lblDays);
            child = (Gtk.Box.BoxChild)hboxAttention[lblDays];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            lblDaysLeftBegin = new Gtk.Label();
            lblDaysLeftBegin.Name = "lblDaysLeftBegin";
            hboxAttention.Add(lblDaysLeftBegin);
            child = (Gtk.Box.BoxChild)hboxAttention[lblDaysLeftBegin];
            child.Position = 2;
            child.Expand = false;
            child.Fill = false;

            vboxRenewal.Add(hboxAttention);
            child = (Gtk.Box.BoxChild)vboxRenewal[hboxAttention];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            // Second row: end of the wording.
            hbox7 = new Gtk.HBox();
            hbox7.Name = "hbox7";
            hbox7.Spacing = 6;

            lblDaysLeft = new Gtk.Label();
            lblDaysLeft.Name = "lblDaysLeft";
            lblDaysLeft.Justify = Justification.Center;
            hbox7.Add(lblDaysLeft);
            child = (Gtk.Box.BoxChild)hbox7[lblDaysLeft];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            alignment8 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment8.Name = "alignment8";
            hbox7.Add(alignment8);
            child = (Gtk.Box.BoxChild)hbox7[alignment8];
            child.Position = 1;

            vboxRenewal.Add(hbox7);
            child = (Gtk.Box.BoxChild)vboxRenewal[hbox7];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            // Third row: renew button and its label, with a spacer packed at the end.
            hbox6 = new Gtk.HBox();
            hbox6.Name = "hbox6";

            btnRenew = new Gtk.Button();
            btnRenew.CanFocus = true;
            btnRenew.Name = "btnRenew";
            btnRenew.UseUnderline = true;
            btnRenew.Relief = ReliefStyle.None;
            var renewAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            var renewBox = new Gtk.HBox();
            renewBox.Spacing = 2;
            var renewImage = new Gtk.Image();
            renewBox.Add(renewImage);
            var renewLabel = new Gtk.Label();
            renewBox.Add(renewLabel);
            renewAlignment.Add(renewBox);
            btnRenew.Add(renewAlignment);
            hbox6.Add(btnRenew);
            child = (Gtk.Box.BoxChild)hbox6[btnRenew];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            lblRenew = new Gtk.Label();
            lblRenew.Name = "lblRenew";
            hbox6.Add(lblRenew);
            child = (Gtk.Box.BoxChild)hbox6[lblRenew];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            alignment11 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment11.Name = "alignment11";
            hbox6.Add(alignment11);
            child = (Gtk.Box.BoxChild)hbox6[alignment11];
            child.PackType = PackType.End;
            child.Position = 2;

            vboxRenewal.Add(hbox6);
            child = (Gtk.Box.BoxChild)vboxRenewal[hbox6];
            child.Position = 2;
            child.Expand = false;
            child.Fill = false;

            FixedRenewal.Add(vboxRenewal);
            var fixedChild = (Gtk.Fixed.FixedChild)FixedRenewal[vboxRenewal];
            // The text column is offset 30 pixels right and 10 down so it sits inside the alert
            // background.
            fixedChild.X = 30;
            fixedChild.Y = 10;

            hbox5.Add(FixedRenewal);
            child = (Gtk.Box.BoxChild)hbox5[FixedRenewal];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            hbox2.Add(hbox5);
            child = (Gtk.Box.BoxChild)hbox2[hbox5];
            child.Position = 4;
            child.Expand = false;
            child.Fill = false;

            vbox1.Add(hbox2);
            child = (Gtk.Box.BoxChild)vbox1[hbox2];
            child.Position = 0;
            child.Expand = false;
            child.Fill = false;

            hseparator1 = new Gtk.HSeparator();
            hseparator1.HeightRequest = 5;
            hseparator1.Name = "hseparator1";
            vbox1.Add(hseparator1);
            child = (Gtk.Box.BoxChild)vbox1[hseparator1];
            child.Position = 1;
            child.Expand = false;
            child.Fill = false;

            this.Add(vbox1);
            // ShowAll makes every descendant visible and Hide then hides only the footer itself,
            // so a later Show reveals the full tree while LabelFooterTitle toggles single parts.
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.Hide();

            // Signals are connected only after every widget exists, because the handlers touch
            // btnHome, btnRenew and the labels.
            btnHome.Clicked += OnBtnHomeClicked;
            btnHome.Entered += OnBtnHomeEntered;
            btnHome.Left += OnBtnHomeLeft;
            btnHome.Pressed += OnBtnHomePressed;
            btnHome.Released += OnBtnHomeReleased;
            btnRenew.Clicked += OnBtnRenewClicked;
            btnRenew.Entered += OnBtnRenewEntered;
            btnRenew.Left += OnBtnRenewLeft;
            btnRenew.Pressed += OnBtnRenewPressed;
            btnRenew.Released += OnBtnRenewReleased;
        }
    }
}
