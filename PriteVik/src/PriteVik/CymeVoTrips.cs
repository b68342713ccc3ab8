/*
 * Builds a panel listing saved trips, with a header, a skip-first-stop check box, a
 * reset-access-code link button and a scrolling table of trip rows under a footer. Build creates
 * the widget tree and wires its events, then Initialize styles it, so the constructor must call
 * them in that order. LoadRouteTable restores the check box from the settings store, fills in the
 * texts, then fetches routes into a two-column DataTable. If the fetch is authorized,
 * CreateRouteTable swaps in a fresh list; if not, login runs again. The button handlers write
 * their choices both to Program fields and to the settings store, so the state survives a restart.
 */
using System;
using System.Data;
using Gdk;
using DockLib;

namespace PriteVik
{
	/// <summary>
	/// Panel listing saved trips. Program.IsCalvoRaTripMaker picks which setting keys, flags, texts
	/// and URL every method uses.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class CymeVoTrips : Gtk.Bin
	{
		private Gtk.VBox vbox2;
		private Footer footer1;
		private Gtk.HBox hbox8;
		private Gtk.VBox vboxTripTitles;
		private Gtk.HBox hbox9;
		private Gtk.Label lblMyTrips;
		private Gtk.Alignment alignment12;
		private Gtk.HBox hbox10;
		private Gtk.Label lblSelectTrips;
		private Gtk.Alignment alignment13;
		private Gtk.HBox hbox11;
		private Gtk.HBox hbox13;
		private Gtk.Label lblSelectTrips2;
		private HyperLinkWidget hyperlinkCymeVoTrips;
		private Gtk.Alignment alignment14;
		private Gtk.HBox hbox12;
		private Gtk.Alignment alignment15;
		private Gtk.VBox vbox7;
		private Gtk.HBox hbox14;
		private Gtk.CheckButton btnSkipFirstStop;
		private Gtk.Label lblSkipFirstTrip;
		private Gtk.Button btnChangePassPhrase;
		/// <summary>
		/// ScrolledTrips and RouteTable are replaced on every CreateRouteTable call, so these
		/// references change after construction, while eventTrips is kept and moved into each new
		/// viewport.
		/// </summary>
		private Gtk.ScrolledWindow ScrolledTrips;
		private Gtk.EventBox eventTrips;
		private Gtk.Table RouteTable;

		/// <summary>
		/// These images are static, so every instance of the panel shares them.
		/// </summary>
		private static Gtk.Image imgLoginActive = new Gtk.Image (new Pixbuf (null, DocUtils.GetImageResourcePath ("btn_Updates1_active.png", Program.LaunchAppType)));

		private static Gtk.Image imgLoginDown = new Gtk.Image (new Pixbuf (null, DocUtils.GetImageResourcePath ("btn_Updates1_down.png", Program.LaunchAppType)));

		private static Gtk.Image imgLoginRollover = new Gtk.Image (new Pixbuf (null, DocUtils.GetImageResourcePath ("btn_Updates1_rollover.png", Program.LaunchAppType)));

		public CymeVoTrips ()
		{
			// Build has to run first, because Initialize reads the fields that Build creates.
			this.Build ();
			Initialize ();
		}

		public Footer CymeVoTripsFooter {
			get {
				return footer1;
			}
		}

		public void Initialize ()
		{
			int imgWidth;
			int imgHeight;
			// On a primary screen 600 pixels high or less, the shared images are resampled
			// bilinearly to 38 by 38. Each new panel resamples them again, and the result is still
			// 38 by 38.
			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
				imgWidth = 38;
				imgHeight = 38;
				imgLoginActive.Pixbuf = imgLoginActive.Pixbuf.ScaleSimple (imgWidth, imgHeight, Gdk.InterpType.Bilinear);
				imgLoginDown.Pixbuf = imgLoginDown.Pixbuf.ScaleSimple (imgWidth, imgHeight, Gdk.InterpType.Bilinear);
				imgLoginRollover.Pixbuf = imgLoginRollover.Pixbuf.ScaleSimple (imgWidth, imgHeight, Gdk.InterpType.Bilinear);
			}
			DocUtils.SetLabelStyleBold (lblMyTrips);
			DocUtils.SetStyle13 (lblSelectTrips);
			DocUtils.SetStyle13 (lblSelectTrips2);
			// The link starts with no target. LoadRouteTable gives it the planner URL later.
			hyperlinkCymeVoTrips.URL = "";
			hyperlinkCymeVoTrips.SetOnLeaveStyle ();
			btnChangePassPhrase.CanFocus = false;
			// Gives the event box behind the trip rows a fixed background color, which shows
			// through the rows and any empty space.
			eventTrips.ModifyBg (Gtk.StateType.Normal, new Gdk.Color (82, 69, 65));
		}

