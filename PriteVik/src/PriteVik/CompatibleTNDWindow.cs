/*
 * Shows, in a fixed-size toplevel window, the strings held in Program.CompatibleTNDs, one per
 * line, in a centered label on a dark background inside a scrolled area. The constructor calls
 * Build to create and nest the widgets, then Initialize to restyle them and fill the label.
 * Initialize uses fields that Build creates, so it must run after Build.
 */
using DockLib;
using Gdk;

namespace PriteVik
{
	public class CompatibleTNDWindow : Gtk.Window
	{
		private Gtk.ScrolledWindow TNDScrolledwindow;
		private Gtk.EventBox TNDEventBox;
		private Gtk.Label lblCompatibleTNDS;
		
		/// <summary>
		/// Builds the widget layout.
		/// </summary>
		protected virtual void Build ()
		{
			Stetic.Gui.Initialize(this);
			this.Name = "PriteVik.CompatibleTNDWindow";
			this.Title = Mono.Unix.Catalog.GetString("CompatibleTNDWindow");
			this.WindowPosition = Gtk.WindowPosition.CenterAlways;
			this.DefaultWidth = 300;
			this.DefaultHeight = 200;
			this.DestroyWithParent = true;
			
			TNDScrolledwindow = new Gtk.ScrolledWindow();
			TNDScrolledwindow.CanFocus = true;
			TNDScrolledwindow.Name = "TNDScrolledwindow";
			TNDScrolledwindow.ShadowType = Gtk.ShadowType.In;
			
			Gtk.Viewport viewport = new Gtk.Viewport();
			viewport.ShadowType = Gtk.ShadowType.None;
			
			TNDEventBox = new Gtk.EventBox();
			TNDEventBox.Name = "TNDEventBox";
			
			lblCompatibleTNDS = new Gtk.Label();
			lblCompatibleTNDS.Name = "lblCompatibleTNDS";
			lblCompatibleTNDS.LabelProp = Mono.Unix.Catalog.GetString("label1");
			lblCompatibleTNDS.Justify = Gtk.Justification.Center;
			
			// The nesting runs label, event box, viewport, scrolled window; the event box gives
			// the label area a background that Initialize colours.
			TNDEventBox.Add(lblCompatibleTNDS);
			viewport.Add(TNDEventBox);
			TNDScrolledwindow.Add(viewport);
			this.Add(TNDScrolledwindow);
			
			// ShowAll makes the nested widgets visible, while Show below shows only the window
			// itself.
			if (this.Child != null)
			{
				this.Child.ShowAll();
			}
			this.Show();
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public CompatibleTNDWindow () : 
				base (Gtk.WindowType.Toplevel)
		{
			this.Build ();
			this.Initialize();
		}
		
		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public void Initialize ()
		{
			TNDEventBox.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(36, 29, 26));
			this.Title = Languages.GetString("LblCompatibleTNDDevices");
			// These size requests and Resizable false fix the window at 300 by 200, overriding the
			// defaults set in Build.
			this.WidthRequest = 300;
			this.HeightRequest = 200;
			this.Resizable = false;
			
			DocUtils.SetStyle17(lblCompatibleTNDS);
			// Clearing first keeps a repeated Initialize call from listing the entries twice.
			lblCompatibleTNDS.Text = "";
			
			// When the array is null the label stays empty; otherwise each entry ends with a
			// newline, so two entries A and B give "A\nB\n".
			if (Program.CompatibleTNDs != null)
			{
				for(int i = 0 ; i < Program.CompatibleTNDs.Length ; i++)
					lblCompatibleTNDS.Text += Program.CompatibleTNDs[i] + "\n";
			}
		}
	}
}
