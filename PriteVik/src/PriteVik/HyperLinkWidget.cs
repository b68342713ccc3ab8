/*
 * Provides a flat, link-styled button that either opens a URL in a browser or, for three keyword
 * URLs, calls a registration method on an attached unlock widget. The font size and button height
 * are chosen by platform and by a small or large style, and the hover and leave handlers redraw
 * the label with an underline in one of two colors. Opening a URL records an analytics entry for
 * the recognised URLs, and a message box is shown when the program is offline.
 */
using System;
using System.Runtime.CompilerServices;
using Gtk;
using System.Diagnostics;
using DockLib;

namespace PriteVik
{
    [System.ComponentModel.ToolboxItem(true)]
    public class HyperLinkWidget : Gtk.Bin
    {
        private Gtk.VBox vbox2;
        private Gtk.Button btnHL;

        /// <summary>
        /// Either a real address or one of the keywords that OnBtnHLClicked compares without regard
        /// to case.
        /// </summary>
        private string _url = string.Empty;
        private string _text = "click here";
        private string _resourceKey = string.Empty;
        /// <summary>
        /// Must be assigned before a keyword URL is clicked, since those clicks call methods on it
        /// directly.
        /// </summary>
        public UnlockMapsWidget unlockWidget;

        /// <summary>
        /// Current unscaled point size, rewritten by the leave-style methods and read back by
        /// OnBtnHLLeft to pick the same style again.
        /// </summary>
        private int FontPts = 9;

        /// <summary>
        /// Creates the button inside a vertical box and wires its events, so btnHL exists only
        /// after this runs and every property setter below depends on it.
        /// </summary>
        protected virtual void Build()
        {
            Stetic.Gui.Initialize(this);
            Stetic.BinContainer.Attach(this);
            this.Name = "PriteVik.HyperLinkWidget";
            this.vbox2 = new Gtk.VBox();
            this.vbox2.Name = "vbox2";
            this.vbox2.Spacing = -3;
            this.btnHL = new Gtk.Button();
            this.btnHL.HeightRequest = 25;
            this.btnHL.CanFocus = true;
            this.btnHL.Name = "btnHL";
            this.btnHL.UseUnderline = true;
            this.btnHL.Relief = ReliefStyle.None;
            this.btnHL.Yalign = 0f;
            this.btnHL.Label = Mono.Unix.Catalog.GetString("link");
            this.vbox2.Add(this.btnHL);
            Box.BoxChild boxChild = (Box.BoxChild)this.vbox2[this.btnHL];
            boxChild.Position = 0;
            boxChild.Expand = false;
            boxChild.Fill = false;
            this.Add(this.vbox2);
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            // The widget starts hidden, so the caller has to show it.
            this.Hide();
            this.btnHL.Clicked += new System.EventHandler(this.OnBtnHLClicked);
            this.btnHL.Entered += new System.EventHandler(this.OnBtnHLEntered);
            this.btnHL.Left += new System.EventHandler(this.OnBtnHLLeft);
            this.btnHL.Pressed += new System.EventHandler(this.OnBtnHLPressed);
            this.btnHL.Released += new System.EventHandler(this.OnBtnHLReleased);
        }

        public HyperLinkWidget()
        {
            this.Build();

            // Both fields still hold their initial values here, so the label always becomes "click
            // here". Setting ResourceKey later relabels the button.
            if (!string.IsNullOrEmpty(_resourceKey))
            {
                this.btnHL.Label = Languages.GetString(_resourceKey);
            }
            else if (!string.IsNullOrEmpty(_text))
            {
                this.btnHL.Label = _text;
            }

            // Focus is switched off again after Build allowed it, so the button draws no focus
            // frame.
            this.btnHL.CanFocus = false;

            // FontPts still holds its initial 9 here, so the constructor always takes the platform
            // default style: 9 pt and 25 px on Windows, 12 pt and 30 px elsewhere.
            if (FontPts == 9)
                this.SetOnLeaveStyle();
            else if (FontPts >= 16)
                this.SetOnLeaveStyle(false);
            else
                this.SetOnLeaveStyle(true);
        }

        protected void OnBtnHLClicked(object sender, System.EventArgs e)
        {
            // ToLower makes the keywords case-insensitive, and any other value, including an
            // ordinary address, goes to OpenBrowser.
            if (_url.ToLower().Equals("registerlifetimemaps"))
            {
                unlockWidget.RegisterMap(sender, e);
            }
            else if (_url.ToLower().Equals("registerpredictivetraffic"))
            {
                unlockWidget.RegisterPredictiveTraffic(sender, e);
            }
            else if (_url.ToLower().Equals("registertraffic"))
            {
                unlockWidget.RegisterTraffic(sender, e);
            }
            else
            {
                OpenBrowser(_url);
            }
        }

