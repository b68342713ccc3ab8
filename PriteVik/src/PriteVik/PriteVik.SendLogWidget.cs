/*
 * Builds the widget tree for SendLogWidget. One vertical box stacks three rows: a code-entry block
 * with its prompt label, a status-message row, and a bottom block that holds an optional
 * remote-support link beside the send button and its caption. Each content widget sits between
 * stretchable Alignment spacers inside a horizontal or vertical box, so it keeps its natural size
 * and stays centred as the widget resizes. Build ends by showing every child, hiding the widget
 * itself and connecting the button's five events to handlers in the other part of the class, so it
 * has to run before any of these fields are read.
 */
using DockLib;

namespace PriteVik
{
	public partial class SendLogWidget
	{
		/// <summary>
		/// Layout fields. The handlers in the other part of the class toggle vbox5, vbox4, hbox4,
		/// hbox1, hbox2 and alignment5 to switch between the input rows and the status row, and
		/// they fill the labels, entry and link with text.
		/// </summary>
		private global::Gtk.VBox vbox2;
		private global::Gtk.VBox vbox5;
		private global::Gtk.Alignment alignment8;
		private global::Gtk.VBox vbox6;
		private global::Gtk.HBox hbox4;
		private global::Gtk.Alignment alignment10;
		private global::Gtk.Entry SendLogsCodeEntry;
		private global::Gtk.Alignment alignment11;
		private global::Gtk.HBox hbox3;
		private global::Gtk.Alignment alignment9;
		private global::Gtk.Label TxtSendLogsOptionMessage;
		private global::Gtk.Alignment alignment14;
		private global::Gtk.Alignment alignment5;
		private global::Gtk.HBox hbox5;
		private global::Gtk.Alignment alignment6;
		private global::Gtk.Label LblStatusMessage;
		private global::Gtk.Alignment alignment7;
		private global::Gtk.VBox vbox4;
		private global::Gtk.Alignment alignment12;
		private global::Gtk.HBox hbox2;
		private global::Gtk.Alignment alignment1;
		private global::Gtk.HBox hbox6;
		private global::Gtk.VBox vboxRemoteSupport;
		private HyperLinkWidget hyperlinkRemoteSupport;
		private global::Gtk.Label lblRemoteSupport;
		private global::Gtk.VBox vbox1;
		private global::Gtk.Button btnSendDeviceLogs;
		private global::Gtk.HBox hbox1;
		private global::Gtk.Alignment alignment3;
		private global::Gtk.Label LblSubmitLogs;
		private global::Gtk.Alignment alignment4;
		private global::Gtk.Alignment alignment2;
		private global::Gtk.Alignment alignment13;

