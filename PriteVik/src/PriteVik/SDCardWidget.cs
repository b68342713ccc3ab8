/*
 * A Gtk panel that asks the user to insert an SD card and, when Next is clicked, prepares that
 * card to receive maps. The constructor builds the widget tree, rescales the button images and
 * then calls Initialize, which reads Program.ActivatingHD100 to choose between two layouts: a
 * normal one with a labelled Next button only, and an HD100 one with image-only Next and Cancel
 * buttons. The Next click handler finds the card through Program.CurrentDevice, creates the
 * NaviMaps directory and an empty "default" file on it, then sets SDCardforMapsReady and calls
 * MainClass.ResetLifetimeMaps. The enter, leave, press and release handlers swap among preloaded
 * images to draw hover and pressed looks, checking the mode flag again each time they run.
 */
using System;
using Gtk;
using System.Windows.Forms;
using System.IO;
using DockLib;
using DockController;

namespace PriteVik
{
	[global::System.ComponentModel.ToolboxItem(true)]
	public class SDCardWidget : Gtk.Bin
	{
		/// <summary>
		/// Every widget field below is created and wired in Build and stays null until Build runs,
		/// so Initialize and all handlers rely on the constructor calling Build first.
		/// </summary>
		private Gtk.VBox vbox2;
		private Footer footer1;
		private Gtk.Alignment alignment12;
		private Gtk.HBox hbox8;
		private Gtk.Alignment alignment13;
		private Gtk.Label lblSDCard;
		private Gtk.Alignment alignment14;
		private Gtk.HBox hbox9;
		private Gtk.Alignment alignment16;
		private HyperLinkWidget hyperlinkChatNow;
		private Gtk.Alignment alignment15;
		private Gtk.HBox hbox10;
		private Gtk.Alignment alignment18;
		private Gtk.HBox hbox11;
		private Gtk.VBox vboxCancel;
		private Gtk.Button btnCancel;
		private Gtk.Label lblCancel;
		private Gtk.VBox vboxNext;
		private Gtk.Button btnNext;
		private Gtk.Label lblNext;
		private Gtk.Alignment alignment17;
		private Gtk.Alignment alignment19;