        /// <summary>
        /// Clears focus, default and state after restyling so the button keeps looking like plain
        /// text while the pointer is over it.
        /// </summary>
        protected void OnBtnHLEntered(object sender, System.EventArgs e)
        {
            this.SetOnHoverOverStyle();

            this.btnHL.BorderWidth = 0;
            this.btnHL.BorderWidth = 0;
            this.btnHL.CanDefault = false;
            this.btnHL.CanFocus = false;
            this.btnHL.HasFocus = false;
            this.btnHL.State = StateType.Normal;
        }

        /// <summary>
        /// The first two branches match the sizes the default style sets on each platform, so it is
        /// restored. For example, Windows small style leaves 12, which falls through to the small
        /// style and yields 12 again.
        /// </summary>
        protected void OnBtnHLLeft(object sender, System.EventArgs e)
        {
            if (FontPts == 9 && Program.IsWindows)
                this.SetOnLeaveStyle();
            else if (FontPts == 12 && !Program.IsWindows)
                this.SetOnLeaveStyle();
            else if (FontPts >= 16)
                this.SetOnLeaveStyle(false);
            else
                this.SetOnLeaveStyle(true);
        }

        /// <summary>
        /// Holding the state at Normal on press and release stops the button from drawing its
        /// pressed look.
        /// </summary>
        protected void OnBtnHLPressed(object sender, System.EventArgs e)
        {
            this.btnHL.State = StateType.Normal;
        }

        protected void OnBtnHLReleased(object sender, System.EventArgs e)
        {
            this.btnHL.State = StateType.Normal;
        }

        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Setting this relabels the button immediately. A later ResourceKey that is not empty
        /// overrides it.
        /// </summary>
        public string HLText
        {
            get { return _text; }
            set
            {
                _text = value;
                this.btnHL.Label = _text;
            }
        }

        /// <summary>
        /// An empty key is stored but leaves the current label unchanged.
        /// </summary>
        public string ResourceKey
        {
            get { return _resourceKey; }
            set
            {
                _resourceKey = value;
                if (!string.IsNullOrEmpty(_resourceKey))
                    this.btnHL.Label = Languages.GetString(_resourceKey);
            }
        }

        /// <summary>
        /// This method is for setting on hover over font.
        /// </summary>
        public void SetOnHoverOverStyle()
        {
            Pango.FontDescription font = new Pango.FontDescription();
            // Convert.ToInt16 rounds to the nearest integer. For example, 12 pt with a factor of
            // 1.25 gives 15, and multiplying by PangoScale (1024) gives a size of 15360 Pango
            // units.
            int scaledFontPts = Convert.ToInt16(FontPts * DRALARIAScreenConfig.HFactor);
            font.Family = "Trebuchet";
            font.Size = (int)(scaledFontPts * Pango.Scale.PangoScale);
            font.Weight = Pango.Weight.Normal;

            Label lbl = (Label)this.btnHL.Child;
            lbl.ModifyFont(font);
            // One underscore per character makes the pattern underline the whole label text.
            String pattern = new String('_', btnHL.Label.Length);
            lbl.Pattern = pattern;

            Gdk.Color color = new Gdk.Color(255, 29, 26);
            lbl.ModifyFg(StateType.Normal, color);
        }

        /// <summary>
        /// This method is for setting on leave font.
        /// </summary>
        public void SetOnLeaveStyle()
        {
            // The Windows values are set first and then replaced on other platforms, so the call
            // always leaves one consistent pair of font size and height.
            FontPts = 9;
            this.btnHL.HeightRequest = 25;
            if (!Program.IsWindows)
            {
                FontPts = 12;
                this.btnHL.HeightRequest = 30;
            }

            this.DoLeaveStyle();
        }

        /// <summary>
        /// Small style gives 12 pt and 30 px on Windows but 14 pt and 35 px elsewhere, while large
        /// style gives 16 pt and 38 px on both.
        /// </summary>
        public void SetOnLeaveStyle(Boolean bIsSmallStyle)
        {
            if (bIsSmallStyle)
            {
                FontPts = 12;
                this.btnHL.HeightRequest = 30;
            }
            else
            {
                FontPts = 16;
                this.btnHL.HeightRequest = 38;
            }

            if (!Program.IsWindows)
            {
                if (bIsSmallStyle)
                {
                    FontPts = 14;
                    this.btnHL.HeightRequest = 35;
                }
                else
                {
                    FontPts = 16;
                    this.btnHL.HeightRequest = 38;
                }
            }

            this.DoLeaveStyle();
        }

        /// <summary>
        /// Applies the current FontPts with the same scaling and underline as the hover style,
        /// differing only in the foreground color.
        /// </summary>
        public void DoLeaveStyle()
        {
            Pango.FontDescription font = new Pango.FontDescription();
            int scaledFontPts = Convert.ToInt16(FontPts * DRALARIAScreenConfig.HFactor);
            font.Family = "Trebuchet";
            font.Size = (int)(scaledFontPts * Pango.Scale.PangoScale);
            font.Weight = Pango.Weight.Normal;

            Label lbl = (Label)this.btnHL.Child;
            lbl.ModifyFont(font);
            String pattern = new String('_', btnHL.Label.Length);
            lbl.Pattern = pattern;

            Gdk.Color color = new Gdk.Color(27, 117, 187);
            lbl.ModifyFg(StateType.Normal, color);
        }

