/*
 * Builds and runs the header strip of the main window as a Gtk.Bin. The constructor runs Build,
 * which creates the widget tree and wires the button handlers. Initialize then reads
 * DockLib.Program state to fill the labels, choose which rows and buttons show, and size the
 * columns for the primary screen. UpdateHeader, UpdatePaired, RefreshStatus and
 * DisplayServerDownMessage later refresh parts of that state without redoing the layout.
 * Initialize saves which subscription rows apply into static fields and collapses them, and the
 * view and traffic click handlers restore rows from that shared snapshot.
 */
namespace PriteVik
{
    using DockController;
    using DockLib;
    using DockLib.EventProcessingService;
    using Microsoft.Win32;
    using Mono.Unix;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Header strip of the main window. The left side shows the logo and server name. The centre
    /// shows the connection status or the server-down notice. The right side shows device,
    /// registration and subscription details, plus a help button. Build creates the widgets;
    /// Initialize must then be called to fill them and lay them out.
    /// </summary>
    [ToolboxItem(true)]
    public class Header : Gtk.Bin
    {
        /// <summary>
        /// Initialize writes these four just before it collapses the subscription rows, and
        /// OnBtnViewSubscriptionsClicked and OnBtnTrafficClicked read them to expand the view. They
        /// default to false, so if the view is opened before any Header has run Initialize, only
        /// the subscriptions title and the close button appear. OnBtnCloseSubscriptionsClicked
        /// never writes them, so closing and reopening the view shows the same rows until the next
        /// Initialize.
        /// </summary>
        private static bool LTMVisible;
        private static bool TrafficVisible;
        private static bool PTrafficVisible;
        private static bool HD100Visible;
        /// <summary>
        /// TrafficExpired and HD100Expired are set by GetTrafficExpirationDate and
        /// GetHD100ExpirationDate and read only by Initialize, where either one switches the
        /// subscriptions note to the expired wording. UpdateHeader can change TrafficExpired
        /// through GetTrafficExpirationDate but never reads it, so the note text follows that
        /// change only at the next Initialize.
        /// </summary>
        private static bool TrafficExpired;
        private static bool HD100Expired;
        /// <summary>
        /// Every widget field below is created and packed in Build, which the constructor runs
        /// first, so the fields are non-null in any method called on a constructed Header. Most of
        /// their text, sizes and visibility are set later by Initialize rather than by Build.
        /// </summary>
        private Gtk.HBox hboxHeader;
        /// <summary>
        /// The numbered Alignment fields are empty spacers. Build packs most of them with only a
        /// Position, which leaves the box defaults of Expand and Fill on, so they take up spare
        /// room and centre or push apart the widgets packed next to them.
        /// </summary>
        private Gtk.Alignment alignment12;
        private Gtk.VBox vboxLogo;
        private Gtk.Alignment alignment11;
        private Gtk.Image imgDRALARIALogo;
        private Gtk.Alignment alignment10;
        private Gtk.VBox vbox5;
        private Gtk.Alignment alignment13;
        private Gtk.Alignment alignment17;
        private Gtk.Alignment alignment16;
        private Gtk.Label lblServerName;
        private Gtk.HBox hbox1;
        private Gtk.VBox vboxCenter;
        private Gtk.Alignment alignment6;
        private Gtk.VBox vboxHeaderCenter;
        private Gtk.HBox hbox13;
        private Gtk.Alignment alignment4;
        private Gtk.Image imgMainHeader;
        private Gtk.Alignment alignment5;
        private Gtk.HBox hbox14;
        private Gtk.HBox hbox12;
        private Gtk.Alignment alignment9;
        private Gtk.HBox hbox2;
        private Gtk.Label lblInternetStatus;
        private Gtk.Alignment alignment8;
        private Gtk.Label lblDeviceModel;
        private Gtk.Alignment alignment7;
        /// <summary>
        /// vboxServerDown and vboxCenter share the centre of the header, and
        /// DisplayServerDownMessage shows one or the other. Build hides vboxServerDown after
        /// ShowAll, so the connection status is what shows until a server check reports a problem.
        /// </summary>
        private Gtk.VBox vboxServerDown;
        private Gtk.Alignment alignment1;
        private Gtk.Label LabelServerDown;
        private Gtk.Alignment alignment3;
        private Gtk.HBox hbox15;
        private Gtk.VBox vboxRegistrationInfo;
        private Gtk.Alignment alignment2;
        private Gtk.HBox hboxVersions;
        private Gtk.VBox vboxSoftwareVersion;
        private Gtk.Label lblSoftwareVersion;
        private Gtk.Label lblSoftwareVersionValue;
        private Gtk.VBox vboxDockVersion;
        private Gtk.Label lblDockVersion;
        private Gtk.Label lblDockVersionValue;
        private Gtk.HSeparator hseparator1;
        private Gtk.HBox hboxSerialNumbers;
        private Gtk.VBox vboxSerialNumber;
        private Gtk.Label lblSerialNumber;
        private Gtk.Label lblSerialNumberValue;
        private Gtk.VBox vboxPairedSerialNumber;
        private Gtk.Label lblPairedSerialNumber;
        private Gtk.Label lblPairedSerialNumberValue;
        private Gtk.HSeparator hseparator2;
        private Gtk.VBox vboxViewSubscriptions;
        private Gtk.HBox hboxViewSubscriptions;
        private Gtk.Button btnViewSubscriptions;
        private Gtk.Label lblSubscriptionsMessage;
        private Gtk.HSeparator hseparator6;
        private Gtk.Label lblSubscriptionsTitle;
        private Gtk.VBox vboxLifeTimeMaps;
        private Gtk.Label lblLTMSubscribed;
        private Gtk.HBox hbox5;
        private Gtk.Label lblLTMSubscribedValue;
        private Gtk.HBox hbox7;
        private Gtk.Label lblMapStatus;
        private Gtk.Alignment alignment19;
        private Gtk.HSeparator hseparator3;
        private Gtk.VBox vboxTrafficHeader;
        private Gtk.Label lblTrafficSubscribed;
        private Gtk.HBox hbox4;
        private Gtk.Label lblTrafficSubscribedValue;
        private Gtk.Button btnTraffic;
        private Gtk.HBox hboxTrafficExpires;
        private Gtk.Label LblTrafficExpires;
        private Gtk.Label lblTrafficExpiresDate;
        private Gtk.HSeparator hseparator4;
        private Gtk.VBox vboxPTrafficHeader;
        private Gtk.Label lblPTrafficSubscribed;
        private Gtk.HBox hbox8;
        private Gtk.Label lblPTrafficSubscribedValue;
        private Gtk.Button btnPTraffic;
        private Gtk.HBox hboxTrafficExpires1;
        private Gtk.Alignment alignment21;
        private Gtk.HSeparator hseparator7;
        private Gtk.VBox vboxHD100Header;
        private Gtk.HBox hboxHD100Expires;
        private Gtk.Label LblHD100Expires;
        private Gtk.Label lblHD100ExpiresDate;
        private Gtk.Alignment alignment18;
        private Gtk.Button btnRenew;
        private Gtk.HSeparator hseparator5;
        private Gtk.Button btnCloseSubscriptions;
        private Gtk.Alignment alignment20;
        private Gtk.HBox hboxRegistration;
        private Gtk.VBox vbox2;
        private Gtk.Label lblRegisteredUser;
        private Gtk.HBox hbox6;
        private Gtk.Button btnEditRegistration;
        private Gtk.Label lblDeviceNotConnect;
        private Gtk.VBox vbox10;
        private Gtk.Button btnRegister;
        private Gtk.VBox vbox3;
        private Gtk.Alignment alignment14;
        private Gtk.VBox vbox4;
        private Gtk.Button dockHelpButton;
        private Gtk.Label lblHelp;
        private Gtk.Alignment alignment15;

        /// <summary>
        /// Handlers receive the clicked button as sender, passed through unchanged, so a subscriber
        /// can tell a Register click from an edit-registration click. The event is raised only
        /// after OnBtnRegisterClicked has passed its online and connected-device checks.
        /// </summary>
        public event RegisterClickHandler handleRegisterClick;

        /// <summary>
        /// Build must run before the event subscription, so the widgets exist by the time an
        /// internet toggle calls RefreshStatus.
        /// </summary>
        public Header()
        {
            this.Build();
            // With AppPaintable on, GTK leaves the drawing of this widget's background to the
            // application instead of painting it itself.
            base.AppPaintable = true;
            base.AppPaintable = true;
            // The handler takes no arguments. It reads the Online and IsDeviceConnected flags
            // itself when it runs, so the event only signals that something changed.
            DockLib.Program.DockInternetToggled += new InternetToggledEventHandler(this.Program_DockInternetToggled);
        }

        /// <summary>
        /// Sets CanDefault, CanFocus and HasFocus together. Initialize calls each Toggle method
        /// with false so these text-style buttons do not take focus or default status.
        /// </summary>
        private void ToggleRegistration(bool val)
        {
            this.btnEditRegistration.CanDefault = val;
            this.btnEditRegistration.CanFocus = val;
            this.btnEditRegistration.HasFocus = val;
        }

        /// <summary>
        /// Same three flags for btnTraffic. Build creates this button with CanFocus set to true, so
        /// the call with false in Initialize is what takes focus away from it.
        /// </summary>
        private void ToggleTraffic(bool val)
        {
            this.btnTraffic.CanDefault = val;
            this.btnTraffic.CanFocus = val;
            this.btnTraffic.HasFocus = val;
        }

        /// <summary>
        /// Same three flags for btnPTraffic, which Build also creates with CanFocus set to true.
        /// </summary>
        private void TogglePTraffic(bool val)
        {
            this.btnPTraffic.CanDefault = val;
            this.btnPTraffic.CanFocus = val;
            this.btnPTraffic.HasFocus = val;
        }

        /// <summary>
        /// Same three flags for the view-subscriptions button. Initialize passes false before any
        /// hover or leave styling is applied to it.
        /// </summary>
        private void ToggleViewSubscriptions(bool val)
        {
            this.btnViewSubscriptions.CanDefault = val;
            this.btnViewSubscriptions.CanFocus = val;
            this.btnViewSubscriptions.HasFocus = val;
        }

        /// <summary>
        /// Same three flags for the close-subscriptions button, which becomes visible only once the
        /// subscriptions view is opened.
        /// </summary>
        private void ToggleCloseSubscriptions(bool val)
        {
            this.btnCloseSubscriptions.CanDefault = val;
            this.btnCloseSubscriptions.CanFocus = val;
            this.btnCloseSubscriptions.HasFocus = val;
        }

        /// <summary>
        /// Write-only. It toggles just the caption label above the edit button and leaves the
        /// Register and edit buttons as they are. Every branch of the registration choice in
        /// Initialize sets this label visible again, so a false written here lasts only until the
        /// next Initialize.
        /// </summary>
        public bool RegisteredToVisible
        {
            set
            {
                this.lblRegisteredUser.Visible = value;
            }
        }

        /// <summary>
        /// Sets the sensitivity of the edit-registration, traffic and predictive-traffic buttons
        /// together. While an HD100 activation is in progress the value is ignored and all three
        /// stay insensitive.
        /// </summary>
        public bool SetRegistrationButtonState
        {
            set
            {
                // ActivatingHD100 is read at the moment of the write. If the activation ends
                // afterwards, the three buttons stay insensitive until this setter is written
                // again or Initialize runs, because nothing here watches the flag.
                if (DockLib.Program.ActivatingHD100)
                {
                    this.btnEditRegistration.Sensitive = false;
                    this.btnTraffic.Sensitive = false;
                    this.btnPTraffic.Sensitive = false;
                }
                else
                {
                    this.btnEditRegistration.Sensitive = value;
                    this.btnTraffic.Sensitive = value;
                    this.btnPTraffic.Sensitive = value;
                }
            }
        }

