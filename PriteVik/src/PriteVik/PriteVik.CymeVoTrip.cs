/*
 * Builds the widget tree for the trip row. A frame holds an alignment with a 12-pixel left pad,
 * and inside it hboxTrips places the info column on the left and the button area on the right. The
 * info column stacks a name row above a last-updated and date row. Empty alignments fill spare
 * space around the non-expanding labels and button so they keep their natural size. After the tree
 * is built, its children are shown, the bin itself is hidden, and the click handler is wired.
 */
namespace PriteVik
{
	public partial class CymeVoTrip
	{
		/// <summary>
		/// All widgets stay null until Build runs; Initialize and SetTripData then restyle or fill
		/// lblTripName, lblTripDate, lblLastUpdated, btnSendDevice and vboxTripInfo.
		/// </summary>
		private global::Gtk.Frame frame2;
		private global::Gtk.Alignment GtkAlignment;
		private global::Gtk.HBox hboxTrips;
		private global::Gtk.VBox vboxTripInfo;
		private global::Gtk.HBox hbox2;
		private global::Gtk.Label lblTripName;
		private global::Gtk.Alignment alignment1;
		private global::Gtk.HBox hbox3;
		private global::Gtk.Label lblLastUpdated;
		private global::Gtk.Label lblTripDate;
		private global::Gtk.Alignment alignment2;
		private global::Gtk.HBox hboxButton;
		private global::Gtk.Alignment alignment3;
		private global::Gtk.HBox hbox4;
		private global::Gtk.Alignment alignment7;
		private global::Gtk.VBox vboxButton;
		private global::Gtk.Alignment alignment4;
		private global::Gtk.Button btnSendDevice;
		private global::Gtk.Alignment alignment5;
		private global::Gtk.Alignment alignment6;

