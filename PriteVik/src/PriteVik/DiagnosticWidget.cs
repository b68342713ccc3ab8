/*
 * Runs the device diagnostic and repair screen. It is a GTK widget that starts background work to
 * read the full manifest, check integrity and repair, and it redraws its labels and buttons from
 * shared status values. ResetControls lays the widgets out from Controller.DiagnosticStatus.
 * IntegrityDownloadGUI lays them out from Program.CurrentIntegrityWorkFlowStatus once a worker
 * thread calls WakeupMain on its ThreadNotify, so that callback runs on the GTK main loop. The
 * usual order is ProcessFullManifest, whose completion draws the download summary and stores
 * SaveDownloadFileSize, then the begin button, which starts DoDiagnosis, then the repair button
 * when corruption is found. Progress arrives through Program.IntegrityProgressChanged and is
 * posted to the GTK thread, and a pending cancel is handed back through the next progress event.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Gtk;
using Mono.Unix;
using Gdk;

using DockController;
using DockLib;


namespace PriteVik
{
	    /// <summary>
	    /// A Gtk.Bin whose children are created once by Build. ResetControls and
	    /// IntegrityDownloadGUI redraw them wholesale rather than step by step. Most layout cases
	    /// set the text and visibility of the same labels and buttons, so a state can be entered
	    /// from any other state without leftovers.
	    /// </summary>
	    [System.ComponentModel.ToolboxItem(true)]
	    public class DiagnosticWidget : Gtk.Bin
		{
			/// <summary>
			/// Read from the MainController singleton once, when the instance is built. Status
			/// reads and writes below go through this reference, so the diagnostic status is shared
			/// with any other code that uses MainController.Instance.
			/// </summary>
			public MainController Controller = MainController.Instance;
	        /// <summary>
	        /// Static, so every instance of the widget shares the notifiers. Each click handler
	        /// replaces the notifier for its own run before starting the worker thread that reads
	        /// it.
	        /// </summary>
	        static ThreadNotify threadNotifyDiagnosis = null;
	        static ThreadNotify threadNotifyRepair = null;
	        private Thread        m_DiagnosticThread;
	        private Thread        m_RepairThread;
			/// <summary>
			/// Held while a click handler sets the click item, redraws and starts its worker. The
			/// diagnose and repair blocks use different objects, so they do not exclude each other.
			/// </summary>
			private object diagnoseThreadLock = new System.Object();
			private object repairThreadLock = new System.Object();
	        private long m_totalCompletedBytes = 0;
	        private long m_totalBytes = 0;
	        private string _deviceNaviPath = "";

	        /// <summary>
	        /// Null until SetDiagnosticFooter is called. OnBtnBeginClicked and the
	        /// IntegrityDownloadGUI branches that toggle GoHomeButton dereference it without a
	        /// check, so the footer must be supplied before a run starts.
	        /// </summary>
	        private Footer DiagnosticFooter = null;

			/// <summary>
			/// Cancel request flag. The cancel button sets it on the GTK thread and
			/// OnProgressChanged reads it on whichever thread raises progress. DoDiagnosis clears
			/// it at its start, and both workers clear it in their finally blocks, so a cancel
			/// lasts only for the run in progress.
			/// </summary>
			private bool bCancel = false;
	        /// <summary>
	        /// Byte total of the pending download, stored by the default branch of ResetControls
	        /// when a full manifest is present. OnBtnBeginClicked runs the internet speed check
	        /// only when this value is non-zero.
	        /// </summary>
	        private long SaveDownloadFileSize = 0;

			/// <summary>
			/// Shared active-state button images. They are static, so all instances see the same
			/// Gtk.Image objects, and ResetControls replaces all three on every call before
			/// assigning them to buttons.
			/// </summary>
			private static Gtk.Image imgStartDevDiagnosticsActive = null;
			private static Gtk.Image imgCancelActive = null;
			private static Gtk.Image imgDevDiagnosticsActive = null;

	        private object bytesCalcThreadLock = new System.Object();
	        /// <summary>
	        /// True only while DoCompute runs, including its possible sleep. A finally block clears
	        /// it, so an exception from the speed measurement cannot leave it set.
	        /// </summary>
	        private bool BytesDownloadComputeInProgress = false;
		
	        /// <summary>
	        /// Build must run first so every widget field is non-null before ResetControls uses it.
	        /// The status is forced to NONE so the first layout comes from the default branch. That
	        /// branch shows the begin button and, if Controller.FullManifest is already loaded, the
	        /// download summary. The progress handler is subscribed last, after the widgets it
	        /// updates exist.
	        /// </summary>
	        public DiagnosticWidget()
	        {
	            this.Build();
				//Make sure no footer buttons are active
				Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_NONE; // Make sure we don't have an item selected
				Initialize();

				Program.IntegrityProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
	        }
	        
			private void Initialize()
	        {
                // The only start-up step is a full redraw from the current diagnostic status.
                ResetControls();
	        }

			/// <summary>
			/// Runs on the GTK main loop through threadNotifyFullManifest after DoFullManifest
			/// ends, whether the read succeeded or failed. Resetting the status to NONE sends
			/// ResetControls into its default branch, which reads Controller.FullManifest and draws
			/// the download size summary.
			/// </summary>
			private void FullManifestComplete()
	        {
				Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_NONE;
                ResetControls();
	        }

	        /// <summary>
	        /// Worker body started by ProcessFullManifest on a background thread. Both normal paths
	        /// and the catch end with WakeupMain, so FullManifestComplete runs and the computing
	        /// layout with its animation is replaced.
	        /// </summary>
	        private void DoFullManifest()
	        {
	            try
	            {
	            // Note : This function gets manifest for all file collections but
	            // also computes the total size for a Download.
	            Controller.GetFullManifest(Program.CurrentDevice);

                // When both speed thresholds are zero, the bandwidth measurement is skipped.
                // Otherwise DownloadBPS is seeded with 500000 and DoCompute replaces it with a
                // measured value. DoCompute saves that seed, and its 10-second sleep needs a saved
                // value above 500000, so the sleep is not taken on this path.
                if ((Program.InternetSpeedErrorRepair == 0) && (Program.InternetSpeedWarningRepair == 0))
                {
                    threadNotifyFullManifest.WakeupMain();
                }
                else
                {
                    Program.DownloadBPS = 500000;
                    DoCompute();
                    threadNotifyFullManifest.WakeupMain();
                }
	            }
	            catch (Exception ex)
	            {
	                // Only the exception message is logged. The main loop is still woken so the
	                // screen leaves the computing state.
	                Program.Log.Error("DoFullManifest failed with exception : " + ex.Message);
	                threadNotifyFullManifest.WakeupMain();
	            }
	        }

	        /// <summary>
	        /// Static like the other notifiers. ProcessFullManifest assigns it before starting the
	        /// thread, so DoFullManifest reads the notifier for the current run.
	        /// </summary>
	        static ThreadNotify threadNotifyFullManifest = null;
	        private Thread        m_FullManifestThread;
	        /// <summary>
	        /// Public entry that starts the manifest read. Setting COMPUTING before ResetControls
	        /// makes the layout show only the first message and the Thinking animation, with all
	        /// three buttons hidden, so none of them can be clicked while the worker reads.
	        /// </summary>
	        public void ProcessFullManifest()
	        {
	            Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_COMPUTING;
                ResetControls();

	            threadNotifyFullManifest = new ThreadNotify( new ReadyEvent( FullManifestComplete ) );
                // IsBackground lets the process exit without waiting for the manifest read to
                // finish.
                m_FullManifestThread = new Thread(new ThreadStart(DoFullManifest)) { IsBackground = true };
                m_FullManifestThread.Start();
	        }

	        
			/// <summary>
			/// Lays out every label, button, the progress bar and the animation from
			/// Controller.DiagnosticStatus. It changes widgets, so it must run on the GTK thread;
			/// the constructor, the click handlers and FullManifestComplete all call it there.
			/// Images and the animation are reloaded from resources on each call, and the label
			/// styles are reapplied at the end whichever branch ran.
			/// </summary>
			public void ResetControls()
	        {
				// With FocusOnClick off, clicking one of the image buttons does not move keyboard
				// focus to it.
				btnBegin.FocusOnClick = false;
				btnCancel.FocusOnClick = false;
			    btnRepair.FocusOnClick = false;

	            // *******************************************
	            // Always Reload the Pix Buffers from Resource
	            // *******************************************
	            imgStartDevDiagnosticsActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
	            imgCancelActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType)));
	            imgDevDiagnosticsActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_active.png", Program.LaunchAppType)));

	            //XN
	            var screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
	            // Screens 600 pixels high or less get smaller square icons: begin 49, cancel 43,
	            // repair 34. The enter, leave and press handlers scale their images to the same
	            // sizes, so an icon keeps its size when it is swapped. Heights from 601 to 720
	            // keep full-size icons and only tighten the spacing.
	            if (screenHeight <= 600)
	            {
	                int width, height;
	                //btnBegin  
	                width = 49;
	                height = 49;
	                imgStartDevDiagnosticsActive.Pixbuf = imgStartDevDiagnosticsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);

	                //btnCancel
	                width = 43;
	                height = 43;
	                imgCancelActive.Pixbuf = imgCancelActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);

	                //btnRepair
	                width = 34;
	                height = 34;
	                imgDevDiagnosticsActive.Pixbuf = imgDevDiagnosticsActive.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);

	                //Smaller Screens t owork with this
	                vboxRepair.Spacing = 2;
	                vboxUpdateMessage.Spacing = 0;
	            }
	            else if (screenHeight <= 720)
	            {
	                vboxRepair.Spacing = 2;
	                vboxUpdateMessage.Spacing = 0;
	            }
	        
        
				// Always load the Animation - no temporary thing in Linux like with *.NET*
				this.Thinking.PixbufAnimation = new Gtk.Image(Gdk.PixbufAnimation.LoadFromResource(DocUtils.GetImageResourcePath("thinking_animation.gif", Program.LaunchAppType))).PixbufAnimation;
 
	        
	            // Assign the table
				switch(Controller.DiagnosticStatus)
				{
					// Diagnosis in progress. The progress bar, the file labels four to six and the
					// cancel button are shown. Begin and repair are hidden, so a second run cannot
					// be started from this layout.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_DIAGNOSING: // Begin
						this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                    this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                    this.lblMessage3.Text = "";
	                    this.lblBeginDiagnostic.Text = "";
	                    this.lblStatusFile.Text = "";
	                    this.lblCancel.Text = Languages.GetString("LblCancelDiagnostic");
						this.lblRepair.Text = "";
	                    
						this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = true;
	                    this.lblMessage3.Visible = false;
	                    this.lblMessage4.Visible = true;
	                    this.lblMessage5.Visible = true;
	                    this.lblMessage6.Visible = true;
	                    this.lblBeginDiagnostic.Visible = false;
	                    this.lblCancel.Visible = true;
	                    this.lblRepair.Visible = false;
	                    this.hbox8.Visible = true;
	                    this.DiagnosticProgressBar.Visible = true;

						this.btnCancel.Image = imgCancelActive;
	                    this.btnBegin.Visible = false;
	                    this.btnRepair.Visible = false;
	                    this.btnCancel.Visible = true;
						this.vbox5.HeightRequest = 0;
	                    
	                    this.Thinking.Visible = false;
						break;
						
					// Repair in progress. This is the same progress layout as diagnosing, but the
					// cancel button and its caption are hidden, so a repair cannot be cancelled
					// from this layout.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_REPAIRING: // Repair
						this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                    this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                    this.lblMessage3.Text = "";
	                    this.lblBeginDiagnostic.Text = "";
						this.lblStatusFile.Text = "";
						this.lblCancel.Text = "";
						this.lblRepair.Text = "";

	                    this.lblMessage4.Visible = true;
	                    this.lblMessage5.Visible = true;
	                    this.lblMessage6.Visible = true;
	                    this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = true;
	                    this.lblMessage3.Visible = false;
	                    this.lblBeginDiagnostic.Visible = false;
	                    this.lblCancel.Visible = false;
	                    this.lblRepair.Visible = false;
	                    this.hbox8.Visible = true;
	                    this.DiagnosticProgressBar.Visible = true;

						this.btnCancel.Image = imgCancelActive;
	                    this.btnBegin.Visible = false;
	                    this.btnRepair.Visible = false;
	                    this.btnCancel.Visible = false;
						this.vbox5.HeightRequest = 200;
	                    
	                    this.Thinking.Visible = false;
						break;

	                // Repair request after a diagnosis found corrupted files. The count comes from
	                // Program.Corrupted: with 1 entry the singular file word is appended, and with
	                // 0 or 2 or more the plural word. Only the repair button is shown.
	                case DocUtils.DiagnosticStatus.DIAG_STATUS_CORRUPTION_FOUND: // Repair Request
	                    this.lblMessage1.Text = Languages.GetString("LblIssuesFound") + " " + Languages.GetString("LblWith") + " " + Program.Corrupted.Count.ToString() + " ";
	                    if (Program.Corrupted.Count == 1)
	                        this.lblMessage1.Text += Languages.GetString("LblFile");
	                    else
	                        this.lblMessage1.Text += Languages.GetString("LblFiles");
	                    this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                    this.lblMessage3.Text = Languages.GetString("LblStartRepairDesc");
	                    this.lblBeginDiagnostic.Text = "";
	                    this.lblStatusFile.Text = "";
	                    this.lblCancel.Text = "";
	                    this.lblRepair.Text = Languages.GetString("LblDiagnosticRepair");

	                    this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = true;
	                    this.lblMessage3.Visible = true;
	                    this.lblMessage4.Visible = false;
	                    this.lblMessage5.Visible = false;
	                    this.lblMessage6.Visible = true;
	                    this.lblBeginDiagnostic.Visible = false;
	                    this.lblCancel.Visible = false;
	                    this.lblRepair.Visible = true;
	                    this.hbox8.Visible = true;
	                    this.DiagnosticProgressBar.Visible = true;

						this.btnRepair.Image = imgDevDiagnosticsActive;
	                    this.btnBegin.Visible = false;
	                    this.btnRepair.Visible = true;
	                    this.btnCancel.Visible = false;
						this.vbox5.HeightRequest = 0;
	                    
	                    this.Thinking.Visible = false;
	                    break;

						
					// Repair result layout. No button is visible here, only the messages and a
					// full-height button area request.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_REPAIR_COMPLETE:
						this.lblMessage1.Text = Languages.GetString("LblRepairComplete");
	                    this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                    this.lblMessage3.Text = "";
	                    this.lblBeginDiagnostic.Text = "";
						this.lblStatusFile.Text = "";
						this.lblCancel.Text = "";
						this.lblRepair.Text = "";

	                    this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = true;
	                    this.lblMessage3.Visible = false;
	                    this.lblMessage4.Visible = false;
	                    this.lblMessage5.Visible = false;
	                    this.lblMessage6.Visible = true;
	                    this.lblBeginDiagnostic.Visible = false;
	                    this.lblCancel.Visible = false;
	                    this.lblRepair.Visible = false;
	                    this.hbox8.Visible = true;
	                    this.DiagnosticProgressBar.Visible = true;

	                    this.btnBegin.Visible = false;
	                    this.btnRepair.Visible = false;
	                    this.btnCancel.Visible = false;
						this.vbox5.HeightRequest = 200;
	                    
	                    this.Thinking.Visible = false;
						break;
						
						
					// No corruption found. Unlike the other cases, this one also blanks labels
					// four to six, clearing the file name, time and count left by the last
					// progress event.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_NO_CORRUPTION_FOUND: // No item selected
						this.lblMessage1.Text = Languages.GetString("LblNoIssuesFound");

                        this.lblMessage2.Text = Languages.GetString("TNDDock184"); 
						this.lblMessage3.Text = ""; 
						this.lblMessage4.Text = ""; 
						this.lblMessage5.Text = ""; 
						this.lblMessage6.Text = ""; 
						this.lblBeginDiagnostic.Text = ""; 
						this.lblStatusFile.Text = ""; 
						this.lblCancel.Text = ""; 
						this.lblRepair.Text = ""; 

	                    this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = true;
	                    this.lblMessage3.Visible = false;
	                    this.lblMessage4.Visible = false;
	                    this.lblMessage5.Visible = false;
	                    this.lblMessage6.Visible = true;
	                    this.lblBeginDiagnostic.Visible = false;
	                    this.lblCancel.Visible = false;
	                    this.lblRepair.Visible = false;
	                    this.hbox8.Visible = true;
	                    this.DiagnosticProgressBar.Visible = true;

	                    this.btnBegin.Visible = false;
	                    this.btnRepair.Visible = false;
	                    this.btnCancel.Visible = false;
						this.vbox5.HeightRequest = 0;
	                    
	                    this.Thinking.Visible = false;
						break;
						
					// Shown after a failed manifest read. The begin button returns so the user can
					// retry. Devices whose type requires an SD card also get the SD card warning
					// in the status line.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_MANIFEST_READ_FAILED: // Manifest Read Failed
	                    this.lblMessage1.Text = Languages.GetString("LblDiagnosticCancelled");
	                    this.lblMessage2.Text = "";
	                    this.lblMessage3.Text = Languages.GetString("LblStartDevDiagnosticsDesc");
						this.lblBeginDiagnostic.Text = Languages.GetString("LblBeginDiagnostic");
						this.lblStatusFile.Text = "";

                        if (Program.CurrentDevice.Type.RequiresSDCard)
                        {
                            this.lblStatusFile.Text = Languages.GetString("LblSDCardWarning");
                        }

						this.lblCancel.Text = "";
						this.lblRepair.Text = "";

	                    this.lblMessage1.Visible = true;
	                    this.lblMessage2.Visible = false;
	                    this.lblMessage3.Visible = true;
	                    this.lblMessage4.Visible = false;
	                    this.lblMessage5.Visible = false;
	                    this.lblMessage6.Visible = false;
	                    this.lblBeginDiagnostic.Visible = true;
	                    this.lblCancel.Visible  = false;
						this.lblRepair.Visible = false;
	                    this.hbox8.Visible = false;
	                    this.DiagnosticProgressBar.Visible = false;

	                    this.btnBegin.Image = imgStartDevDiagnosticsActive;
	                    this.btnBegin.Visible = true;
						this.btnRepair.Visible = false;
						this.btnCancel.Visible = false;
	                    
	                    this.Thinking.Visible = false;
	                    this.vbox5.HeightRequest = 200;
	                    break;

					// Shown while the ProcessFullManifest worker runs. Only the first message and
					// the Thinking animation are visible, and all three buttons are hidden.
					case DocUtils.DiagnosticStatus.DIAG_STATUS_COMPUTING:
						this.lblMessage1.Text = Languages.GetString("TNDDock117");
						this.lblMessage2.Text = "";
						this.lblMessage3.Text = "";
						this.lblMessage4.Text = "";
						this.lblMessage5.Text = "";
						this.lblMessage6.Text = "";
						this.lblMessage4.Visible = false;
						this.lblMessage5.Visible = false;
						this.lblMessage6.Visible = false;

						this.lblBeginDiagnostic.Text = "";
						this.lblStatusFile.Text = "";
						this.lblCancel.Text = "";
						this.lblRepair.Text = "";

						this.lblMessage1.Visible = true;
						this.lblMessage2.Visible = false;
						this.lblMessage3.Visible = false;
						this.lblBeginDiagnostic.Visible = false;
						this.lblCancel.Visible = false;
						this.lblRepair.Visible = false;
						this.hbox8.Visible = false;
						this.DiagnosticProgressBar.Visible = false;

						this.btnBegin.Image = imgStartDevDiagnosticsActive;
						this.btnBegin.Visible = false;
						this.btnRepair.Visible = false;
						this.btnCancel.Visible = false;

						this.Thinking.Visible = true;
						this.vbox5.HeightRequest = 200;
						break;

					// Covers NONE and any status without its own case. The download summary is
					// built only when the status is exactly NONE and Controller.FullManifest is
					// non-null. Otherwise lblMessage2 and lblMessage3 stay hidden and
					// SaveDownloadFileSize keeps its previous value.
					default:
						this.lblMessage1.Text = Languages.GetString("LblStartDevDiagnosticsDesc"); 
	                    this.lblMessage2.Text = "";
	                    this.lblMessage3.Text = "";

                        int downloadFileCount;
	                    
                        long myDownloadSize = 0;
	                    bool anyFileAvailable = false;
	                    
                        this.lblMessage2.Visible = false;
                        this.lblMessage3.Visible = false;

                        if (Controller.DiagnosticStatus == DocUtils.DiagnosticStatus.DIAG_STATUS_NONE)
                        {
                            Manifest m1 = Controller.FullManifest;
                            if (m1 != null)
                            {
                                // There may be no download, in which case this means manifest read is not complete.
                                myDownloadSize = 0;

                                double myDownloadMegabytes;
                                {
                                    // The returned value is divided by 1,000,000 into decimal
                                    // megabytes. For example, 12,345,678 becomes 12.345678 and is
                                    // displayed as "12.35". The call also fills downloadFileCount,
                                    // myDownloadSize and anyFileAvailable.
                                    myDownloadMegabytes = m1.Components.DownloadDeviceSize(true, out downloadFileCount, out myDownloadSize, out anyFileAvailable);
                                    myDownloadMegabytes = myDownloadMegabytes/(1000000);
                                    // Stores the raw byte count, not the megabytes. The begin
                                    // handler runs the internet speed check only when this value
                                    // is non-zero.
                                    SaveDownloadFileSize = myDownloadSize;
                                }

                                // Total at far right
                                string leftStringTotal = Languages.GetString("LblDownloadFiles");
                                string centerStringTotal = downloadFileCount.ToString();
                                string rightStringTotal = "";
                                // Sizes up to and including 1.0 megabyte are shown as "<1" rather
                                // than a number. For example, 0.8 gives "<1" and 1.5 gives "1.50",
                                // always with two decimals.
                                if (myDownloadMegabytes > 1.0) 
                                    rightStringTotal = string.Format("{0:0.00}", myDownloadMegabytes) + " " + Languages.GetString("LblMegabytes");
                                else
                                    rightStringTotal = "<1 " + Languages.GetString("LblMegabytes");

                                // Extra padding per language widens the size row: 8 characters for
                                // German, 2 for French, and 0 for Spanish and every other
                                // language.
                                int tabAdjust = 0;
                                int lng = Languages.GetLanguage();
                                if (lng == (int) Languages.Language.German)
                                {
                                    tabAdjust = 8;
                                }
                                else
                                {
                                    if (lng == (int) Languages.Language.French)
                                    {
                                        tabAdjust = 2;
                                    }
                                    else
                                    {
                                        if (lng == (int) Languages.Language.Spanish)
                                        {
                                            tabAdjust = 0;
                                        }
                                    }
                                }

                                // The count row is the file-count caption, three spaces and the
                                // count.
                                lblMessage2.Text = leftStringTotal + "   " + centerStringTotal;
                                string beginString;
                                beginString = Languages.GetString("LblDownloadSize");

                                int dif;
                                // Pads lblMessage3 so its length equals lblMessage2's length plus
                                // tabAdjust, since begin + dif + right = len2 + tabAdjust. For
                                // example, a 20-character count row, German padding of 8, a
                                // 13-character size caption and an 11-character size give 20 + 8 -
                                // 13 - 11 = 4 spaces. When the strings are too long the gap is
                                // held at one space, and the two lengths then differ.
                                dif = lblMessage2.Text.Length + tabAdjust - beginString.Length - rightStringTotal.Length;
                                if (dif <= 0) {dif = 1;}

                                if (dif > 0)
                                {
                                    lblMessage3.Text = beginString + new string(' ', dif) + rightStringTotal;
                                }

                                {
                                    lblMessage2.Visible = true;
                                    lblMessage3.Visible = true;

                                    // Multiple Footer Pages
                                    alignment3.Visible = false;
                                    alignment4.Visible = false;
                                    alignment5.Visible = false;
                                    alignment6.Visible = false;

                                    SpaceLabel1.WidthRequest = 1;
                                    SpaceLabel2.WidthRequest = 1;
                                }
                            }
                        }

                        this.lblMessage4.Text = "";
                        this.lblMessage5.Text = "";
                        this.lblMessage6.Text = "";

                        this.lblMessage4.Visible = false;
                        this.lblMessage5.Visible = false;
                        this.lblMessage6.Visible = false;

	                    this.lblBeginDiagnostic.Text = Languages.GetString("LblBeginDiagnostic");
	                    this.lblStatusFile.Text = "";

                        // Same SD card warning rule as in the manifest-failure layout.
                        if (Program.CurrentDevice.Type.RequiresSDCard)
                        {
                            this.lblStatusFile.Text = Languages.GetString("LblSDCardWarning");
                        }

	                    this.lblCancel.Text = "";
	                    this.lblRepair.Text = "";

	                    this.lblMessage1.Visible = true;
	                    this.lblBeginDiagnostic.Visible = true;
	                    this.lblCancel.Visible = false;
						this.lblRepair.Visible = false;
	                    this.hbox8.Visible = false;
	                    this.DiagnosticProgressBar.Visible = false;

	                    this.btnBegin.Image = imgStartDevDiagnosticsActive;
	                    this.btnBegin.Visible = true;
						this.btnRepair.Visible = false;
						this.btnCancel.Visible = false;
	                    
	                    this.Thinking.Visible = false;
	                    this.vbox5.HeightRequest = 200;
						break;
				}
	            // Applied after the switch on every call, so the styles hold whichever state was
	            // drawn.
	            DocUtils.SetStyle7(lblMessage1);
	            DocUtils.SetStyle7(lblMessage2);
	            DocUtils.SetStyle7(lblMessage3);
	            DocUtils.SetStyle7(lblMessage4);
	            DocUtils.SetStyle7(lblMessage5);
	            DocUtils.SetStyle7(lblMessage6);
	            DocUtils.SetStyle7(lblStatusFile);
	            DocUtils.SetStyle11(lblBeginDiagnostic);
	            DocUtils.SetStyle11(lblRepair);
	            DocUtils.SetStyle11(lblCancel);
	           
	        }

	        /// <summary>
	        /// Starts a diagnosis from the begin button, and the order of steps matters. It
	        /// restores the summary layout, sets the diagnosing status, and returns early with a
	        /// message when the internet, the device or both are missing. It then runs the speed
	        /// check when a download size is known, and only after that starts DoDiagnosis on a
	        /// background thread. Each early return resets the status to NONE and redraws, so the
	        /// begin button is shown again.
	        /// </summary>
	        protected void OnBtnBeginClicked(object sender, System.EventArgs e)
	        {
                // Multiple Footer Pages
                this.alignment3.Visible = true;
                this.alignment4.Visible = true;
                this.alignment5.Visible = true;
                this.alignment6.Visible = true;

                SpaceLabel1.WidthRequest = -1;
                SpaceLabel2.WidthRequest = -1;
                
	        	Program.Log.Info("Inside Diagnostics OnBtnBeginClicked...");

				try
				{
                    Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_DIAGNOSING;
                    
	                // We need to be connected to the internet and have a device
	                if (Program.Online == false && Program.IsDeviceConnected == false)
	                {
	                    Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_NONE;
	                    Program.IsAppBusy = false;
	                    this.ResetControls();
	                    DockDialog dialog = new DockDialog(Program.MainWindow);
	                    dialog.ShowMessageFromKey("BothDeviceAndInternetisRequired", DocUtils.MessageBoxButtons.OK);
	                    return;
	                }


	                // We need to be connected to the internet
	                if (Program.Online == false)
	                {
	                    Program.IsAppBusy = false;
	                    Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_NONE;
						this.ResetControls();

						DockDialog dialog = new DockDialog(Program.MainWindow);
						dialog.ShowMessageFromKey("LostInternetConnection", DocUtils.MessageBoxButtons.OK);
	                    return;
	                }

	                // We need to have the devie connected
	                if (Program.IsDeviceConnected == false)
	                {
	                    Program.IsAppBusy = false;
	                    Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_NONE;
                        this.ResetControls();

						DockDialog dialog = new DockDialog(Program.MainWindow);
						dialog.ShowMessageFromKey("DeviceMustBeConnected", DocUtils.MessageBoxButtons.OK);
	                    return;
	                }
	                


                    // There may be no download, in which case this means manifest read is not complete.
                    if (SaveDownloadFileSize != 0)
                    {
                        int speedMessageType = 0;
                        bool userCancelledSpeedWarning = false;
                        // A false result returns without starting a diagnosis. A speed result of 2
                        // combined with the userCancelledSpeedWarning flag sends the app back home. Every other
                        // result continues to the run.
                        bool success = DocUtils.CheckInternetSpeed(out speedMessageType, out userCancelledSpeedWarning, DocUtils.UpdateType.UPDATE_DIAGNOSTIC);
                        if (success == false)
                        {
                            return;
                        }

                        if (speedMessageType == 2)//(error)
                        {
                            if (userCancelledSpeedWarning == true)
                            {
                                DockController.MainController.Instance.RedirectToHome();
                                return;
                            }
                        }
                    }

                    MainClass.ActivateSharePOIRatings();
				    
                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_DOWNLOADING;
					lock (diagnoseThreadLock)
					{
						Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.CLICKITEM_DIAGNOSTIC;
						// The not-connected message does not stop the run. After the dialog call,
						// execution continues to redraw and start the worker.
						if (!Program.IsDeviceConnected)
						{
							DockDialog dlg = new DockDialog(Program.MainWindow);
							dlg.ShowMessageFromKey("DRALARIANotConnected", DocUtils.MessageBoxButtons.OK);
						}
						// ResetControls draws from Controller.DiagnosticStatus, so the layout here
						// follows the diagnosing status set at the start of the handler.
						this.ResetControls();

	                    // The home and registration buttons stay disabled until
	                    // IntegrityDownloadGUI runs with a status other than its four in-progress
	                    // ones, or hits its catch block.
	                    DiagnosticFooter.GoHomeButton.Sensitive = false;
	                    MainClass.EnableRegistrationButton(false);
	                    
						Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_DIAGNOSING; // Begin
						Program.IsAppBusy = true;
						// Progress starts at zero. OnProgressChanged moves it on as the integrity
						// check reports progress.
						this.SetProgress(0);

						// The notify is stored in the static field before Start because
						// DoDiagnosis reads threadNotifyDiagnosis. It is created here on the GTK
						// thread, so its IntegrityDownloadGUI callback runs on the main loop.
						threadNotifyDiagnosis = new ThreadNotify(new ReadyEvent(IntegrityDownloadGUI));
						// A background thread, so the process can exit without waiting for the
						// check.
						m_DiagnosticThread = new Thread(new ThreadStart(DoDiagnosis)) { IsBackground = true };
						m_DiagnosticThread.Start();
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
			
			
			/// <summary>
			/// Starts DoRepair from the repair button, which only the corruption-found layouts make
			/// visible. Unlike the begin handler, it checks only the internet connection, runs no
			/// speed check and does not redraw before starting. The layout next changes when
			/// IntegrityDownloadGUI runs through threadNotifyRepair and draws from the workflow
			/// status set here.
			/// </summary>
			protected void OnBtnRepairClicked (object sender, System.EventArgs e)
	        {
	        	Program.Log.Info("Inside Repair OnBtnRepairClicked...");

				try
				{
                    Controller.DiagnosticStatus = DocUtils.DiagnosticStatus.DIAG_STATUS_REPAIRING;
                    
	                // We need to be connected to the internet
	                if (Program.Online == false)
	                {
	                    Program.IsAppBusy = false;
	                    this.ResetControls();

						DockDialog dialog = new DockDialog(Program.MainWindow);
						dialog.ShowMessageFromKey("LostInternetConnection", DocUtils.MessageBoxButtons.OK);
	                    return;
	                }
				    
                    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIRING;
					lock (repairThreadLock)
					{
						Program.SecondaryCurrentClick = DocUtils.DRALARIAClickItem.CLICKITEM_REPAIR;
						if (!Program.IsDeviceConnected)
						{
							DockDialog dlg = new DockDialog(Program.MainWindow);
							dlg.ShowMessageFromKey("DRALARIANotConnected", DocUtils.MessageBoxButtons.OK);
						}
						Program.IsAppBusy = true;
						this.SetProgress(0);
						
						// Stored before Start because DoRepair reads threadNotifyRepair.
						threadNotifyRepair = new ThreadNotify( new ReadyEvent( IntegrityDownloadGUI ) );
						m_RepairThread = new Thread(new ThreadStart(DoRepair)) { IsBackground = true };
						m_RepairThread.Start();
					}
				}
	            catch (Exception)
				{
					throw;
				}
			}
			
			
		
	        /// <summary>
		    /// Cancel the download
		    /// </summary>
		    /// <param name="sender"></param>
		    /// <param name="e"></param>
		    protected void OnBtnCancelClicked (object sender, System.EventArgs e)
		    {
			    // Ignored while the button is insensitive. The request is only recorded: the
			    // workflow status becomes CANCELLED and bCancel is set. The running worker is not
			    // stopped here; the cancel reaches it through the next progress event in
			    // OnProgressChanged.
			    if (this.btnCancel.Sensitive)
			    {
				    Program.Log.Debug("Cancel during Update called");
				    try 
				    {
					    Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_CANCELLED;
					    bCancel = true;
				    }
				    catch (Exception excepion1)
				    {
					    Program.Log.Debug("Failed in Cancel Updates while aborting update thread with exception - " + excepion1.Message);
				    }
				    finally 
				    {
					    // Cleared in finally so the busy flag drops even if setting the status
					    // throws. The workers clear it again when they end.
					    Program.IsAppBusy = false;
				    }
			    }

	            // The pointer is reset to the standard arrow on every click, whether or not the
	            // button was sensitive.
	            base.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
		    }
		      
	        /// <summary>
	        /// ProgressBar.Fraction takes 0.0 to 1.0. Callers pass 0 at start, 1 on completion and
	        /// PercentComplete / 100 during a run, always from the GTK thread.
	        /// </summary>
	        public void SetProgress(double progressValue)
	        {
	            DiagnosticProgressBar.Fraction = progressValue;
	        }

	        /// <summary>
	        /// Swaps in the rollover image when the pointer enters one of the three buttons. The
	        /// switch matches the Name strings set in Build, so renaming a button there stops its
	        /// image change. Each image is loaded from resources on every event and scaled to the
	        /// same small-screen sizes as in ResetControls.
	        /// </summary>
	        protected void OnBtnEntered (object sender, System.EventArgs e)
	        {
	        	if (sender != null)
				{
					Gtk.Button button = sender as Gtk.Button;
					if (button != null)
					{
						string buttonName = button.Name;
						switch (buttonName)
						{
							case "btnBegin":
	                            Pixbuf rolloverBtnBegin = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnBegin  
	                                width = 49;
	                                height = 49;
	                                rolloverBtnBegin = rolloverBtnBegin.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnBegin.Image = new Gtk.Image(rolloverBtnBegin);
	                            // Sets the state back to Normal after the swap, overriding the
	                            // state GTK assigned for this pointer event.
	                            this.btnBegin.State = StateType.Normal;
								break;
							case "btnRepair":
	                            Pixbuf rolloverBtnRepair = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_rollover.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnRepair
	                                width = 34;
	                                height = 34;
	                                rolloverBtnRepair = rolloverBtnRepair.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnRepair.Image = new Gtk.Image(rolloverBtnRepair);
	                            this.btnRepair.State = StateType.Normal;

								break;
							case "btnCancel":
	                            Pixbuf rolloverBtnCancel = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_rollover.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnCancel
	                                width = 43;
	                                height = 43;
	                                rolloverBtnCancel = rolloverBtnCancel.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnCancel.Image = new Gtk.Image(rolloverBtnCancel);
	                            this.btnCancel.State = StateType.Normal;

								break;
						}
					}
				}
	        }

	        /// <summary>
	        /// Restores the active images that ResetControls assigns, using the same resource names
	        /// and sizes, when the pointer leaves a button. OnBtnReleased also calls it, so a
	        /// release shows the active image even while the pointer is still over the button.
	        /// </summary>
	        protected void OnBtnLeft (object sender, System.EventArgs e)
	        {
	        	if (sender != null)
				{
					Gtk.Button button = sender as Gtk.Button;
					if (button != null)
					{
						string buttonName = button.Name;
						switch (buttonName)
						{
							case "btnBegin":
	                            Pixbuf rolloverBtnBegin = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnBegin  
	                                width = 49;
	                                height = 49;
	                                rolloverBtnBegin = rolloverBtnBegin.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnBegin.Image = new Gtk.Image(rolloverBtnBegin);
	                            this.btnBegin.State = StateType.Normal;
								break;
							case "btnRepair":
	                            Pixbuf rolloverBtnRepair = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_active.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnRepair
	                                width = 34;
	                                height = 34;
	                                rolloverBtnRepair = rolloverBtnRepair.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnRepair.Image = new Gtk.Image(rolloverBtnRepair);
	                            this.btnRepair.State = StateType.Normal;
								break;
							case "btnCancel":
	                            Pixbuf rolloverBtnCancel = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_active.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnCancel
	                                width = 43;
	                                height = 43;
	                                rolloverBtnCancel = rolloverBtnCancel.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnCancel.Image = new Gtk.Image(rolloverBtnCancel);
	                            this.btnCancel.State = StateType.Normal;
								break;
						}
					}
				}
	        }
			
			/// <summary>
			/// Shows the pressed image for the button under the press. The release that follows
			/// goes through OnBtnReleased back to the active image.
			/// </summary>
			protected void OnBtnPressed (object sender, System.EventArgs e)
			{
	        	if (sender != null)
				{
					Gtk.Button button = sender as Gtk.Button;
					if (button != null)
					{
						string buttonName = button.Name;
						switch (buttonName)
						{
							case "btnBegin":
	                            Pixbuf rolloverBtnBegin = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnBegin  
	                                width = 49;
	                                height = 49;
	                                rolloverBtnBegin = rolloverBtnBegin.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnBegin.Image = new Gtk.Image(rolloverBtnBegin);
	                            this.btnBegin.State = StateType.Normal;
								break;
							case "btnRepair":
	                            Pixbuf rolloverBtnRepair = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Diagnostics_down.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnRepair
	                                width = 34;
	                                height = 34;
	                                rolloverBtnRepair = rolloverBtnRepair.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnRepair.Image = new Gtk.Image(rolloverBtnRepair);
	                            this.btnRepair.State = StateType.Normal;
								break;
							case "btnCancel":
	                            Pixbuf rolloverBtnCancel = Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Cancel_down.png", Program.LaunchAppType));
	                            //XN
	                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
	                            {
	                                int width, height;
	                                //btnCancel
	                                width = 43;
	                                height = 43;
	                                rolloverBtnCancel = rolloverBtnCancel.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
	                            }
	                            this.btnCancel.Image = new Gtk.Image(rolloverBtnCancel);
	                            this.btnCancel.State = StateType.Normal;
								break;
						}
					}
				}
				
			}
			
			/// <summary>
			/// Delegates with the same sender, so the button name picks the image just as it does
			/// for a leave event.
			/// </summary>
			protected void OnBtnReleased (object sender, System.EventArgs e)
			{
				OnBtnLeft(sender, e);
			}
			
			
	        /// <summary>
	        /// Worker body started by OnBtnBeginClicked on a background thread. It does not touch
	        /// widgets. The screen learns the result when WakeupMain makes threadNotifyDiagnosis
	        /// run IntegrityDownloadGUI on the GTK main loop, which reads
	        /// Program.CurrentIntegrityWorkFlowStatus.
	        /// </summary>
	        private void DoDiagnosis()
	        {
	            try
	            {
	                // Cleared at the start so a cancel left over from before this run does not
	                // cancel it at its first progress event.
	                bCancel = false; // TD 35852
					Program.Log.Info("Inside DoDiagnosis in DiagnosticWidget...");

	                // TD 39279
	                if (Program.CurrentDevice.IsProductionA3Unit() && string.IsNullOrEmpty(Program.CurrentDevice.SDDriveLetter))
	                {
	                    // A production A3 unit without an SD drive letter is detected again, then
	                    // registered and authenticated, before the integrity check runs.
	                    MainClass.DetectDevice(true);
	                    Controller.DoDeviceRegistration();
	                    Controller.DoAuthentication();
	                }

	                Program.IsAppBusy = true;
	                // DoCheckIntegrity receives the same notify. If it throws, the catch below
	                // logs the error, sets a failed workflow status and wakes the main loop.
	                DockController.MainController.Instance.DoCheckIntegrity(null, threadNotifyDiagnosis);
	                // Final wake-up after the check returns, so IntegrityDownloadGUI draws
	                // whatever end status the check left.
	                threadNotifyDiagnosis.WakeupMain();
	            }
	            catch (Exception ex)
	            {
	                Program.Log.Error("DoDiagnosis failed with exception : " + ex.Message);
                    DALDENORLogger.Log(DocUtils.LogPosition.DOCKCLIENT_DOCKER, "DoDiagnosis failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.DALDENOR_LOG_ERROR);
	                // Sets the status that IntegrityDownloadGUI maps to the retry layout with the
	                // begin button, before waking it.
	                Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_MANIFEST_READ_FAILED;
	                threadNotifyDiagnosis.WakeupMain();
	            }
	            finally
	            {
					// Cleared on the worker thread whether or not the check succeeded. The queued
					// IntegrityDownloadGUI sets IsAppBusy again on the GTK thread according to the
					// workflow status. A cancel ends with its run, so map progress raised later on
					// the shared event is not cancelled here.
					Program.IsAppBusy = false;
					bCancel = false;
				}
	        }

	        /// <summary>
	        /// Thread that performs the actual Update Process
	        /// </summary>
	        private void DoRepair()
	        {
	            // Runs on m_RepairThread. As in DoDiagnosis, a failure is logged, a failed
	            // workflow status is set and the main loop is woken.
	            try
	            {
					Program.Log.Info("Inside DoRepair in DiagnosticWidget...");

	                Program.IsAppBusy = true;
	                // The same notifier goes to Controller.DoRepair. The WakeupMain after it
	                // returns queues one more IntegrityDownloadGUI for the final workflow status.
	                DockController.MainController.Instance.DoRepair(null, threadNotifyRepair);
	                threadNotifyRepair.WakeupMain();
	            }
	            catch (Exception ex)
	            {
	                Program.Log.Error("DoURepair failed with exception : " + ex.Message);
                    DALDENORLogger.Log(DocUtils.LogPosition.DOCKCLIENT_DOCKER, "DoRepair failed: " + ex.Message, DockLib.EventProcessingService.DALDENORLogType.DALDENOR_LOG_ERROR);
	                // Maps to the repair-failed layout, which also handles write-protected media
	                // and a disconnected device.
	                Program.CurrentIntegrityWorkFlowStatus = DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIR_FAILED;
	                threadNotifyRepair.WakeupMain();
	            }
	            finally
	            {
					Program.IsAppBusy = false;
					bCancel = false;
				}
	        }

	        /// <summary>
	        /// This is called after the Update Process Thread is completed (whether succesfuly or otherwise)
	        /// </summary>
	        private void IntegrityDownloadGUI()
	        {

	            // Runs only on the GTK main loop, queued by WakeupMain on threadNotifyDiagnosis or
	            // threadNotifyRepair. Most cases set IsAppBusy, the labels, the buttons and the
	            // footer home and registration buttons for one workflow status. In-progress
	            // statuses disable the home and registration buttons; finished ones enable them.
	            try
	            {
	                switch (Program.CurrentIntegrityWorkFlowStatus)
	                {
	                    // Downloading and diagnosing share one layout with the cancel button. The
	                    // downloading case also blanks lblStatusFile, while the diagnosing case
	                    // leaves it as it was.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_DOWNLOADING:
	                        Program.IsAppBusy = true;

	                        this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                        this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = Languages.GetString("LblCancelDiagnostic");
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = true;
	                        this.lblMessage5.Visible = true;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = true;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnCancel.Image = imgCancelActive;
	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = true;
	                        this.vbox5.HeightRequest = 0;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = false;
	                        MainClass.EnableRegistrationButton(false);

	                        this.Thinking.Visible = false;
	                        break;
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_DIAGNOSING:
	                        Program.IsAppBusy = true;

	                        this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                        this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblCancel.Text = Languages.GetString("LblCancelDiagnostic");
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = true;
	                        this.lblMessage5.Visible = true;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = true;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnCancel.Image = imgCancelActive;
	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = true;
	                        this.vbox5.HeightRequest = 0;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = false;
	                        MainClass.EnableRegistrationButton(false);

	                        this.Thinking.Visible = false;
	                        break;

	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_CORRUPTION_FOUND:
	                        Program.IsAppBusy = false;

	                        // With 1 corrupted entry the singular file word follows the count;
	                        // with 0 or 3 entries, the plural word.
	                        this.lblMessage1.Text = Languages.GetString("LblIssuesFound") + " " + Languages.GetString("LblWith") + " " + Program.Corrupted.Count.ToString() ;
	                        if (Program.Corrupted.Count == 1)
	                            this.lblMessage1.Text += " " + Languages.GetString("LblFile");
	                        else
	                            this.lblMessage1.Text += " " + Languages.GetString("LblFiles");
	                        this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                        this.lblMessage3.Text = Languages.GetString("LblStartRepairDesc");
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = Languages.GetString("LblDiagnosticRepair");

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = true;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = true;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnRepair.Image = imgDevDiagnosticsActive;
	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = true;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 0;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;

	                        // The bar is set to full because the check has ended.
	                        this.SetProgress(1);
	                        break;

	                    // No issues found: the app is no longer busy, home and registration are
	                    // re-enabled, and only the result text and count label stay visible with
	                    // the progress bar.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_COMPLETE:
	                        Program.IsAppBusy = false;
	                        // SetStyle14 is applied to lblMessage1 only in result layouts.
	                        // ResetControls returns it to SetStyle7 on its next call.
	                        DocUtils.SetStyle14(lblMessage1);
	                        this.lblMessage1.Text = Languages.GetString("LblNoIssuesFound");

	                        this.lblMessage2.Text = Languages.GetString("TNDDock184");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 0;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;
	                        
	                        this.SetProgress(1); // fake it
	                        break;

	                    // Repair in progress: the app is busy, no buttons are shown, and home and
	                    // registration stay disabled until a repair result arrives.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIRING:
	                        Program.IsAppBusy = true;

	                        this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                        this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = true;
	                        this.lblMessage5.Visible = true;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnCancel.Image = imgCancelActive;
	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = false;
	                        MainClass.EnableRegistrationButton(false);

	                        this.Thinking.Visible = false;
	                        break;

	                    // Drawn the same as REPAIRING and still treated as in progress, so home
	                    // and registration stay disabled.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIR_COMPLETE_TOPLEVEL:
	                        Program.IsAppBusy = true;

	                        this.lblMessage1.Text = Languages.GetString("TNDDock177");
	                        this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage4.Visible = true;
	                        this.lblMessage5.Visible = true;
	                        this.lblMessage6.Visible = true;
	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnCancel.Image = imgCancelActive;
	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = false;
	                        MainClass.EnableRegistrationButton(false);

	                        this.Thinking.Visible = false;
	                        break;

	                    // Repair failure. For a device whose model is "xite" in any letter case,
	                    // write-protected media get their own message, and the file count and
	                    // progress bar are hidden. Otherwise a failure text with the
	                    // files-repaired line is used. A disconnected device overrides lblMessage1
	                    // at the end of the case, whatever message was chosen above.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIR_FAILED:
	                        Program.IsAppBusy = false;

	                        DocUtils.SetStyle14(lblMessage1);
	                        this.lblMessage6.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        if (Program.DeviceModel.ToLower().Equals("xite"))
	                        {
	                            if (Program.IsMediaWriteProtected)
	                            {
	                                this.lblMessage1.Text = Languages.GetString("LblXiteWriteProtectError");
	                                this.lblMessage2.Text = "";
	                                this.lblMessage6.Visible = false;
	                                this.DiagnosticProgressBar.Visible = false;
	                            }
	                            else
	                            {
	                                this.lblMessage1.Text = Languages.GetString("TransferMessageFailed");
	                                this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                            }
	                        }
	                        else
	                        {
	                            this.lblMessage1.Text = Languages.GetString("LblRepairFailed");
	                            this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                        }

	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;

	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;

	                        if (!Program.IsDeviceConnected)
	                        {
	                            this.lblMessage1.Text = Languages.GetString("DeviceMustBeConnected");
	                            this.lblMessage2.Visible = false;
	                            this.lblMessage6.Visible = false;
	                            this.DiagnosticProgressBar.Visible = false;
	                        }
	                        break;

	                    // After a successful repair, the device is registered again and its access
	                    // control list fetched. Both calls run here on the GTK thread, inside this
	                    // callback. Controller.Manifest is cleared afterwards.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_REPAIR_COMPLETE:
	                        Program.IsAppBusy = false;

	                        DocUtils.SetStyle14(lblMessage1);
	                        lblMessage1.Text = Languages.GetString("LblRepairComplete");
	                        this.lblMessage2.Text = Languages.GetString("LblFilesRepaired");
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = true;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = true;

	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;

	                        //59579 & 59620  
	                        Controller.DoDeviceRegistration();
	                        Controller.GetAccessControlList(Program.CurrentDevice);


	                        Controller.Manifest = null;
	                        this.SetProgress(1);
	                        break;
	                    // Cancel only clears the first message, marks no updates as available and
	                    // re-enables the home and registration buttons. All other widgets keep the
	                    // layout they had.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_CANCELLED:
	                        Program.IsAppBusy = false;
	                        this.lblMessage1.Text = "";
	                        Controller.UpdatesAvailable = false;
								
	                        DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);
	                        break;

	                    // Matches the manifest-read-failed layout in ResetControls, and also
	                    // re-enables the footer buttons.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_MANIFEST_READ_FAILED:
	                        Program.IsAppBusy = false;

	                        this.lblMessage1.Text = Languages.GetString("LblDiagnosticCancelled");
	                        this.lblMessage2.Text = "";
	                        this.lblMessage3.Text = Languages.GetString("LblStartDevDiagnosticsDesc");
	                        this.lblBeginDiagnostic.Text = Languages.GetString("LblBeginDiagnostic");
	                        this.lblStatusFile.Text = "";

                            if (Program.CurrentDevice.Type.RequiresSDCard)
                            {
                                this.lblStatusFile.Text = Languages.GetString("LblSDCardWarning");
                            }

	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = false;
	                        this.lblMessage3.Visible = true;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = false;
	                        this.lblBeginDiagnostic.Visible = true;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = false;
	                        this.DiagnosticProgressBar.Visible = false;

	                        this.btnBegin.Image = imgStartDevDiagnosticsActive;
	                        this.btnBegin.Visible = true;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;
	                        this.vbox5.HeightRequest = 200;
	                        break;

	                    // Insufficient space. IsAppBusy is left as it was, and the progress bar is
	                    // hidden while its box stays visible.
	                    case DocUtils.IntegrityWorkflowStatus.INTEGRITY_WORKFLOW_STATUS_NO_STORAGE_SPACE:
	                        DocUtils.SetStyle14(lblMessage1);
	                        lblMessage1.Text = Languages.GetString("InsufficientSpace"); 
	                        this.lblMessage2.Text = "";
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = "";
	                        this.lblStatusFile.Text = "";
	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = true;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = false;
	                        this.lblBeginDiagnostic.Visible = false;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = true;
	                        this.DiagnosticProgressBar.Visible = false;

	                        this.btnBegin.Visible = false;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;
	                        break;
	                        
	                    default:
	                        //XN - always do the following when in doubt
	                        Program.IsAppBusy = true;
	                        // Any status without a case draws the begin layout but marks the app
	                        // busy, unlike the manifest-read-failed case.
	                        this.lblMessage1.Text = Languages.GetString("LblStartDevDiagnosticsDesc");
	                        this.lblMessage2.Text = "";
	                        this.lblMessage3.Text = "";
	                        this.lblBeginDiagnostic.Text = Languages.GetString("LblBeginDiagnostic");
	                        this.lblStatusFile.Text = "";

                            if (Program.CurrentDevice.Type.RequiresSDCard)
                            {
                                this.lblStatusFile.Text = Languages.GetString("LblSDCardWarning");
                            }

	                        this.lblCancel.Text = "";
	                        this.lblRepair.Text = "";

	                        this.lblMessage1.Visible = true;
	                        this.lblMessage2.Visible = false;
	                        this.lblMessage3.Visible = false;
	                        this.lblMessage4.Visible = false;
	                        this.lblMessage5.Visible = false;
	                        this.lblMessage6.Visible = false;
	                        this.lblBeginDiagnostic.Visible = true;
	                        this.lblCancel.Visible = false;
	                        this.lblRepair.Visible = false;
	                        this.hbox8.Visible = false;
	                        this.DiagnosticProgressBar.Visible = false;

	                        this.btnBegin.Image = imgStartDevDiagnosticsActive;
	                        this.btnBegin.Visible = true;
	                        this.btnRepair.Visible = false;
	                        this.btnCancel.Visible = false;
	                        this.vbox5.HeightRequest = 200;

	                        this.DiagnosticFooter.GoHomeButton.Sensitive = true;
	                        MainClass.EnableRegistrationButton(true);

	                        this.Thinking.Visible = false;
	                        break;
	                       
	                }
	            }
	            catch (Exception)
	            {
	                // An exception while redrawing can leave the layout partly updated, but the
	                // app is marked not busy and the home and registration buttons are enabled
	                // again.
	                Program.IsAppBusy = false;

	                DiagnosticFooter.GoHomeButton.Sensitive = true;
	                MainClass.EnableRegistrationButton(true);

	                return;
	            }
	        }

		/// <summary>
		/// Estimates remaining seconds from remainingBytes and Program.DownloadBPS using integer
		/// division. TimeSpan.Seconds then keeps only the seconds component, 0 to 59: 45,000,000
		/// bytes at 500,000 per second gives 90, returned as 30. A zero rate throws, the error is
		/// logged and the initial 1 stays. The finally block raises anything below 1 to 1, so
		/// 200,000 bytes at 500,000 per second gives 0 and then 1.
		/// </summary>
		private double GetEstimate(long remainingBytes)
		{
			double estSeconds = 1;
			try
			{
				estSeconds = remainingBytes/Program.DownloadBPS;
				estSeconds = TimeSpan.FromSeconds(estSeconds).Seconds; // TD 39360 - DownloadTimeRemainingLabel formatting issue
			}
			catch (Exception ex)
			{
				Program.Log.Error("Get Estimate failed in OnBtnUpdateClicked with exception - " + ex.Message);
			}
			finally 
			{
				if (estSeconds < 1)
				{
					estSeconds = 1;
				}
			}

			return estSeconds;
		}


		/// <summary>
		/// Must be called before a run starts, because DiagnosticFooter is dereferenced without a
		/// null check in the click and result handlers.
		/// </summary>
		public void SetDiagnosticFooter(Footer footer)
		{
			this.DiagnosticFooter = footer;
		}

		/// <summary>
		/// Handler for Program.IntegrityProgressChanged, attached in the constructor. It does not
		/// touch widgets on the raising thread. When a cancel is pending it only sets Cancel on the
		/// event args, and those args must then be a CancelableProgressChangedEvent or the cast
		/// throws. Otherwise it posts the label and bar updates to the GTK main loop.
		/// </summary>
		public void OnProgressChanged(object o, ProgressChangedEventArgs args)
		{
            // The cast runs before the cancel check, so every raised event must carry a
            // ProgressStatus in UserState.
            var progStatus = (ProgressStatus)args.UserState;

			if (bCancel)
			{
				// Setting Cancel on the args is how the cancel reaches the code that raises
				// progress. No widget update is posted for this event.
				CancelableProgressChangedEvent cpce = (CancelableProgressChangedEvent)args;
				cpce.Cancel = true;
			}
			else
			{
	            // The delegate runs later on the GTK thread and uses the progStatus captured from
	            // this event.
	            Gtk.Application.Invoke(delegate
				{
					this.lblMessage5.Text = progStatus.CurrentFile;

					// Show "File 3 of 10"
					this.lblMessage6.Text = progStatus.CurrentFileNumber + " " + Languages.GetString("TNDDock147") + "  " + progStatus.OfTotalFiles;

					// Show "18 hour 03 mins train"
					TimeSpan ts = progStatus.EstimatedTimeToCompletion;
					string hrCompTimeRemaining = Languages.GetString("Computing");
					// D2 pads each component to two digits: 1 h 5 min 9 s formats as 01, 05 and
					// 09, with the localized unit words between. Only the hours, minutes and
					// seconds components are used, so whole days are not shown.
					string timeFormat = "{0:D2} " + Languages.GetString("LblHours") + " {1:D2} " + Languages.GetString("LblMinutes") + " {2:D2} " + Languages.GetString("LblSeconds");
					hrCompTimeRemaining = string.Format(timeFormat, ts.Hours, ts.Minutes, ts.Seconds);

					// A negative TimeSpan gives negative components. In that case the update is
					// skipped and the previous remaining-time text stays.
					if (ts.Hours >= 0 && ts.Minutes >= 0 && ts.Seconds >= 0)
                        this.lblMessage4.Text = DockLib.Languages.GetString("DownloadTime") + "   " + hrCompTimeRemaining + " ";

					// PercentComplete is on a 0 to 100 scale, so 45 becomes a fraction of 0.45.
					double percentDone = progStatus.PercentComplete / 100d;
					this.SetProgress(percentDone);

				});
			}
		}


		// Provide computation here in this flow
		private void DoCompute()
		{
            // Measures the download speed from the speed-test URL and stores it in
            // Program.DownloadBPS, replacing the previous value. If the previous value was above
            // 500000, the thread then sleeps 10 seconds. It runs on the manifest worker thread, so
            // the sleep does not block the GTK loop.
            try
            {
                BytesDownloadComputeInProgress = true;

                long saveDownloadBPS = Program.DownloadBPS;
                Program.DownloadBPS = DownLoader.BPS(DocUtils.GetSpeedTestURL());

                if (saveDownloadBPS > 500000)
                {
                    System.Threading.Thread.Sleep(10000);
                }
            }
            finally
            {
                BytesDownloadComputeInProgress = false;
            }
		}

		/// <summary>
		/// Widget fields created and packed by Build. The layout methods only change their text,
		/// visibility, images and size requests.
		/// </summary>
		private Gtk.VBox vboxMain;
		private Gtk.VBox vboxRepair;
		private Gtk.VBox vboxUpdateMessage;
		private Gtk.VBox vbox6;
		private Gtk.Label lblMessage4;
		private Gtk.Label lblMessage7;
		private Gtk.Label lblMessage1;
		private Gtk.VBox vbox2;
		private Gtk.Label lblMessage5;
		private Gtk.VBox vbox4;
		private Gtk.Label lblMessage8;
		private Gtk.HBox hbox3;
		private Gtk.Label SpaceLabel1;
		private Gtk.Alignment alignment3;
		private Gtk.Label lblMessage2;
		private Gtk.Alignment alignment4;
		private Gtk.Label lblMessage6;
		private Gtk.HBox hbox6;
		private Gtk.VBox vbox5;
		private Gtk.VBox vbox3;
		private Gtk.VBox vbox1;
		private Gtk.HBox hbox8;
		private Gtk.Alignment alignment12;
		private Gtk.ProgressBar DiagnosticProgressBar;
		private Gtk.Alignment alignment13;
		private Gtk.HBox hbox4;
		private Gtk.Label SpaceLabel2;
		private Gtk.Alignment alignment5;
		private Gtk.Label lblMessage3;
		private Gtk.Alignment alignment6;
		private Gtk.HBox hbox5;
		private Gtk.VBox vbox10;
		private Gtk.HBox hboxFunction;
		private Gtk.VBox vboxDownload;
		private Gtk.Button btnBegin;
		private Gtk.Label lblBeginDiagnostic;
		private Gtk.VBox vboxTransfer;
		private Gtk.Button btnRepair;
		private Gtk.Label lblRepair;
		private Gtk.VBox vboxCancel;
		private Gtk.Button btnCancel;
		private Gtk.Label lblCancel;
		private Gtk.VBox vbox7;
		private Gtk.Image Thinking;
		private Gtk.Alignment alignment7;
		private Gtk.VBox vbox8;
		private Gtk.HBox hbox13;
		private Gtk.Alignment alignment25;
		private Gtk.Label lblStatusFile;
		private Gtk.Alignment alignment26;
		private Gtk.Alignment alignment2;
		private Gtk.Alignment alignment1;

		/// <summary>
		/// Creates the widget tree. vboxMain holds vboxRepair, which stacks the message labels
		/// first, then hbox6, then vbox8 with lblStatusFile packed at the end. hbox6 holds the
		/// progress bar, the lblMessage3 row, the three buttons and the Thinking image. The Name
		/// strings set here are the keys the enter, leave and press handlers switch on.
		/// </summary>
		protected virtual void Build()
		{
			Stetic.Gui.Initialize(this);
			Stetic.BinContainer.Attach(this);
			this.Name = "PriteVik.DiagnosticWidget";
			// Container child PriteVik.DiagnosticWidget
			this.vboxMain = new Gtk.VBox();
			this.vboxMain.Name = "vboxMain";
			this.vboxMain.Spacing = 20;
			// Container child vboxMain
			this.vboxRepair = new Gtk.VBox();
			this.vboxRepair.Name = "vboxRepair";
			this.vboxRepair.Spacing = 10;
			// Container child vboxRepair
			this.vboxUpdateMessage = new Gtk.VBox();
			this.vboxUpdateMessage.Name = "vboxUpdateMessage";
			this.vboxUpdateMessage.Spacing = 1;
			// Container child vboxUpdateMessage
			this.vbox6 = new Gtk.VBox();
			this.vbox6.Name = "vbox6";
			this.vbox6.Spacing = 6;
			// Container child vbox6
			this.lblMessage4 = new Gtk.Label();
			this.lblMessage4.Name = "lblMessage4";
			this.lblMessage4.LabelProp = Mono.Unix.Catalog.GetString("lblMessage4");
			this.lblMessage4.Justify = Gtk.Justification.Center;
			this.vbox6.Add(this.lblMessage4);
			Gtk.Box.BoxChild w1 = ((Gtk.Box.BoxChild)(this.vbox6[this.lblMessage4]));
			w1.Position = 0;
			w1.Expand = false;
			w1.Fill = false;
			// Container child vbox6
			this.lblMessage7 = new Gtk.Label();
			this.lblMessage7.Name = "lblMessage7";
			this.lblMessage7.Justify = Gtk.Justification.Center;
			this.vbox6.Add(this.lblMessage7);
			Gtk.Box.BoxChild w2 = ((Gtk.Box.BoxChild)(this.vbox6[this.lblMessage7]));
			w2.Position = 1;
			w2.Expand = false;
			w2.Fill = false;
			this.vboxUpdateMessage.Add(this.vbox6);
			Gtk.Box.BoxChild w3 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.vbox6]));
			w3.Position = 0;
			w3.Expand = false;
			w3.Fill = false;
			// Container child vboxUpdateMessage
			this.lblMessage1 = new Gtk.Label();
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.LabelProp = Mono.Unix.Catalog.GetString("lblMessage1");
			this.lblMessage1.Justify = Gtk.Justification.Center;
			this.vboxUpdateMessage.Add(this.lblMessage1);
			Gtk.Box.BoxChild w4 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.lblMessage1]));
			w4.Position = 1;
			w4.Expand = false;
			w4.Fill = false;
			// Container child vboxUpdateMessage
			this.vbox2 = new Gtk.VBox();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;
			// Container child vbox2
			this.lblMessage5 = new Gtk.Label();
			this.lblMessage5.Name = "lblMessage5";
			this.lblMessage5.LabelProp = Mono.Unix.Catalog.GetString("lblMessage5");
			this.lblMessage5.Justify = Gtk.Justification.Center;
			this.vbox2.Add(this.lblMessage5);
			Gtk.Box.BoxChild w5 = ((Gtk.Box.BoxChild)(this.vbox2[this.lblMessage5]));
			w5.Position = 0;
			w5.Expand = false;
			w5.Fill = false;
			// Container child vbox2
			this.vbox4 = new Gtk.VBox();
			this.vbox4.Name = "vbox4";
			this.vbox4.Spacing = 6;
			// Container child vbox4
			this.lblMessage8 = new Gtk.Label();
			this.lblMessage8.Name = "lblMessage8";
			this.lblMessage8.Justify = Gtk.Justification.Center;
			this.vbox4.Add(this.lblMessage8);
			Gtk.Box.BoxChild w6 = ((Gtk.Box.BoxChild)(this.vbox4[this.lblMessage8]));
			w6.Position = 0;
			w6.Expand = false;
			w6.Fill = false;
			// Container child vbox4
			this.hbox3 = new Gtk.HBox();
			this.hbox3.Name = "hbox3";
			this.hbox3.Spacing = 6;
			// Container child hbox3
			this.SpaceLabel1 = new Gtk.Label();
			this.SpaceLabel1.Name = "SpaceLabel1";
			this.hbox3.Add(this.SpaceLabel1);
			Gtk.Box.BoxChild w7 = ((Gtk.Box.BoxChild)(this.hbox3[this.SpaceLabel1]));
			w7.Position = 0;
			w7.Expand = false;
			w7.Fill = false;
			// Container child hbox3
			this.alignment3 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment3.Name = "alignment3";
			this.hbox3.Add(this.alignment3);
			Gtk.Box.BoxChild w8 = ((Gtk.Box.BoxChild)(this.hbox3[this.alignment3]));
			w8.Position = 1;
			// Container child hbox3
			this.lblMessage2 = new Gtk.Label();
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.LabelProp = Mono.Unix.Catalog.GetString("lblMessage2");
			this.lblMessage2.Justify = Gtk.Justification.Center;
			this.hbox3.Add(this.lblMessage2);
			Gtk.Box.BoxChild w9 = ((Gtk.Box.BoxChild)(this.hbox3[this.lblMessage2]));
			w9.Position = 2;
			w9.Expand = false;
			w9.Fill = false;
			// Container child hbox3
			this.alignment4 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment4.Name = "alignment4";
			this.hbox3.Add(this.alignment4);
			Gtk.Box.BoxChild w10 = ((Gtk.Box.BoxChild)(this.hbox3[this.alignment4]));
			w10.Position = 3;
			this.vbox4.Add(this.hbox3);
			Gtk.Box.BoxChild w11 = ((Gtk.Box.BoxChild)(this.vbox4[this.hbox3]));
			w11.Position = 1;
			w11.Expand = false;
			w11.Fill = false;
			this.vbox2.Add(this.vbox4);
			Gtk.Box.BoxChild w12 = ((Gtk.Box.BoxChild)(this.vbox2[this.vbox4]));
			w12.Position = 1;
			w12.Expand = false;
			w12.Fill = false;
			// Container child vbox2
			this.lblMessage6 = new Gtk.Label();
			this.lblMessage6.Name = "lblMessage6";
			this.lblMessage6.LabelProp = Mono.Unix.Catalog.GetString("lblMessage6");
			this.lblMessage6.Justify = Gtk.Justification.Center;
			this.vbox2.Add(this.lblMessage6);
			Gtk.Box.BoxChild w13 = ((Gtk.Box.BoxChild)(this.vbox2[this.lblMessage6]));
			w13.Position = 2;
			w13.Expand = false;
			w13.Fill = false;
			this.vboxUpdateMessage.Add(this.vbox2);
			Gtk.Box.BoxChild w14 = ((Gtk.Box.BoxChild)(this.vboxUpdateMessage[this.vbox2]));
			w14.Position = 2;
			w14.Expand = false;
			w14.Fill = false;
			this.vboxRepair.Add(this.vboxUpdateMessage);
			Gtk.Box.BoxChild w15 = ((Gtk.Box.BoxChild)(this.vboxRepair[this.vboxUpdateMessage]));
			w15.Position = 0;
			w15.Expand = false;
			w15.Fill = false;
			// Container child vboxRepair
			this.hbox6 = new Gtk.HBox();
			this.hbox6.Name = "hbox6";
			this.hbox6.Homogeneous = true;
			this.hbox6.Spacing = 6;
			// Container child hbox6
			this.vbox5 = new Gtk.VBox();
			this.vbox5.Name = "vbox5";
			// vbox5 is homogeneous, and the layout methods switch its height request between 0 and
			// 200.
			this.vbox5.Homogeneous = true;
			this.vbox5.Spacing = 6;
			this.vbox5.BorderWidth = ((uint)(1));
			// Container child vbox5
			this.vbox3 = new Gtk.VBox();
			this.vbox3.Name = "vbox3";
			this.vbox3.Spacing = 6;
			// Container child vbox3
			this.vbox1 = new Gtk.VBox();
			this.vbox1.Name = "vbox1";
			this.vbox1.Spacing = 6;
			// Container child vbox1
			this.hbox8 = new Gtk.HBox();
			this.hbox8.Name = "hbox8";
			this.hbox8.Spacing = 6;
			// Container child hbox8
			this.alignment12 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment12.WidthRequest = 20;
			this.alignment12.Name = "alignment12";
			this.hbox8.Add(this.alignment12);
			Gtk.Box.BoxChild w16 = ((Gtk.Box.BoxChild)(this.hbox8[this.alignment12]));
			w16.Position = 0;
			w16.Expand = false;
			w16.Fill = false;
			// Container child hbox8
			this.DiagnosticProgressBar = new Gtk.ProgressBar();
			// Fixed 500-pixel width for the progress bar, with a 20-pixel alignment on each side.
			this.DiagnosticProgressBar.WidthRequest = 500;
			this.DiagnosticProgressBar.Name = "DiagnosticProgressBar";
			this.hbox8.Add(this.DiagnosticProgressBar);
			Gtk.Box.BoxChild w17 = ((Gtk.Box.BoxChild)(this.hbox8[this.DiagnosticProgressBar]));
			w17.Position = 1;
			// Container child hbox8
			this.alignment13 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment13.WidthRequest = 20;
			this.alignment13.Name = "alignment13";
			this.hbox8.Add(this.alignment13);
			Gtk.Box.BoxChild w18 = ((Gtk.Box.BoxChild)(this.hbox8[this.alignment13]));
			w18.Position = 2;
			w18.Expand = false;
			w18.Fill = false;
			this.vbox1.Add(this.hbox8);
			Gtk.Box.BoxChild w19 = ((Gtk.Box.BoxChild)(this.vbox1[this.hbox8]));
			w19.Position = 0;
			w19.Expand = false;
			w19.Fill = false;
			this.vbox3.Add(this.vbox1);
			Gtk.Box.BoxChild w20 = ((Gtk.Box.BoxChild)(this.vbox3[this.vbox1]));
			w20.Position = 0;
			w20.Expand = false;
			w20.Fill = false;
			// Container child vbox3
			this.hbox4 = new Gtk.HBox();
			this.hbox4.Name = "hbox4";
			this.hbox4.Spacing = 6;
			// Container child hbox4
			this.SpaceLabel2 = new Gtk.Label();
			this.SpaceLabel2.Name = "SpaceLabel2";
			this.hbox4.Add(this.SpaceLabel2);
			Gtk.Box.BoxChild w21 = ((Gtk.Box.BoxChild)(this.hbox4[this.SpaceLabel2]));
			w21.Position = 0;
			w21.Expand = false;
			w21.Fill = false;
			// Container child hbox4
			this.alignment5 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment5.Name = "alignment5";
			this.hbox4.Add(this.alignment5);
			Gtk.Box.BoxChild w22 = ((Gtk.Box.BoxChild)(this.hbox4[this.alignment5]));
			w22.Position = 1;
			// Container child hbox4
			this.lblMessage3 = new Gtk.Label();
			this.lblMessage3.Name = "lblMessage3";
			this.lblMessage3.LabelProp = Mono.Unix.Catalog.GetString("lblMessage3");
			this.lblMessage3.Justify = Gtk.Justification.Center;
			this.hbox4.Add(this.lblMessage3);
			Gtk.Box.BoxChild w23 = ((Gtk.Box.BoxChild)(this.hbox4[this.lblMessage3]));
			w23.Position = 2;
			w23.Expand = false;
			w23.Fill = false;
			// Container child hbox4
			this.alignment6 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment6.Name = "alignment6";
			this.hbox4.Add(this.alignment6);
			Gtk.Box.BoxChild w24 = ((Gtk.Box.BoxChild)(this.hbox4[this.alignment6]));
			w24.Position = 3;
			this.vbox3.Add(this.hbox4);
			Gtk.Box.BoxChild w25 = ((Gtk.Box.BoxChild)(this.vbox3[this.hbox4]));
			w25.Position = 1;
			w25.Expand = false;
			w25.Fill = false;
			// Container child vbox3
			this.hbox5 = new Gtk.HBox();
			this.hbox5.Name = "hbox5";
			this.hbox5.Homogeneous = true;
			this.hbox5.Spacing = 6;
			// Container child hbox5
			this.vbox10 = new Gtk.VBox();
			this.vbox10.Name = "vbox10";
			this.vbox10.Spacing = 6;
			// Container child vbox10
			this.hboxFunction = new Gtk.HBox();
			this.hboxFunction.Name = "hboxFunction";
			this.hboxFunction.Spacing = 6;
			// Container child hboxFunction
			this.vboxDownload = new Gtk.VBox();
			this.vboxDownload.Name = "vboxDownload";
			this.vboxDownload.Spacing = 6;
			// Container child vboxDownload
			this.btnBegin = new Gtk.Button();
			this.btnBegin.CanFocus = true;
			this.btnBegin.Name = "btnBegin";
			this.btnBegin.UseUnderline = true;
			this.btnBegin.Relief = Gtk.ReliefStyle.None;
			// Container child btnBegin
			Gtk.Alignment w26 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w27 = new Gtk.HBox();
			w27.Spacing = 2;
			Gtk.Image w28 = new Gtk.Image();
			w27.Add(w28);
			Gtk.Label w30 = new Gtk.Label();
			w27.Add(w30);
			w26.Add(w27);
			this.btnBegin.Add(w26);
			this.vboxDownload.Add(this.btnBegin);
			Gtk.Box.BoxChild w34 = ((Gtk.Box.BoxChild)(this.vboxDownload[this.btnBegin]));
			w34.Position = 0;
			w34.Expand = false;
			w34.Fill = false;
			// Container child vboxDownload
			this.lblBeginDiagnostic = new Gtk.Label();
			this.lblBeginDiagnostic.Name = "lblBeginDiagnostic";
			this.lblBeginDiagnostic.LabelProp = Mono.Unix.Catalog.GetString("Begin Diagnostic");
			this.lblBeginDiagnostic.Justify = Gtk.Justification.Center;
			this.vboxDownload.Add(this.lblBeginDiagnostic);
			Gtk.Box.BoxChild w35 = ((Gtk.Box.BoxChild)(this.vboxDownload[this.lblBeginDiagnostic]));
			w35.Position = 1;
			w35.Expand = false;
			w35.Fill = false;
			this.hboxFunction.Add(this.vboxDownload);
			Gtk.Box.BoxChild w36 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxDownload]));
			w36.Position = 0;
			w36.Expand = false;
			w36.Fill = false;
			// Container child hboxFunction
			this.vboxTransfer = new Gtk.VBox();
			this.vboxTransfer.Name = "vboxTransfer";
			this.vboxTransfer.Spacing = 6;
			// Container child vboxTransfer
			this.btnRepair = new Gtk.Button();
			this.btnRepair.CanFocus = true;
			this.btnRepair.Name = "btnRepair";
			this.btnRepair.UseUnderline = true;
			this.btnRepair.Relief = Gtk.ReliefStyle.None;
			// Container child btnRepair
			Gtk.Alignment w37 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w38 = new Gtk.HBox();
			w38.Spacing = 2;
			Gtk.Image w39 = new Gtk.Image();
			w38.Add(w39);
			Gtk.Label w41 = new Gtk.Label();
			w38.Add(w41);
			w37.Add(w38);
			this.btnRepair.Add(w37);
			this.vboxTransfer.Add(this.btnRepair);
			Gtk.Box.BoxChild w45 = ((Gtk.Box.BoxChild)(this.vboxTransfer[this.btnRepair]));
			w45.Position = 0;
			w45.Expand = false;
			w45.Fill = false;
			// Container child vboxTransfer
			this.lblRepair = new Gtk.Label();
			this.lblRepair.Name = "lblRepair";
			this.lblRepair.LabelProp = Mono.Unix.Catalog.GetString("Repair");
			this.lblRepair.Justify = Gtk.Justification.Center;
			this.vboxTransfer.Add(this.lblRepair);
			Gtk.Box.BoxChild w46 = ((Gtk.Box.BoxChild)(this.vboxTransfer[this.lblRepair]));
			w46.Position = 1;
			w46.Expand = false;
			w46.Fill = false;
			this.hboxFunction.Add(this.vboxTransfer);
			Gtk.Box.BoxChild w47 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxTransfer]));
			w47.Position = 1;
			w47.Expand = false;
			w47.Fill = false;
			// Container child hboxFunction
			this.vboxCancel = new Gtk.VBox();
			this.vboxCancel.Name = "vboxCancel";
			this.vboxCancel.Spacing = 6;
			// Container child vboxCancel
			this.btnCancel = new Gtk.Button();
			this.btnCancel.CanFocus = true;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseUnderline = true;
			this.btnCancel.Relief = Gtk.ReliefStyle.None;
			// Container child btnCancel
			Gtk.Alignment w48 = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
			Gtk.HBox w49 = new Gtk.HBox();
			w49.Spacing = 2;
			Gtk.Image w50 = new Gtk.Image();
			w49.Add(w50);
			Gtk.Label w52 = new Gtk.Label();
			w49.Add(w52);
			w48.Add(w49);
			this.btnCancel.Add(w48);
			this.vboxCancel.Add(this.btnCancel);
			Gtk.Box.BoxChild w56 = ((Gtk.Box.BoxChild)(this.vboxCancel[this.btnCancel]));
			w56.Position = 0;
			w56.Expand = false;
			w56.Fill = false;
			// Container child vboxCancel
			this.lblCancel = new Gtk.Label();
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.LabelProp = Mono.Unix.Catalog.GetString("Cancel");
			this.lblCancel.Justify = Gtk.Justification.Center;
			this.vboxCancel.Add(this.lblCancel);
			Gtk.Box.BoxChild w57 = ((Gtk.Box.BoxChild)(this.vboxCancel[this.lblCancel]));
			w57.Position = 1;
			w57.Expand = false;
			w57.Fill = false;
			this.hboxFunction.Add(this.vboxCancel);
			Gtk.Box.BoxChild w58 = ((Gtk.Box.BoxChild)(this.hboxFunction[this.vboxCancel]));
			w58.Position = 2;
			w58.Expand = false;
			w58.Fill = false;
			this.vbox10.Add(this.hboxFunction);
			Gtk.Box.BoxChild w59 = ((Gtk.Box.BoxChild)(this.vbox10[this.hboxFunction]));
			w59.Position = 0;
			w59.Expand = false;
			w59.Fill = false;
			// Container child vbox10
			this.vbox7 = new Gtk.VBox();
			this.vbox7.Name = "vbox7";
			this.vbox7.Spacing = 6;
			// Container child vbox7
			this.Thinking = new Gtk.Image();
			this.Thinking.Name = "Thinking";
			this.vbox7.Add(this.Thinking);
			Gtk.Box.BoxChild w60 = ((Gtk.Box.BoxChild)(this.vbox7[this.Thinking]));
			w60.Position = 0;
			w60.Expand = false;
			w60.Fill = false;
			// Container child vbox7
			this.alignment7 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment7.Name = "alignment7";
			this.vbox7.Add(this.alignment7);
			Gtk.Box.BoxChild w61 = ((Gtk.Box.BoxChild)(this.vbox7[this.alignment7]));
			w61.Position = 1;
			this.vbox10.Add(this.vbox7);
			Gtk.Box.BoxChild w62 = ((Gtk.Box.BoxChild)(this.vbox10[this.vbox7]));
			w62.Position = 1;
			this.hbox5.Add(this.vbox10);
			Gtk.Box.BoxChild w63 = ((Gtk.Box.BoxChild)(this.hbox5[this.vbox10]));
			w63.Position = 0;
			w63.Expand = false;
			w63.Fill = false;
			this.vbox3.Add(this.hbox5);
			Gtk.Box.BoxChild w64 = ((Gtk.Box.BoxChild)(this.vbox3[this.hbox5]));
			w64.Position = 2;
			this.vbox5.Add(this.vbox3);
			Gtk.Box.BoxChild w65 = ((Gtk.Box.BoxChild)(this.vbox5[this.vbox3]));
			w65.Position = 0;
			this.hbox6.Add(this.vbox5);
			Gtk.Box.BoxChild w66 = ((Gtk.Box.BoxChild)(this.hbox6[this.vbox5]));
			w66.Position = 0;
			this.vboxRepair.Add(this.hbox6);
			Gtk.Box.BoxChild w67 = ((Gtk.Box.BoxChild)(this.vboxRepair[this.hbox6]));
			w67.Position = 1;
			// Container child vboxRepair
			this.vbox8 = new Gtk.VBox();
			this.vbox8.Name = "vbox8";
			this.vbox8.Spacing = 20;
			// Container child vbox8
			this.hbox13 = new Gtk.HBox();
			this.hbox13.Name = "hbox13";
			this.hbox13.Spacing = 6;
			// Container child hbox13
			this.alignment25 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment25.WidthRequest = 20;
			this.alignment25.Name = "alignment25";
			this.hbox13.Add(this.alignment25);
			Gtk.Box.BoxChild w68 = ((Gtk.Box.BoxChild)(this.hbox13[this.alignment25]));
			w68.Position = 0;
			// Container child hbox13
			this.lblStatusFile = new Gtk.Label();
			this.lblStatusFile.Name = "lblStatusFile";
			this.lblStatusFile.Xalign = 0.01F;
			this.lblStatusFile.LabelProp = Mono.Unix.Catalog.GetString("File1");
			this.lblStatusFile.Justify = Gtk.Justification.Center;
			this.hbox13.Add(this.lblStatusFile);
			Gtk.Box.BoxChild w69 = ((Gtk.Box.BoxChild)(this.hbox13[this.lblStatusFile]));
			w69.Position = 1;
			w69.Expand = false;
			w69.Fill = false;
			// Container child hbox13
			this.alignment26 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment26.WidthRequest = 20;
			this.alignment26.Name = "alignment26";
			this.hbox13.Add(this.alignment26);
			Gtk.Box.BoxChild w70 = ((Gtk.Box.BoxChild)(this.hbox13[this.alignment26]));
			w70.Position = 2;
			this.vbox8.Add(this.hbox13);
			Gtk.Box.BoxChild w71 = ((Gtk.Box.BoxChild)(this.vbox8[this.hbox13]));
			w71.Position = 0;
			w71.Expand = false;
			w71.Fill = false;
			// Container child vbox8
			this.alignment2 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment2.Name = "alignment2";
			this.vbox8.Add(this.alignment2);
			Gtk.Box.BoxChild w72 = ((Gtk.Box.BoxChild)(this.vbox8[this.alignment2]));
			w72.Position = 1;
			// Container child vbox8
			this.alignment1 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			this.alignment1.Name = "alignment1";
			this.vbox8.Add(this.alignment1);
			Gtk.Box.BoxChild w73 = ((Gtk.Box.BoxChild)(this.vbox8[this.alignment1]));
			w73.Position = 2;
			this.vboxRepair.Add(this.vbox8);
			Gtk.Box.BoxChild w74 = ((Gtk.Box.BoxChild)(this.vboxRepair[this.vbox8]));
			// PackType.End keeps vbox8, with the status line, at the bottom of vboxRepair.
			w74.PackType = Gtk.PackType.End;
			w74.Position = 2;
			this.vboxMain.Add(this.vboxRepair);
			Gtk.Box.BoxChild w75 = ((Gtk.Box.BoxChild)(this.vboxMain[this.vboxRepair]));
			w75.Position = 0;
			this.Add(this.vboxMain);
			// ShowAll makes every descendant visible. hbox6 and the widget itself are hidden right
			// after, so the progress, button and Thinking area and the whole widget start hidden.
			if ((this.Child != null))
			{
				this.Child.ShowAll();
			}
			this.hbox6.Hide();
			this.Hide();
			// All three buttons share the enter, leave, press and release handlers, which tell the
			// buttons apart by Name. Only Clicked goes to a handler specific to each button.
			this.btnBegin.Clicked += new System.EventHandler(this.OnBtnBeginClicked);
			this.btnBegin.Entered += new System.EventHandler(this.OnBtnEntered);
			this.btnBegin.Left += new System.EventHandler(this.OnBtnLeft);
			this.btnBegin.Pressed += new System.EventHandler(this.OnBtnPressed);
			this.btnBegin.Released += new System.EventHandler(this.OnBtnReleased);
			this.btnRepair.Clicked += new System.EventHandler(this.OnBtnRepairClicked);
			this.btnRepair.Entered += new System.EventHandler(this.OnBtnEntered);
			this.btnRepair.Left += new System.EventHandler(this.OnBtnLeft);
			this.btnRepair.Pressed += new System.EventHandler(this.OnBtnPressed);
			this.btnRepair.Released += new System.EventHandler(this.OnBtnReleased);
			this.btnCancel.Clicked += new System.EventHandler(this.OnBtnCancelClicked);
			this.btnCancel.Entered += new System.EventHandler(this.OnBtnEntered);
			this.btnCancel.Left += new System.EventHandler(this.OnBtnLeft);
			this.btnCancel.Pressed += new System.EventHandler(this.OnBtnPressed);
			this.btnCancel.Released += new System.EventHandler(this.OnBtnReleased);
		}

    }
}