        /// <summary>
        /// Fills every label and decides which rows show, based on DockLib.Program state. It must
        /// run after Build. It also writes the static visibility snapshot used by the subscriptions
        /// view. Calling it again recomputes everything, including the expired flags.
        /// </summary>
        public void Initialize()
        {
            // EnsureStyle gives the widget a resolved style before the style helpers below start
            // modifying its labels and separators.
            this.EnsureStyle();
            // These seven widgets form the collapsed layout that OnBtnViewSubscriptionsClicked and
            // OnBtnTrafficClicked hide when the subscriptions view opens. Showing them first means
            // a Header that was left in the expanded view comes back in the collapsed view after
            // Initialize.
            this.hboxVersions.Visible = true;
            this.hseparator1.Visible = true;
            this.hboxSerialNumbers.Visible = true;
            this.hseparator2.Visible = true;
            this.hboxRegistration.Visible = true;
            this.hboxViewSubscriptions.Visible = true;
            this.hseparator6.Visible = true;
            // Compact layout for screens up to 600 pixels tall: the status images, logo, register
            // and help icons shrink, and the labels get small fixed sizes. ScaleSimple takes
            // absolute target sizes, so calling Initialize again keeps the same sizes. The images
            // are static, so every Header instance shares the scaled copies.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                // All four status images get the same compact size, so RefreshStatus can swap
                // between them without changing the height of the centre column. The scaled pixbuf
                // replaces the source pixbuf, so the larger original is no longer held by these
                // images.
                int width = 0xd0;
                int height = 0x4e;
                status01.Pixbuf = status01.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                status02.Pixbuf = status02.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                status03.Pixbuf = status03.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                status04.Pixbuf = status04.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                int w = 0x92;
                int h = 60;
                // The logo is scaled here, but it is copied into the logo widget only after
                // RefreshStatus further down, so on compact screens the widget receives the scaled
                // copy.
                pixDRALARIALogo.Pixbuf = pixDRALARIALogo.Pixbuf.ScaleSimple(w, h, Gdk.InterpType.Bilinear);
                int regWidth = 0x38;
                int regHeight = 0x16;
                imgRegActive.Pixbuf = imgRegActive.Pixbuf.ScaleSimple(regWidth, regHeight, Gdk.InterpType.Bilinear);
                int num7 = 40;
                int num8 = 40;
                // Only on screens up to 600 pixels tall is the shared imgHelp set as the help
                // button image. On taller screens the button keeps the icon that Build packed into
                // it.
                imgHelp.Pixbuf = imgHelp.Pixbuf.ScaleSimple(num7, num8, Gdk.InterpType.Bilinear);
                this.dockHelpButton.Image = imgHelp;
                // The height variable is reused from here on as the label height, no longer the
                // status image height. Caption labels get width 80; the yes/no value labels below
                // get width 40.
                height = 9;
                int num13 = 80;
                this.lblSoftwareVersion.SetSizeRequest(num13, height);
                this.lblSoftwareVersionValue.SetSizeRequest(num13, height);
                this.lblDockVersion.SetSizeRequest(num13, height);
                this.lblDockVersionValue.SetSizeRequest(num13, height);
                this.lblSerialNumber.SetSizeRequest(num13, height);
                this.lblSerialNumberValue.SetSizeRequest(num13, height);
                this.lblPairedSerialNumber.SetSizeRequest(num13, height);
                this.lblPairedSerialNumberValue.SetSizeRequest(num13, height);
                this.lblRegisteredUser.SetSizeRequest(num13, height);
                this.lblLTMSubscribed.SetSizeRequest(num13, height);
                this.lblTrafficSubscribed.SetSizeRequest(num13, height);
                this.LblTrafficExpires.SetSizeRequest(num13, height);
                this.lblTrafficExpiresDate.SetSizeRequest(num13, height);
                this.LblHD100Expires.SetSizeRequest(num13, height);
                this.lblHD100ExpiresDate.SetSizeRequest(num13, height);
                this.lblPTrafficSubscribed.SetSizeRequest(num13, height);
                num13 = 40;
                this.lblLTMSubscribedValue.SetSizeRequest(num13, height);
                this.lblTrafficSubscribedValue.SetSizeRequest(num13, height);
                this.lblPTrafficSubscribedValue.SetSizeRequest(num13, height);
                // 0x12 replaces the 0x17 height request that Build gives the traffic and edit
                // buttons. Build gives btnRegister no height request at all. The predictive
                // traffic button keeps its Build height.
                this.btnTraffic.HeightRequest = 0x12;
                this.btnEditRegistration.HeightRequest = 0x12;
                this.btnRegister.HeightRequest = 0x12;
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                // Screens from 601 to 720 pixels tall keep full-size images and only drop the
                // spacing between info rows.
                this.vboxRegistrationInfo.Spacing = 0;
            }
            // Caption labels get the first registration style and value labels the second, applied
            // in caption and value pairs. Each wrapper forwards its label straight to the DocUtils
            // method of the same name.
            this.SetHeaderTitleStyle(this.lblInternetStatus);
            this.SetHeaderTitleStyle(this.lblDeviceModel);
            this.SetHeaderTitleStyleRed(this.lblServerName);
            this.SetLabelStyleBoldRed(this.LabelServerDown);
            this.SetHeaderRegistrationStyle1(this.lblSoftwareVersion);
            this.SetHeaderRegistrationStyle2(this.lblSoftwareVersionValue);
            this.SetHeaderRegistrationStyle1(this.lblDockVersion);
            this.SetHeaderRegistrationStyle2(this.lblDockVersionValue);
            this.SetHeaderRegistrationStyle1(this.lblSerialNumber);
            this.SetHeaderRegistrationStyle2(this.lblSerialNumberValue);
            this.SetHeaderRegistrationStyle1(this.lblPairedSerialNumber);
            this.SetHeaderRegistrationStyle2(this.lblPairedSerialNumberValue);
            this.SetHeaderRegistrationStyle1(this.lblLTMSubscribed);
            this.SetHeaderRegistrationStyle2(this.lblLTMSubscribedValue);
            this.SetHeaderRegistrationStyle1(this.lblPTrafficSubscribed);
            this.SetHeaderRegistrationStyle2(this.lblPTrafficSubscribedValue);
            this.SetHeaderRegistrationStyle1(this.lblTrafficSubscribed);
            this.SetHeaderRegistrationStyle2(this.lblTrafficSubscribedValue);
            this.SetHeaderRegistrationStyle1(this.LblTrafficExpires);
            this.SetHeaderRegistrationStyle2(this.lblTrafficExpiresDate);
            this.SetHeaderRegistrationStyle1(this.LblHD100Expires);
            this.SetHeaderRegistrationStyle2(this.lblHD100ExpiresDate);
            this.SetHeaderRegistrationStyle1(this.lblRegisteredUser);
            this.SetHeaderRegistrationStyle2(this.lblDeviceNotConnect);
            this.SetHeaderRegistrationStyle2(this.lblMapStatus);
            // lblHelp is the one label styled by calling DocUtils directly rather than through a
            // wrapper in this class.
            DocUtils.SetStyle11(this.lblHelp);
            // Only separators 1 to 5 get the header separator style. hseparator6 and hseparator7
            // keep their default look.
            this.SetHeaderSeparatorStyle(this.hseparator1);
            this.SetHeaderSeparatorStyle(this.hseparator2);
            this.SetHeaderSeparatorStyle(this.hseparator3);
            this.SetHeaderSeparatorStyle(this.hseparator4);
            this.SetHeaderSeparatorStyle(this.hseparator5);
            // Each cast relies on the button's child being the Gtk.Label created when Build set
            // its Label property. If another widget had replaced that child, the cast would throw
            // InvalidCastException here. BorderWidth 0 removes the container border around the
            // label.
            this.SetButtonTextStyle4((Gtk.Label) this.btnEditRegistration.Child);
            this.btnEditRegistration.BorderWidth = 0;
            this.SetButtonTextStyle4((Gtk.Label) this.btnTraffic.Child);
            this.btnTraffic.BorderWidth = 0;
            this.SetButtonTextStyle4((Gtk.Label) this.btnPTraffic.Child);
            this.btnPTraffic.BorderWidth = 0;
            // Expiry rows start hidden; the traffic and HD100 sections below show them only when a
            // date applies.
            this.hboxTrafficExpires.Visible = false;
            this.vboxHD100Header.Visible = false;
            // The not-connected hint stays hidden unless the unnamed-registration branch below
            // finds no connected device.
            this.lblDeviceNotConnect.Visible = false;
            this.lblDeviceNotConnect.Text = Languages.GetString("DeviceMustBeConnected");
            // The server-down text wraps (see Build) and is limited to a third of the scaled
            // window width. Example: WindowWidthRequest 1000 and WFactor 1.0 give 1000 * 1.0 *
            // 0.33 = 330 pixels.
            this.LabelServerDown.WidthRequest = Convert.ToInt32((double) (((double) DRALARIAScreenConfig.WindowWidthRequest) * DRALARIAScreenConfig.WFactor * 0.33));
            // Keeps the text-style buttons from starting out as default or focused.
            this.ToggleRegistration(false);
            this.ToggleTraffic(false);
            this.TogglePTraffic(false);
            this.ToggleViewSubscriptions(false);
            this.ToggleCloseSubscriptions(false);
            // Build leaves Register's label empty, so its caption and tooltip come only from
            // Languages here.
            this.btnRegister.Label = Languages.GetString("Register");
            this.btnRegister.TooltipText = Languages.GetString("ToolTipRegister");
            this.dockHelpButton.TooltipText = Languages.GetString("ToolTipHelp");
            // Register is disabled while the app reports busy. RefreshStatus applies the same rule
            // on every internet toggle.
            this.btnRegister.Sensitive = !DockLib.Program.IsAppBusy;
            // RefreshStatus comes after the compact scaling above, so on small screens the status
            // image it picks is already the resized copy.
            this.RefreshStatus();
            this.imgDRALARIALogo.Pixbuf = pixDRALARIALogo.Pixbuf;
            this.lblDeviceModel.Text = DockLib.Program.DeviceModel;
            // Model prefixes are replaced with their localized names. "TND " is checked before
            // "RVND ", and only the first match is replaced. The trailing space is part of the
            // match, so a model text without it stays unchanged.
            if (this.lblDeviceModel.Text.Contains("TND "))
            {
                this.lblDeviceModel.Text = this.lblDeviceModel.Text.Replace("TND ", Languages.GetString("LblTND"));
            }
            else if (this.lblDeviceModel.Text.Contains("RVND "))
            {
                this.lblDeviceModel.Text = this.lblDeviceModel.Text.Replace("RVND ", Languages.GetString("LblRVND"));
            }
            // These reads go through CurrentDevice, so it must be non-null here. Otherwise a
            // NullReferenceException ends Initialize before the registration, layout and
            // subscription sections below have run.
            this.lblSoftwareVersionValue.Text = DockLib.Program.CurrentDevice.GetSoftwareVersion();
            this.lblDockVersionValue.Text = DockLib.Program.DockVersion;
            this.lblSerialNumberValue.Text = DockLib.Program.CurrentDevice.SerialNumber;
            // An empty or null paired serial written here hides the paired column near the end of
            // Initialize. For a device that is not a registered HD100, it also keeps the HD100 row
            // from being evaluated at all.
            this.lblPairedSerialNumberValue.Text = DockLib.Program.PairedSerialNumber;
            // The label gets the trimmed name, so the single-space value appears empty at first.
            // The untrimmed value is still compared below.
            this.btnEditRegistration.Label = !string.IsNullOrEmpty(DockLib.Program.RegisteredTo) ? DockLib.Program.RegisteredTo.Trim() : "";
            // The traffic button has two captions, chosen by auto-traffic eligibility. With no
            // UIAccessControl the registration caption is used, and the traffic section later
            // hides the whole traffic row anyway through its no-access-control branch.
            if ((DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsAutoTrafficEligible)
            {
                this.btnTraffic.Label = Languages.GetString("LblTrafficRegisterTitle");
            }
            else
            {
                this.btnTraffic.Label = Languages.GetString("LblTrafficRegistration");
            }
            // The predictive button caption does not depend on state. Whether the button shows is
            // decided in the traffic section below.
            this.btnPTraffic.Label = Languages.GetString("LblPTrafficRegisterTitle");
            this.lblSoftwareVersion.Text = Languages.GetString("SoftwareVersion");
            this.lblDockVersion.Text = Languages.GetString("DockVersion");
            this.lblSerialNumber.Text = Languages.GetString("SerialNumber");
            this.lblPairedSerialNumber.Text = Languages.GetString("LblPairedSerialNumber");
            this.lblRegisteredUser.Text = Languages.GetString("RegisteredUser");
            this.lblHelp.Text = Languages.GetString("LblHelp");
            // Only the caption is set here. The date next to it comes from
            // GetTrafficExpirationDate, and only when activated traffic is not auto-traffic
            // eligible.
            this.LblTrafficExpires.Text = Languages.GetString("LblExpires");
            // HD100 devices show the plain caption. Other devices get an "HD 100 " prefix and a
            // wider label, which is narrower on screens up to 600 pixels tall.
            if (DockLib.Program.IsHD100Device)
            {
                this.LblHD100Expires.Text = Languages.GetString("LblHD100Expires");
                // 0x7a matches the width request Build gives most caption labels, so the plain
                // HD100 caption lines up with the captions above it.
                this.LblHD100Expires.WidthRequest = 0x7a;
            }
            else
            {
                this.LblHD100Expires.Text = "HD 100 " + Languages.GetString("LblHD100Expires");
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
                {
                    this.LblHD100Expires.WidthRequest = 0x91;
                }
                else
                {
                    this.LblHD100Expires.WidthRequest = 0xaf;
                }
            }
            // The renew image is loaded here and again in each renew button handler. Every load is
            // scaled to three quarters on screens up to 720 pixels tall, so all button states have
            // the same size. Integer division truncates: a 101x41 image becomes 75x30.
            Gdk.Pixbuf pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn-renew-active.png", DockLib.Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                int num = (pixbuf.Width * 3) / 4;
                int num2 = (pixbuf.Height * 3) / 4;
                pixbuf = pixbuf.ScaleSimple(num, num2, Gdk.InterpType.Bilinear);
            }
            this.btnRenew.Image = new Gtk.Image(pixbuf);
            // Normal state and no focus keep the image button from drawing a prelight or focus
            // look.
            this.btnRenew.State = Gtk.StateType.Normal;
            this.btnRenew.CanFocus = false;
            // With no UIAccessControl this is false, so Renew is hidden through the middle branch
            // below even outside the RMTRUCKSTOP window.
            bool isRenewVisible = (DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsRenewVisible;
            // The RMTRUCKSTOP window, or an HD100 activation in progress, hides Renew regardless
            // of IsRenewVisible.
            if (DockLib.Program.CurrentWindow.Equals("RMTRUCKSTOP") || DockLib.Program.ActivatingHD100)
            {
                this.btnRenew.Visible = false;
            }
            else if (!isRenewVisible)
            {
                this.btnRenew.Visible = false;
            }
            else
            {
                this.btnRenew.Visible = true;
            }
            // Choosing the registration button. With no UIAccessControl, neither button shows. If
            // registration is required, the user is registered, and the name is set and is not a
            // localized "Not Registered", the edit button replaces Register. In every other case
            // Register shows. The caption label is visible in all branches.
            if (DockLib.Program.UIAccessControl != null)
            {
                if (DockLib.Program.UIAccessControl.IsUserRegistrationRequired && DockLib.Program.IsUserRegistered)
                {
                    if (!string.IsNullOrEmpty(DockLib.Program.RegisteredTo) && !Languages.IsEqualToALanguage("Not Registered", DockLib.Program.RegisteredTo))
                    {
                        this.btnRegister.Visible = false;
                        this.btnEditRegistration.Visible = true;
                        // A single space in RegisteredTo marks a registration that has no user
                        // name yet. It passes the IsNullOrEmpty test above and so lands here. The
                        // edit button then asks the user to set a name and is usable only while
                        // the device is connected. OnBtnRegisterClicked enforces the same rule.
                        if (DockLib.Program.RegisteredTo == " ")
                        {
                            this.btnEditRegistration.Label = Languages.GetString("LblSetUser");
                            this.lblRegisteredUser.Visible = true;
                            if (DockLib.Program.IsDeviceConnected)
                            {
                                this.lblDeviceNotConnect.Visible = false;
                                this.btnEditRegistration.Sensitive = true;
                            }
                            else
                            {
                                this.lblDeviceNotConnect.Visible = true;
                                this.btnEditRegistration.Sensitive = false;
                            }
                        }
                        else
                        {
                            this.lblRegisteredUser.Visible = true;
                        }
                    }
                    else
                    {
                        // Registration is required and the user counts as registered, but the
                        // stored name is empty or a localized not-registered value. Register is
                        // therefore offered again, and the edit button hides.
                        this.btnRegister.Visible = true;
                        this.btnEditRegistration.Visible = false;
                        this.lblRegisteredUser.Visible = true;
                    }
                }
                else
                {
                    // Reached when registration is not required or the user is not registered.
                    // Register shows in either case.
                    this.btnRegister.Visible = true;
                    this.btnEditRegistration.Visible = false;
                    this.lblRegisteredUser.Visible = true;
                }
            }
            else
            {
                this.btnRegister.Visible = false;
                this.btnEditRegistration.Visible = false;
                this.lblRegisteredUser.Visible = true;
            }
            // The whole strip takes the configured window width unchanged, while the column widths
            // below use that width multiplied by WFactor. The columns therefore scale with WFactor
            // and the strip does not.
            this.hboxHeader.WidthRequest = DRALARIAScreenConfig.WindowWidthRequest;
            int num3 = Convert.ToInt32((double) ((DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) * 0.45));
            // Column widths as fractions of the scaled window width. Example with
            // WindowWidthRequest 1000 and WFactor 1.0: the logo column gets 260 and the
            // registration column 390. The registration column gets 560 on screens up to 600
            // pixels tall, and 410 on screens up to 1024 pixels wide. The height test runs first,
            // so a 1024x600 screen gets 560.
            int num4 = Convert.ToInt32((double) ((DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) * 0.26));
            int num5 = Convert.ToInt32((double) ((DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) * 0.39));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                num5 = Convert.ToInt32((double) ((DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) * 0.56));
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 0x400)
            {
                num5 = Convert.ToInt32((double) ((DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) * 0.41));
            }
            // Only the logo and registration columns get width requests. The centre column hbox1
            // was packed with the box default of Expand, so it takes whatever width the two fixed
            // columns leave.
            this.vboxLogo.WidthRequest = num4;
            this.vboxRegistrationInfo.WidthRequest = num5;
            // The server name shows only when a host file is present; otherwise the label is
            // cleared and hidden.
            if (DockLib.Program.IsHostFileAvailable)
            {
                // Example: a ServerName of Test shows as "Test Server". The suffix is fixed text
                // and does not come from a Languages lookup.
                this.lblServerName.Text = DockLib.Program.ServerName + " Server";
                this.lblServerName.Visible = true;
            }
            else
            {
                this.lblServerName.Text = "";
                this.lblServerName.Visible = false;
            }
            // Maps row: hidden when UIAccessControl is missing or map download is disabled. Its
            // yes/no text is still set while the row is hidden, so the subscriptions view shows
            // current values.
            if (DockLib.Program.UIAccessControl != null)
            {
                if (!DockLib.Program.UIAccessControl.IsMapDownloadEnable)
                {
                    this.vboxLifeTimeMaps.Visible = false;
                }
                else
                {
                    this.vboxLifeTimeMaps.Visible = true;
                }
                this.lblLTMSubscribed.Text = Languages.GetString("LTMSubscribed");
                // SMB9 and SMB10 are the two Languages keys used for every activated and
                // not-activated value in this header. The traffic-button test later compares label
                // text against SMB9.
                if (DockLib.Program.UIAccessControl.IsMapDownloadActivated)
                {
                    this.lblLTMSubscribedValue.Text = Languages.GetString("SMB9");
                }
                else
                {
                    this.lblLTMSubscribedValue.Text = Languages.GetString("SMB10");
                }
            }
            else
            {
                this.vboxLifeTimeMaps.Visible = false;
            }
            if (DockLib.Program.UIAccessControl != null)
            {
                // A disabled traffic feature hides both the traffic row and the separator under
                // it. The row's values below are still filled in.
                if (!DockLib.Program.UIAccessControl.IsTrafficEnable)
                {
                    this.vboxTrafficHeader.Visible = false;
                    this.hseparator4.Visible = false;
                }
                else
                {
                    this.vboxTrafficHeader.Visible = true;
                    this.hseparator4.Visible = true;
                }
                this.lblTrafficSubscribed.Text = Languages.GetString("TrafficSubscribed");
                // Reset before the traffic branch. GetTrafficExpirationDate sets the flag again
                // only when traffic is activated and the subscription is not auto-traffic
                // eligible. The subscriptions note below reads this flag.
                TrafficExpired = false;
                if (DockLib.Program.UIAccessControl.IsTrafficActivated)
                {
                    this.lblTrafficSubscribedValue.Text = Languages.GetString("SMB9");
                    // Auto-traffic eligible subscriptions show no expiry date and keep the narrow
                    // value label. Otherwise the expiry row is shown and the value label widened.
                    if ((DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsAutoTrafficEligible)
                    {
                        this.lblTrafficSubscribedValue.WidthRequest = 50;
                    }
                    else
                    {
                        this.hboxTrafficExpires.Visible = true;
                        this.lblTrafficSubscribedValue.WidthRequest = 0x7a;
                        // If the stored date is malformed, the exception from this call ends
                        // Initialize here. The later rows, widths and the collapsed-view snapshot
                        // are then not updated by this run.
                        this.lblTrafficExpiresDate.Text = this.GetTrafficExpirationDate();
                    }
                }
                else
                {
                    // Not activated: the value label goes back to the narrow width, and the expiry
                    // row stays hidden from the reset near the top of Initialize.
                    this.lblTrafficSubscribedValue.WidthRequest = 50;
                    this.lblTrafficSubscribedValue.Text = Languages.GetString("SMB10");
                }
                // The traffic button is hidden for unregistered users, and for activated traffic
                // that UIAccessControl marks as not visible. The "activated" test compares the
                // label text with the localized "SMB9" string set just above, so both must come
                // from the same Languages lookup.
                if (!DockLib.Program.IsUserRegistered || (this.lblTrafficSubscribedValue.Text.Equals(Languages.GetString("SMB9")) && !DockLib.Program.UIAccessControl.IsTrafficVisible))
                {
                    this.btnTraffic.Visible = false;
                }
                else
                {
                    this.btnTraffic.Visible = true;
                }
                // The predictive row's separator, hseparator7, is packed inside
                // vboxPTrafficHeader, so this one flag hides or shows the separator together with
                // the row.
                if (!DockLib.Program.UIAccessControl.IsPredictiveTrafficEnable)
                {
                    this.vboxPTrafficHeader.Visible = false;
                }
                else
                {
                    this.vboxPTrafficHeader.Visible = true;
                }
                this.lblPTrafficSubscribed.Text = Languages.GetString("ToolTipBtnPredictiveTraffic");
                // Once predictive traffic is active its button is hidden; predictive traffic has
                // no expiry row.
                if (DockLib.Program.UIAccessControl.IsPredictiveTrafficActivated)
                {
                    // The activated branch leaves the value label width as Build or an earlier
                    // call left it, while the other branch sets it to 50.
                    this.lblPTrafficSubscribedValue.Text = Languages.GetString("SMB9");
                    this.btnPTraffic.Visible = false;
                }
                else
                {
                    this.lblPTrafficSubscribedValue.WidthRequest = 50;
                    this.lblPTrafficSubscribedValue.Text = Languages.GetString("SMB10");
                    this.btnPTraffic.Visible = true;
                }
            }
            else
            {
                // With no UIAccessControl the maps row is already hidden too, so only the HD100
                // row can make the view-subscriptions box appear.
                this.vboxTrafficHeader.Visible = false;
                this.hseparator4.Visible = false;
                this.vboxPTrafficHeader.Visible = false;
            }
            // Reset before GetHD100ExpirationDate, which sets this flag only when the date falls
            // inside the warning window.
            HD100Expired = false;
            // The HD100 row is evaluated for a registered HD100 device, or for any device with a
            // paired serial number. The paired serial is read from the label filled earlier in
            // this method, so that assignment must come first.
            if ((DockLib.Program.IsHD100Device && DockLib.Program.IsUserRegistered) || !string.IsNullOrEmpty(this.lblPairedSerialNumberValue.Text))
            {
                this.lblHD100ExpiresDate.Text = this.GetHD100ExpirationDate();
                // The label text is parsed back into a date, which relies on the current culture
                // matching the {0:d} format that produced it. When the expiry equals
                // HD100FleetExpirationDate, the HD100 row is hidden.
                DateTime time = Convert.ToDateTime(this.lblHD100ExpiresDate.Text);
                if (time == DockLib.Program.HD100FleetExpirationDate)
                {
                    this.vboxHD100Header.Visible = false;
                }
                else
                {
                    this.vboxHD100Header.Visible = true;
                }
                this.hseparator2.Visible = true;
            }
            else
            {
                this.hseparator2.Visible = true;
            }
            // vbox4 holds the help button and its caption. Initialize hides it on every screen
            // size, after the compact-screen code above has already set the help icon.
            this.vbox4.Visible = false;
            this.lblSubscriptionsTitle.Text = Languages.GetString("LblSubscriptions");
            // The note starts with the not-yet-expired wording. The block further down switches it
            // to the expired wording only when a flag is set.
            this.lblSubscriptionsMessage.Text = Languages.GetString("LblSubscriptionExpire");
            this.btnViewSubscriptions.Label = Languages.GetString("LblViewSubscriptions");
            this.btnCloseSubscriptions.Label = Languages.GetString("TNDDock194");
            this.SetHeaderRegistrationStyle2(this.lblSubscriptionsTitle);
            this.SetHeaderRegistrationStyle2Red(this.lblSubscriptionsMessage);
            this.SetButtonTextStyle4((Gtk.Label) this.btnViewSubscriptions.Child);
            this.btnViewSubscriptions.BorderWidth = 0;
            this.SetButtonTextStyle4((Gtk.Label) this.btnCloseSubscriptions.Child);
            this.btnCloseSubscriptions.BorderWidth = 0;
            this.EditBtnSetOnLeaveStyle();
            this.TrafficBtnSetOnLeaveStyle();
            this.PTrafficBtnSetOnLeaveStyle();
            this.ViewSubscriptionsBtnSetOnLeaveStyle();
            this.CloseSubscriptionsBtnSetOnLeaveStyle();
            // The close button and the title start hidden because the header opens in the
            // collapsed view. The view handler shows both.
            this.btnCloseSubscriptions.Visible = false;
            this.lblSubscriptionsTitle.Visible = false;
            // The subscriptions note appears when the HD100 renew flag is set, or when traffic is
            // both visible and activated. Its text switches to the expired wording if either
            // expired flag is set. Both flags are recomputed earlier in this method, so this block
            // must stay after the traffic and HD100 sections.
            if (DockLib.Program.DisplayHD100RenewIcon || (((DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsTrafficVisible) && DockLib.Program.UIAccessControl.IsTrafficActivated))
            {
                this.lblSubscriptionsMessage.Visible = true;
                if (TrafficExpired || HD100Expired)
                {
                    this.lblSubscriptionsMessage.Text = Languages.GetString("LblSubscriptionExpired");
                }
            }
            else
            {
                this.lblSubscriptionsMessage.Visible = false;
            }
            // Subscription rows start collapsed behind the View Subscriptions button. Their
            // computed visibility is saved into the static fields and then hidden.
            // OnBtnViewSubscriptionsClicked and OnBtnTrafficClicked restore the rows from this
            // snapshot. Because the fields are static, the last Header to run Initialize sets them
            // for every instance. This block must stay after every statement that decides row
            // visibility. If no row would show, the whole view-subscriptions box is hidden
            // instead.
            if (((this.vboxLifeTimeMaps.Visible || this.vboxTrafficHeader.Visible) || this.vboxHD100Header.Visible) || this.vboxPTrafficHeader.Visible)
            {
                this.lblSubscriptionsTitle.Visible = false;
                this.vboxViewSubscriptions.Visible = true;
                LTMVisible = this.vboxLifeTimeMaps.Visible;
                TrafficVisible = this.vboxTrafficHeader.Visible;
                PTrafficVisible = this.vboxPTrafficHeader.Visible;
                HD100Visible = this.vboxHD100Header.Visible;
                this.vboxLifeTimeMaps.Visible = false;
                this.vboxTrafficHeader.Visible = false;
                this.vboxPTrafficHeader.Visible = false;
                this.vboxHD100Header.Visible = false;
                this.hseparator4.Visible = false;
            }
            else
            {
                this.vboxViewSubscriptions.Visible = false;
            }
            // The label was filled from PairedSerialNumber earlier in this method, so an empty or
            // null value hides the column. UpdatePaired applies the same rule later.
            if (string.IsNullOrEmpty(this.lblPairedSerialNumberValue.Text))
            {
                this.vboxPairedSerialNumber.Visible = false;
            }
            else
            {
                this.vboxPairedSerialNumber.Visible = true;
            }
            // When the traffic button and the expiry date share a row, the value label shrinks
            // further. This overrides the widths set above, so it must come after them.
            if (this.btnTraffic.Visible && this.hboxTrafficExpires.Visible)
            {
                this.lblTrafficSubscribedValue.WidthRequest = 0x19;
            }
            // The HD100 activation lock is applied again after everything above, so these three
            // buttons end up insensitive whatever earlier statements did.
            if (DockLib.Program.ActivatingHD100)
            {
                this.btnEditRegistration.Sensitive = false;
                this.btnTraffic.Sensitive = false;
                this.btnPTraffic.Sensitive = false;
            }
            // The map status text is set even while the maps row is hidden, like the other
            // subscription values, so it is current when the view opens.
            if (DockLib.Program.LifeTimeMapsAvailable)
            {
                this.lblMapStatus.Text = Languages.GetString("LblMapUpdateAvailableHeader");
            }
            else
            {
                this.lblMapStatus.Text = Languages.GetString("LblNoMapUpdateAvailableHeader");
            }
            // Set last so it overrides the compact size request made for screens up to 600 pixels
            // tall.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 0x400)
            {
                this.lblLTMSubscribedValue.WidthRequest = 28;
            }
            else
            {
                this.lblLTMSubscribedValue.WidthRequest = 50;
            }
        }

        /// <summary>
        /// Asks the service for a server status; a non-empty reply means the server is down. In
        /// that case UIAccessControl is cleared for the whole app, and the centre status area is
        /// replaced by the server-down text. The reply holds one message per language, separated by
        /// '|'. Languages 1, 2 and 3 take parts 0, 1 and 2; any other language leaves the text
        /// empty. Any exception, including a failed call, is swallowed and treated as "server up".
        /// A reply with too few parts throws after the flag is set, so the panel is shown with
        /// empty text.
        /// </summary>
        public void DisplayServerDownMessage()
        {
            bool flag = false;
            string str = "";
            // The proxy is obtained outside the try. A failure while creating it is therefore not
            // swallowed like a failed call, and it reaches the caller instead.
            CalvoRaServiceOperationContractsClient service = DocUtils.GetServiceProxy();
            try
            {
                string serverStatus = service.GetServerStatus();
                if (!string.IsNullOrEmpty(serverStatus))
                {
                    flag = true;
                    // Clearing UIAccessControl affects the whole application. A later Initialize
                    // then takes its no-access-control branches, hiding the maps, traffic and
                    // predictive rows and both registration buttons. A later UpdateHeader hides
                    // the traffic button and the predictive row.
                    DockLib.Program.UIAccessControl = null;
                    int language = Languages.GetLanguage();
                    // Example: the reply "A|B|C" with language 2 gives "B". With language 4 the
                    // text stays empty, but the panel still shows.
                    string[] strArray = serverStatus.Split(new char[] { '|' });
                    if (language == 1)
                    {
                        str = strArray[0];
                    }
                    else if (language == 2)
                    {
                        str = strArray[1];
                    }
                    else if (language == 3)
                    {
                        str = strArray[2];
                    }
                }
            }
            catch (Exception)
            {
            }
            if (flag)
            {
                // The two branches set vboxServerDown and vboxCenter to opposite values, so
                // exactly one of them is visible after this method.
                this.vboxServerDown.Visible = true;
                this.vboxCenter.Visible = false;
                this.LabelServerDown.Text = str;
            }
            else
            {
                this.vboxCenter.Visible = true;
                this.vboxServerDown.Visible = false;
                this.LabelServerDown.Text = "";
            }
        }

        /// <summary>
        /// Only the status area refreshes on a toggle. The registration and subscription rows wait
        /// for Initialize or UpdateHeader.
        /// </summary>
        private void Program_DockInternetToggled()
        {
            this.RefreshStatus();
        }

        /// <summary>
        /// Maps the two flags to one of four status images: online and connected uses status_04,
        /// neither uses status_01, online only uses status_02, and connected only uses status_03.
        /// The text follows the Online flag alone. The method also applies the busy rule to
        /// Register again.
        /// </summary>
        public void RefreshStatus()
        {
            this.btnRegister.Sensitive = !DockLib.Program.IsAppBusy;
            // The four branches cover every combination of the two flags, so each call sets both
            // the text and one of the four shared status images.
            if (DockLib.Program.Online && DockLib.Program.IsDeviceConnected)
            {
                this.lblInternetStatus.Text = Languages.GetString("LblUserOnline");
                this.imgMainHeader.Pixbuf = status04.Pixbuf;
            }
            else if (!DockLib.Program.Online && !DockLib.Program.IsDeviceConnected)
            {
                this.lblInternetStatus.Text = Languages.GetString("LblUserOffline");
                this.imgMainHeader.Pixbuf = status01.Pixbuf;
            }
            else if (DockLib.Program.Online && !DockLib.Program.IsDeviceConnected)
            {
                this.lblInternetStatus.Text = Languages.GetString("LblUserOnline");
                this.imgMainHeader.Pixbuf = status02.Pixbuf;
            }
            else if (!DockLib.Program.Online && DockLib.Program.IsDeviceConnected)
            {
                this.lblInternetStatus.Text = Languages.GetString("LblUserOffline");
                this.imgMainHeader.Pixbuf = status03.Pixbuf;
            }
        }

        /// <summary>
        /// Acts on vbox10, the box around the Register button, not on the button itself. The box
        /// ends up with visibility val when a device is connected and hidden when none is.
        /// </summary>
        public void EnableBtnRegister(bool val)
        {
            if (DockLib.Program.IsAppBusy)
            {
                this.vbox10.Visible = false;
            }
            else
            {
                this.vbox10.Visible = val;
            }
            if (DockLib.Program.IsDeviceConnected)
            {
                this.vbox10.Visible = val;
            }
            else
            {
                this.vbox10.Visible = false;
            }
        }

        /// <summary>
        /// Restyles only when the sender is a Gtk.Button. The state is forced back to Normal so the
        /// prelight background does not show behind the underline.
        /// </summary>
        protected void OnBtnEditEntered(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.EditBtnSetOnHoverOverStyle();
                button.State = Gtk.StateType.Normal;
            }
        }

