/*
 * Shows an undecorated splash window with a background image and a progress bar. Build creates the
 * vbox and image. The constructor then adds the progress bar, shows the window, loads the embedded
 * picture and pumps pending GTK events so the splash paints before the caller continues. Callers
 * may store a GLib source id in Timer, which Dispose removes.
 */
namespace PriteVik
{
    using Gtk;

    public sealed class TNDDockSplash : Gtk.Window
    {
        private Gtk.VBox vbox1;

        /// <summary>
        /// GLib source id; zero means no source is registered.
        /// </summary>
        private uint timer;

        private bool activity_mode;
        
        private Gtk.Image imgsplash;

        /// <summary>
        /// Cycles upward in steps of 0.01 while the constructor pumps events, and wraps back to
        /// zero past 1.0.
        /// </summary>
        private double new_val;

        private ProgressBar prgstatus;

        private void Build()
        {
            Stetic.Gui.Initialize(this);
            this.Name = "SplashScreen";
            this.Title = "";
            this.Decorated = false;
            this.TypeHint = Gdk.WindowTypeHint.Splashscreen;
            this.WindowPosition = Gtk.WindowPosition.Center;
            this.vbox1 = new Gtk.VBox();
            this.vbox1.Name = "vbox1";
            this.vbox1.Spacing = 6;
            this.vbox1.BorderWidth = ((uint)(5));
            // Container child vbox1.Gtk.Box+BoxChild
            this.imgsplash = new Gtk.Image();
            this.imgsplash.Name = "imgsplash";
            this.vbox1.Add(this.imgsplash);
            Gtk.Box.BoxChild w2 = ((Gtk.Box.BoxChild)(this.vbox1[this.imgsplash]));
            w2.Position = 0;
            w2.Expand = false;
            w2.Fill = false;

            this.Add(this.vbox1);
            if ((this.Child != null))
            {
                this.Child.ShowAll();
            }
            this.DefaultWidth = 457;
            this.DefaultHeight = 204;
        }

        public TNDDockSplash()
            : base(Gtk.WindowType.Toplevel)
        {
            this.Build();
            this.prgstatus = new ProgressBar();
            this.vbox1.Add(this.prgstatus);
            Gtk.Box.BoxChild w2 = ((Gtk.Box.BoxChild)(this.vbox1[this.prgstatus]));
            // Position 2 puts the bar after the image at position 0, which makes it the last
            // child.
            w2.Position = 2;
            w2.Expand = false;
            w2.Fill = false;

            this.Show();
            this.WindowPosition = Gtk.WindowPosition.CenterAlways;

            Gdk.Pixbuf backgroundImage = new Gtk.Image(Gdk.Pixbuf.LoadFromResource("PriteVik.Images.bg_splashPage.png")).Pixbuf;
            // Screens taller than 600 pixels get the image at its natural size. Shorter ones, for
            // example 1024x600, get it scaled bilinearly to 640x480.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 600)
                this.imgsplash.Pixbuf = backgroundImage;
            else
                this.imgsplash.Pixbuf = backgroundImage.ScaleSimple(640, 480, Gdk.InterpType.Bilinear);

            
            // Runs GTK iterations until no events are queued, so the splash is drawn now. After
            // about 101 iterations new_val passes 1.0 and resets to 0.0.
            while (Gtk.Application.EventsPending())
            {
                new_val = new_val + 0.01;
                if (new_val > 1.0)
                    new_val = 0.0;
              
                Gtk.Application.RunIteration();
            }

        }
        
        public uint Timer 
        {
            get
            {
                return this.timer;
            }
            set
            {
                this.timer = value;
            }
        }

        public bool ActivityMode
        {
            get
            {
                return this.activity_mode;
            }
            set
            {
                this.activity_mode = value;
            }
        }

        public ProgressBar PrgStatus 
        {
            get
            {
                return this.prgstatus;
            }
            set
            {
                this.prgstatus = value; 
            }
        }


        /// <summary>
        /// The source is removed only when the id is nonzero, and the id is then cleared. The child
        /// widgets are disposed before the base window.
        /// </summary>
        public override void Dispose()
        {
            if (this.timer != 0)
                GLib.Source.Remove(this.Timer);
            this.timer = 0;
            this.vbox1.Dispose();
            this.imgsplash.Dispose();

            this.prgstatus.Dispose();
            base.Dispose();
        }
    }
}
