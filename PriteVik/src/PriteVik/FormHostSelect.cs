/*
 * Shows a modal list of servers read from a text file and, once one is confirmed, sets the
 * service, map and support addresses the rest of the program uses. The constructor builds the
 * widgets and parses the file into Server entries, kept in m_Servers in the same order as the rows
 * of the list. While reading, it already writes Program's support addresses for each recognised
 * service. Choosing a row enables OK and records its index; OK or a row activation runs GetHost,
 * which applies that one entry. Destroying the dialog without OK ends the process.
 */
using System;
using System.IO;
using System.Collections;
using Gtk;
using DockLib;

namespace PriteVik
{
	public class FormHostSelect : Gtk.Dialog
	{
		
		/// <summary>
		/// Set only by GetHost, so it stays null until OK is clicked.
		/// </summary>
		public string m_ServerName;
		/// <summary>
		/// Set by GetHost from the chosen entry. The map and CSP fields below are set only for
		/// recognised addresses and otherwise keep what they held, which is null before the first
		/// GetHost.
		/// </summary>
		private string m_DevelopmentService;
		private string m_DevelopmentMapService;
		private string m_DevelopmentCSPService;
		/// <summary>
		/// Increased once per loop pass, that is once per blank line or once per name-and-address
		/// pair.
		/// </summary>
		private int m_ctr;
		/// <summary>
		/// Row index of the current selection, set by OnCursorChanged. It indexes m_Servers
		/// directly because rows and entries are appended in step. It stays 0 until a row is
		/// chosen.
		/// </summary>
		private int m_SelectedIndex;
		
		private global::Gtk.ScrolledWindow GtkScrolledWindow;
		private global::Gtk.TreeView Servers_LB;
		private global::Gtk.Button buttonCancel;
		private global::Gtk.Button buttonOk;
		
		
		public string DevelopmentService
		{
			get { return m_DevelopmentService; }
		}
		
		public string DevelopmentMapService
		{
			get { return m_DevelopmentMapService; }
		}

        public string DevelopmentCSPService
        {
            get { return m_DevelopmentCSPService; }
        }
		
		/// <summary>
		/// One entry per pair of lines in the file. Because it is a value type, reading it back
		/// from m_Servers unboxes a copy.
		/// </summary>
		private struct Server
		{
			public string Name;
			public string SupportURL;
			public string DevelopmentService;
		}		
		
		/// <summary>
		/// Tells HandleFormDestroyed whether the dialog closed through OK.
		/// </summary>
		private bool OKButtonPressed = false;
		
		/// <summary>
		/// Boxed Server values, in file order.
		/// </summary>
		private System.Collections.ArrayList m_Servers = new System.Collections.ArrayList();
		
