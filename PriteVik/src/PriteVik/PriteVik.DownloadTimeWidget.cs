/*
 * Builds the widget tree for DownloadTimeWidget: a vertical box with a title label above a row
 * that centres an hours column, a colon column and a minutes column between two spacers. Build
 * runs from the constructor, so the label fields it assigns exist before ComputeDownloadTime and
 * UpdateGui write to them. The widget ends hidden while its children are already shown, so it
 * appears only once Show is called on it.
 */
namespace PriteVik
{
	public partial class DownloadTimeWidget
	{
		/// <summary>
		/// Each field is assigned once in Build; UpdateGui later rewrites lblHHValue and lblMMValue
		/// and restyles them and the HH and MM captions.
		/// </summary>
		private global::Gtk.VBox vbox2;
		private global::Gtk.Label lblEstimateTimeTitle;
		private global::Gtk.HBox hbox3;
		private global::Gtk.Alignment alignment1;
		private global::Gtk.VBox vbox3;
		private global::Gtk.Label lblHH;
		private global::Gtk.Label lblHHValue;
		private global::Gtk.VBox vbox4;
		private global::Gtk.Label lblColon;
		private global::Gtk.Label lblColonValue;
		private global::Gtk.VBox vbox5;
		private global::Gtk.Label lblMM;
		private global::Gtk.Label lblMMValue;
		private global::Gtk.Alignment alignment2;

