/*
 * Builds a hidden export panel with a footer, a title and two image buttons that hand off to
 * MainClass.ExportSMB and MainClass.ExportFuel. The constructor first runs Build, which creates
 * the widget tree and wires the button events. It then runs Initialize, which may shrink the
 * shared button images on short screens and calls ResetStatusControls to replace placeholder label
 * text with localized strings and set the resting images. Ten static Gtk.Image objects, five per
 * button, are shared by every instance, and the enter, leave, press and release handlers swap
 * among them to give rollover, pressed and resting looks. The panel stays hidden after
 * construction until something shows it.
 */
using System;
using Gtk;
using Gdk;
using Pango;
using System.ComponentModel;
using System.IO;
using DockLib;
using SystemFiles = System.IO.File;

namespace PriteVik
{
	/// <summary>
	/// A Gtk.Bin whose single child is vbox1, created in Build.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class ExportWidget : Gtk.Bin
	{
        /// <summary>
        /// Containers and widgets created in Build; outside Build, only footer1, ExportTitle, the
        /// two buttons and the two button titles are used.
        /// </summary>
        private Gtk.VBox vbox1;
        private Footer footer1;
        private Gtk.VBox vbox5;
        private Gtk.VBox vbox7;
        private Gtk.VBox vbox8;
        private Gtk.HBox hbox11;
        private Gtk.Alignment alignment20;
        private Gtk.Label ExportTitle;
        private Gtk.Alignment alignment21;
        private Gtk.HBox hbox12;
        private Gtk.Alignment alignment39;
        private Gtk.Alignment alignment22;
        private Gtk.VBox vbox6;
        private Gtk.HBox hbox5;
        private Gtk.HBox hbox6;
        private Gtk.Alignment alignment14;
        private Gtk.Button btnSMB;
        private Gtk.Alignment alignment13;
        private Gtk.HBox hbox7;
        private Gtk.Alignment alignment12;
        private Gtk.Button btnFuel;
        private Gtk.Alignment alignment11;
        private Gtk.HBox hbox8;
        private Gtk.HBox hbox9;
        private Gtk.Alignment alignment18;
        private Gtk.Label SMBButtonTitle;
        private Gtk.Alignment alignment17;
        private Gtk.HBox hbox10;
        private Gtk.Alignment alignment16;
        private Gtk.Label FuelButtonTitle;
        private Gtk.Alignment alignment15;
        private Gtk.Alignment alignment9;
        private Gtk.Alignment alignment19;
        private Gtk.Alignment alignment10;

	    /// <summary>
	    /// Images for btnSMB (img1 to img5) and btnFuel (img6 to img10) load once, when the type is
	    /// first used and before any constructor runs, and every instance shares them. Each state
	    /// has its own Gtk.Image object even where the picture repeats: img1, img3 and img5 all
	    /// load the same active image, as do img6, img8 and img10.
	    /// </summary>
	    static Gtk.Image img1 = new Gtk.Image( Gdk.Pixbuf.LoadFromResource( GetImageResourcePath( "btn_mileage_active.png" , Program.LaunchAppType ) ) );
        static Gtk.Image img2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mileage_down.png", Program.LaunchAppType)));
        static Gtk.Image img3 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mileage_active.png", Program.LaunchAppType)));
        static Gtk.Image img4 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mileage_rollover.png", Program.LaunchAppType)));
        static Gtk.Image img5 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_mileage_active.png", Program.LaunchAppType)));
        static Gtk.Image img6 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_fuel_active.png", Program.LaunchAppType)));
        static Gtk.Image img7 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_fuel_down.png", Program.LaunchAppType)));
        static Gtk.Image img8 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_fuel_active.png", Program.LaunchAppType)));

        static Gtk.Image img9 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_fuel_rollover.png", Program.LaunchAppType)));
        static Gtk.Image img10 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_fuel_active.png", Program.LaunchAppType)));

        /// <summary>
        /// The result is the image name under a fixed prefix, for example "btn_fuel_down.png" gives
        /// "PriteVik.Images.TND.btn_fuel_down.png". It has to match the embedded resource's
        /// manifest name exactly.
        /// </summary>
        public static string GetImageResourcePath(string imageName, DocUtils.ApplicationType appType)
        {
            // Only imageName shapes the result; appType is accepted but does not change the path.
            return "PriteVik.Images.TND." + imageName;
        }

        public ExportWidget ()
		{
			// Build must come first because Initialize and ResetStatusControls write to btnSMB,
			// footer1 and the labels, which stay null until Build creates them.
			this.Build ();

            Initialize();
        }

        #region Init

        private void Initialize()
        {
            // On a primary screen 600 pixels tall or less, every button image is scaled to 38 by
            // 38 pixels. For example, a 1024 by 600 screen qualifies, while a 1024 by 768 screen
            // keeps the images at their loaded size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                int width = 38;
                int height = 38;

                // ScaleSimple returns a new pixbuf, which replaces the one held by the static
                // image, so the change reaches every instance. A later instance scales the already
                // scaled 38 by 38 picture to the same size again.
                img1.Pixbuf = img1.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img2.Pixbuf = img2.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img3.Pixbuf = img3.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img4.Pixbuf = img4.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img5.Pixbuf = img5.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img6.Pixbuf = img6.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img7.Pixbuf = img7.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img8.Pixbuf = img8.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img9.Pixbuf = img9.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
                img10.Pixbuf = img10.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear); 
            }