        /// <summary>
        /// Only restores the normal look. EditBtnSetOnLeaveStyle itself forces the Normal state.
        /// </summary>
        protected void OnBtnEditLeft(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.EditBtnSetOnLeaveStyle();
            }
        }

        /// <summary>
        /// Hover look for a link-style button. The label pattern gets one '_' per character, which
        /// underlines the whole text; a 7-character label gets 7 underscores. The pattern is built
        /// from the current Label, so it follows any label change made before hovering. The
        /// foreground colour is set after the text style, so it is the last foreground applied.
        /// </summary>
        protected void EditBtnSetOnHoverOverStyle()
        {
            Gtk.Label child = (Gtk.Label) this.btnEditRegistration.Child;
            string str = new string('_', this.btnEditRegistration.Label.Length);
            child.Pattern = str;
            this.SetButtonTextStyle4(child);
            // The colour is applied to the Normal state because the handlers on these buttons
            // force them back to Normal, so that is the state whose colour shows while hovering.
            Gdk.Color col = new Gdk.Color(0xff, 0x1d, 0x1a);
            child.ModifyFg(Gtk.StateType.Normal, col);
            this.btnEditRegistration.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Clears the underline and applies the base text style again. Initialize calls each
        /// leave-style method once so every button starts without the hover look.
        /// </summary>
        protected void EditBtnSetOnLeaveStyle()
        {
            this.btnEditRegistration.State = Gtk.StateType.Normal;
            Gtk.Label child = (Gtk.Label) this.btnEditRegistration.Child;
            child.Pattern = "";
            this.SetButtonTextStyle4(child);
        }

        /// <summary>
        /// Same hover steps as the edit button, for btnTraffic. The underline is as long as the
        /// caption chosen in Initialize, so a 12-character caption gets 12 underscores.
        /// </summary>
        protected void TrafficBtnSetOnHoverOverStyle()
        {
            Gtk.Label child = (Gtk.Label) this.btnTraffic.Child;
            string str = new string('_', this.btnTraffic.Label.Length);
            child.Pattern = str;
            this.SetButtonTextStyle4(child);
            Gdk.Color col = new Gdk.Color(0xff, 0x1d, 0x1a);
            child.ModifyFg(Gtk.StateType.Normal, col);
            this.btnTraffic.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Leave steps for btnTraffic. Besides its Left handler, OnBtnTrafficClicked and Initialize
        /// call it.
        /// </summary>
        protected void TrafficBtnSetOnLeaveStyle()
        {
            this.btnTraffic.State = Gtk.StateType.Normal;
            Gtk.Label child = (Gtk.Label) this.btnTraffic.Child;
            child.Pattern = "";
            this.SetButtonTextStyle4(child);
        }

        /// <summary>
        /// Hover steps for btnPTraffic, built from its fixed predictive-traffic caption.
        /// </summary>
        protected void PTrafficBtnSetOnHoverOverStyle()
        {
            Gtk.Label child = (Gtk.Label) this.btnPTraffic.Child;
            string str = new string('_', this.btnPTraffic.Label.Length);
            child.Pattern = str;
            this.SetButtonTextStyle4(child);
            Gdk.Color col = new Gdk.Color(0xff, 0x1d, 0x1a);
            child.ModifyFg(Gtk.StateType.Normal, col);
            this.btnPTraffic.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Leave steps for btnPTraffic, called by its Left handler and once by Initialize.
        /// </summary>
        protected void PTrafficBtnSetOnLeaveStyle()
        {
            this.btnPTraffic.State = Gtk.StateType.Normal;
            Gtk.Label child = (Gtk.Label) this.btnPTraffic.Child;
            child.Pattern = "";
            this.SetButtonTextStyle4(child);
        }

        /// <summary>
        /// The view and close buttons use the same pair of styles, and only their Entered handlers
        /// apply the hover look.
        /// </summary>
        protected void ViewSubscriptionsBtnSetOnLeaveStyle()
        {
            this.btnViewSubscriptions.State = Gtk.StateType.Normal;
            Gtk.Label child = (Gtk.Label) this.btnViewSubscriptions.Child;
            child.Pattern = "";
            this.SetButtonTextStyle4(child);
        }

        /// <summary>
        /// Hover steps for the view-subscriptions button. Its underline follows the localized
        /// caption set in Initialize.
        /// </summary>
        protected void ViewSubscriptionsBtnSetOnHoverOverStyle()
        {
            Gtk.Label child = (Gtk.Label) this.btnViewSubscriptions.Child;
            string str = new string('_', this.btnViewSubscriptions.Label.Length);
            child.Pattern = str;
            this.SetButtonTextStyle4(child);
            Gdk.Color col = new Gdk.Color(0xff, 0x1d, 0x1a);
            child.ModifyFg(Gtk.StateType.Normal, col);
            this.btnViewSubscriptions.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Leave steps for the close button. Initialize also applies them once while the button is
        /// still hidden.
        /// </summary>
        protected void CloseSubscriptionsBtnSetOnLeaveStyle()
        {
            this.btnCloseSubscriptions.State = Gtk.StateType.Normal;
            Gtk.Label child = (Gtk.Label) this.btnCloseSubscriptions.Child;
            child.Pattern = "";
            this.SetButtonTextStyle4(child);
        }

        /// <summary>
        /// Hover steps for the close button, whose caption comes from a Languages key set in
        /// Initialize.
        /// </summary>
        protected void CloseSubscriptionsBtnSetOnHoverOverStyle()
        {
            Gtk.Label child = (Gtk.Label) this.btnCloseSubscriptions.Child;
            string str = new string('_', this.btnCloseSubscriptions.Label.Length);
            child.Pattern = str;
            this.SetButtonTextStyle4(child);
            Gdk.Color col = new Gdk.Color(0xff, 0x1d, 0x1a);
            child.ModifyFg(Gtk.StateType.Normal, col);
            this.btnCloseSubscriptions.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Each style wrapper below forwards its widget unchanged to the DocUtils method of the
        /// same name, so the look of each style is defined in DocUtils.
        /// </summary>
        protected void SetHeaderTitleStyle(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderTitleStyle(lbl);
        }

        protected void SetHeaderTitleStyleRed(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderTitleStyleRed(lbl);
        }

        protected void SetHeaderRegistrationStyle1(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderRegistrationStyle1(lbl);
        }

        protected void SetHeaderRegistrationStyle2(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderRegistrationStyle2(lbl);
        }

        protected void SetHeaderRegistrationStyle2Red(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderRegistrationStyle2Red(lbl);
        }

        protected void SetHeaderRegistrationStyle4(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetHeaderRegistrationStyle4(lbl);
        }

        protected void SetHeaderSeparatorStyle(Gtk.HSeparator sep)
        {
            DockLib.DocUtils.SetHeaderSeparatorStyle(sep);
        }

        protected void SetButtonTextStyle4(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetButtonTextStyle4(lbl);
        }

        protected void SetLabelStyleBoldRed(Gtk.Label lbl)
        {
            DockLib.DocUtils.SetLabelStyleBoldRed(lbl);
        }

        /// <summary>
        /// Gives the status label and the model label the same width so they stay aligned.
        /// </summary>
        public int LabelInternetStatusWidth
        {
            set
            {
                this.lblInternetStatus.WidthRequest = this.lblDeviceModel.WidthRequest = value;
            }
        }

        /// <summary>
        /// Sets the same height request on both centre labels, which Build starts at 30.
        /// </summary>
        public int LabelInternetStatusHeight
        {
            set
            {
                this.lblInternetStatus.HeightRequest = this.lblDeviceModel.HeightRequest = value;
            }
        }

        /// <summary>
        /// Refreshes versions, serials, the registered name and subscription values without
        /// touching layout sizes or the collapsed-view snapshot. Unlike Initialize, it does not
        /// recompute the HD100 row or the subscriptions note.
        /// </summary>
        public void UpdateHeader()
        {
            // Like Initialize, this needs a non-null CurrentDevice.
            this.lblSoftwareVersionValue.Text = DockLib.Program.CurrentDevice.GetSoftwareVersion();
            this.lblDockVersionValue.Text = DockLib.Program.DockVersion;
            this.lblSerialNumberValue.Text = DockLib.Program.CurrentDevice.SerialNumber;
            // Not trimmed here, unlike in Initialize, so a single-space name is shown as a space.
            this.btnEditRegistration.Label = DockLib.Program.RegisteredTo;
            // With no UIAccessControl, the maps and traffic value labels keep whatever text they
            // had before this call.
            if (DockLib.Program.UIAccessControl != null)
            {
                if (DockLib.Program.UIAccessControl.IsMapDownloadActivated)
                {
                    this.lblLTMSubscribedValue.Text = Languages.GetString("SMB9");
                }
                else
                {
                    this.lblLTMSubscribedValue.Text = Languages.GetString("SMB10");
                }
            }
            if (DockLib.Program.UIAccessControl != null)
            {
                if (DockLib.Program.UIAccessControl.IsTrafficActivated)
                {
                    this.lblTrafficSubscribedValue.Text = Languages.GetString("SMB9");
                    if ((DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsAutoTrafficEligible)
                    {
                        this.lblTrafficSubscribedValue.WidthRequest = 50;
                    }
                    else
                    {
                        this.lblTrafficSubscribedValue.WidthRequest = 0x7a;
                        // The expiry row sits inside the traffic row box, so it shows only when
                        // that box is visible too. In the collapsed view, that happens once the
                        // view is opened.
                        this.hboxTrafficExpires.Visible = true;
                        this.lblTrafficExpiresDate.Text = this.GetTrafficExpirationDate();
                    }
                }
                else
                {
                    // Unlike Initialize, a non-activated traffic state also hides the expiry row
                    // here, so a row shown for an earlier activation does not linger.
                    this.hboxTrafficExpires.Visible = false;
                    this.lblTrafficSubscribedValue.WidthRequest = 50;
                    this.lblTrafficSubscribedValue.Text = Languages.GetString("SMB10");
                }
            }
            // With no UIAccessControl, the traffic button and the predictive traffic row are
            // hidden. Otherwise the traffic-button test reads it only for a registered user whose
            // traffic shows as activated.
            if (!DockLib.Program.IsUserRegistered || (DockLib.Program.UIAccessControl == null) || (this.lblTrafficSubscribedValue.Text.Equals(Languages.GetString("SMB9")) && !DockLib.Program.UIAccessControl.IsTrafficVisible))
            {
                this.btnTraffic.Visible = false;
            }
            else
            {
                this.btnTraffic.Visible = true;
            }
            // This writes the predictive row's own visibility directly. The snapshot used by the
            // subscriptions view is not changed.
            if ((DockLib.Program.UIAccessControl == null) || !DockLib.Program.UIAccessControl.IsPredictiveTrafficEnable)
            {
                this.vboxPTrafficHeader.Visible = false;
            }
            else
            {
                this.vboxPTrafficHeader.Visible = true;
            }
            this.lblPTrafficSubscribed.Text = Languages.GetString("ToolTipBtnPredictiveTraffic");
            if ((DockLib.Program.UIAccessControl != null) && DockLib.Program.UIAccessControl.IsPredictiveTrafficActivated)
            {
                this.lblPTrafficSubscribedValue.Text = Languages.GetString("SMB9");
                this.btnPTraffic.Visible = false;
            }
            else
            {
                this.lblPTrafficSubscribedValue.WidthRequest = 50;
                this.lblPTrafficSubscribedValue.Text = Languages.GetString("SMB10");
                this.btnPTraffic.Visible = true;
            }
            // The HD100 row is not evaluated again here, even if the paired serial changes. Only
            // Initialize does that.
            this.lblPairedSerialNumberValue.Text = DockLib.Program.PairedSerialNumber;
            if (string.IsNullOrEmpty(this.lblPairedSerialNumberValue.Text))
            {
                this.vboxPairedSerialNumber.Visible = false;
            }
            else
            {
                this.vboxPairedSerialNumber.Visible = true;
            }
            if (this.btnTraffic.Visible && this.hboxTrafficExpires.Visible)
            {
                // Same override as in Initialize; it must come after the width assignments above.
                this.lblTrafficSubscribedValue.WidthRequest = 0x19;
            }
            // Map status follows LifeTimeMapsAvailable on every call, as in Initialize.
            if (DockLib.Program.LifeTimeMapsAvailable)
            {
                this.lblMapStatus.Text = Languages.GetString("LblMapUpdateAvailableHeader");
            }
            else
            {
                this.lblMapStatus.Text = Languages.GetString("LblNoMapUpdateAvailableHeader");
            }
        }

        /// <summary>
        /// Returns the traffic expiry as a short date in the current culture, and records in
        /// TrafficExpired whether that date has been reached.
        /// </summary>
        private string GetTrafficExpirationDate()
        {
            // The per-device SQLite setting wins, and the controller is asked only when that
            // setting is null or empty. If both sources are empty, the empty or null value still
            // goes on to Substring below, which then throws.
            string sQLLiteSettingValue = DocUtils.GetSQLLiteSettingValue(DockLib.Program.CurrentDevice, "TrafficExpiration");
            if (string.IsNullOrEmpty(sQLLiteSettingValue))
            {
                sQLLiteSettingValue = MainController.Instance.GetTrafficExpirationDate();
            }
            // The stored value is read by position, with no separators: characters 0-1 are the
            // month, 2-3 the day and 4-7 the year. A value shorter than eight characters makes
            // Substring throw, and a non-numeric part makes Convert.ToInt32 throw. Nothing in this
            // method catches either exception, so it reaches the caller (Initialize or
            // UpdateHeader).
            int month = Convert.ToInt32(sQLLiteSettingValue.Substring(0, 2));
            int day = Convert.ToInt32(sQLLiteSettingValue.Substring(2, 2));
            int year = Convert.ToInt32(sQLLiteSettingValue.Substring(4, 4));
            // Example: "03152025" gives month 3, day 15 and year 2025. The DateTime constructor
            // throws ArgumentOutOfRangeException when the numbers do not form a real date, such as
            // month 13 or day 31 in April.
            DateTime time = new DateTime(year, month, day);
            // {0:d} is the short-date pattern of the current culture, so the returned text depends
            // on the locale. Initialize parses the HD100 text back with Convert.ToDateTime, which
            // also uses the current culture, so formatting and parsing must run under the same
            // culture.
            sQLLiteSettingValue = string.Format("{0:d}", time);
            // Whole days from today to the expiry date. An expiry of today gives 0 and already
            // counts as expired here. The HD100 rule below treats only a negative count as
            // expired, so traffic expires one day earlier than HD100.
            int num4 = (time - DateTime.Today).Days;
            if (num4 <= 0)
            {
                TrafficExpired = true;
                return sQLLiteSettingValue;
            }
            TrafficExpired = false;
            return sQLLiteSettingValue;
        }

        /// <summary>
        /// Reads the HD100 expiry and returns it as a short date. As side effects it sets the
        /// expiry row, the date's colour, DisplayHD100RenewIcon and HD100Expired.
        /// </summary>
        private string GetHD100ExpirationDate()
        {
            // This flag is cleared first so it reflects only this evaluation. Initialize reads it
            // right after this method returns, when it decides whether to show the subscriptions
            // note.
            DockLib.Program.DisplayHD100RenewIcon = false;
            string hD100ExpirationDate = MainController.Instance.GetHD100ExpirationDate();
            string sQLLiteSettingValue = DocUtils.GetSQLLiteSettingValue(DockLib.Program.CurrentDevice, "HD100Expiration");
            // The controller is queried on every call, but its value is used only when the SQLite
            // setting is empty. If both are empty, Substring below throws.
            if (string.IsNullOrEmpty(sQLLiteSettingValue) && !string.IsNullOrEmpty(hD100ExpirationDate))
            {
                sQLLiteSettingValue = hD100ExpirationDate;
            }
            // Uses the same month, day and year positions as the traffic date, with the same
            // exceptions for short, non-numeric or impossible values. Example: "01010001" gives
            // January 1 of year 1, which takes the no-expiry branch below.
            int month = Convert.ToInt32(sQLLiteSettingValue.Substring(0, 2));
            int day = Convert.ToInt32(sQLLiteSettingValue.Substring(2, 2));
            int year = Convert.ToInt32(sQLLiteSettingValue.Substring(4, 4));
            DateTime time = new DateTime(year, month, day);
            sQLLiteSettingValue = string.Format("{0:d}", time);
            // Year 1 means "no expiry date". The expiry row is hidden, and neither the warning
            // colour nor the renew flag is set. The formatted year-1 date is still returned, and
            // Initialize writes it into the label and parses it again.
            if (year == 1)
            {
                this.hboxHD100Expires.Visible = false;
                return sQLLiteSettingValue;
            }
            // This shows only the inner row. Initialize decides whether its parent vboxHD100Header
            // shows.
            this.hboxHD100Expires.Visible = true;
            // Example: with HD100ExpirationWarning at 30 and the expiry 10 days away, the count is
            // 10. The date turns red and the renew icon is flagged, but HD100Expired stays false
            // until the count drops below zero, which is the day after the expiry date.
            int num4 = (time - DateTime.Today).Days;
            if (num4 <= DockLib.Program.HD100ExpirationWarning)
            {
                this.SetHeaderRegistrationStyle2Red(this.lblHD100ExpiresDate);
                DockLib.Program.DisplayHD100RenewIcon = true;
                if (num4 < 0)
                {
                    HD100Expired = true;
                }
                else
                {
                    HD100Expired = false;
                }
            }
            else
            {
                // The normal style is applied again so that a label turned red by an earlier call
                // goes back to normal once the date leaves the warning window.
                this.SetHeaderRegistrationStyle2(this.lblHD100ExpiresDate);
            }
            return sQLLiteSettingValue;
        }

        /// <summary>
        /// Shows the paired serial column only when PairedSerialNumber is non-empty, the same rule
        /// Initialize and UpdateHeader apply.
        /// </summary>
        public void UpdatePaired()
        {
            this.lblPairedSerialNumberValue.Text = DockLib.Program.PairedSerialNumber;
            if (string.IsNullOrEmpty(this.lblPairedSerialNumberValue.Text))
            {
                this.vboxPairedSerialNumber.Visible = false;
            }
            else
            {
                this.vboxPairedSerialNumber.Visible = true;
            }
        }

        /// <summary>
        /// Shared by btnRegister and btnEditRegistration, and does nothing when handleRegisterClick
        /// has no subscriber. Requires Online. A registration with no user name (a single space)
        /// also requires a connected device, matching the rule in Initialize.
        /// </summary>
        protected void OnBtnRegisterClicked(object sender, EventArgs e)
        {
            // The state is forced to Normal before any check, so the edit button drops its pressed
            // look even when a message box opens instead.
            this.btnEditRegistration.State = Gtk.StateType.Normal;
            if (this.handleRegisterClick != null)
            {
                if (DockLib.Program.Online)
                {
                    if ((DockLib.Program.RegisteredTo == " ") && !DockLib.Program.IsDeviceConnected)
                    {
                        // MessageBox.Show opens the Windows Forms modal box and blocks this
                        // handler until the user closes it.
                        MessageBox.Show(Languages.GetString("DeviceMustBeConnected"));
                    }
                    else
                    {
                        this.handleRegisterClick(sender, e);
                    }
                }
                else
                {
                    MessageBox.Show(Languages.GetString("InternetIsRequired"));
                }
            }
        }

        /// <summary>
        /// Example: a Language of en gives a quoted path ending in helpen.htm, and a CurrentWindow
        /// of SETTINGS gives the anchor #SETTINGS.
        /// </summary>
        protected void OnDockHelpButtonClicked(object sender, EventArgs e)
        {
            // Opens the local help page help<Language>.htm from the application directory. The
            // path is wrapped in double quotes so a directory containing spaces stays a single
            // argument.
            this.OpenBrowser("\"" + AppDomain.CurrentDomain.BaseDirectory + "help" + DockLib.Program.Language + ".htm\"", "#" + DockLib.Program.CurrentWindow);
        }

        /// <summary>
        /// On Windows the shell opens the page with its default handler. Elsewhere the page is
        /// passed to the "open" command without the shell. Failures are logged, and true is
        /// returned on every path, so the result cannot signal failure.
        /// </summary>
        protected bool OpenBrowser(string url, string anchor)
        {
            string defaultBrowser = string.Empty;
            try
            {
                if (DockLib.Program.IsWindows)
                {
                    Process.Start(url);
                    return true;
                }
                Process.Start(new ProcessStartInfo("open", "-a '/Applications/Safari.app' -n") { UseShellExecute = false, Arguments = url });
            }
            catch (Exception exception)
            {
                DALDENORLogger.Log(DocUtils.LogPosition.OnDockHelpButtonClicked, exception.Message != null ? exception.Message : "browser opening failed.", DALDENORLogType.Error);
            }
            return true;
        }

        /// <summary>
        /// Reads the default value of the HTTP\shell\open\command key under HKEY_CLASSES_ROOT,
        /// lowercases it and removes double quotes. If the text then does not end in exe, it is cut
        /// just after its last ".exe". Example: "C:\Apps\Browser.exe" -url "%1" becomes
        /// c:\apps\browser.exe -url %1 and then c:\apps\browser.exe. Any exception is logged twice
        /// and turns the result into null. This includes a missing key, whose null makes GetValue
        /// throw.
        /// </summary>
        private static string GetDefaultBrowser()
        {
            string str = string.Empty;
            RegistryKey key = null;
            try
            {
                key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                str = key.GetValue(null).ToString().ToLower().Replace("\"", "");
                if (!str.EndsWith("exe"))
                {
                    str = str.Substring(0, str.LastIndexOf(".exe") + 4);
                }
            }
            catch (Exception exception)
            {
                DockLib.Program.Log.Error("GetDefaultBrowser: Exception occurred: " + exception.Message + " Source: " + exception.Source + " Inner Exception: " + exception.InnerException + " " + DALDENORDockException.GetFullDescription(exception));
                DALDENORLogger.Log(DocUtils.LogPosition.OnDockHelpButtonClicked, exception != null ? exception.Message : "Default browser is none.", DALDENORLogType.Error);
                str = null;
            }
            finally
            {
                // The key is opened read-only and is closed in finally on both paths. It is still
                // null here when OpenSubKey found no key.
                if (key != null)
                {
                    key.Close();
                }
            }
            return str;
        }

        protected void OnDockHelpButtonEntered(object sender, EventArgs e)
        {
            // Every pointer event on the help button forces Normal state, so the icon never shows
            // a prelight or pressed background.
            this.dockHelpButton.State = Gtk.StateType.Normal;
        }

        protected void OnDockHelpButtonLeft(object sender, EventArgs e)
        {
            this.dockHelpButton.State = Gtk.StateType.Normal;
        }

        protected void OnDockHelpButtonPressed(object sender, EventArgs e)
        {
            this.dockHelpButton.State = Gtk.StateType.Normal;
        }

        protected void OnDockHelpButtonReleased(object sender, EventArgs e)
        {
            this.dockHelpButton.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Press and release on the edit button both force Normal. Together with the Entered
        /// handler, this keeps the GTK active and prelight backgrounds from showing on the
        /// link-style button.
        /// </summary>
        protected void OnBtnEditRegistrationPressed(object sender, EventArgs e)
        {
            this.btnEditRegistration.State = Gtk.StateType.Normal;
        }

        protected void OnBtnEditRegistrationReleased(object sender, EventArgs e)
        {
            this.btnEditRegistration.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// These public setters let other code change the traffic buttons directly. Visibility
        /// written here lasts until Initialize or UpdateHeader computes it again. Sensitivity is
        /// overwritten by SetRegistrationButtonState, and by Initialize during an HD100 activation.
        /// </summary>
        public void SetTrafficButtonSensitive(bool value)
        {
            this.btnTraffic.Sensitive = value;
        }

        public void SetTrafficButtonVisible(bool value)
        {
            this.btnTraffic.Visible = value;
        }

        public void SetPTrafficButtonSensitive(bool value)
        {
            this.btnPTraffic.Sensitive = value;
        }

        public void SetPTrafficButtonVisible(bool value)
        {
            this.btnPTraffic.Visible = value;
        }

        /// <summary>
        /// Press and release on btnTraffic only force Normal. OnBtnTrafficClicked handles the click
        /// itself.
        /// </summary>
        protected void OnBtnTrafficReleased(object sender, EventArgs e)
        {
            this.btnTraffic.State = Gtk.StateType.Normal;
        }

        protected void OnBtnTrafficPressed(object sender, EventArgs e)
        {
            this.btnTraffic.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Because of the sender test, the leave style is applied only when the event comes from a
        /// Gtk.Button, which for this handler is btnTraffic.
        /// </summary>
        protected void OnBtnTrafficLeft(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.TrafficBtnSetOnLeaveStyle();
            }
        }

        /// <summary>
        /// Hover style first, then Normal state on the sending button, the same order as the edit
        /// button's Entered handler.
        /// </summary>
        protected void OnBtnTrafficEntered(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.TrafficBtnSetOnHoverOverStyle();
                button.State = Gtk.StateType.Normal;
            }
        }

        /// <summary>
        /// Resets traffic through MainClass, then expands the subscriptions view the same way
        /// OnBtnViewSubscriptionsClicked does, restoring rows from the snapshot taken in
        /// Initialize. The leave style is applied again because the pointer is still over the
        /// button that received the hover underline.
        /// </summary>
        protected void OnBtnTrafficClicked(object sender, EventArgs e)
        {
            // ResetTraffic runs before any widget changes, so if it throws, the header stays in
            // the collapsed view.
            MainClass.ResetTraffic(false);
            this.hboxVersions.Visible = false;
            this.hseparator1.Visible = false;
            this.hboxSerialNumbers.Visible = false;
            this.hseparator2.Visible = false;
            this.hboxRegistration.Visible = false;
            this.hboxViewSubscriptions.Visible = false;
            this.hseparator6.Visible = false;
            this.lblSubscriptionsTitle.Visible = true;
            this.btnCloseSubscriptions.Visible = true;
            if (LTMVisible)
            {
                this.vboxLifeTimeMaps.Visible = true;
            }
            if (TrafficVisible)
            {
                this.vboxTrafficHeader.Visible = true;
                this.hseparator4.Visible = true;
                this.TrafficBtnSetOnLeaveStyle();
            }
            if (HD100Visible)
            {
                this.vboxHD100Header.Visible = true;
            }
            if (PTrafficVisible)
            {
                this.vboxPTrafficHeader.Visible = true;
            }
        }

        protected void OnBtnRenewClicked(object sender, EventArgs e)
        {
            // The window is checked before DoRMTruckStopRenewal, so the decision uses the window
            // that was current at the click. From the settings window the secondary click
            // selection is cleared after the renewal. RenewHD100 is cleared in every case.
            bool flag = false;
            if (DockLib.Program.CurrentWindow.Equals("SETTINGS"))
            {
                flag = true;
            }
            MainClass.DoRMTruckStopRenewal();
            DockLib.Program.RenewHD100 = false;
            if (flag)
            {
                DockLib.Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.NONE_CLICKED;
            }
        }

        protected void OnBtnRenewReleased(object sender, EventArgs e)
        {
            // Each renew state reloads its image and scales it exactly as Initialize does, so the
            // button keeps one size across hover, press, release and leave.
            Gdk.Pixbuf pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn-renew-active.png", DockLib.Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                int num = (pixbuf.Width * 3) / 4;
                int num2 = (pixbuf.Height * 3) / 4;
                pixbuf = pixbuf.ScaleSimple(num, num2, Gdk.InterpType.Bilinear);
            }
            this.btnRenew.Image = new Gtk.Image(pixbuf);
            this.btnRenew.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Pressed shows the down image, Entered the hover image, and Left and Released the active
        /// image, each scaled the same way.
        /// </summary>
        protected void OnBtnRenewPressed(object sender, EventArgs e)
        {
            Gdk.Pixbuf pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn-renew-down.png", DockLib.Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                int num = (pixbuf.Width * 3) / 4;
                int num2 = (pixbuf.Height * 3) / 4;
                pixbuf = pixbuf.ScaleSimple(num, num2, Gdk.InterpType.Bilinear);
            }
            this.btnRenew.Image = new Gtk.Image(pixbuf);
            this.btnRenew.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Leaving restores the active image, so a press that ends outside the button does not
        /// leave the down image showing.
        /// </summary>
        protected void OnBtnRenewLeft(object sender, EventArgs e)
        {
            Gdk.Pixbuf pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn-renew-active.png", DockLib.Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                int num = (pixbuf.Width * 3) / 4;
                int num2 = (pixbuf.Height * 3) / 4;
                pixbuf = pixbuf.ScaleSimple(num, num2, Gdk.InterpType.Bilinear);
            }
            this.btnRenew.Image = new Gtk.Image(pixbuf);
            this.btnRenew.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Entered shows the hover image, and the Normal state keeps GTK from adding its own
        /// prelight background over it.
        /// </summary>
        protected void OnBtnRenewEntered(object sender, EventArgs e)
        {
            Gdk.Pixbuf pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("btn-renew-hover.png", DockLib.Program.LaunchAppType));
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                int num = (pixbuf.Width * 3) / 4;
                int num2 = (pixbuf.Height * 3) / 4;
                pixbuf = pixbuf.ScaleSimple(num, num2, Gdk.InterpType.Bilinear);
            }
            this.btnRenew.Image = new Gtk.Image(pixbuf);
            this.btnRenew.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Closes the subscriptions view: restores the info rows and hides every subscription row.
        /// The static snapshot is left unchanged, so reopening shows the same rows.
        /// </summary>
        protected void OnBtnCloseSubscriptionsClicked(object sender, EventArgs e)
        {
            this.hboxVersions.Visible = true;
            this.hseparator1.Visible = true;
            this.hboxSerialNumbers.Visible = true;
            this.hseparator2.Visible = true;
            this.hboxRegistration.Visible = true;
            this.hboxViewSubscriptions.Visible = true;
            this.hseparator6.Visible = true;
            this.lblSubscriptionsTitle.Visible = false;
            this.btnCloseSubscriptions.Visible = false;
            this.vboxLifeTimeMaps.Visible = false;
            this.vboxTrafficHeader.Visible = false;
            this.vboxPTrafficHeader.Visible = false;
            this.vboxHD100Header.Visible = false;
            this.hseparator4.Visible = false;
        }

        /// <summary>
        /// Same hover-then-Normal order as the other link-style buttons.
        /// </summary>
        protected void OnBtnCloseSubscriptionsEntered(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.CloseSubscriptionsBtnSetOnHoverOverStyle();
                button.State = Gtk.StateType.Normal;
            }
        }

        /// <summary>
        /// Restores the plain look when the pointer leaves the close button.
        /// </summary>
        protected void OnBtnCloseSubscriptionsLeft(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.CloseSubscriptionsBtnSetOnLeaveStyle();
            }
        }

        /// <summary>
        /// Press and release only force Normal. OnBtnCloseSubscriptionsClicked handles the click.
        /// </summary>
        protected void OnBtnCloseSubscriptionsReleased(object sender, EventArgs e)
        {
            this.btnCloseSubscriptions.State = Gtk.StateType.Normal;
        }

        protected void OnBtnCloseSubscriptionsPressed(object sender, EventArgs e)
        {
            this.btnCloseSubscriptions.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Shows the subscriptions view in place of the version, serial and registration rows,
        /// limited to the rows whose visibility was saved in Initialize.
        /// </summary>
        protected void OnBtnViewSubscriptionsClicked(object sender, EventArgs e)
        {
            this.hboxVersions.Visible = false;
            this.hseparator1.Visible = false;
            this.hboxSerialNumbers.Visible = false;
            this.hseparator2.Visible = false;
            this.hboxRegistration.Visible = false;
            this.hboxViewSubscriptions.Visible = false;
            this.hseparator6.Visible = false;
            this.lblSubscriptionsTitle.Visible = true;
            this.btnCloseSubscriptions.Visible = true;
            // Rows outside the snapshot keep their current visibility. After Initialize they are
            // all hidden, so only the rows saved as visible appear.
            if (LTMVisible)
            {
                this.vboxLifeTimeMaps.Visible = true;
            }
            if (TrafficVisible)
            {
                this.vboxTrafficHeader.Visible = true;
                this.hseparator4.Visible = true;
            }
            if (PTrafficVisible)
            {
                this.vboxPTrafficHeader.Visible = true;
            }
            if (HD100Visible)
            {
                this.vboxHD100Header.Visible = true;
            }
        }

        /// <summary>
        /// Hover style for the view button, then Normal on the sender.
        /// </summary>
        protected void OnBtnViewSubscriptionsEntered(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.ViewSubscriptionsBtnSetOnHoverOverStyle();
                button.State = Gtk.StateType.Normal;
            }
        }

        protected void OnBtnViewSubscriptionsLeft(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.ViewSubscriptionsBtnSetOnLeaveStyle();
            }
        }

        /// <summary>
        /// Press and release only force Normal on the view button.
        /// </summary>
        protected void OnBtnViewSubscriptionsReleased(object sender, EventArgs e)
        {
            this.btnViewSubscriptions.State = Gtk.StateType.Normal;
        }

        protected void OnBtnViewSubscriptionsPressed(object sender, EventArgs e)
        {
            this.btnViewSubscriptions.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// The reset happens in MainClass and the header itself does not change here. The
        /// predictive button stays visible until UpdateHeader or Initialize sees predictive traffic
        /// activated.
        /// </summary>
        protected void OnBtnPTrafficClicked(object sender, EventArgs e)
        {
            MainClass.ResetPredictiveTraffic();
        }

        /// <summary>
        /// Hover style for btnPTraffic, then Normal on the sender.
        /// </summary>
        protected void OnBtnPTrafficEntered(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.PTrafficBtnSetOnHoverOverStyle();
                button.State = Gtk.StateType.Normal;
            }
        }

        /// <summary>
        /// Press and release on btnPTraffic only force Normal.
        /// </summary>
        protected void OnBtnPTrafficPressed(object sender, EventArgs e)
        {
            this.btnPTraffic.State = Gtk.StateType.Normal;
        }

        protected void OnBtnPTrafficLeft(object sender, EventArgs e)
        {
            Gtk.Button button = sender as Gtk.Button;
            if (button != null)
            {
                this.PTrafficBtnSetOnLeaveStyle();
            }
        }

        protected void OnBtnPTrafficReleased(object sender, EventArgs e)
        {
            this.btnPTraffic.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Builds the widget tree; Position sets each child's slot within its box. In
        /// vboxRegistrationInfo the rows run: versions, serial numbers, view subscriptions, maps,
        /// traffic, predictive traffic, HD100, close button. The registration row is packed from
        /// the end so it stays at the bottom.
        /// </summary>
        protected virtual void Build()
        {
            // The Stetic runtime helpers are set up for this Bin before any child widget is
            // created or added.
            Stetic.Gui.Initialize(this);
            Stetic.BinContainer.Attach(this);
            this.Name = "PriteVik.Header";
            this.hboxHeader = new Gtk.HBox();
            this.hboxHeader.Name = "hboxHeader";
            this.hboxHeader.Spacing = 3;
            this.alignment12 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment12.Name = "alignment12";
            this.vboxLogo = new Gtk.VBox();
            this.vboxLogo.Name = "vboxLogo";
            this.alignment11 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment11.Name = "alignment11";
            this.vboxLogo.Add(this.alignment11);
            // Each Add appends a child, and the BoxChild read through the box indexer then sets
            // its slot and packing. A child whose Expand and Fill are not set keeps the box
            // defaults, which let it grow.
            Gtk.Box.BoxChild child = (Gtk.Box.BoxChild) this.vboxLogo[this.alignment11];
            child.Position = 0;
            this.imgDRALARIALogo = new Gtk.Image();
            this.imgDRALARIALogo.Name = "imgDRALARIALogo";
            this.imgDRALARIALogo.Xalign = 0f;
            this.vboxLogo.Add(this.imgDRALARIALogo);
            Gtk.Box.BoxChild child2 = (Gtk.Box.BoxChild) this.vboxLogo[this.imgDRALARIALogo];
            child2.Position = 1;
            child2.Expand = false;
            child2.Fill = false;
            this.alignment10 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment10.Name = "alignment10";
            this.vboxLogo.Add(this.alignment10);
            Gtk.Box.BoxChild child3 = (Gtk.Box.BoxChild) this.vboxLogo[this.alignment10];
            child3.Position = 2;
            this.vbox5 = new Gtk.VBox();
            this.vbox5.Name = "vbox5";
            this.vbox5.Spacing = 6;
            this.alignment13 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment13.Name = "alignment13";
            this.vbox5.Add(this.alignment13);
            Gtk.Box.BoxChild child4 = (Gtk.Box.BoxChild) this.vbox5[this.alignment13];
            child4.Position = 0;
            this.alignment17 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment17.Name = "alignment17";
            this.vbox5.Add(this.alignment17);
            Gtk.Box.BoxChild child5 = (Gtk.Box.BoxChild) this.vbox5[this.alignment17];
            child5.Position = 1;
            this.alignment16 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment16.Name = "alignment16";
            this.lblServerName = new Gtk.Label();
            this.lblServerName.Name = "lblServerName";
            // Placeholder text. Initialize replaces it with the server name, or clears and hides
            // the label.
            this.lblServerName.LabelProp = Catalog.GetString("Production");
            this.alignment16.Add(this.lblServerName);
            this.vbox5.Add(this.alignment16);
            Gtk.Box.BoxChild child6 = (Gtk.Box.BoxChild) this.vbox5[this.alignment16];
            child6.Position = 2;
            child6.Expand = false;
            child6.Fill = false;
            this.vboxLogo.Add(this.vbox5);
            Gtk.Box.BoxChild child7 = (Gtk.Box.BoxChild) this.vboxLogo[this.vbox5];
            child7.Position = 3;
            this.alignment12.Add(this.vboxLogo);
            this.hboxHeader.Add(this.alignment12);
            Gtk.Box.BoxChild child8 = (Gtk.Box.BoxChild) this.hboxHeader[this.alignment12];
            // The logo column is packed without Expand or Fill, so it keeps the width request that
            // Initialize later gives vboxLogo.
            child8.Position = 0;
            child8.Expand = false;
            child8.Fill = false;
            this.hbox1 = new Gtk.HBox();
            this.hbox1.Name = "hbox1";
            this.hbox1.Spacing = 6;
            this.vboxCenter = new Gtk.VBox();
            this.vboxCenter.Name = "vboxCenter";
            this.vboxCenter.Spacing = 6;
            this.alignment6 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment6.Name = "alignment6";
            this.vboxCenter.Add(this.alignment6);
            Gtk.Box.BoxChild child9 = (Gtk.Box.BoxChild) this.vboxCenter[this.alignment6];
            child9.Position = 0;
            this.vboxHeaderCenter = new Gtk.VBox();
            this.vboxHeaderCenter.Name = "vboxHeaderCenter";
            this.vboxHeaderCenter.Spacing = 6;
            this.hbox13 = new Gtk.HBox();
            this.hbox13.Name = "hbox13";
            this.hbox13.Spacing = 6;
            this.alignment4 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment4.Name = "alignment4";
            this.hbox13.Add(this.alignment4);
            Gtk.Box.BoxChild child10 = (Gtk.Box.BoxChild) this.hbox13[this.alignment4];
            child10.Position = 0;
            this.imgMainHeader = new Gtk.Image();
            this.imgMainHeader.Name = "imgMainHeader";
            this.hbox13.Add(this.imgMainHeader);
            Gtk.Box.BoxChild child11 = (Gtk.Box.BoxChild) this.hbox13[this.imgMainHeader];
            child11.Position = 1;
            child11.Expand = false;
            child11.Fill = false;
            this.alignment5 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment5.Name = "alignment5";
            this.hbox13.Add(this.alignment5);
            Gtk.Box.BoxChild child12 = (Gtk.Box.BoxChild) this.hbox13[this.alignment5];
            child12.Position = 2;
            this.vboxHeaderCenter.Add(this.hbox13);
            Gtk.Box.BoxChild child13 = (Gtk.Box.BoxChild) this.vboxHeaderCenter[this.hbox13];
            child13.Position = 0;
            child13.Expand = false;
            child13.Fill = false;
            this.hbox14 = new Gtk.HBox();
            this.hbox14.Name = "hbox14";
            this.hbox14.Spacing = 6;
            this.hbox12 = new Gtk.HBox();
            this.hbox12.Name = "hbox12";
            this.hbox12.Spacing = 6;
            this.alignment9 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment9.Name = "alignment9";
            this.hbox12.Add(this.alignment9);
            Gtk.Box.BoxChild child14 = (Gtk.Box.BoxChild) this.hbox12[this.alignment9];
            child14.Position = 0;
            this.hbox2 = new Gtk.HBox();
            this.hbox2.Name = "hbox2";
            this.hbox2.Spacing = 6;
            this.lblInternetStatus = new Gtk.Label();
            // Both centre labels start 30 pixels high. LabelInternetStatusHeight can change both
            // at once.
            this.lblInternetStatus.HeightRequest = 30;
            this.lblInternetStatus.Name = "lblInternetStatus";
            // The status label is right-aligned and the model label left-aligned, with the
            // expanding alignment8 between them.
            this.lblInternetStatus.Xalign = 1f;
            this.lblInternetStatus.LabelProp = Catalog.GetString("Offline");
            this.lblInternetStatus.Justify = Gtk.Justification.Right;
            this.hbox2.Add(this.lblInternetStatus);
            Gtk.Box.BoxChild child15 = (Gtk.Box.BoxChild) this.hbox2[this.lblInternetStatus];
            child15.Position = 0;
            child15.Expand = false;
            child15.Fill = false;
            this.alignment8 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment8.Name = "alignment8";
            this.hbox2.Add(this.alignment8);
            Gtk.Box.BoxChild child16 = (Gtk.Box.BoxChild) this.hbox2[this.alignment8];
            child16.Position = 1;
            this.lblDeviceModel = new Gtk.Label();
            this.lblDeviceModel.HeightRequest = 30;
            this.lblDeviceModel.Name = "lblDeviceModel";
            this.lblDeviceModel.Xalign = 0f;
            this.lblDeviceModel.LabelProp = Catalog.GetString("TND 700");
            this.hbox2.Add(this.lblDeviceModel);
            Gtk.Box.BoxChild child17 = (Gtk.Box.BoxChild) this.hbox2[this.lblDeviceModel];
            child17.Position = 2;
            child17.Expand = false;
            child17.Fill = false;
            this.hbox12.Add(this.hbox2);
            Gtk.Box.BoxChild child18 = (Gtk.Box.BoxChild) this.hbox12[this.hbox2];
            child18.Position = 1;
            this.alignment7 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment7.Name = "alignment7";
            this.hbox12.Add(this.alignment7);
            Gtk.Box.BoxChild child19 = (Gtk.Box.BoxChild) this.hbox12[this.alignment7];
            child19.Position = 2;
            this.hbox14.Add(this.hbox12);
            Gtk.Box.BoxChild child20 = (Gtk.Box.BoxChild) this.hbox14[this.hbox12];
            child20.Position = 0;
            this.vboxHeaderCenter.Add(this.hbox14);
            Gtk.Box.BoxChild child21 = (Gtk.Box.BoxChild) this.vboxHeaderCenter[this.hbox14];
            child21.Position = 1;
            child21.Expand = false;
            child21.Fill = false;
            this.vboxCenter.Add(this.vboxHeaderCenter);
            Gtk.Box.BoxChild child22 = (Gtk.Box.BoxChild) this.vboxCenter[this.vboxHeaderCenter];
            child22.Position = 1;
            this.hbox1.Add(this.vboxCenter);
            Gtk.Box.BoxChild child23 = (Gtk.Box.BoxChild) this.hbox1[this.vboxCenter];
            child23.Position = 0;
            // The server-down box is packed without Expand or Fill beside vboxCenter, and it is
            // hidden at the end of Build.
            this.vboxServerDown = new Gtk.VBox();
            this.vboxServerDown.Name = "vboxServerDown";
            this.vboxServerDown.Spacing = 6;
            this.alignment1 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment1.Name = "alignment1";
            this.vboxServerDown.Add(this.alignment1);
            Gtk.Box.BoxChild child24 = (Gtk.Box.BoxChild) this.vboxServerDown[this.alignment1];
            child24.Position = 0;
            this.LabelServerDown = new Gtk.Label();
            this.LabelServerDown.Name = "LabelServerDown";
            this.LabelServerDown.Wrap = true;
            this.vboxServerDown.Add(this.LabelServerDown);
            Gtk.Box.BoxChild child25 = (Gtk.Box.BoxChild) this.vboxServerDown[this.LabelServerDown];
            child25.Position = 1;
            child25.Expand = false;
            child25.Fill = false;
            this.alignment3 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment3.Name = "alignment3";
            this.vboxServerDown.Add(this.alignment3);
            Gtk.Box.BoxChild child26 = (Gtk.Box.BoxChild) this.vboxServerDown[this.alignment3];
            child26.Position = 2;
            this.hbox1.Add(this.vboxServerDown);
            Gtk.Box.BoxChild child27 = (Gtk.Box.BoxChild) this.hbox1[this.vboxServerDown];
            child27.Position = 1;
            child27.Expand = false;
            child27.Fill = false;
            this.hboxHeader.Add(this.hbox1);
            Gtk.Box.BoxChild child28 = (Gtk.Box.BoxChild) this.hboxHeader[this.hbox1];
            // hbox1 keeps the box default of Expand, so the centre column grows to fill the
            // header.
            child28.Position = 1;
            this.hbox15 = new Gtk.HBox();
            this.hbox15.Name = "hbox15";
            this.hbox15.Spacing = 6;
            this.vboxRegistrationInfo = new Gtk.VBox();
            this.vboxRegistrationInfo.Name = "vboxRegistrationInfo";
            // Initialize later overrides this spacing on mid-height screens, but the border of 2
            // stays.
            this.vboxRegistrationInfo.Spacing = 1;
            this.vboxRegistrationInfo.BorderWidth = 2;
            this.alignment2 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment2.Name = "alignment2";
            this.vboxRegistrationInfo.Add(this.alignment2);
            Gtk.Box.BoxChild child29 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.alignment2];
            child29.Position = 0;
            this.hboxVersions = new Gtk.HBox();
            this.hboxVersions.Name = "hboxVersions";
            this.hboxVersions.Spacing = 6;
            this.vboxSoftwareVersion = new Gtk.VBox();
            this.vboxSoftwareVersion.Name = "vboxSoftwareVersion";
            this.lblSoftwareVersion = new Gtk.Label();
            // 0x7a by 15 is the default caption and value size. On screens up to 600 pixels tall,
            // Initialize replaces most of these with smaller requests.
            this.lblSoftwareVersion.WidthRequest = 0x7a;
            this.lblSoftwareVersion.HeightRequest = 15;
            this.lblSoftwareVersion.Name = "lblSoftwareVersion";
            this.lblSoftwareVersion.Xalign = 0f;
            this.lblSoftwareVersion.LabelProp = Catalog.GetString("Software Version");
            this.vboxSoftwareVersion.Add(this.lblSoftwareVersion);
            Gtk.Box.BoxChild child30 = (Gtk.Box.BoxChild) this.vboxSoftwareVersion[this.lblSoftwareVersion];
            child30.Position = 0;
            child30.Expand = false;
            child30.Fill = false;
            this.lblSoftwareVersionValue = new Gtk.Label();
            this.lblSoftwareVersionValue.WidthRequest = 0x7a;
            this.lblSoftwareVersionValue.HeightRequest = 15;
            this.lblSoftwareVersionValue.Name = "lblSoftwareVersionValue";
            this.lblSoftwareVersionValue.Xalign = 0.01f;
            this.lblSoftwareVersionValue.LabelProp = Catalog.GetString("1.0.0.0");
            this.lblSoftwareVersionValue.Justify = Gtk.Justification.Right;
            this.vboxSoftwareVersion.Add(this.lblSoftwareVersionValue);
            Gtk.Box.BoxChild child31 = (Gtk.Box.BoxChild) this.vboxSoftwareVersion[this.lblSoftwareVersionValue];
            child31.Position = 1;
            child31.Expand = false;
            child31.Fill = false;
            this.hboxVersions.Add(this.vboxSoftwareVersion);
            Gtk.Box.BoxChild child32 = (Gtk.Box.BoxChild) this.hboxVersions[this.vboxSoftwareVersion];
            child32.Position = 0;
            child32.Expand = false;
            child32.Fill = false;
            this.vboxDockVersion = new Gtk.VBox();
            this.vboxDockVersion.Name = "vboxDockVersion";
            this.lblDockVersion = new Gtk.Label();
            this.lblDockVersion.WidthRequest = 0x7a;
            this.lblDockVersion.HeightRequest = 15;
            this.lblDockVersion.Name = "lblDockVersion";
            this.lblDockVersion.Xalign = 0.01f;
            this.lblDockVersion.LabelProp = Catalog.GetString("Dock Version");
            this.vboxDockVersion.Add(this.lblDockVersion);
            Gtk.Box.BoxChild child33 = (Gtk.Box.BoxChild) this.vboxDockVersion[this.lblDockVersion];
            child33.Position = 0;
            child33.Expand = false;
            child33.Fill = false;
            this.lblDockVersionValue = new Gtk.Label();
            this.lblDockVersionValue.WidthRequest = 0x7a;
            this.lblDockVersionValue.HeightRequest = 15;
            this.lblDockVersionValue.Name = "lblDockVersionValue";
            this.lblDockVersionValue.Xalign = 0.01f;
            this.lblDockVersionValue.LabelProp = Catalog.GetString("1.0.0.0");
            this.lblDockVersionValue.Justify = Gtk.Justification.Right;
            this.vboxDockVersion.Add(this.lblDockVersionValue);
            Gtk.Box.BoxChild child34 = (Gtk.Box.BoxChild) this.vboxDockVersion[this.lblDockVersionValue];
            child34.Position = 1;
            child34.Expand = false;
            child34.Fill = false;
            this.hboxVersions.Add(this.vboxDockVersion);
            Gtk.Box.BoxChild child35 = (Gtk.Box.BoxChild) this.hboxVersions[this.vboxDockVersion];
            child35.Position = 1;
            child35.Expand = false;
            child35.Fill = false;
            this.vboxRegistrationInfo.Add(this.hboxVersions);
            Gtk.Box.BoxChild child36 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hboxVersions];
            child36.Position = 1;
            child36.Expand = false;
            child36.Fill = false;
            this.hseparator1 = new Gtk.HSeparator();
            this.hseparator1.Name = "hseparator1";
            this.vboxRegistrationInfo.Add(this.hseparator1);
            Gtk.Box.BoxChild child37 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hseparator1];
            child37.Position = 2;
            child37.Expand = false;
            child37.Fill = false;
            this.hboxSerialNumbers = new Gtk.HBox();
            this.hboxSerialNumbers.Name = "hboxSerialNumbers";
            this.hboxSerialNumbers.Spacing = 6;
            this.vboxSerialNumber = new Gtk.VBox();
            this.vboxSerialNumber.Name = "vboxSerialNumber";
            this.vboxSerialNumber.Spacing = 1;
            this.lblSerialNumber = new Gtk.Label();
            this.lblSerialNumber.WidthRequest = 0x7a;
            this.lblSerialNumber.HeightRequest = 15;
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Xalign = 0.01f;
            this.lblSerialNumber.LabelProp = Catalog.GetString("Serial Number");
            this.vboxSerialNumber.Add(this.lblSerialNumber);
            Gtk.Box.BoxChild child38 = (Gtk.Box.BoxChild) this.vboxSerialNumber[this.lblSerialNumber];
            child38.Position = 0;
            child38.Expand = false;
            child38.Fill = false;
            this.lblSerialNumberValue = new Gtk.Label();
            this.lblSerialNumberValue.WidthRequest = 0x7a;
            this.lblSerialNumberValue.HeightRequest = 15;
            this.lblSerialNumberValue.Name = "lblSerialNumberValue";
            this.lblSerialNumberValue.Xalign = 0.01f;
            this.lblSerialNumberValue.LabelProp = Catalog.GetString("5510-600155-EL-11W10 V.0.0");
            this.lblSerialNumberValue.Justify = Gtk.Justification.Right;
            this.vboxSerialNumber.Add(this.lblSerialNumberValue);
            Gtk.Box.BoxChild child39 = (Gtk.Box.BoxChild) this.vboxSerialNumber[this.lblSerialNumberValue];
            child39.Position = 1;
            child39.Expand = false;
            child39.Fill = false;
            this.hboxSerialNumbers.Add(this.vboxSerialNumber);
            Gtk.Box.BoxChild child40 = (Gtk.Box.BoxChild) this.hboxSerialNumbers[this.vboxSerialNumber];
            child40.Position = 0;
            child40.Expand = false;
            child40.Fill = false;
            this.vboxPairedSerialNumber = new Gtk.VBox();
            this.vboxPairedSerialNumber.Name = "vboxPairedSerialNumber";
            this.vboxPairedSerialNumber.Spacing = 1;
            this.lblPairedSerialNumber = new Gtk.Label();
            this.lblPairedSerialNumber.WidthRequest = 0x7a;
            this.lblPairedSerialNumber.HeightRequest = 15;
            this.lblPairedSerialNumber.Name = "lblPairedSerialNumber";
            this.lblPairedSerialNumber.Xalign = 0.01f;
            this.lblPairedSerialNumber.LabelProp = Catalog.GetString("Serial Number");
            this.vboxPairedSerialNumber.Add(this.lblPairedSerialNumber);
            Gtk.Box.BoxChild child41 = (Gtk.Box.BoxChild) this.vboxPairedSerialNumber[this.lblPairedSerialNumber];
            child41.Position = 0;
            child41.Expand = false;
            child41.Fill = false;
            this.lblPairedSerialNumberValue = new Gtk.Label();
            this.lblPairedSerialNumberValue.WidthRequest = 0x7a;
            this.lblPairedSerialNumberValue.HeightRequest = 15;
            this.lblPairedSerialNumberValue.Name = "lblPairedSerialNumberValue";
            this.lblPairedSerialNumberValue.Xalign = 0.01f;
            this.lblPairedSerialNumberValue.LabelProp = Catalog.GetString("5510-600155-EL-11W10 V.0.0");
            this.lblPairedSerialNumberValue.Justify = Gtk.Justification.Right;
            this.vboxPairedSerialNumber.Add(this.lblPairedSerialNumberValue);
            Gtk.Box.BoxChild child42 = (Gtk.Box.BoxChild) this.vboxPairedSerialNumber[this.lblPairedSerialNumberValue];
            child42.Position = 1;
            child42.Expand = false;
            child42.Fill = false;
            this.hboxSerialNumbers.Add(this.vboxPairedSerialNumber);
            Gtk.Box.BoxChild child43 = (Gtk.Box.BoxChild) this.hboxSerialNumbers[this.vboxPairedSerialNumber];
            child43.Position = 1;
            child43.Expand = false;
            child43.Fill = false;
            this.vboxRegistrationInfo.Add(this.hboxSerialNumbers);
            Gtk.Box.BoxChild child44 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hboxSerialNumbers];
            child44.Position = 3;
            child44.Expand = false;
            child44.Fill = false;
            this.hseparator2 = new Gtk.HSeparator();
            this.hseparator2.Name = "hseparator2";
            this.vboxRegistrationInfo.Add(this.hseparator2);
            Gtk.Box.BoxChild child45 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hseparator2];
            child45.Position = 4;
            child45.Expand = false;
            child45.Fill = false;
            this.vboxViewSubscriptions = new Gtk.VBox();
            this.vboxViewSubscriptions.Name = "vboxViewSubscriptions";
            this.vboxViewSubscriptions.Spacing = 6;
            this.hboxViewSubscriptions = new Gtk.HBox();
            this.hboxViewSubscriptions.Name = "hboxViewSubscriptions";
            this.hboxViewSubscriptions.Spacing = 6;
            this.btnViewSubscriptions = new Gtk.Button();
            // The view, edit and close buttons share a width of 140 and a height of 0x17.
            this.btnViewSubscriptions.WidthRequest = 140;
            this.btnViewSubscriptions.HeightRequest = 0x17;
            this.btnViewSubscriptions.CanFocus = true;
            this.btnViewSubscriptions.Name = "btnViewSubscriptions";
            // UseUnderline lets an underscore in the caption mark a mnemonic. The hover underline
            // is drawn through Label.Pattern instead.
            this.btnViewSubscriptions.UseUnderline = true;
            // Relief None removes the button frame, which gives these buttons their link-like
            // look.
            this.btnViewSubscriptions.Relief = Gtk.ReliefStyle.None;
            this.btnViewSubscriptions.Xalign = 0f;
            this.btnViewSubscriptions.Yalign = 0f;
            // Placeholder caption. Initialize sets the localized one, and the hover underline
            // length follows that later text.
            this.btnViewSubscriptions.Label = Catalog.GetString("[edit]");
            this.hboxViewSubscriptions.Add(this.btnViewSubscriptions);
            Gtk.Box.BoxChild child46 = (Gtk.Box.BoxChild) this.hboxViewSubscriptions[this.btnViewSubscriptions];
            child46.Position = 0;
            child46.Expand = false;
            child46.Fill = false;
            this.lblSubscriptionsMessage = new Gtk.Label();
            this.lblSubscriptionsMessage.Name = "lblSubscriptionsMessage";
            this.lblSubscriptionsMessage.LabelProp = Catalog.GetString("label1");
            this.hboxViewSubscriptions.Add(this.lblSubscriptionsMessage);
            Gtk.Box.BoxChild child47 = (Gtk.Box.BoxChild) this.hboxViewSubscriptions[this.lblSubscriptionsMessage];
            child47.Position = 1;
            child47.Expand = false;
            child47.Fill = false;
            this.vboxViewSubscriptions.Add(this.hboxViewSubscriptions);
            Gtk.Box.BoxChild child48 = (Gtk.Box.BoxChild) this.vboxViewSubscriptions[this.hboxViewSubscriptions];
            child48.Position = 0;
            child48.Expand = false;
            child48.Fill = false;
            this.hseparator6 = new Gtk.HSeparator();
            this.hseparator6.Name = "hseparator6";
            this.vboxViewSubscriptions.Add(this.hseparator6);
            Gtk.Box.BoxChild child49 = (Gtk.Box.BoxChild) this.vboxViewSubscriptions[this.hseparator6];
            child49.Position = 1;
            child49.Expand = false;
            child49.Fill = false;
            // The subscriptions title is shown only while the subscriptions view is open.
            this.lblSubscriptionsTitle = new Gtk.Label();
            this.lblSubscriptionsTitle.WidthRequest = 0x7a;
            this.lblSubscriptionsTitle.HeightRequest = 15;
            this.lblSubscriptionsTitle.Name = "lblSubscriptionsTitle";
            this.lblSubscriptionsTitle.Xalign = 0.01f;
            this.lblSubscriptionsTitle.LabelProp = Catalog.GetString("Subscriptions");
            this.vboxViewSubscriptions.Add(this.lblSubscriptionsTitle);
            Gtk.Box.BoxChild child50 = (Gtk.Box.BoxChild) this.vboxViewSubscriptions[this.lblSubscriptionsTitle];
            child50.Position = 2;
            child50.Expand = false;
            child50.Fill = false;
            this.vboxRegistrationInfo.Add(this.vboxViewSubscriptions);
            Gtk.Box.BoxChild child51 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.vboxViewSubscriptions];
            child51.Position = 5;
            child51.Expand = false;
            child51.Fill = false;
            this.vboxLifeTimeMaps = new Gtk.VBox();
            this.vboxLifeTimeMaps.Name = "vboxLifeTimeMaps";
            this.lblLTMSubscribed = new Gtk.Label();
            this.lblLTMSubscribed.WidthRequest = 0x7a;
            this.lblLTMSubscribed.HeightRequest = 15;
            this.lblLTMSubscribed.Name = "lblLTMSubscribed";
            this.lblLTMSubscribed.Xalign = 0.01f;
            this.lblLTMSubscribed.LabelProp = Catalog.GetString("Lifetime Maps");
            this.vboxLifeTimeMaps.Add(this.lblLTMSubscribed);
            Gtk.Box.BoxChild child52 = (Gtk.Box.BoxChild) this.vboxLifeTimeMaps[this.lblLTMSubscribed];
            child52.Position = 0;
            child52.Expand = false;
            child52.Fill = false;
            this.hbox5 = new Gtk.HBox();
            this.hbox5.Name = "hbox5";
            this.hbox5.Spacing = 6;
            this.lblLTMSubscribedValue = new Gtk.Label();
            this.lblLTMSubscribedValue.WidthRequest = 50;
            this.lblLTMSubscribedValue.HeightRequest = 15;
            this.lblLTMSubscribedValue.Name = "lblLTMSubscribedValue";
            this.lblLTMSubscribedValue.Xalign = 0.01f;
            this.lblLTMSubscribedValue.LabelProp = Catalog.GetString("Yes");
            this.lblLTMSubscribedValue.Justify = Gtk.Justification.Right;
            this.hbox5.Add(this.lblLTMSubscribedValue);
            Gtk.Box.BoxChild child53 = (Gtk.Box.BoxChild) this.hbox5[this.lblLTMSubscribedValue];
            child53.Position = 0;
            child53.Expand = false;
            child53.Fill = false;
            this.hbox7 = new Gtk.HBox();
            this.hbox7.Name = "hbox7";
            this.hbox7.Spacing = 6;
            this.lblMapStatus = new Gtk.Label();
            this.lblMapStatus.Name = "lblMapStatus";
            this.lblMapStatus.LabelProp = Catalog.GetString("Map Status");
            this.hbox7.Add(this.lblMapStatus);
            Gtk.Box.BoxChild child54 = (Gtk.Box.BoxChild) this.hbox7[this.lblMapStatus];
            child54.Position = 0;
            child54.Expand = false;
            child54.Fill = false;
            this.alignment19 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment19.Name = "alignment19";
            this.hbox7.Add(this.alignment19);
            Gtk.Box.BoxChild child55 = (Gtk.Box.BoxChild) this.hbox7[this.alignment19];
            child55.Position = 1;
            this.hbox5.Add(this.hbox7);
            Gtk.Box.BoxChild child56 = (Gtk.Box.BoxChild) this.hbox5[this.hbox7];
            child56.Position = 1;
            this.vboxLifeTimeMaps.Add(this.hbox5);
            Gtk.Box.BoxChild child57 = (Gtk.Box.BoxChild) this.vboxLifeTimeMaps[this.hbox5];
            child57.Position = 1;
            child57.Expand = false;
            child57.Fill = false;
            this.hseparator3 = new Gtk.HSeparator();
            this.hseparator3.Name = "hseparator3";
            this.vboxLifeTimeMaps.Add(this.hseparator3);
            Gtk.Box.BoxChild child58 = (Gtk.Box.BoxChild) this.vboxLifeTimeMaps[this.hseparator3];
            child58.Position = 2;
            child58.Expand = false;
            child58.Fill = false;
            this.vboxRegistrationInfo.Add(this.vboxLifeTimeMaps);
            Gtk.Box.BoxChild child59 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.vboxLifeTimeMaps];
            child59.Position = 6;
            child59.Expand = false;
            child59.Fill = false;
            this.vboxTrafficHeader = new Gtk.VBox();
            this.vboxTrafficHeader.Name = "vboxTrafficHeader";
            this.lblTrafficSubscribed = new Gtk.Label();
            this.lblTrafficSubscribed.WidthRequest = 0x7a;
            this.lblTrafficSubscribed.HeightRequest = 15;
            this.lblTrafficSubscribed.Name = "lblTrafficSubscribed";
            this.lblTrafficSubscribed.Xalign = 0.01f;
            this.lblTrafficSubscribed.LabelProp = Catalog.GetString("Traffic Everywhere");
            this.vboxTrafficHeader.Add(this.lblTrafficSubscribed);
            Gtk.Box.BoxChild child60 = (Gtk.Box.BoxChild) this.vboxTrafficHeader[this.lblTrafficSubscribed];
            child60.Position = 0;
            child60.Expand = false;
            child60.Fill = false;
            this.hbox4 = new Gtk.HBox();
            this.hbox4.Name = "hbox4";
            this.hbox4.Spacing = 6;
            this.lblTrafficSubscribedValue = new Gtk.Label();
            this.lblTrafficSubscribedValue.WidthRequest = 50;
            this.lblTrafficSubscribedValue.HeightRequest = 15;
            this.lblTrafficSubscribedValue.Name = "lblTrafficSubscribedValue";
            this.lblTrafficSubscribedValue.Xalign = 0.01f;
            this.lblTrafficSubscribedValue.LabelProp = Catalog.GetString("Yes");
            this.lblTrafficSubscribedValue.Justify = Gtk.Justification.Right;
            this.hbox4.Add(this.lblTrafficSubscribedValue);
            Gtk.Box.BoxChild child61 = (Gtk.Box.BoxChild) this.hbox4[this.lblTrafficSubscribedValue];
            child61.Position = 0;
            child61.Expand = false;
            child61.Fill = false;
            this.btnTraffic = new Gtk.Button();
            this.btnTraffic.HeightRequest = 0x17;
            this.btnTraffic.CanFocus = true;
            this.btnTraffic.Name = "btnTraffic";
            this.btnTraffic.UseUnderline = true;
            this.btnTraffic.Relief = Gtk.ReliefStyle.None;
            this.btnTraffic.Xalign = 0f;
            this.btnTraffic.Yalign = 0f;
            this.btnTraffic.Label = Catalog.GetString("[edit]");
            this.hbox4.Add(this.btnTraffic);
            Gtk.Box.BoxChild child62 = (Gtk.Box.BoxChild) this.hbox4[this.btnTraffic];
            child62.Position = 1;
            child62.Expand = false;
            child62.Fill = false;
            // The traffic expiry row is packed into hbox4 after btnTraffic, so the value, the
            // button and the expiry date share one line. That is why Initialize narrows the value
            // label when both show.
            this.hboxTrafficExpires = new Gtk.HBox();
            this.hboxTrafficExpires.Name = "hboxTrafficExpires";
            this.hboxTrafficExpires.Spacing = 6;
            this.LblTrafficExpires = new Gtk.Label();
            this.LblTrafficExpires.HeightRequest = 15;
            this.LblTrafficExpires.Name = "LblTrafficExpires";
            this.LblTrafficExpires.Xalign = 0.01f;
            this.LblTrafficExpires.LabelProp = Catalog.GetString("Expires");
            this.hboxTrafficExpires.Add(this.LblTrafficExpires);
            Gtk.Box.BoxChild child63 = (Gtk.Box.BoxChild) this.hboxTrafficExpires[this.LblTrafficExpires];
            child63.Position = 0;
            child63.Expand = false;
            child63.Fill = false;
            this.lblTrafficExpiresDate = new Gtk.Label();
            this.lblTrafficExpiresDate.HeightRequest = 15;
            this.lblTrafficExpiresDate.Name = "lblTrafficExpiresDate";
            this.lblTrafficExpiresDate.Xalign = 0.01f;
            // Placeholder date. The label gets a real value only when GetTrafficExpirationDate
            // runs.
            this.lblTrafficExpiresDate.LabelProp = Catalog.GetString("5/21/2013");
            this.lblTrafficExpiresDate.Justify = Gtk.Justification.Right;
            this.hboxTrafficExpires.Add(this.lblTrafficExpiresDate);
            Gtk.Box.BoxChild child64 = (Gtk.Box.BoxChild) this.hboxTrafficExpires[this.lblTrafficExpiresDate];
            child64.Position = 1;
            child64.Expand = false;
            child64.Fill = false;
            this.hbox4.Add(this.hboxTrafficExpires);
            Gtk.Box.BoxChild child65 = (Gtk.Box.BoxChild) this.hbox4[this.hboxTrafficExpires];
            child65.Position = 2;
            child65.Expand = false;
            child65.Fill = false;
            this.vboxTrafficHeader.Add(this.hbox4);
            Gtk.Box.BoxChild child66 = (Gtk.Box.BoxChild) this.vboxTrafficHeader[this.hbox4];
            child66.Position = 1;
            child66.Expand = false;
            child66.Fill = false;
            this.vboxRegistrationInfo.Add(this.vboxTrafficHeader);
            Gtk.Box.BoxChild child67 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.vboxTrafficHeader];
            child67.Position = 7;
            child67.Expand = false;
            child67.Fill = false;
            this.hseparator4 = new Gtk.HSeparator();
            this.hseparator4.Name = "hseparator4";
            this.vboxRegistrationInfo.Add(this.hseparator4);
            Gtk.Box.BoxChild child68 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hseparator4];
            child68.Position = 8;
            child68.Expand = false;
            child68.Fill = false;
            this.vboxPTrafficHeader = new Gtk.VBox();
            this.vboxPTrafficHeader.Name = "vboxPTrafficHeader";
            this.lblPTrafficSubscribed = new Gtk.Label();
            this.lblPTrafficSubscribed.WidthRequest = 0x7a;
            this.lblPTrafficSubscribed.HeightRequest = 15;
            this.lblPTrafficSubscribed.Name = "lblPTrafficSubscribed";
            this.lblPTrafficSubscribed.Xalign = 0.01f;
            this.lblPTrafficSubscribed.LabelProp = Catalog.GetString("Predictive Traffic");
            this.vboxPTrafficHeader.Add(this.lblPTrafficSubscribed);
            Gtk.Box.BoxChild child69 = (Gtk.Box.BoxChild) this.vboxPTrafficHeader[this.lblPTrafficSubscribed];
            child69.Position = 0;
            child69.Expand = false;
            child69.Fill = false;
            this.hbox8 = new Gtk.HBox();
            this.hbox8.Name = "hbox8";
            this.hbox8.Spacing = 6;
            this.lblPTrafficSubscribedValue = new Gtk.Label();
            this.lblPTrafficSubscribedValue.WidthRequest = 50;
            this.lblPTrafficSubscribedValue.HeightRequest = 15;
            this.lblPTrafficSubscribedValue.Name = "lblPTrafficSubscribedValue";
            this.lblPTrafficSubscribedValue.Xalign = 0.01f;
            this.lblPTrafficSubscribedValue.LabelProp = Catalog.GetString("Yes");
            this.lblPTrafficSubscribedValue.Justify = Gtk.Justification.Right;
            this.hbox8.Add(this.lblPTrafficSubscribedValue);
            Gtk.Box.BoxChild child70 = (Gtk.Box.BoxChild) this.hbox8[this.lblPTrafficSubscribedValue];
            child70.Position = 0;
            child70.Expand = false;
            child70.Fill = false;
            this.btnPTraffic = new Gtk.Button();
            this.btnPTraffic.HeightRequest = 0x17;
            this.btnPTraffic.CanFocus = true;
            this.btnPTraffic.Name = "btnPTraffic";
            this.btnPTraffic.UseUnderline = true;
            this.btnPTraffic.Relief = Gtk.ReliefStyle.None;
            this.btnPTraffic.Xalign = 0f;
            this.btnPTraffic.Yalign = 0f;
            this.btnPTraffic.Label = Catalog.GetString("[edit]");
            this.hbox8.Add(this.btnPTraffic);
            Gtk.Box.BoxChild child71 = (Gtk.Box.BoxChild) this.hbox8[this.btnPTraffic];
            child71.Position = 1;
            child71.Expand = false;
            child71.Fill = false;
            // hboxTrafficExpires1 holds only a spacer, so the predictive row has no expiry date.
            this.hboxTrafficExpires1 = new Gtk.HBox();
            this.hboxTrafficExpires1.Name = "hboxTrafficExpires1";
            this.hboxTrafficExpires1.Spacing = 6;
            this.alignment21 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment21.Name = "alignment21";
            this.hboxTrafficExpires1.Add(this.alignment21);
            Gtk.Box.BoxChild child72 = (Gtk.Box.BoxChild) this.hboxTrafficExpires1[this.alignment21];
            child72.Position = 0;
            this.hbox8.Add(this.hboxTrafficExpires1);
            Gtk.Box.BoxChild child73 = (Gtk.Box.BoxChild) this.hbox8[this.hboxTrafficExpires1];
            child73.Position = 2;
            this.vboxPTrafficHeader.Add(this.hbox8);
            Gtk.Box.BoxChild child74 = (Gtk.Box.BoxChild) this.vboxPTrafficHeader[this.hbox8];
            child74.Position = 1;
            child74.Expand = false;
            child74.Fill = false;
            this.hseparator7 = new Gtk.HSeparator();
            this.hseparator7.Name = "hseparator7";
            this.vboxPTrafficHeader.Add(this.hseparator7);
            Gtk.Box.BoxChild child75 = (Gtk.Box.BoxChild) this.vboxPTrafficHeader[this.hseparator7];
            child75.Position = 2;
            child75.Expand = false;
            child75.Fill = false;
            this.vboxRegistrationInfo.Add(this.vboxPTrafficHeader);
            Gtk.Box.BoxChild child76 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.vboxPTrafficHeader];
            child76.Position = 9;
            child76.Expand = false;
            child76.Fill = false;
            this.vboxHD100Header = new Gtk.VBox();
            this.vboxHD100Header.Name = "vboxHD100Header";
            this.hboxHD100Expires = new Gtk.HBox();
            this.hboxHD100Expires.HeightRequest = 0;
            this.hboxHD100Expires.Name = "hboxHD100Expires";
            this.hboxHD100Expires.Spacing = 6;
            this.LblHD100Expires = new Gtk.Label();
            this.LblHD100Expires.WidthRequest = 0x7a;
            this.LblHD100Expires.HeightRequest = 15;
            this.LblHD100Expires.Name = "LblHD100Expires";
            this.LblHD100Expires.Xalign = 0.01f;
            this.LblHD100Expires.LabelProp = Catalog.GetString("Expires");
            this.hboxHD100Expires.Add(this.LblHD100Expires);
            Gtk.Box.BoxChild child77 = (Gtk.Box.BoxChild) this.hboxHD100Expires[this.LblHD100Expires];
            child77.Position = 0;
            child77.Expand = false;
            child77.Fill = false;
            this.lblHD100ExpiresDate = new Gtk.Label();
            this.lblHD100ExpiresDate.HeightRequest = 15;
            this.lblHD100ExpiresDate.Name = "lblHD100ExpiresDate";
            this.lblHD100ExpiresDate.Xalign = 0.01f;
            this.lblHD100ExpiresDate.LabelProp = Catalog.GetString("5/21/2013");
            this.lblHD100ExpiresDate.Justify = Gtk.Justification.Right;
            this.hboxHD100Expires.Add(this.lblHD100ExpiresDate);
            Gtk.Box.BoxChild child78 = (Gtk.Box.BoxChild) this.hboxHD100Expires[this.lblHD100ExpiresDate];
            child78.Position = 1;
            child78.Expand = false;
            child78.Fill = false;
            this.alignment18 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment18.Name = "alignment18";
            this.hboxHD100Expires.Add(this.alignment18);
            Gtk.Box.BoxChild child79 = (Gtk.Box.BoxChild) this.hboxHD100Expires[this.alignment18];
            // The spacer and the renew button are packed from the end, which places Renew at the
            // right of the HD100 row, after the caption and the date.
            child79.PackType = Gtk.PackType.End;
            child79.Position = 2;
            this.btnRenew = new Gtk.Button();
            this.btnRenew.CanFocus = true;
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.UseUnderline = true;
            this.btnRenew.Relief = Gtk.ReliefStyle.None;
            // The renew button holds an alignment containing an empty image and an empty label.
            // Initialize and the renew handlers set the actual picture through btnRenew.Image.
            Gtk.Alignment renewAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            Gtk.HBox renewContainer = new Gtk.HBox();
            renewContainer.Spacing = 2;
            Gtk.Image img1 = new Gtk.Image();
            renewContainer.Add(img1);
            Gtk.Label lbl1 = new Gtk.Label();
            renewContainer.Add(lbl1);
            renewAlignment.Add(renewContainer);
            this.btnRenew.Add(renewAlignment);
            this.hboxHD100Expires.Add(this.btnRenew);
            Gtk.Box.BoxChild child80 = (Gtk.Box.BoxChild) this.hboxHD100Expires[this.btnRenew];
            child80.PackType = Gtk.PackType.End;
            child80.Position = 3;
            child80.Expand = false;
            child80.Fill = false;
            this.vboxHD100Header.Add(this.hboxHD100Expires);
            Gtk.Box.BoxChild child81 = (Gtk.Box.BoxChild) this.vboxHD100Header[this.hboxHD100Expires];
            child81.Position = 0;
            child81.Expand = false;
            child81.Fill = false;
            this.hseparator5 = new Gtk.HSeparator();
            this.hseparator5.Name = "hseparator5";
            this.vboxHD100Header.Add(this.hseparator5);
            Gtk.Box.BoxChild child82 = (Gtk.Box.BoxChild) this.vboxHD100Header[this.hseparator5];
            child82.Position = 1;
            child82.Expand = false;
            child82.Fill = false;
            this.vboxRegistrationInfo.Add(this.vboxHD100Header);
            Gtk.Box.BoxChild child83 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.vboxHD100Header];
            child83.Position = 10;
            child83.Expand = false;
            child83.Fill = false;
            // The close button is the last row before the end-packed registration row, and it is
            // visible only in the subscriptions view.
            this.btnCloseSubscriptions = new Gtk.Button();
            this.btnCloseSubscriptions.WidthRequest = 140;
            this.btnCloseSubscriptions.HeightRequest = 0x17;
            this.btnCloseSubscriptions.CanFocus = true;
            this.btnCloseSubscriptions.Name = "btnCloseSubscriptions";
            this.btnCloseSubscriptions.UseUnderline = true;
            this.btnCloseSubscriptions.Relief = Gtk.ReliefStyle.None;
            this.btnCloseSubscriptions.Xalign = 0f;
            this.btnCloseSubscriptions.Yalign = 0f;
            this.btnCloseSubscriptions.Label = Catalog.GetString("[edit]");
            this.vboxRegistrationInfo.Add(this.btnCloseSubscriptions);
            Gtk.Box.BoxChild child84 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.btnCloseSubscriptions];
            child84.Position = 11;
            child84.Expand = false;
            child84.Fill = false;
            // This end-packed spacer sits between the subscription rows and the registration row
            // and takes the spare height.
            this.alignment20 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment20.Name = "alignment20";
            this.vboxRegistrationInfo.Add(this.alignment20);
            Gtk.Box.BoxChild child85 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.alignment20];
            child85.PackType = Gtk.PackType.End;
            child85.Position = 12;
            this.hboxRegistration = new Gtk.HBox();
            this.hboxRegistration.Name = "hboxRegistration";
            this.hboxRegistration.Spacing = 6;
            this.vbox2 = new Gtk.VBox();
            this.vbox2.Name = "vbox2";
            this.lblRegisteredUser = new Gtk.Label();
            this.lblRegisteredUser.WidthRequest = 0x7a;
            this.lblRegisteredUser.HeightRequest = 15;
            this.lblRegisteredUser.Name = "lblRegisteredUser";
            this.lblRegisteredUser.Xalign = 0.01f;
            this.lblRegisteredUser.LabelProp = Catalog.GetString("Registered User");
            this.vbox2.Add(this.lblRegisteredUser);
            Gtk.Box.BoxChild child86 = (Gtk.Box.BoxChild) this.vbox2[this.lblRegisteredUser];
            child86.Position = 0;
            child86.Expand = false;
            child86.Fill = false;
            this.hbox6 = new Gtk.HBox();
            this.hbox6.Name = "hbox6";
            this.hbox6.Spacing = 6;
            this.btnEditRegistration = new Gtk.Button();
            this.btnEditRegistration.WidthRequest = 140;
            this.btnEditRegistration.HeightRequest = 0x17;
            this.btnEditRegistration.CanFocus = true;
            this.btnEditRegistration.Name = "btnEditRegistration";
            this.btnEditRegistration.UseUnderline = true;
            this.btnEditRegistration.Relief = Gtk.ReliefStyle.None;
            this.btnEditRegistration.Xalign = 0f;
            this.btnEditRegistration.Yalign = 0f;
            this.btnEditRegistration.Label = Catalog.GetString("[edit]");
            this.hbox6.Add(this.btnEditRegistration);
            Gtk.Box.BoxChild child87 = (Gtk.Box.BoxChild) this.hbox6[this.btnEditRegistration];
            child87.Position = 0;
            child87.Expand = false;
            child87.Fill = false;
            this.lblDeviceNotConnect = new Gtk.Label();
            this.lblDeviceNotConnect.Name = "lblDeviceNotConnect";
            this.lblDeviceNotConnect.LabelProp = Catalog.GetString("label1");
            this.hbox6.Add(this.lblDeviceNotConnect);
            Gtk.Box.BoxChild child88 = (Gtk.Box.BoxChild) this.hbox6[this.lblDeviceNotConnect];
            child88.Position = 1;
            child88.Expand = false;
            child88.Fill = false;
            this.vbox2.Add(this.hbox6);
            Gtk.Box.BoxChild child89 = (Gtk.Box.BoxChild) this.vbox2[this.hbox6];
            child89.Position = 1;
            child89.Expand = false;
            child89.Fill = false;
            this.hboxRegistration.Add(this.vbox2);
            Gtk.Box.BoxChild child90 = (Gtk.Box.BoxChild) this.hboxRegistration[this.vbox2];
            child90.Position = 0;
            child90.Expand = false;
            child90.Fill = false;
            this.vbox10 = new Gtk.VBox();
            this.vbox10.Name = "vbox10";
            this.btnRegister = new Gtk.Button();
            this.btnRegister.CanFocus = true;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseUnderline = true;
            this.btnRegister.Relief = Gtk.ReliefStyle.None;
            // Empty label. Initialize sets Register's caption and tooltip from Languages.
            this.btnRegister.Label = "";
            this.vbox10.Add(this.btnRegister);
            Gtk.Box.BoxChild child91 = (Gtk.Box.BoxChild) this.vbox10[this.btnRegister];
            child91.Position = 0;
            child91.Expand = false;
            child91.Fill = false;
            this.hboxRegistration.Add(this.vbox10);
            Gtk.Box.BoxChild child92 = (Gtk.Box.BoxChild) this.hboxRegistration[this.vbox10];
            child92.Position = 1;
            child92.Expand = false;
            child92.Fill = false;
            this.vboxRegistrationInfo.Add(this.hboxRegistration);
            Gtk.Box.BoxChild child93 = (Gtk.Box.BoxChild) this.vboxRegistrationInfo[this.hboxRegistration];
            child93.PackType = Gtk.PackType.End;
            child93.Position = 13;
            child93.Expand = false;
            child93.Fill = false;
            this.hbox15.Add(this.vboxRegistrationInfo);
            Gtk.Box.BoxChild child94 = (Gtk.Box.BoxChild) this.hbox15[this.vboxRegistrationInfo];
            child94.Position = 0;
            child94.Expand = false;
            child94.Fill = false;
            this.vbox3 = new Gtk.VBox();
            this.vbox3.Name = "vbox3";
            this.vbox3.Spacing = 6;
            this.alignment14 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment14.Name = "alignment14";
            this.vbox3.Add(this.alignment14);
            Gtk.Box.BoxChild child95 = (Gtk.Box.BoxChild) this.vbox3[this.alignment14];
            child95.Position = 0;
            this.vbox4 = new Gtk.VBox();
            this.vbox4.Name = "vbox4";
            this.vbox4.Spacing = 6;
            this.dockHelpButton = new Gtk.Button();
            this.dockHelpButton.Name = "dockHelpButton";
            // FocusOnClick is false so the help button does not take keyboard focus when clicked.
            this.dockHelpButton.FocusOnClick = false;
            this.dockHelpButton.Relief = Gtk.ReliefStyle.None;
            Gtk.Alignment helpAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            Gtk.HBox helpContainer = new Gtk.HBox();
            helpContainer.Spacing = 2;
            Gtk.Image img2 = new Gtk.Image();
            // The help icon is loaded from a fixed resource name, not through GetImageResourcePath
            // like the static images, so it does not change with LaunchAppType.
            img2.Pixbuf = Gdk.Pixbuf.LoadFromResource("PriteVik.Images.TND.help.png");
            helpContainer.Add(img2);
            Gtk.Label lbl2 = new Gtk.Label();
            helpContainer.Add(lbl2);
            helpAlignment.Add(helpContainer);
            this.dockHelpButton.Add(helpAlignment);
            this.vbox4.Add(this.dockHelpButton);
            Gtk.Box.BoxChild child96 = (Gtk.Box.BoxChild) this.vbox4[this.dockHelpButton];
            child96.Position = 0;
            child96.Expand = false;
            child96.Fill = false;
            this.lblHelp = new Gtk.Label();
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.LabelProp = Catalog.GetString("Help");
            this.vbox4.Add(this.lblHelp);
            Gtk.Box.BoxChild child97 = (Gtk.Box.BoxChild) this.vbox4[this.lblHelp];
            child97.Position = 1;
            child97.Expand = false;
            child97.Fill = false;
            this.vbox3.Add(this.vbox4);
            Gtk.Box.BoxChild child98 = (Gtk.Box.BoxChild) this.vbox3[this.vbox4];
            child98.Position = 1;
            child98.Expand = false;
            child98.Fill = false;
            this.alignment15 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment15.Name = "alignment15";
            this.vbox3.Add(this.alignment15);
            Gtk.Box.BoxChild child99 = (Gtk.Box.BoxChild) this.vbox3[this.alignment15];
            child99.Position = 2;
            this.hbox15.Add(this.vbox3);
            Gtk.Box.BoxChild child100 = (Gtk.Box.BoxChild) this.hbox15[this.vbox3];
            child100.Position = 1;
            child100.Expand = false;
            child100.Fill = false;
            this.hboxHeader.Add(this.hbox15);
            Gtk.Box.BoxChild child101 = (Gtk.Box.BoxChild) this.hboxHeader[this.hbox15];
            child101.Position = 2;
            child101.Expand = false;
            child101.Fill = false;
            // hboxHeader is the Bin's single child. Initialize later sets its width request to the
            // window width.
            this.Add(this.hboxHeader);
            // ShowAll makes every child visible, so the widgets that must start hidden are hidden
            // after it: the server-down box and the Header itself. Initialize decides the
            // visibility of everything else.
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.vboxServerDown.Hide();
            this.Hide();
            // Handlers are attached only after the tree is complete. Clicks on btnEditRegistration
            // and on btnRegister both go to OnBtnRegisterClicked.
            this.btnViewSubscriptions.Clicked += new EventHandler(this.OnBtnViewSubscriptionsClicked);
            this.btnViewSubscriptions.Entered += new EventHandler(this.OnBtnViewSubscriptionsEntered);
            this.btnViewSubscriptions.Left += new EventHandler(this.OnBtnViewSubscriptionsLeft);
            this.btnViewSubscriptions.Released += new EventHandler(this.OnBtnViewSubscriptionsReleased);
            this.btnViewSubscriptions.Pressed += new EventHandler(this.OnBtnViewSubscriptionsPressed);
            this.btnTraffic.Clicked += new EventHandler(this.OnBtnTrafficClicked);
            this.btnTraffic.Entered += new EventHandler(this.OnBtnTrafficEntered);
            this.btnTraffic.Left += new EventHandler(this.OnBtnTrafficLeft);
            this.btnTraffic.Pressed += new EventHandler(this.OnBtnTrafficPressed);
            this.btnTraffic.Released += new EventHandler(this.OnBtnTrafficReleased);
            this.btnPTraffic.Clicked += new EventHandler(this.OnBtnPTrafficClicked);
            this.btnPTraffic.Entered += new EventHandler(this.OnBtnPTrafficEntered);
            this.btnPTraffic.Pressed += new EventHandler(this.OnBtnPTrafficPressed);
            this.btnPTraffic.Left += new EventHandler(this.OnBtnPTrafficLeft);
            this.btnPTraffic.Released += new EventHandler(this.OnBtnPTrafficReleased);
            this.btnRenew.Clicked += new EventHandler(this.OnBtnRenewClicked);
            this.btnRenew.Entered += new EventHandler(this.OnBtnRenewEntered);
            this.btnRenew.Left += new EventHandler(this.OnBtnRenewLeft);
            this.btnRenew.Pressed += new EventHandler(this.OnBtnRenewPressed);
            this.btnRenew.Released += new EventHandler(this.OnBtnRenewReleased);
            this.btnCloseSubscriptions.Clicked += new EventHandler(this.OnBtnCloseSubscriptionsClicked);
            this.btnCloseSubscriptions.Entered += new EventHandler(this.OnBtnCloseSubscriptionsEntered);
            this.btnCloseSubscriptions.Left += new EventHandler(this.OnBtnCloseSubscriptionsLeft);
            this.btnCloseSubscriptions.Released += new EventHandler(this.OnBtnCloseSubscriptionsReleased);
            this.btnCloseSubscriptions.Pressed += new EventHandler(this.OnBtnCloseSubscriptionsPressed);
            this.btnEditRegistration.Entered += new EventHandler(this.OnBtnEditEntered);
            this.btnEditRegistration.Pressed += new EventHandler(this.OnBtnEditRegistrationPressed);
            this.btnEditRegistration.Released += new EventHandler(this.OnBtnEditRegistrationReleased);
            this.btnEditRegistration.Left += new EventHandler(this.OnBtnEditLeft);
            this.btnEditRegistration.Clicked += new EventHandler(this.OnBtnRegisterClicked);
            this.btnRegister.Clicked += new EventHandler(this.OnBtnRegisterClicked);
            // The help button gets its click handler plus four state handlers that each force
            // Normal.
            this.dockHelpButton.Clicked += new EventHandler(this.OnDockHelpButtonClicked);
            this.dockHelpButton.Entered += new EventHandler(this.OnDockHelpButtonEntered);
            this.dockHelpButton.Left += new EventHandler(this.OnDockHelpButtonLeft);
            this.dockHelpButton.Pressed += new EventHandler(this.OnDockHelpButtonPressed);
            this.dockHelpButton.Released += new EventHandler(this.OnDockHelpButtonReleased);
        }
        /// <summary>
        /// These static images load when the Header type is first initialized, and the resource
        /// path depends on DockLib.Program.LaunchAppType, so it must be set before any Header is
        /// used. The pixbufs are shared by all instances and are resized in place by Initialize on
        /// small screens.
        /// </summary>
        private static Gtk.Image status04 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("status_04.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image status01 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("status_01.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image status02 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("status_02.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image status03 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("status_03.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image imgRegActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("register.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image pixDRALARIALogo = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Brisanix.png", DockLib.Program.LaunchAppType)));
        private static Gtk.Image imgHelp = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("help.png", DockLib.Program.LaunchAppType)));

        /// <summary>
        /// The signature matches EventHandler, so OnBtnRegisterClicked passes its own sender and
        /// arguments straight through.
        /// </summary>
        public delegate void RegisterClickHandler(object sender, EventArgs e);
    }
}