		protected virtual void Build()
		{
			// Sets up the GUI support and attaches this bin before any child widget is created.
			global::Stetic.Gui.Initialize(this);
			global::Stetic.BinContainer.Attach(this);
			this.Name = "PriteVik.CymeVoTrip";
			this.frame2 = new global::Gtk.Frame();
			this.frame2.Name = "frame2";
			// Full scale passes all available space to the content, adding only the left padding
			// set below.
			this.GtkAlignment = new global::Gtk.Alignment(0F, 0F, 1F, 1F);
			this.GtkAlignment.Name = "GtkAlignment";
			this.GtkAlignment.LeftPadding = 12;
			this.hboxTrips = new global::Gtk.HBox();
			// A row height of 80 with a 10-pixel border leaves 60 pixels inside for the labels and
			// button.
			this.hboxTrips.HeightRequest = 80;
			this.hboxTrips.Name = "hboxTrips";
			this.hboxTrips.Spacing = 6;
			this.hboxTrips.BorderWidth = 10;
			this.vboxTripInfo = new global::Gtk.VBox();
			// This is the default width of the info column; Initialize lowers it to 300 on screens
			// 1024 pixels wide or less.
			this.vboxTripInfo.WidthRequest = 500;
			this.vboxTripInfo.Name = "vboxTripInfo";
			this.vboxTripInfo.Spacing = 6;
			this.hbox2 = new global::Gtk.HBox();
			this.hbox2.Name = "hbox2";
			this.hbox2.Spacing = 6;
			this.lblTripName = new global::Gtk.Label();
			this.lblTripName.Name = "lblTripName";
			// Placeholder text, replaced by SetTripData.
			this.lblTripName.LabelProp = global::Mono.Unix.Catalog.GetString("Trip Name");
			this.hbox2.Add(this.lblTripName);
			global::Gtk.Box.BoxChild tripNameChild = (global::Gtk.Box.BoxChild)this.hbox2[this.lblTripName];
			tripNameChild.Position = 0;
			tripNameChild.Expand = false;
			tripNameChild.Fill = false;
			// An empty expanding alignment after the non-expanding label takes the spare width,
			// keeping the name at the left edge; hbox3 uses alignment2 the same way.
			this.alignment1 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment1.Name = "alignment1";
			this.hbox2.Add(this.alignment1);
			global::Gtk.Box.BoxChild alignment1Child = (global::Gtk.Box.BoxChild)this.hbox2[this.alignment1];
			alignment1Child.Position = 1;
			this.vboxTripInfo.Add(this.hbox2);
			global::Gtk.Box.BoxChild hbox2Child = (global::Gtk.Box.BoxChild)this.vboxTripInfo[this.hbox2];
			hbox2Child.Position = 0;
			hbox2Child.Expand = false;
			hbox2Child.Fill = false;
			this.hbox3 = new global::Gtk.HBox();
			this.hbox3.Name = "hbox3";
			this.hbox3.Spacing = 6;
			this.lblLastUpdated = new global::Gtk.Label();
			this.lblLastUpdated.Name = "lblLastUpdated";
			// Placeholder text, replaced by Initialize with a localized label and colon.
			this.lblLastUpdated.LabelProp = global::Mono.Unix.Catalog.GetString("Last Updated");
			this.hbox3.Add(this.lblLastUpdated);
			global::Gtk.Box.BoxChild lastUpdatedChild = (global::Gtk.Box.BoxChild)this.hbox3[this.lblLastUpdated];
			lastUpdatedChild.Position = 0;
			lastUpdatedChild.Expand = false;
			lastUpdatedChild.Fill = false;
			this.lblTripDate = new global::Gtk.Label();
			this.lblTripDate.Name = "lblTripDate";
			this.lblTripDate.LabelProp = global::Mono.Unix.Catalog.GetString("Trip Date");
			this.hbox3.Add(this.lblTripDate);
			global::Gtk.Box.BoxChild tripDateChild = (global::Gtk.Box.BoxChild)this.hbox3[this.lblTripDate];
			tripDateChild.Position = 1;
			tripDateChild.Expand = false;
			tripDateChild.Fill = false;
			this.alignment2 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment2.Name = "alignment2";
			this.hbox3.Add(this.alignment2);
			global::Gtk.Box.BoxChild alignment2Child = (global::Gtk.Box.BoxChild)this.hbox3[this.alignment2];
			alignment2Child.Position = 2;
			this.vboxTripInfo.Add(this.hbox3);
			global::Gtk.Box.BoxChild hbox3Child = (global::Gtk.Box.BoxChild)this.vboxTripInfo[this.hbox3];
			hbox3Child.Position = 1;
			hbox3Child.Expand = false;
			hbox3Child.Fill = false;
			// The info column keeps default packing and may expand, unlike the rows inside it.
			this.hboxTrips.Add(this.vboxTripInfo);
			global::Gtk.Box.BoxChild tripInfoChild = (global::Gtk.Box.BoxChild)this.hboxTrips[this.vboxTripInfo];
			tripInfoChild.Position = 0;
			this.hboxButton = new global::Gtk.HBox();
			this.hboxButton.WidthRequest = 300;
			this.hboxButton.HeightRequest = 80;
			this.hboxButton.Name = "hboxButton";
			this.hboxButton.Spacing = 6;
			// alignment3 and hbox4 both keep default packing and share hboxButton's spare width.
			this.alignment3 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment3.Name = "alignment3";
			this.hboxButton.Add(this.alignment3);
			global::Gtk.Box.BoxChild alignment3Child = (global::Gtk.Box.BoxChild)this.hboxButton[this.alignment3];
			alignment3Child.Position = 0;
			this.hbox4 = new global::Gtk.HBox();
			this.hbox4.Name = "hbox4";
			this.hbox4.Spacing = 6;
			// alignment7 and alignment6 flank vboxButton horizontally, while alignment4 and
			// alignment5 sit above and below the button, so the non-expanding button ends up
			// centered both ways.
			this.alignment7 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment7.Name = "alignment7";
			this.hbox4.Add(this.alignment7);
			global::Gtk.Box.BoxChild alignment7Child = (global::Gtk.Box.BoxChild)this.hbox4[this.alignment7];
			alignment7Child.Position = 0;
			this.vboxButton = new global::Gtk.VBox();
			this.vboxButton.Name = "vboxButton";
			this.vboxButton.Spacing = 6;
			this.alignment4 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment4.Name = "alignment4";
			this.vboxButton.Add(this.alignment4);
			global::Gtk.Box.BoxChild alignment4Child = (global::Gtk.Box.BoxChild)this.vboxButton[this.alignment4];
			alignment4Child.Position = 0;
			this.btnSendDevice = new global::Gtk.Button();
			this.btnSendDevice.CanFocus = true;
			this.btnSendDevice.Name = "btnSendDevice";
			this.btnSendDevice.UseUnderline = true;
			// Zero scale keeps the icon and label at their natural size, centered inside the
			// button.
			global::Gtk.Alignment buttonAlignment = new global::Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox buttonBox = new global::Gtk.HBox();
			buttonBox.Spacing = 2;
			global::Gtk.Image buttonImage = new global::Gtk.Image();
			// This icon and label are the initial content; Initialize later sets the button's
			// Label and Image properties.
			buttonImage.Pixbuf = global::Stetic.IconLoader.LoadIcon(this, "gtk-redo", global::Gtk.IconSize.Menu);
			buttonBox.Add(buttonImage);
			global::Gtk.Label buttonLabel = new global::Gtk.Label();
			buttonLabel.LabelProp = global::Mono.Unix.Catalog.GetString("Send To Device");
			buttonLabel.UseUnderline = true;
			buttonBox.Add(buttonLabel);
			buttonAlignment.Add(buttonBox);
			this.btnSendDevice.Add(buttonAlignment);
			this.vboxButton.Add(this.btnSendDevice);
			global::Gtk.Box.BoxChild sendDeviceChild = (global::Gtk.Box.BoxChild)this.vboxButton[this.btnSendDevice];
			sendDeviceChild.Position = 1;
			sendDeviceChild.Expand = false;
			sendDeviceChild.Fill = false;
			this.alignment5 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment5.Name = "alignment5";
			this.vboxButton.Add(this.alignment5);
			global::Gtk.Box.BoxChild alignment5Child = (global::Gtk.Box.BoxChild)this.vboxButton[this.alignment5];
			alignment5Child.Position = 2;
			this.hbox4.Add(this.vboxButton);
			global::Gtk.Box.BoxChild vboxButtonChild = (global::Gtk.Box.BoxChild)this.hbox4[this.vboxButton];
			vboxButtonChild.Position = 1;
			vboxButtonChild.Expand = false;
			vboxButtonChild.Fill = false;
			this.alignment6 = new global::Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment6.Name = "alignment6";
			this.hbox4.Add(this.alignment6);
			global::Gtk.Box.BoxChild alignment6Child = (global::Gtk.Box.BoxChild)this.hbox4[this.alignment6];
			alignment6Child.Position = 2;
			this.hboxButton.Add(this.hbox4);
			global::Gtk.Box.BoxChild hbox4Child = (global::Gtk.Box.BoxChild)this.hboxButton[this.hbox4];
			hbox4Child.Position = 1;
			this.hboxTrips.Add(this.hboxButton);
			global::Gtk.Box.BoxChild hboxButtonChild = (global::Gtk.Box.BoxChild)this.hboxTrips[this.hboxButton];
			hboxButtonChild.Position = 1;
			this.GtkAlignment.Add(this.hboxTrips);
			this.frame2.Add(this.GtkAlignment);
			this.Add(this.frame2);
			// ShowAll makes every widget in the tree visible while the bin itself is then hidden,
			// so the owner must call Show for the row to appear.
			if ((this.Child != null))
			{
				this.Child.ShowAll();
			}
			this.Hide();
			// The handler is connected last, once the button exists; it reads the trip ID from
			// this button's Name.
			this.btnSendDevice.Clicked += new global::System.EventHandler(this.OnBtnSendDeviceClicked);
		}
	}
}
