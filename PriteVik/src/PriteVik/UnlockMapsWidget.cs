/*
 * Builds a two-page Gtk panel for unlocking paid features. One page offers Purchase and Unlock
 * buttons, or a registration link for eligible units; the other takes an unlock code. Build lays
 * out both pages and wires the handlers, then Initialize scales the shared button images and
 * ResetStatusControls picks the texts and the visible page from Program.LicenseType and
 * Program.UIAccessControl. For activated traffic it also derives an expiry label from a stored
 * MMddyyyy value, cross-checked against the connected device's BrisanixParams.ini. Entering a code
 * calls MainController.Activate and, on success, clears the matching lock flag on Program; the
 * Register methods run a forced activation for registration-only units and then return home
 * through the footer.
 */
namespace PriteVik
{
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.IO;
	using System.Diagnostics;
	using System.Windows.Forms;
    using Gtk;
    using DockLib;
    using EventProcessingService = DockLib.EventProcessingService;
    using DockController;
    
	[System.ComponentModel.ToolboxItem(true)]
	public class UnlockMapsWidget : Gtk.Bin
	{
		private Gtk.VBox vbox2;
		private Footer footer1;
		private Gtk.HBox hboxButtons;
		private Gtk.Alignment alignment10;
		private Gtk.Alignment alignment18;
		private Gtk.VBox vbox6;
		private Gtk.VBox vbox7;
		private Gtk.VBox vbox18;
		private Gtk.Alignment alignment16;
		private Gtk.Label lblTrafficExpiration;
		private Gtk.Alignment alignment40;
		private Gtk.Label lblMessage1;
		private Gtk.Label lblMessage2;
		private Gtk.VBox vbox8;
		private Gtk.HBox hbox5;
		private Gtk.VBox vbox9;
		private Gtk.Alignment alignment11;
		private Gtk.VBox vbox10;
		private Gtk.HBox hbox6;
		private Gtk.Alignment alignment19;
		private Gtk.Button btnPurchase;
		private Gtk.Alignment alignment20;
		private Gtk.Label lblPurchase;
		private Gtk.Alignment alignment12;
		private Gtk.Alignment alignment13;
		private Gtk.VBox vbox19;
		private Gtk.Alignment alignment14;
		private Gtk.VBox vbox20;
		private Gtk.HBox hbox7;
		private Gtk.Alignment alignment22;
		private Gtk.Button btnUnlock;
		private Gtk.Alignment alignment21;
		private Gtk.Label lblUnlock;
		private Gtk.Alignment alignment41;
		private HyperLinkWidget SubmitWidget;
		private Gtk.Alignment alignment17;
		private Gtk.Alignment alignment15;
		private Gtk.HBox hboxCodes;
		private Gtk.Alignment alignment23;
		private Gtk.Alignment alignment24;
		private Gtk.VBox vbox11;
		private Gtk.VBox vbox12;
		private Gtk.VBox vbox17;
		private Gtk.Alignment alignment38;
		private Gtk.Label lblCodeMessage;
		private Gtk.Alignment alignment39;
		private Gtk.HBox hbox11;
		private Gtk.Alignment alignment25;
		private Gtk.Entry CodeEntry;
		private Gtk.Alignment alignment37;
		private Gtk.HBox hbox8;
		private Gtk.VBox vbox13;
		private Gtk.Alignment alignment26;
		private Gtk.VBox vbox14;
		private Gtk.HBox hbox9;
		private Gtk.Alignment alignment27;
		private Gtk.Button btnEnter;
		private Gtk.Alignment alignment28;
		private Gtk.Label lblEnter;
		private Gtk.Alignment alignment29;
		private Gtk.Alignment alignment30;
		private Gtk.VBox vbox15;
		private Gtk.Alignment alignment31;
		private Gtk.VBox vbox16;
		private Gtk.HBox hbox10;
		private Gtk.Alignment alignment32;
		private Gtk.Button btnCancel;
		private Gtk.Alignment alignment33;
		private Gtk.Label lblCancel;
		private Gtk.Alignment alignment34;
		private Gtk.Alignment alignment35;
		private Gtk.Alignment alignment36;

		/// <summary>
		/// Reset to false at the start of every Enter click and set to true only when Activate
		/// returns Activated. It then selects the error branch or the success branch in the same
		/// handler.
		/// </summary>
		private bool bUnLockSuccess = false;
		/// <summary>
		/// Taken from the singleton when the widget is constructed. Some handlers use this field
		/// and others call MainController.Instance directly, so both paths reach the same object.
		/// </summary>
		public MainController Controller = MainController.Instance;