		/// <summary>
		/// Refreshes the whole panel from the stored settings and the route source. It can run
		/// again at any time, because CreateRouteTable discards the previous list.
		/// </summary>
		public void LoadRouteTable ()
		{
			string skipFirstStop;
			DataTable dtRoutes = null;
			string errorMsgKey;
			bool gsIsAuthorized;
			if (Program.IsCalvoRaTripMaker) {
				skipFirstStop = DocUtils.GetSQLLiteSettingValue (null, "TripMakerSkipFirstStop");
				// A missing or empty setting leaves the box unchecked and does not change the
				// Program flag. Any other text goes through Convert.ToBoolean, which accepts the
				// "True"/"False" text that the toggle handler writes.
				if (!string.IsNullOrEmpty (skipFirstStop)) {
					// Changing Active raises Toggled, and OnBtnSkipFirstStopToggled is already
					// wired in Build. So a stored "True" on an unchecked box writes the same value
					// back to the store.
					btnSkipFirstStop.Active = Convert.ToBoolean (skipFirstStop);
					Program.TripMakerSkipFirstStop = btnSkipFirstStop.Active;
				} else
					btnSkipFirstStop.Active = false;
			} else {
				skipFirstStop = DocUtils.GetSQLLiteSettingValue (null, "CymeVoSkipFirstStop");
				if (!string.IsNullOrEmpty (skipFirstStop)) {
					btnSkipFirstStop.Active = Convert.ToBoolean (skipFirstStop);
					Program.CymeVoSkipFirstStop = btnSkipFirstStop.Active;
				} else
					btnSkipFirstStop.Active = false;
			}
		
//			Skip first stop
			lblSkipFirstTrip.Text = Languages.GetString ("LblTripSkipFirstStop");
			// The label style is set after the text is assigned, so it applies to the new text.
			DocUtils.SetStyle13 (lblSkipFirstTrip);
			btnSkipFirstStop.CanFocus = false;
			footer1.LabelFooterTitle = Languages.GetString ("LblCymeVoTitle");
			footer1.LabelFooterSubTitle = Languages.GetString ("LblCymeVoPlanner");
			// Clears any status left in the footer by an earlier load.
			footer1.ResetStatusControls ();

			lblMyTrips.Text = Languages.GetString ("LblCymeVoMyTrips");
			if (Program.IsCalvoRaTripMaker) {
				lblSelectTrips.Text = Languages.GetString ("LblTripMakerSelectTrips");
				lblSelectTrips2.Text = Languages.GetString ("LblTripMakerSelectTrips2");
				hyperlinkCymeVoTrips.HLText = Languages.GetString ("LblTripMakerPlanner");
				hyperlinkCymeVoTrips.URL = Program.TripMakerURL;
			} else {
				lblSelectTrips.Text = Languages.GetString ("LblCymeVoSelectTrips");
				lblSelectTrips2.Text = Languages.GetString ("LblCymeVoSelectTrips2");
				hyperlinkCymeVoTrips.HLText = Languages.GetString ("LblCymeVoRoadTripPlanner");
				hyperlinkCymeVoTrips.URL = Program.CymeVoTripPlannerURL;
			}
		
			// CreateRouteTable reads the rows by these column names, "Name" and "Date", so the
			// names must match.
			dtRoutes = new DataTable ();
			dtRoutes.Columns.Add ("Name", typeof(string));
			dtRoutes.Columns.Add ("Date", typeof(string));
			errorMsgKey = "";
			// The call fills dtRoutes and returns whether access was granted. It reports the
			// reason for a failure through errorMsgKey.
			gsIsAuthorized = DocUtils.GetCymeVoRoutes (dtRoutes, out errorMsgKey);
			if (gsIsAuthorized) {
				CreateRouteTable (dtRoutes);
				hyperlinkCymeVoTrips.SetOnLeaveStyle ();
			} else {
				//	if accessCode does not work rerun login...
				MainClass.LoginCymeVo ();
				// An empty key means login runs again with no message shown. Otherwise the dialog
				// shows the message for that key after login has been started.
				if (!errorMsgKey.Equals ("")) {
					DockDialog dlg = new DockDialog (null);
					dlg.ShowMessage (errorMsgKey);
				}
			}
			((Gtk.Label)btnChangePassPhrase.Child).Text = Languages.GetString ("LblCymeVoResetAccessCode");
			DocUtils.SetButtonTextStyle5 ((Gtk.Label)btnChangePassPhrase.Child);
		}