        /// <summary>
        /// Returns true once a browser process has been started and false when offline or when
        /// anything throws.
        /// </summary>
        protected bool OpenBrowser(string url)
        {
            bool success = false;
            string _defaultBrowserPath = string.Empty;

            try
            {
                bool connectionExists = Program.Online;
                // Analytics are recorded before launching, with error code 0 and only for URLs
                // that match one of the known program addresses.
                if (Program.Online)
                {
                    if (url.Equals(Program.CymeVoTripPlannerURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CymeVoTripPlanner, 0);
                    else if (url.Equals(Program.TripMakerURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.TripMakerTripPlanner, 0);
                    else if (url.Equals(Program.POIURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.ImportAboutPOIAndCustomLocations, 0);
                    else if (url.Equals(Program.RMTruckStopHD100HOSURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSHowToHD100HOS, 0);
                    else if (url.Equals(Program.RMTruckStopInspectionURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSHowToInspection, 0);
                    else if (url.Equals(Program.RMTruckStopHD100InstallationURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSHD100Installation, 0);
                    else if (url.Equals(Program.RMTruckStopSoftwareTrainingURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSTraingDeviceSoftware, 0);
                    else if (url.Equals(Program.RMTruckStopConnectPortalURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSTrainingConnectPortal, 0);
                    else if (url.Equals(Program.HD100AndroidURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100Android, 0);
                    else if (url.Equals(Program.HD100IOSURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100IOS, 0);
                    else if (url.Equals(Program.MailHD100SupportURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSMailHD100Support, 0);

                    // success is set before Process.Start, so if the start throws, the catch
                    // resets it to false.
                    if (Program.IsWindows)
                    {
                        success = true;
                        Process.Start(url);
                    }
                    else
                    {
                        success = true;
                           // The object initializer replaces the arguments given to the
                           // ProcessStartInfo constructor, so the process runs open with the URL
                           // as its only argument.
                           Process.Start(
                            new ProcessStartInfo("open", "-a '/Applications/Safari.app' -n")
                            {   UseShellExecute = false,
                                Arguments = url
                            });
                    }
                }
                else
                {
                    // The offline path shows a message, logs a connection-lost error for only
                    // three of the known URLs and returns false.
                    System.Windows.Forms.MessageBox.Show(Languages.GetString("LostInternetConnection"));
                    if (url.Equals(Program.CymeVoTripPlannerURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.CymeVoTripPlanner, (int)DocUtils.DockFunctionErrors.InternetConnectionLost);
                    else if (url.Equals(Program.TripMakerURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.TripMakerTripPlanner, (int)DocUtils.DockFunctionErrors.InternetConnectionLost);
                    else if (url.Equals(Program.POIURL))
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.ImportAboutPOIAndCustomLocations, (int)DocUtils.DockFunctionErrors.InternetConnectionLost);
                }
            }
            catch (Exception exc)
            {
                success = false;
                DALDENORLogger.Log(DocUtils.LogPosition.bodyExcep, exc.Message != null ? exc.Message : "browser opening failed.", DockLib.EventProcessingService.DALDENORLogType.LogError);
            }

            return success;
        }

        /// <summary>
        /// Returns the lower-cased path of the executable registered for HTTP URLs, or null if
        /// reading the key fails.
        /// </summary>
        private string GetDefaultBrowser()
        {
            string result = string.Empty;
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                // OpenSubKey returns null when the key is absent, and the following GetValue call
                // then throws into the catch, which yields null.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);

                //get rid of the enclosing quotes
                result = key.GetValue(null).ToString().ToLower().Replace("\"", "");

                // Cuts everything after the last ".exe". For example, "c:\apps\b.exe -url %1"
                // becomes "c:\apps\b.exe".
                if (!result.EndsWith("exe"))
                {
                    //get rid of all command line arguments (anything following the '.exe').
                    result = result.Substring(0, result.LastIndexOf(".exe") + 4);
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("GetDefaultBrowser: Exception occurred: " + ex.Message + " Source: " + ex.Source + " Inner Exception: " + ex.InnerException + " " + DALDENORDockException.GetFullDescription(ex));
                DALDENORLogger.Log(DocUtils.LogPosition.bodyExcep, ex.Message != null ? ex.Message : "Default browser is none.", DockLib.EventProcessingService.DALDENORLogType.LogError);
                result = null;
            }
            finally
            {
                if (key != null)
                    key.Close();
            }

            return result;
        }
    }
}