        /// <summary>
        /// These static images are shared by every instance and loaded when the type is first used.
        /// Each button has five of them. For Purchase, img1 is shown on leave, img2 on press, img3
        /// on release, img4 on enter and img5 at reset. img6–img10 (Unlock), img11–img15 (Enter)
        /// and img16–img20 (Cancel) follow the same order.
        /// </summary>
        static Gtk.Image img1 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Purchase_active.png", Program.LaunchAppType)));
		static Gtk.Image img2 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Purchase_down.png", Program.LaunchAppType)));
		static Gtk.Image img3 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Purchase_active.png", Program.LaunchAppType)));
		static Gtk.Image img4 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Purchase_rollover.png", Program.LaunchAppType)));
		static Gtk.Image img5 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Purchase_active.png", Program.LaunchAppType)));
		static Gtk.Image img6 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Unlock_active.png", Program.LaunchAppType)));
		static Gtk.Image img7 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Unlock_down.png", Program.LaunchAppType)));
		static Gtk.Image img8 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Unlock_active.png", Program.LaunchAppType)));
		static Gtk.Image img9 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Unlock_rollover.png", Program.LaunchAppType)));
		static Gtk.Image img10 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Unlock_active.png", Program.LaunchAppType)));
		static Gtk.Image img11 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
		static Gtk.Image img12 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_down.png", Program.LaunchAppType)));
		static Gtk.Image img13 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
		static Gtk.Image img14 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_rollover.png", Program.LaunchAppType)));
		static Gtk.Image img15 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
		static Gtk.Image img16 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
		static Gtk.Image img17 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType)));
		static Gtk.Image img18 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
		static Gtk.Image img19 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType)));
		static Gtk.Image img20 = new Gtk.Image (Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));              
                
		/// <summary>
		/// Build must run before Initialize, because Initialize and ResetStatusControls write to
		/// widgets that only Build creates.
		/// </summary>
		public UnlockMapsWidget ()
		{
			this.Build ();
			Initialize();
		}

		/// <summary>
		/// Returns a centred alignment that fills all the space it is given. The layout packs these
		/// with expand and fill set, using them as flexible spacers that push the fixed-size
		/// buttons and labels toward the centre.
		/// </summary>
		private static Gtk.Alignment NewAlignment (string name)
		{
			Gtk.Alignment alignment = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			alignment.Name = name;
			return alignment;
		}

		/// <summary>
		/// Every vertical box created by this layout gets a spacing of 6 through this helper.
		/// </summary>
		private static Gtk.VBox NewVBox (string name)
		{
			Gtk.VBox box = new Gtk.VBox ();
			box.Name = name;
			box.Spacing = 6;
			return box;
		}

		/// <summary>
		/// Horizontal counterpart of NewVBox, also with a spacing of 6, so both kinds of box line
		/// up evenly.
		/// </summary>
		private static Gtk.HBox NewHBox (string name)
		{
			Gtk.HBox box = new Gtk.HBox ();
			box.Name = name;
			box.Spacing = 6;
			return box;
		}

		/// <summary>
		/// Makes a borderless, focusable button whose child is a left-aligned box holding an empty
		/// image and an empty label. The visible picture comes later from the Image property, which
		/// ResetStatusControls and the hover and press handlers assign.
		/// </summary>
		private static Gtk.Button NewImageButton (string name)
		{
			Gtk.Button button = new Gtk.Button ();
			button.CanFocus = true;
			button.Name = name;
			button.UseUnderline = true;
			button.Relief = Gtk.ReliefStyle.None;
			button.Xalign = 0F;
			Gtk.Alignment content = new Gtk.Alignment (0F, 0.5F, 0F, 0F);
			Gtk.HBox contentBox = new Gtk.HBox ();
			contentBox.Spacing = 2;
			contentBox.Add (new Gtk.Image ());
			contentBox.Add (new Gtk.Label ());
			content.Add (contentBox);
			button.Add (content);
			return button;
		}

		/// <summary>
		/// Creates the widget tree and subscribes all twenty button handlers. Both pages are packed
		/// into vbox2 below the footer. ShowAll makes every child visible, so the code page remains
		/// shown until ResetStatusControls hides it. The widget itself is left hidden for its
		/// container to show.
		/// </summary>
		protected virtual void Build ()
		{
			Stetic.Gui.Initialize (this);
			Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.UnlockMapsWidget";

			this.vbox2 = NewVBox ("vbox2");
			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			// The footer and the hyperlink both get ButtonPressMask so they receive mouse clicks.
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox2.PackStart (this.footer1, false, false, 0);

			// purchase / unlock page
			this.hboxButtons = NewHBox ("hboxButtons");
			// The expanding spacers on the left (alignment10) and right (alignment15) flank vbox6,
			// which is packed without expansion. This keeps the button column centred horizontally
			// as the panel resizes.
			this.alignment10 = NewAlignment ("alignment10");
			this.alignment18 = NewAlignment ("alignment18");
			this.alignment10.Add (this.alignment18);
			this.hboxButtons.PackStart (this.alignment10, true, true, 0);

			this.vbox6 = NewVBox ("vbox6");
			this.vbox7 = NewVBox ("vbox7");
			this.vbox18 = NewVBox ("vbox18");
			// The expanding alignments above and below lblTrafficExpiration centre the label
			// vertically within vbox18.
			this.alignment16 = NewAlignment ("alignment16");
			this.vbox18.PackStart (this.alignment16, true, true, 0);
			this.lblTrafficExpiration = new Gtk.Label ();
			this.lblTrafficExpiration.Name = "lblTrafficExpiration";
			this.vbox18.PackStart (this.lblTrafficExpiration, false, false, 0);
			this.alignment40 = NewAlignment ("alignment40");
			this.vbox18.PackStart (this.alignment40, true, true, 0);
			this.vbox7.PackStart (this.vbox18, true, true, 0);

			this.lblMessage1 = new Gtk.Label ();
			this.lblMessage1.Name = "lblMessage1";
			this.vbox7.PackStart (this.lblMessage1, false, false, 0);
			this.lblMessage2 = new Gtk.Label ();
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.LabelProp = Mono.Unix.Catalog.GetString ("label2");
			this.vbox7.PackStart (this.lblMessage2, false, false, 0);
			this.vbox6.PackStart (this.vbox7, true, true, 0);

			this.vbox8 = NewVBox ("vbox8");
			this.hbox5 = NewHBox ("hbox5");

			this.vbox9 = NewVBox ("vbox9");
			this.alignment11 = NewAlignment ("alignment11");
			this.vbox9.PackStart (this.alignment11, true, true, 0);
			this.vbox10 = NewVBox ("vbox10");
			this.hbox6 = NewHBox ("hbox6");
			this.alignment19 = NewAlignment ("alignment19");
			this.hbox6.PackStart (this.alignment19, true, true, 0);
			// Purchase and Unlock share hbox5. ResetStatusControls hides hbox5 for
			// registration-only units and shows SubmitWidget in its place.
			this.btnPurchase = NewImageButton ("btnPurchase");
			this.hbox6.PackStart (this.btnPurchase, false, false, 0);
			this.alignment20 = NewAlignment ("alignment20");
			this.hbox6.PackStart (this.alignment20, true, true, 0);
			this.vbox10.PackStart (this.hbox6, false, false, 0);
			this.lblPurchase = new Gtk.Label ();
			this.lblPurchase.Name = "lblPurchase";
			this.vbox10.PackStart (this.lblPurchase, false, false, 0);
			this.vbox9.PackStart (this.vbox10, false, false, 0);
			this.alignment12 = NewAlignment ("alignment12");
			this.vbox9.PackStart (this.alignment12, true, true, 0);
			this.hbox5.PackStart (this.vbox9, false, false, 0);

			this.alignment13 = NewAlignment ("alignment13");
			this.hbox5.PackStart (this.alignment13, true, true, 0);

			this.vbox19 = NewVBox ("vbox19");
			this.alignment14 = NewAlignment ("alignment14");
			this.vbox19.PackStart (this.alignment14, true, true, 0);
			this.vbox20 = NewVBox ("vbox20");
			this.hbox7 = NewHBox ("hbox7");
			this.alignment22 = NewAlignment ("alignment22");
			this.hbox7.PackStart (this.alignment22, true, true, 0);
			this.btnUnlock = NewImageButton ("btnUnlock");
			this.hbox7.PackStart (this.btnUnlock, false, false, 0);
			this.alignment21 = NewAlignment ("alignment21");
			this.hbox7.PackStart (this.alignment21, true, true, 0);
			this.vbox20.PackStart (this.hbox7, false, false, 0);
			this.lblUnlock = new Gtk.Label ();
			this.lblUnlock.Name = "lblUnlock";
			this.lblUnlock.LabelProp = Mono.Unix.Catalog.GetString ("label2");
			this.vbox20.PackStart (this.lblUnlock, false, false, 0);
			this.vbox19.PackStart (this.vbox20, false, false, 0);
			this.alignment41 = NewAlignment ("alignment41");
			this.vbox19.PackStart (this.alignment41, true, true, 0);
			this.hbox5.PackStart (this.vbox19, false, false, 0);
			this.vbox8.PackStart (this.hbox5, true, true, 0);

			// Holds the registration link. ResetStatusControls sets its text, its URL string and a
			// back-reference to this panel whenever it is made visible.
			this.SubmitWidget = new HyperLinkWidget ();
			this.SubmitWidget.Events = Gdk.EventMask.ButtonPressMask;
			this.SubmitWidget.Name = "SubmitWidget";
			this.vbox8.PackStart (this.SubmitWidget, false, false, 0);
			this.vbox6.PackStart (this.vbox8, true, true, 0);
			this.alignment17 = NewAlignment ("alignment17");
			this.vbox6.PackStart (this.alignment17, true, true, 0);
			this.hboxButtons.PackStart (this.vbox6, false, false, 0);
			this.alignment15 = NewAlignment ("alignment15");
			this.hboxButtons.PackStart (this.alignment15, true, true, 0);
			this.vbox2.PackStart (this.hboxButtons, true, true, 0);

			// unlock code entry page
			this.hboxCodes = NewHBox ("hboxCodes");
			this.alignment23 = NewAlignment ("alignment23");
			this.alignment24 = NewAlignment ("alignment24");
			this.alignment23.Add (this.alignment24);
			this.hboxCodes.PackStart (this.alignment23, true, true, 0);

			this.vbox11 = NewVBox ("vbox11");
			this.vbox12 = NewVBox ("vbox12");
			this.vbox17 = NewVBox ("vbox17");
			this.alignment38 = NewAlignment ("alignment38");
			this.vbox17.PackStart (this.alignment38, true, true, 0);
			this.lblCodeMessage = new Gtk.Label ();
			this.lblCodeMessage.Name = "lblCodeMessage";
			this.lblCodeMessage.LabelProp = Mono.Unix.Catalog.GetString ("label2");
			this.vbox17.PackStart (this.lblCodeMessage, false, false, 0);
			this.vbox12.PackStart (this.vbox17, true, true, 0);
			this.alignment39 = NewAlignment ("alignment39");
			this.vbox12.PackStart (this.alignment39, true, true, 0);

			this.hbox11 = NewHBox ("hbox11");
			this.alignment25 = NewAlignment ("alignment25");
			this.hbox11.PackStart (this.alignment25, true, true, 0);
			this.CodeEntry = new Gtk.Entry ();
			this.CodeEntry.CanFocus = true;
			this.CodeEntry.Name = "CodeEntry";
			this.CodeEntry.IsEditable = true;
			this.CodeEntry.InvisibleChar = '●';
			this.hbox11.PackStart (this.CodeEntry, true, true, 0);
			this.alignment37 = NewAlignment ("alignment37");
			this.hbox11.PackStart (this.alignment37, true, true, 0);
			this.vbox12.PackStart (this.hbox11, false, false, 0);
			this.vbox11.PackStart (this.vbox12, true, true, 0);

			this.hbox8 = NewHBox ("hbox8");

			this.vbox13 = NewVBox ("vbox13");
			this.alignment26 = NewAlignment ("alignment26");
			this.vbox13.PackStart (this.alignment26, true, true, 0);
			this.vbox14 = NewVBox ("vbox14");
			this.hbox9 = NewHBox ("hbox9");
			this.alignment27 = NewAlignment ("alignment27");
			this.hbox9.PackStart (this.alignment27, true, true, 0);
			this.btnEnter = NewImageButton ("btnEnter");
			this.hbox9.PackStart (this.btnEnter, false, false, 0);
			this.alignment28 = NewAlignment ("alignment28");
			this.hbox9.PackStart (this.alignment28, true, true, 0);
			this.vbox14.PackStart (this.hbox9, false, false, 0);
			this.lblEnter = new Gtk.Label ();
			this.lblEnter.Name = "lblEnter";
			this.vbox14.PackStart (this.lblEnter, false, false, 0);
			this.vbox13.PackStart (this.vbox14, false, false, 0);
			this.alignment29 = NewAlignment ("alignment29");
			this.vbox13.PackStart (this.alignment29, true, true, 0);
			this.hbox8.PackStart (this.vbox13, false, false, 0);

			this.alignment30 = NewAlignment ("alignment30");
			this.hbox8.PackStart (this.alignment30, true, true, 0);

			this.vbox15 = NewVBox ("vbox15");
			this.alignment31 = NewAlignment ("alignment31");
			this.vbox15.PackStart (this.alignment31, true, true, 0);
			this.vbox16 = NewVBox ("vbox16");
			this.hbox10 = NewHBox ("hbox10");
			this.alignment32 = NewAlignment ("alignment32");
			this.hbox10.PackStart (this.alignment32, true, true, 0);
			this.btnCancel = NewImageButton ("btnCancel");
			this.hbox10.PackStart (this.btnCancel, false, false, 0);
			this.alignment33 = NewAlignment ("alignment33");
			this.hbox10.PackStart (this.alignment33, true, true, 0);
			this.vbox16.PackStart (this.hbox10, false, false, 0);
			this.lblCancel = new Gtk.Label ();
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.LabelProp = Mono.Unix.Catalog.GetString ("label2");
			this.vbox16.PackStart (this.lblCancel, false, false, 0);
			this.vbox15.PackStart (this.vbox16, false, false, 0);
			this.alignment34 = NewAlignment ("alignment34");
			this.vbox15.PackStart (this.alignment34, true, true, 0);
			this.hbox8.PackStart (this.vbox15, false, false, 0);

			this.vbox11.PackStart (this.hbox8, true, true, 0);
			this.alignment35 = NewAlignment ("alignment35");
			this.vbox11.PackStart (this.alignment35, true, true, 0);
			this.hboxCodes.PackStart (this.vbox11, false, false, 0);
			this.alignment36 = NewAlignment ("alignment36");
			this.hboxCodes.PackStart (this.alignment36, true, true, 0);
			this.vbox2.PackStart (this.hboxCodes, true, true, 0);

			this.Add (this.vbox2);
			// Calling ShowAll on the child and then Hide on the widget prepares the inner tree for
			// display. The panel itself appears only when its owner shows it.
			if (this.Child != null)
				this.Child.ShowAll ();
			this.Hide ();

			// Every button gets the same five handlers. Clicked performs the action; Entered,
			// Left, Pressed and Released only swap images.
			this.btnPurchase.Clicked += new System.EventHandler (this.OnBtnPurchaseClicked);
			this.btnPurchase.Entered += new System.EventHandler (this.OnBtnPurchaseEntered);
			this.btnPurchase.Left += new System.EventHandler (this.OnBtnPurchaseLeft);
			this.btnPurchase.Pressed += new System.EventHandler (this.OnBtnPurchasePressed);
			this.btnPurchase.Released += new System.EventHandler (this.OnBtnPurchaseReleased);
			this.btnUnlock.Clicked += new System.EventHandler (this.OnBtnUnlockClicked);
			this.btnUnlock.Entered += new System.EventHandler (this.OnBtnUnlockEntered);
			this.btnUnlock.Left += new System.EventHandler (this.OnBtnUnlockLeft);
			this.btnUnlock.Pressed += new System.EventHandler (this.OnBtnUnlockPressed);
			this.btnUnlock.Released += new System.EventHandler (this.OnBtnUnlockReleased);
			this.btnEnter.Clicked += new System.EventHandler (this.OnBtnEnterClicked);
			this.btnEnter.Entered += new System.EventHandler (this.OnBtnEnterEntered);
			this.btnEnter.Left += new System.EventHandler (this.OnBtnEnterLeft);
			this.btnEnter.Pressed += new System.EventHandler (this.OnBtnEnterPressed);
			this.btnEnter.Released += new System.EventHandler (this.OnBtnEnterReleased);
			this.btnCancel.Clicked += new System.EventHandler (this.OnBtnCancelClicked);
			this.btnCancel.Entered += new System.EventHandler (this.OnBtnCancelEntered);
			this.btnCancel.Left += new System.EventHandler (this.OnBtnCancelLeft);
			this.btnCancel.Pressed += new System.EventHandler (this.OnBtnCancelPressed);
			this.btnCancel.Released += new System.EventHandler (this.OnBtnCancelReleased);
		}
        
		/// <summary>
		/// Scales the twenty shared images for small screens and then applies the default page
		/// state.
		/// </summary>
		private void Initialize()
		{
			// shrink the button images to fit small screens (e.g. 1024x600)
			int width, height;
			// On a primary screen 600 pixels high or less, every image is rescaled to 38×38; on a
			// 768-pixel-high screen they keep their resource size. The images are static, so each
			// new instance on a small screen resamples them again, but the result stays 38×38.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) 
			{
				width = 38;
				height = 38;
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
				img11.Pixbuf = img11.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img12.Pixbuf = img12.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img13.Pixbuf = img13.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img14.Pixbuf = img14.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img15.Pixbuf = img15.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img16.Pixbuf = img16.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img17.Pixbuf = img17.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img18.Pixbuf = img18.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img19.Pixbuf = img19.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				img20.Pixbuf = img20.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
			}
			
			ResetStatusControls ();
		}
		
        /// <summary>
        /// Returns the panel to the purchase/unlock page and rebuilds its texts from the license
        /// type. It is called from Initialize and is public so the owner can call it again to
        /// restore the default view. LTM and Traffic choose between the registration link and the
        /// purchase buttons by eligibility, and Predictive always shows the link. Any other license
        /// type skips all three branches and only receives the shared resets at the end.
        /// </summary>
        public void ResetStatusControls()
		{
			/*status expired or status none*/				
			hboxButtons.Visible = true;
			hboxCodes.Visible = false;
			// Setting -1 clears the fixed width that OnBtnEnterClicked pins on this label when it
			// shows an error message.
			lblCodeMessage.WidthRequest = -1;
			
			// These hold the parsed parts of the expiry date. They are filled first from the ini
			// file and then again from whichever stored value survives the check.
			var month = 0;
			var day = 0;
			var year = 0;
			// Extract MMddyyyy from file BrisanixParams.ini
			lblTrafficExpiration.Text = "";				
			if(Program.LicenseType == DocUtils.LicenseType.LTM)
			{
				footer1.LabelFooterTitle = Languages.GetString("LblLifetimeMaps");
				// Eligible units register instead of buying. hbox5, which holds the two buttons,
				// is hidden and SubmitWidget shows the registration link.
				if(Program.UIAccessControl.IsAutoLTMUEligible)
				{
					//Display Registration only message
					hbox5.Visible = false;
					SubmitWidget.Visible = true;
					lblMessage1.Text = Languages.GetString("LblLTMRegisterDesc");
					lblCodeMessage.Text = "";
					// the link also needs its leave style set
					SubmitWidget.HLText = Languages.GetString("LblLTMRegisterSubmit");
					SubmitWidget.URL = "RegisterLifetimeMaps";
					SubmitWidget.SetOnLeaveStyle(true);
					// Gives the link widget a reference back to this panel.
					SubmitWidget.unlockWidget = this;
				}
				else
				{
					//Display purchase instructions
					hbox5.Visible = true;
					// Purchase path: the two buttons are shown, the link is hidden, and the code
					// page's message is set to the LTM confirmation text.
					SubmitWidget.Visible = false;
					lblMessage1.Text = Languages.GetString("LblLifetimePurchase");
					lblCodeMessage.Text = Languages.GetString("LblConfirmation");
				}
			}
			else if(Program.LicenseType == DocUtils.LicenseType.Traffic)
			{
				footer1.LabelFooterTitle = Languages.GetString("LblTraffic");
				// Same choice as the LTM branch, driven by the traffic eligibility flag instead.
				if(Program.UIAccessControl.IsAutoTrafficEligible) //this is auto registration traffic unit (both xite traffic/pro/devkit traffic)
				{
					//Display Registration only message
					hbox5.Visible = false;
					SubmitWidget.Visible = true;
					lblMessage1.Text = Languages.GetString("LblTrafficRegisterDesc");
					lblCodeMessage.Text = "";
					// the link also needs its leave style set
					SubmitWidget.HLText = Languages.GetString("LblTrafficRegisterSubmit");
					SubmitWidget.URL = "RegisterTraffic";
					SubmitWidget.SetOnLeaveStyle(true);
					SubmitWidget.unlockWidget = this;                    
				}
				else //there are 3 products aside from pTraffic so will need to be handled separately
				{
					// Purchase path for traffic: hbox5 returns and the code page message becomes
					// the traffic confirmation text.
					footer1.LabelFooterTitle = Languages.GetString("LblTraffic");
					//Display purchase instructions
					hbox5.Visible = true;
					SubmitWidget.Visible = false;
					lblMessage1.Text = Languages.GetString("LblTrafficPurchase");
					lblCodeMessage.Text = Languages.GetString("LblTrafficConfirmation");
				}
				
				// if "TrafficActivated" and "Xite Device Registered" are o.k., use BrisanixParams.ini border date
				if(Program.UIAccessControl.IsTrafficActivated) 
				{
					// The expiry text appears only when traffic is activated. The stored
					// TrafficExpiration value is read as MMddyyyy, and an empty value falls back
					// to the controller's date further down.
					string sTrafficExpire = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "TrafficExpiration");
					if (!string.IsNullOrEmpty (sTrafficExpire)) 
					{
						// Any failure in this block, from opening the file to parsing a date, is
						// caught. In that case lblTrafficExpiration stays blank, as it was set at
						// the top of the method.
						try {
							// With a device attached, the date in the device's BrisanixParams.ini
							// is compared with the stored value before it is used. Without a
							// device, the stored value is parsed directly.
							if (Program.IsDeviceConnected) {
							
								string fileName ="";
								// On Windows, DriveLetter is treated as a bare letter and gets ':'
								// plus a separator. On other systems it is used directly as the
								// path prefix.
								if(Program.IsWindows)
								{
									fileName = Program.CurrentDevice.DriveLetter + ":" + System.IO.Path.DirectorySeparatorChar + "Navi" + System.IO.Path.DirectorySeparatorChar + "Bin" + System.IO.Path.DirectorySeparatorChar + "BrisanixParams.ini";	
								}
								else
								{
									fileName =  Program.CurrentDevice.DriveLetter + "Navi" + System.IO.Path.DirectorySeparatorChar + "Bin" + System.IO.Path.DirectorySeparatorChar + "BrisanixParams.ini";
								}
														
								StreamReader fs = new StreamReader (fileName);
								
								string line = "";
								// Lines are read until the first trafficexp= entry is found or the
								// file ends.
								while (!fs.EndOfStream) {
									line = fs.ReadLine ();
									// A usable line has at least 19 characters: the 11-character
									// prefix trafficexp= followed by 8 digits in MMddyyyy order.
									// The month is at offsets 11–12, the day at 13–14 and the year
									// at 15–18. Shorter lines, including blank ones, are skipped.
									if (line.Length < 19)
										continue;

									// The prefix comparison ignores case, so TrafficExp= also
									// matches. Because of the break, only the first matching line
									// is used.
									if (line.Substring (0, 11).ToLower ().Equals ("trafficexp=")) {
										month = Convert.ToInt32 (line.Substring (11, 2));
										day = Convert.ToInt32 (line.Substring (13, 2));
										year = Convert.ToInt32 (line.Substring (15, 4));
										
										DateTime maxTrafficDate = new DateTime (year, month, day);
										// The stored value is expected to equal the file date plus
										// one day, formatted as MMddyyyy. For a file date on a
										// month's last day, the expected value is therefore the
										// first day of the next month. On any mismatch, the stored
										// value is replaced by the controller's date.
										maxTrafficDate = maxTrafficDate.AddDays(1);
										
										// refresh in case device manifest file was modified
										if(!sTrafficExpire.Equals(maxTrafficDate.ToString("MMddyyyy")))
											sTrafficExpire = MainController.Instance.GetTrafficExpirationDate();
										
										break;
									}
								}
								fs.Close();
							}
							// Whichever value remains, stored or refreshed, is parsed again as
							// MMddyyyy. A value shorter than 8 characters, containing non-digits,
							// or naming an impossible date throws into the catch.
							month = Convert.ToInt32 (sTrafficExpire.Substring (0, 2));
							day = Convert.ToInt32 (sTrafficExpire.Substring (2, 2));
							year = Convert.ToInt32 (sTrafficExpire.Substring (4, 4));
							DateTime dt = new DateTime (year, month, day);
							// A date counts as expired on its own day: when today equals the
							// parsed date, the expired text is shown rather than a future expiry.
							if (DateTime.Today >= dt)
								lblTrafficExpiration.Text = Languages.GetString ("LblTrafficExpired");
							else {
                                // The {0:d} format uses the current culture's short date pattern.
                                sTrafficExpire = string.Format("{0:d}", dt);
								lblTrafficExpiration.Text = Languages.GetString ("LblTrafficExpires") + " " + sTrafficExpire;
							}
								
						} catch (Exception) {

						}
					} 
					else //we could not use device info, rely on xml
					{
						// With no stored value, the controller's date is used directly. It gets
						// the same MMddyyyy parsing and the same expiry test, but no ini
						// comparison.
						sTrafficExpire = MainController.Instance.GetTrafficExpirationDate();
						if(!string.IsNullOrEmpty(sTrafficExpire))
						{
					        month = Convert.ToInt32 (sTrafficExpire.Substring (0, 2));
							day = Convert.ToInt32 (sTrafficExpire.Substring (2, 2));
							year = Convert.ToInt32 (sTrafficExpire.Substring (4, 4));
							DateTime dt = new DateTime (year, month, day);
							if (DateTime.Today >= dt)
								lblTrafficExpiration.Text = Languages.GetString ("LblTrafficExpired");
							else {
                                sTrafficExpire = string.Format("{0:d}", dt);
								lblTrafficExpiration.Text = Languages.GetString ("LblTrafficExpires") + " " + sTrafficExpire;
							}
						}
					}
				}
			} else if(Program.LicenseType == DocUtils.LicenseType.Predictive)
			{
				//Display Registration only message
				hbox5.Visible = false;
				// Predictive licenses always get the registration link; no eligibility check is
				// made.
				SubmitWidget.Visible = true;
				footer1.LabelFooterTitle = Languages.GetString("LblPTrafficRegisterTitle");
				lblMessage1.Text = Languages.GetString("LblPTrafficRegisterDesc");
				lblCodeMessage.Text = "";
				// the link also needs its leave style set
				SubmitWidget.HLText = Languages.GetString("LblPTrafficRegisterSubmit");
				SubmitWidget.URL = "RegisterPredictiveTraffic";
				SubmitWidget.SetOnLeaveStyle(true);
				SubmitWidget.unlockWidget = this;                  
			}
			
			//default resets
			footer1.Visible = true;
			// The shared resets below run for every license type, including any type that none of
			// the branches above handled.
			footer1.ResetStatusControls();
		
			// Each button starts with its at-rest image: img5, img10, img15 and img20.
			btnPurchase.Image = img5;
			btnUnlock.Image = img10;
			
			lblMessage2.Text = "";
			lblPurchase.Text = Languages.GetString("LblPurchaseSubscription");
			lblUnlock.Text = Languages.GetString("LblUnlockCode");
			DocUtils.SetStyle11(lblTrafficExpiration);
			DocUtils.SetStyle11(lblMessage1);
			DocUtils.SetStyle7(lblMessage2);
			DocUtils.SetStyle11(lblPurchase);
			DocUtils.SetStyle11(lblUnlock);

			btnEnter.Image = img15;
			btnCancel.Image = img20;
			lblEnter.Text = Languages.GetString("LblEnter");
			lblCancel.Text = Languages.GetString("LblCancel");			
			DocUtils.SetStyle11(lblCodeMessage);
			DocUtils.SetStyle11(lblEnter);
			DocUtils.SetStyle11(lblCancel);
			
			// Setting FocusOnClick to false stops a mouse click from moving keyboard focus onto
			// the image buttons.
			this.btnPurchase.FocusOnClick = false;
			this.btnUnlock.FocusOnClick = false;
			this.btnEnter.FocusOnClick = false;
			this.btnCancel.FocusOnClick = false;		
			
			// Undoes the hiding that OnBtnEnterClicked applies after non-retryable errors, so the
			// code page is usable again the next time it is shown.
			CodeEntry.Visible = true;
			hbox8.Visible = true;
		}	
		
		/// <summary>
		/// Opens the purchase page for LTM or Traffic. For any other license type, url stays empty
		/// and is passed to OpenBrowser unchanged.
		/// </summary>
		protected void OnBtnPurchaseClicked (object sender, EventArgs e)
		{				
			string url = "";
			if(Program.LicenseType == DocUtils.LicenseType.LTM)
				url = Program.LifetimeMapsURL;
			else if(Program.LicenseType == DocUtils.LicenseType.Traffic)
				url  = Program.TrafficURL;
			OpenBrowser(url);		
		}		

		protected void OnBtnPurchaseEntered (object sender, EventArgs e)
		{
			btnPurchase.Image = img4;
			// Each image handler resets State to Normal, overriding the prelight or active state
			// GTK assigns on hover and press.
			btnPurchase.State = StateType.Normal;	
		}

		protected void OnBtnPurchaseLeft (object sender, EventArgs e)
		{
			// Resets this widget's window cursor to the standard arrow and shows the rest image
			// img1.
			this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);			
			btnPurchase.Image = img1;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnPurchasePressed (object sender, EventArgs e)
		{
			btnPurchase.Image = img2;
			btnPurchase.State = StateType.Normal;
		}

		protected void OnBtnPurchaseReleased (object sender, EventArgs e)
		{
			btnPurchase.Image = img3;
			btnPurchase.State = StateType.Normal;
		}			
		
		/// <summary>
		/// Switches to the code page and retitles the footer. The page's message and entry keep
		/// whatever state they were left in.
		/// </summary>
		protected void OnBtnUnlockClicked (object sender, EventArgs e)
		{
			hboxButtons.Visible = false;
			hboxCodes.Visible = true;
			footer1.LabelFooterTitle = Languages.GetString("LblUnlockCode");
		}

		protected void OnBtnUnlockEntered (object sender, EventArgs e)
		{
			btnUnlock.Image = img9;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockLeft (object sender, EventArgs e)
		{
			// Same cursor reset as the Purchase leave handler, followed by the Unlock rest image
			// img6.
			this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);				
			btnUnlock.Image = img6;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockPressed (object sender, EventArgs e)
		{
			btnUnlock.Image = img7;
			btnUnlock.State = StateType.Normal;
		}

		protected void OnBtnUnlockReleased (object sender, EventArgs e)
		{
			btnUnlock.Image = img8;
			btnUnlock.State = StateType.Normal;
		}		
         
		/// <summary>
		/// Validates the typed code through MainController.Activate and updates either this page or
		/// the app's lock flags from the result. Surrounding whitespace is trimmed. A blank entry
		/// skips activation, leaves status at Unknown, and falls into the generic code error.
		/// </summary>
		protected void OnBtnEnterClicked (object sender, EventArgs e)
		{
			DocUtils.ControllerStatus status = DocUtils.ControllerStatus.Unknown;
			bUnLockSuccess = false;
			
			if (!string.IsNullOrEmpty(CodeEntry.Text.Trim())) 
			{
				// A3 units are not authenticated on startup: they do not come pre-registered,
				// so the device has not been verified at this point
				if ( Program.CurrentDevice.IsProductionA3Unit() && string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter) )
                {
                    // Production A3 units with no SD drive letter are detected, registered and
                    // authenticated here first, in that order, before the code is activated.
                    MainClass.DetectDevice(true);
                    Controller.DoDeviceRegistration();
                    Controller.DoAuthentication();
                }
                
                // Only ControllerStatus.Activated counts as success; every other status takes the
                // error branch.
                status = DockController.MainController.Instance.Activate (CodeEntry.Text.Trim ());
				if (status == DocUtils.ControllerStatus.Activated)
					bUnLockSuccess = true;

			} 

			if (!bUnLockSuccess) 
			{
				// show a message when the device is not connected or the feature is unavailable
				int width;
				// For Traffic with no device connected, the message replaces the entry and the
				// buttons, so this page offers no retry. This test runs whatever status Activate
				// returned, and ResetStatusControls later brings the controls back.
				if ((Program.LicenseType == DocUtils.LicenseType.Traffic) && (false == Program.IsDeviceConnected)) 
				{
					// The label's currently allocated width is pinned as its width request before
					// the new text is set, so the longer message does not resize the label.
					// ResetStatusControls sets the width back to -1.
					width = lblCodeMessage.Allocation.Width;

					lblCodeMessage.Text = Languages.GetString ("DeviceMustBeConnected");
					lblCodeMessage.WidthRequest = width;
					hbox8.Visible = false;
					CodeEntry.Visible = false;   
                    DocUtils.UpdateSQLLiteAnalytics(18, 13);
                }
                else 
				{
					width = lblCodeMessage.Allocation.Width;
                    // An invalid map subscription also hides the entry and buttons. Any other
                    // failure keeps them, clears the entry and retitles the footer so the user can
                    // try again.
                    if (status == DocUtils.ControllerStatus.InValidMapSubscription) 
					{
						lblCodeMessage.Text = Languages.GetString ("LblXiteTrafficMapError");
						lblCodeMessage.WidthRequest = width;
						hbox8.Visible = false;
						CodeEntry.Visible = false; 
					} 
					else 
					{
						footer1.LabelFooterTitle = Languages.GetString ("LblCodeError2");
						lblCodeMessage.Text = Languages.GetString ("LblCodeError");
						lblCodeMessage.WidthRequest = width;
						CodeEntry.Text = "";
					}
                    
                    // Failure analytics are recorded only for LTM and Traffic; the disconnected
                    // case above records its own entry.
                    if (Program.LicenseType == DocUtils.LicenseType.LTM)
                        DocUtils.UpdateSQLLiteAnalytics(15, 14);
                    else if (Program.LicenseType == DocUtils.LicenseType.Traffic)
                        DocUtils.UpdateSQLLiteAnalytics(18, 14); 
				}
			} 
			else 
			{
				// On success, the LTM path unlocks lifetime maps; any other license type is
				// treated as traffic.
				if (Program.LicenseType == DocUtils.LicenseType.LTM) 
				{
					Program.LifeTimeMapsLocked = false;
					MainClass.ResetLifetimeMaps ();
					Controller.GetAccessControlList (Program.CurrentDevice);
					DocUtils.UpdateSQLLiteAnalytics (15, 0);
				} 
				else 
				{
					// Traffic success: access control is fetched before LifeTimeMapsLocked is
					// recomputed. A null UIAccessControl counts as locked.
					Program.TrafficLocked = false;
					Controller.GetAccessControlList (Program.CurrentDevice);
					Program.LifeTimeMapsLocked = Program.UIAccessControl == null || !Program.UIAccessControl.IsMapDownloadActivated;
					// lets the app know to check for map updates if not already done
					MainClass.ResetTraffic (true);
					DocUtils.UpdateSQLLiteAnalytics (18, 0);
				}
				// The header is refreshed on both success paths, while the panel itself stays on
				// the code page.
				MainClass.UpdateHeader ();
			}			
		}

		protected void OnBtnEnterEntered (object sender, EventArgs e)
		{
			btnEnter.Image = img14;
			btnEnter.State = StateType.Normal;	
		}

		protected void OnBtnEnterLeft (object sender, EventArgs e)
		{			
			this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
			btnEnter.Image = img11;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnEnterPressed (object sender, EventArgs e)
		{
			btnEnter.Image = img12;
			btnEnter.State = StateType.Normal;
		}

		protected void OnBtnEnterReleased (object sender, EventArgs e)
		{
			btnEnter.Image = img13;
			btnEnter.State = StateType.Normal;
		}		
		
		/// <summary>
		/// Returns to the purchase/unlock page and restores the footer title and code message for
		/// the license type.
		/// </summary>
		protected void OnBtnCancelClicked (object sender, EventArgs e)
		{
			//Status_None
			hboxButtons.Visible = true;
			hboxCodes.Visible = false;
			
			// Any non-LTM license, Predictive included, takes the traffic texts below unless the
			// unit is auto-traffic eligible.
			if (Program.LicenseType == DocUtils.LicenseType.LTM) {
				footer1.LabelFooterTitle = Languages.GetString ("LblLifetimeMaps");
				lblCodeMessage.Text = Languages.GetString ("LblConfirmation");
			} else {
				
				// navigate back to the map window for the auto registration traffic version
				if(Program.UIAccessControl != null && Program.UIAccessControl.IsAutoTrafficEligible)
				{
					// Auto-registration traffic units go straight home through the footer. The
					// early return means the entry is not cleared in that case.
					footer1.OnBtnHomeClicked(sender,e);
					return;
				} else
				{
					footer1.LabelFooterTitle = Languages.GetString ("LblTraffic");
					lblCodeMessage.Text = Languages.GetString ("LblTrafficConfirmation");
				}
			}  
			// The typed code is discarded on the LTM path and the plain traffic path, so reopening
			// the code page starts empty.
			CodeEntry.Text = "";

		}

		protected void OnBtnCancelEntered (object sender, EventArgs e)
		{
			btnCancel.Image = img19;
			btnCancel.State = StateType.Normal;	
		}

		protected void OnBtnCancelLeft (object sender, EventArgs e)
		{
			// Unlike the Purchase, Unlock and Enter leave handlers, this one swaps only the image
			// and does not touch the cursor.
			btnCancel.Image = img16;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelPressed (object sender, EventArgs e)
		{
			btnCancel.Image = img17;
			btnCancel.State = StateType.Normal;
		}

		protected void OnBtnCancelReleased (object sender, EventArgs e)
		{
			btnCancel.Image = img18;
			btnCancel.State = StateType.Normal;
		}
		
		/// <summary>
		/// Opens url in a browser when Program.Online is true and returns whether a launch was
		/// attempted. When offline, it records analytics and shows a message box instead, returning
		/// false.
		/// </summary>
		protected bool OpenBrowser(string url)
		{
			bool open = false;
			try
			{
				bool isOnline = Program.Online;
				if (isOnline)
				{
					if(Program.LicenseType == DocUtils.LicenseType.LTM)
						DocUtils.UpdateSQLLiteAnalytics(14, 0);
					else if(Program.LicenseType == DocUtils.LicenseType.Traffic)
						DocUtils.UpdateSQLLiteAnalytics(17, 0);
					
					// This analytics call runs for every license type, after the type-specific one
					// above.
					DocUtils.UpdateSQLLiteAnalytics(16, 0);
					if (Program.IsWindows)
					{
						// open is set to true before Process.Start. If the start throws, the catch
						// sets it back to false and logs the message.
						open = true;
						Process.Start(url);
					}
					else //macintosh
					{
						open = true;
                        // On other systems, the macOS open command is started directly with
                        // UseShellExecute off and url in Arguments.
                        Process.Start(new ProcessStartInfo("open", @"-a '/Applications/Safari.app' -n") { UseShellExecute = false, Arguments = url });
					}
				} 
				else 
				{
					if (Program.LicenseType == DocUtils.LicenseType.LTM)
						DocUtils.UpdateSQLLiteAnalytics(14, 2);
					else if (Program.LicenseType == DocUtils.LicenseType.Traffic)
						DocUtils.UpdateSQLLiteAnalytics(17, 2);
                    
					MessageBox.Show(Languages.GetString("LostInternetConnection"));
				}
			} catch (Exception e) 
			{
				open = false;
				// A null exception message falls back to a fixed text.
				DALDENORLogger.Log(DocUtils.LogPosition.UnlockControl, e.Message != null ? e.Message : "browser opening failed.",EventProcessingService.DALDENORLogType.Error);
			}
			return open;
		}
		  
		/// <summary>
		/// Completes lifetime-maps registration. It runs a forced Activate with a single space,
		/// refreshes access control, and recomputes LifeTimeMapsLocked, which is locked when
		/// UIAccessControl is null or map download is not activated. After analytics and a
		/// confirmation dialog, it hands over to the footer's home handler, passing this method's
		/// sender and args through.
		/// </summary>
		public void RegisterMap(object sender, EventArgs e)
		{
			DockController.MainController.Instance.Activate(" ");   // forces the registration update to run
			Controller.GetAccessControlList (Program.CurrentDevice);
			Program.LifeTimeMapsLocked = Program.UIAccessControl == null || !Program.UIAccessControl.IsMapDownloadActivated;
            DocUtils.UpdateSQLLiteAnalytics(16, 0);
            DockLib.DockDialog d = new DockLib.DockDialog(null);
            d.ShowMessage("",Languages.GetString("LblLTMRegistrationConfirmation"), DocUtils.MessageBoxButtons.OK);                      
            footer1.OnBtnHomeClicked(sender,e);		 			
		}
		
		/// <summary>
		/// Follows the same sequence as RegisterMap for predictive traffic, with
		/// PredictiveTrafficLocked keyed on IsPredictiveTrafficActivated. It also clears
		/// Controller.Manifest before going home.
		/// </summary>
		public void RegisterPredictiveTraffic(object sender, EventArgs e)
		{
			DockController.MainController.Instance.Activate(" ");   // forces the registration update to run
			Controller.GetAccessControlList (Program.CurrentDevice);			
			Program.PredictiveTrafficLocked = Program.UIAccessControl == null || !Program.UIAccessControl.IsPredictiveTrafficActivated;
            DocUtils.UpdateSQLLiteAnalytics(80, 0);
            DockLib.DockDialog d = new DockLib.DockDialog(null);
            d.ShowMessage("",Languages.GetString("LblPTrafficRegistrationConfirmation"), DocUtils.MessageBoxButtons.OK);                      
            Controller.Manifest = null;
			footer1.OnBtnHomeClicked(sender,e);		 			
		}
		
		/// <summary>
		/// Follows the same sequence for traffic, setting TrafficLocked from IsTrafficActivated
		/// (locked when access control is null) and clearing Controller.Manifest before the footer
		/// takes the user home.
		/// </summary>
		public void RegisterTraffic(object sender, EventArgs e)
		{
			DockController.MainController.Instance.Activate(" ");   // forces the registration update to run
			Controller.GetAccessControlList (Program.CurrentDevice);
			Program.TrafficLocked = Program.UIAccessControl == null || !Program.UIAccessControl.IsTrafficActivated;
            DocUtils.UpdateSQLLiteAnalytics(19, 0);
            DockLib.DockDialog d = new DockLib.DockDialog(null);
            d.ShowMessage("",Languages.GetString("LblTrafficRegistrationConfirmation"), DocUtils.MessageBoxButtons.OK);                      
            Controller.Manifest = null;
			footer1.OnBtnHomeClicked(sender,e);		 			
		}
	}
}
