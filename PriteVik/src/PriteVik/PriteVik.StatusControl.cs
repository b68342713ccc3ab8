/*
 * Lays out StatusControl as a single row, with an icon and a text label packed left to right in
 * hbox6. That row is wrapped in vbox6 and attached as the bin's only child. Size requests fix the
 * control at 250 by 25, with 25 of the width for the image and 200 for the label. StatusControl
 * reads and toggles the imgStatus and lblStatus fields created here, so Build must run before
 * them.
 */
namespace PriteVik
{
	public partial class StatusControl
	{
		private global::Gtk.VBox vbox6;
		private global::Gtk.HBox hbox6;
		private global::Gtk.Image imgStatus;
		private global::Gtk.Label lblStatus;

		protected virtual void Build()
		{
			global::Stetic.Gui.Initialize(this);
			global::Stetic.BinContainer.Attach(this);
			this.WidthRequest = 250;
			this.HeightRequest = 25;
			this.Name = "PriteVik.StatusControl";

			this.vbox6 = new global::Gtk.VBox();
			this.vbox6.WidthRequest = 250;
			this.vbox6.HeightRequest = 25;
			this.vbox6.Name = "vbox6";
			this.vbox6.Spacing = 6;

			this.hbox6 = new global::Gtk.HBox();
			this.hbox6.Name = "hbox6";
			this.hbox6.Spacing = 2;
			// Adds a 2-pixel margin inside the row around both the image and the label.
			this.hbox6.BorderWidth = 2u;

			this.imgStatus = new global::Gtk.Image();
			this.imgStatus.WidthRequest = 25;
			this.imgStatus.HeightRequest = 25;
			this.imgStatus.Name = "imgStatus";
			this.imgStatus.Xpad = 1;
			this.imgStatus.Ypad = 1;
			this.hbox6.Add(this.imgStatus);
			global::Gtk.Box.BoxChild imageChild = ((global::Gtk.Box.BoxChild)(this.hbox6[this.imgStatus]));
			// Positions 0 and 1 place the icon before the label.
			imageChild.Position = 0;
			imageChild.Expand = false;
			imageChild.Fill = false;

			this.lblStatus = new global::Gtk.Label();
			this.lblStatus.WidthRequest = 200;
			this.lblStatus.HeightRequest = 25;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Xalign = 0.05f;
			this.lblStatus.LabelProp = global::Mono.Unix.Catalog.GetString("Some Status");
			this.hbox6.Add(this.lblStatus);
			global::Gtk.Box.BoxChild labelChild = ((global::Gtk.Box.BoxChild)(this.hbox6[this.lblStatus]));
			labelChild.Position = 1;
			labelChild.Expand = false;
			labelChild.Fill = false;

			this.vbox6.Add(this.hbox6);
			global::Gtk.Box.BoxChild rowChild = ((global::Gtk.Box.BoxChild)(this.vbox6[this.hbox6]));
			rowChild.Position = 0;
			rowChild.Expand = false;
			rowChild.Fill = false;

			this.Add(this.vbox6);
			if ((this.Child != null))
			{
				this.Child.ShowAll();
			}
			// ShowAll makes the row visible while the control itself stays hidden, so showing the
			// control later reveals the whole row at once.
			this.Hide();
		}
	}
}