            // Fills in the localized text and resting images in place of what Build left as
            // placeholders.
            ResetStatusControls();
        }

        /// <summary>
        /// Can be called again after construction; each call re-reads every string from Languages
        /// and reassigns text, styles, tooltips and resting images.
        /// </summary>
        public void ResetStatusControls()
        {
            // With FocusOnClick off, a mouse click does not move keyboard focus onto the button.
            btnSMB.FocusOnClick = false;
            btnFuel.FocusOnClick = false;

            // The footer gets its title and is made visible before its own reset runs.
            footer1.LabelFooterTitle = Languages.GetString("LblExport");
            footer1.Visible = true;
            footer1.ResetStatusControls();

            // Replaces the "label3" placeholder from Build with the localized title, then applies
            // the style.
            ExportTitle.Text = Languages.GetString("LblExportTitle");
            DocUtils.SetStyle5(ExportTitle);

            // These replace the "SMBLabel" and "FuelLabel" placeholders set in Build.
            SMBButtonTitle.Text = Languages.GetString("LblDownloadSMBTitle");
            FuelButtonTitle.Text = Languages.GetString("LblFuelLogs");

            DocUtils.SetStyle11(SMBButtonTitle);
            DocUtils.SetStyle11(FuelButtonTitle);

            // img5 and img10 are the resting images. The leave and release handlers later swap in
            // img1 or img3 and img6 or img8, which load the same pictures.
            btnSMB.Image = img5;
            btnFuel.Image = img10;

            btnSMB.TooltipText = Languages.GetString("ToolTipBtnExport");
            btnFuel.TooltipText = Languages.GetString("ToolTipBtnExport3");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gives callers the same footer1 object that Build placed at the top of vbox1.
        /// </summary>
        public Footer ExportFooter
        {
            get { return footer1; }
        }
        
        #endregion

        #region Handlers

        /// <summary>
        /// Clicking only delegates; the export work itself lives in MainClass.ExportSMB.
        /// </summary>
        protected void OnBtnSMBClicked(object sender, EventArgs e)
        {
            MainClass.ExportSMB();
        }

        /// <summary>
        /// Clicking only delegates to MainClass.ExportFuel.
        /// </summary>
        protected void OnBtnFuelClicked(object sender, EventArgs e)
        {
            MainClass.ExportFuel();
        }
        #endregion

        #region Events

        /// <summary>
        /// Hover shows the rollover image img4. Setting State back to Normal keeps the button's
        /// drawing state unchanged, so the image alone signals the hover.
        /// </summary>
        protected void OnBtnSMBEntered(object sender, EventArgs e)
        {
            btnSMB.Image = img4;
            btnSMB.State = StateType.Normal;
        }

        /// <summary>
        /// Leaving restores the standard arrow cursor on the widget's window and the resting image
        /// img1. Leave also fires while the button is held, so a press followed by dragging off
        /// ends on img1 rather than the pressed img2.
        /// </summary>
        protected void OnBtnSMBLeft(object sender, EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnSMB.Image = img1;
            btnSMB.State = StateType.Normal;
        }

        /// <summary>
        /// Pressed shows img2 until the release handler or a pointer leave replaces it.
        /// </summary>
        protected void OnBtnSMBPressed(object sender, EventArgs e)
        {
            btnSMB.Image = img2;
            btnSMB.State = StateType.Normal;
        }

        /// <summary>
        /// Release shows img3, the resting picture, even though the pointer is still over the
        /// button. Traced through: enter gives img4, press gives img2, release gives img3, and the
        /// rollover look only returns on the next enter.
        /// </summary>
        protected void OnBtnSMBReleased(object sender, EventArgs e)
        {
            btnSMB.Image = img3;
            btnSMB.State = StateType.Normal;
        }

        /// <summary>
        /// The fuel handlers mirror the SMB ones: img9 on enter, img6 on leave, img7 on press and
        /// img8 on release, each followed by a reset to the Normal state.
        /// </summary>
        protected void OnBtnFuelEntered(object sender, EventArgs e)
        {
            btnFuel.Image = img9;
            btnFuel.State = StateType.Normal;
        }

        /// <summary>
        /// Like the SMB leave handler, this resets the cursor to the standard arrow and returns to
        /// the resting picture.
        /// </summary>
        protected void OnBtnFuelLeft(object sender, EventArgs e)
        {
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnFuel.Image = img6;
            btnFuel.State = StateType.Normal;
        } 

        protected void OnBtnFuelPressed(object sender, EventArgs e)
        {
            btnFuel.Image = img7;
            btnFuel.State = StateType.Normal;
        }

        protected void OnBtnFuelReleased(object sender, EventArgs e)
        {
            btnFuel.Image = img8;
            btnFuel.State = StateType.Normal;
        }
        #endregion

        #region Layout

        /// <summary>
        /// Builds the tree top-down. vbox1 holds the footer at position 0 and vbox5 at position 1.
        /// vbox5 holds vbox7, which stacks the title row (vbox8) above vbox6. Inside vbox6, hbox5
        /// carries the two buttons side by side and hbox8 carries their captions beneath in the
        /// same two-column pattern.
        /// </summary>
        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            Stetic.BinContainer.Attach(this);
            this.Name = "PriteVik.ExportWidget";

            vbox1 = new Gtk.VBox();
            vbox1.Name = "vbox1";
            vbox1.Spacing = 6;

            footer1 = new Footer();
            // The footer asks for 40 pixels of height and, with Expand and Fill off, keeps that
            // height at the top while vbox5, added with default packing, takes the remaining
            // space.
            footer1.HeightRequest = 40;
            // ButtonPressMask lets the footer receive mouse button presses.
            footer1.Events = Gdk.EventMask.ButtonPressMask;
            footer1.Name = "footer1";
            vbox1.Add(footer1);
            Gtk.Box.BoxChild w1 = (Gtk.Box.BoxChild)vbox1[footer1];
            w1.Position = 0;
            w1.Expand = false;
            w1.Fill = false;

            vbox5 = new Gtk.VBox();
            vbox5.Name = "vbox5";
            vbox5.Spacing = 6;

            vbox7 = new Gtk.VBox();
            vbox7.Name = "vbox7";
            vbox7.Spacing = 6;

            vbox8 = new Gtk.VBox();
            vbox8.Name = "vbox8";
            vbox8.Spacing = 6;

            hbox11 = new Gtk.HBox();
            hbox11.Name = "hbox11";
            hbox11.Spacing = 6;

            // Alignments with both scales at 1 act as empty spacers. Added with default Expand,
            // they share the spare width, while ExportTitle, with Expand off, keeps its natural
            // width between them.
            alignment20 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment20.Name = "alignment20";
            hbox11.Add(alignment20);
            Gtk.Box.BoxChild w2 = (Gtk.Box.BoxChild)hbox11[alignment20];
            w2.Position = 0;

            ExportTitle = new Gtk.Label();
            ExportTitle.Name = "ExportTitle";
            // An Xalign and Yalign of 0.05 place the text near the top-left corner of the label's
            // allocation.
            ExportTitle.Xalign = 0.05f;
            ExportTitle.Yalign = 0.05f;
            ExportTitle.LabelProp = Mono.Unix.Catalog.GetString("label3");
            hbox11.Add(ExportTitle);
            Gtk.Box.BoxChild w3 = (Gtk.Box.BoxChild)hbox11[ExportTitle];
            w3.Position = 1;
            w3.Expand = false;
            w3.Fill = false;

            alignment21 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment21.Name = "alignment21";

            hbox12 = new Gtk.HBox();
            hbox12.Name = "hbox12";
            hbox12.Spacing = 6;

            alignment39 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment39.Name = "alignment39";
            hbox12.Add(alignment39);
            Gtk.Box.BoxChild w4 = (Gtk.Box.BoxChild)hbox12[alignment39];
            w4.Position = 0;

            alignment21.Add(hbox12);
            hbox11.Add(alignment21);
            Gtk.Box.BoxChild w5 = (Gtk.Box.BoxChild)hbox11[alignment21];
            w5.Position = 2;

            vbox8.Add(hbox11);
            Gtk.Box.BoxChild w6 = (Gtk.Box.BoxChild)vbox8[hbox11];
            w6.Position = 0;
            w6.Expand = false;
            w6.Fill = false;

            alignment22 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment22.Name = "alignment22";
            vbox8.Add(alignment22);
            Gtk.Box.BoxChild w7 = (Gtk.Box.BoxChild)vbox8[alignment22];
            w7.Position = 1;

            vbox7.Add(vbox8);
            Gtk.Box.BoxChild w8 = (Gtk.Box.BoxChild)vbox7[vbox8];
            w8.Position = 0;

            vbox6 = new Gtk.VBox();
            vbox6.Name = "vbox6";
            vbox6.Spacing = 6;

            hbox5 = new Gtk.HBox();
            hbox5.Name = "hbox5";
            hbox5.Spacing = 6;

            hbox6 = new Gtk.HBox();
            hbox6.Name = "hbox6";
            hbox6.Spacing = 6;

            alignment14 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment14.Name = "alignment14";
            hbox6.Add(alignment14);
            Gtk.Box.BoxChild w9 = (Gtk.Box.BoxChild)hbox6[alignment14];
            w9.Position = 0;

            btnSMB = new Gtk.Button();
            btnSMB.CanFocus = true;
            btnSMB.Name = "btnSMB";
            btnSMB.UseUnderline = true;
            btnSMB.Relief = Gtk.ReliefStyle.None;
            btnSMB.Xalign = 0f;
            // Scales of 0 keep the image-and-label box at its natural size, pinned left and
            // vertically centred inside the button.
            Gtk.Alignment smbAlignment = new Gtk.Alignment(0f, 0.5f, 0f, 0f);
            Gtk.HBox smbBox = new Gtk.HBox();
            smbBox.Spacing = 2;
            Gtk.Image smbImage = new Gtk.Image();
            smbBox.Add(smbImage);
            Gtk.Label smbLabel = new Gtk.Label();
            smbBox.Add(smbLabel);
            smbAlignment.Add(smbBox);
            btnSMB.Add(smbAlignment);
            // The spacers at positions 0 and 2 expand while the button at position 1 does not, so
            // the button sits centred in hbox6; hbox7 repeats the same pattern for btnFuel.
            hbox6.Add(btnSMB);
            Gtk.Box.BoxChild w10 = (Gtk.Box.BoxChild)hbox6[btnSMB];
            w10.Position = 1;
            w10.Expand = false;
            w10.Fill = false;

            alignment13 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment13.Name = "alignment13";
            hbox6.Add(alignment13);
            Gtk.Box.BoxChild w11 = (Gtk.Box.BoxChild)hbox6[alignment13];
            w11.Position = 2;

            // hbox6 and hbox7 both expand inside hbox5, so they share the row's spare width
            // equally.
            hbox5.Add(hbox6);
            Gtk.Box.BoxChild w12 = (Gtk.Box.BoxChild)hbox5[hbox6];
            w12.Position = 0;

            hbox7 = new Gtk.HBox();
            hbox7.Name = "hbox7";
            hbox7.Spacing = 6;

            alignment12 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment12.Name = "alignment12";
            hbox7.Add(alignment12);
            Gtk.Box.BoxChild w13 = (Gtk.Box.BoxChild)hbox7[alignment12];
            w13.Position = 0;

            btnFuel = new Gtk.Button();
            btnFuel.CanFocus = true;
            btnFuel.Name = "btnFuel";
            btnFuel.UseUnderline = true;
            btnFuel.Relief = Gtk.ReliefStyle.None;
            btnFuel.Xalign = 0f;
            Gtk.Alignment fuelAlignment = new Gtk.Alignment(0f, 0.5f, 0f, 0f);
            Gtk.HBox fuelBox = new Gtk.HBox();
            fuelBox.Spacing = 2;
            Gtk.Image fuelImage = new Gtk.Image();
            fuelBox.Add(fuelImage);
            Gtk.Label fuelLabel = new Gtk.Label();
            fuelBox.Add(fuelLabel);
            fuelAlignment.Add(fuelBox);
            btnFuel.Add(fuelAlignment);
            hbox7.Add(btnFuel);
            Gtk.Box.BoxChild w14 = (Gtk.Box.BoxChild)hbox7[btnFuel];
            w14.Position = 1;
            w14.Expand = false;
            w14.Fill = false;

            alignment11 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment11.Name = "alignment11";
            hbox7.Add(alignment11);
            Gtk.Box.BoxChild w15 = (Gtk.Box.BoxChild)hbox7[alignment11];
            w15.Position = 2;

            hbox5.Add(hbox7);
            Gtk.Box.BoxChild w16 = (Gtk.Box.BoxChild)hbox5[hbox7];
            w16.Position = 1;

            vbox6.Add(hbox5);
            Gtk.Box.BoxChild w17 = (Gtk.Box.BoxChild)vbox6[hbox5];
            w17.Position = 0;
            w17.Expand = false;
            w17.Fill = false;

            hbox8 = new Gtk.HBox();
            hbox8.Name = "hbox8";
            hbox8.Spacing = 6;

            hbox9 = new Gtk.HBox();
            hbox9.Name = "hbox9";
            hbox9.Spacing = 6;

            alignment18 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment18.Name = "alignment18";
            hbox9.Add(alignment18);
            Gtk.Box.BoxChild w18 = (Gtk.Box.BoxChild)hbox9[alignment18];
            w18.Position = 0;

            SMBButtonTitle = new Gtk.Label();
            SMBButtonTitle.Name = "SMBButtonTitle";
            // Xpad adds 35 pixels of padding on both the left and the right of the caption text.
            SMBButtonTitle.Xpad = 35;
            SMBButtonTitle.LabelProp = Mono.Unix.Catalog.GetString("SMBLabel");
            SMBButtonTitle.Justify = Gtk.Justification.Center;
            hbox9.Add(SMBButtonTitle);
            Gtk.Box.BoxChild w19 = (Gtk.Box.BoxChild)hbox9[SMBButtonTitle];
            w19.Position = 1;
            w19.Expand = false;
            w19.Fill = false;

            alignment17 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment17.Name = "alignment17";
            hbox9.Add(alignment17);
            Gtk.Box.BoxChild w20 = (Gtk.Box.BoxChild)hbox9[alignment17];
            w20.Position = 2;

            // hbox8 repeats hbox5's two-column pattern, placing SMBButtonTitle in the left column
            // under btnSMB and FuelButtonTitle in the right column under btnFuel.
            hbox8.Add(hbox9);
            Gtk.Box.BoxChild w21 = (Gtk.Box.BoxChild)hbox8[hbox9];
            w21.Position = 0;

            hbox10 = new Gtk.HBox();
            hbox10.Name = "hbox10";
            hbox10.Spacing = 6;

            alignment16 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment16.Name = "alignment16";
            hbox10.Add(alignment16);
            Gtk.Box.BoxChild w22 = (Gtk.Box.BoxChild)hbox10[alignment16];
            w22.Position = 0;

            FuelButtonTitle = new Gtk.Label();
            FuelButtonTitle.Name = "FuelButtonTitle";
            FuelButtonTitle.Xpad = 35;
            FuelButtonTitle.LabelProp = Mono.Unix.Catalog.GetString("FuelLabel");
            FuelButtonTitle.Justify = Gtk.Justification.Center;
            hbox10.Add(FuelButtonTitle);
            Gtk.Box.BoxChild w23 = (Gtk.Box.BoxChild)hbox10[FuelButtonTitle];
            w23.Position = 1;
            w23.Expand = false;
            w23.Fill = false;

            alignment15 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment15.Name = "alignment15";
            hbox10.Add(alignment15);
            Gtk.Box.BoxChild w24 = (Gtk.Box.BoxChild)hbox10[alignment15];
            w24.Position = 2;

            hbox8.Add(hbox10);
            Gtk.Box.BoxChild w25 = (Gtk.Box.BoxChild)hbox8[hbox10];
            w25.Position = 1;

            vbox6.Add(hbox8);
            Gtk.Box.BoxChild w26 = (Gtk.Box.BoxChild)vbox6[hbox8];
            w26.Position = 1;
            w26.Expand = false;
            w26.Fill = false;

            vbox7.Add(vbox6);
            Gtk.Box.BoxChild w27 = (Gtk.Box.BoxChild)vbox7[vbox6];
            w27.Position = 1;
            w27.Expand = false;
            w27.Fill = false;

            // alignment9, alignment19 and alignment10 expand with default packing and take up
            // leftover height below the title, buttons and captions.
            alignment9 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment9.Name = "alignment9";
            vbox7.Add(alignment9);
            Gtk.Box.BoxChild w28 = (Gtk.Box.BoxChild)vbox7[alignment9];
            w28.Position = 2;

            vbox5.Add(vbox7);
            Gtk.Box.BoxChild w29 = (Gtk.Box.BoxChild)vbox5[vbox7];
            w29.Position = 0;

            alignment19 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment19.Name = "alignment19";
            vbox5.Add(alignment19);
            Gtk.Box.BoxChild w30 = (Gtk.Box.BoxChild)vbox5[alignment19];
            w30.Position = 1;

            alignment10 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            alignment10.Name = "alignment10";
            vbox5.Add(alignment10);
            Gtk.Box.BoxChild w31 = (Gtk.Box.BoxChild)vbox5[alignment10];
            w31.Position = 2;

            vbox1.Add(vbox5);
            Gtk.Box.BoxChild w32 = (Gtk.Box.BoxChild)vbox1[vbox5];
            w32.Position = 1;

            this.Add(vbox1);
            // ShowAll makes every child visible, then Hide hides only this widget, so the panel
            // appears fully built the moment a caller shows it.
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.Hide();

            // Handlers attach last, after both buttons exist; each button gets five handlers, one
            // per signal.
            btnSMB.Clicked += new EventHandler(OnBtnSMBClicked);
            btnSMB.Entered += new EventHandler(OnBtnSMBEntered);
            btnSMB.Left += new EventHandler(OnBtnSMBLeft);
            btnSMB.Pressed += new EventHandler(OnBtnSMBPressed);
            btnSMB.Released += new EventHandler(OnBtnSMBReleased);
            btnFuel.Clicked += new EventHandler(OnBtnFuelClicked);
            btnFuel.Entered += new EventHandler(OnBtnFuelEntered);
            btnFuel.Left += new EventHandler(OnBtnFuelLeft);
            btnFuel.Pressed += new EventHandler(OnBtnFuelPressed);
            btnFuel.Released += new EventHandler(OnBtnFuelReleased);
        }

        #endregion
	}
}