		/// <summary>
		/// Rebuilds the scrolled list and its table on each load, then adds one CymeVoTrip row
		/// per data row, in table order.
		/// </summary>
		public void CreateRouteTable (System.Data.DataTable dt)
		{
			// Empties the old table before destroying it.
			foreach (Gtk.Widget child in RouteTable.AllChildren) {
				RouteTable.Remove (child);
			}
			RouteTable.Destroy ();
			((Gtk.Container)eventTrips.Parent).Remove (eventTrips);
			ScrolledTrips.Destroy ();
			//	Create new scrolled window and route table...
			ScrolledTrips = new Gtk.ScrolledWindow ();
			ScrolledTrips.CanFocus = true;
			ScrolledTrips.Name = "ScrolledTrips";
			ScrolledTrips.ShadowType = Gtk.ShadowType.In;
			// Unlike the viewport made in Build, this one keeps the default shadow.
			Gtk.Viewport gsViewPort = new Gtk.Viewport ();
			RouteTable = new Gtk.Table (1, 1, true);
			RouteTable.Name = "RouteTable";
			eventTrips.Add (RouteTable);
			gsViewPort.Add (eventTrips);
			ScrolledTrips.Add (gsViewPort);
			// Add puts the new window at the end of vbox2 with expand and fill on. Position 2 then
			// puts it back under the footer at 0 and the header row at 1.
			vbox2.Add (ScrolledTrips);
			Gtk.Box.BoxChild ScrolledTripsChild = ((Gtk.Box.BoxChild)(vbox2 [ScrolledTrips]));
			ScrolledTripsChild.Position = 2;
			ScrolledTrips.ShowAll ();
		
			// counter is both the table row and the index passed to the trip row. For example, the
			// third data row gets index 2 and is attached between rows 2 and 3. The 1 by 1 table
			// grows as rows are attached, and because it is homogeneous every row gets the same
			// height. An empty DataTable leaves the list blank.
			uint counter = 0;
			foreach (DataRow dr in dt.Rows) {
				CymeVoTrip gsTrip = new CymeVoTrip ();
				gsTrip.SetTripData (dr ["Name"].ToString (), dr ["Date"].ToString (), counter);
				RouteTable.Attach (gsTrip, 0, 1, counter, counter + 1);
				gsTrip.ShowNow ();
				counter++;
			}
		}

		protected void BtnSetOnHoverOverStyle (Gtk.Button btn)
		{
			Gtk.Label btnLabel = (Gtk.Label)btn.Child;
			// The pattern has one underscore per character of the button text, so all of it is
			// underlined. For example, a five-letter label gets "_____".
			string labelPattern = new string ('_', btn.Label.Length);
			btnLabel.Pattern = labelPattern;
			DocUtils.SetButtonTextStyle5 (btnLabel);
			Gdk.Color gLabel = new Gdk.Color (255, 29, 26);
			btnLabel.ModifyFg (Gtk.StateType.Normal, gLabel);
			// Resetting the state to Normal stops GTK's hover state from replacing the text color
			// that was just set.
			btn.State = Gtk.StateType.Normal;
		}

