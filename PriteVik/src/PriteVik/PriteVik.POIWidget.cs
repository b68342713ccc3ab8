/*
 * Builds the import page's widget tree in code and connects the button events to the handlers in
 * the other part of this partial class. Small factory methods create named boxes, spacers, labels
 * and image buttons, and PackChild and FillRow set each child's position and packing. A vertical
 * box holds the footer on top and, below it, a row with the button panel vbox7 and the progress
 * panel vbox14. vbox7 holds the title, four feature columns and bottom rows that include the
 * status lines. Every field here stays null until Build assigns it.
 */
namespace PriteVik
{
	public partial class POIWidget
	{
		/// <summary>
		/// Layout containers and controls, all assigned in Build. vbox17 is the places column,
		/// vbox18 alerts, vbox20 sounds and vbox19 address book.
		/// </summary>
		private Gtk.VBox vbox2;
		private Footer footer1;
		private Gtk.VBox vbox6;
		private Gtk.HBox hbox8;
		/// <summary>
		/// The button panel, which ResetStatusControls widens or narrows with the screen factor.
		/// </summary>
		private Gtk.VBox vbox7;
		private Gtk.VBox vbox11;
		private Gtk.HBox hbox9;
		private Gtk.Alignment alignment12;
		private Gtk.Label POITitle;
		private Gtk.Alignment alignment37;
		private Gtk.HBox hbox10;
		private Gtk.Alignment alignment39;
		private Gtk.Label SpaceLabelTitle;
		private Gtk.HBox hbox11;
		private Gtk.VBox vbox17;
		private Gtk.HBox hbox12;
		private Gtk.Alignment alignment13;
		private Gtk.Button btnPOI;
		private Gtk.Alignment alignment14;
		private Gtk.HBox hbox13;
		private Gtk.Alignment alignment15;
		private Gtk.Label POIButtonTitle;
		private Gtk.Alignment alignment25;
		private Gtk.VBox vboxPOIErrorLog;
		private Gtk.HBox hbox14;
		private Gtk.Alignment alignment22;
		private Gtk.Button btnViewPOIErrorLog;
		private Gtk.Alignment alignment21;
		private Gtk.HBox hbox19;
		private Gtk.Alignment alignment42;
		private Gtk.Label lblViewPOIError;
		private Gtk.Alignment alignment41;
		private Gtk.VBox vbox18;
		private Gtk.HBox hbox15;
		private Gtk.Alignment alignment16;
		private Gtk.Button btnAlertPOI;
		private Gtk.Alignment alignment17;
		private Gtk.HBox hbox16;
		private Gtk.Alignment alignment26;
		private Gtk.Label AlertPOIButtonTitle;
		private Gtk.Alignment alignment27;
		private Gtk.VBox vboxAlertErrorLog;
		private Gtk.HBox hbox29;
		private Gtk.Alignment alignment43;
		private Gtk.Button btnViewAlertErrorLog;
		private Gtk.Alignment alignment44;
		private Gtk.HBox hbox32;
		private Gtk.Alignment alignment49;
		private Gtk.Label lblViewAlertError;
		private Gtk.Alignment alignment45;
		private Gtk.VBox vbox20;
		private Gtk.HBox hbox28;
		private Gtk.Alignment alignment46;
		private Gtk.Button btnSounds;
		private Gtk.Alignment alignment47;
		private Gtk.HBox hbox30;
		private Gtk.Alignment alignment48;
		private Gtk.Label SoundsButtonTitle;
		private Gtk.Alignment alignment54;
		/// <summary>
		/// Holds the sounds column's error-log button and label.
		/// </summary>
		private Gtk.VBox vboxAddressBookErrorLog1;
		private Gtk.HBox hbox36;
		private Gtk.Alignment alignment55;
		private Gtk.Button btnViewSoundsErrorLog;
		private Gtk.Alignment alignment56;
		private Gtk.HBox hbox37;
		private Gtk.Alignment alignment57;
		private Gtk.Label lblViewSoundsError;
		private Gtk.Alignment alignment58;
		private Gtk.VBox vbox19;
		private Gtk.HBox hbox27;
		private Gtk.Alignment alignment38;
		private Gtk.Button btnAddressBook;
		private Gtk.Alignment alignment40;
		private Gtk.HBox hbox26;
		private Gtk.Alignment alignment33;
		private Gtk.Label AddressBookButtonTitle;
		private Gtk.Alignment alignment36;
		private Gtk.VBox vboxAddressBookErrorLog;
		private Gtk.HBox hbox33;
		private Gtk.Alignment alignment51;
		private Gtk.Button btnViewAddressBookErrorLog;
		private Gtk.Alignment alignment50;
		private Gtk.HBox hbox35;
		private Gtk.Alignment alignment53;
		private Gtk.Label lblViewAddressBookError;
		private Gtk.Alignment alignment52;
		private Gtk.HBox hbox22;
		private Gtk.HBox hbox23;
		private Gtk.Alignment alignment23;
		private Gtk.Label label3;
		private Gtk.Alignment alignment24;
		private Gtk.HBox hbox20;
		private Gtk.HBox hbox21;
		private Gtk.Alignment alignment19;
		private Gtk.VBox vbox8;
		private Gtk.HBox hbox48;
		/// <summary>
		/// The error line, shown in hbox48 with POILinkError beside it.
		/// </summary>
		private Gtk.Label StatusMessage1;
		private Gtk.HBox hbox49;
		private HyperLinkWidget POILinkError;
		/// <summary>
		/// The result line, centered below StatusMessage1 and used for copy results.
		/// </summary>
		private Gtk.Label StatusMessage2;
		private Gtk.Alignment alignment20;
		private Gtk.HBox hbox17;
		private Gtk.HBox hbox18;
		private Gtk.Alignment alignment62;
		private Gtk.Label label2;
		private Gtk.Alignment alignment63;
		private Gtk.HBox hbox24;
		/// <summary>
		/// The progress panel holding Transferring, TransferringFile and the Thinking animation. It
		/// is shown instead of vbox7 while a copy runs.
		/// </summary>
		private Gtk.VBox vbox14;
		private Gtk.Alignment alignment29;
		private Gtk.HBox hbox25;
		private Gtk.HBox hbox34;
		private Gtk.Alignment alignment31;
		private Gtk.Alignment alignment32;
		private Gtk.Alignment alignment18;
		private Gtk.VBox vbox15;
		private Gtk.VBox vbox16;
		private Gtk.Label Transferring;
		private Gtk.Label TransferringFile;
		private Gtk.Image Thinking;
		private Gtk.Alignment alignment34;
		private Gtk.Alignment alignment35;

