using System;
using System.Diagnostics;
using Gtk;
using Gdk;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;

using System.Security;
using System.Security.Cryptography;

using System.Windows.Forms;
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;

using Button = Gtk.Button;
using Label = Gtk.Label;
using ComboBox = Gtk.ComboBox;
using Image = Gtk.Image;

namespace PriteVik
{
	#region Documentation
	/// <summary>
	/// Class definition for FormDrariNoNew1
	/// </summary>
	#endregion
	public class FormDrariNoNew1 : Gtk.Window
	{
		#region Private Variables
		
		/// <summary>
		/// The TRWidget most recently made by CustomBuild1; each new entry overwrites this
		/// reference, while vboxRuntime keeps every entry widget.
		/// </summary>
		private TRWidget trwidget1;
        /// <summary>
        /// Holds one TRWidget per entry, in the same order as the rows of m_Table.
        /// CountWidgetInVboxRuntime, UpdateComments and the send and delete branches of
        /// OnBtnClicked all walk its direct children, so anything else added here must not be a
        /// TRWidget. Only Initialize creates it, so CustomBuild1 and UpdateComments need Initialize
        /// to have run first.
        /// </summary>
        private VBox vboxRuntime ;
        private HBox hboxRuntime;
        private EventBox eventboxTRWidget ;
        private EventBox eventbox1;
		private VBox vbox1;
		/// <summary>
		/// Footer bar across the top of the window; Initialize removes its renew button and
		/// reorders its home button handlers so entries are saved before going home.
		/// </summary>
		private Footer footer2;
		private HBox hbox8;
		private VBox vbox6;
		private VBox vbox17;
		private VBox vbox9;
		private Label lblReplyAddress;
		/// <summary>
		/// Reply address typed by the user; it is copied into Program.UserEmail when a comment is
		/// added or entries are saved, and must pass CheckEmail before Send goes on.
		/// </summary>
		private Entry entryEmail;
		/// <summary>
		/// Middle column holding the feedback label and the scrolled list of entries; VBOXMain
		/// hands it out.
		/// </summary>
		private VBox vboxTRWidgetMain;
		private VBox vbox7;
		private Label lblFeedback;
		private ScrolledWindow scrolledwindow1;
		private VBox vboxInsideScrollWindow;
		private VBox vbox12;
		private VBox vbox13;
		private VBox vbox10;
		private Alignment alignment12;
		private Button btnSupport;
		private Label lblSupport;
		private Alignment alignment13;
		private Button btnRoutingSuggestion;
		private Label lblRoutingSuggestion;
		private Button btnAddComment;
		private Label lblAddComment;
		private Button btnSend;
		private Label lblSend;
		private VBox vbox14;
		/// <summary>
		/// Status line for step 0 (sending started); statuscontrol2 below is the status line for
		/// step 1. DisplayStepStatusLabelMessage picks between them by step number.
		/// </summary>
		private StatusControl statuscontrol1;
		private StatusControl statuscontrol2;
        /// <summary>
        /// Files in the cache upload folder listed by the constructor. Every CreateMergedDatabase
        /// call merges from this same list and deletes each file it copied fully, so later merges
        /// skip those entries. It stays null when no device is current.
        /// </summary>
        private FileInfo[] m_Files = null;
        /// <summary>
        /// Rows of the merged database, with ID as primary key once a row has been read. Row i
        /// belongs to the i-th TRWidget in vboxRuntime; UpdateComments keeps that pairing and
        /// SaveDB writes its pending row states back to m_MergedDBFileName.
        /// </summary>
        private System.Data.DataTable m_Table = null;
        /// <summary>
        /// Device taken from Program.CurrentDevice at construction; its cache folder holds all the
        /// files merged and saved here.
        /// </summary>
        private RMDevice m_Device = null;
        /// <summary>
        /// Set by ProcessDone right after UpdateComments, so FormClosing, which runs when the
        /// window is destroyed, does not save a second time after a send.
        /// </summary>
        private bool m_ProcessDone = false;
        /// <summary>
        /// Name of the database stage being run, set before each step that can fail so the error
        /// logged by Initialize tells where loading stopped.
        /// </summary>
        private string m_Step = "";
        /// <summary>
        /// Path of the merged database the table was loaded from; SaveDB writes into it and
        /// ProcessDone deletes it when no rows are left or renames it with a Ready_ prefix.
        /// </summary>
        private string m_MergedDBFileName = "";

        /// <summary>
        /// Button images are static, so every instance of this window shares them. They load from
        /// embedded resources when the type is first used; a resource that fails to load there
        /// surfaces as a TypeInitializationException. ResetControls later replaces most of them
        /// with fresh copies and shrinks them on small screens.
        /// </summary>
        private static Image send_image_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_active.png")));
        private static Image send_image_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_rollover.png")));
        private static Image send_image_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_down.png")));
        private static Image comment_image_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_active.png")));
        private static Image comment_image_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_rollover.png")));
        private static Image comment_image_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_down.png")));
        private static Image support_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_active.png")));
        private static Image support_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_rollover.png")));
        private static Image support_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_down.png")));
		
		
		/// <summary>
		/// Images for the routing suggestion button in its normal, hover and pressed looks; the
		/// Entered, Left, Pressed and Released handlers swap between them.
		/// </summary>
		private static Image suggestion_image_active = new Image (Gdk.Pixbuf.LoadFromResource (GetImageResourcePath ("btn_routing_active.png")));
        private static Image suggestion_image_rollover = new Image (Gdk.Pixbuf.LoadFromResource (GetImageResourcePath ("btn_routing_rollover.png")));
        private static Image suggestion_image_down = new Image (Gdk.Pixbuf.LoadFromResource (GetImageResourcePath ("btn_routing_down.png")));
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Only gathers files: it pulls the device's database into the cache folder and lists the
		/// files to merge. The widget tree, the merge and the entries all come from Initialize,
		/// which has to be called afterwards.
		/// </summary>
		public FormDrariNoNew1 ()
		: base (Gtk.WindowType.Toplevel)
		{
            m_Device = Program.CurrentDevice;
            // CustomBuild1 reads Program.DrariNoCategories.Records to match and select each
            // entry's category, so the list is fetched now when none is loaded yet.
            if (Program.DrariNoCategories == null)
            {
                //call download here anyway the download from settings page will not happen till the
                //the user juge the need of the Download
                DownLoader.DownloadDrariNoCategories();
            }
			
            // With no current device nothing is copied and m_Files stays null, so a later merge
            // has no source files.
            if (m_Device != null)
            {
                // The cache folder must exist before the device file is copied into it.
                if (!Directory.Exists(m_Device.CacheUploadPath)) Directory.CreateDirectory(m_Device.CacheUploadPath);
                // Copying first lets the freshly copied file show up in the listing below, so it
                // is merged with the files left from earlier sessions.
                GetDrariNoDBFromConnectedDevice();

                // Reads Program.CurrentDevice, the same object stored in m_Device a few lines
                // above.
                DirectoryInfo di = new DirectoryInfo(Program.CurrentDevice.CacheUploadPath);
                // Only files ending in "_" plus the configured DrariNo name are merged.
                m_Files = di.GetFiles("*_" + PriteVik.Properties.Settings.Default.DrariNo);
            }
         }
		
		#endregion
		
		#region Public methods
        /// <summary>
        /// Runs a complete merge, counts the rows of the new merged database and discards the table
        /// again. Because the merge deletes each source file it copied fully, the entries then live
        /// only in the new merged file named by m_MergedDBFileName. Returns 0 for an empty table
        /// and for any failure alike.
        /// </summary>
        public int GetDrariNoRows()
        {
            try
            {
                // Every call makes a new merged file from whatever source files still exist.
                m_MergedDBFileName = this.CreateMergedDatabase();

                if (m_MergedDBFileName.Length > 0)
                {
                    m_Step = @"Get Data From Merged Database";
                    System.Collections.ArrayList colNames = this.GetColumnNames(m_MergedDBFileName, "drarino");
                    string retrievalQuery = this.CreateRetrievalQuery(colNames, "drarino");
                    m_Table = this.GetDataTable(m_MergedDBFileName, retrievalQuery);
                }

                if (m_Table != null)
                {
                    // The count is kept before the table is cleared; m_Table is left null
                    // afterwards, so code that reads it must reload it first.
                    int rows = m_Table.Rows.Count;
                    m_Table.Clear();
                    m_Table = null;
                    return rows;
                }
                else
                    return 0;

            }
            catch (Exception)
            {
                // Any exception, from file access or SQLite, is swallowed and reads as zero rows.
                return 0;
            }
        }
		
		/// <summary>
		/// Gives callers the middle column built by Initialize or Build; it is null until one of
		/// them has run.
		/// </summary>
		public Gtk.VBox VBOXMain
		{
			get
			{
				return vboxTRWidgetMain;
			}
		}

        // Path to image resource from an image name
        private static String GetImageResourcePath(String imageName)
        {
            // Builds the embedded resource name for a button image; for example
            // "btn_support_active.png" gives "PriteVik.Images.TND.btn_support_active.png".
            return "PriteVik.Images.TND." + imageName;
        }
		/// <summary>
		/// OnBtnClicked picks its branch from the sender's Name, here "btnAddComment".
		/// </summary>
		protected void OnBtnAddCommentClicked(object sender, System.EventArgs e)
		{
            // Each of these handlers forces the button back to the Normal state, so the swapped
            // images alone mark hover and press.
            btnAddComment.State = StateType.Normal;
            OnBtnClicked(sender, e);
		}
		
		/// <summary>
		/// Hover start: hand cursor and rollover image.
		/// </summary>
		protected void OnBtnAddCommentEntered(object sender, System.EventArgs e)
		{
            btnAddComment.State = StateType.Normal;
            // The cursor is set on the whole window's GdkWindow, not on the button, so the Left
            // handler has to put the arrow back.
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
            btnAddComment.Image = comment_image_rollover;
		}

        /// <summary>
        /// Hover end: arrow cursor and the normal image again.
        /// </summary>
        protected void OnBtnAddCommentLeft(object sender, System.EventArgs e)
        {
            btnAddComment.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnAddComment.Image = comment_image_active;
        }
		
		/// <summary>
		/// While the mouse button is held, the pressed image shows.
		/// </summary>
		protected void OnBtnAddCommentPressed(object sender, System.EventArgs e)
		{
            btnAddComment.State = StateType.Normal;
            btnAddComment.Image = comment_image_down;
		}
		
		/// <summary>
		/// On release the normal image returns, even while the pointer is still over the button.
		/// </summary>
		protected void OnBtnAddCommentReleased(object sender, System.EventArgs e)
		{
            btnAddComment.State = StateType.Normal;
			btnAddComment.Image = comment_image_active;
		}	
		
		/// <summary>
		/// Routes the Send click into OnBtnClicked's "btnSend" branch, which validates and then
		/// saves.
		/// </summary>
		protected void OnBtnSendClicked(object sender, System.EventArgs e)
		{
            btnSend.State = StateType.Normal;
            OnBtnClicked(sender, e);
		}
		
		/// <summary>
		/// Same hover handling as the add-comment button, with the send images.
		/// </summary>
		protected void OnBtnSendEntered(object sender, System.EventArgs e)
		{	
            btnSend.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
            btnSend.Image = send_image_rollover;
		}
        /// <summary>
        /// Restores the arrow cursor set back from the hand shown on hover.
        /// </summary>
        protected void OnBtnSendLeft(object sender, System.EventArgs e)
        {
            btnSend.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnSend.Image = send_image_active;
        }
		
		/// <summary>
		/// Pressed image while held.
		/// </summary>
		protected void OnBtnSendPressed(object sender, System.EventArgs e)
		{
            btnSend.State = StateType.Normal;
            btnSend.Image = send_image_down;
		}
		
		/// <summary>
		/// Back to the normal send image on release.
		/// </summary>
		protected void OnBtnSendReleased(object sender, System.EventArgs e)
		{
            btnSend.State = StateType.Normal;
            btnSend.Image = send_image_active;
		}
		
		/// <summary>
		/// Routes into OnBtnClicked's "btnSupport" branch, which opens the support page.
		/// </summary>
		protected void OnBtnSupportClicked(object sender, System.EventArgs e)
		{
            btnSupport.State = StateType.Normal;
            OnBtnClicked(sender, e);
		}
		
		/// <summary>
		/// Hover start for the support button.
		/// </summary>
		protected void OnBtnSupportEntered(object sender, System.EventArgs e)
		{
            btnSupport.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
            btnSupport.Image = support_rollover;
		}
        /// <summary>
        /// Hover end for the support button.
        /// </summary>
        protected void OnBtnSupportLeft(object sender, System.EventArgs e)
        {
            btnSupport.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnSupport.Image = support_active;
        }
		
		/// <summary>
		/// Pressed image while held.
		/// </summary>
		protected void OnBtnSupportPressed(object sender, System.EventArgs e)
		{
            btnSupport.State = StateType.Normal;
            btnSupport.Image = support_down;
		}
		
		/// <summary>
		/// Normal support image on release.
		/// </summary>
		protected void OnBtnSupportReleased(object sender, System.EventArgs e)
		{
            btnSupport.State = StateType.Normal;
            btnSupport.Image = support_active;
		}
		