		/// <summary>
		/// Creates and nests every child in one pass. Each widget is added to its parent first, and
		/// then its BoxChild packing record is fetched by indexing the parent with that child,
		/// which only works after Add.
		/// </summary>
		protected virtual void Build ()
		{
			global::Stetic.Gui.Initialize (this);
			global::Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.SendLogWidget";
			// Container child vbox2
			this.vbox2 = new global::Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;
			this.vbox5 = new global::Gtk.VBox ();
			this.vbox5.Name = "vbox5";
			this.vbox5.Spacing = 6;
			this.alignment8 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment8.Name = "alignment8";
			this.vbox5.Add (this.alignment8);
			// Position 0 puts this spacer above vbox6. With the default expand and fill from Add,
			// it takes the spare height and pushes the entry block down.
			global::Gtk.Box.BoxChild alignment8Child = ((global::Gtk.Box.BoxChild)(this.vbox5 [this.alignment8]));
			alignment8Child.Position = 0;
			this.vbox6 = new global::Gtk.VBox ();
			this.vbox6.Name = "vbox6";
			this.vbox6.Spacing = 6;
			this.hbox4 = new global::Gtk.HBox ();
			this.hbox4.Name = "hbox4";
			this.hbox4.Spacing = 6;
			// Alignments with scale 1,1 and default packing expand equally on both sides of the
			// entry, which centres it horizontally.
			this.alignment10 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment10.Name = "alignment10";
			this.hbox4.Add (this.alignment10);
			global::Gtk.Box.BoxChild alignment10Child = ((global::Gtk.Box.BoxChild)(this.hbox4 [this.alignment10]));
			alignment10Child.Position = 0;
			this.SendLogsCodeEntry = new global::Gtk.Entry ();
			this.SendLogsCodeEntry.CanFocus = true;
			this.SendLogsCodeEntry.Name = "SendLogsCodeEntry";
			this.SendLogsCodeEntry.IsEditable = true;
			// InvisibleChar is only drawn when the entry's Visibility is off; Build leaves
			// Visibility at its default.
			this.SendLogsCodeEntry.InvisibleChar = '●';
			this.hbox4.Add (this.SendLogsCodeEntry);
			global::Gtk.Box.BoxChild codeEntryChild = ((global::Gtk.Box.BoxChild)(this.hbox4 [this.SendLogsCodeEntry]));
			codeEntryChild.Position = 1;
			this.alignment11 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment11.Name = "alignment11";
			this.hbox4.Add (this.alignment11);
			global::Gtk.Box.BoxChild alignment11Child = ((global::Gtk.Box.BoxChild)(this.hbox4 [this.alignment11]));
			alignment11Child.Position = 2;
			this.vbox6.Add (this.hbox4);
			global::Gtk.Box.BoxChild hbox4Child = ((global::Gtk.Box.BoxChild)(this.vbox6 [this.hbox4]));
			hbox4Child.Position = 0;
			// Expand and Fill set to false keep the entry row at its natural height inside vbox6
			// instead of sharing spare space.
			hbox4Child.Expand = false;
			hbox4Child.Fill = false;
			this.hbox3 = new global::Gtk.HBox ();
			this.hbox3.Name = "hbox3";
			this.hbox3.Spacing = 6;
			this.alignment9 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment9.Name = "alignment9";
			this.hbox3.Add (this.alignment9);
			global::Gtk.Box.BoxChild alignment9Child = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.alignment9]));
			alignment9Child.Position = 0;
			// Prompt label. ResetStatusControls sets its text and style later, so it is empty
			// right after Build.
			this.TxtSendLogsOptionMessage = new global::Gtk.Label ();
			this.TxtSendLogsOptionMessage.Name = "TxtSendLogsOptionMessage";
			this.hbox3.Add (this.TxtSendLogsOptionMessage);
			global::Gtk.Box.BoxChild optionMessageChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.TxtSendLogsOptionMessage]));
			optionMessageChild.Position = 1;
			optionMessageChild.Expand = false;
			optionMessageChild.Fill = false;
			this.alignment14 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment14.Name = "alignment14";
			this.hbox3.Add (this.alignment14);
			global::Gtk.Box.BoxChild alignment14Child = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.alignment14]));
			alignment14Child.Position = 2;
			this.vbox6.Add (this.hbox3);
			global::Gtk.Box.BoxChild hbox3Child = ((global::Gtk.Box.BoxChild)(this.vbox6 [this.hbox3]));
			hbox3Child.Position = 1;
			hbox3Child.Expand = false;
			hbox3Child.Fill = false;
			// vbox6 goes at position 1, under the alignment8 spacer, and takes no extra height, so
			// the spacer alone absorbs growth in vbox5.
			this.vbox5.Add (this.vbox6);
			global::Gtk.Box.BoxChild vbox6Child = ((global::Gtk.Box.BoxChild)(this.vbox5 [this.vbox6]));
			vbox6Child.Position = 1;
			vbox6Child.Expand = false;
			vbox6Child.Fill = false;
			// vbox5 keeps the default expand and fill from Add, so it shares spare height in vbox2
			// with vbox4. The alignment5 row between them stays at its natural height.
			this.vbox2.Add (this.vbox5);
			global::Gtk.Box.BoxChild vbox5Child = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.vbox5]));
			vbox5Child.Position = 0;
			// alignment5 wraps the status row so the code-behind can show or hide the whole row
			// through one widget. DoSendLogs shows it and ProcesHideShow hides it again.
			this.alignment5 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment5.Name = "alignment5";
			this.hbox5 = new global::Gtk.HBox ();
			this.hbox5.Name = "hbox5";
			this.hbox5.Spacing = 6;
			this.alignment6 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment6.Name = "alignment6";
			this.hbox5.Add (this.alignment6);
			global::Gtk.Box.BoxChild alignment6Child = ((global::Gtk.Box.BoxChild)(this.hbox5 [this.alignment6]));
			alignment6Child.Position = 0;
			// Status label that DoSendLogs fills with the localized outcome.
			this.LblStatusMessage = new global::Gtk.Label ();
			this.LblStatusMessage.Name = "LblStatusMessage";
			this.hbox5.Add (this.LblStatusMessage);
			global::Gtk.Box.BoxChild statusMessageChild = ((global::Gtk.Box.BoxChild)(this.hbox5 [this.LblStatusMessage]));
			statusMessageChild.Position = 1;
			statusMessageChild.Expand = false;
			statusMessageChild.Fill = false;
			this.alignment7 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment7.Name = "alignment7";
			this.hbox5.Add (this.alignment7);
			global::Gtk.Box.BoxChild alignment7Child = ((global::Gtk.Box.BoxChild)(this.hbox5 [this.alignment7]));
			alignment7Child.Position = 2;
			// Alignment is a single-child bin, so hbox5 is added with plain Add and has no packing
			// record.
			this.alignment5.Add (this.hbox5);
			this.vbox2.Add (this.alignment5);
			global::Gtk.Box.BoxChild alignment5Child = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.alignment5]));
			alignment5Child.Position = 1;
			alignment5Child.Expand = false;
			alignment5Child.Fill = false;
			this.vbox4 = new global::Gtk.VBox ();
			this.vbox4.Name = "vbox4";
			this.vbox4.Spacing = 6;
			// This spacer at position 0 and alignment13 at position 2 split the spare height in
			// vbox4, which keeps the button row vertically centred.
			this.alignment12 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment12.Name = "alignment12";
			this.vbox4.Add (this.alignment12);
			global::Gtk.Box.BoxChild alignment12Child = ((global::Gtk.Box.BoxChild)(this.vbox4 [this.alignment12]));
			alignment12Child.Position = 0;
			this.hbox2 = new global::Gtk.HBox ();
			this.hbox2.Name = "hbox2";
			this.hbox2.Spacing = 6;
			this.alignment1 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment1.Name = "alignment1";
			this.hbox2.Add (this.alignment1);
			global::Gtk.Box.BoxChild alignment1Child = ((global::Gtk.Box.BoxChild)(this.hbox2 [this.alignment1]));
			alignment1Child.Position = 0;
			this.hbox6 = new global::Gtk.HBox ();
			this.hbox6.Name = "hbox6";
			// Spacing of 250 sets a fixed horizontal gap between the remote-support column and the
			// send-button column.
			this.hbox6.Spacing = 250;
			this.vboxRemoteSupport = new global::Gtk.VBox ();
			this.vboxRemoteSupport.Name = "vboxRemoteSupport";
			this.vboxRemoteSupport.Spacing = 6;
			this.hyperlinkRemoteSupport = new HyperLinkWidget ();
			// ButtonPressMask lets the link widget receive mouse-button presses.
			this.hyperlinkRemoteSupport.Events = global::Gdk.EventMask.ButtonPressMask;
			this.hyperlinkRemoteSupport.Name = "hyperlinkRemoteSupport";
			this.vboxRemoteSupport.Add (this.hyperlinkRemoteSupport);
			global::Gtk.Box.BoxChild hyperlinkChild = ((global::Gtk.Box.BoxChild)(this.vboxRemoteSupport [this.hyperlinkRemoteSupport]));
			hyperlinkChild.Position = 0;
			hyperlinkChild.Expand = false;
			hyperlinkChild.Fill = false;
			this.lblRemoteSupport = new global::Gtk.Label ();
			this.lblRemoteSupport.Name = "lblRemoteSupport";
			// Placeholder text looked up in the gettext catalog; ResetStatusControls replaces it
			// with the localized remote-support message.
			this.lblRemoteSupport.LabelProp = global::Mono.Unix.Catalog.GetString ("label1");
			this.vboxRemoteSupport.Add (this.lblRemoteSupport);
			global::Gtk.Box.BoxChild remoteSupportLabelChild = ((global::Gtk.Box.BoxChild)(this.vboxRemoteSupport [this.lblRemoteSupport]));
			remoteSupportLabelChild.Position = 1;
			remoteSupportLabelChild.Expand = false;
			remoteSupportLabelChild.Fill = false;
			this.hbox6.Add (this.vboxRemoteSupport);
			global::Gtk.Box.BoxChild vboxRemoteSupportChild = ((global::Gtk.Box.BoxChild)(this.hbox6 [this.vboxRemoteSupport]));
			vboxRemoteSupportChild.Position = 0;
			vboxRemoteSupportChild.Expand = false;
			vboxRemoteSupportChild.Fill = false;
			this.vbox1 = new global::Gtk.VBox ();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			this.btnSendDeviceLogs = new global::Gtk.Button ();
			this.btnSendDeviceLogs.CanFocus = true;
			this.btnSendDeviceLogs.Name = "btnSendDeviceLogs";
			this.btnSendDeviceLogs.UseUnderline = true;
			// With no relief the button is drawn without its frame, so only the image set by the
			// hover and press handlers shows.
			this.btnSendDeviceLogs.Relief = global::Gtk.ReliefStyle.None;
			// Scale 0,0 keeps the inner box at its natural size, centred in the button. The image
			// and label inside are locals and start empty.
			global::Gtk.Alignment buttonAlignment = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox buttonBox = new global::Gtk.HBox ();
			buttonBox.Spacing = 2;
			global::Gtk.Image buttonImage = new global::Gtk.Image ();
			buttonBox.Add (buttonImage);
			global::Gtk.Label buttonLabel = new global::Gtk.Label ();
			buttonBox.Add (buttonLabel);
			buttonAlignment.Add (buttonBox);
			this.btnSendDeviceLogs.Add (buttonAlignment);
			this.vbox1.Add (this.btnSendDeviceLogs);
			global::Gtk.Box.BoxChild sendButtonChild = ((global::Gtk.Box.BoxChild)(this.vbox1 [this.btnSendDeviceLogs]));
			sendButtonChild.Position = 0;
			sendButtonChild.Expand = false;
			sendButtonChild.Fill = false;
			// Caption row under the button, centred between alignment3 and alignment4.
			this.hbox1 = new global::Gtk.HBox ();
			this.hbox1.Name = "hbox1";
			this.hbox1.Spacing = 6;
			this.alignment3 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment3.Name = "alignment3";
			this.hbox1.Add (this.alignment3);
			global::Gtk.Box.BoxChild alignment3Child = ((global::Gtk.Box.BoxChild)(this.hbox1 [this.alignment3]));
			alignment3Child.Position = 0;
			this.LblSubmitLogs = new global::Gtk.Label ();
			this.LblSubmitLogs.Name = "LblSubmitLogs";
			this.hbox1.Add (this.LblSubmitLogs);
			global::Gtk.Box.BoxChild submitLogsChild = ((global::Gtk.Box.BoxChild)(this.hbox1 [this.LblSubmitLogs]));
			submitLogsChild.Position = 1;
			submitLogsChild.Expand = false;
			submitLogsChild.Fill = false;
			this.alignment4 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment4.Name = "alignment4";
			this.hbox1.Add (this.alignment4);
			global::Gtk.Box.BoxChild alignment4Child = ((global::Gtk.Box.BoxChild)(this.hbox1 [this.alignment4]));
			alignment4Child.Position = 2;
			this.vbox1.Add (this.hbox1);
			global::Gtk.Box.BoxChild hbox1Child = ((global::Gtk.Box.BoxChild)(this.vbox1 [this.hbox1]));
			hbox1Child.Position = 1;
			hbox1Child.Expand = false;
			hbox1Child.Fill = false;
			this.hbox6.Add (this.vbox1);
			global::Gtk.Box.BoxChild vbox1Child = ((global::Gtk.Box.BoxChild)(this.hbox6 [this.vbox1]));
			vbox1Child.Position = 1;
			vbox1Child.Expand = false;
			vbox1Child.Fill = false;
			// hbox6 sits between alignment1 and alignment2, which share the spare width and centre
			// both columns.
			this.hbox2.Add (this.hbox6);
			global::Gtk.Box.BoxChild hbox6Child = ((global::Gtk.Box.BoxChild)(this.hbox2 [this.hbox6]));
			hbox6Child.Position = 1;
			hbox6Child.Expand = false;
			hbox6Child.Fill = false;
			this.alignment2 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment2.Name = "alignment2";
			this.hbox2.Add (this.alignment2);
			global::Gtk.Box.BoxChild alignment2Child = ((global::Gtk.Box.BoxChild)(this.hbox2 [this.alignment2]));
			alignment2Child.Position = 2;
			this.vbox4.Add (this.hbox2);
			global::Gtk.Box.BoxChild hbox2Child = ((global::Gtk.Box.BoxChild)(this.vbox4 [this.hbox2]));
			hbox2Child.Position = 1;
			hbox2Child.Expand = false;
			hbox2Child.Fill = false;
			this.alignment13 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment13.Name = "alignment13";
			this.vbox4.Add (this.alignment13);
			global::Gtk.Box.BoxChild alignment13Child = ((global::Gtk.Box.BoxChild)(this.vbox4 [this.alignment13]));
			alignment13Child.Position = 2;
			// vbox4 goes at position 2 with default packing, so it takes a share of spare height
			// alongside vbox5.
			this.vbox2.Add (this.vbox4);
			global::Gtk.Box.BoxChild vbox4Child = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.vbox4]));
			vbox4Child.Position = 2;
			this.Add (this.vbox2);
			// ShowAll on the child marks every nested widget visible, the status row included,
			// until DoSendLogs or ProcesHideShow toggle individual rows.
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			// Hides only the bin; its children stay marked visible, so a later Show on this widget
			// displays the whole tree at once.
			this.Hide ();
			// Handlers are attached after every field they touch exists. Clicked starts the
			// upload, and the other four swap the button image and, on hover, the cursor.
			this.btnSendDeviceLogs.Clicked += new global::System.EventHandler (this.OnBtnSendLogsClicked);
			this.btnSendDeviceLogs.Entered += new global::System.EventHandler (this.OnBtnSendDeviceLogsEntered);
			this.btnSendDeviceLogs.Left += new global::System.EventHandler (this.OnBtnSendDeviceLogsLeft);
			this.btnSendDeviceLogs.Pressed += new global::System.EventHandler (this.OnBtnSendDeviceLogsPressed);
			this.btnSendDeviceLogs.Released += new global::System.EventHandler (this.OnBtnSendDeviceLogsReleased);
		}
	}
}