		/// <summary>
		/// Field initializers run before the constructor body, so these images are loaded before
		/// Build and before the scaling below; there is one Image per button state (normal, hover,
		/// pressed).
		/// </summary>
		Gtk.Image imgNextActive = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
		Gtk.Image imgNextRollover = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));
		Gtk.Image imgNextDown = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));

		/// <summary>
		/// The three HD100 Next images load the same resource into separate Image objects, one per
		/// state, so the handlers can swap between them just as they do for the normal set.
		/// </summary>
		Gtk.Image imgNextActiveHD100 = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Next_Green.png", Program.LaunchAppType)));
		Gtk.Image imgNextRolloverHD100 = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Next_Green.png", Program.LaunchAppType)));
		Gtk.Image imgNextDownHD100 = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Next_Green.png", Program.LaunchAppType)));
		/// <summary>
		/// The Cancel images are used only in HD100 mode, because Initialize assigns
		/// btnCancel.Image only in that branch.
		/// </summary>
		Gtk.Image imgCancelActiveHD100 = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Cancel_Update_Green.png", Program.LaunchAppType)));
		Gtk.Image imgCancelRolloverHD100   = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Cancel_Update_Green.png", Program.LaunchAppType)));
		Gtk.Image imgCancelDownHD100   = new Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Cancel_Update_Green.png", Program.LaunchAppType)));

		public SDCardWidget ()
		{
			this.Build ();

			#region StyleHD100
			// The HD100 Next images are forced to 122x65 whatever their source size; the HD100
			// Cancel images are not resized at this step.
			int width = 122;
			int height = 65;
			imgNextActiveHD100.Pixbuf = imgNextActiveHD100.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
			imgNextRolloverHD100.Pixbuf = imgNextRolloverHD100.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
			imgNextDownHD100.Pixbuf = imgNextDownHD100.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);

			// On a primary screen 600 px tall or less, every image shrinks to three quarters using
			// integer division; an HD100 Next image already set to 122x65 becomes 366/4 = 91 by
			// 195/4 = 48.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) { 
				int newW = 0;
				int newH = 0;
				// Standard images
				newW = imgNextActive.Pixbuf.Width * 3 / 4;
				newH = imgNextActive.Pixbuf.Height * 3 / 4;
				// The target size is taken from the Active image only and applied to Rollover and
				// Down too, so all three states end up the same size even if their sources differ.
				imgNextActive.Pixbuf = imgNextActive.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgNextRollover.Pixbuf = imgNextRollover.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgNextDown.Pixbuf = imgNextDown.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);

				// HD100 images
				newW = imgNextActiveHD100.Pixbuf.Width * 3 / 4;
				newH = imgNextActiveHD100.Pixbuf.Height * 3 / 4;
				imgNextActiveHD100.Pixbuf = imgNextActiveHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgNextRolloverHD100.Pixbuf = imgNextRolloverHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgNextDownHD100.Pixbuf = imgNextDownHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);

				// The Cancel size is computed from its own Active image, which still has its
				// source size, not the 122x65 used for Next.
				newW = imgCancelActiveHD100.Pixbuf.Width * 3 / 4;
				newH = imgCancelActiveHD100.Pixbuf.Height * 3 / 4;
				imgCancelActiveHD100.Pixbuf = imgCancelActiveHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgCancelRolloverHD100.Pixbuf = imgCancelRolloverHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
				imgCancelDownHD100.Pixbuf = imgCancelDownHD100.Pixbuf.ScaleSimple (newW, newH, Gdk.InterpType.Bilinear);
			}
			#endregion

			// Initialize runs after scaling so it assigns the already resized images to the
			// buttons.
			this.Initialize ();
		}

		/// <summary>
		/// Public and free of setup state, so it can be called again to refresh texts and layout
		/// after Program.ActivatingHD100 or the platform message changes.
		/// </summary>
		public void Initialize()
		{
			if(Program.ActivatingHD100)
				footer1.LabelFooterTitle = Languages.GetString("LblActivate");
			else
				footer1.LabelFooterTitle = Languages.GetString("LblMapUpdate");			
			
			// The footer is reset before the HD100 branch below sets its activation status.
			footer1.ResetStatusControls();
			// With FocusOnClick off, clicking a button does not take keyboard focus away from
			// other widgets.
			btnCancel.FocusOnClick = false;
			btnNext.FocusOnClick = false;
			DocUtils.SetStyle7(lblNext);
			DocUtils.SetStyle7(lblCancel);
			DocUtils.SetStyle17(lblSDCard);
			// On a screen 800 px wide or less the message asks for 700 px, otherwise 920; since
			// Build turned on Wrap, the text wraps within that width.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 800) {
				lblSDCard.WidthRequest = 700;
			} else {
				lblSDCard.WidthRequest = 920;
			}
			// Normal mode: the Next button shows its image with a text label beneath it, the
			// Cancel column is hidden, and the message differs between Windows and other
			// platforms.
			if(!Program.ActivatingHD100)
			{
				btnNext.Image = imgNextActive;
				lblNext.Text = Languages.GetString("LblNext");
				lblNext.Visible = true;
				vboxCancel.Visible = false;
				if(Program.IsWindows)
					lblSDCard.Text = Languages.GetString("LblSDCardRequired");
				else
					lblSDCard.Text = Languages.GetString("LblSDCardRequiredMAC");
			}
			else
			{
				// HD100 mode: the footer shows the code-request status, both buttons are
				// image-only with empty, hidden labels, and the Cancel column is shown.
				footer1.SetHD100ActivationStatus(DocUtils.HD100ActivationStatus.RequestingCode);
			btnNext.Image = imgNextActiveHD100;
			lblNext.Text = "";
			lblNext.Visible = false;
				
			btnCancel.Image = imgCancelActiveHD100;
			lblCancel.Text = "";
			lblCancel.Visible = false;
			vboxCancel.Visible = true;
			
			lblSDCard.Text = Languages.GetString("LblSDCardRequiredHD100");
			}

			// The chat link gets its text, target and leave style but is hidden; nothing in this
			// class shows it again.
			hyperlinkChatNow.HLText = Languages.GetString("LblChatNow");
			hyperlinkChatNow.URL = Program.RMTruckStopChatURL;
			hyperlinkChatNow.SetOnLeaveStyle();
			hyperlinkChatNow.Visible = false;
		}
		
		/// <summary>
		/// Gives outside code access to the footer, for example to change its status from
		/// elsewhere.
		/// </summary>
		public Footer SDCardFooter{
			get{return footer1;}
		}
		
		/// <summary>
		/// On Windows the card is identified by DriveSDCard alone and checked with DriveInfo; on
		/// other platforms either DriveSDCard or SDDriveLetter may identify it, and there is no
		/// readiness check.
		/// </summary>
		protected void OnBtnNextClicked (object sender, System.EventArgs e)
		{
			if(Program.IsWindows)
			{
				try
				{
					// If no card is known yet, the connected devices are refreshed and
					// registration and authentication rerun, and DriveSDCard is read again
					// afterwards.
					if(Program.CurrentDevice.DriveSDCard == null)
					{
						MainClass.UpdateConnectedDevices();
						DockController.MainController.Instance.DoDeviceRegistration();
						DockController.MainController.Instance.DoAuthentication();
					}
					
					// If DriveSDCard is still null, the DriveInfo constructor throws
					// ArgumentNullException, and the outer catch turns that into the
					// card-not-found message.
					DriveInfo sDCard = new DriveInfo(Program.CurrentDevice.DriveSDCard);
					
					// IsReady is false when the drive exists but its media cannot be read, so the
					// user sees the not-found message and nothing is written.
					if(!sDCard.IsReady)
						lblSDCard.Text = Languages.GetString("LblSDCardNotFound");
					else
					{
		                // Windows paths are built as DriveSDCard + ':' + '\' + directory, so
		                // DriveSDCard is expected to be a bare drive letter: "E" gives "E:\<dir>".
		                try
		                {
		                	if(string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
		                		Program.CurrentDevice.AssignSDDrive(Program.CurrentDevice.DriveSDCard);
		                	//Check if NaviMaps exch directory is exising
		                    if (!Directory.Exists(Program.CurrentDevice.DriveSDCard + System.IO.Path.VolumeSeparatorChar + System.IO.Path.DirectorySeparatorChar + PriteVik.Properties.Settings.Default.NaviMapsDirectory))
		                    	Directory.CreateDirectory(Program.CurrentDevice.DriveSDCard + System.IO.Path.VolumeSeparatorChar + System.IO.Path.DirectorySeparatorChar + PriteVik.Properties.Settings.Default.NaviMapsDirectory);
		                	// File.Create returns an open stream, and it is disposed right away so
		                	// the empty file is not left locked; an existing "default" file is
		                	// left untouched.
		                	if(!File.Exists(Program.CurrentDevice.DriveSDCard + System.IO.Path.VolumeSeparatorChar + System.IO.Path.DirectorySeparatorChar + PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default"))
		                		File.Create(Program.CurrentDevice.DriveSDCard + System.IO.Path.VolumeSeparatorChar + System.IO.Path.DirectorySeparatorChar + PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default").Dispose();
		                    
		                    // The ready flag is set and lifetime maps are reset only after the
		                    // directory and file steps succeed; if they throw, the flag stays as
		                    // it was.
		                    Program.CurrentDevice.SDCardforMapsReady = true;
		                    MainClass.ResetLifetimeMaps();                    
		                }
        				catch(Exception ex)
		                {
		                	// A failure while writing to a card that is ready is only logged; the
		                	// message on screen does not change.
		                	Program.Log.Error("SD Card Failure 1 : " + DALDENORDockException.GetFullDescription(ex));
		                }
					}				
				}
				catch(Exception ex)
				{
					// Reached when the device refresh or DriveInfo throws; the Windows branch
					// shows the not-found message but does not log the exception.
					lblSDCard.Text = Languages.GetString("LblSDCardNotFound");
				}
			}
			else
			{
				// Non-Windows branch: the card may be known through a full path in DriveSDCard or
				// through SDDriveLetter.
				try
				{
					// Devices are refreshed only when both identifiers are unknown, unlike the
					// Windows branch, which checks DriveSDCard alone.
					if(Program.CurrentDevice.DriveSDCard == null && string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
					{
						MainClass.UpdateConnectedDevices();
						DockController.MainController.Instance.DoDeviceRegistration();
						DockController.MainController.Instance.DoAuthentication();
					}
					
					if(string.IsNullOrEmpty(Program.CurrentDevice.DriveSDCard) && string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
						lblSDCard.Text = Languages.GetString("LblSDCardNotFound");
					else
					{
						try
		                {
							// A null DriveSDCard concatenates as empty, giving just the separator,
							// but AssignSDDrive is reached only when SDDriveLetter is empty, and
							// then DriveSDCard is non-empty because of the check above;
							// "/Volumes/CARD" becomes "/Volumes/CARD/".
							string absolutePath = Program.CurrentDevice.DriveSDCard + System.IO.Path.DirectorySeparatorChar;
		                	if(string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
		                		Program.CurrentDevice.AssignSDDrive(absolutePath);
						    if(Program.CurrentDevice.DriveSDCard != null &&
		                       	!Directory.Exists(absolutePath + PriteVik.Properties.Settings.Default.NaviMapsDirectory))
		                       	Directory.CreateDirectory(absolutePath + PriteVik.Properties.Settings.Default.NaviMapsDirectory);
							// DriveSDCard wins when set; otherwise SDDriveLetter is used directly
							// as the prefix with no separator added, so a value without a trailing
							// separator would run into the directory name.
							if(!string.IsNullOrEmpty(Program.CurrentDevice.DriveSDCard))
							{
			                	if(!File.Exists(absolutePath +
		                            PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default"))
			                		File.Create(absolutePath +
		                            PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default").Dispose();
							}
							else
							{
			                	if(!Directory.Exists(Program.CurrentDevice.SDDriveLetter + PriteVik.Properties.Settings.Default.NaviMapsDirectory))
			                		Directory.CreateDirectory(Program.CurrentDevice.SDDriveLetter + PriteVik.Properties.Settings.Default.NaviMapsDirectory);
			                	if(!File.Exists(Program.CurrentDevice.SDDriveLetter +
		                            PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default"))
			                		File.Create(Program.CurrentDevice.SDDriveLetter +
		                            PriteVik.Properties.Settings.Default.NaviMapsDirectory + System.IO.Path.DirectorySeparatorChar + "default").Dispose();
							}
		                    
		                    // This matches the Windows branch: the card is marked ready only after
		                    // its directory and default file exist.
		                    Program.CurrentDevice.SDCardforMapsReady = true;
		                    MainClass.ResetLifetimeMaps();                    
		                }
        				catch(Exception ex)
		                {
        					// It uses the same log text as the Windows inner catch, so the log
        					// line alone does not tell the two platforms apart.
        					Program.Log.Error("SD Card Failure 1 : " + DALDENORDockException.GetFullDescription(ex));
		                }
					}				
				}
				catch(Exception ex)
				{
					lblSDCard.Text = Languages.GetString("LblSDCardNotFound");
					// Unlike the Windows branch, this outer catch both shows the message and logs
					// the exception.
					Program.Log.Error("Sd Card Failure 2 : " + DALDENORDockException.GetFullDescription(ex));
				}
			}
		}
		
		/// <summary>
		/// The mode is read at event time, so the hover image always matches the current mode.
		/// Forcing the state back to Normal clears GTK's own hover or pressed state, so only the
		/// swapped image shows the change.
		/// </summary>
		protected void OnBtnNextEntered (object sender, System.EventArgs e)
		{
			if(Program.ActivatingHD100)
				btnNext.Image = imgNextRolloverHD100;
			else
				btnNext.Image = imgNextRollover;
			btnNext.State = StateType.Normal;
		}
		
		/// <summary>
		/// Leaving the button restores the resting image for the current mode.
		/// </summary>
		protected void OnBtnNextLeft (object sender, System.EventArgs e)
		{
			if(Program.ActivatingHD100)
				btnNext.Image = imgNextActiveHD100;
			else
				btnNext.Image = imgNextActive;
			btnNext.State = StateType.Normal;
		}
		
		/// <summary>
		/// The pressed image stays until Released or Left replaces it.
		/// </summary>
		protected void OnBtnNextPressed (object sender, System.EventArgs e)
		{
			if(Program.ActivatingHD100)
				btnNext.Image = imgNextDownHD100;
			else
				btnNext.Image = imgNextDown;
			btnNext.State = StateType.Normal;
		}
		
		/// <summary>
		/// On release the resting image comes back, not the hover image, even though the pointer is
		/// still over the button.
		/// </summary>
		protected void OnBtnNextReleased (object sender, System.EventArgs e)
		{
			if(Program.ActivatingHD100)
				btnNext.Image = imgNextActiveHD100;
			else
				btnNext.Image = imgNextActive;
			btnNext.State = StateType.Normal;
		}
		
		/// <summary>
		/// Cancel handling is left to MainClass; this widget changes nothing itself.
		/// </summary>
		protected void OnBtnCancelClicked (object sender, System.EventArgs e)
		{
			MainClass.CancelHD100SDCard();
		}
		
		/// <summary>
		/// There is no mode check here because the Cancel column is shown only in HD100 mode.
		/// </summary>
		protected void OnBtnCancelEntered (object sender, System.EventArgs e)
		{
			btnCancel.Image = imgCancelRolloverHD100;
			btnCancel.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnCancelLeft (object sender, System.EventArgs e)
		{
			btnCancel.Image = imgCancelActiveHD100;
			btnCancel.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnCancelPressed (object sender, System.EventArgs e)
		{
			btnCancel.Image = imgCancelDownHD100;
			btnCancel.State = Gtk.StateType.Normal;
		}
		
		protected void OnBtnCancelReleased (object sender, System.EventArgs e)
		{
			btnCancel.Image = imgCancelActiveHD100;
			btnCancel.State = Gtk.StateType.Normal;
		}

		/// <summary>
		/// Lays out one vertical box with six rows: footer, top spacer, message, chat link, buttons
		/// and bottom spacer, then attaches the button handlers.
		/// </summary>
		protected virtual void Build ()
		{
			global::Stetic.Gui.Initialize (this);
			global::Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.SDCardWidget";

			this.vbox2 = new Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 20;

			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox2.Add (this.footer1);
			// With Expand and Fill off, the footer keeps its requested 40 px height.
			Gtk.Box.BoxChild w1 = (Gtk.Box.BoxChild)this.vbox2 [this.footer1];
			w1.Position = 0;
			w1.Expand = false;
			w1.Fill = false;

			// Added with the box's default packing, which expands, so this spacer and alignment19
			// at the bottom share the spare height and keep the middle rows vertically centred.
			this.alignment12 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment12.Name = "alignment12";
			this.vbox2.Add (this.alignment12);
			Gtk.Box.BoxChild w2 = (Gtk.Box.BoxChild)this.vbox2 [this.alignment12];
			w2.Position = 1;

			this.hbox8 = new Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			// The expanding alignments on both sides of the label take the spare width and centre
			// the message horizontally; the link and button rows use the same pattern.
			this.alignment13 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment13.Name = "alignment13";
			this.hbox8.Add (this.alignment13);
			Gtk.Box.BoxChild w3 = (Gtk.Box.BoxChild)this.hbox8 [this.alignment13];
			w3.Position = 0;
			this.lblSDCard = new Gtk.Label ();
			this.lblSDCard.Name = "lblSDCard";
			// Placeholder text that Initialize always replaces.
			this.lblSDCard.LabelProp = Mono.Unix.Catalog.GetString ("label2");
			this.lblSDCard.Wrap = true;
			this.hbox8.Add (this.lblSDCard);
			Gtk.Box.BoxChild w4 = (Gtk.Box.BoxChild)this.hbox8 [this.lblSDCard];
			w4.Position = 1;
			w4.Expand = false;
			w4.Fill = false;
			this.alignment14 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment14.Name = "alignment14";
			this.hbox8.Add (this.alignment14);
			Gtk.Box.BoxChild w5 = (Gtk.Box.BoxChild)this.hbox8 [this.alignment14];
			w5.Position = 2;
			this.vbox2.Add (this.hbox8);
			Gtk.Box.BoxChild w6 = (Gtk.Box.BoxChild)this.vbox2 [this.hbox8];
			w6.Position = 2;
			w6.Expand = false;
			w6.Fill = false;

			this.hbox9 = new Gtk.HBox ();
			this.hbox9.Name = "hbox9";
			this.hbox9.Spacing = 6;
			this.alignment16 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment16.Name = "alignment16";
			this.hbox9.Add (this.alignment16);
			Gtk.Box.BoxChild w7 = (Gtk.Box.BoxChild)this.hbox9 [this.alignment16];
			w7.Position = 0;
			this.hyperlinkChatNow = new HyperLinkWidget ();
			this.hyperlinkChatNow.Events = Gdk.EventMask.ButtonPressMask;
			this.hyperlinkChatNow.Name = "hyperlinkChatNow";
			this.hbox9.Add (this.hyperlinkChatNow);
			Gtk.Box.BoxChild w8 = (Gtk.Box.BoxChild)this.hbox9 [this.hyperlinkChatNow];
			w8.Position = 1;
			w8.Expand = false;
			w8.Fill = false;
			this.alignment15 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment15.Name = "alignment15";
			this.hbox9.Add (this.alignment15);
			Gtk.Box.BoxChild w9 = (Gtk.Box.BoxChild)this.hbox9 [this.alignment15];
			w9.Position = 2;
			this.vbox2.Add (this.hbox9);
			Gtk.Box.BoxChild w10 = (Gtk.Box.BoxChild)this.vbox2 [this.hbox9];
			w10.Position = 3;
			w10.Expand = false;
			w10.Fill = false;

			this.hbox10 = new Gtk.HBox ();
			this.hbox10.Name = "hbox10";
			this.hbox10.Spacing = 6;
			this.alignment18 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment18.Name = "alignment18";
			this.hbox10.Add (this.alignment18);
			Gtk.Box.BoxChild w11 = (Gtk.Box.BoxChild)this.hbox10 [this.alignment18];
			w11.Position = 0;

			// Holds the Cancel and Next columns side by side, with Cancel on the left; each column
			// is a button with its own label beneath it.
			this.hbox11 = new Gtk.HBox ();
			this.hbox11.Name = "hbox11";
			this.hbox11.Spacing = 6;

			this.vboxCancel = new Gtk.VBox ();
			this.vboxCancel.Name = "vboxCancel";
			this.vboxCancel.Spacing = 6;
			this.btnCancel = new Gtk.Button ();
			this.btnCancel.CanFocus = true;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseUnderline = true;
			this.btnCancel.Relief = Gtk.ReliefStyle.None;
			// The button content is an aligned box holding an empty image and label; the visible
			// captions are the separate lblCancel and lblNext labels packed under each button.
			Gtk.Alignment w12 = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w13 = new Gtk.HBox ();
			w13.Spacing = 2;
			Gtk.Image w14 = new Gtk.Image ();
			w13.Add (w14);
			Gtk.Label w15 = new Gtk.Label ();
			w13.Add (w15);
			w12.Add (w13);
			this.btnCancel.Add (w12);
			this.vboxCancel.Add (this.btnCancel);
			Gtk.Box.BoxChild w16 = (Gtk.Box.BoxChild)this.vboxCancel [this.btnCancel];
			w16.Position = 0;
			w16.Expand = false;
			w16.Fill = false;
			this.lblCancel = new Gtk.Label ();
			this.lblCancel.Name = "lblCancel";
			// Placeholder only: Initialize empties it in HD100 mode, and in normal mode the whole
			// Cancel column is hidden.
			this.lblCancel.LabelProp = Mono.Unix.Catalog.GetString ("Cancel");
			this.lblCancel.Justify = Gtk.Justification.Center;
			this.vboxCancel.Add (this.lblCancel);
			Gtk.Box.BoxChild w17 = (Gtk.Box.BoxChild)this.vboxCancel [this.lblCancel];
			w17.Position = 1;
			w17.Expand = false;
			w17.Fill = false;
			this.hbox11.Add (this.vboxCancel);
			Gtk.Box.BoxChild w18 = (Gtk.Box.BoxChild)this.hbox11 [this.vboxCancel];
			w18.Position = 0;
			w18.Expand = false;
			w18.Fill = false;

			this.vboxNext = new Gtk.VBox ();
			this.vboxNext.Name = "vboxNext";
			this.vboxNext.Spacing = 6;
			this.btnNext = new Gtk.Button ();
			this.btnNext.CanFocus = true;
			this.btnNext.Name = "btnNext";
			this.btnNext.UseUnderline = true;
			this.btnNext.Relief = Gtk.ReliefStyle.None;
			Gtk.Alignment w19 = new Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w20 = new Gtk.HBox ();
			w20.Spacing = 2;
			Gtk.Image w21 = new Gtk.Image ();
			w20.Add (w21);
			Gtk.Label w22 = new Gtk.Label ();
			w20.Add (w22);
			w19.Add (w20);
			this.btnNext.Add (w19);
			this.vboxNext.Add (this.btnNext);
			Gtk.Box.BoxChild w23 = (Gtk.Box.BoxChild)this.vboxNext [this.btnNext];
			w23.Position = 0;
			w23.Expand = false;
			w23.Fill = false;
			this.lblNext = new Gtk.Label ();
			this.lblNext.Name = "lblNext";
			// Replaced by the localized LblNext text in normal mode and emptied in HD100 mode.
			this.lblNext.LabelProp = Mono.Unix.Catalog.GetString ("Next");
			this.lblNext.Justify = Gtk.Justification.Center;
			this.vboxNext.Add (this.lblNext);
			Gtk.Box.BoxChild w24 = (Gtk.Box.BoxChild)this.vboxNext [this.lblNext];
			w24.Position = 1;
			w24.Expand = false;
			w24.Fill = false;
			this.hbox11.Add (this.vboxNext);
			Gtk.Box.BoxChild w25 = (Gtk.Box.BoxChild)this.hbox11 [this.vboxNext];
			w25.Position = 1;
			w25.Expand = false;
			w25.Fill = false;

			this.hbox10.Add (this.hbox11);
			Gtk.Box.BoxChild w26 = (Gtk.Box.BoxChild)this.hbox10 [this.hbox11];
			w26.Position = 1;
			w26.Expand = false;
			w26.Fill = false;
			this.alignment17 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment17.Name = "alignment17";
			this.hbox10.Add (this.alignment17);
			Gtk.Box.BoxChild w27 = (Gtk.Box.BoxChild)this.hbox10 [this.alignment17];
			w27.Position = 2;
			this.vbox2.Add (this.hbox10);
			Gtk.Box.BoxChild w28 = (Gtk.Box.BoxChild)this.vbox2 [this.hbox10];
			w28.Position = 4;
			w28.Expand = false;
			w28.Fill = false;

			this.alignment19 = new Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment19.Name = "alignment19";
			this.vbox2.Add (this.alignment19);
			Gtk.Box.BoxChild w29 = (Gtk.Box.BoxChild)this.vbox2 [this.alignment19];
			w29.Position = 5;

			this.Add (this.vbox2);
			// ShowAll runs here, before Initialize, so the Visible settings Initialize makes
			// afterwards stick unless something calls ShowAll again. The widget itself starts
			// hidden until outside code shows it.
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			this.Hide ();

			// Handlers are attached last, once both buttons exist; the Next handlers choose images
			// by mode, while the Cancel ones always use the HD100 set.
			this.btnCancel.Clicked += new System.EventHandler (this.OnBtnCancelClicked);
			this.btnCancel.Entered += new System.EventHandler (this.OnBtnCancelEntered);
			this.btnCancel.Left += new System.EventHandler (this.OnBtnCancelLeft);
			this.btnCancel.Pressed += new System.EventHandler (this.OnBtnCancelPressed);
			this.btnCancel.Released += new System.EventHandler (this.OnBtnCancelReleased);
			this.btnNext.Clicked += new System.EventHandler (this.OnBtnNextClicked);
			this.btnNext.Entered += new System.EventHandler (this.OnBtnNextEntered);
			this.btnNext.Left += new System.EventHandler (this.OnBtnNextLeft);
			this.btnNext.Pressed += new System.EventHandler (this.OnBtnNextPressed);
			this.btnNext.Released += new System.EventHandler (this.OnBtnNextReleased);
		}
	}
}