		protected void BtnSetOnLeaveStyle (Gtk.Button btn)
		{
			btn.State = Gtk.StateType.Normal;
			Gtk.Label btnLabel = (Gtk.Label)btn.Child;
			// An empty pattern removes the underline that the hover style added.
			btnLabel.Pattern = "";
			DocUtils.SetButtonTextStyle5 (btnLabel);
		}

		protected void OnBtnChangePassPhraseClicked (object sender, EventArgs e)
		{
			DockDialog dlg = new DockDialog (null);
			DocUtils.DialogResult result;
			// The stored access code is cleared only when the user confirms. Any answer other than
			// No counts as yes.
			if (Program.IsCalvoRaTripMaker) {
				result = dlg.ShowMessageFromKey ("LblTripMakerResetAccessPrompt", DocUtils.MessageBoxButtons.YesNo);
				if (result == DocUtils.DialogResult.No) {
					// A decline is logged with code 3 and returns before login, so the stored code
					// is kept.
					DocUtils.UpdateSQLLiteAnalytics ((int)(DocUtils.DockFunctions.TripMakerChangePassphrase), 3);
					return;
				} else {
					DocUtils.UpdateSQLLiteAnalytics ((int)(DocUtils.DockFunctions.TripMakerChangePassphrase), 0);
					Program.TripMakerAccessCode = "";
					// The code is cleared both in memory and in the settings store, so the next
					// login has to ask for a new one.
					DocUtils.UpdateSQLLiteSetting ("TripMakerPassphrase", Program.TripMakerAccessCode, null, DocUtils.SettingTypeMasterID.smGeneralSettings);
				}
			} else {
				result = dlg.ShowMessageFromKey ("LblCymeVoResetAccessPrompt", DocUtils.MessageBoxButtons.YesNo);
				if (result == DocUtils.DialogResult.No) {
					DocUtils.UpdateSQLLiteAnalytics ((int)(DocUtils.DockFunctions.CymeVoChangePassphrase), 3);
					return;
				} else {
					DocUtils.UpdateSQLLiteAnalytics ((int)(DocUtils.DockFunctions.CymeVoChangePassphrase), 0);
					Program.CymeVoAccessCode = "";
					DocUtils.UpdateSQLLiteSetting ("CymeVoPassphrase", Program.CymeVoAccessCode, null, DocUtils.SettingTypeMasterID.smGeneralSettings);
				}
			}
			// Both confirmed branches end here, so login runs with the cleared code.
			MainClass.LoginCymeVo ();
		}

		protected void OnBtnChangePassPhraseEntered (object sender, EventArgs e)
		{
			Gtk.Button btn = sender as Gtk.Button;
			if (btn != null) {
				BtnSetOnHoverOverStyle (btn);
				btn.State = Gtk.StateType.Normal;
			}
		}

		protected void OnBtnChangePassPhraseLeft (object sender, EventArgs e)
		{
			Gtk.Button btn = sender as Gtk.Button;
			if (btn != null) {
				BtnSetOnLeaveStyle (btn);
			}
		}

		protected void OnBtnChangePassPhrasePressed (object sender, EventArgs e)
		{
			// Keeping the state at Normal stops the flat button from drawing a pressed look while
			// the mouse is held down or released.
			btnChangePassPhrase.State = Gtk.StateType.Normal;
		}

		protected void OnBtnChangePassPhraseReleased (object sender, EventArgs e)
		{
			btnChangePassPhrase.State = Gtk.StateType.Normal;
		}

		/// <summary>
		/// Fires on every change of Active, including the changes LoadRouteTable makes. The flag is
		/// saved as bool.ToString text, which LoadRouteTable parses back with Convert.ToBoolean.
		/// </summary>
		protected void OnBtnSkipFirstStopToggled (object sender, EventArgs e)
		{
			if (Program.IsCalvoRaTripMaker) {
				Program.TripMakerSkipFirstStop = btnSkipFirstStop.Active;
				DocUtils.UpdateSQLLiteSetting ("TripMakerSkipFirstStop", Program.TripMakerSkipFirstStop.ToString (), null, DocUtils.SettingTypeMasterID.smGeneralSettings);
			} else {
				Program.CymeVoSkipFirstStop = btnSkipFirstStop.Active;
				DocUtils.UpdateSQLLiteSetting ("CymeVoSkipFirstStop", Program.CymeVoSkipFirstStop.ToString (), null, DocUtils.SettingTypeMasterID.smGeneralSettings);
			}
		}