		protected virtual void Build ()
		{
			// Stetic setup runs before anything is added, so the Bin is ready when vbox2 becomes
			// its single child.
			global::Stetic.Gui.Initialize (this);
			global::Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.DownloadTimeWidget";
			this.vbox2 = new global::Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;
			this.lblEstimateTimeTitle = new global::Gtk.Label ();
			this.lblEstimateTimeTitle.Name = "lblEstimateTimeTitle";
			this.lblEstimateTimeTitle.Xalign = 0F;
			this.lblEstimateTimeTitle.Yalign = 0F;
			// Label texts pass through Mono.Unix.Catalog.GetString for translation; this title is
			// never changed by the widget's own code.
			this.lblEstimateTimeTitle.LabelProp = global::Mono.Unix.Catalog.GetString ("Estimated Download Time");
			this.lblEstimateTimeTitle.Justify = global::Gtk.Justification.Center;
			this.vbox2.Add (this.lblEstimateTimeTitle);
			// Each Add is followed by fetching the child's BoxChild packing record; Expand and
			// Fill false keep the child at its natural size, and Position fixes its order.
			global::Gtk.Box.BoxChild titleChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.lblEstimateTimeTitle]));
			titleChild.Position = 0;
			titleChild.Expand = false;
			titleChild.Fill = false;
			this.hbox3 = new global::Gtk.HBox ();
			this.hbox3.Name = "hbox3";
			this.hbox3.Spacing = 6;
			// With scale 1,1 and the default packing of Add, this alignment expands and works as a
			// flexible spacer; together with alignment2 it shares the spare width so the three
			// columns stay centred.
			this.alignment1 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment1.Name = "alignment1";
			this.hbox3.Add (this.alignment1);
			global::Gtk.Box.BoxChild leftSpacerChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.alignment1]));
			leftSpacerChild.Position = 0;
			this.vbox3 = new global::Gtk.VBox ();
			this.vbox3.Name = "vbox3";
			this.vbox3.Spacing = 6;
			this.lblHH = new global::Gtk.Label ();
			this.lblHH.Name = "lblHH";
			this.lblHH.LabelProp = global::Mono.Unix.Catalog.GetString ("HH");
			this.vbox3.Add (this.lblHH);
			global::Gtk.Box.BoxChild hhChild = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.lblHH]));
			hhChild.Position = 0;
			hhChild.Expand = false;
			hhChild.Fill = false;
			this.lblHHValue = new global::Gtk.Label ();
			this.lblHHValue.Name = "lblHHValue";
			// The value labels start at 00 and keep it until UpdateGui first runs successfully.
			this.lblHHValue.LabelProp = global::Mono.Unix.Catalog.GetString ("00");
			this.vbox3.Add (this.lblHHValue);
			global::Gtk.Box.BoxChild hhValueChild = ((global::Gtk.Box.BoxChild)(this.vbox3 [this.lblHHValue]));
			hhValueChild.Position = 1;
			hhValueChild.Expand = false;
			hhValueChild.Fill = false;
			this.hbox3.Add (this.vbox3);
			global::Gtk.Box.BoxChild hoursBoxChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.vbox3]));
			hoursBoxChild.Position = 1;
			hoursBoxChild.Expand = false;
			hoursBoxChild.Fill = false;
			this.vbox4 = new global::Gtk.VBox ();
			this.vbox4.Name = "vbox4";
			this.vbox4.Spacing = 6;
			this.lblColon = new global::Gtk.Label ();
			this.lblColon.Name = "lblColon";
			// Both rows of the colon column hold a colon, so the separator sits beside the HH and
			// MM captions as well as beside the values.
			this.lblColon.LabelProp = global::Mono.Unix.Catalog.GetString (":");
			this.vbox4.Add (this.lblColon);
			global::Gtk.Box.BoxChild colonChild = ((global::Gtk.Box.BoxChild)(this.vbox4 [this.lblColon]));
			colonChild.Position = 0;
			colonChild.Expand = false;
			colonChild.Fill = false;
			this.lblColonValue = new global::Gtk.Label ();
			this.lblColonValue.Name = "lblColonValue";
			// Being a second row of the same height, this colon lines up vertically with the hour
			// and minute values.
			this.lblColonValue.LabelProp = global::Mono.Unix.Catalog.GetString (":");
			this.vbox4.Add (this.lblColonValue);
			global::Gtk.Box.BoxChild colonValueChild = ((global::Gtk.Box.BoxChild)(this.vbox4 [this.lblColonValue]));
			colonValueChild.Position = 1;
			colonValueChild.Expand = false;
			colonValueChild.Fill = false;
			this.hbox3.Add (this.vbox4);
			global::Gtk.Box.BoxChild colonBoxChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.vbox4]));
			colonBoxChild.Position = 2;
			colonBoxChild.Expand = false;
			colonBoxChild.Fill = false;
			this.vbox5 = new global::Gtk.VBox ();
			this.vbox5.Name = "vbox5";
			this.vbox5.Spacing = 6;
			this.lblMM = new global::Gtk.Label ();
			this.lblMM.Name = "lblMM";
			this.lblMM.LabelProp = global::Mono.Unix.Catalog.GetString ("MM");
			this.vbox5.Add (this.lblMM);
			global::Gtk.Box.BoxChild mmChild = ((global::Gtk.Box.BoxChild)(this.vbox5 [this.lblMM]));
			mmChild.Position = 0;
			mmChild.Expand = false;
			mmChild.Fill = false;
			this.lblMMValue = new global::Gtk.Label ();
			this.lblMMValue.Name = "lblMMValue";
			this.lblMMValue.LabelProp = global::Mono.Unix.Catalog.GetString ("00");
			this.vbox5.Add (this.lblMMValue);
			global::Gtk.Box.BoxChild mmValueChild = ((global::Gtk.Box.BoxChild)(this.vbox5 [this.lblMMValue]));
			mmValueChild.Position = 1;
			mmValueChild.Expand = false;
			mmValueChild.Fill = false;
			this.hbox3.Add (this.vbox5);
			global::Gtk.Box.BoxChild minutesBoxChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.vbox5]));
			minutesBoxChild.Position = 3;
			minutesBoxChild.Expand = false;
			minutesBoxChild.Fill = false;
			this.alignment2 = new global::Gtk.Alignment (0.5F, 0.5F, 1F, 1F);
			this.alignment2.Name = "alignment2";
			this.hbox3.Add (this.alignment2);
			global::Gtk.Box.BoxChild rightSpacerChild = ((global::Gtk.Box.BoxChild)(this.hbox3 [this.alignment2]));
			// PackType End packs the right spacer from the far edge, mirroring the left spacer
			// packed from the start.
			rightSpacerChild.PackType = global::Gtk.PackType.End;
			rightSpacerChild.Position = 4;
			this.vbox2.Add (this.hbox3);
			global::Gtk.Box.BoxChild timeRowChild = ((global::Gtk.Box.BoxChild)(this.vbox2 [this.hbox3]));
			timeRowChild.Position = 1;
			timeRowChild.Expand = false;
			timeRowChild.Fill = false;
			this.Add (this.vbox2);
			// ShowAll covers only the child tree; the Bin itself is hidden next, so callers decide
			// when the estimate appears.
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			this.Hide ();
		}
	}
}