		public FormHostSelect(string path) : base()
		{
			m_ctr = 0;
			// Build must run first, because it creates Servers_LB and buttonOk, which the
			// following lines configure.
			Build();
			// Create columns models.
			Gtk.TreeViewColumn Service_column = new Gtk.TreeViewColumn();
			Service_column.Title ="Servers";
			Servers_LB.AppendColumn(Service_column);
			
			// One string column; each row shows a name and its service address.
			Gtk.ListStore serviceStore = new Gtk.ListStore (typeof (string));
			
			Gtk.CellRendererText Col1Cell = new Gtk.CellRendererText ();
			Service_column.PackStart (Col1Cell, true);
			// Binds the renderer's text to column 0 of the store.
			Service_column.AddAttribute (Col1Cell, "text", 0);

			TextReader tr = new StreamReader(path);
			string strReadLine = null;
			
			// OK stays disabled until OnCursorChanged sees a selection, so the button cannot reach
			// GetHost before a row is chosen.
			buttonOk.Sensitive = false;
			
			// Registered before the file is read.
			this.Destroyed += new EventHandler (HandleFormDestroyed);
			//continue until nothing more to read
			while ((strReadLine = tr.ReadLine()) != null)
			{
				Server myServer = new Server();
				// Blank lines are skipped, so they may separate entries. A non-blank line is taken
				// as a name and the next line as its address line. For example, the lines "Alpha",
				// "svcA,x", "", "Beta", "svcB" give two entries: Alpha with svcA and Beta with
				// svcB.
				if (!String.IsNullOrEmpty(strReadLine)) {
					myServer.Name = strReadLine;
					
					strReadLine = tr.ReadLine();
					// Only the text before the first comma is kept; a line with no comma is kept
					// whole.
					string[] URL = strReadLine.Split(',');
					myServer.DevelopmentService=URL[0];
					// The default support address is whatever Program.SupportURL holds now, which
					// an earlier matching line of this same file may already have replaced.
					myServer.SupportURL = Program.SupportURL;
										
					// Addresses are lowercased and compared with lowercase literals, so case in
					// the file does not matter. Each recognised address replaces the entry's
					// support address and copies it into Program's support, privacy and POI
					// addresses.
					if (myServer.DevelopmentService.ToLower() == "http://docktest.example/calvoraservice/eventprocessingservice.svc")
					{
						myServer.SupportURL = "http://supporttest.example";
						
						// Program addresses are written while the file is read, so after the loop
						// they hold the values of the last matching line. GetHost overwrites all
						// of them.
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					else if (myServer.DevelopmentService.ToLower() == "http://devhost.example:89/calvoraservice/eventprocessingservice.svc")
					{
						myServer.SupportURL = "http://devhost.example:88/";
						
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					
					else if (myServer.DevelopmentService.ToLower() == "http://beta.example/calvoraservice/eventprocessingservice.svc")
					{
						// This branch keeps the entry's default support address and copies that
						// into Program.
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					
					else if (myServer.DevelopmentService.ToLower() == "http://docktest.example/calvoraservicebeta/eventprocessingservice.svc")
					{
						myServer.SupportURL = "http://supporttest.example";
						
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					
					else if (myServer.DevelopmentService.ToLower() == "http://dockstaging.example/calvoraservice/eventprocessingservice.svc")
					{
						myServer.SupportURL = "http://support.example";
						
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					else if (myServer.DevelopmentService.ToLower() == "http://dockservice.example/calvoraservice/eventprocessingservice.svc")
					{
						myServer.SupportURL = "http://support.example";
						
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					else if (myServer.DevelopmentService.ToLower().StartsWith("http://localhost"))
					{
						myServer.SupportURL = "http://localhost:63123";
						
						Program.SupportURL = myServer.SupportURL;
						Program.DrariNoSupportURL = myServer.SupportURL;
						Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
						Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
						Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
					}
					// The entry and its row are appended together, which keeps each m_Servers
					// index equal to that row's position in the list.
					m_Servers.Add((object)myServer);
					// For example, name "Alpha" with address "svcA" shows as "Alpha\t(svcA)".
					serviceStore.AppendValues (myServer.Name + "\t("+ myServer.DevelopmentService + ")");
				}
				m_ctr++;
			}
			
			// The cursor handler is hooked only after the model is set.
			Servers_LB.Model = serviceStore;
			this.Servers_LB.CursorChanged += new System.EventHandler(this.OnCursorChanged);
			tr.Close();
		}

		/// <summary>
		/// Runs when the dialog is destroyed. If OK was not clicked first, icon cleanup runs and
		/// the whole process exits with code 0, so a destroy without OK ends the program instead of
		/// continuing with no server.
		/// </summary>
		private void HandleFormDestroyed (object sender, EventArgs e)
		{
			if (!OKButtonPressed) {
				MainClass.CleanUpIcons();
				System.Environment.Exit(0);
			}
		}
		
		protected void OnButtonOkClicked (object sender, System.EventArgs e)
		{
			// The flag is set before GetHost, so a later destroy does not exit.
			OKButtonPressed = true;
			GetHost();
		}
		
		/// <summary>
		/// Applies the selected entry. It copies the entry's name and service address. For a
		/// recognised address it also sets the map field, for some the CSP field and lifetime-maps
		/// address, and Program's map download address. It then clears the current device's map
		/// data version and asks it to fetch that again for Program.LaunchAppType. Finally it
		/// rebuilds Program's support, privacy and POI addresses from the entry's support address.
		/// </summary>
		private void GetHost()
		{
			// Unboxes a copy; m_SelectedIndex must be within the list.
			Server myServer = (Server)m_Servers[m_SelectedIndex];
			m_ServerName = myServer.Name;
			m_DevelopmentService = myServer.DevelopmentService;
			
			if (myServer.DevelopmentService.ToLower() == "http://docktest.example/calvoraservice/eventprocessingservice.svc")
			{
				m_DevelopmentMapService = "http://docktest.example/CalvoRaMapService/MapDataService.svc";
                m_DevelopmentCSPService = "http://connecttest.example/CalvoRaConnectService/CSPService.svc";
                Program.LifetimeMapsURL = "http://storedev.example/ltm-virtual.html"; 
                Program.MapDownloadURL = "http://repotest.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
				// The ?. skips both device lines when no device is current.
				Program.CurrentDevice?.MapDataVersion = "";
				
				Program.CurrentDevice?.GetMapDataVersion(Program.LaunchAppType);
                
			}
			else if (myServer.DevelopmentService.ToLower() == "http://devhost.example:89/calvoraservice/eventprocessingservice.svc")
			{
				m_DevelopmentMapService = "http://devhost.example:89/CalvoRaMapService/MapDataService.svc";
                m_DevelopmentCSPService = "http://devhost.example:89/CalvoRaConnectService/CSPService.svc";
                Program.LifetimeMapsURL = "http://storedev.example/ltm-virtual.html"; 
                Program.MapDownloadURL = "http://repotest.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
				Program.CurrentDevice?.MapDataVersion = "";
				Program.CurrentDevice?.GetMapDataVersion(Program.LaunchAppType);
			}
			
			else if (myServer.DevelopmentService.ToLower() == "http://beta.example/calvoraservice/eventprocessingservice.svc")
			{
				// This branch leaves m_DevelopmentCSPService and LifetimeMapsURL as they were.
				m_DevelopmentMapService = "http://beta.example/CalvoRaMapService/MapDataService.svc";
				Program.MapDownloadURL = "http://repotest.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
				Program.CurrentDevice?.MapDataVersion = "";
				Program.CurrentDevice?.GetMapDataVersion(Program.LaunchAppType);
			}
			
			else if (myServer.DevelopmentService.ToLower() == "http://docktest.example/calvoraservicebeta/eventprocessingservice.svc")
			{
				m_DevelopmentMapService = "http://docktest.example/CalvoRaMapServiceBeta/MapDataService.svc";
                m_DevelopmentCSPService = "http://connecttest.example/CalvoRaConnectService/CSPService.svc";
                Program.LifetimeMapsURL = "http://storedev.example/ltm-virtual.html"; 
                Program.MapDownloadURL = "http://repotest.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
				Program.CurrentDevice?.MapDataVersion = "";
				Program.CurrentDevice?.GetMapDataVersion(Program.LaunchAppType);
			}
			else if (myServer.DevelopmentService.ToLower() == "http://dockstaging.example/calvoraservice/eventprocessingservice.svc")
			{
				
				m_DevelopmentMapService = "http://dockstaging.example/CalvoRaMapService/MapDataService.svc";
                Program.MapDownloadURL = "http://repo2.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
				Program.CurrentDevice?.MapDataVersion = "";
				Program.CurrentDevice?.GetMapDataVersion(Program.LaunchAppType);
			}
			else if (myServer.DevelopmentService.StartsWith("http://localhost"))
			{
				Program.MapDownloadURL = "http://repotest.example/MapDataDownload/GlobalServerMapDownloadInfo.xml";
			}
			
			// With support address "S", PrivacyURL becomes "S/privacy/dock" and both POI addresses
			// become "S/dock/POIFactory".
			Program.SupportURL = myServer.SupportURL;
			Program.DrariNoSupportURL = myServer.SupportURL;
			Program.PrivacyURL = myServer.SupportURL + "/privacy/dock";
			Program.POIURL = myServer.SupportURL + "/dock/POIFactory";
			Program.POIErrorURL = myServer.SupportURL + "/dock/POIFactory";
		}

		/// <summary>
		/// Activating a row by double-click or Enter clicks OK in code, so it follows the same path
		/// as the button.
		/// </summary>
		protected void OnServersLBRowActivated (object o, Gtk.RowActivatedArgs args)
		{
       		buttonOk.Click();
		}
		
		/// <summary>
		/// Enables OK and records which row is selected.
		/// </summary>
		protected void OnCursorChanged (object sender, EventArgs e)
		{
			this.buttonOk.Sensitive = true;
			
			TreeSelection selectedrow = (sender as TreeView).Selection;
            TreePath[] paths = selectedrow.GetSelectedRows();
            // In a flat ListStore a row path prints as its single index; the third row gives "2",
            // which converts to 2.
            m_SelectedIndex = Convert.ToInt32(paths[0].ToString());
		}
		
		/// <summary>
		/// Creates a scrolled list in the content area, plus Cancel and OK buttons in the action
		/// area that answer with ResponseType.Cancel and ResponseType.Ok. It shows the dialog, then
		/// hooks row activation and the OK click.
		/// </summary>
		protected virtual void Build ()
		{
			global::Stetic.Gui.Initialize (this);
			// Widget PriteVik.FormHostSelect
			this.Name = "PriteVik.FormHostSelect";
			this.Title = global::Mono.Unix.Catalog.GetString ("TND Dock Server Selector");
			this.WindowPosition = global::Gtk.WindowPosition.CenterOnParent;
			// Modal, so other windows of the program take no input while it is open.
			this.Modal = true;
			// Internal child PriteVik.FormHostSelect.VBox
			global::Gtk.VBox w1 = this.VBox;
			w1.Name = "dialog1_VBox";
			w1.BorderWidth = ((uint)(2));
			// Container child dialog1_VBox.Gtk.Box+BoxChild
			this.GtkScrolledWindow = new global::Gtk.ScrolledWindow ();
			this.GtkScrolledWindow.Name = "GtkScrolledWindow";
			this.GtkScrolledWindow.ShadowType = global::Gtk.ShadowType.In;
			// Container child GtkScrolledWindow.Gtk.Container+ContainerChild
			this.Servers_LB = new global::Gtk.TreeView ();
			this.Servers_LB.CanFocus = true;
			this.Servers_LB.Name = "Servers_LB";
			this.GtkScrolledWindow.Add (this.Servers_LB);
			w1.Add (this.GtkScrolledWindow);
			global::Gtk.Box.BoxChild w2 = ((global::Gtk.Box.BoxChild)(w1 [this.GtkScrolledWindow]));
			w2.Position = 0;
			// Internal child PriteVik.FormHostSelect.ActionArea
			global::Gtk.HButtonBox w3 = this.ActionArea;
			w3.Name = "dialog1_ActionArea";
			w3.Spacing = 10;
			w3.BorderWidth = ((uint)(5));
			w3.LayoutStyle = global::Gtk.ButtonBoxStyle.End;
			// Container child dialog1_ActionArea.Gtk.ButtonBox+ButtonBoxChild
			this.buttonCancel = new global::Gtk.Button ();
			this.buttonCancel.CanDefault = true;
			this.buttonCancel.CanFocus = true;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseStock = true;
			this.buttonCancel.UseUnderline = true;
			this.buttonCancel.Label = "gtk-cancel";
			this.AddActionWidget (this.buttonCancel, global::Gtk.ResponseType.Cancel);
			global::Gtk.ButtonBox.ButtonBoxChild w4 = ((global::Gtk.ButtonBox.ButtonBoxChild)(w3 [this.buttonCancel]));
			w4.Expand = false;
			w4.Fill = false;
			// Container child dialog1_ActionArea.Gtk.ButtonBox+ButtonBoxChild
			this.buttonOk = new global::Gtk.Button ();
			this.buttonOk.CanDefault = true;
			this.buttonOk.CanFocus = true;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseStock = true;
			this.buttonOk.UseUnderline = true;
			this.buttonOk.Label = "gtk-ok";
			this.AddActionWidget (this.buttonOk, global::Gtk.ResponseType.Ok);
			global::Gtk.ButtonBox.ButtonBoxChild w5 = ((global::Gtk.ButtonBox.ButtonBoxChild)(w3 [this.buttonOk]));
			w5.Position = 1;
			w5.Expand = false;
			w5.Fill = false;
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			this.DefaultWidth = 400;
			this.DefaultHeight = 300;
			// The dialog is shown here, before the constructor fills the list.
			this.Show ();
			this.Servers_LB.RowActivated += new global::Gtk.RowActivatedHandler (this.OnServersLBRowActivated);
			this.buttonOk.Clicked += new global::System.EventHandler (this.OnButtonOkClicked);
		}
    }
}