		/// <summary>
		/// spacing is the gap in pixels between children: 6 for most boxes here, 0 for vbox6 and
		/// hbox8, and 2 for vbox8.
		/// </summary>
		private static Gtk.VBox NewVBox(string name, int spacing)
		{
			Gtk.VBox box = new Gtk.VBox();
			box.Name = name;
			box.Spacing = spacing;
			return box;
		}

		private static Gtk.HBox NewHBox(string name, int spacing)
		{
			Gtk.HBox box = new Gtk.HBox();
			box.Name = name;
			box.Spacing = spacing;
			return box;
		}

		/// <summary>
		/// An Alignment centered with scale 1 both ways, so any child would stretch to fill it.
		/// Left empty, it only takes up space, which is how FillRow uses it.
		/// </summary>
		private static Gtk.Alignment NewSpacer(string name)
		{
			Gtk.Alignment spacer = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
			spacer.Name = name;
			return spacer;
		}

		private static Gtk.Label NewLabel(string name)
		{
			Gtk.Label label = new Gtk.Label();
			label.Name = name;
			return label;
		}

		/// <summary>
		/// Left-aligned and wrapping, so a long localized error-log caption breaks into lines
		/// instead of widening its column.
		/// </summary>
		private static Gtk.Label NewWrappedLabel(string name)
		{
			Gtk.Label label = NewLabel(name);
			label.Xalign = 0f;
			label.Wrap = true;
			return label;
		}

		/// <summary>
		/// Centers each line of a multi-line caption within the label.
		/// </summary>
		private static Gtk.Label NewCenteredLabel(string name)
		{
			Gtk.Label label = NewLabel(name);
			label.Justify = Gtk.Justification.Center;
			return label;
		}

