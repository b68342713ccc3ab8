/*
 * Builds the widget tree for ErrorMessageWidget: lblError sits inside vbox1, which sits inside
 * vbox4, which becomes the bin's only child. Build has to run before any code reads lblError,
 * because the field stays null until it is assigned here.
 */
namespace PriteVik
{
	public partial class ErrorMessageWidget
	{
		private global::Gtk.VBox vbox4;
		private global::Gtk.VBox vbox1;
		private global::Gtk.Label lblError;

		protected virtual void Build()
		{
			global::Stetic.Gui.Initialize(this);
			global::Stetic.BinContainer.Attach(this);
			this.Name = "PriteVik.ErrorMessageWidget";

			this.vbox4 = new global::Gtk.VBox();
			this.vbox4.Name = "vbox4";
			this.vbox4.Spacing = 6;

			this.vbox1 = new global::Gtk.VBox();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;

			this.lblError = new global::Gtk.Label();
			this.lblError.Name = "lblError";
			// An Xalign of 0.02 puts the text just right of the left edge rather than centring it.
			this.lblError.Xalign = 0.02f;
			this.lblError.LabelProp = global::Mono.Unix.Catalog.GetString("Error message");
			this.vbox1.Add(this.lblError);
			// With Expand and Fill off, the label keeps its natural height at the top of vbox1 and
			// is not stretched.
			global::Gtk.Box.BoxChild labelChild = ((global::Gtk.Box.BoxChild)(this.vbox1[this.lblError]));
			labelChild.Position = 0;
			labelChild.Expand = false;
			labelChild.Fill = false;

			this.vbox4.Add(this.vbox1);
			global::Gtk.Box.BoxChild innerChild = ((global::Gtk.Box.BoxChild)(this.vbox4[this.vbox1]));
			innerChild.Position = 0;
			innerChild.Expand = false;
			innerChild.Fill = false;

			this.Add(this.vbox4);
			if ((this.Child != null))
			{
				this.Child.ShowAll();
			}
			// The children are made visible, but the widget itself stays hidden until its parent
			// or caller shows it.
			this.Hide();
		}
	}
}
