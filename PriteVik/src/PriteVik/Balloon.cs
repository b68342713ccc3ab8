/*
 * A small notice window that stays on top and shows a title and wrapped text passed in by the
 * caller. Build creates the window with its label and shows it at a default size of 218 by 90. The
 * constructor then sets the text and moves the window to the top-right corner of the screen.
 */
namespace PriteVik
{
	using Gtk;
	using DockLib;
	using Gdk;


    public class Balloon : Gtk.Window
	{
		private Gtk.Label BalloonText;

        private uint timer = 0;

		protected virtual void Build()
		{
			Stetic.Gui.Initialize(this);
			// Widget PriteVik.Balloon
			this.Name = "PriteVik.Balloon";
			this.Title = Mono.Unix.Catalog.GetString("Balloon");
			this.WindowPosition = Gtk.WindowPosition.CenterOnParent;
			this.Gravity = Gdk.Gravity.NorthEast;
			// Container child PriteVik.Balloon
			this.BalloonText = new Gtk.Label();
			this.BalloonText.Name = "BalloonText";
			this.BalloonText.Wrap = true;
			this.Add(this.BalloonText);
			if (this.Child != null)
			{
				this.Child.ShowAll();
			}
			this.DefaultWidth = 218;
			this.DefaultHeight = 90;
			this.Show();
		}

		//constructor
		public Balloon(string PassTitle, string PassText) : base (Gtk.WindowType.Toplevel)
		{
			Build();

			//init
			this.Title              = PassTitle;
			BalloonText.Text        = PassText;

            int width, height;
            GetSize(out width, out height);
			// Subtracting the window's current width from the screen width puts its right edge on
			// the screen edge, and y 0 is the top.
			this.Move(this.Screen.Width - width, 0);
			this.KeepAbove = true;
		}
	}
}