		/// <summary>
		/// Creates a flat, focusable button whose child is an Alignment holding an HBox with an
		/// empty Image and an empty Label, 2 pixels apart. Scale 0 keeps that content at its
		/// natural size. With alignLeft it sits at the left edge; otherwise it is centered. The
		/// face is set later through the button's Image property.
		/// </summary>
		private static Gtk.Button NewImageButton(string name, bool alignLeft)
		{
			Gtk.Button button = new Gtk.Button();
			button.CanFocus = true;
			button.Name = name;
			button.UseUnderline = true;
			button.Relief = Gtk.ReliefStyle.None;
			if (alignLeft)
				button.Xalign = 0f;
			Gtk.Alignment content = new Gtk.Alignment(alignLeft ? 0f : 0.5f, 0.5f, 0f, 0f);
			Gtk.HBox contentBox = new Gtk.HBox();
			contentBox.Spacing = 2;
			contentBox.Add(new Gtk.Image());
			contentBox.Add(new Gtk.Label());
			content.Add(contentBox);
			button.Add(content);
			return button;
		}

		/// <summary>
		/// Packs at the start of the box, which is what most children here use.
		/// </summary>
		private static void PackChild(Gtk.Box box, Gtk.Widget child, int position, bool fixedSize)
		{
			PackChild(box, child, position, fixedSize, Gtk.PackType.Start);
		}

		/// <summary>
		/// Adds the child, then reads its Box.BoxChild to set the pack side and the position index
		/// among the box's children. fixedSize turns off Expand and Fill, so the child keeps its
		/// requested size while its siblings share the extra space. Otherwise the defaults from Add
		/// stay in place.
		/// </summary>
		private static void PackChild(Gtk.Box box, Gtk.Widget child, int position, bool fixedSize, Gtk.PackType packType)
		{
			box.Add(child);
			Gtk.Box.BoxChild boxChild = (Gtk.Box.BoxChild)box[child];
			boxChild.PackType = packType;
			boxChild.Position = position;
			if (fixedSize)
			{
				boxChild.Expand = false;
				boxChild.Fill = false;
			}
		}

		/// <summary>
		/// Puts center between two expanding spacers, which split the extra space equally, so the
		/// center widget stays in the middle at its natural size. In a row with spacing 6, a
		/// 400-pixel row and a 100-pixel button leave 400 − 100 − 12 = 288 pixels, about 144 for
		/// each spacer.
		/// </summary>
		private static void FillRow(Gtk.Box row, Gtk.Widget left, Gtk.Widget center, Gtk.Widget right)
		{
			PackChild(row, left, 0, false);
			PackChild(row, center, 1, true);
			PackChild(row, right, 2, false);
		}

