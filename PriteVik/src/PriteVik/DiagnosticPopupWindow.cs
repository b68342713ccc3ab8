/*
 * Shows a fixed-size, centred popup holding a wrapped message label and, when chat is enabled, a
 * chat hyperlink below it. The constructor stores the message and chat flag, then runs Build to
 * create the widget tree and Initialize to style it and fill in the text. Initialize reads the
 * stored fields and the widgets Build creates, so that order must hold. GetDiagnosticMessage reads
 * back whatever the label shows.
 */
namespace PriteVik
{
    using Gtk;
    using Gdk;

    public class DiagnosticPopupWindow : Gtk.Window
    {
        private Gtk.VBox vbox1;
        private Gtk.HBox hbox2;
        private Gtk.Alignment alignment3;
        private Gtk.Label lblDiagnosticWarning;
        private Gtk.Alignment alignment4;
        private Gtk.HBox hbox1;
        private Gtk.Alignment alignment1;
        private HyperLinkWidget hyperlinkChatNow;
        private Gtk.Alignment alignment2;

        /// <summary>
        /// Set by the constructor before Build and Initialize run; only Initialize reads them.
        /// </summary>
        string Message;
        bool ChatActive;

        /// <summary>
        /// Lays out two stacked rows. Each row is an hbox whose alignments at positions 0 and 2
        /// soak up spare width around a non-expanding widget at position 1, which centres the label
        /// and the link horizontally. The label's text here is a placeholder that Initialize
        /// replaces.
        /// </summary>
        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            this.WidthRequest = 600;
            this.Name = "PriteVik.DiagnosticPopupWindow";
            this.Title = Mono.Unix.Catalog.GetString("DiagnosticPopupWindow");
            this.WindowPosition = Gtk.WindowPosition.CenterAlways;
            // Container child vbox1
            this.vbox1 = new Gtk.VBox();
            this.vbox1.Name = "vbox1";
            this.vbox1.Spacing = 6;
            // Container child hbox2
            this.hbox2 = new Gtk.HBox();
            this.hbox2.Name = "hbox2";
            this.hbox2.Spacing = 6;
            // Scale 1,1 lets this alignment fill all the space it gets, which is what pushes the
            // label toward the middle.
            this.alignment3 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment3.Name = "alignment3";
            this.hbox2.Add(this.alignment3);
            Gtk.Box.BoxChild w1 = ((Gtk.Box.BoxChild)(this.hbox2[this.alignment3]));
            w1.Position = 0;
            this.lblDiagnosticWarning = new Gtk.Label();
            this.lblDiagnosticWarning.HeightRequest = 200;
            this.lblDiagnosticWarning.Name = "lblDiagnosticWarning";
            this.lblDiagnosticWarning.LabelProp = Mono.Unix.Catalog.GetString("label2");
            this.lblDiagnosticWarning.Wrap = true;
            this.hbox2.Add(this.lblDiagnosticWarning);
            Gtk.Box.BoxChild w2 = ((Gtk.Box.BoxChild)(this.hbox2[this.lblDiagnosticWarning]));
            w2.Position = 1;
            // With Expand and Fill off, the label keeps its natural width and the flanking
            // alignments share the leftover space.
            w2.Expand = false;
            w2.Fill = false;
            this.alignment4 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment4.Name = "alignment4";
            this.hbox2.Add(this.alignment4);
            Gtk.Box.BoxChild w3 = ((Gtk.Box.BoxChild)(this.hbox2[this.alignment4]));
            w3.Position = 2;
            this.vbox1.Add(this.hbox2);
            Gtk.Box.BoxChild w4 = ((Gtk.Box.BoxChild)(this.vbox1[this.hbox2]));
            w4.Position = 0;
            // The row does not grow vertically, so both rows stay packed at the top of the window.
            w4.Expand = false;
            w4.Fill = false;
            // Container child hbox1
            this.hbox1 = new Gtk.HBox();
            this.hbox1.Name = "hbox1";
            this.hbox1.Spacing = 6;
            this.alignment1 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment1.Name = "alignment1";
            this.hbox1.Add(this.alignment1);
            Gtk.Box.BoxChild w5 = ((Gtk.Box.BoxChild)(this.hbox1[this.alignment1]));
            w5.Position = 0;
            this.hyperlinkChatNow = new HyperLinkWidget();
            // Lets the link widget receive button presses.
            this.hyperlinkChatNow.Events = Gdk.EventMask.ButtonPressMask;
            this.hyperlinkChatNow.Name = "hyperlinkChatNow";
            this.hbox1.Add(this.hyperlinkChatNow);
            Gtk.Box.BoxChild w6 = ((Gtk.Box.BoxChild)(this.hbox1[this.hyperlinkChatNow]));
            w6.Position = 1;
            w6.Expand = false;
            w6.Fill = false;
            this.alignment2 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
            this.alignment2.Name = "alignment2";
            this.hbox1.Add(this.alignment2);
            Gtk.Box.BoxChild w7 = ((Gtk.Box.BoxChild)(this.hbox1[this.alignment2]));
            w7.Position = 2;
            this.vbox1.Add(this.hbox1);
            Gtk.Box.BoxChild w8 = ((Gtk.Box.BoxChild)(this.vbox1[this.hbox1]));
            w8.Position = 1;
            w8.Expand = false;
            w8.Fill = false;
            this.Add(this.vbox1);
            // ShowAll makes every child visible, the hyperlink included; Initialize hides it again
            // when chat is off.
            if ((this.Child != null))
            {
                this.Child.ShowAll();
            }
            this.DefaultWidth = 600;
            this.DefaultHeight = 273;
            // The window is on screen before Initialize sets the title, background and message
            // text.
            this.Show();
        }

        /// <summary>
        /// Fields are assigned first because Initialize reads them, and Build must come before
        /// Initialize, since Initialize uses widgets that Build creates.
        /// </summary>
        public DiagnosticPopupWindow(string PassMessage, bool IsChatLiveActive)
            : base(Gtk.WindowType.Toplevel)
        {
            Message = PassMessage;
            ChatActive = IsChatLiveActive; 
            this.Build();
            this.Initialize();
        }

        public void Initialize()
        {
            // Paints the window's normal-state background with this fixed dark colour.
            this.ModifyBg(StateType.Normal, new Gdk.Color(36,29,26));
            this.Title = DockLib.Languages.GetString("PriteVikTitle");
            this.Resizable = false;
            DockLib.DocUtils.SetStyle17(this.lblDiagnosticWarning);
            this.lblDiagnosticWarning.Text = Message;

            // Only an active chat gets the link text, URL and style; otherwise the link is hidden
            // after Build's ShowAll.
            if (ChatActive)
            {
                this.hyperlinkChatNow.Visible = true;
                this.hyperlinkChatNow.HLText = DockLib.Languages.GetString("LblChatNow");
                this.hyperlinkChatNow.URL = DockLib.Program.RMTruckStopChatURL;
                this.hyperlinkChatNow.SetOnLeaveStyle();
            }
            else
                this.hyperlinkChatNow.Visible = false;
        }

        /// <summary>
        /// After Initialize this is the constructor's message.
        /// </summary>
        public string GetDiagnosticMessage()
        {
            return lblDiagnosticWarning.Text;
        }


    }
}