		/// <summary>
		/// Appends the child, then moves it to the given position in the box. If stretch is false,
		/// expand and fill are turned off so the child keeps its natural size. If stretch is true,
		/// the defaults from Add are kept.
		/// </summary>
		private static void PackChild (Gtk.Box box, Gtk.Widget child, int position, bool stretch)
		{
			box.Add (child);
			Gtk.Box.BoxChild boxChild = (Gtk.Box.BoxChild)box [child];
			boxChild.Position = position;
			if (!stretch) {
				boxChild.Expand = false;
				boxChild.Fill = false;
			}
		}

		protected virtual void Build ()
		{
			// Stetic setup runs before any widget is created.
			Stetic.Gui.Initialize (this);
			Stetic.BinContainer.Attach (this);
			this.Name = "PriteVik.CymeVoTrips";

			this.vbox2 = new Gtk.VBox ();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;

			//	Footer
			this.footer1 = new Footer ();
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			PackChild (this.vbox2, this.footer1, 0, false);

			this.hbox8 = new Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;

			this.vboxTripTitles = new Gtk.VBox ();
			this.vboxTripTitles.Name = "vboxTripTitles";
			this.vboxTripTitles.Spacing = 6;

			//	Title row
			this.hbox9 = new Gtk.HBox ();
			this.hbox9.Name = "hbox9";
			this.hbox9.Spacing = 6;
			this.lblMyTrips = new Gtk.Label ();
			this.lblMyTrips.Name = "lblMyTrips";
			this.lblMyTrips.LabelProp = Mono.Unix.Catalog.GetString ("My Trips");
			PackChild (this.hbox9, this.lblMyTrips, 0, false);
			this.alignment12 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment12.Name = "alignment12";
			PackChild (this.hbox9, this.alignment12, 1, true);
			PackChild (this.vboxTripTitles, this.hbox9, 0, false);

			//	Instruction row
			this.hbox10 = new Gtk.HBox ();
			this.hbox10.Name = "hbox10";
			this.hbox10.Spacing = 6;
			this.lblSelectTrips = new Gtk.Label ();
			this.lblSelectTrips.Name = "lblSelectTrips";
			this.lblSelectTrips.LabelProp = Mono.Unix.Catalog.GetString ("Select Trips");
			PackChild (this.hbox10, this.lblSelectTrips, 0, false);
			this.alignment13 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment13.Name = "alignment13";
			PackChild (this.hbox10, this.alignment13, 1, true);
			PackChild (this.vboxTripTitles, this.hbox10, 1, false);

			//	Second instruction row with planner link
			this.hbox11 = new Gtk.HBox ();
			this.hbox11.Name = "hbox11";
			this.hbox11.Spacing = 6;
			this.hbox13 = new Gtk.HBox ();
			this.hbox13.Name = "hbox13";
			this.hbox13.Spacing = 6;
			this.lblSelectTrips2 = new Gtk.Label ();
			this.lblSelectTrips2.Name = "lblSelectTrips2";
			this.lblSelectTrips2.LabelProp = Mono.Unix.Catalog.GetString ("Select Trips");
			PackChild (this.hbox13, this.lblSelectTrips2, 0, false);
			this.hyperlinkCymeVoTrips = new HyperLinkWidget ();
			this.hyperlinkCymeVoTrips.Events = Gdk.EventMask.ButtonPressMask;
			this.hyperlinkCymeVoTrips.Name = "hyperlinkCymeVoTrips";
			PackChild (this.hbox13, this.hyperlinkCymeVoTrips, 1, false);
			PackChild (this.hbox11, this.hbox13, 0, false);
			this.alignment14 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment14.Name = "alignment14";
			PackChild (this.hbox11, this.alignment14, 1, true);
			PackChild (this.vboxTripTitles, this.hbox11, 2, false);
			PackChild (this.hbox8, this.vboxTripTitles, 0, true);

			//	Options column
			this.hbox12 = new Gtk.HBox ();
			this.hbox12.Name = "hbox12";
			this.hbox12.Spacing = 6;
			this.alignment15 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment15.Name = "alignment15";
			PackChild (this.hbox12, this.alignment15, 0, true);
			this.vbox7 = new Gtk.VBox ();
			this.vbox7.Name = "vbox7";
			this.vbox7.Spacing = 6;
			this.hbox14 = new Gtk.HBox ();
			this.hbox14.Name = "hbox14";
			this.btnSkipFirstStop = new Gtk.CheckButton ();
			this.btnSkipFirstStop.CanFocus = true;
			this.btnSkipFirstStop.Name = "btnSkipFirstStop";
			this.btnSkipFirstStop.Label = "";
			this.btnSkipFirstStop.DrawIndicator = true;
			PackChild (this.hbox14, this.btnSkipFirstStop, 0, true);
			this.lblSkipFirstTrip = new Gtk.Label ();
			this.lblSkipFirstTrip.Name = "lblSkipFirstTrip";
			this.lblSkipFirstTrip.LabelProp = Mono.Unix.Catalog.GetString ("label1");
			PackChild (this.hbox14, this.lblSkipFirstTrip, 1, false);
			PackChild (this.vbox7, this.hbox14, 0, false);
			this.btnChangePassPhrase = new Gtk.Button ();
			this.btnChangePassPhrase.CanFocus = true;
			this.btnChangePassPhrase.Name = "btnChangePassPhrase";
			this.btnChangePassPhrase.UseUnderline = true;
			this.btnChangePassPhrase.Relief = Gtk.ReliefStyle.None;
			this.btnChangePassPhrase.Label = Mono.Unix.Catalog.GetString ("Link");
			PackChild (this.vbox7, this.btnChangePassPhrase, 1, false);
			PackChild (this.hbox12, this.vbox7, 1, false);
			PackChild (this.hbox8, this.hbox12, 1, true);
			PackChild (this.vbox2, this.hbox8, 1, false);

			//	Trip list
			this.ScrolledTrips = new Gtk.ScrolledWindow ();
			this.ScrolledTrips.CanFocus = true;
			this.ScrolledTrips.Name = "ScrolledTrips";
			this.ScrolledTrips.ShadowType = Gtk.ShadowType.In;
			Gtk.Viewport tripsViewPort = new Gtk.Viewport ();
			tripsViewPort.ShadowType = Gtk.ShadowType.None;
			this.eventTrips = new Gtk.EventBox ();
			this.eventTrips.Name = "eventTrips";
			this.RouteTable = new Gtk.Table (1, 1, true);
			this.RouteTable.Name = "RouteTable";
			this.eventTrips.Add (this.RouteTable);
			tripsViewPort.Add (this.eventTrips);
			this.ScrolledTrips.Add (tripsViewPort);
			// The list is packed last and set to stretch, so it takes the space left below the
			// footer and the header row.
			PackChild (this.vbox2, this.ScrolledTrips, 2, true);

			this.Add (this.vbox2);
			// Every widget in the tree is shown, but the panel itself is then hidden, so a caller
			// has to show it.
			if (this.Child != null) {
				this.Child.ShowAll ();
			}
			this.Hide ();

			// Handlers are attached after all widgets exist. Toggled is attached here, so
			// LoadRouteTable setting Active goes through the save handler.
			this.btnSkipFirstStop.Toggled += new System.EventHandler (this.OnBtnSkipFirstStopToggled);
			this.btnChangePassPhrase.Clicked += new System.EventHandler (this.OnBtnChangePassPhraseClicked);
			this.btnChangePassPhrase.Entered += new System.EventHandler (this.OnBtnChangePassPhraseEntered);
			this.btnChangePassPhrase.Left += new System.EventHandler (this.OnBtnChangePassPhraseLeft);
			this.btnChangePassPhrase.Pressed += new System.EventHandler (this.OnBtnChangePassPhrasePressed);
			this.btnChangePassPhrase.Released += new System.EventHandler (this.OnBtnChangePassPhraseReleased);
		}
	}
}