		/// <summary>
		/// Creates every widget, packs the tree from the inside out, makes the tree visible while
		/// keeping this widget hidden, and connects the events last.
		/// </summary>
		protected virtual void Build()
		{
			// These Stetic calls run before any child is created or added.
			Stetic.Gui.Initialize(this);
			Stetic.BinContainer.Attach(this);
			this.Name = "PriteVik.POIWidget";

			this.vbox2 = NewVBox("vbox2", 6);
			this.footer1 = new Footer();
			// The footer keeps a fixed height of 40 pixels and receives button-press events.
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			PackChild(this.vbox2, this.footer1, 0, true);

			this.vbox6 = NewVBox("vbox6", 0);
			this.hbox8 = NewHBox("hbox8", 0);
			this.vbox7 = NewVBox("vbox7", 6);
			// Initial width only; ResetStatusControls later replaces it with 990 scaled by the
			// screen factor.
			this.vbox7.WidthRequest = 990;

			// Title
			this.vbox11 = NewVBox("vbox11", 6);
			this.hbox9 = NewHBox("hbox9", 6);
			this.alignment12 = NewSpacer("alignment12");
			this.POITitle = NewLabel("POITitle");
			// Places the title text near the top-left corner of its cell.
			this.POITitle.Xalign = 0.05f;
			this.POITitle.Yalign = 0.05f;
			// Initial catalog text, which ResetStatusControls replaces with the localized title.
			this.POITitle.LabelProp = Mono.Unix.Catalog.GetString("label3");
			this.alignment37 = NewSpacer("alignment37");
			this.hbox10 = NewHBox("hbox10", 6);
			this.alignment39 = NewSpacer("alignment39");
			PackChild(this.hbox10, this.alignment39, 0, false);
			this.alignment37.Add(this.hbox10);
			FillRow(this.hbox9, this.alignment12, this.POITitle, this.alignment37);
			PackChild(this.vbox11, this.hbox9, 0, true);
			this.SpaceLabelTitle = NewLabel("SpaceLabelTitle");
			PackChild(this.vbox11, this.SpaceLabelTitle, 1, true);
			PackChild(this.vbox7, this.vbox11, 0, true);

			// Row of the four feature columns, ordered places, alerts, sounds and address book by
			// positions 0 to 3 and packed without expanding.
			this.hbox11 = NewHBox("hbox11", 6);

			// Places
			this.vbox17 = NewVBox("vbox17", 6);
			this.hbox12 = NewHBox("hbox12", 6);
			this.alignment13 = NewSpacer("alignment13");
			this.btnPOI = NewImageButton("btnPOI", true);
			this.alignment14 = NewSpacer("alignment14");
			FillRow(this.hbox12, this.alignment13, this.btnPOI, this.alignment14);
			PackChild(this.vbox17, this.hbox12, 0, true);
			this.hbox13 = NewHBox("hbox13", 6);
			this.alignment15 = NewSpacer("alignment15");
			this.POIButtonTitle = NewLabel("POIButtonTitle");
			// Adds 30 pixels of horizontal padding around the places caption.
			this.POIButtonTitle.Xpad = 30;
			this.alignment25 = NewSpacer("alignment25");
			FillRow(this.hbox13, this.alignment15, this.POIButtonTitle, this.alignment25);
			PackChild(this.vbox17, this.hbox13, 1, true);
			this.vboxPOIErrorLog = NewVBox("vboxPOIErrorLog", 6);
			// A 4-pixel border separates each error-log group from the caption above it.
			this.vboxPOIErrorLog.BorderWidth = 4;
			this.hbox14 = NewHBox("hbox14", 6);
			this.alignment22 = NewSpacer("alignment22");
			this.btnViewPOIErrorLog = NewImageButton("btnViewPOIErrorLog", false);
			this.alignment21 = NewSpacer("alignment21");
			FillRow(this.hbox14, this.alignment22, this.btnViewPOIErrorLog, this.alignment21);
			PackChild(this.vboxPOIErrorLog, this.hbox14, 0, true);
			this.hbox19 = NewHBox("hbox19", 6);
			this.alignment42 = NewSpacer("alignment42");
			this.lblViewPOIError = NewWrappedLabel("lblViewPOIError");
			this.alignment41 = NewSpacer("alignment41");
			FillRow(this.hbox19, this.alignment42, this.lblViewPOIError, this.alignment41);
			PackChild(this.vboxPOIErrorLog, this.hbox19, 1, true);
			PackChild(this.vbox17, this.vboxPOIErrorLog, 2, true);
			PackChild(this.hbox11, this.vbox17, 0, false);

			// Alerts
			this.vbox18 = NewVBox("vbox18", 6);
			this.hbox15 = NewHBox("hbox15", 6);
			this.alignment16 = NewSpacer("alignment16");
			this.btnAlertPOI = NewImageButton("btnAlertPOI", true);
			this.alignment17 = NewSpacer("alignment17");
			FillRow(this.hbox15, this.alignment16, this.btnAlertPOI, this.alignment17);
			PackChild(this.vbox18, this.hbox15, 0, true);
			this.hbox16 = NewHBox("hbox16", 6);
			this.alignment26 = NewSpacer("alignment26");
			this.AlertPOIButtonTitle = NewCenteredLabel("AlertPOIButtonTitle");
			this.alignment27 = NewSpacer("alignment27");
			FillRow(this.hbox16, this.alignment26, this.AlertPOIButtonTitle, this.alignment27);
			PackChild(this.vbox18, this.hbox16, 1, true);
			this.vboxAlertErrorLog = NewVBox("vboxAlertErrorLog", 6);
			this.vboxAlertErrorLog.BorderWidth = 4;
			this.hbox29 = NewHBox("hbox29", 6);
			this.alignment43 = NewSpacer("alignment43");
			this.btnViewAlertErrorLog = NewImageButton("btnViewAlertErrorLog", false);
			this.alignment44 = NewSpacer("alignment44");
			FillRow(this.hbox29, this.alignment43, this.btnViewAlertErrorLog, this.alignment44);
			PackChild(this.vboxAlertErrorLog, this.hbox29, 0, true);
			this.hbox32 = NewHBox("hbox32", 6);
			this.alignment49 = NewSpacer("alignment49");
			this.lblViewAlertError = NewWrappedLabel("lblViewAlertError");
			this.alignment45 = NewSpacer("alignment45");
			FillRow(this.hbox32, this.alignment49, this.lblViewAlertError, this.alignment45);
			PackChild(this.vboxAlertErrorLog, this.hbox32, 1, true);
			PackChild(this.vbox18, this.vboxAlertErrorLog, 2, true);
			PackChild(this.hbox11, this.vbox18, 1, false);

			// Sounds
			this.vbox20 = NewVBox("vbox20", 6);
			this.hbox28 = NewHBox("hbox28", 6);
			this.alignment46 = NewSpacer("alignment46");
			this.btnSounds = NewImageButton("btnSounds", true);
			this.alignment47 = NewSpacer("alignment47");
			FillRow(this.hbox28, this.alignment46, this.btnSounds, this.alignment47);
			PackChild(this.vbox20, this.hbox28, 0, true);
			this.hbox30 = NewHBox("hbox30", 6);
			this.alignment48 = NewSpacer("alignment48");
			this.SoundsButtonTitle = NewCenteredLabel("SoundsButtonTitle");
			this.alignment54 = NewSpacer("alignment54");
			FillRow(this.hbox30, this.alignment48, this.SoundsButtonTitle, this.alignment54);
			PackChild(this.vbox20, this.hbox30, 1, true);
			this.vboxAddressBookErrorLog1 = NewVBox("vboxAddressBookErrorLog1", 6);
			this.vboxAddressBookErrorLog1.BorderWidth = 4;
			this.hbox36 = NewHBox("hbox36", 6);
			this.alignment55 = NewSpacer("alignment55");
			this.btnViewSoundsErrorLog = NewImageButton("btnViewSoundsErrorLog", false);
			this.alignment56 = NewSpacer("alignment56");
			FillRow(this.hbox36, this.alignment55, this.btnViewSoundsErrorLog, this.alignment56);
			PackChild(this.vboxAddressBookErrorLog1, this.hbox36, 0, true);
			this.hbox37 = NewHBox("hbox37", 6);
			this.alignment57 = NewSpacer("alignment57");
			this.lblViewSoundsError = NewWrappedLabel("lblViewSoundsError");
			this.alignment58 = NewSpacer("alignment58");
			FillRow(this.hbox37, this.alignment57, this.lblViewSoundsError, this.alignment58);
			PackChild(this.vboxAddressBookErrorLog1, this.hbox37, 1, true);
			PackChild(this.vbox20, this.vboxAddressBookErrorLog1, 2, true);
			PackChild(this.hbox11, this.vbox20, 2, false);

			// Address book
			this.vbox19 = NewVBox("vbox19", 6);
			this.hbox27 = NewHBox("hbox27", 6);
			this.alignment38 = NewSpacer("alignment38");
			this.btnAddressBook = NewImageButton("btnAddressBook", true);
			this.alignment40 = NewSpacer("alignment40");
			FillRow(this.hbox27, this.alignment38, this.btnAddressBook, this.alignment40);
			PackChild(this.vbox19, this.hbox27, 0, true);
			this.hbox26 = NewHBox("hbox26", 6);
			this.alignment33 = NewSpacer("alignment33");
			this.AddressBookButtonTitle = NewCenteredLabel("AddressBookButtonTitle");
			this.alignment36 = NewSpacer("alignment36");
			FillRow(this.hbox26, this.alignment33, this.AddressBookButtonTitle, this.alignment36);
			PackChild(this.vbox19, this.hbox26, 1, true);
			this.vboxAddressBookErrorLog = NewVBox("vboxAddressBookErrorLog", 6);
			this.vboxAddressBookErrorLog.BorderWidth = 4;
			this.hbox33 = NewHBox("hbox33", 6);
			this.alignment51 = NewSpacer("alignment51");
			this.btnViewAddressBookErrorLog = NewImageButton("btnViewAddressBookErrorLog", false);
			this.alignment50 = NewSpacer("alignment50");
			FillRow(this.hbox33, this.alignment51, this.btnViewAddressBookErrorLog, this.alignment50);
			PackChild(this.vboxAddressBookErrorLog, this.hbox33, 0, true);
			this.hbox35 = NewHBox("hbox35", 6);
			this.alignment53 = NewSpacer("alignment53");
			this.lblViewAddressBookError = NewWrappedLabel("lblViewAddressBookError");
			this.alignment52 = NewSpacer("alignment52");
			FillRow(this.hbox35, this.alignment53, this.lblViewAddressBookError, this.alignment52);
			PackChild(this.vboxAddressBookErrorLog, this.hbox35, 1, true);
			PackChild(this.vbox19, this.vboxAddressBookErrorLog, 2, true);
			PackChild(this.hbox11, this.vbox19, 3, false);

			PackChild(this.vbox7, this.hbox11, 1, true);

			// Bottom rows
			this.hbox22 = NewHBox("hbox22", 6);
			this.hbox23 = NewHBox("hbox23", 6);
			this.alignment23 = NewSpacer("alignment23");
			this.label3 = NewLabel("label3");
			this.alignment24 = NewSpacer("alignment24");
			FillRow(this.hbox23, this.alignment23, this.label3, this.alignment24);
			PackChild(this.hbox22, this.hbox23, 0, false);
			// The bottom rows are packed from the end of vbox7, so they sit at its bottom edge
			// while the title and columns stay at the top.
			PackChild(this.vbox7, this.hbox22, 2, true, Gtk.PackType.End);

			this.hbox20 = NewHBox("hbox20", 6);
			this.hbox21 = NewHBox("hbox21", 6);
			this.alignment19 = NewSpacer("alignment19");
			this.vbox8 = NewVBox("vbox8", 2);
			this.hbox48 = NewHBox("hbox48", 6);
			this.StatusMessage1 = NewLabel("StatusMessage1");
			this.StatusMessage1.Ypad = 2;
			// StatusMessage1 and the link row share hbox48, and both keep their natural size.
			PackChild(this.hbox48, this.StatusMessage1, 0, true);
			this.hbox49 = NewHBox("hbox49", 6);
			this.POILinkError = new HyperLinkWidget();
			this.POILinkError.Events = Gdk.EventMask.ButtonPressMask;
			this.POILinkError.Name = "POILinkError";
			PackChild(this.hbox49, this.POILinkError, 0, true);
			PackChild(this.hbox48, this.hbox49, 1, true);
			PackChild(this.vbox8, this.hbox48, 0, true);
			this.StatusMessage2 = NewCenteredLabel("StatusMessage2");
			// Initial catalog text, replaced by each reset and status update.
			this.StatusMessage2.LabelProp = Mono.Unix.Catalog.GetString("label9");
			PackChild(this.vbox8, this.StatusMessage2, 1, true);
			this.alignment20 = NewSpacer("alignment20");
			FillRow(this.hbox21, this.alignment19, this.vbox8, this.alignment20);
			PackChild(this.hbox20, this.hbox21, 0, false);
			PackChild(this.vbox7, this.hbox20, 3, true, Gtk.PackType.End);

			this.hbox17 = NewHBox("hbox17", 6);
			this.hbox18 = NewHBox("hbox18", 6);
			this.alignment62 = NewSpacer("alignment62");
			this.label2 = NewLabel("label2");
			this.alignment63 = NewSpacer("alignment63");
			FillRow(this.hbox18, this.alignment62, this.label2, this.alignment63);
			PackChild(this.hbox17, this.hbox18, 0, false);
			PackChild(this.vbox7, this.hbox17, 4, true, Gtk.PackType.End);

			// vbox7 and the progress row share hbox8. The other file keeps exactly one of vbox7
			// and vbox14 visible at a time.
			PackChild(this.hbox8, this.vbox7, 0, true);

			// Transfer progress
			this.hbox24 = NewHBox("hbox24", 6);
			this.vbox14 = NewVBox("vbox14", 6);
			this.alignment29 = NewSpacer("alignment29");
			this.hbox25 = NewHBox("hbox25", 6);
			this.hbox34 = NewHBox("hbox34", 6);
			this.alignment31 = NewSpacer("alignment31");
			PackChild(this.hbox34, this.alignment31, 0, false);
			this.alignment32 = NewSpacer("alignment32");
			PackChild(this.hbox34, this.alignment32, 1, false);
			this.alignment18 = NewSpacer("alignment18");
			PackChild(this.hbox34, this.alignment18, 2, false);
			this.vbox15 = NewVBox("vbox15", 6);
			this.vbox16 = NewVBox("vbox16", 6);
			this.Transferring = NewLabel("Transferring");
			this.Transferring.Ypad = 2;
			PackChild(this.vbox16, this.Transferring, 0, true);
			this.TransferringFile = NewLabel("TransferringFile");
			this.TransferringFile.LabelProp = Mono.Unix.Catalog.GetString("label2");
			PackChild(this.vbox16, this.TransferringFile, 1, true);
			this.Thinking = new Gtk.Image();
			this.Thinking.Name = "Thinking";
			PackChild(this.vbox16, this.Thinking, 2, true);
			PackChild(this.vbox15, this.vbox16, 0, true);
			this.alignment34 = NewSpacer("alignment34");
			// The progress content is centered horizontally between hbox34 and alignment34, then
			// vertically between alignment29 and alignment35.
			FillRow(this.hbox25, this.hbox34, this.vbox15, this.alignment34);
			this.alignment35 = NewSpacer("alignment35");
			FillRow(this.vbox14, this.alignment29, this.hbox25, this.alignment35);
			PackChild(this.hbox24, this.vbox14, 0, false);
			PackChild(this.hbox8, this.hbox24, 1, false);

			PackChild(this.vbox6, this.hbox8, 1, true);
			PackChild(this.vbox2, this.vbox6, 1, false);
			this.Add(this.vbox2);
			// ShowAll makes every child visible. Hide then keeps this widget hidden until its
			// owner shows it, and later Visible changes decide which parts appear.
			if (this.Child != null)
			{
				this.Child.ShowAll();
			}
			this.Hide();

			// Each image button gets click, enter, leave, press and release handlers, while the
			// error-log buttons get only click. These are connected after the tree is complete.
			this.btnPOI.Clicked += new System.EventHandler(this.OnBtnPOIClicked);
			this.btnPOI.Entered += new System.EventHandler(this.OnBtnPOIEntered);
			this.btnPOI.Left += new System.EventHandler(this.OnBtnPOILeft);
			this.btnPOI.Pressed += new System.EventHandler(this.OnBtnPOIPressed);
			this.btnPOI.Released += new System.EventHandler(this.OnBtnPOIReleased);
			this.btnViewPOIErrorLog.Clicked += new System.EventHandler(this.OnBtnViewPOIErrorLogClicked);
			this.btnAlertPOI.Clicked += new System.EventHandler(this.OnBtnAlertPOIClicked);
			this.btnAlertPOI.Entered += new System.EventHandler(this.OnBtnAlertPOIEntered);
			this.btnAlertPOI.Left += new System.EventHandler(this.OnBtnAlertPOILeft);
			this.btnAlertPOI.Pressed += new System.EventHandler(this.OnBtnAlertPOIPressed);
			this.btnAlertPOI.Released += new System.EventHandler(this.OnBtnAlertPOIReleased);
			this.btnViewAlertErrorLog.Clicked += new System.EventHandler(this.OnBtnViewAlertErrorLogClicked);
			this.btnSounds.Clicked += new System.EventHandler(this.OnBtnSoundsClicked);
			this.btnSounds.Entered += new System.EventHandler(this.OnBtnSoundsEntered);
			this.btnSounds.Left += new System.EventHandler(this.OnBtnSoundsLeft);
			this.btnSounds.Pressed += new System.EventHandler(this.OnBtnSoundsPressed);
			this.btnSounds.Released += new System.EventHandler(this.OnBtnSoundsReleased);
			this.btnViewSoundsErrorLog.Clicked += new System.EventHandler(this.OnBtnViewSoundsErrorLogClicked);
			this.btnAddressBook.Clicked += new System.EventHandler(this.OnBtnAddressBookClicked);
			this.btnAddressBook.Entered += new System.EventHandler(this.OnBtnAddressBookEntered);
			this.btnAddressBook.Left += new System.EventHandler(this.OnBtnAddressBookLeft);
			this.btnAddressBook.Pressed += new System.EventHandler(this.OnBtnAddressBookPressed);
			this.btnAddressBook.Released += new System.EventHandler(this.OnBtnAddressBookReleased);
			this.btnViewAddressBookErrorLog.Clicked += new System.EventHandler(this.OnBtnViewAddressBookErrorLogClicked);
		}
	}
}
