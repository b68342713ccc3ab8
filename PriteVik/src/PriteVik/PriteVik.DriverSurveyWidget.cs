/*
 * Builds the widget tree for DriverSurveyWidget: a vertical box holding the footer, a top spacer,
 * a row with the wrapped survey message, a row with the Begin Survey and Opt Out columns, and a
 * bottom spacer. Each column stacks an image-less, relief-free button above its caption label.
 * Build runs before Initialize in the constructor, so Initialize can replace the placeholder
 * texts, set the button images and apply styles to widgets that already exist. Signal handlers are
 * connected at the very end, after every widget exists and the widget has been hidden.
 */
using DockLib;

namespace PriteVik
{
	public partial class DriverSurveyWidget
	{
		/// <summary>
		/// Each field is assigned once in Build; btnBeginSurvey, btnOptOut, their labels,
		/// lblDriverSurvey and footer1 are used again by the code in DriverSurveyWidget.
		/// </summary>
		private global::Gtk.VBox vbox2;
		private Footer footer1;
		private global::Gtk.Alignment alignment12;
		private global::Gtk.HBox hbox8;
		private global::Gtk.Alignment alignment13;
		private global::Gtk.Label lblDriverSurvey;
		private global::Gtk.Alignment alignment14;
		private global::Gtk.HBox hbox10;
		private global::Gtk.Alignment alignment18;
		private global::Gtk.HBox hboxSurveyOptions;
		private global::Gtk.VBox vboxBeginSurvey;
		private global::Gtk.Button btnBeginSurvey;
		private global::Gtk.Label lblBeginSurvey;
		private global::Gtk.VBox vboxOptOut;
		private global::Gtk.Button btnOptOut;
		private global::Gtk.Label lblOptOut;
		private global::Gtk.Alignment alignment17;
		private global::Gtk.Alignment alignment19;

