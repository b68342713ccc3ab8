/*
 * Builds and drives a two-step introduction panel. Step one shows the introduction text, a device
 * button, Android and iOS buttons and a compatible-devices link. Step two shows a second text, a
 * Get Started image on the same Next button and a Back button. Whether btnNextAndroid is visible
 * is the only record of which step is showing: the Next, Back and hover handlers all branch on it
 * or set it. Each button path sets the Program pairing flags so that exactly one is true, then
 * hands off to MainClass.HD100Activation. The constructor must run Build before Initialize,
 * because Initialize reads and changes the widgets Build creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gtk;
using Mono.Posix;
using DockLib;

namespace PriteVik
{
	/// <summary>
	/// Gtk bin whose single child is vbox1. The footer, the introduction label and the button area
	/// are stacked in it at box positions 0 to 3.
	/// </summary>
	[ToolboxItem(true)]
	public class HD100IntroductionWidget : Gtk.Bin
	{
		#region Widgets
		
		private Gtk.VBox vbox1;
		private Footer footer1;
		private Gtk.Alignment alignment12;
		/// <summary>
		/// Its markup is swapped between Program.HD100Introduction on step one and a localized
		/// string on step two.
		/// </summary>
		private Gtk.Label HD100IntroductionLabel;
		private Gtk.HBox hbox8;
		/// <summary>
		/// Left spacer of hbox8. It is hidden on step two together with vboxCompatibleDevices,
		/// which changes how the remaining button column sits in the row.
		/// </summary>
		private Gtk.Alignment alignment19;
		private Gtk.Alignment alignment14;
		private Gtk.VBox vbox6;
		private Gtk.Alignment alignment15;
		private Gtk.HBox hbox9;
		private Gtk.Button btnBack;
		private Gtk.Button btnNext;
		private Gtk.HBox hbox10;
		/// <summary>
		/// Its Visible flag marks which step is shown: true on step one, false on step two.
		/// OnBtnNextClicked, OnBtnBackClicked and the Next hover handlers read or set it.
		/// </summary>
		private Gtk.Button btnNextAndroid;
		private Gtk.Button btnNextiOS;
		private Gtk.HBox hbox11;
		/// <summary>
		/// Holds the compatible-devices button between spacer alignments. It is shown only on step
		/// one.
		/// </summary>
		private Gtk.VBox vboxCompatibleDevices;
		private Gtk.Alignment alignment16;
		private Gtk.Button btnCompatibleTNDDevices;
		private Gtk.Alignment alignment18;
		private Gtk.Alignment alignment17;
		private Gtk.Alignment alignment13;
		#endregion
		
		#region Private Attributes
		
		/// <summary>
		/// In this image is saved the next button image (no rollover image) to be shown.
		/// </summary>
		private Gtk.Image	imgNextActive = null;

		/// <summary>
		/// In this image is saved the rollover next button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextRollover = null;				
		
		/// <summary>
		/// In this image is saved the down next  button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextDown = null;
		
		/// <summary>
		/// In this image is saved the Android button image (no rollover image) to be shown.
		/// </summary>
		private Gtk.Image	imgNextAndroidActive = null;

		/// <summary>
		/// In this image is saved the rollover Android button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextAndroidRollover = null;				
		
		/// <summary>
		/// In this image is saved the down Android button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextAndroidDown = null;
		
		/// <summary>
		/// In this image is saved the iOS button image (no rollover image) to be shown.
		/// </summary>
		private Gtk.Image	imgNextiOSActive = null;

		/// <summary>
		/// In this image is saved the rollover iOS button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextiOSRollover = null;				
		
		/// <summary>
		/// In this image is saved the down iOS button image to be shown.
		/// </summary>
		private Gtk.Image	imgNextiOSDown = null;
		
		/// <summary>
		/// In this image is saved the Get Started button image (no rollover image) to be shown.
		/// </summary>
		private Gtk.Image	imgGetStartedActive = null;

		/// <summary>
		/// In this image is saved the rollover Get Started button image to be shown.
		/// </summary>
		private Gtk.Image	imgGetStartedRollover = null;				
		
		/// <summary>
		/// In this image is saved the down Get Started button image to be shown.
		/// </summary>
		private Gtk.Image	imgGetStartedDown = null;
		
		/// <summary>
		/// In this image is saved the back button image (no rollover image) to be shown.
		/// </summary>
		private Gtk.Image	imgBackActive = null;

		/// <summary>
		/// In this image is saved the rollover Back button image to be shown.
		/// </summary>
		private Gtk.Image	imgBackRollover = null;				
		
		/// <summary>
		/// In this image is saved the down Back button image to be shown.
		/// </summary>
		private Gtk.Image	imgBackDown = null;		
		/// <summary>
		/// The compatible TND devices window.
		/// </summary>
		private CompatibleTNDWindow CompatibleWindow = null;
		#endregion
		
		/// <summary>
		/// Initialize must come after Build: it dereferences footer1, the buttons and the label,
		/// which are null until Build creates them.
		/// </summary>
		public HD100IntroductionWidget ()
		{
			this.Build ();
			
			this.Initialize ();
		}
		
		#region Public Properties
		
		
		/// <summary>
		/// Exposes the footer built in Build so that callers can reach it after Initialize has set
		/// its title and controls.
		/// </summary>
		public Footer HD100Footer
		{
			get { return footer1;}
		}
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		public void Initialize()
		{
			// Each button state gets its own Gtk.Image instance. Here all three states of a button
			// are loaded from the same resource, so the state handlers only swap between separate
			// widgets holding equal pixels. The resource path depends on
			// DockLib.Program.LaunchAppType.
			this.imgNextActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("TND_Device.png", DockLib.Program.LaunchAppType)));
			this.imgNextRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("TND_Device.png", DockLib.Program.LaunchAppType)));
			this.imgNextDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("TND_Device.png", DockLib.Program.LaunchAppType)));	
			
			this.imgGetStartedActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Get_Started_Green.png", DockLib.Program.LaunchAppType)));
			this.imgGetStartedRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Get_Started_Green.png", DockLib.Program.LaunchAppType)));
			this.imgGetStartedDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Get_Started_Green.png", DockLib.Program.LaunchAppType)));	
		
			this.imgNextAndroidActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Android_Green.png", DockLib.Program.LaunchAppType)));
			this.imgNextAndroidRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Android_Green.png", DockLib.Program.LaunchAppType)));
			this.imgNextAndroidDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Android_Green.png", DockLib.Program.LaunchAppType)));	
			
			this.imgNextiOSActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("iOS_Green.png", DockLib.Program.LaunchAppType)));
			this.imgNextiOSRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("iOS_Green.png", DockLib.Program.LaunchAppType)));
			this.imgNextiOSDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("iOS_Green.png", DockLib.Program.LaunchAppType)));	
			
			this.imgBackActive = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Back_Green.png", DockLib.Program.LaunchAppType)));
			this.imgBackRollover = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Back_Green.png", DockLib.Program.LaunchAppType)));
			this.imgBackDown = new Gtk.Image (Gdk.Pixbuf.LoadFromResource (DockLib.DocUtils.GetImageResourcePath("Back_Green.png", DockLib.Program.LaunchAppType)));
			
			// On a primary screen 600 pixels tall or less, every button image is shrunk to three
			// quarters of its size. The height comes from System.Windows.Forms, not from Gtk.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
			{
				// Integer arithmetic multiplies before dividing, so a 201 by 81 pixel image gives
				// 201*3/4 = 150 and 81*3/4 = 60, rounding down. Dividing first would give 0 for
				// any side under 4 pixels.
				int width = imgNextActive.Pixbuf.Width * 3/4;
				int height = imgNextActive.Pixbuf.Height * 3/4;
				
				//next button images
				this.imgNextActive.Pixbuf = this.imgNextActive.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				// ScaleSimple returns a new pixbuf, so each image must be assigned the result; the
				// original pixbuf is not changed in place.
				this.imgNextRollover.Pixbuf = this.imgNextRollover.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				this.imgNextDown.Pixbuf = this.imgNextDown.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				
				//Get Started button images
				this.imgGetStartedActive.Pixbuf = this.imgGetStartedActive.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				// The Get Started images reuse the width and height measured from the Next image,
				// not their own size, so both images end up the same size.
				this.imgGetStartedRollover.Pixbuf = this.imgGetStartedRollover.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				this.imgGetStartedDown.Pixbuf = this.imgGetStartedDown.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				
				// The size is recomputed from the Back image and then reused for the Back, Android
				// and iOS images. Those images are scaled to the Back image's three-quarter size
				// whatever their own dimensions.
				width = imgBackActive.Pixbuf.Width * 3/4;
				height = imgBackActive.Pixbuf.Height * 3/4;
				
				//back button image
				this.imgBackActive.Pixbuf = this.imgBackActive.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				this.imgBackRollover.Pixbuf = this.imgBackRollover.Pixbuf.ScaleSimple (width,height , Gdk.InterpType.Bilinear);
				this.imgBackDown.Pixbuf = this.imgBackDown.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);

				//iOS/Android button images
				this.imgNextAndroidActive.Pixbuf = this.imgNextAndroidActive.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				this.imgNextAndroidRollover.Pixbuf = this.imgNextAndroidRollover.Pixbuf.ScaleSimple (width,height , Gdk.InterpType.Bilinear);
				this.imgNextAndroidDown.Pixbuf = this.imgNextAndroidDown.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				
				this.imgNextiOSActive.Pixbuf = this.imgNextiOSActive.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
				this.imgNextiOSRollover.Pixbuf = this.imgNextiOSRollover.Pixbuf.ScaleSimple (width,height , Gdk.InterpType.Bilinear);
				this.imgNextiOSDown.Pixbuf = this.imgNextiOSDown.Pixbuf.ScaleSimple (width,height, Gdk.InterpType.Bilinear);
			}
			
			// Sets the footer to its state for this panel: an activation title, status controls
			// reset, no home button, and a fixed-size back label holding only a space.
			footer1.LabelFooterTitle = Languages.GetString ("LblActivate");
			footer1.ResetStatusControls ();
			footer1.GoHomeButton.Visible = false;
			footer1.BackLabel.HeightRequest = 77;
			footer1.BackLabel.WidthRequest = 60;
			footer1.BackLabel.Text = " ";
			
			// Focus is turned off on all the image buttons, so keyboard focus does not move to
			// them.
			btnNext.Image = imgNextActive;
			btnNext.CanFocus = false;
			
			btnNextAndroid.Image = imgNextAndroidActive;
			btnNextAndroid.CanFocus = false;
			
			btnNextiOS.Image = imgNextiOSActive;
			btnNextiOS.CanFocus = false;
			
			// The style is applied before the markup is set below; the markup is assigned on every
			// step change, while the style is set only here.
			DocUtils.SetBiggerLabelStyleHD100 (HD100IntroductionLabel);
			
			// The substitutions are written back into Program.HD100Introduction itself. A later
			// call therefore finds no literal backslash-n or ###### left to replace.
			// Program.CurrentDevice must be non-null whenever the string is non-empty, because its
			// SerialNumber is read here.
			if (!string.IsNullOrEmpty (Program.HD100Introduction))
			{
				Program.HD100Introduction = Program.HD100Introduction.Replace ("\\n", "\n");
				Program.HD100Introduction = Program.HD100Introduction.Replace ("######", Program.CurrentDevice.SerialNumber);
			}
			
			// The text is set as Pango markup, so it must be well-formed markup. It is assigned
			// even when the string is null or empty.
			HD100IntroductionLabel.Markup = Program.HD100Introduction;
			HD100IntroductionLabel.Justify = Gtk.Justification.Center;
			
			// Back starts hidden. Build has already called ShowAll, so this hide and the other
			// visibility settings below stay in effect; if they ran before ShowAll, ShowAll would
			// show them again.
			btnBack.Image = imgBackActive;
			btnBack.Visible = false;
			btnBack.CanFocus = false;
			
			// Puts the panel into step one and clears the Android and iOS pairing flags, so a
			// previous selection does not carry over into a new run of Initialize.
			btnNextAndroid.Visible = true;
			btnNextiOS.Visible = true;
			Program.PairingAndroidDevice = false;
			Program.PairingiOSDevice = false;
			btnCompatibleTNDDevices.CanFocus = false;
			btnCompatibleTNDDevices.Label = Languages.GetString ("LblCompatibleTNDDevices");
			// Assigning Label on a Gtk.Button gives it a Gtk.Label child, which is what makes this
			// cast valid. Setting an image or a custom child on this button instead would make the
			// cast throw.
			DocUtils.SetButtonTextStyle4 ((Gtk.Label)this.btnCompatibleTNDDevices.Child);
			vboxCompatibleDevices.Visible = true;
			alignment19.Visible = true;
		}
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Creates the widget layout and connects the button events.
		/// </summary>
		protected virtual void Build ()
		{
			// Stetic initialization and BinContainer attachment are done before any child is
			// created or added.
			Stetic.Gui.Initialize (this);
			Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.HD100IntroductionWidget";
			
			// main container
			this.vbox1 = new Gtk.VBox ();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			
			// footer
			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox1.Add (this.footer1);
			// After each Add, the packing is adjusted through the BoxChild indexer. Expand and
			// Fill set to false keep the widget at its requested size instead of stretching it.
			Gtk.Box.BoxChild footerChild = (Gtk.Box.BoxChild)this.vbox1 [this.footer1];
			footerChild.Position = 0;
			footerChild.Expand = false;
			footerChild.Fill = false;
			
			// Alignments with a scale of 1 and no child act as spacers that take up the remaining
			// room in their box.
			this.alignment12 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment12.Name = "alignment12";
			this.vbox1.Add (this.alignment12);
			Gtk.Box.BoxChild alignment12Child = (Gtk.Box.BoxChild)this.vbox1 [this.alignment12];
			alignment12Child.Position = 1;
			
			// introduction text
			this.HD100IntroductionLabel = new Gtk.Label ();
			this.HD100IntroductionLabel.Name = "HD100IntroductionLabel";
			this.HD100IntroductionLabel.Justify = Gtk.Justification.Center;
			this.vbox1.Add (this.HD100IntroductionLabel);
			Gtk.Box.BoxChild introductionChild = (Gtk.Box.BoxChild)this.vbox1 [this.HD100IntroductionLabel];
			introductionChild.Position = 2;
			introductionChild.Expand = false;
			introductionChild.Fill = false;
			
			// buttons area
			this.hbox8 = new Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			
			this.alignment19 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment19.Name = "alignment19";
			this.hbox8.Add (this.alignment19);
			Gtk.Box.BoxChild alignment19Child = (Gtk.Box.BoxChild)this.hbox8 [this.alignment19];
			alignment19Child.Position = 0;
			
			this.alignment14 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment14.Name = "alignment14";
			this.hbox8.Add (this.alignment14);
			Gtk.Box.BoxChild alignment14Child = (Gtk.Box.BoxChild)this.hbox8 [this.alignment14];
			alignment14Child.Position = 1;
			
			this.vbox6 = new Gtk.VBox ();
			this.vbox6.Name = "vbox6";
			this.vbox6.Spacing = 6;
			
			this.alignment15 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment15.Name = "alignment15";
			this.vbox6.Add (this.alignment15);
			Gtk.Box.BoxChild alignment15Child = (Gtk.Box.BoxChild)this.vbox6 [this.alignment15];
			alignment15Child.Position = 0;
			
			this.hbox9 = new Gtk.HBox ();
			this.hbox9.Name = "hbox9";
			this.hbox9.Spacing = 6;
			
			// back button
			this.btnBack = new Gtk.Button ();
			this.btnBack.CanFocus = true;
			this.btnBack.Name = "btnBack";
			this.btnBack.UseUnderline = true;
			this.btnBack.Relief = Gtk.ReliefStyle.None;
			this.btnBack.Xalign = 0F;
			// With Xalign 0, the back button's content sits at the left edge, while the other
			// image buttons centre their content.
			Gtk.Alignment backAlignment = new Gtk.Alignment (0F, 0.5F, 0F, 0F);
			Gtk.HBox backBox = new Gtk.HBox ();
			backBox.Spacing = 2;
			Gtk.Image backImage = new Gtk.Image ();
			backBox.Add (backImage);
			Gtk.Label backLabel = new Gtk.Label ();
			backBox.Add (backLabel);
			backAlignment.Add (backBox);
			this.btnBack.Add (backAlignment);
			this.hbox9.Add (this.btnBack);
			Gtk.Box.BoxChild backChild = (Gtk.Box.BoxChild)this.hbox9 [this.btnBack];
			backChild.Position = 0;
			backChild.Expand = false;
			backChild.Fill = false;
			
			// next button
			this.btnNext = new Gtk.Button ();
			this.btnNext.CanFocus = true;
			this.btnNext.Name = "btnNext";
			this.btnNext.UseUnderline = true;
			this.btnNext.Relief = Gtk.ReliefStyle.None;
			Gtk.Alignment nextAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox nextBox = new Gtk.HBox ();
			nextBox.Spacing = 2;
			Gtk.Image nextImage = new Gtk.Image ();
			nextBox.Add (nextImage);
			Gtk.Label nextLabel = new Gtk.Label ();
			nextBox.Add (nextLabel);
			nextAlignment.Add (nextBox);
			this.btnNext.Add (nextAlignment);
			this.hbox9.Add (this.btnNext);
			Gtk.Box.BoxChild nextChild = (Gtk.Box.BoxChild)this.hbox9 [this.btnNext];
			nextChild.Position = 1;
			nextChild.Expand = false;
			nextChild.Fill = false;
			
			this.vbox6.Add (this.hbox9);
			Gtk.Box.BoxChild hbox9Child = (Gtk.Box.BoxChild)this.vbox6 [this.hbox9];
			hbox9Child.Position = 1;
			hbox9Child.Expand = false;
			hbox9Child.Fill = false;
			
			// Homogeneous makes the Android and iOS buttons share hbox10's width equally.
			this.hbox10 = new Gtk.HBox ();
			this.hbox10.Name = "hbox10";
			this.hbox10.Homogeneous = true;
			
			// Android button
			this.btnNextAndroid = new Gtk.Button ();
			this.btnNextAndroid.CanFocus = true;
			this.btnNextAndroid.Name = "btnNextAndroid";
			this.btnNextAndroid.UseUnderline = true;
			this.btnNextAndroid.Relief = Gtk.ReliefStyle.None;
			Gtk.Alignment androidAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox androidBox = new Gtk.HBox ();
			androidBox.Spacing = 2;
			Gtk.Image androidImage = new Gtk.Image ();
			androidBox.Add (androidImage);
			Gtk.Label androidLabel = new Gtk.Label ();
			androidBox.Add (androidLabel);
			androidAlignment.Add (androidBox);
			this.btnNextAndroid.Add (androidAlignment);
			this.hbox10.Add (this.btnNextAndroid);
			Gtk.Box.BoxChild androidChild = (Gtk.Box.BoxChild)this.hbox10 [this.btnNextAndroid];
			androidChild.Position = 0;
			androidChild.Expand = false;
			androidChild.Fill = false;
			
			// iOS button
			this.btnNextiOS = new Gtk.Button ();
			this.btnNextiOS.CanFocus = true;
			this.btnNextiOS.Name = "btnNextiOS";
			this.btnNextiOS.UseUnderline = true;
			this.btnNextiOS.Relief = Gtk.ReliefStyle.None;
			Gtk.Alignment iOSAlignment = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox iOSBox = new Gtk.HBox ();
			iOSBox.Spacing = 2;
			Gtk.Image iOSImage = new Gtk.Image ();
			iOSBox.Add (iOSImage);
			Gtk.Label iOSLabel = new Gtk.Label ();
			iOSBox.Add (iOSLabel);
			iOSAlignment.Add (iOSBox);
			this.btnNextiOS.Add (iOSAlignment);
			this.hbox10.Add (this.btnNextiOS);
			Gtk.Box.BoxChild iOSChild = (Gtk.Box.BoxChild)this.hbox10 [this.btnNextiOS];
			iOSChild.Position = 1;
			iOSChild.Expand = false;
			iOSChild.Fill = false;
			
			this.vbox6.Add (this.hbox10);
			Gtk.Box.BoxChild hbox10Child = (Gtk.Box.BoxChild)this.vbox6 [this.hbox10];
			hbox10Child.Position = 2;
			hbox10Child.Expand = false;
			hbox10Child.Fill = false;
			
			this.hbox8.Add (this.vbox6);
			Gtk.Box.BoxChild vbox6Child = (Gtk.Box.BoxChild)this.hbox8 [this.vbox6];
			vbox6Child.Position = 2;
			vbox6Child.Expand = false;
			vbox6Child.Fill = false;
			
			this.hbox11 = new Gtk.HBox ();
			this.hbox11.Name = "hbox11";
			this.hbox11.Spacing = 6;
			
			// compatible devices link
			this.vboxCompatibleDevices = new Gtk.VBox ();
			this.vboxCompatibleDevices.Name = "vboxCompatibleDevices";
			this.vboxCompatibleDevices.Spacing = 6;
			
			this.alignment16 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment16.Name = "alignment16";
			this.vboxCompatibleDevices.Add (this.alignment16);
			Gtk.Box.BoxChild alignment16Child = (Gtk.Box.BoxChild)this.vboxCompatibleDevices [this.alignment16];
			alignment16Child.Position = 0;
			
			this.btnCompatibleTNDDevices = new Gtk.Button ();
			this.btnCompatibleTNDDevices.CanFocus = true;
			this.btnCompatibleTNDDevices.Name = "btnCompatibleTNDDevices";
			this.btnCompatibleTNDDevices.UseUnderline = true;
			this.btnCompatibleTNDDevices.Relief = Gtk.ReliefStyle.None;
			this.btnCompatibleTNDDevices.Xalign = 0F;
			this.btnCompatibleTNDDevices.Yalign = 0F;
			// This catalog label is replaced in Initialize by the Languages string
			// LblCompatibleTNDDevices, so the text set here only lasts until then.
			this.btnCompatibleTNDDevices.Label = Mono.Unix.Catalog.GetString ("Compatible TND Devices");
			this.vboxCompatibleDevices.Add (this.btnCompatibleTNDDevices);
			Gtk.Box.BoxChild compatibleChild = (Gtk.Box.BoxChild)this.vboxCompatibleDevices [this.btnCompatibleTNDDevices];
			compatibleChild.Position = 1;
			compatibleChild.Expand = false;
			compatibleChild.Fill = false;
			
			this.alignment18 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment18.Name = "alignment18";
			this.vboxCompatibleDevices.Add (this.alignment18);
			Gtk.Box.BoxChild alignment18Child = (Gtk.Box.BoxChild)this.vboxCompatibleDevices [this.alignment18];
			alignment18Child.Position = 2;
			
			this.alignment17 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment17.Name = "alignment17";
			this.vboxCompatibleDevices.Add (this.alignment17);
			Gtk.Box.BoxChild alignment17Child = (Gtk.Box.BoxChild)this.vboxCompatibleDevices [this.alignment17];
			alignment17Child.Position = 3;
			
			this.hbox11.Add (this.vboxCompatibleDevices);
			Gtk.Box.BoxChild compatibleBoxChild = (Gtk.Box.BoxChild)this.hbox11 [this.vboxCompatibleDevices];
			compatibleBoxChild.Position = 0;
			compatibleBoxChild.Expand = false;
			compatibleBoxChild.Fill = false;
			
			this.alignment13 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment13.Name = "alignment13";
			this.hbox11.Add (this.alignment13);
			Gtk.Box.BoxChild alignment13Child = (Gtk.Box.BoxChild)this.hbox11 [this.alignment13];
			alignment13Child.Position = 1;
			
			this.hbox8.Add (this.hbox11);
			Gtk.Box.BoxChild hbox11Child = (Gtk.Box.BoxChild)this.hbox8 [this.hbox11];
			// hbox11 is packed without changing Expand or Fill, so it keeps the box defaults,
			// unlike vbox6 which is fixed at its requested size.
			hbox11Child.Position = 3;
			
			this.vbox1.Add (this.hbox8);
			Gtk.Box.BoxChild hbox8Child = (Gtk.Box.BoxChild)this.vbox1 [this.hbox8];
			hbox8Child.Position = 3;
			
			this.Add (this.vbox1);
			// All children are shown first and the bin itself is then hidden, so the panel appears
			// in full as soon as the bin is shown.
			if (this.Child != null)
			{
				this.Child.ShowAll ();
			}
			this.Hide ();
			
			// Every image button gets five handlers: Clicked for the action, and Entered, Left,
			// Pressed and Released to swap its image. The compatible-devices button gets the same
			// five, but only Clicked does more than reset the button state.
			this.btnBack.Clicked += new EventHandler (this.OnBtnBackClicked);
			this.btnBack.Entered += new EventHandler (this.OnBtnBackEntered);
			this.btnBack.Left += new EventHandler (this.OnBtnBackLeft);
			this.btnBack.Pressed += new EventHandler (this.OnBtnBackPressed);
			this.btnBack.Released += new EventHandler (this.OnBtnBackReleased);
			this.btnNext.Clicked += new EventHandler (this.OnBtnNextClicked);
			this.btnNext.Entered += new EventHandler (this.OnBtnNextEntered);
			this.btnNext.Left += new EventHandler (this.OnBtnNextLeft);
			this.btnNext.Pressed += new EventHandler (this.OnBtnNextPressed);
			this.btnNext.Released += new EventHandler (this.OnBtnNextReleased);
			this.btnNextAndroid.Entered += new EventHandler (this.OnBtnNextAndroidEntered);
			this.btnNextAndroid.Clicked += new EventHandler (this.OnBtnNextAndroidClicked);
			this.btnNextAndroid.Pressed += new EventHandler (this.OnBtnNextAndroidPressed);
			this.btnNextAndroid.Left += new EventHandler (this.OnBtnNextAndroidLeft);
			this.btnNextAndroid.Released += new EventHandler (this.OnBtnNextAndroidReleased);
			this.btnNextiOS.Clicked += new EventHandler (this.OnBtnNextiOSClicked);
			this.btnNextiOS.Left += new EventHandler (this.OnBtnNextiOSLeft);
			this.btnNextiOS.Entered += new EventHandler (this.OnBtnNextiOSEntered);
			this.btnNextiOS.Released += new EventHandler (this.OnBtnNextiOSReleased);
			this.btnNextiOS.Pressed += new EventHandler (this.OnBtnNextiOSPressed);
			this.btnCompatibleTNDDevices.Entered += new EventHandler (this.OnBtnCompatibleTNDDevicesEntered);
			this.btnCompatibleTNDDevices.Clicked += new EventHandler (this.OnBtnCompatibleTNDDevicesClicked);
			this.btnCompatibleTNDDevices.Released += new EventHandler (this.OnBtnCompatibleTNDDevicesReleased);
			this.btnCompatibleTNDDevices.Pressed += new EventHandler (this.OnBtnCompatibleTNDDevicesPressed);
			this.btnCompatibleTNDDevices.Left += new EventHandler (this.OnBtnCompatibleTNDDevicesLeft);
		}
		
		/// <summary>
		/// On step one, the click moves to step two: it hides the platform buttons, the
		/// compatible-devices link and the left spacer, shows Back, and switches the text and the
		/// image. On step two, the same button sets Pairing720Device and starts activation. It
		/// leaves the Android and iOS flags as they are, which Initialize clears to false.
		/// </summary>
		protected void OnBtnNextClicked (object sender, System.EventArgs e)
		{	
			if (btnNextAndroid.Visible)
			{
				btnNextAndroid.Visible = false;
				btnNextiOS.Visible = false;
				btnBack.Visible = true;
				HD100IntroductionLabel.Markup = Languages.GetString ("LblHD100720Intro");
				btnNext.Image = imgGetStartedActive;
				vboxCompatibleDevices.Visible = false;
				alignment19.Visible = false;
			}
			else
			{
				Program.Pairing720Device = true;
				MainClass.HD100Activation ();
			}
		}

		protected void OnBtnNextEntered (object sender, System.EventArgs e)
		{
			// The rollover image depends on the step: the device image on step one, the Get
			// Started image on step two.
			if (btnNextAndroid.Visible)
				btnNext.Image = imgNextRollover;
			else 
				btnNext.Image = imgGetStartedRollover;
			// Setting the state back to Normal after each swap stops Gtk's own prelight or pressed
			// drawing, so hover and press are shown only by the image.
			btnNext.State = Gtk.StateType.Normal;
		}

		protected void OnBtnNextLeft (object sender, System.EventArgs e)
		{
			// Leaving the button restores the active image for the current step, so a hover that
			// ends off the button leaves no rollover image behind.
			if (btnNextAndroid.Visible)
				btnNext.Image = imgNextActive;
			else
				btnNext.Image = imgGetStartedActive;
			btnNext.State = Gtk.StateType.Normal;

		}

		protected void OnBtnNextPressed (object sender, System.EventArgs e)
		{
			// Pressing shows the down image of the current step; Released and Left switch back to
			// that step's active image.
			if (btnNextAndroid.Visible)
				btnNext.Image = imgNextDown;
			else
				btnNext.Image = imgGetStartedDown;
			btnNext.State = Gtk.StateType.Normal;
		}		
		
		protected void OnBtnNextReleased (object sender, System.EventArgs e)
		{
			if (btnNextAndroid.Visible)
				btnNext.Image = imgNextActive;
			else
				btnNext.Image = imgGetStartedActive;
			btnNext.State = Gtk.StateType.Normal;
		}

		/// <summary>
		/// Clears the 720 and iOS flags and sets Android before calling HD100Activation, so that
		/// exactly one pairing flag is true when activation starts.
		/// </summary>
		protected void OnBtnNextAndroidClicked (object sender, System.EventArgs e)
		{
			Program.Pairing720Device = false;
			Program.PairingAndroidDevice = true;
			Program.PairingiOSDevice = false;
			MainClass.HD100Activation ();
		}
		
		protected void OnBtnNextAndroidEntered (object sender, System.EventArgs e)
		{
			// The Android and iOS buttons appear only on step one, so their handlers always use
			// their single image set and need no step check.
			btnNextAndroid.Image = imgNextAndroidRollover;
			btnNextAndroid.State = Gtk.StateType.Normal;	
		}
		
		protected void OnBtnNextAndroidReleased (object sender, System.EventArgs e)
		{
			btnNextAndroid.Image = imgNextAndroidActive;
			btnNextAndroid.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnNextAndroidPressed (object sender, System.EventArgs e)
		{
			btnNextAndroid.Image = imgNextAndroidDown;
			btnNextAndroid.State = Gtk.StateType.Normal;
		}		

		protected void OnBtnNextAndroidLeft (object sender, System.EventArgs e)
		{
			btnNextAndroid.Image = imgNextAndroidActive;
			btnNextAndroid.State = Gtk.StateType.Normal;
		}		
		
		/// <summary>
		/// Returns to step one, undoing every visibility change made by OnBtnNextClicked. The label
		/// gets Program.HD100Introduction back, already substituted during Initialize.
		/// </summary>
		protected void OnBtnBackClicked (object sender, System.EventArgs e)
		{
			HD100IntroductionLabel.Markup = Program.HD100Introduction;
			btnNext.Image = imgNextActive;
			btnNextAndroid.Visible = true;
			btnNextiOS.Visible = true;
			btnBack.Visible = false;
			vboxCompatibleDevices.Visible = true;
			alignment19.Visible = true;
		}

		protected void OnBtnBackEntered (object sender, System.EventArgs e)
		{
			// Back exists only on step two, so its handlers always use the Back images.
			btnBack.Image =imgBackRollover;
			btnBack.State = Gtk.StateType.Normal;	
		}
		
		protected void OnBtnBackLeft (object sender, System.EventArgs e)
		{
			btnBack.Image = imgBackActive;
			btnBack.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnBackPressed (object sender, System.EventArgs e)
		{
			btnBack.Image = imgBackDown;
			btnBack.State = Gtk.StateType.Normal;
		}		
		
		protected void OnBtnBackReleased (object sender, System.EventArgs e)
		{
			btnBack.Image = imgBackActive;
			btnBack.State = Gtk.StateType.Normal;
		}		
		
		/// <summary>
		/// Sets only the iOS flag among the three before activation, mirroring
		/// OnBtnNextAndroidClicked.
		/// </summary>
		protected void OnBtnNextiOSClicked (object sender, System.EventArgs e)
		{
			Program.Pairing720Device = false;
			Program.PairingAndroidDevice = false;
			Program.PairingiOSDevice = true;
			MainClass.HD100Activation ();
		}		

		protected void OnBtnNextiOSLeft (object sender, System.EventArgs e)
		{
			// Leaving or releasing the button restores the iOS active image.
			btnNextiOS.Image = imgNextiOSActive;
			btnNextiOS.State = Gtk.StateType.Normal;
		}

		protected void OnBtnNextiOSEntered (object sender, System.EventArgs e)
		{
			btnNextiOS.Image = imgNextiOSRollover;
			btnNextiOS.State = Gtk.StateType.Normal;	
		}
		
		protected void OnBtnNextiOSReleased (object sender, System.EventArgs e)
		{
			btnNextiOS.Image = imgNextiOSActive;
			btnNextiOS.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnNextiOSPressed (object sender, System.EventArgs e)
		{
			// Pressing shows the iOS down image until Released or Left restores the active one.
			btnNextiOS.Image = imgNextiOSDown;
			btnNextiOS.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnCompatibleTNDDevicesEntered (object sender, System.EventArgs e)
		{
			// Its Entered, Released, Pressed and Left handlers only reset the state to Normal. The
			// button does not swap images, and it has no hover or pressed look.
			this.btnCompatibleTNDDevices.State = Gtk.StateType.Normal;
		}

		protected void OnBtnCompatibleTNDDevicesClicked (object sender, System.EventArgs e)
		{
			// Program.CompatibleTNDWindow is a shared flag allowing one compatibility window at a
			// time. The window is opened, the flag set and the window registered with MainClass;
			// destroying the window clears the flag through HandleCompatibleWindowDestroyed.
			if (!Program.CompatibleTNDWindow)
			{
				CompatibleWindow = new CompatibleTNDWindow ();
				CompatibleWindow.Destroyed += new EventHandler (HandleCompatibleWindowDestroyed);
				CompatibleWindow.Show ();
				Program.CompatibleTNDWindow = true;
				MainClass.SetCompatibleTNDWindow (CompatibleWindow);
			}
			else if (CompatibleWindow != null)
			{
				// If the flag is set but this instance did not open the window, CompatibleWindow
				// is null and the click does nothing. Otherwise the existing window is brought to
				// the front.
				CompatibleWindow.Present ();
			}
		}
		
		/// <summary>
		/// Only the shared flag is cleared. CompatibleWindow still holds the destroyed window, but
		/// it is not used again after the flag is false, because the next click creates a new
		/// window.
		/// </summary>
		private void HandleCompatibleWindowDestroyed (object sender, EventArgs e)
		{
			Program.CompatibleTNDWindow = false;
		}
		
		protected void OnBtnCompatibleTNDDevicesReleased (object sender, System.EventArgs e)
		{
			// The released handler only resets the state to Normal, as the entered handler does.
			this.btnCompatibleTNDDevices.State = Gtk.StateType.Normal;
		}
		

		protected void OnBtnCompatibleTNDDevicesPressed (object sender, System.EventArgs e)
		{
			// Pressing also only resets the state to Normal.
			this.btnCompatibleTNDDevices.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnCompatibleTNDDevicesLeft (object sender, System.EventArgs e)
		{
			// Leaving likewise only resets the state to Normal, so the button keeps the same look
			// through hover and press.
			this.btnCompatibleTNDDevices.State = Gtk.StateType.Normal;
		}
		#endregion
	}
}