        /// <summary>
        /// Fills vboxRuntime with entry widgets. With addComment false it makes one TRWidget per
        /// row of m_Table filled from that row, or, for an empty table, one blank entry through the
        /// add-comment path, and then shows the window. With addComment true it appends a single
        /// blank TRWidget dated now. Both paths end by naming each new delete button after the
        /// entry's stored ID and hooking it to OnBtnClicked.
        /// </summary>
        public void CustomBuild1(bool addComment)
        {
                 
            // The reply address is filled from Program.UserEmail on every call, overwriting what
            // the entry holds.
            entryEmail.Text = Program.UserEmail;
            if (!addComment)
            {
            	// A null or empty table falls to the else branch, which adds one blank entry
            	// instead.
            	if (m_Table != null && m_Table.Rows.Count > 0)
            	{
            		for (int i = 0; i < m_Table.Rows.Count; i++)
            		{
            			// TRWidget.Initialize builds the child widgets that the walk below looks
            			// for by name.
            			trwidget1 = new TRWidget();
            			eventboxTRWidget = new EventBox();
            			trwidget1.Initialize();
            			
            			// The walk follows a fixed nesting: TRWidget, VBox, HBox, VBox, HBox, then
            			// the field widgets, which are matched by Name. A field placed at any
            			// other depth in TRWidget is never filled.
            			foreach (Widget wvbox in trwidget1)
	                    {
	                        if (wvbox is VBox)
	                        {
	                            foreach (Widget whbox in (VBox)wvbox)
	                            {
	                                if (whbox is HBox)
	                                {
	                                    foreach (Widget whbox1 in (HBox)whbox)
	                                    {
	                                        if (whbox1 is VBox)
	                                        {
	                                            foreach (Widget wv in (VBox)whbox1)
	                                            {
	                                                if (wv is HBox)
	                                                {
	                                                    foreach (Widget wh in (HBox)wv)
	                                                    {
	                                                        if (wh is ComboBox)
	                                                        {
	                                                            // Tracks, per combo, whether the loop below appended
	                                                            // the localized name of the "other" category, which
	                                                            // changes how many indexes the selection loop tries.
	                                                            bool otherCategoryAppended=false;
	                                                            // The row's ID goes into the tooltip of the category
	                                                            // combo and of the location entry.
	                                                            if (((Widget)wh).Name == "cmbTitle")
	                                                            {
	                                                                ((Widget)wh).TooltipText = m_Table.Rows[i]["ID"].ToString();
                                                                    // Load sql lite drarino category value to compare with the title from database.
                                                                    string settingTitle = "";
                                                                    string dbTitle = m_Table.Rows[i]["Title"].ToString();
                                                                    bool isMatch = false;
                                                                    // The stored title is compared, ignoring case, with
                                                                    // each category's English, French and Spanish names,
                                                                    // and the first record that matches wins. A title
                                                                    // stored in any of the three languages maps to the
                                                                    // same record, and settingTitle becomes that
                                                                    // record's name in the application's language.
                                                                    for (int j = 0; j < Program.DrariNoCategories.Records.Count; j++)
                                                                    {
                                                                        // Only the English name is null-checked before
                                                                        // ToLower; the French and Spanish names are used
                                                                        // directly.
                                                                        if ((Program.DrariNoCategories.Records[j].English != null && m_Table.Rows[i]["Title"].ToString().ToLower().Equals(Program.DrariNoCategories.Records[j].English.ToLower()))
                                                                            || m_Table.Rows[i]["Title"].ToString().ToLower().Equals(Program.DrariNoCategories.Records[j].French.ToLower())
                                                                            || m_Table.Rows[i]["Title"].ToString().ToLower().Equals(Program.DrariNoCategories.Records[j].Spanish.ToLower()))
                                                                        {
                                                                            // Because the DB setting always returns English value only as a bug.  Therefore, we need to convert the DB default value to the language of the application.
                                                                            if (Languages.GetLanguage() == 2) settingTitle = Program.DrariNoCategories.Records[j].French;
                                                                            else if (Languages.GetLanguage() == 3) settingTitle = Program.DrariNoCategories.Records[j].Spanish;
                                                                            else settingTitle = Program.DrariNoCategories.Records[j].English;
                                                                            // Language 2 shows the French name, 3 the Spanish,
                                                                            // anything else English. The "other" category is
                                                                            // appended to this combo, and otherCategoryAppended records
                                                                            // that so the selection loop below allows for the
                                                                            // extra entry.
                                                                            if (Program.DrariNoCategories.Records[j].English != null && Program.DrariNoCategories.Records[j].English.ToLower().Equals("other"))
                                                                            {
                                                                            	// The flag is set only when the matched record is
                                                                            	// the "other" category.
                                                                            	otherCategoryAppended = true;
                                                                                ((ComboBox)wh).AppendText(settingTitle);
                                                                            }
                                                                            // isMatch lets the fallback below run only when no
                                                                            // known category matched.
                                                                            isMatch = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                    // An unknown title is passed to
                                                                    // DownloadNewDrariNoCategory, and the ID it returns
                                                                    // is looked up in the category list. If no record
                                                                    // has that ID, settingTitle stays empty and no index
                                                                    // of the loop below can match it.
                                                                    if (!isMatch)
                                                                    {
                                                                        int id = DownLoader.DownloadNewDrariNoCategory(m_Table.Rows[i]["Title"].ToString());
                                                                        for (int j = 0; j < Program.DrariNoCategories.Records.Count; j++)
                                                                        {
                                                                            if (id == Program.DrariNoCategories.Records[j].ID)
                                                                            {
                                                                                // Because the DB setting always returns English value only as a bug.  Therefore, we need to convert the DB default value to the language of the application.
                                                                                if (Languages.GetLanguage() == 2) settingTitle = Program.DrariNoCategories.Records[j].French;
                                                                                else if (Languages.GetLanguage() == 3) settingTitle = Program.DrariNoCategories.Records[j].Spanish;
                                                                                else settingTitle = Program.DrariNoCategories.Records[j].English;
                                                                                // Same handling as in the first loop: the "other"
                                                                                // category is appended to this combo in the
                                                                                // application's language.
                                                                                if (Program.DrariNoCategories.Records[j].English != null && Program.DrariNoCategories.Records[j].English.ToLower().Equals("other"))
                                                                                {
                                                                                ((ComboBox)wh).AppendText(settingTitle);
                                                                                	otherCategoryAppended = true;
                                                                            	}
                                                                                break;
                                                                            }
                                                                        }
                                                                    }

                                                                    // Sets how many indexes the loop tries: the record
                                                                    // count when "other" was appended, one fewer when
                                                                    // not. With 6 records and nothing appended the loop
                                                                    // tries indexes 0 to 4.
                                                                    int num = Program.DrariNoCategories.Records.Count;
                                                                    if (!otherCategoryAppended)
                                                                    	num--;
                                                                    // Selects each index in turn and stops at the first
                                                                    // whose text equals settingTitle. If the stored
                                                                    // title is the text at index 2, the loop leaves
                                                                    // index 2 active; if nothing matches, it runs
                                                                    // through every index without stopping early.
                                                                    for (int in1 = 0; in1 < num; in1++)
                                                                    {
                                                                        ((ComboBox)wh).Active = in1;
                                                                        if (settingTitle.Equals(((ComboBox)wh).ActiveText))
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
	                                                            }
	                                                            
	                                                        }
	                                                        
	                                                        // Location text and the row ID as tooltip.
	                                                        if (wh is Entry)
	                                                        {
	                                                            if (((Widget)wh).Name == "TxtLocation")
	                                                            {
	                                                            	((Widget)wh).TooltipText = m_Table.Rows[i]["ID"].ToString();
	                                                                ((Entry)wh).Text = m_Table.Rows[i]["Location"].ToString();
	                                                            }
	                                                        }
	                                                        
	                                                        // The date label shows the row's entrydate text
	                                                        // unchanged.
	                                                        if (wh is Label)
	                                                        {
	                                                            if (((Widget)wh).Name == "LblSelectedDate")
	                                                            {
	                                                                ((Label)wh).Text = m_Table.Rows[i]["entrydate"].ToString();
	                                                            }
	                                                        }
	                                                        
	                                                        // The comments TextView is the child of a
	                                                        // ScrolledWindow inside the inner HBox, so it is
	                                                        // reached one level deeper than the other fields.
	                                                        if (wh is Gtk.ScrolledWindow)
	                                                        {
	                                                            foreach (object child in (Gtk.ScrolledWindow)wh)
	                                                            {
	                                                                if (((Widget)child).Name == "TxtComments")
	                                                                {
	                                                                    ((TextView)child).Buffer.Text = m_Table.Rows[i]["Comments"].ToString();
	                                                                }
	                                                            }
	                                                        }
	                                                    }
	                                                }
	                                            }
	                                        }
	                                    }
	                                }
	                            }
	                        }
	                    }
                    	
                        // Each entry is packed at position i without expand or fill, so the
                        // entries stack in table order at their natural height.
                        vboxRuntime.Add (trwidget1);
                        Box.BoxChild childTRWidget = ((Box.BoxChild)(vboxRuntime [trwidget1]));
                        childTRWidget.Position = i;
                        childTRWidget.Expand = false;
                        childTRWidget.Fill = false;
                    }
                }
                else
                {
                	//if no rows in drarino db, click add comment button to display one trwidget.
                    OnBtnClicked(btnAddComment, null);
                }
                Add(vboxRuntime);
                // ShowAll on the window's child makes the TRWidgets added above visible.
                if(Child != null){
                    this.Child.ShowAll();
                }
                Show();
            }
            else
            {
                // Add-comment path: one blank TRWidget whose only filled field is the date label,
                // set to DateTime.Now in the current culture's format. No table row is made here;
                // UpdateComments adds the missing rows when the entries are saved.
                trwidget1 = new TRWidget();
                trwidget1.Initialize();

                foreach (Widget wvbox in trwidget1)
                {
                    if (wvbox is VBox)
                    {
                        foreach (Widget whbox in (VBox)wvbox)
                        {
                            if (whbox is HBox)
                            {
                                foreach (Widget whbox1 in (HBox)whbox)
                                {
                                    if (whbox1 is VBox)
                                    {
                                        foreach (Widget wv in (VBox)whbox1)
                                        {
                                            if (wv is HBox)
                                            {
                                                foreach (Widget wh in (HBox)wv)
                                                {

                                                    if (wh is Label)
                                                    {
                                                        if (((Widget)wh).Name == "LblSelectedDate")
                                                        {
                                                            ((Label)wh).Text = DateTime.Now.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                vboxRuntime.Add(trwidget1);
                Box.BoxChild childTRWidget1 = ((Box.BoxChild)(vboxRuntime[trwidget1]));
                // Placed after the rows loaded from the table; this line reads m_Table.Rows, so
                // m_Table must not be null.
                childTRWidget1.Position = m_Table.Rows.Count + 1;
                childTRWidget1.Expand = false;
                childTRWidget1.Fill = false;
            }
            // count pairs the buttons found with rows of m_Table, in widget order.
            int count = 0;
            // Renames delete buttons across all entries, old and new, since vboxRuntime can
            // already hold entries from earlier calls.
            foreach (Widget wvboxRuntime in vboxRuntime)
            {
                if (wvboxRuntime is TRWidget)
                {
                    foreach (Widget wvbox in (TRWidget)wvboxRuntime)
                    {
                        if (wvbox is VBox)
                        {
                            foreach (Widget whbox in (VBox)wvbox)
                            {
                                if (whbox is HBox)
                                {
                                    foreach (Widget whbox1 in (HBox)whbox)
                                    {
                                        if (whbox1 is VBox)
                                        {
                                            foreach (Widget wv in (VBox)whbox1)
                                            {
                                                // Delete buttons sit directly in the fourth level of
                                                // the nesting, not inside the inner HBox that holds
                                                // the fields.
                                                if (wv is Button)
                                                {
                                                    // Only buttons still named exactly
                                                    // "BtnDeleteComment" are renamed and hooked; buttons
                                                    // renamed by an earlier call no longer match, so
                                                    // they keep their name and get no second handler.
                                                    if (((Widget)wv).Name == "BtnDeleteComment")
                                                    {
                                                        Button btnDeleted = new Button();
                                                        btnDeleted = (Button)wv;
                                                        // With two rows of IDs 7 and 9 and two entries,
                                                        // CountWidgetInVboxRuntime gives 2, so the buttons
                                                        // become "BtnDeleteComment3-7" and
                                                        // "BtnDeleteComment3-9". Buttons past the last row
                                                        // get no ID part, and a row with a null or empty ID
                                                        // gets "-0".
                                                        if (m_Table.Rows.Count > count) ((Widget)btnDeleted).Name = "BtnDeleteComment" + Convert.ToInt32(CountWidgetInVboxRuntime() + 1).ToString() + "-" + ((m_Table.Rows[count]["ID"] != null && !String.IsNullOrEmpty(m_Table.Rows[count]["ID"].ToString())) ? m_Table.Rows[count]["ID"].ToString() : "0");
                                                        else
                                                        {
                                                            ((Widget)btnDeleted).Name = "BtnDeleteComment" + Convert.ToInt32(CountWidgetInVboxRuntime() + 1).ToString();
                                                        }
                                                        // The handler's delete branch matches any name
                                                        // containing "BtnDeleteComment".
                                                        btnDeleted.Clicked += new System.EventHandler(this.OnBtnClicked);
                                                    }
                                                    // count advances for every Button at this depth, so
                                                    // it matches row indexes only while each TRWidget
                                                    // holds one such Button.
                                                    count++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Counts only direct TRWidget children of vboxRuntime; CustomBuild1 and UpdateComments use
        /// it to number delete buttons, and UpdateComments to decide how many rows to add.
        /// </summary>
        protected int CountWidgetInVboxRuntime()
        {

            int count = 0;

            foreach (Widget w in vboxRuntime)
            {
                if (w is TRWidget)
                {
                    count++;
                }
            }


            return count;
        }

        /// <summary>
        /// Delegates to DocUtils.IsValidEmail; Send stops when it returns false.
        /// </summary>
        public bool CheckEmail(String emailAddress)
        {
            return DocUtils.IsValidEmail(emailAddress);
        }
        
        /// <summary>
        /// Every button click ends here and is routed by the sender's Name. The sender must be a
        /// Button; e is not read, and CustomBuild1 passes null for it. Any exception in a branch is
        /// caught at the bottom, logged and shown on the step-1 status line.
        /// </summary>
        protected void OnBtnClicked(object sender, System.EventArgs e)
        {
            // Holds the button's name for the fallback text of the failure log.
            string sDateTime = string.Empty;
            try
            {
                sDateTime = ((Button)sender).Name;
               // Stores the typed address, logs, appends a blank entry through CustomBuild1(true)
               // and shows it.
               if (((Button)sender).Name == "btnAddComment")
                {
                    Program.UserEmail = entryEmail.Text;
                    this.AddComment();
                    Program.Log.Info("Drarino add comments btn clicked");
                    CustomBuild1(true);
                    base.ShowAll();
                }
                else if (((Button)sender).Name == "btnSend")
                {
                    Program.Log.Info("Drarino send button clicked");
                    // The address is checked before any entry, so an invalid one stops the send
                    // with a message and nothing is saved.
                    bool bValidEmail =this.CheckEmail(entryEmail.Text);
                    if  (!bValidEmail)
                       {
                         DockDialog invalidEmailDialog = new DockDialog(this);
                         invalidEmailDialog.ShowMessageFromKey("TNDDock206", "TNDDock206", DocUtils.MessageBoxButtons.OK);
                         return;
                       }
					// Each entry's category combo must have an active text; the first empty one
					// shows a message and stops the send before ProcessDone.
					foreach (Widget w in vboxRuntime)
					{
						 Widget wvboxRuntime = (Widget)w;
					
                        if (wvboxRuntime is TRWidget)
                        {
                            foreach (Widget wvbox in (TRWidget)wvboxRuntime)
                            {
                                if (wvbox is VBox)
                                {
                                    foreach (Widget whbox in (VBox)wvbox)
                                    {
                                        if (whbox is HBox)
                                        {
                                            foreach (Widget whbox1 in (HBox)whbox)
                                            {
                                                if (whbox1 is VBox)
                                                {
                                                    foreach (Widget wv in (VBox)whbox1)
                                                    {
                                                        if (wv is HBox)
                                                        {
                                                            foreach (object wh in (HBox)wv)
                                                            {
                                                                if (wh is ComboBox)
                                                                {
                                                                    if (((Widget)wh).Name == "cmbTitle")
                                                                    {
                                                                        if (string.IsNullOrEmpty(((ComboBox)wh).ActiveText))
                                                                        {
                                                                            DockDialog invalidEmailDialog = new DockDialog(this);
                                                                                invalidEmailDialog.ShowMessageFromKey("TNDDock422", "TNDDock422", DocUtils.MessageBoxButtons.OK);
                                                                                 return;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
					}
					// With ask true, ProcessDone confirms with the user before finishing.
					ProcessDone(true);
                }
                else if (((Button)sender).Name == "btnRoutingSuggestion")
                {
                    //if error, it return false.
                    string url = Program.RoutingSuggestionURL;
                    // The routing suggestion page address comes from Program.RoutingSuggestionURL
                    // as it is.
                    OpenBrowser(url);
                    // The analytics call sends a second argument of 0 when online and 2 when
                    // offline.
                    if (Program.Online) DocUtils.UpdateSQLLiteAnalytics(78, 0);
                    else DocUtils.UpdateSQLLiteAnalytics(78, 2);
                }
                else if (((Button)sender).Name == "btnSupport")
                {
                    // Example result: DrariNoSupportURL followed by
                    // ?hKey=<token>&cat=sup&subCat=&connected=True. The values are inserted as
                    // they are, and the bool prints as True or False.
                    string url = string.Format("{0}?hKey={1}&cat={2}&subCat={3}&connected={4}", 
                                               Program.DrariNoSupportURL, 
                                               DocUtils.GetSecurityTokenKey(Program.CurrentDevice),
                                               "sup",
                                               string.Empty,
                                               Program.IsDeviceConnected);

                    // OpenBrowser shows a message instead when offline.
                    OpenBrowser(url);
                    // Same online and offline split for the analytics call as the routing branch,
                    // with a different first argument.
                    if (Program.Online) DocUtils.UpdateSQLLiteAnalytics(9, 0);
                    else DocUtils.UpdateSQLLiteAnalytics(9, 2);
                }
                else if (((Button)sender).Name == "BtnUpdateComments")
                {
                    // Saves the same way Send does, but without the address and category checks of
                    // the send branch; SaveDB still rejects an entry without a category.
                    Program.Log.Info("Drarino update comments button clicked");
                    ProcessDone(true);
                }
                else if (((Button)sender).Name.Contains("BtnDeleteComment"))
                {
                    // The user confirms first; answering No leaves both the widgets and the stored
                    // row untouched.
                    DockDialog dialog = new DockDialog(this);
                    DocUtils.DialogResult result = dialog.ShowMessageFromKey("TNDDock424", "TNDDock423", DocUtils.MessageBoxButtons.YesNo);
                    if (result == DocUtils.DialogResult.No)
                    {
                        return;
                    }
                    // bFound stops every loop level once the clicked button's entry is found, so
                    // at most one TRWidget is removed.
                    bool bFound = false;
                    Program.Log.Info("Drarino delete button clicked.");
                    // The sender is the delete button itself, renamed by CustomBuild1 or
                    // UpdateComments.
                    Button DeleteBtn = (Button)sender;
                    // The search walks the same nesting as CustomBuild1 down to the delete
                    // buttons.
                    foreach (Widget w in vboxRuntime)
                    {
                        Widget wvboxRuntime = (Widget)w;
                        if (wvboxRuntime is TRWidget)
                        {
                            foreach (Widget wvbox in (TRWidget)wvboxRuntime)
                            {
                                if (wvbox is VBox)
                                {
                                    foreach (Widget whbox in (VBox)wvbox)
                                    {
                                        if (whbox is HBox)
                                        {
                                            foreach (Widget whbox1 in (HBox)whbox)
                                            {
                                                if (whbox1 is VBox)
                                                {
                                                    foreach (Widget wv in (VBox)whbox1)
                                                    {
                                                        if (wv is Button)
                                                        {
                                                            // Names are compared exactly, so only the entry
                                                            // whose delete button carries this name matches.
                                                            if (((Widget)wv).Name == ((Widget)DeleteBtn).Name)
                                                            {
                                                                // The whole TRWidget w holding the matching button
                                                                // is removed, not just the button.
                                                                vboxRuntime.Remove(w);
                                                                this.ShowAll();
                                                                bFound = true;

                                                            }
                                                        }
                                                        // Breaking out at each level also stops the
                                                        // enumeration of vboxRuntime right after it was
                                                        // changed.
                                                        if (bFound == true)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (bFound == true)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (bFound == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (bFound == true)
                                {
                                    break;
                                }
                            }
                        }
                        if (bFound == true)
                        {
                            break;
                        }
                    }
                    // arrIDs stays null for buttons named without an ID part, that is entries with
                    // no stored row.
                    string[] arrIDs = null;
                    // Splitting "BtnDeleteComment3-7" on '-' gives "BtnDeleteComment3" and "7", so
                    // the stored ID is the second part.
                    if (((Widget)DeleteBtn).Name.Contains("-")) arrIDs = ((Widget)DeleteBtn).Name.Split('-');

                    if (arrIDs != null)
                    {
                        // An ID of 0 marks an entry with no stored row, so only its widget is
                        // removed.
                        if (Convert.ToInt32(arrIDs[1]) > 0)
                        {
                            // DeleteComment removes the row and saves the database at once,
                            // separately from Send.
                            DeleteComment(Convert.ToInt32(arrIDs[1]));
                        }
                    }
                }

            }
            catch (Exception exc)
            {
            	// On any failure the step-1 status line shows with isSuccess false, then the error
            	// is logged twice.
            	DisplayStepStatusLabelMessage("Step1MessageSent", 1, false);
                Program.Log.Error("DrariNo failed " + DockLib.DALDENORDockException.GetFullDescription(exc));
                DALDENORLogger.Log(DocUtils.LogPosition.RESPONDER, exc.Message != null ? exc.Message : "Drarino" + sDateTime + " button click failed.", EventProcessingService.DALDENORLogType.Info);
            }
            
        }

        /// <summary>
        /// Opens url in a browser and returns whether the start was reached without an exception.
        /// Offline it shows a localized message and returns false.
        /// </summary>
        protected bool OpenBrowser(string url)
        {
            bool browserOpened = false;
            string strErrorMessage = string.Empty;
            try
            {
                // Program.Online is checked first, so nothing is started without a connection.
                if (Program.Online)
                {
                    if (Program.IsWindows)
                    {
                        browserOpened = true;
                        // On Windows the URL is passed to Process.Start directly.
                        Process.Start(url);
                    }
                    else
                    {
                        browserOpened = true;
                        // On other systems the process runs the open command with the URL as its
                        // arguments, without the shell.
                        Process.Start(new ProcessStartInfo("open", "-a '/Applications/Safari.app' -n") { UseShellExecute = false, Arguments = url });
                    }
                }
                else
                {
                    MessageBox.Show(Languages.GetString("LostInternetConnection"));
                }
            }
            catch (Exception exc)
            {
            	// A failed start is logged as a warning and the method returns false.
            	browserOpened = false;
                DALDENORLogger.Log( DocUtils.LogPosition.RESPONDER, exc.Message != null ? exc.Message : "browser opening failed.", EventProcessingService.DALDENORLogType.DALDENORWarn);
            }
            return browserOpened;
        }
		#endregion

        
        #region Private methods
        /// <summary>
        /// Copies what the user typed in every entry back into m_Table, adding a row for each entry
        /// that has none yet. It must run before SaveDB so the row states reflect the widgets. Any
        /// exception is logged and swallowed, and the table may then be partly updated.
        /// </summary>
        public void UpdateComments()
        {
            try
            {
                DockLib.DALDENORLogger.Log(DocUtils.LogPosition.PRECEDER, "Updating drarino db", EventProcessingService.DALDENORLogType.Info);
                //First check whether all the sql record rows and trwidget rows coincide. 
                //If not meaning there is an user deleted row. One of the two users has deleted a row.
                //We need to add/update existing rows to the equal the trwidget rows.
                int countTRWidgetInVboxRuntime = CountWidgetInVboxRuntime();
                // More entries than rows means entries were added in the window since loading; new
                // rows are appended for them.
                if (countTRWidgetInVboxRuntime > m_Table.Rows.Count)
                {
                    // With 2 rows and 4 entries, i runs over 3 and 4, so two rows are added; these
                    // are Added rows that SaveDB inserts.
                    for (int i = m_Table.Rows.Count+1; i <= countTRWidgetInVboxRuntime; i++)
                    {
                        DataRow row = m_Table.NewRow();

                        // Entry date as text in a sortable 24-hour form, year first and seconds
                        // last.
                        row["EntryDate"] = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
                        // New entries carry no entity and no coordinates, so these three are zero.
                        row["EntityID"] = 0;
                        row["Latitude"] = 0;
                        row["Longitude"] = 0;

                        // Version values are captured at save time, the same four columns CopyDB
                        // fills for source files without them.
                        row["TndVersion"] = m_Device.GetSoftwareVersion();
                        row["DockVersion"] = System.Windows.Forms.Application.ProductVersion;
                        // The map data version comes from the device when it is connected and from
                        // the stored settings otherwise.
                        row["MapDataVersion"] = Program.IsDeviceConnected ? m_Device.GetMapDataVersion(Program.LaunchAppType) : DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "MapDataVersion");
                        row["IncrementalVersion"] = Program.IncrementalMD5;
                        m_Table.Rows.Add(row);
                    }
                }
                //set values of update fields of the table with the each rows,so that we don't get an incorrect value.
                int rc = 0;
                // Every row's three text fields are cleared first, so each row then holds only
                // what its widget supplies below.
                for (int i = 0; i < m_Table.Rows.Count; i++)
                {
                    m_Table.Rows[i]["Title"] = "";
                    m_Table.Rows[i]["Location"] = "";
                    m_Table.Rows[i]["Comments"] = "";
                }

                // The address is stored for the next time the window opens.
                Program.UserEmail = entryEmail.Text;
                // Walks the entries in order; rc counts them so each one writes into the row at
                // the same index.
                foreach (Widget w in vboxRuntime)
                {
                    Widget wvboxRuntime = (Widget)w;
                    if (wvboxRuntime is TRWidget)
                    {
                        foreach (Widget wvbox in (TRWidget)wvboxRuntime)
                        {
                            if (wvbox is VBox)
                            {
                                foreach (Widget whbox in (VBox)wvbox)
                                {
                                    if (whbox is HBox)
                                    {
                                        foreach (Widget whbox1 in (HBox)whbox)
                                        {
                                            if (whbox1 is VBox)
                                            {
                                                foreach (Widget wv in (VBox)whbox1)
                                                {
                                                    if (wv is HBox)
                                                    {
                                                        foreach (Widget wh in (HBox)wv)
                                                        {
                                                            if (wh is ComboBox)
                                                            {
                                                                if (((Widget)wh).Name == "cmbTitle")
                                                                {
                                                                    // The category combo's active text becomes the row's
                                                                    // Title.
                                                                    m_Table.Rows[rc]["Title"] = ((ComboBox)wh).ActiveText;
                                                                }
                                                            }
                                                            if (wh is Entry)
                                                            {
                                                                if (((Widget)wh).Name == "TxtLocation")
                                                                {
                                                                    // Location entry text into the row.
                                                                    m_Table.Rows[rc]["Location"] = ((Entry)wh).Text;
                                                                }
                                                            }
                                                            if (wh is Gtk.ScrolledWindow)
                                                            {
                                                                foreach (object child in (Gtk.ScrolledWindow)wh)
                                                                {
                                                                    if (((Widget)child).Name == "TxtComments")
                                                                    {
                                                                        // Comments are trimmed of leading and trailing
                                                                        // whitespace before they are stored.
                                                                        m_Table.Rows[rc]["Comments"] = ((TextView)child).Buffer.Text.Trim();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if(wv is Button)
                                                    {
                                                    	// A delete button still carrying the bare name is
                                                    	// renamed with the ID of row rc and hooked to
                                                    	// OnBtnClicked, the same scheme CustomBuild1 uses.
                                                    	if (((Widget)wv).Name == "BtnDeleteComment")
                                                    	{
                                                    		Button btnDeleted = new Button();
	                                                        btnDeleted = (Button)wv;
	                                                        ((Widget)btnDeleted).Name = "BtnDeleteComment" + Convert.ToInt32(CountWidgetInVboxRuntime() + 1).ToString() + "-" + m_Table.Rows[rc]["ID"].ToString();
	                                                        btnDeleted.Clicked += new System.EventHandler(this.OnBtnClicked);
                                                    	}
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // rc advances once per VBox directly under a TRWidget, so row rc
                                // matches the rc-th entry only while each TRWidget holds one such
                                // VBox.
                                rc = rc + 1;
                            }
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                // The exception message is logged as a warning, or a fixed text when the message
                // is null.
                DALDENORLogger.Log(DocUtils.LogPosition.RESPONDER, exc.Message != null ? exc.Message : "Exception during updating drarino db", EventProcessingService.DALDENORLogType.DALDENORWarn);
            }
        }
        /// <summary>
        /// Moves the device's own feedback database into the cache upload folder: copied under a
        /// timestamped name when it holds rows, then deleted from the device. Nothing happens
        /// unless the device is connected and the file exists.
        /// </summary>
        public void GetDrariNoDBFromConnectedDevice()
        {
            
            DALDENORLogger.Log(DocUtils.LogPosition.PRECEDER, "Reading drarino db", EventProcessingService.DALDENORLogType.Info);
            // The device file path is the device's user data folder joined to the DrariNo setting,
            // both trimmed.
            string tndConnectDrariNoPath = m_Device.RMUserDataPath.Trim() + System.IO.Path.DirectorySeparatorChar + PriteVik.Properties.Settings.Default.DrariNo.Trim();
            // Both checks must pass; otherwise only the start and end log entries are written.
            if (m_Device.IsConnected(Program.LaunchAppType) && System.IO.File.Exists(tndConnectDrariNoPath.Trim()))
            {
                try
                {
                    // HasRows returns false for an empty table and throws when the file cannot be
                    // read, so only a file read to the end is deleted below.
                    if (HasRows(tndConnectDrariNoPath, "select * from drarino"))
                    {
                        Program.Log.Info("Reading drarino database and rows found...."); 
                        // The copy is named yyyyMMdd_HHmmss_ plus the DrariNo file name, the "*_"
                        // pattern the constructor lists. File.Copy without overwrite throws if two
                        // copies are made within the same second.
                        System.IO.File.Copy(
                            tndConnectDrariNoPath,
                            m_Device.CacheUploadPath.Trim() + System.IO.Path.DirectorySeparatorChar +
                            String.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now).Trim() + "_" + PriteVik.Properties.Settings.Default.DrariNo.Trim());
                                            
						}
                    // The device file is deleted whether or not it had rows, as long as the row
                    // check and the copy succeeded.
                    System.IO.File.Delete(tndConnectDrariNoPath);
                }
                catch (Exception exc)
                {
                // On any failure the device file is kept, the error is logged and an analytics
                // entry is written.
                DALDENORLogger.Log(DocUtils.LogPosition.RESPONDER, exc.Message != null ? exc.Message : "Error Checking for Data in DrariNo.db File on Device", EventProcessingService.DALDENORLogType.DALDENORWarn);
             	Program.Log.Warn("Error Checking for Data in DrariNo.db File on Device: " + DockLib.DALDENORDockException.GetFullDescription(exc));
             	DocUtils.UpdateSQLLiteAnalytics(5,7);
             	}
            }
            // The end entry is logged on every path, including after a failure.
            DALDENORLogger.Log(DocUtils.LogPosition.SUCCESSOR, "done reading drarino db", EventProcessingService.DALDENORLogType.Info);
        }
        
        #endregion
        
        #region Gtk overrides
        
        /// <summary>
        /// Builds the whole window from code, wires the buttons, then merges the cached files and
        /// fills the entries. The constructor must have run first, since the merge reads m_Files
        /// and m_Device. Any failure here is logged with m_Step and leaves the window partly built.
        /// </summary>
        public void Initialize()
		{
            try
            {
            	Program.Log.Info("Initializing drarino...");
               // Stetic's initializer is run before any widget is created.
               Stetic.Gui.Initialize (this);
				this.Name = "PriteVik.FormDrariNoNew1";
				// Window configuration
				this.Title = Languages.GetString ("DrariNoTitle");
				this.WindowPosition = Gtk.WindowPosition.CenterOnParent;
				//
				this.eventbox1 = new Gtk.EventBox ();
				// Window size comes from DRALARIAScreenConfig, not from fixed numbers.
				this.eventbox1.WidthRequest = DRALARIAScreenConfig.WindowWidthRequest;
				this.eventbox1.HeightRequest=DRALARIAScreenConfig.WindowHeightRequest;
				this.eventbox1.Name = "eventbox1";
				
				if (Program.LaunchAppType == DocUtils.ApplicationType.TND)
				{
					this.eventbox1.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(36, 29, 26));
					this.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(36, 29, 26));
				}
				else
				{
					this.eventbox1.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(36, 29, 26));
					this.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(36, 29, 26));
				}
				// Container child eventbox1.Gtk.Container+ContainerChild
                this.vbox1 = new Gtk.VBox ();
                // The inner box is the configured size scaled by WFactor and HFactor and rounded
                // by Convert.ToInt32.
                this.vbox1.WidthRequest = Convert.ToInt32 (DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor);
                this.vbox1.HeightRequest = Convert.ToInt32 (DRALARIAScreenConfig.WindowHeightRequest * DRALARIAScreenConfig.HFactor);
                this.vbox1.Name = "vbox1";
                this.vbox1.Spacing = 6;
                this.vbox1.BorderWidth = ((uint)(5));
                
                this.footer2 = new Footer ();
                // The footer takes an eighth of the scaled height: 600 times an HFactor of 1.0
                // gives 75.
                this.footer2.HeightRequest = Convert.ToInt32 (Convert.ToInt32 (DRALARIAScreenConfig.WindowHeightRequest * DRALARIAScreenConfig.HFactor) / 8);
                // On screens up to 600 pixels high the footer is 4 pixels taller, matching the
                // smaller button images set by ResetControls.
                if (!(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 600))
                		this.footer2.HeightRequest +=4;
                this.footer2.Events = ((Gdk.EventMask)(256));
                this.footer2.Name = "footer2";
                // The footer's renew button is destroyed, so this window shows no renew action.
                this.footer2.BtnRenew().Destroy();
                this.vbox1.Add (footer2);
                Gtk.Box.BoxChild w1 = ((Gtk.Box.BoxChild)(this.vbox1[footer2]));
                // The footer sits first, above the main row.
                w1.Position = 0;
                w1.Expand = false;
                w1.Fill = false;
                // Container child vbox13.Gtk.Box+BoxChild
                this.hbox8 = new Gtk.HBox();
                this.hbox8.Name = "hbox3";
                this.hbox8.Spacing = 6;
                
                // Container child hbox3.Gtk.Box+BoxChild
                this.vbox6 = new Gtk.VBox();
                this.vbox6.Name = "vbox6";
                this.vbox6.Spacing = 6;
                Gtk.VBox w2 = this.vbox6;
                // Container child vbox6.Gtk.Box+BoxChild
                this.vbox17 = new Gtk.VBox();
                this.vbox17.Name = "vbox17";
                this.vbox17.Spacing = 25;
                
                Gtk.Box.BoxChild w3 = ((Gtk.Box.BoxChild)(this.vbox17[this.vbox6]));
                w3.Position = 0;
                w3.Expand = false;
                w3.Fill = false;
                // Container child vbox17.Gtk.Box+BoxChild
                this.vbox9 = new Gtk.VBox();
                this.vbox9.Name = "vbox9";
                this.vbox9.Spacing = 6;
                // Container child vbox9.Gtk.Box+BoxChild
                this.lblReplyAddress = new Gtk.Label();
                this.lblReplyAddress.Name = "lblReplyAddress";
                this.lblReplyAddress.Xalign = 0.02f;
                this.lblReplyAddress.LabelProp = Mono.Unix.Catalog.GetString ("Email");
                
                this.vbox9.Add (lblReplyAddress);
                Gtk.Box.BoxChild w4 = ((Gtk.Box.BoxChild)(this.vbox9[this.lblReplyAddress]));
                w4.Position = 0;
                w4.Expand = false;
                w4.Fill = false;
                // Container child vbox9.Gtk.Box+BoxChild
                this.entryEmail = new Gtk.Entry();
                this.entryEmail.CanFocus = true;
                this.entryEmail.Name = "entryEmail";
                this.entryEmail.IsEditable = true;
                this.entryEmail.InvisibleChar = '●';
                
                this.vbox9.Add(this.entryEmail);
                Gtk.Box.BoxChild w5 = ((Gtk.Box.BoxChild)(this.vbox9[this.entryEmail]));
                w5.Position = 1;
                w5.Expand = false;
                w5.Fill = false;
                // The address box sits inside vbox17, which sits inside vbox6, the left column.
                this.vbox17.Add(this.vbox9);
                Gtk.Box.BoxChild w6 = ((Gtk.Box.BoxChild)(this.vbox17[this.vbox9]));
                w6.Position = 1;
                w6.Expand = false;
                w6.Fill = false;
                w2.Add(this.vbox17);
                w4 = ((Gtk.Box.BoxChild)(w2[this.vbox17]));
                w4.Position = 0;
                w4.Expand = false;
                w4.Fill = false;
                this.hbox8.Add(this.vbox6);
                Gtk.Box.BoxChild w7 = ((Gtk.Box.BoxChild)(this.hbox8[this.vbox6]));
                w7.Position = 0;
                w7.Expand = false;
                w7.Fill = false;
                // Five pixels of padding around the left column.
                w7.Padding = ((uint)(5));

                // Container child vbox13.Gtk.Box+BoxChild
                this.vboxTRWidgetMain = new Gtk.VBox();
                this.vboxTRWidgetMain.Name = "vboxTRWidgetMain";
                this.vboxTRWidgetMain.Spacing = 6;

                // Container child hbox2.Gtk.Box+BoxChild
                this.vbox7 = new Gtk.VBox();
                this.vbox7.Name = "vbox7";
                this.vbox7.Spacing = 6;
                // Container child vbox7.Gtk.Box+BoxChild
                this.lblFeedback = new Gtk.Label();
                // The feedback label is the scaled width divided by 1.8 and rounded: a scaled
                // width of 900 gives 500. Wrapping keeps long text within that width.
                this.lblFeedback.WidthRequest = Convert.ToInt32 (Convert.ToInt32 (DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) / 1.8);
                this.lblFeedback.Name = "lblFeedback";
                this.lblFeedback.LabelProp = Mono.Unix.Catalog.GetString ("Feedback");
                this.lblFeedback.Wrap = true;
                this.vbox7.Add (this.lblFeedback);
                Gtk.Box.BoxChild w10 = ((Gtk.Box.BoxChild)(this.vbox7[this.lblFeedback]));
                w10.Position = 0;
                w10.Expand = false;
                w10.Fill = false;
                // Container child vbox7.Gtk.Box+BoxChild
                this.scrolledwindow1 = new Gtk.ScrolledWindow();
                this.scrolledwindow1.CanFocus = true;
                this.scrolledwindow1.Name = "scrolledwindow1";
                this.scrolledwindow1.ShadowType = ((Gtk.ShadowType)(1));
                this.scrolledwindow1.BorderWidth=((uint)5);

                // Container child scrolledwindow1.Gtk.Container+ContainerChild
                Viewport viewport = new Viewport();
                viewport.ShadowType = ((Gtk.ShadowType)(0));

                if (Program.LaunchAppType == DocUtils.ApplicationType.TND)
                {
                    viewport.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(82, 69, 65));
                }
                else
                {
                    viewport.ModifyBg(Gtk.StateType.Normal, new Gdk.Color(82, 69, 65));
                }
                // Container child GtkViewport.Gtk.Container+ContainerChild
                vboxRuntime = new VBox();
                vboxRuntime.Name = "vboxRuntime";
                vboxRuntime.Spacing = 6;
                vboxRuntime.BorderWidth = ((uint)(5));
                // The viewport lets the entry list scroll inside scrolledwindow1.
                viewport.Add(vboxRuntime);
                this.scrolledwindow1.Add(viewport);
                this.vbox7.Add(this.scrolledwindow1);
                // Container child GtkViewport.Gtk.Container+ContainerChild
                vboxInsideScrollWindow = new VBox();

                vboxInsideScrollWindow.Name = "vboxInsideScrollWindow";
                vboxInsideScrollWindow.Spacing = 6;
                vboxInsideScrollWindow.BorderWidth = ((uint)(5));
                viewport.Add(vboxInsideScrollWindow);
                this.scrolledwindow1.Add(viewport);
                this.vbox7.Add(this.scrolledwindow1);
                Gtk.Box.BoxChild w19 = ((Gtk.Box.BoxChild)(this.vbox7[this.scrolledwindow1]));
                w19.Position = 1;
                this.vboxTRWidgetMain.Add(this.vbox7);
                Gtk.Box.BoxChild w20 = ((Gtk.Box.BoxChild)(this.vboxTRWidgetMain[this.vbox7]));
                w20.Position = 0;
                this.hbox8.Add(this.vboxTRWidgetMain);
                Box.BoxChild wTRWidgetMainBoxChild = ((Box.BoxChild)(this.hbox8[this.vboxTRWidgetMain]));
                 wTRWidgetMainBoxChild.Position = 1;
                this.vbox12 = new Gtk.VBox();
                // The right column is a sixth of the scaled width, with integer division: a scaled
                // width of 900 gives 150.
                this.vbox12.WidthRequest = Convert.ToInt32 (Convert.ToInt32 (DRALARIAScreenConfig.WindowWidthRequest * DRALARIAScreenConfig.WFactor) / 6);
                this.vbox12.Name = "vbox12";
                this.vbox12.Spacing = 6;
                // Container child vbox12.Gtk.Box+BoxChild
                this.vbox13 = new Gtk.VBox();
                this.vbox13.Name = "vbox13";
                this.vbox13.Spacing = 6;
                // Container child vbox13.Gtk.Box+BoxChild
                this.vbox10 = new Gtk.VBox();
                this.vbox10.Name = "vbox10";
                this.vbox10.Spacing = 6;
                // Container child vbox10.Gtk.Box+BoxChild
                this.alignment12 = new Gtk.Alignment(0.5f,0.5f,1f,1f);
                this.alignment12.Name = "alignment12";
                this.vbox10.Add(this.alignment12);
                Gtk.Box.BoxChild w22 = ((Gtk.Box.BoxChild)(this.vbox10[this.alignment12]));
                w22.Position = 0;
                // Container child vbox10.Gtk.Box+BoxChild
                this.btnSupport = new Gtk.Button();
                this.btnSupport.CanFocus = true;
                this.btnSupport.Name = "btnSupport";
                this.btnSupport.UseUnderline = true;
                this.btnSupport.Relief = ((Gtk.ReliefStyle)(2));
                // The button does not take focus when clicked.
                this.btnSupport.FocusOnClick=false;
                // Container child btnSupport.Gtk.Container+ContainerChild
                Gtk.Alignment w32 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
                // Container child GtkAlignment.Gtk.Container+ContainerChild
                Gtk.HBox w33 = new Gtk.HBox();
                w33.Spacing = 2;
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Image w34 = new Gtk.Image();
                w33.Add(w34);
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Label w36 = new Gtk.Label();
                w33.Add(w36);
                w32.Add(w33);
                this.btnSupport.Add(w32);
                this.vbox10.Add(this.btnSupport);
                Gtk.Box.BoxChild w41 = ((Gtk.Box.BoxChild)(this.vbox10[this.btnSupport]));
                w41.Position = 1;
                w41.Expand = false;
                w41.Fill = false;
                // Container child vbox10.Gtk.Box+BoxChild
                this.lblSupport = new Gtk.Label();
                this.lblSupport.Name = "lblSupport";
                this.lblSupport.LabelProp = Mono.Unix.Catalog.GetString("Support Website");
                this.vbox10.Add(this.lblSupport);
                Gtk.Box.BoxChild w42 = ((Gtk.Box.BoxChild)(this.vbox10[this.lblSupport]));
                w42.Position = 2;
                w42.Expand = false;
                w42.Fill = false;
                // Container child vbox10.Gtk.Box+BoxChild
                this.alignment13 = new Gtk.Alignment(0.5f,0.5f,1f,1f);
                this.alignment13.Name = "alignment13";
                this.vbox10.Add(this.alignment13);
                Gtk.Box.BoxChild w43 = ((Gtk.Box.BoxChild)(this.vbox10[this.alignment13]));
                w43.Position = 3;
                this.vbox13.Add(this.vbox10);
                Gtk.Box.BoxChild w44 = ((Gtk.Box.BoxChild)(this.vbox13[this.vbox10]));
                w43.Position = 0;

                //Button Routing Suggestion 

                // Container child vbox13.Gtk.Box+BoxChild
                this.btnRoutingSuggestion = new Gtk.Button();
                this.btnRoutingSuggestion.CanFocus = true;
                this.btnRoutingSuggestion.Name = "btnRoutingSuggestion";
                this.btnRoutingSuggestion.UseUnderline = true;
                this.btnRoutingSuggestion.Relief = ((Gtk.ReliefStyle)(2));
                // Container child btnRoutingSuggestion.Gtk.Container+ContainerChild
                Gtk.Alignment alignment14 = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
                // Container child GtkAlignment.Gtk.Container+ContainerChild
                Gtk.HBox hbox16 = new Gtk.HBox();
                hbox16.Spacing = 2;
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Image image16 = new Gtk.Image();
                hbox16.Add(image16);
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Label label19 = new Gtk.Label();
                hbox16.Add(label19);
                alignment14.Add(hbox16);
                this.btnRoutingSuggestion.Add(alignment14);
                this.vbox13.Add(this.btnRoutingSuggestion);
                Gtk.Box.BoxChild w50 = ((Gtk.Box.BoxChild)(this.vbox13[this.btnRoutingSuggestion]));
                w50.Position = 1;
                w50.Expand = false;
                w50.Fill = false;

                this.lblRoutingSuggestion = new Gtk.Label();
                this.lblRoutingSuggestion.Name = "lblRoutingSuggestion";
                this.lblRoutingSuggestion.LabelProp = Mono.Unix.Catalog.GetString("Routing Suggestion");
                this.vbox13.Add(this.lblRoutingSuggestion);
                Gtk.Box.BoxChild w53 = ((Gtk.Box.BoxChild)(this.vbox13[this.lblRoutingSuggestion]));
                w53.Position = 2;
                w53.Expand = false;
                w53.Fill = false;

                // Container child vbox13.Gtk.Box+BoxChild
                this.btnAddComment = new Gtk.Button();
                this.btnAddComment.CanFocus = true;
                this.btnAddComment.Name = "btnAddComment";
                this.btnAddComment.UseUnderline = true;
                this.btnAddComment.Relief = ((Gtk.ReliefStyle)(2));
                // Container child btnAddComment.Gtk.Container+ContainerChild
                Gtk.Alignment w54 = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
                // Container child GtkAlignment.Gtk.Container+ContainerChild
                Gtk.HBox w55 = new Gtk.HBox();
                w55.Spacing = 2;
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Image w56 = new Gtk.Image();
                w55.Add(w56);
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Label w58 = new Gtk.Label();
                w55.Add(w58);
                w54.Add(w55);
                this.btnAddComment.Add(w54);
                this.vbox13.Add(this.btnAddComment);
                Gtk.Box.BoxChild w63 = ((Gtk.Box.BoxChild)(this.vbox13[this.btnAddComment]));
                w63.Position = 3;
                w63.Expand = false;
                w63.Fill = false;
                // Container child vbox13.Gtk.Box+BoxChild
                
                this.lblAddComment = new Gtk.Label();
                this.lblAddComment.Name = "lblAddComment";
                this.lblAddComment.LabelProp = Mono.Unix.Catalog.GetString("Add new comment");
                this.vbox13.Add(this.lblAddComment);
                Gtk.Box.BoxChild w64 = ((Gtk.Box.BoxChild)(this.vbox13[this.lblAddComment]));
                w64.Position = 4;
                w64.Expand = false;
                w64.Fill = false;
                // Container child vbox13.Gtk.Box+BoxChild
                this.btnSend = new Gtk.Button();
                this.btnSend.CanFocus = true;
                this.btnSend.Name = "btnSend";
                this.btnSend.UseUnderline = true;
                this.btnSend.Relief = ((Gtk.ReliefStyle)(2));
                // Container child btnSend.Gtk.Container+ContainerChild
                Gtk.Alignment w65 = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
                // Container child GtkAlignment.Gtk.Container+ContainerChild
                Gtk.HBox w66 = new Gtk.HBox();
                w66.Spacing = 2;
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Image w67 = new Gtk.Image();
                w66.Add(w67);
                // Container child GtkHBox.Gtk.Container+ContainerChild
                Gtk.Label w69 = new Gtk.Label();
                w66.Add(w69);
                w65.Add(w66);
                this.btnSend.Add(w65);
                this.vbox13.Add(this.btnSend);
                Gtk.Box.BoxChild w74 = ((Gtk.Box.BoxChild)(this.vbox13[this.btnSend]));
                w74.Position = 5;
                w74.Expand = false;
                w74.Fill = false;
                // Container child vbox13.Gtk.Box+BoxChild
                this.lblSend = new Gtk.Label();
                this.lblSend.Name = "lblSend";
                this.lblSend.LabelProp = Mono.Unix.Catalog.GetString("Send");
                this.vbox13.Add(this.lblSend);
                Gtk.Box.BoxChild w75 = ((Gtk.Box.BoxChild)(this.vbox13[this.lblSend]));
                w75.Position = 6;
                w75.Expand = false;
                w75.Fill = false;



                this.vbox12.Add(this.vbox13);
                Gtk.Box.BoxChild w76 = ((Gtk.Box.BoxChild)(this.vbox12[this.vbox13]));
                w76.Position = 0;

                // Container child vbox13.Gtk.Box+BoxChild
                this.vbox14 = new Gtk.VBox();
                this.vbox14.Name = "vbox14";
                this.vbox14.Spacing = 0;

                // Container child vbox10.Gtk.Box+BoxChild
                this.statuscontrol1 = new StatusControl();
                this.statuscontrol1.Events = ((Gdk.EventMask)(256));
                this.statuscontrol1.Name = "statuscontrol1";
                this.statuscontrol1.IsSuccess = false;
                
                statuscontrol1.ChildVisible = false;
                statuscontrol1.HeightRequest= 8;
                Gtk.Box.BoxChild wScontrBoxChild1 = ((Gtk.Box.BoxChild)(this.vbox14[this.statuscontrol1]));
                wScontrBoxChild1.Child.Visible=false;
                this.vbox14.Add(this.statuscontrol1);
                wScontrBoxChild1.Position = 0;
                wScontrBoxChild1.Expand = false;
                wScontrBoxChild1.Fill = false;
                // Container child vbox10.Gtk.Box+BoxChild
                this.statuscontrol2 = new StatusControl();
                this.statuscontrol2.Events = ((Gdk.EventMask)(256));
                this.statuscontrol2.Name = "statuscontrol2";
                this.statuscontrol2.IsSuccess = false;
                statuscontrol2.ChildVisible = false;
                statuscontrol2.HeightRequest= 8;
                this.vbox14.Add(this.statuscontrol2);
                Gtk.Box.BoxChild w79 = ((Gtk.Box.BoxChild)(this.vbox14[this.statuscontrol2]));
                w79.Child.Visible=false;
                w79.Position = 1;
                w79.Expand = false;
                w79.Fill = false;
                // The status lines go below the button column in the right column.
                this.vbox12.Add(this.vbox14);
                Gtk.Box.BoxChild w80 = ((Gtk.Box.BoxChild)(this.vbox12[this.vbox14]));
                w80.Position = 2;
                w80.Expand = false;
                w80.Fill = false;
                this.hbox8.Add(this.vbox12);
                Gtk.Box.BoxChild w81 = ((Gtk.Box.BoxChild)(this.hbox8[this.vbox12]));
                w81.Position = 2;
                w81.Expand = false;
                w81.Fill = false;

                // Container child eventbox1.Gtk.Container+ContainerChild
                this.vbox1.Add(hbox8);
                Gtk.Box.BoxChild wvbox1BoxChild = ((Gtk.Box.BoxChild)(this.vbox1[hbox8]));
                wvbox1BoxChild.Position = 2;

                // eventbox1 carries the window background and holds everything.
                this.eventbox1.Add(vbox1);

                // Container child FormDrariNo.Gtk.Container+ContainerChild
                this.Add(this.eventbox1);
                // Hide the statuscontrol1 and statuscontrol2 by default
                statuscontrol1.Disable();
                // Both status lines start disabled; DisplayStepStatusLabelMessage makes a line
                // sensitive again when it shows a message.
                statuscontrol2.Disable();

                // All four image buttons get the same five handlers: click plus the hover and
                // press image swaps.
                this.btnAddComment.Clicked += new EventHandler(OnBtnAddCommentClicked);
                this.btnAddComment.Left += new EventHandler(OnBtnAddCommentLeft);
                this.btnAddComment.Pressed += new EventHandler(OnBtnAddCommentPressed);
                this.btnAddComment.Released += new EventHandler(OnBtnAddCommentReleased);
                this.btnAddComment.Entered += new EventHandler(OnBtnAddCommentEntered);
                this.btnSend.Clicked += new EventHandler(OnBtnSendClicked);
                this.btnSend.Left += new EventHandler(OnBtnSendLeft);
                this.btnSend.Pressed += new EventHandler(OnBtnSendPressed);
                this.btnSend.Released += new EventHandler(OnBtnSendReleased);
                this.btnSend.Entered += new EventHandler(OnBtnSendEntered);
                this.btnSupport.Clicked += new EventHandler(OnBtnSupportClicked);
                this.btnSupport.Left += new EventHandler(OnBtnSupportLeft);
                this.btnSupport.Pressed += new EventHandler(OnBtnSupportPressed);
                this.btnSupport.Released += new EventHandler(OnBtnSupportReleased);
                this.btnSupport.Entered += new EventHandler(OnBtnSupportEntered);

                // The routing suggestion button is wired the same way.
                this.btnRoutingSuggestion.Clicked += new EventHandler(OnBtnRoutingSuggestionClicked);
                this.btnRoutingSuggestion.Left += new EventHandler(OnBtnRoutingSuggestionLeft);
                this.btnRoutingSuggestion.Pressed += new EventHandler(OnBtnRoutingSuggestionPressed);
                this.btnRoutingSuggestion.Released += new EventHandler(OnBtnRoutingSuggestionReleased);
                this.btnRoutingSuggestion.Entered += new EventHandler(OnBtnRoutingSuggestionEntered);
                // Closing the window saves its entries through FormClosing.
                this.Destroyed += delegate { FormClosing(); };
                // The footer's home goes home before it closes this window, and the home tile's count
                // merges (and removes) the files waiting in the upload folder, this window's own too:
                // the entries are saved first.
                this.footer2.GoHomeButton.Clicked -= this.footer2.OnBtnHomeClicked;
                // With the home handler removed and added again after this one, FormClosing runs
                // before the footer's own home handler.
                this.footer2.GoHomeButton.Clicked += delegate { FormClosing(); };
                this.footer2.GoHomeButton.Clicked += this.footer2.OnBtnHomeClicked;

                // Images, tooltips and label texts are set after all widgets exist, since
                // ResetControls writes to them.
                this.ResetControls();

                // The window keeps its built size.
                this.AllowGrow = false;
                this.Resizable = false;

                // The merge runs only after the handlers are wired, so the widgets made by
                // CustomBuild1 live in a finished window.
                m_MergedDBFileName = this.CreateMergedDatabase();
                if (m_MergedDBFileName.Length > 0)
                {
                    m_Step = @"Get Data From Merged Database";
                    System.Collections.ArrayList colNames = this.GetColumnNames(m_MergedDBFileName, "drarino");
                    string retrievalQuery = this.CreateRetrievalQuery(colNames, "drarino");
                    m_Table = this.GetDataTable(m_MergedDBFileName, retrievalQuery);
                    // Marks all loaded rows as Unchanged, so SaveDB later writes only rows that
                    // were added, edited or deleted in this window.
                    m_Table.AcceptChanges();
                    // Builds one entry per loaded row, or one blank entry when the table is empty.
                    CustomBuild1(false);
                }
            }
            catch (Exception exc)
            {
            	// m_Step names the last stage reached, telling a failed merge apart from a failed
            	// read.
            	Program.Log.Error("Error Loading DrariNo: Step="+ m_Step+" :"  + DockLib.DALDENORDockException.GetFullDescription(exc));
             	DocUtils.UpdateSQLLiteAnalytics(5,7);
            }
		}
        /// <summary>
        /// Sets button images, tooltips and localized texts, and hides the status lines. It reloads
        /// most of the shared static images from resources first and shrinks them on small screens.
        /// </summary>
        private void ResetControls()
        {
            // Create images used on the buttons
            btnAddComment.FocusOnClick=false;
            // Buttons do not take focus when clicked.
            btnSend.FocusOnClick=false;
            btnRoutingSuggestion.FocusOnClick=false;
            // Fresh Image widgets replace the shared static ones; support_rollover is not reloaded
            // here and keeps its current image.
            comment_image_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_active.png")));
            send_image_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_active.png")));
            support_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_active.png")));

            send_image_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_rollover.png")));
            send_image_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_Updates1_down.png")));
            support_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_down.png")));

            comment_image_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_rollover.png")));
            comment_image_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_NewComment_down.png")));
            support_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_support_down.png")));
           
            suggestion_image_active = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_routing_active.png")));
            suggestion_image_rollover = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_routing_rollover.png")));
            suggestion_image_down = new Image(Gdk.Pixbuf.LoadFromResource(GetImageResourcePath("btn_routing_down.png")));
            
            // On screens up to 600 pixels high every button image is scaled to 38 by 38 pixels
            // with bilinear filtering.
            if (!(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 600))
            {
                int iw, ih;
                iw = ih = 38;
                send_image_active.Pixbuf = send_image_active.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                send_image_rollover.Pixbuf = send_image_rollover.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                send_image_down.Pixbuf = send_image_down.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                comment_image_active.Pixbuf = comment_image_active.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                comment_image_rollover.Pixbuf = comment_image_rollover.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                comment_image_down.Pixbuf = comment_image_down.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                support_active.Pixbuf = support_active.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                support_rollover.Pixbuf = support_rollover.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                support_down.Pixbuf = support_down.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                suggestion_image_active.Pixbuf = suggestion_image_active.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                suggestion_image_rollover.Pixbuf = suggestion_image_rollover.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
                suggestion_image_down.Pixbuf = suggestion_image_down.Pixbuf.ScaleSimple(iw, ih, InterpType.Bilinear);
            }

            // Each button starts with its normal image; the hover and press handlers swap from
            // here.
            btnSend.Image = send_image_active;
            btnSend.TooltipText = Languages.GetString("ToolTipBtnSendDrariNo");
            btnAddComment.Image = comment_image_active;
            btnAddComment.TooltipText = Languages.GetString("ToolTipBtnAddDrariNoComments");
            btnSupport.Image = support_active;
            btnSupport.TooltipText = Languages.GetString("ToolTipBtnSupport");
            btnRoutingSuggestion.Image = suggestion_image_active;
            btnRoutingSuggestion.TooltipText = Languages.GetString("LblRoutingSuggestion");
            // Visible texts come from Languages, replacing the catalog texts set during building.
            lblAddComment.Text = Languages.GetString("LblAddComment");
            lblReplyAddress.Text = Languages.GetString("LblReplyAddress");
            lblFeedback.Text = Languages.GetString("LblDrariNoFeedback");
            lblSend.Text = Languages.GetString("LblSendComment");
            lblSupport.Text = Languages.GetString("LblSupport2");
            lblRoutingSuggestion.Text = Languages.GetString("LblRoutingSuggestion");
            footer2.LabelFooterTitle = Languages.GetString("LblDrariNo");

            // Set Label control styles
            DocUtils.SetBodyLabelTitle(lblReplyAddress);
            DocUtils.SetLabelStyleNormal(lblSend);
            DocUtils.SetLabelStyleNormal(lblSupport);
            DocUtils.SetLabelStyleNormal(lblAddComment);
            DocUtils.SetLabelStyleNormal(lblRoutingSuggestion);
            DocUtils.SetLabelStyleFeedback(lblFeedback);

            // Initially hide successful/failed label
            statuscontrol1.Child.Visible = false;
            // Both the inner child and the status controls themselves are hidden.
            statuscontrol2.Child.Visible = false;

            statuscontrol1.Visible = false;
            statuscontrol2.Visible = false;
        }

        /// <summary>
        /// Only writes two log entries; the blank entry itself is made by CustomBuild1(true) in the
        /// caller.
        /// </summary>
        private void AddComment()
        {
            DALDENORLogger.Log(DocUtils.LogPosition.PRECEDER, "Adding comment", EventProcessingService.DALDENORLogType.Info);

            DALDENORLogger.Log(DocUtils.LogPosition.SUCCESSOR, "Done adding comment", EventProcessingService.DALDENORLogType.Info);
        }
        
        /// <summary>
        /// rowHandle is a stored ID, matched through m_Table's primary key by Rows.Find. The row is
        /// marked Deleted and SaveDB issues the DELETE at once and then accepts the change. If no
        /// row has that ID, Find returns null and the call throws to OnBtnClicked's catch.
        /// </summary>
        private void DeleteComment(int rowHandle)
        {
            
            m_Table.Rows.Find(rowHandle).Delete();
            this.SaveDB();
        }

		/// <summary>
		/// Runs from the window's Destroyed event and from the footer's home button.
		/// ProcessDone(false) saves without asking, and runs only when no save has happened yet.
		/// </summary>
		public void FormClosing()
        {
            if (!m_ProcessDone) ProcessDone(false);
        }

        /// <summary>
        /// Step 0 fills statuscontrol1 and step 1 statuscontrol2 with the localized text for
        /// messageID; any other step does nothing. isSuccess sets how the line shows success or
        /// failure.
        /// </summary>
        public void DisplayStepStatusLabelMessage(string messageID, int step, bool isSuccess)
        {
            // Null checks let this run before Initialize has created the status controls.
            switch (step)
            {
                case 0:
                    if (statuscontrol1 != null)
                    {
                        statuscontrol1.Sensitive = true;
                        statuscontrol1.SetLabel(DockLib.Languages.GetString(messageID));
                        statuscontrol1.IsSuccess = isSuccess;
                        statuscontrol1.StatusLabel.Sensitive = true;
                        statuscontrol1.StatusImage.Sensitive = true;
                    }
                    break;
                case 1:
                    if (statuscontrol2 != null)
                    {
                        statuscontrol2.Sensitive = true;
                        statuscontrol2.SetLabel(DockLib.Languages.GetString(messageID));
                        statuscontrol2.IsSuccess = isSuccess;
                        statuscontrol2.StatusLabel.Sensitive = true;
                        statuscontrol2.StatusImage.Sensitive = true;
                    }
                    break;
            }
		}

        /// <summary>
        /// Saves the entries: copies the widgets into m_Table, writes the changes into the merged
        /// file, renames it with a Ready_ prefix and, with a connection, creates FormUploadDrariNo.
        /// With ask true it first confirms online, or shows a message offline, and closes the
        /// window. Any exception shows the step-1 failure status and is logged.
        /// </summary>
        private void ProcessDone(bool ask)
        {
            try
            {
                // The widgets are copied into the table before anything is saved.
                this.UpdateComments();
                // Set before the dialogs, so Destroy below, which fires FormClosing, does not save
                // again.
                m_ProcessDone = true;
                DockDialog dlgMain = new DockDialog(this);
                // Step 0 status shows that sending has started.
                DisplayStepStatusLabelMessage("Step0SendingMessage", 0, true);
                // An empty table deletes the merged file and stops, since there is nothing to
                // upload.
                if (m_Table.Rows.Count > 0)
                {
                    // SaveDB returns false when an entry lacks a category, after showing the
                    // message, and on a database error, which it logs.
                    if (!this.SaveDB()) return;
                    // Deletes during this session can leave the saved table empty; the merged file
                    // is then deleted.
                    if (m_Table.Rows.Count == 0)
                    {
                        if (System.IO.File.Exists(m_MergedDBFileName)) System.IO.File.Delete(m_MergedDBFileName);
                        return;
                    }
                    // With ask false, as from FormClosing, no dialog is shown and the code goes
                    // straight to the rename.
                    if (ask == true)
                    {
                        //if Online only
                        if (Program.Online)
                        {
                           // Online, the user confirms the send; No returns before the rename, so
                           // the merged file keeps its timestamped name.
                           DocUtils.DialogResult result = dlgMain.ShowMessageFromKey("TNDDock409", "TNDDock409", DocUtils.MessageBoxButtons.YesNo);
                            
                            if (result ==  DocUtils.DialogResult.No)
                            {
                                return;
                            }
                            // After the second message is acknowledged with OK, the feedback label
                            // elsewhere is reset and the window is destroyed; the code then goes
                            // on to the rename.
                            DockDialog dlg = new DockDialog(this);
                            DocUtils.DialogResult result1 = dlg.ShowMessageFromKey("TNDDock379");
                                if (result1 == DocUtils.DialogResult.OK)
                                {
                                	MainClass.ResetDrariNoLabel();
                                	this.Destroy();
                                }
                            
                        }
                        else {
                        	// Offline with ask, a message is shown and the window closed, and the
                        	// file is still renamed below.
                        	dlgMain.ShowMessageFromKey("TNDDock726",DocUtils.MessageBoxButtons.OK) ;
                        	this.Destroy();
                        }
                    }

                }
                else {
                	// No rows at all: the merged file is deleted and nothing is renamed.
                	if (System.IO.File.Exists(m_MergedDBFileName)) System.IO.File.Delete(m_MergedDBFileName);
                    return;
                }
                // A merged file X.DB in folder F moves to F/Ready_X.DB.
                FileInfo fi = new FileInfo(m_MergedDBFileName);
                string filename = fi.Directory.ToString() + System.IO.Path.DirectorySeparatorChar + "Ready_" + fi.Name;
                File.Move(m_MergedDBFileName, filename);
                //Order of these tasks are important. This should aways come after the file has been copied to the Read_*.*
                if (!DownLoader.HaveInternetConnection())
                {
                    // Without an internet connection an analytics entry is written and the renamed
                    // file stays in the folder.
                    DocUtils.UpdateSQLLiteAnalytics(5, 2);
                    return;
                }
                // FormUploadDrariNo is created for the device, and step 1 is then shown as done.
                FormUploadDrariNo uploadFileDrariNo = new FormUploadDrariNo(m_Device);
                DisplayStepStatusLabelMessage("Step1MessageSent", 1, true);
                return;
            }
            catch (Exception exc)
            {
                // Any failure in saving, renaming or creating the upload form ends here.
                DisplayStepStatusLabelMessage("Step1MessageSendFailed", 1, false);
                Program.Log.Error("Error Saving/Sending DrariNo: " + DockLib.DALDENORDockException.GetFullDescription(exc));
            }
        }
        //Checking and deleting drarino.db is task of uploadfile module.
        #region General Database Handling Methods
        #region FileHandling

        /// <summary>
        /// This method creates the merged database from all the tNnDock, TND and RMDock DrariNo.DB files copied to the destination cache folder.
        /// </summary>
        /// <returns>returns a string of the name of the merged database.</returns>
        private string CreateMergedDatabase()
        {
            // The merge is built in a fixed temporary file in the cache folder and renamed at the
            // end.
            System.IO.FileInfo mergedDBFileInfo = new System.IO.FileInfo(m_Device.CacheUploadPath + System.IO.Path.DirectorySeparatorChar + "TEMP_DrariNo.DB");
            // A stale temporary file is removed first, since the CREATE TABLE in
            // CreateBlankDataBase fails when the table already exists.
            if (mergedDBFileInfo.Exists)
            {
                m_Step = "Delete Existing Database: " + m_Device.CacheUploadPath + System.IO.Path.DirectorySeparatorChar + "TEMP_DrariNo.DB";
                mergedDBFileInfo.Delete();
            }
            m_Step = @"Create Merged database";
            // The new file gets the full column set, which decides which columns later rows can
            // hold.
            CreateBlankDataBase(mergedDBFileInfo.FullName);
            // With no listed files the merged file stays empty but is still renamed and returned.
            if (m_Files != null)
            {
              // One connection to the merged file serves all copies; each source file opens its
              // own inside CopyDB.
              using(SQLiteConnection conn = new SQLiteConnection("Data Source=" + mergedDBFileInfo.FullName)) 
              {
                try
                {
                    conn.Open();
                    // Files are copied in the order GetFiles listed them.
                    for (int i = 0; i < m_Files.Length; i++)
                    {
                        // Files already deleted by an earlier merge in this window fail the Exists
                        // check, since Initialize and GetDrariNoRows both merge from the same
                        // m_Files list. The temporary target itself is never copied into itself.
                        if (!System.IO.File.Exists(m_Files[i].FullName) || m_Files[i].Name.IndexOf("TEMP_DrariNo.DB") >= 0) continue;
                        m_Step = @"Copy Database " + m_Files[i].FullName + " to Merged Database";
                        // Each source file is deleted once CopyDB has copied all of it; a file
                        // that failed stays for the next merge.
                        if (CopyDB(conn, m_Files[i].FullName))
                            m_Files[i].Delete();
                    }
                }
                catch (System.Exception exc)
                {
                   // A failure while opening or looping is logged and the merge goes on to the
                   // rename with whatever was copied.
                   Program.Log.Warn("Error Creating Merged Database: " + DockLib.DALDENORDockException.GetFullDescription(exc));
                    DocUtils.UpdateSQLLiteAnalytics(5,7);
                }
                finally
                {
                    conn.Close();
                }
            }
            }
            
            
            // The final name is the current time plus "_DrariNo.DB"; hh is the 12-hour clock, so
            // 14:05:09 prints as 020509.
            string mergedDBName = m_Device.CacheUploadPath + System.IO.Path.DirectorySeparatorChar + String.Format("{0:yyyyMMdd_hhmmss}", System.DateTime.Now) + "_" + "DrariNo.DB";
            m_Step = @"Rename Merged Database " + mergedDBFileInfo.FullName + " to " + mergedDBName;
            // File.Move throws if a file of that name already exists, and the exception goes to
            // the caller.
            System.IO.File.Move(mergedDBFileInfo.FullName, mergedDBName);
            // The returned path is never empty, since it always includes the folder and file name.
            return mergedDBName;
        }

		/// <summary>
            /// Method copies data from one database (a Dock DrariNo.DB) to the Merged Database that will be uploaded.
            /// Only columns that are present in the Merged database are copied. Future compatability is achieved without requiring application updates.
            /// </summary>
            /// <param name="conn">Connection to the Merged Database.</param>
            /// <param name="dbName">The filename of the individual DrariNo Database to copy.</param>
            /// <returns>true when every row of the file was copied.</returns>
            private bool CopyDB(SQLiteConnection conn, string dbName)
            {
                // Copies every row of one source file into the merged file and returns true only
                // when all of them were inserted. Any failure is logged and returns false, and
                // rows inserted before it stay in the merged file.
                using (SQLiteConnection connMerge = new SQLiteConnection("Data Source=" + dbName))
                {
                    try
                    {
                        m_Step = @"Open Individual Database";
                        connMerge.Open();
                        m_Step = @"Extract Data from Individual Database";
                        // Column names come from the source file's own table, so a source column
                        // the merged schema lacks makes the INSERT fail, which returns false.
                        System.Collections.ArrayList colNames = this.GetColumnNames(dbName, "drarino");
                        string retrievalQuery = this.CreateRetrievalQuery(colNames, "drarino");
                        SQLiteCommand exec = new SQLiteCommand(retrievalQuery, connMerge);
                        SQLiteDataReader read = exec.ExecuteReader();
                        // Each source row becomes one parameterized INSERT.
                        while (read.Read())
                        {
                            System.Text.StringBuilder sbCommand = new System.Text.StringBuilder("INSERT INTO drarino (");
                            System.Text.StringBuilder sbVal = new System.Text.StringBuilder("VALUES (");
                            System.Collections.ArrayList values = new System.Collections.ArrayList();
							// Records whether the source has the version columns, so they can be
							// filled when missing.
							bool tandVersionColumExists = false;
							string tStr;
                            foreach (string col in colNames)
                            {
                                    // ID is left out so the merged table's AUTOINCREMENT gives new
                                    // IDs, and rows with equal IDs from different files do not
                                    // collide.
                                    if (col != "ID")
                                    {
                                        sbCommand.Append(col + ",");
										tStr = read[col].ToString ();

										if (col.Equals ("TndVersion"))
											tandVersionColumExists = true;
                                        // Values are bound by type: DBNull as a literal null, and
                                        // string, Int64, Double and Single as parameters.
                                        if (read[col].GetType().Equals(typeof(System.DBNull)))
                                        {
                                            sbVal.Append("null,");
                                        }
                                        else if (read[col].GetType().Equals(typeof(string)))
                                        {
                                            sbVal.Append(this.AddValue(values, tStr));
                                        }
                                        else if (read[col].GetType().Equals(typeof(System.Int64)))
                                        {
                                            sbVal.Append(this.AddValue(values, read[col]));
                                        }
                                        else if (read[col].GetType().Equals(typeof(System.Double)))
                                        {
                                            sbVal.Append(this.AddValue(values, read[col]));
                                        }
                                        else if (read[col].GetType().Equals(typeof(System.Single)))
                                        {
                                            sbVal.Append(this.AddValue(values, read[col]));
                                        }
                                        else
                                        {
                                            // Any other value type, such as a blob, is written as
                                            // null.
                                            sbVal.Append("null,");
                                        }
                                    }
                                
                            }
							//fix for bugid:745 to fill the below colums with null values when they don't exist.
							if (!tandVersionColumExists) 	{
								// Without the version columns the current versions are added,
								// bound like the other values. Source columns ID, Title and
								// Comments give "INSERT INTO drarino
								// (Title,Comments,TndVersion,DockVersion,MapDataVersion,IncrementalVersion)
								// VALUES (@p0,@p1,@p2,@p3,@p4,@p5)".
								sbCommand.Append ("TndVersion,");
								sbCommand.Append ("DockVersion,");
								sbCommand.Append ("MapDataVersion,");
								sbCommand.Append ("IncrementalVersion,");

								tStr = m_Device.GetSoftwareVersion ();
								sbVal.Append (this.AddValue (values, tStr));

								tStr=System.Windows.Forms.Application.ProductVersion;
								sbVal.Append (this.AddValue (values, tStr));

								tStr = Program.IsDeviceConnected ? m_Device.GetMapDataVersion (Program.LaunchAppType) : DocUtils.GetSQLLiteSettingValue (Program.CurrentDevice, "MapDataVersion");
								sbVal.Append (this.AddValue (values, tStr));

								tStr = Program.IncrementalMD5;
								sbVal.Append (this.AddValue (values, tStr));
							}
                            // Drops the trailing comma from both lists. Example: "INSERT INTO
                            // drarino (Title,Location," and "VALUES (@p0,@p1," become "INSERT
                            // INTO drarino (Title,Location) VALUES (@p0,@p1)".
                            sbCommand.Remove(sbCommand.ToString().Length - 1, 1);
                            sbCommand.Append(") ");
                            sbVal.Remove(sbVal.ToString().Length - 1, 1);
                            sbVal.Append(")");
                            // The values list is bound in order, @p0 onward.
                            this.ExecuteNonQuery(conn, sbCommand.ToString() + sbVal.ToString(), values);
                        }
                        read.Close();
                        // true tells CreateMergedDatabase the source file can be deleted.
                        return true;
                    }
                    catch (System.Exception exc)
                    {
                        Program.Log.Warn("Error merging DrariNo.db File: " + DockLib.DALDENORDockException.GetFullDescription(exc));
                    	DocUtils.UpdateSQLLiteAnalytics(5,7);
                    	// false keeps the source file for the next merge.
                    	return false;
                    }
                    finally
                    {
                        connMerge.Close();
                    }
                }
            }
        #endregion FileHandling

        #region Database

         
               /// <summary>
        /// This method checks whether unacceptable characters are present in the Title and Comments fields. 
        /// If one or more unacceptable characters is found, then it displays a message and sets the cell position of the first unacceptable
        /// character and returns a status of false.
        /// </summary>
        /// <param name="index">The index of the row that contains the first unacceptable character.</param>
        /// <returns>a value if there are unacceptable characters in the database</returns>
        private string CheckFields(out int index)
        {
            // Returns a localized message for the first entry without a category, and "" when
            // every entry has one. index counts every row, deleted ones included, and is -1 when
            // nothing is found.
            index = -1;
            foreach (System.Data.DataRow row in this.m_Table.Rows)
            {
                index = index + 1;
                // Deleted rows are skipped, since reading a deleted row's current values throws.
                if (row.RowState == System.Data.DataRowState.Deleted)
                    continue;
                // An empty Title, including a DBNull one, counts as missing.
                if (row["Title"].ToString() == "")
                {
                    return DockLib.Languages.GetString("TNDDock422");
                }
            }
            // -1 again after a full pass, so callers see no offending row.
            index = -1;
            return "";
        }
         /// <summary>
        /// This method resaves all the data from the datagridview to the database.
        /// </summary>
        /// <returns>returns the value true or false on the save database operation</returns>
        private bool SaveDB()
        {
            // Writes each pending row state of m_Table into the merged file and then accepts all
            // changes. An entry without a category shows a message and returns false before
            // anything is written.
            int index = -1;
            string message = this.CheckFields(out index);
            if (message != "")
            {
                // The message comes from CheckFields and is shown in a Windows Forms box.
                System.Windows.Forms.MessageBox.Show(message);
                return false;
            }
            // A new connection per save; the table's row states decide what is written.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + m_MergedDBFileName))
            {              
              // Columns come from the merged file's schema, not from the table.
              System.Collections.ArrayList columns = this.GetColumnNames(m_MergedDBFileName, "drarino");
              try
              {
                    conn.Open();
                    foreach (System.Data.DataRow row in this.m_Table.Rows)
                    {
                        // Added rows are inserted without ID, so the file gives them new IDs.
                        if (row.RowState == System.Data.DataRowState.Added)
                        {
                            StringBuilder sbCommand = new StringBuilder("INSERT INTO drarino (");
                            StringBuilder sbVal = new StringBuilder("VALUES (");
                            System.Collections.ArrayList values = new System.Collections.ArrayList();
                            foreach (string col in columns)
                            {
                                if (col != "ID")
                                {
                                    sbCommand.Append(col + ",");
                                    string tStr = row[col].ToString();
                                    // Values are bound by type like in CopyDB, for DBNull, string,
                                    // Int64 and Double.
                                    if (row[col].GetType().Equals(typeof(System.DBNull)))
                                    {
                                        sbVal.Append("null,");
                                    }
                                    else if (row[col].GetType().Equals(typeof(string)))
                                    {
                                        sbVal.Append(this.AddValue(values, tStr));
                                    }
                                    else if (row[col].GetType().Equals(typeof(System.Int64)))
                                    {
                                        sbVal.Append(this.AddValue(values, row[col]));
                                    }
                                    else if (row[col].GetType().Equals(typeof(System.Double)))
                                    {
                                        sbVal.Append(this.AddValue(values, row[col]));
                                    }
                                }
                            }
                            sbCommand.Remove(sbCommand.ToString().Length - 1, 1);
                            sbCommand.Append(") ");
                            sbVal.Remove(sbVal.ToString().Length - 1, 1);
                            sbVal.Append(")");
                            string ss = sbCommand.ToString() + sbVal.ToString();
                            this.ExecuteNonQuery(conn, sbCommand.ToString() + sbVal.ToString(), values);
                        }
                        else if (row.RowState == System.Data.DataRowState.Modified)
                        {
                            // Edited rows update only Title, Location and Comments, matched by ID.
                            System.Collections.ArrayList values = new System.Collections.ArrayList();
                            values.Add(row["Title"].ToString());
                            values.Add(row["Location"].ToString());
                            values.Add(row["Comments"].ToString());
                            values.Add(row["ID"]);
                            this.ExecuteNonQuery(conn, "UPDATE drarino SET Title=@p0,Location=@p1,Comments=@p2 WHERE ID=@p3", values);
                        }
                        else if (row.RowState == System.Data.DataRowState.Deleted)
                        {
                            System.Collections.ArrayList values = new System.Collections.ArrayList();
                            // Deleted rows need the Original version of ID, since a deleted row
                            // has no current values.
                            values.Add(row["ID", System.Data.DataRowVersion.Original]);
                            this.ExecuteNonQuery(conn, "DELETE FROM drarino WHERE ID=@p0", values);
                        }
                    }
                    // After all writes succeed the table is accepted: Added and Modified rows
                    // become Unchanged and Deleted rows leave the table.
                    this.m_Table.AcceptChanges();
                }
                catch (System.Exception exc)
                {
                	// A database error is logged and SaveDB returns false, and the row states stay
                	// pending because AcceptChanges was skipped.
                	Program.Log.Warn("Error Updating DrariNo database: " + DockLib.DALDENORDockException.GetFullDescription(exc));
                    DocUtils.UpdateSQLLiteAnalytics(5,7);
                    return false;
                }
                finally
                {
                    conn.Close();
                }

            }
            // true only after every write and the AcceptChanges.
            return true;
        }
        #endregion Database

        #region GeneralMethods
        /// <summary>
        /// Creates the file, when missing, and the drarino table with the full column set. There is
        /// no catch, so any failure goes to the caller.
        /// </summary>
        public void CreateBlankDataBase(string fileName)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + fileName))
            {
                try
                {
                    conn.Open();
                    // ID is the autoincrementing key; every other column is data that CopyDB and
                    // SaveDB fill by name.
                    this.ExecuteNonQuery(conn, "CREATE Table drarino (ID INTEGER PRIMARY KEY AUTOINCREMENT, EntityID INTEGER, Latitude DOUBLE, Longitude DOUBLE, Location VARCHAR(128), Title VARCHAR(128), EntryDate VARCHAR(20), TndVersion VARCHAR(32), DockVersion VARCHAR(32), MapDataVersion VARCHAR(32), Comments VARCHAR(2000), IncrementalVersion VARCHAR(50))");
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// This method returns a datatable built from the database read
        /// </summary>
        /// <param name="fileName">The filename of the source database</param>
        /// <param name="sql">An SQL statement to extract the desired data.</param>
        /// <returns>A datatable containing the database column definitions and the data read</returns>
        public System.Data.DataTable GetDataTable(string fileName, string sql)
        {
          // Reads the whole result of sql into a new DataTable whose columns take their names and
          // types from the reader. Errors are not caught and go to the caller.
          System.Data.DataTable dataTable = null;
          using(SQLiteConnection conn = new SQLiteConnection("Data Source=" + fileName)) 
          {
                conn.Open();
                SQLiteCommand exec = new SQLiteCommand(conn);
                exec.CommandText = sql;
                SQLiteDataReader read = exec.ExecuteReader();
                dataTable = new System.Data.DataTable();
                System.Collections.ArrayList dc = new System.Collections.ArrayList();
                for (int i = 0; i < read.FieldCount; i++)
                {
                    System.Data.DataColumn col = new System.Data.DataColumn();
                    col.ColumnName = read.GetName(i);
                    // Each column keeps the .NET type reported by SQLite, so INTEGER columns hold
                    // Int64 and DOUBLE columns Double.
                    col.DataType = read.GetFieldType(i);
                    if (col.ColumnName.Equals("ID"))
                    {
                        // An ID column autoincrements, so rows added by UpdateComments get an ID
                        // in the table before they are saved.
                        col.AutoIncrement = true;
                    }
                    dc.Add(col);
                    dataTable.Columns.Add(col);
                }

                while (read.Read())
                {
                    System.Data.DataRow dr = dataTable.NewRow();
                    for (int i = 0; i < dc.Count; i++)
                    {
                        System.Data.DataColumn col = (System.Data.DataColumn)dc[i];
                        if (col.ColumnName.Equals("ID"))
                        {
                            // The primary key is set while rows are read, so only a result with at
                            // least one row gets it; Rows.Find in DeleteComment depends on it.
                            dataTable.PrimaryKey = new System.Data.DataColumn[1] { dataTable.Columns["ID"] };
                        }

                      // Values are copied by position.
                      dr[(System.Data.DataColumn)dc[i]] = read[i];
                    }
                    dataTable.Rows.Add(dr);
                }
                read.Close();
                conn.Close();
          }
          // The table is returned with every row in the Added state; callers call AcceptChanges
          // when they need Unchanged rows.
          return dataTable;
        }

        /// <summary>
        /// This method executes a non-returning sql statement.
        /// </summary>
        /// <param name="conn">The connection on which to execute.</param>
        /// <param name="sql">The SQL statement to execute.</param>
        /// <returns></returns>
        public int ExecuteNonQuery(SQLiteConnection conn, string sql)
        {
            // Runs sql with no parameters and returns the affected row count; CreateBlankDataBase
            // uses it for the CREATE TABLE.
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// This method executes a non-returning sql statement whose values are bound as parameters @p0, @p1, ...
        /// </summary>
        /// <param name="conn">The connection on which to execute.</param>
        /// <param name="sql">The SQL statement to execute.</param>
        /// <param name="values">The parameter values in order.</param>
        /// <returns></returns>
        private int ExecuteNonQuery(SQLiteConnection conn, string sql, System.Collections.ArrayList values)
        {
            // Runs sql after binding values[i] to @pi, so the SQL text and the list must agree in
            // count and order.
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Count; i++)
            {
                // A null list entry is bound as DBNull.
                cmd.Parameters.AddWithValue("@p" + i.ToString(), values[i] ?? DBNull.Value);
            }
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds a value to the parameter list and returns its placeholder followed by a comma.
        /// </summary>
        private string AddValue(System.Collections.ArrayList values, object value)
        {
            // Adds value to the list and returns its placeholder: with two values already in the
            // list it returns "@p2,".
            values.Add(value);
            return "@p" + (values.Count - 1).ToString() + ",";
        }

        /// <summary>
        /// returns a string list of the database column names for the database referenced by dbName.
        /// </summary>
        /// <param name="dbName">The filename of the database of interest</param>
        /// <param name="tableName">The name of the table from which to extract the column list</param>
        /// <returns>a list of the column names contained in the table</returns>
        public System.Collections.ArrayList GetColumnNames(string dbName, string tableName)
        {
            System.Collections.ArrayList colNames = new System.Collections.ArrayList();
            System.Data.DataTable dt = GetDataTable(dbName, "PRAGMA table_info(" + tableName + ")");
            foreach (System.Data.DataRow row in dt.Rows)
            {
                colNames.Add(row["name"].ToString());
            }
            return colNames;
        }
        /// <summary>
        /// this method returns a properly formmated SQL Select statement used to extract data from tableName.
        /// </summary>
        /// <param name="colNames">The list of columns upon which the Select statement will be built.</param>
        /// <param name="tableName">The name of the table from which to extract the columns</param>
        /// <returns>Returns a properly formated SQL statement based upon the results of table_info</returns>
        public string CreateRetrievalQuery(System.Collections.ArrayList colNames, string tableName)
        {
            // Builds "SELECT a, b FROM table" from the given names, each trimmed.
            System.Text.StringBuilder sbSelect = new System.Text.StringBuilder();
            sbSelect.Append("SELECT ");
            foreach (string str in colNames)
            {
                sbSelect.Append(str.Trim() + ", ");
            }
            // Removes the trailing ", ". Example: ["ID", "Title"] gives "SELECT ID, Title FROM
            // drarino". colNames must not be empty, as the two characters removed would then come
            // from "SELECT " itself.
            sbSelect.Remove(sbSelect.ToString().Length - 2, 2);
            sbSelect.Append(" FROM " + tableName);
            return sbSelect.ToString();
        }
        /// <summary>
        /// This method checks the database referenced by dbName with the sql statement to see if any rows are returned by the sql statement.
        /// </summary>
        /// <param name="dbName">The name of the database</param>
        /// <param name="sql">The sql statement to execute</param>
        /// <returns>Returns True or False depending on whether rows exist.</returns>
        public bool HasRows(string dbName, string sql)
        {
            // Any error opening or reading is logged and thrown on, so an unreadable file is not
            // taken for an empty one.
            bool bResult = false;
            // Tells whether sql returns any row, without reading past the first.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbName))
            {
                try
                {
                    conn.Open();
                    string sqlQuery = sql;
                    SQLiteCommand exec = new SQLiteCommand(sqlQuery, conn);
                    SQLiteDataReader read = exec.ExecuteReader();
                    // HasRows is read before the reader is closed.
                    bResult = read.HasRows;
                    read.Close();
                }
                catch (System.Exception exc)
                {
                    DockLib.DALDENORLogger.Log( DocUtils.LogPosition.RESPONDER, exc.Message != null ? exc.Message : "Drarino reading from SQLLite failed.", EventProcessingService.DALDENORLogType.DALDENORWarn);

                    Program.Log.Warn("Error Checking for Data in DrariNo.db File: " + DockLib.DALDENORDockException.GetFullDescription(exc));
                    DocUtils.UpdateSQLLiteAnalytics(5,7);
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
            return bResult;
        }
        #endregion General Methods
        #endregion General Database Handling Methods

        //Selected Routing Suggestions Button
        //No difference right now, but they may want new clicked/released states
        protected void OnBtnRoutingSuggestionClicked(object sender, System.EventArgs e)
        {
            // Same forward into OnBtnClicked as the other buttons, here by the name
            // "btnRoutingSuggestion".
            btnRoutingSuggestion.State = StateType.Normal;
            OnBtnClicked(sender, e);
        }

        /// <summary>
        /// Hover start: hand cursor and the routing rollover image.
        /// </summary>
        protected void OnBtnRoutingSuggestionEntered(object sender, System.EventArgs e)
        {
            btnRoutingSuggestion.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
            btnRoutingSuggestion.Image = suggestion_image_rollover;
        }

        /// <summary>
        /// Hover end: arrow cursor and the normal routing image.
        /// </summary>
        protected void OnBtnRoutingSuggestionLeft(object sender, System.EventArgs e)
        {
            btnRoutingSuggestion.State = StateType.Normal;
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            btnRoutingSuggestion.Image = suggestion_image_active;
        }

        /// <summary>
        /// Pressed image while held.
        /// </summary>
        protected void OnBtnRoutingSuggestionPressed(object sender, System.EventArgs e)
        {
            btnRoutingSuggestion.State = StateType.Normal;
            btnRoutingSuggestion.Image = suggestion_image_down; 
        }

        /// <summary>
        /// Normal routing image on release.
        /// </summary>
        protected void OnBtnRoutingSuggestionReleased(object sender, System.EventArgs e)
        {
            btnRoutingSuggestion.State = StateType.Normal;
            btnRoutingSuggestion.Image = suggestion_image_active;  
        }
        #region Build methods
        /// <summary>
        /// Designer-style layout with fixed sizes. Unlike Initialize it creates no vboxRuntime,
        /// merges nothing, shows the window itself and hooks only click handlers plus the routing
        /// hover handlers, so CustomBuild1 cannot run after this alone.
        /// </summary>
        protected virtual void Build()
		{
			Stetic.Gui.Initialize (this);
			this.Name = "PriteVik.FormDrariNoNew1";
			this.Title = Mono.Unix.Catalog.GetString ("FormDrariNoNew1");
			this.WindowPosition = ((Gtk.WindowPosition)(4));
			this.eventbox1 = new Gtk.EventBox ();
			this.eventbox1.Name = "eventbox1";
			this.vbox1 = new Gtk.VBox ();
			// Fixed pixel size, where Initialize uses DRALARIAScreenConfig.
			this.vbox1.WidthRequest = 950;
			this.vbox1.HeightRequest = 600;
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			this.vbox1.BorderWidth = ((uint)(5));
			this.footer2 = new Footer ();
			this.footer2.WidthRequest = 0;
			// The footer is a fixed 100 pixels high here.
			this.footer2.HeightRequest = 100;
			this.footer2.Events = ((Gdk.EventMask)(256));
			this.footer2.Name = "footer2";
			this.vbox1.Add (this.footer2);
			Gtk.Box.BoxChild w1 = ((Gtk.Box.BoxChild)(this.vbox1 [this.footer2]));
			w1.Position = 0;
			w1.Expand = false;
			w1.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.hbox8 = new Gtk.HBox ();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vbox6 = new Gtk.VBox ();
			this.vbox6.WidthRequest = 150;
			this.vbox6.Name = "vbox6";
			// A spacing of 300 pixels between the left column's children.
			this.vbox6.Spacing = 300;
			// Container child vbox6.Gtk.Box+BoxChild
			this.vbox17 = new Gtk.VBox ();
			this.vbox17.Name = "vbox17";
			// Container child vbox17.Gtk.Box+BoxChild
			this.vbox9 = new Gtk.VBox ();
			this.vbox9.Name = "vbox9";
			this.vbox9.Spacing = 6;
			// Container child vbox9.Gtk.Box+BoxChild
			this.lblReplyAddress = new Gtk.Label ();
			this.lblReplyAddress.Name = "lblReplyAddress";
			this.lblReplyAddress.Xalign = 0.02f;
			this.lblReplyAddress.LabelProp = Mono.Unix.Catalog.GetString ("Email");
			this.vbox9.Add (this.lblReplyAddress);
			Gtk.Box.BoxChild w2 = ((Gtk.Box.BoxChild)(this.vbox9 [this.lblReplyAddress]));
			w2.Position = 0;
			w2.Expand = false;
			w2.Fill = false;
			// Container child vbox9.Gtk.Box+BoxChild
			this.entryEmail = new Gtk.Entry ();
			this.entryEmail.CanFocus = true;
			this.entryEmail.Name = "entryEmail";
			this.entryEmail.IsEditable = true;
			// This build uses '?' as the entry's hidden character; Initialize uses '●'.
			this.entryEmail.InvisibleChar = '?';
			this.vbox9.Add (this.entryEmail);
			Gtk.Box.BoxChild w3 = ((Gtk.Box.BoxChild)(this.vbox9 [this.entryEmail]));
			w3.Position = 1;
			w3.Expand = false;
			w3.Fill = false;
			this.vbox17.Add (this.vbox9);
			Gtk.Box.BoxChild w4 = ((Gtk.Box.BoxChild)(this.vbox17 [this.vbox9]));
			w4.Position = 0;
			w4.Expand = false;
			w4.Fill = false;
			this.vbox6.Add (this.vbox17);
			Gtk.Box.BoxChild w5 = ((Gtk.Box.BoxChild)(this.vbox6 [this.vbox17]));
			w5.Position = 0;
			w5.Expand = false;
			w5.Fill = false;
			this.hbox8.Add (this.vbox6);
			Gtk.Box.BoxChild w6 = ((Gtk.Box.BoxChild)(this.hbox8 [this.vbox6]));
			w6.Position = 0;
			w6.Expand = false;
			w6.Fill = false;
			w6.Padding = ((uint)(5));
			// Container child hbox8.Gtk.Box+BoxChild
			this.vboxTRWidgetMain = new Gtk.VBox ();
			this.vboxTRWidgetMain.Name = "vboxTRWidgetMain";
			this.vboxTRWidgetMain.Spacing = 6;
			// Container child vboxTRWidgetMain.Gtk.Box+BoxChild
			this.vbox7 = new Gtk.VBox ();
			this.vbox7.Name = "vbox7";
			this.vbox7.Spacing = 6;
			// Container child vbox7.Gtk.Box+BoxChild
			this.lblFeedback = new Gtk.Label ();
			this.lblFeedback.Name = "lblFeedback";
			this.lblFeedback.LabelProp = Mono.Unix.Catalog.GetString ("Feedback");
			this.lblFeedback.Wrap = true;
			this.vbox7.Add (this.lblFeedback);
			Gtk.Box.BoxChild w7 = ((Gtk.Box.BoxChild)(this.vbox7 [this.lblFeedback]));
			w7.Position = 0;
			w7.Expand = false;
			w7.Fill = false;
			// Container child vbox7.Gtk.Box+BoxChild
			this.scrolledwindow1 = new Gtk.ScrolledWindow ();
			this.scrolledwindow1.CanFocus = true;
			this.scrolledwindow1.Name = "scrolledwindow1";
			this.scrolledwindow1.ShadowType = ((Gtk.ShadowType)(1));
			this.scrolledwindow1.BorderWidth = ((uint)(5));
			// Container child scrolledwindow1.Gtk.Container+ContainerChild
			Gtk.Viewport w8 = new Gtk.Viewport ();
			w8.ShadowType = ((Gtk.ShadowType)(0));
			// Container child GtkViewport.Gtk.Container+ContainerChild
			this.vboxInsideScrollWindow = new Gtk.VBox ();
			this.vboxInsideScrollWindow.Name = "vboxInsideScrollWindow";
			this.vboxInsideScrollWindow.Spacing = 6;
			this.vboxInsideScrollWindow.BorderWidth = ((uint)(5));
			w8.Add (this.vboxInsideScrollWindow);
			this.scrolledwindow1.Add (w8);
			this.vbox7.Add (this.scrolledwindow1);
			Gtk.Box.BoxChild w10 = ((Gtk.Box.BoxChild)(this.vbox7 [this.scrolledwindow1]));
			w10.Position = 1;
			this.vboxTRWidgetMain.Add (this.vbox7);
			Gtk.Box.BoxChild w11 = ((Gtk.Box.BoxChild)(this.vboxTRWidgetMain [this.vbox7]));
			w11.Position = 0;
			this.hbox8.Add (this.vboxTRWidgetMain);
			Gtk.Box.BoxChild w12 = ((Gtk.Box.BoxChild)(this.hbox8 [this.vboxTRWidgetMain]));
			w12.Position = 1;
			// Container child hbox8.Gtk.Box+BoxChild
			this.vbox12 = new Gtk.VBox ();
			this.vbox12.WidthRequest = 150;
			this.vbox12.Name = "vbox12";
			this.vbox12.Spacing = 6;
			// Container child vbox12.Gtk.Box+BoxChild
			this.vbox13 = new Gtk.VBox ();
			this.vbox13.Name = "vbox13";
			this.vbox13.Spacing = 6;
			// Container child vbox13.Gtk.Box+BoxChild
			this.vbox10 = new Gtk.VBox ();
			this.vbox10.Name = "vbox10";
			this.vbox10.Spacing = 6;
			// Container child vbox10.Gtk.Box+BoxChild
			this.alignment12 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment12.Name = "alignment12";
			this.vbox10.Add (this.alignment12);
			Gtk.Box.BoxChild w13 = ((Gtk.Box.BoxChild)(this.vbox10 [this.alignment12]));
			w13.Position = 0;
			// Container child vbox10.Gtk.Box+BoxChild
			this.btnSupport = new Gtk.Button ();
			this.btnSupport.CanFocus = true;
			this.btnSupport.Name = "btnSupport";
			this.btnSupport.UseUnderline = true;
			this.btnSupport.Relief = ((Gtk.ReliefStyle)(2));
			// Container child btnSupport.Gtk.Container+ContainerChild
			Gtk.Alignment w14 = new Gtk.Alignment (0.5f, 0.5f, 0f, 0f);
			// Container child GtkAlignment.Gtk.Container+ContainerChild
			Gtk.HBox w15 = new Gtk.HBox ();
			w15.Spacing = 2;
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Image w16 = new Gtk.Image ();
			w15.Add (w16);
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Label w18 = new Gtk.Label ();
			w15.Add (w18);
			w14.Add (w15);
			this.btnSupport.Add (w14);
			this.vbox10.Add (this.btnSupport);
			Gtk.Box.BoxChild w23 = ((Gtk.Box.BoxChild)(this.vbox10 [this.btnSupport]));
			w23.Position = 1;
			w23.Expand = false;
			w23.Fill = false;
			// Container child vbox10.Gtk.Box+BoxChild
			this.lblSupport = new Gtk.Label ();
			this.lblSupport.Name = "lblSupport";
			this.lblSupport.LabelProp = Mono.Unix.Catalog.GetString ("Support Website");
			this.vbox10.Add (this.lblSupport);
			Gtk.Box.BoxChild w24 = ((Gtk.Box.BoxChild)(this.vbox10 [this.lblSupport]));
			w24.Position = 2;
			w24.Expand = false;
			w24.Fill = false;
			// Container child vbox10.Gtk.Box+BoxChild
			this.alignment13 = new Gtk.Alignment (0.5f, 0.5f, 1f, 1f);
			this.alignment13.Name = "alignment13";
			this.vbox10.Add (this.alignment13);
			Gtk.Box.BoxChild w25 = ((Gtk.Box.BoxChild)(this.vbox10 [this.alignment13]));
			w25.Position = 3;
			this.vbox13.Add (this.vbox10);
			Gtk.Box.BoxChild w26 = ((Gtk.Box.BoxChild)(this.vbox13 [this.vbox10]));
			w26.Position = 0;
			// Container child vbox13.Gtk.Box+BoxChild
			this.btnRoutingSuggestion = new Gtk.Button ();
			this.btnRoutingSuggestion.CanFocus = true;
			this.btnRoutingSuggestion.Name = "btnRoutingSuggestion";
			this.btnRoutingSuggestion.UseUnderline = true;
			this.btnRoutingSuggestion.Relief = ((Gtk.ReliefStyle)(2));
			// Container child btnRoutingSuggestion.Gtk.Container+ContainerChild
			Gtk.Alignment w27 = new Gtk.Alignment (0.5f, 0.5f, 0f, 0f);
			// Container child GtkAlignment.Gtk.Container+ContainerChild
			Gtk.HBox w28 = new Gtk.HBox ();
			w28.Spacing = 2;
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Image w29 = new Gtk.Image ();
			w28.Add (w29);
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Label w31 = new Gtk.Label ();
			w28.Add (w31);
			w27.Add (w28);
			this.btnRoutingSuggestion.Add (w27);
			this.vbox13.Add (this.btnRoutingSuggestion);
			Gtk.Box.BoxChild w36 = ((Gtk.Box.BoxChild)(this.vbox13 [this.btnRoutingSuggestion]));
			w36.Position = 1;
			w36.Expand = false;
			w36.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.lblRoutingSuggestion = new Gtk.Label ();
			this.lblRoutingSuggestion.Name = "lblRoutingSuggestion";
			this.lblRoutingSuggestion.LabelProp = Mono.Unix.Catalog.GetString ("Routing Suggestion");
			this.vbox13.Add (this.lblRoutingSuggestion);
			Gtk.Box.BoxChild w37 = ((Gtk.Box.BoxChild)(this.vbox13 [this.lblRoutingSuggestion]));
			w37.Position = 2;
			w37.Expand = false;
			w37.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.btnAddComment = new Gtk.Button ();
			this.btnAddComment.CanFocus = true;
			this.btnAddComment.Name = "btnAddComment";
			this.btnAddComment.UseUnderline = true;
			this.btnAddComment.Relief = ((Gtk.ReliefStyle)(2));
			// Container child btnAddComment.Gtk.Container+ContainerChild
			Gtk.Alignment w38 = new Gtk.Alignment (0.5f, 0.5f, 0f, 0f);
			// Container child GtkAlignment.Gtk.Container+ContainerChild
			Gtk.HBox w39 = new Gtk.HBox ();
			w39.Spacing = 2;
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Image w40 = new Gtk.Image ();
			w39.Add (w40);
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Label w42 = new Gtk.Label ();
			w39.Add (w42);
			w38.Add (w39);
			this.btnAddComment.Add (w38);
			this.vbox13.Add (this.btnAddComment);
			Gtk.Box.BoxChild w47 = ((Gtk.Box.BoxChild)(this.vbox13 [this.btnAddComment]));
			w47.Position = 3;
			w47.Expand = false;
			w47.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.lblAddComment = new Gtk.Label ();
			this.lblAddComment.Name = "lblAddComment";
			this.lblAddComment.LabelProp = Mono.Unix.Catalog.GetString ("Add new comment");
			this.vbox13.Add (this.lblAddComment);
			Gtk.Box.BoxChild w48 = ((Gtk.Box.BoxChild)(this.vbox13 [this.lblAddComment]));
			w48.Position = 4;
			w48.Expand = false;
			w48.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.btnSend = new Gtk.Button ();
			this.btnSend.CanFocus = true;
			this.btnSend.Name = "btnSend";
			this.btnSend.UseUnderline = true;
			this.btnSend.Relief = ((Gtk.ReliefStyle)(2));
			// Container child btnSend.Gtk.Container+ContainerChild
			Gtk.Alignment w49 = new Gtk.Alignment (0.5f, 0.5f, 0f, 0f);
			// Container child GtkAlignment.Gtk.Container+ContainerChild
			Gtk.HBox w50 = new Gtk.HBox ();
			w50.Spacing = 2;
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Image w51 = new Gtk.Image ();
			w50.Add (w51);
			// Container child GtkHBox.Gtk.Container+ContainerChild
			Gtk.Label w53 = new Gtk.Label ();
			w50.Add (w53);
			w49.Add (w50);
			this.btnSend.Add (w49);
			this.vbox13.Add (this.btnSend);
			Gtk.Box.BoxChild w58 = ((Gtk.Box.BoxChild)(this.vbox13 [this.btnSend]));
			w58.Position = 5;
			w58.Expand = false;
			w58.Fill = false;
			// Container child vbox13.Gtk.Box+BoxChild
			this.lblSend = new Gtk.Label ();
			this.lblSend.Name = "lblSend";
			this.lblSend.LabelProp = Mono.Unix.Catalog.GetString ("Send");
			this.vbox13.Add (this.lblSend);
			Gtk.Box.BoxChild w59 = ((Gtk.Box.BoxChild)(this.vbox13 [this.lblSend]));
			w59.Position = 6;
			w59.Expand = false;
			w59.Fill = false;
			this.vbox12.Add (this.vbox13);
			Gtk.Box.BoxChild w60 = ((Gtk.Box.BoxChild)(this.vbox12 [this.vbox13]));
			w60.Position = 0;
			// Container child vbox13.Gtk.Box+BoxChild
			this.vbox14 = new Gtk.VBox ();
			this.vbox14.Name = "vbox14";
			this.vbox14.Spacing = 6;
			// Container child vbox14.Gtk.Box+BoxChild
			this.statuscontrol1 = new StatusControl ();
			// Status lines get a fixed 250 by 25 pixel size.
			this.statuscontrol1.WidthRequest = 250;
			this.statuscontrol1.HeightRequest = 25;
            this.statuscontrol1.Events = ((Gdk.EventMask)(256));
			this.statuscontrol1.Name = "statuscontrol1";
			this.statuscontrol1.IsSuccess = false;
			this.vbox14.Add (this.statuscontrol1);
			Gtk.Box.BoxChild w61 = ((Gtk.Box.BoxChild)(this.vbox14 [this.statuscontrol1]));
			w61.Position = 0;
			w61.Expand = false;
			w61.Fill = false;
			// Container child vbox14.Gtk.Box+BoxChild
			this.statuscontrol2 = new StatusControl ();
			this.statuscontrol2.WidthRequest = 250;
			this.statuscontrol2.HeightRequest = 25;
            this.statuscontrol2.Events = ((Gdk.EventMask)(256));
			this.statuscontrol2.Name = "statuscontrol2";
			this.statuscontrol2.IsSuccess = false;
			this.vbox14.Add (this.statuscontrol2);
			Gtk.Box.BoxChild w62 = ((Gtk.Box.BoxChild)(this.vbox14 [this.statuscontrol2]));
			w62.Position = 1;
			w62.Expand = false;
			w62.Fill = false;
			this.vbox12.Add (this.vbox14);
			Gtk.Box.BoxChild w63 = ((Gtk.Box.BoxChild)(this.vbox12 [this.vbox14]));
			w63.Position = 1;
			w63.Expand = false;
			w63.Fill = false;
			this.hbox8.Add (this.vbox12);
			Gtk.Box.BoxChild w64 = ((Gtk.Box.BoxChild)(this.hbox8 [this.vbox12]));
			w64.Position = 2;
			w64.Expand = false;
			w64.Fill = false;
			this.vbox1.Add (this.hbox8);
			Gtk.Box.BoxChild w65 = ((Gtk.Box.BoxChild)(this.vbox1 [this.hbox8]));
			w65.Position = 1;
			this.eventbox1.Add (this.vbox1);
			this.Add (this.eventbox1);
			// Everything built so far is shown before the size defaults are set.
			if ((this.Child != null)) {
				this.Child.ShowAll ();
			}
			// Default size 1000 by 600, larger than the 950 by 600 of vbox1.
			this.DefaultWidth = 1000;
			this.DefaultHeight = 600;
			this.Show ();
			// Only clicks are hooked for the support, add-comment and send buttons, so their
			// images do not change on hover or press in this layout.
			this.btnSupport.Clicked += new System.EventHandler (this.OnBtnSupportClicked);
			this.btnRoutingSuggestion.Clicked += new System.EventHandler (this.OnBtnRoutingSuggestionClicked);
			this.btnRoutingSuggestion.Entered += new System.EventHandler (this.OnBtnRoutingSuggestionEntered);
			this.btnRoutingSuggestion.Left += new System.EventHandler (this.OnBtnRoutingSuggestionLeft);
			this.btnRoutingSuggestion.Pressed += new System.EventHandler (this.OnBtnRoutingSuggestionPressed);
			this.btnRoutingSuggestion.Released += new System.EventHandler (this.OnBtnRoutingSuggestionReleased);
			this.btnAddComment.Clicked += new System.EventHandler (this.OnBtnAddCommentClicked);
			this.btnSend.Clicked += new System.EventHandler (this.OnBtnSendClicked);
		}

		#endregion Build
		#endregion
	}
}