		protected virtual void Build ()
		{
			// Stetic setup runs before any child is added, so the Bin is ready when vbox2 becomes
			// its single child.
			global::Stetic.Gui.Initialize (this);
			global::Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.DriverSurveyWidget";
			this.vbox2 = new global::Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			// A spacing of 20 puts a fixed gap between the footer, spacers and both content rows.
			this.vbox2.Spacing = 20;
			// The footer sits at the top with a fixed height request of 40; Initialize sets its
			// title and resets its status controls, and both click handlers call its home handler.
			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			// The footer's event mask is set to receive button presses.
			this.footer1.Events = global::Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox2.Add (this.footer1);
			global::Gtk.Box.BoxChild footerChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.footer1]));
			footerChild.Position = 0;
			footerChild.Expand = false;
			footerChild.Fill = false;
			// With the default packing of Add this alignment expands, and with alignment19 below
			// it shares spare height so the message and button rows stay vertically centred.
			this.alignment12 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment12.Name = "alignment12";
			this.vbox2.Add (this.alignment12);
			global::Gtk.Box.BoxChild topSpacerChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.alignment12]));
			topSpacerChild.Position = 1;
			this.hbox8 = new global::Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			// The alignments on each side of the message label expand equally, centring the label
			// across the row.
			this.alignment13 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment13.Name = "alignment13";
			this.hbox8.Add (this.alignment13);
			global::Gtk.Box.BoxChild messageLeftChild = ((global::Gtk.Box.BoxChild)(this.hbox8 [this.alignment13]));
			messageLeftChild.Position = 0;
			this.lblDriverSurvey = new global::Gtk.Label ();
			this.lblDriverSurvey.Name = "lblDriverSurvey";
			// The label2 text is only a placeholder; Initialize replaces it with the localized
			// survey message.
			this.lblDriverSurvey.LabelProp = global::Mono.Unix.Catalog.GetString ("label2");
			// Wrapping, together with the 700 width request set in Initialize, lets a long message
			// break onto several lines.
			this.lblDriverSurvey.Wrap = true;
			this.hbox8.Add (this.lblDriverSurvey);
			global::Gtk.Box.BoxChild messageChild = ((global::Gtk.Box.BoxChild)(this.hbox8 [this.lblDriverSurvey]));
			messageChild.Position = 1;
			messageChild.Expand = false;
			messageChild.Fill = false;
			this.alignment14 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment14.Name = "alignment14";
			this.hbox8.Add (this.alignment14);
			global::Gtk.Box.BoxChild messageRightChild = ((global::Gtk.Box.BoxChild)(this.hbox8 [this.alignment14]));
			messageRightChild.Position = 2;
			this.vbox2.Add (this.hbox8);
			global::Gtk.Box.BoxChild messageRowChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.hbox8]));
			messageRowChild.Position = 2;
			messageRowChild.Expand = false;
			messageRowChild.Fill = false;
			this.hbox10 = new global::Gtk.HBox ();
			this.hbox10.Name = "hbox10";
			this.hbox10.Spacing = 6;
			this.alignment18 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment18.Name = "alignment18";
			this.hbox10.Add (this.alignment18);
			global::Gtk.Box.BoxChild optionsLeftChild = ((global::Gtk.Box.BoxChild)(this.hbox10 [this.alignment18]));
			optionsLeftChild.Position = 0;
			this.hboxSurveyOptions = new global::Gtk.HBox ();
			this.hboxSurveyOptions.Name = "hboxSurveyOptions";
			// A spacing of 30 separates the Begin Survey and Opt Out columns.
			this.hboxSurveyOptions.Spacing = 30;
			this.vboxBeginSurvey = new global::Gtk.VBox ();
			this.vboxBeginSurvey.Name = "vboxBeginSurvey";
			this.vboxBeginSurvey.Spacing = 6;
			this.btnBeginSurvey = new global::Gtk.Button ();
			this.btnBeginSurvey.CanFocus = true;
			this.btnBeginSurvey.Name = "btnBeginSurvey";
			this.btnBeginSurvey.UseUnderline = true;
			// With no relief, the button draws no frame of its own, leaving the image set in
			// Initialize and swapped by the pointer handlers as its visible face.
			this.btnBeginSurvey.Relief = global::Gtk.ReliefStyle.None;
			// The inner alignment, image and label are local and kept only by the button; the
			// image and label are created empty here.
			global::Gtk.Alignment beginSurveyAlignment = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox beginSurveyBox = new global::Gtk.HBox ();
			beginSurveyBox.Spacing = 2;
			global::Gtk.Image beginSurveyImage = new global::Gtk.Image ();
			beginSurveyBox.Add (beginSurveyImage);
			global::Gtk.Label beginSurveyLabel = new global::Gtk.Label ();
			beginSurveyBox.Add (beginSurveyLabel);
			beginSurveyAlignment.Add (beginSurveyBox);
			this.btnBeginSurvey.Add (beginSurveyAlignment);
			this.vboxBeginSurvey.Add (this.btnBeginSurvey);
			global::Gtk.Box.BoxChild beginSurveyButtonChild = ((global::Gtk.Box.BoxChild)(this.vboxBeginSurvey [this.btnBeginSurvey]));
			beginSurveyButtonChild.Position = 0;
			beginSurveyButtonChild.Expand = false;
			beginSurveyButtonChild.Fill = false;
			this.lblBeginSurvey = new global::Gtk.Label ();
			this.lblBeginSurvey.Name = "lblBeginSurvey";
			// This caption is a placeholder until Initialize sets the localized text and style.
			this.lblBeginSurvey.LabelProp = global::Mono.Unix.Catalog.GetString ("Begin Survey");
			this.lblBeginSurvey.Justify = global::Gtk.Justification.Center;
			this.vboxBeginSurvey.Add (this.lblBeginSurvey);
			global::Gtk.Box.BoxChild beginSurveyLabelChild = ((global::Gtk.Box.BoxChild)(this.vboxBeginSurvey [this.lblBeginSurvey]));
			beginSurveyLabelChild.Position = 1;
			beginSurveyLabelChild.Expand = false;
			beginSurveyLabelChild.Fill = false;
			this.hboxSurveyOptions.Add (this.vboxBeginSurvey);
			global::Gtk.Box.BoxChild beginSurveyColumnChild = ((global::Gtk.Box.BoxChild)(this.hboxSurveyOptions [this.vboxBeginSurvey]));
			beginSurveyColumnChild.Position = 0;
			beginSurveyColumnChild.Expand = false;
			beginSurveyColumnChild.Fill = false;
			this.vboxOptOut = new global::Gtk.VBox ();
			this.vboxOptOut.Name = "vboxOptOut";
			this.vboxOptOut.Spacing = 6;
			// The Opt Out button is built exactly like Begin Survey, so any change to one column's
			// structure should be made to the other as well.
			this.btnOptOut = new global::Gtk.Button ();
			this.btnOptOut.CanFocus = true;
			this.btnOptOut.Name = "btnOptOut";
			this.btnOptOut.UseUnderline = true;
			this.btnOptOut.Relief = global::Gtk.ReliefStyle.None;
			global::Gtk.Alignment optOutAlignment = new global::Gtk.Alignment (0.5F, 0.5F, 0F, 0F);
			global::Gtk.HBox optOutBox = new global::Gtk.HBox ();
			optOutBox.Spacing = 2;
			global::Gtk.Image optOutImage = new global::Gtk.Image ();
			optOutBox.Add (optOutImage);
			global::Gtk.Label optOutLabel = new global::Gtk.Label ();
			optOutBox.Add (optOutLabel);
			optOutAlignment.Add (optOutBox);
			this.btnOptOut.Add (optOutAlignment);
			this.vboxOptOut.Add (this.btnOptOut);
			global::Gtk.Box.BoxChild optOutButtonChild = ((global::Gtk.Box.BoxChild)(this.vboxOptOut [this.btnOptOut]));
			optOutButtonChild.Position = 0;
			optOutButtonChild.Expand = false;
			optOutButtonChild.Fill = false;
			this.lblOptOut = new global::Gtk.Label ();
			this.lblOptOut.Name = "lblOptOut";
			// This caption is also replaced in Initialize by a localized text.
			this.lblOptOut.LabelProp = global::Mono.Unix.Catalog.GetString ("Opt Out");
			this.lblOptOut.Justify = global::Gtk.Justification.Center;
			this.vboxOptOut.Add (this.lblOptOut);
			global::Gtk.Box.BoxChild optOutLabelChild = ((global::Gtk.Box.BoxChild)(this.vboxOptOut [this.lblOptOut]));
			optOutLabelChild.Position = 1;
			optOutLabelChild.Expand = false;
			optOutLabelChild.Fill = false;
			this.hboxSurveyOptions.Add (this.vboxOptOut);
			global::Gtk.Box.BoxChild optOutColumnChild = ((global::Gtk.Box.BoxChild)(this.hboxSurveyOptions [this.vboxOptOut]));
			optOutColumnChild.Position = 1;
			optOutColumnChild.Expand = false;
			optOutColumnChild.Fill = false;
			// Packed between alignment18 and alignment17, which expand, the button pair stays
			// centred in its row at its natural size.
			this.hbox10.Add (this.hboxSurveyOptions);
			global::Gtk.Box.BoxChild optionsChild = ((global::Gtk.Box.BoxChild)(this.hbox10 [this.hboxSurveyOptions]));
			optionsChild.Position = 1;
			optionsChild.Expand = false;
			optionsChild.Fill = false;
			this.alignment17 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment17.Name = "alignment17";
			this.hbox10.Add (this.alignment17);
			global::Gtk.Box.BoxChild optionsRightChild = ((global::Gtk.Box.BoxChild)(this.hbox10 [this.alignment17]));
			optionsRightChild.Position = 2;
			this.vbox2.Add (this.hbox10);
			global::Gtk.Box.BoxChild optionsRowChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.hbox10]));
			optionsRowChild.Position = 3;
			optionsRowChild.Expand = false;
			optionsRowChild.Fill = false;
			// The bottom spacer balances alignment12 above, so the content stays vertically
			// centred.
			this.alignment19 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment19.Name = "alignment19";
			this.vbox2.Add (this.alignment19);
			global::Gtk.Box.BoxChild bottomSpacerChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.alignment19]));
			bottomSpacerChild.Position = 4;
			this.Add (this.vbox2);
			// ShowAll covers only the child tree; the Bin itself is hidden next, so the screen
			// appears only once Show is called on it.
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			this.Hide ();
			// Handlers are connected after Hide, as the last step of Build; the pointer handlers
			// only swap images, while the two Clicked handlers record the choice and navigate
			// home.
			this.btnBeginSurvey.Clicked += new global::System.EventHandler (this.OnBtnBeginSurveyClicked);
			this.btnBeginSurvey.Entered += new global::System.EventHandler (this.OnBtnBeginSurveyEntered);
			this.btnBeginSurvey.Left += new global::System.EventHandler (this.OnBtnBeginSurveyLeft);
			this.btnBeginSurvey.Pressed += new global::System.EventHandler (this.OnBtnBeginSurveyPressed);
			this.btnBeginSurvey.Released += new global::System.EventHandler (this.OnBtnBeginSurveyReleased);
			// The Opt Out handlers follow the same set of five signals as Begin Survey, each
			// pointer signal mapping to one of its shared images.
			this.btnOptOut.Clicked += new global::System.EventHandler (this.OnBtnOptOutClicked);
			this.btnOptOut.Entered += new global::System.EventHandler (this.OnBtnOptOutEntered);
			this.btnOptOut.Left += new global::System.EventHandler (this.OnBtnOptOutLeft);
			this.btnOptOut.Pressed += new global::System.EventHandler (this.OnBtnOptOutPressed);
			this.btnOptOut.Released += new global::System.EventHandler (this.OnBtnOptOutReleased);
		}
	}
}
