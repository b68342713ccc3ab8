/*
 * Builds and runs a two-page GTK# registration form: one page of contact fields and one of
 * optional survey questions, both sent to a shared registration controller. The constructor
 * shrinks shared button images on short screens, calls Build to create and wire the widgets, then
 * SetControlText and Initialize load the label texts, the controller's stored values and the state
 * list. Back and Continue switch pages through SetControlsRequired and SetControlsOptional, which
 * only change visibility and height requests, so typed values survive the switch. Submit checks
 * the state text against Program.StateList, copies the form into the controller with
 * InitializeController, calls DoUserRegistration, and then shows an error line or moves on to the
 * pairing or home screen. Static images, Program.StateList and the static Program.StateListFull
 * flag are shared with other code and instances, while bCurrentCountryUSA and the two record
 * counts tie the country combo to the state combo's contents.
 */
using System;
using System.Text;
using System.Windows.Forms; 
using DockLib;
using DockController;

namespace PriteVik
{
    /// <summary>
    /// Registration screen with two pages shown one at a time: required contact fields and optional
    /// survey questions. SetControlsRequired and SetControlsOptional switch between them.
    /// OnBtnSubmitClicked sends whatever the form holds through RegistrationController.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class RegWidget : Gtk.Bin
    {
        #region Private Data

        /// <summary>
        /// Shared by all instances and loaded from resources chosen by Program.LaunchAppType when
        /// the type is first used. The constructor may rescale them in place.
        /// </summary>
        private static Gtk.Image imgBackEnter = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_rollover.png", Program.LaunchAppType)));
        /// <summary>
        /// Hover image for Submit, put on the button by OnBtnEntered; like the other static images
        /// it is one image widget shared by every RegWidget.
        /// </summary>
        private static Gtk.Image imgSubmitEnter = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("register_rollover.png", Program.LaunchAppType)));
        /// <summary>
        /// Hover image for Continue, swapped in by OnBtnEntered when the sender is named
        /// "btnContinue".
        /// </summary>
        private static Gtk.Image imgContinueEnter = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("skip_rollover.png", Program.LaunchAppType)));
        /// <summary>
        /// Pressed images are shown by OnBtnPressed while the mouse button is down, and are
        /// replaced on release or when the pointer leaves the button.
        /// </summary>
        private static Gtk.Image imgSubmitPressed = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("register_down.png", Program.LaunchAppType)));
        /// <summary>
        /// Pressed image for Continue; OnBtnPressed swaps it in only for a sender named
        /// "btnContinue".
        /// </summary>
        private static Gtk.Image imgContinuePressed = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("skip_down.png", Program.LaunchAppType)));
        /// <summary>
        /// The three Active images are the resting look: Initialize puts them on the buttons at
        /// start and OnBtnReleased restores them after a press or a leave.
        /// </summary>
        private static Gtk.Image imgBackActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_active.png", Program.LaunchAppType)));
        private static Gtk.Image imgSubmitActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("register_active.png", Program.LaunchAppType)));
        private static Gtk.Image imgContinueActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("skip_active.png", Program.LaunchAppType)));
        /// <summary>
        /// Only this image's Pixbuf is used: Initialize hands it to the PrivacyImage widget placed
        /// beside the privacy link.
        /// </summary>
        private static Gtk.Image imgPrivacy = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("IEbrowser.png", Program.LaunchAppType)));

        /// <summary>
        /// Unlike its neighbours, this image is per instance, so its rescale applies only to this
        /// widget.
        /// </summary>
        private Gtk.Image imgBackPressed = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("back_down.png", Program.LaunchAppType)));
        private static Gtk.Image imgSkipActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("skip_active.png", Program.LaunchAppType)));

        /// <summary>
        /// True while cmbState holds the US list. OnCmbCountryChanged flips it whenever it reloads
        /// the list.
        /// </summary>
        private bool bCurrentCountryUSA = true; // Currrent country selection

        /// <summary>
        /// Both counts start at 1, and Initialize adds one per record of each country; any record
        /// not marked "US" counts as Canadian. OnCmbCountryChanged uses them as the highest index
        /// to remove. Initialize counts them afresh each time it runs.
        /// </summary>
        private int TotalUS = 1; // US records count  
        private int TotalCAN = 1; // CAN records count

        /// <summary>
        /// Singleton reference; its one use here is UpdateHeader after a successful registration.
        /// </summary>
        private MainController mainController = MainController.Instance;

        /// <summary>
        /// Backing field of the Controller property. It is public, so outside code may replace it
        /// directly; Initialize reads it once as controller and everywhere else through Controller,
        /// which returns the same object.
        /// </summary>
        public RegistrationController controller;

        /// <summary>
        /// Root container of the widget, holding the required section, the optional section and the
        /// footer in that order; Build packs it and VBOXMain exposes it.
        /// </summary>
        private Gtk.VBox vboxBody;
        /// <summary>
        /// Contact rows, with the title footer and error line at its top; RequiredVisible hides it
        /// on the optional page.
        /// </summary>
        private Gtk.VBox vboxRequired;
        private Gtk.VBox vbox14;
        /// <summary>
        /// Carries the title, subtitle and Home button. Build packs it at the top of vbox14, above
        /// the error line; SetControlText fills its titles and IsHomeEnabled reaches its Home
        /// button.
        /// </summary>
        private Footer footer1;
        /// <summary>
        /// Message line under the footer. The wrap in OnBtnSubmitClicked raises its height request,
        /// and short messages or success put it back to 25.
        /// </summary>
        private ErrorMessageWidget errormessagewidget1;
        private Gtk.HBox hbox27;
        private Gtk.Label lblSerialNumber1;
        /// <summary>
        /// Shows the device serial number when one is reported; SetControlText decides its text and
        /// whether it can be edited.
        /// </summary>
        private Gtk.Entry txtSerialNumber;
        private Gtk.Label label1;
        private Gtk.Label lblPhoneNumber1;
        private Gtk.Entry txtPhoneNumber;
        private Gtk.Label label2;
        private Gtk.HBox hbox30;
        private Gtk.HBox hbox5;
        private Gtk.Label lblFirstName;
        private Gtk.Entry txtFirstName;
        private Gtk.Label label3;
        private Gtk.Label lblLastName;
        private Gtk.Entry txtLastName;
        private Gtk.Label label4;
        private Gtk.HBox hbox32;
        private Gtk.Label lblAddress1;
        private Gtk.Entry txtAddress1;
        private Gtk.Label label5;
        private Gtk.Label lblCountry;
        /// <summary>
        /// Two fixed text entries from Build: index 0 "USA" and index 1 "Canada". Initialize
        /// selects by these indices and the handlers compare the text, so both order and spelling
        /// matter.
        /// </summary>
        private Gtk.ComboBox cmbCountry;
        private Gtk.Label label6;
        private Gtk.HBox hbox33;
        private Gtk.Label lblCity1;
        private Gtk.Entry txtCity;
        private Gtk.Label label7;
        private Gtk.Label lblState1;
        /// <summary>
        /// Editable combo whose item 0 is a blank entry followed by one country's state names; the
        /// indices used by Initialize and OnBtnSubmitClicked assume that layout.
        /// </summary>
        private Gtk.ComboBoxEntry cmbState;
        private Gtk.Label label8;
        private Gtk.HBox hbox26;
        private Gtk.Label lblZipCode1;
        private Gtk.Entry txtZipCode;
        private Gtk.Label label9;
        private Gtk.Label lblEmail1;
        private Gtk.Entry txtEmail;
        private Gtk.Label label10;
        /// <summary>
        /// Holds the optional header, body and receive-updates row; Build hides it, and
        /// SetControlsOptional gives it the 200 px height request.
        /// </summary>
        private Gtk.VBox vboxOptionalMain;
        private Gtk.VBox vboxOptionalHeader;
        private Gtk.VBox vbox6;
        private Gtk.VBox vbox7;
        private Gtk.Label lblOptionalData;
        private Gtk.HBox hbox6;
        private Gtk.HBox hbox8;
        private Gtk.Label lblGender;
        private Gtk.HBox hbox7;
        private Gtk.RadioButton rbMale;
        private Gtk.RadioButton rbFemale;
        private Gtk.Alignment alignment9;
        private Gtk.Alignment alignment10;
        private Gtk.Alignment alignment11;
        private Gtk.HBox hbox10;
        private Gtk.Label lblYourAge;
        private Gtk.HBox hbox12;
        private Gtk.RadioButton rbAgeRange1;
        private Gtk.RadioButton rbAgeRange2;
        private Gtk.RadioButton rbAgeRange3;
        private Gtk.RadioButton rbAgeRange4;
        private Gtk.RadioButton rbAgeRange5;
        private Gtk.Alignment alignment12;
        private Gtk.VBox vboxOptionalBody;
        /// <summary>
        /// Truck questions, shown by OptionalBodyVisible only when Program.LaunchAppType is TND.
        /// </summary>
        private Gtk.VBox vboxTNDBody;
        private Gtk.HBox hbox23;
        private Gtk.Label lblTNDAreYou;
        private Gtk.VBox vbox8;
        private Gtk.CheckButton chkTNDOwn;
        private Gtk.CheckButton chkTNDLeased1;
        private Gtk.VBox vbox9;
        private Gtk.CheckButton chkTNDFewFleet;
        private Gtk.CheckButton chkClassB;
        private Gtk.VBox vbox10;
        private Gtk.CheckButton chkTNDLeased;
        private Gtk.CheckButton chkOther;
        private Gtk.VBox vbox11;
        private Gtk.Alignment alignment13;
        private Gtk.HBox hbox20;
        private Gtk.VBox vbox12;
        private Gtk.HBox hbox29;
        private Gtk.HBox hbox31;
        private Gtk.Label lblBrandName1;
        private Gtk.Entry txtBrandName1;
        private Gtk.Alignment alignment14;
        private Gtk.HBox hbox13;
        private Gtk.Alignment alignment15;
        private Gtk.Label lblTypeOfLoad;
        private Gtk.Entry txtVacation1;
        /// <summary>
        /// RV questions, shown for every other application type. The receive-updates row is packed
        /// inside this box, so for TND that row stays hidden with it even though
        /// SetControlsOptional turns OptionalFooterVisible on.
        /// </summary>
        private Gtk.VBox vboxRVNDBody;
        private Gtk.Label lblRVType;
        private Gtk.HBox hbox22;
        private Gtk.Label lblDoYou;
        private Gtk.HBox hbox9;
        private Gtk.VBox vbox13;
        private Gtk.CheckButton chkOwnRV;
        private Gtk.CheckButton chkLeaseRV;
        private Gtk.VBox vbox15;
        private Gtk.CheckButton chkRVClassB;
        private Gtk.CheckButton chkRVClassC;
        private Gtk.VBox vbox16;
        private Gtk.CheckButton chkRVClassA;
        private Gtk.CheckButton chkRVTravelTrailer;
        private Gtk.VBox vbox17;
        private Gtk.CheckButton chkRVSuperC;
        private Gtk.HBox hbox15;
        private Gtk.HBox hbox11;
        private Gtk.HBox hbox21;
        private Gtk.Label lblBrandName;
        private Gtk.Entry txtBrandName;
        private Gtk.Alignment alignment16;
        private Gtk.Alignment alignment17;
        private Gtk.Alignment alignment18;
        private Gtk.HBox hbox14;
        private Gtk.Label lblVacation;
        private Gtk.Entry txtVacation;
        private Gtk.HBox hbox16;
        /// <summary>
        /// Row with the receive-updates question and its Yes/No radios, exposed as HBOXButtons; its
        /// own visibility matters only while vboxRVNDBody is shown.
        /// </summary>
        private Gtk.HBox hboxOptionalFooter;
        private Gtk.Label lblReceiveUpdates;
        private Gtk.HBox hbox28;
        private Gtk.HBox hbox24;
        private Gtk.RadioButton rbReceiveUpdateYes;
        private Gtk.RadioButton rbReceiveUpdateNo;
        private Gtk.Alignment alignment19;
        private Gtk.Alignment alignment20;
        /// <summary>
        /// Bottom container that holds only vboxOptionalControls, the button row.
        /// </summary>
        private Gtk.VBox vboxFooter;
        /// <summary>
        /// Wraps the button row; both page setups leave it visible.
        /// </summary>
        private Gtk.VBox vboxOptionalControls;
        private Gtk.HBox hbox25;
        private Gtk.Alignment alignment21;
        private Gtk.Alignment alignment22;
        /// <summary>
        /// Image button with no frame; hidden on the required page and shown on the optional page,
        /// where a click goes back to the required page.
        /// </summary>
        private Gtk.Button btnBack;
        private Gtk.VBox vbox18;
        /// <summary>
        /// Visible on both pages; its clicks run OnBtnSubmitClicked.
        /// </summary>
        private Gtk.Button btnSubmit;
        private Gtk.Label lblSubmit;
        private Gtk.HBox hbox17;
        private Gtk.Alignment alignment24;
        private Gtk.HBox hbox18;
        private Gtk.Alignment alignment25;
        /// <summary>
        /// Small icon next to the privacy link; Initialize gives it imgPrivacy's pixbuf.
        /// </summary>
        private Gtk.Image PrivacyImage;
        private Gtk.HBox hbox19;
        /// <summary>
        /// Link to Program.PrivacyURL; Initialize sets its URL and its text.
        /// </summary>
        private HyperLinkWidget hyperlinkwidget1;
        private Gtk.Alignment alignment26;
        /// <summary>
        /// Hidden by Build and by both page setups; ContinueVisible is the public way to show it.
        /// </summary>
        private Gtk.Button btnContinue;
        private Gtk.Alignment alignment23;

        # endregion Private Data

        #region Constructor

        /// <summary>
        /// Order matters here. Build creates every widget field used afterwards. Controller must be
        /// assigned before Initialize reads its stored values. EnableDisableControls(true) runs
        /// before SetControlText, so the serial entry's final sensitivity depends on whether the
        /// device reports a serial number.
        /// </summary>
        public RegWidget()
        {
        // On screens 600 px tall or less the button images are shrunk: Back to 30x30, Submit and
        // Skip to 31x31, and the privacy icon to 11x11. All but imgBackPressed are static, so the
        // resize affects every RegWidget and is repeated on each construction.
        if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
        {
            // The sizes are absolute, so a later RegWidget scales the already shrunk static images
            // to the same size again rather than shrinking them further.
            int w = 30;
            int h = 30;

                // Set the Back resource image sizes
                RegWidget.imgBackEnter.Pixbuf = RegWidget.imgBackEnter.Pixbuf.ScaleSimple(w, h, Gdk.InterpType.Bilinear);
                imgBackPressed.Pixbuf = imgBackPressed.Pixbuf.ScaleSimple(w, h, Gdk.InterpType.Bilinear);
                RegWidget.imgBackActive.Pixbuf = RegWidget.imgBackActive.Pixbuf.ScaleSimple(w, h, Gdk.InterpType.Bilinear);

                // Submit and Continue images share the 31x31 target.
                int w1 = 31;
                int h1 = 31;
                // set the Submit resource image sizes	
                RegWidget.imgSubmitEnter.Pixbuf = RegWidget.imgSubmitEnter.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);
                RegWidget.imgSubmitPressed.Pixbuf = RegWidget.imgSubmitPressed.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);
                RegWidget.imgSubmitActive.Pixbuf = RegWidget.imgSubmitActive.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);

                // set the Skip resource image sizes
                RegWidget.imgContinueEnter.Pixbuf = RegWidget.imgContinueEnter.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);
                RegWidget.imgContinuePressed.Pixbuf = RegWidget.imgContinuePressed.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);
                RegWidget.imgContinueActive.Pixbuf = RegWidget.imgContinueActive.Pixbuf.ScaleSimple(w1, h1, Gdk.InterpType.Bilinear);

                // The privacy icon gets its own, much smaller target.
                int w2 = 11;
                int h2 = 11;
                // Set the Privacy button resource file sizes
                RegWidget.imgPrivacy.Pixbuf = RegWidget.imgPrivacy.Pixbuf.ScaleSimple(w2, h2, Gdk.InterpType.Bilinear);
            }

            // Build must run first: every later call reads widget fields that only Build assigns,
            // and Build also attaches the event handlers.
            this.Build();
            // Taken from the singleton, so every RegWidget works on the same controller and the
            // same stored values.
            Controller = RegistrationController.Instance;
            // Turns on the ten contact inputs, the serial entry among them.
            EnableDisableControls(true);

            // Fills the footer titles and all localized label texts before Initialize places
            // values in the entries.
            this.SetControlText();

            // Initialize calls SetControlsRequired, which sets both buttons again, so these lines
            // only cover the time before Initialize runs.
            btnBack.Visible = false;
            btnContinue.Visible = false;

            // These spacings are partly overwritten at the end of Initialize, which this
            // constructor calls last. There, width ≤1024 sets vboxRequired to 12, then height ≤720
            // sets it to 6. On a screen 720 px tall the final values are vboxRequired 6 and
            // vboxFooter 3.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                this.vboxRequired.Spacing = 8;
                this.vboxFooter.Spacing = 3;
            }
            // Runs last so it can fill the widgets Build created and read values from the
            // Controller assigned above.
            this.Initialize();
        }

        #endregion Constructor

        #region Public Data

        /// <summary>
        /// Plain wrapper over the public controller field; the setter does no checks, so a null
        /// value surfaces only when a method later dereferences Controller.
        /// </summary>
        public RegistrationController Controller
        {
            get
            {
                return this.controller;
            }
            set
            {
                this.controller = value;
            }
        }

        /// <summary>
        /// Write-only switch for the contact section, used by the two page setups.
        /// </summary>
        public bool RequiredVisible
        {
            set
            {
                vboxRequired.Visible = value;
            }
        }

        /// <summary>
        /// Shows or hides the gender and age header of the optional page.
        /// </summary>
        public bool OptionalHeaderVisible
        {
            set
            {
                vboxOptionalHeader.Visible = value;
            }
        }

        /// <summary>
        /// Shows the question block for the current application type: TND gets the truck block, any
        /// other type the RV block. The other block is set to the opposite value. When value is
        /// false, the other block is set visible but stays unseen, because vboxOptionalBody itself
        /// is hidden.
        /// </summary>
        public bool OptionalBodyVisible
        {
            set
            {
                // The outer box is set first; the inner TND or RV box below decides what shows
                // once it is visible.
                vboxOptionalBody.Visible = value;

                // The choice rests on the application type alone, and one box always gets the
                // opposite value of the other, so this property never leaves both inner boxes
                // visible.
                if (Program.LaunchAppType == DocUtils.ApplicationType.TND)
                {
                    this.vboxTNDBody.Visible = value;
                    this.vboxRVNDBody.Visible = !value;
                }
                else
                {
                    this.vboxRVNDBody.Visible = value;
                    this.vboxTNDBody.Visible = !value;
                }
            }
        }

        /// <summary>
        /// Goes through HBOXButtons, which returns hboxOptionalFooter, the receive-updates row.
        /// </summary>
        public bool OptionalFooterVisible
        {
            set
            {
                // Because that row sits inside vboxRVNDBody, setting it true has a visible effect
                // only for non-TND types.
                HBOXButtons.Visible = value;
            }
        }

        public bool OptionalControlsVisible
        {
            set
            {
                // Both page setups pass true, so the button row is visible on both pages.
                vboxOptionalControls.Visible = value;
            }
        }

        /// <summary>
        /// The getter reports btnContinue's own Visible flag, not whether the button is actually on
        /// screen.
        /// </summary>
        public bool ContinueVisible
        {
            get
            {
                return btnContinue.Visible;
            }
            set
            {
                btnContinue.Visible = value; ;
            }
        }
        /// <summary>
        /// Write-only pass-through to the sensitivity of the footer's Home button.
        /// </summary>
        public bool IsHomeEnabled
        {
            set
            {
                footer1.GoHomeButton.Sensitive = value;
            }
        }

        /// <summary>
        /// Returns the root box, not the required section, so height requests set through it apply
        /// to the whole body.
        /// </summary>
        public Gtk.VBox VBOXMain
        {
            get
            {
                return vboxBody;
            }
        }

        /// <summary>
        /// Exposes the contact section to outside layout code.
        /// </summary>
        public Gtk.VBox VBOXRequired
        {
            get
            {
                return vboxRequired;
            }
        }

        /// <summary>
        /// Exposes the optional section whose height request the page setups switch between 0 and
        /// 200.
        /// </summary>
        public Gtk.VBox VBOXOptionalMain
        {
            get
            {
                return vboxOptionalMain;
            }
        }

        public Gtk.HBox HBOXButtons
        {
            get
            {
                return hboxOptionalFooter;
            }
        }

        #endregion Public Data

        #region Event Handlers

        /// <summary>
        /// Handles a Submit click from start to finish: state check, copying the form into the
        /// controller, the registration call, then the result display or navigation.
        /// </summary>
        protected virtual void OnBtnSubmitClicked(object sender, EventArgs e)
        {
            // Clock cursor for the duration of the submit. Every return path below sets LeftPtr
            // again, and any new early return must do the same.
            if (this.GdkWindow != null)
                this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Clock);

            // cmbState is an editable ComboBoxEntry, so ActiveText is whatever the user typed or
            // picked. A non-empty value must match a record of the chosen country by full name or
            // by StateID, ignoring case, or the submit stops here. An empty value skips the lookup
            // and is passed to the controller unchanged.
            if (!string.IsNullOrEmpty(cmbState.ActiveText))
            {
                // Set only by a match in the loop below; still false after the loop means the
                // typed state was not found.
                bool stateFound = false;
                // The country comes from the combo's text, not from bCurrentCountryUSA. Any text
                // other than "USA" is treated as Canada, with country code "CA".
                bool isUSA = cmbCountry.ActiveText.Equals("USA");
                string countryCode = isUSA ? "US" : "CA";
                // Lower-cased once here, and each record is lower-cased at comparison, so "ab",
                // "AB" and "Ab" all match a record whose StateID is "AB".
                string stateText = cmbState.ActiveText.ToLower();
                // Starts at 1 because item 0 of cmbState is the blank entry that fillStates adds
                // first. It advances only for records of the selected country, so it tracks that
                // country's combo position: the third matching record sits at index 3.
                int comboIndex = 1;

                // Walks the whole list in order; the first record of the chosen country that
                // matches by name or ID wins.
                for (int i = 0; i < Program.StateList.Records.Count; i++)
                {
                    var record = Program.StateList.Records[i];
                    // Records of the other country are skipped without moving comboIndex, so the
                    // index stays aligned with cmbState, which holds only the chosen country's
                    // names. Country codes compare case-sensitively.
                    if (!record.Country.Equals(countryCode))
                        continue;

                    // StateID matches as well as StateName, so typing the ID selects the same
                    // record as typing the name.
                    if (stateText.Equals(record.StateName.ToLower()) || stateText.Equals(record.StateID.ToLower()))
                    {
                        // The ID form, not the display name, is what the controller stores.
                        Controller.State = record.StateID;
                        // Reselects the matched list item so the box shows the list entry even
                        // when the user typed the ID. The controller always receives the StateID
                        // form.
                        cmbState.Active = comboIndex;
                        // Country is written only on this matched path; an empty state text leaves
                        // Controller.Country as OnCmbCountryChanged last set it.
                        Controller.Country = isUSA ? "USA" : "Canada";
                        stateFound = true;
                        break;
                    }
                    // Advanced after the match test, so a match on the country's first record
                    // selects index 1, its second index 2.
                    comboIndex++;
                }

                // An unmatched state shows the invalid-state dialog and returns before
                // DoUserRegistration. The cursor is restored first because every exit from this
                // handler must undo the Clock cursor set above.
                if (!stateFound)
                {
                    // Built with no parent window.
                    DockDialog stateDialog = new DockDialog((Gtk.Window)null);
                    // The invalid-state text is a format string whose {0} receives the
                    // RedirectToHome text.
                    stateDialog.ShowMessage(Languages.GetString("RegistrationTitle"),
                        string.Format(Languages.GetString("LblInvalidState"), Languages.GetString("RedirectToHome")),
                        DocUtils.MessageBoxButtons.OK);

                    if (this.GdkWindow != null)
                        this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
                    return;
                }
            }
            else
            {
                Controller.State = cmbState.ActiveText;
            }

            // Initialize folds a stored Address2 into txtAddress1, and InitializeController sends
            // that combined text as Address1. Address2 is emptied so the same text is not
            // submitted twice.
            if (!string.IsNullOrEmpty(Controller.Address2))
            {
                Controller.Address2 = "";
            }

            // Copies every form field into Controller; its return value is always true and is not
            // checked.
            InitializeController(Controller);
            // The result picks the branch below; any value other than RegistrationSuccessful is
            // handled as a failure.
            DocUtils.ControllerStatus status = Controller.DoUserRegistration();
            // One dialog object serves both outcomes below.
            DockDialog messageDialog = new DockDialog((Gtk.Window)null);

            if (status != DocUtils.ControllerStatus.RegistrationSuccessful)
            {
                // The dialog appears only when all of these hold: the app is online, access
                // control demands registration, and RegisteredTo is non-empty and not "Not
                // Registered" as Languages.IsEqualToALanguage judges it. The inline error message
                // below is set in every failure case regardless.
                if (Program.Online && Program.UIAccessControl != null && Program.UIAccessControl.IsUserRegistrationRequired)
                {
                    if (!string.IsNullOrEmpty(Program.RegisteredTo) && !Languages.IsEqualToALanguage("Not Registered", Program.RegisteredTo))
                    {
                        // ValidationMessage itself is the format string, so a {0} inside it
                        // receives the RedirectToHome text.
                        messageDialog.ShowMessage(Languages.GetString("RegistrationTitle"),
                            string.Format(Controller.ValidationMessage.ToString(), Languages.GetString("RedirectToHome")),
                            DocUtils.MessageBoxButtons.OK);
                    }
                }

                // Messages over 80 characters are wrapped by turning the most recent space into a
                // newline each time the running count reaches 80. The error widget grows 25 px per
                // break. Example: 100 characters with spaces at 75 and 90. At index 79 the count
                // hits 80, index 75 becomes '\n' and the height becomes 50. The last 20 characters
                // never reach 80 again, so the result is two lines at 50 px.
                if (Controller.ValidationMessage.Length > 80)
                {
                    // Wrap the message at the last space before every 80 characters
                    char[] chars = Controller.ValidationMessage.ToString().ToCharArray();
                    // Index of the most recent space seen, the position that becomes the line
                    // break.
                    int lastSpace = -1;
                    // Characters counted since the start or since the last break.
                    int lineLength = 0;
                    // Height for the first line; each break adds 25.
                    int height = 25;

                    for (int i = 0; i < chars.Length; i++)
                    {
                        // Counted before the checks, so the character at the current index is part
                        // of the 80.
                        lineLength++;
                        if (chars[i] == ' ')
                        {
                            // A space at the current index is recorded before the length check, so
                            // that very space can become the break.
                            lastSpace = i;
                        }
                        if (lineLength >= 80)
                        {
                            chars[lastSpace] = '\n';
                            // The count restarts at the character where the limit was hit, not at
                            // the inserted newline, so each later line is measured from that
                            // point.
                            lineLength = 0;
                            height += 25;
                            // Set at every break, so the final request is 25 plus 25 per break.
                            errormessagewidget1.HeightRequest = height;
                        }
                    }
                    // Breaks replace spaces in place, so the array keeps its length and no
                    // character is shifted.
                    errormessagewidget1.SetNormalMessage(new string(chars));
                }
                else
                {
                    // Short messages take one 25 px line. This also resets any larger height left
                    // by an earlier wrapped message.
                    errormessagewidget1.HeightRequest = 25;
                    errormessagewidget1.SetNormalMessage(Controller.ValidationMessage.ToString());
                }
            }
            else
            {
                // Success also returns the message area to a single line.
                errormessagewidget1.HeightRequest = 25;
                errormessagewidget1.SetNormalMessage(Languages.GetString("ResgisterUserDone"));
                // The header refresh comes before the pairing or home navigation below.
                mainController.UpdateHeader();
                // The footer's Home button is made sensitive only after a successful registration,
                // within this class.
                IsHomeEnabled = true;

                // Read from the settings store with no device; the exact stored text picks the
                // branch below, compared case-sensitively.
                string pairing = DocUtils.GetSQLLiteSettingValue((RMDevice)null, "Pairing");
                // Both pairing states lead to the pairing screen. ActivatingHD100 is true only for
                // "NeedsPairing" and false for "NeedsRepairing". Any other stored value takes the
                // home branch.
                if (pairing.Equals("NeedsPairing") || pairing.Equals("NeedsRepairing"))
                {
                    // The user confirms the message before the redirect runs.
                    messageDialog.ShowMessage(Languages.GetString("RegistrationTitle"), Languages.GetString("RedirectToPairing"), DocUtils.MessageBoxButtons.OK);
                    Program.ActivatingHD100 = pairing.Equals("NeedsPairing");
                    MainClass.RedirectToPairing();
                }
                else
                {
                    // This branch requests the home screen before showing its confirmation. The
                    // pairing branch does the reverse: message first, then redirect.
                    footer1.OnBtnHomeClicked(sender, e);
                    messageDialog.ShowMessage(Languages.GetString("RegistrationTitle"), Languages.GetString("RedirectToHome"), DocUtils.MessageBoxButtons.OK);
                }
            }

            // Reached after both success branches and after every failure; only the invalid-state
            // return restores the cursor on its own.
            if (this.GdkWindow != null)
                this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
        }

        /// <summary>
        /// Back only returns to the required page; nothing typed is cleared.
        /// </summary>
        protected void OnBtnBackClicked(object sender, EventArgs e)
        {
            SetControlsRequired();
        }

        /// <summary>
        /// Image swaps key on button.Name, so the names set in Build ("btnBack", "btnSubmit",
        /// "btnContinue") must stay as written. For any other name only the cursor changes. Forcing
        /// Normal state leaves the swapped image as the only visual change.
        /// </summary>
        protected void OnBtnEntered(object sender, EventArgs e)
        {
            // The hand cursor is set on this widget's whole window, not on the button alone.
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);

            Gtk.Button button = sender as Gtk.Button;
            if (button == null)
                return;

            switch (button.Name)
            {
                case "btnBack":
                    btnBack.Image = imgBackEnter;
                    btnBack.State = Gtk.StateType.Normal;
                    break;
                case "btnSubmit":
                    btnSubmit.Image = imgSubmitEnter;
                    btnSubmit.State = Gtk.StateType.Normal;
                    break;
                case "btnContinue":
                    btnContinue.Image = imgContinueEnter;
                    btnContinue.State = Gtk.StateType.Normal;
                    break;
            }
        }

        /// <summary>
        /// Leaving also restores the active image through OnBtnReleased, so a press dragged off a
        /// button does not keep the pressed image.
        /// </summary>
        protected void OnBtnLeft(object sender, EventArgs e)
        {
            // Restores the arrow cursor that OnBtnEntered replaced.
            this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);
            OnBtnReleased(sender, e);
        }

        protected void OnBtnPressed(object sender, EventArgs e)
        {
            // Same name-based switch as OnBtnEntered, here swapping in the pressed image.
            Gtk.Button button = sender as Gtk.Button;
            if (button == null)
                return;

            switch (button.Name)
            {
                case "btnBack":
                    btnBack.Image = imgBackPressed;
                    btnBack.State = Gtk.StateType.Normal;
                    break;
                case "btnSubmit":
                    btnSubmit.Image = imgSubmitPressed;
                    btnSubmit.State = Gtk.StateType.Normal;
                    break;
                case "btnContinue":
                    btnContinue.Image = imgContinuePressed;
                    btnContinue.State = Gtk.StateType.Normal;
                    break;
            }
        }

        protected void OnBtnReleased(object sender, EventArgs e)
        {
            // Also reached from OnBtnLeft, so it runs on every leave even when no button was
            // pressed; in that case it simply reapplies the Active image.
            Gtk.Button button = sender as Gtk.Button;
            if (button == null)
                return;

            switch (button.Name)
            {
                case "btnBack":
                    btnBack.Image = imgBackActive;
                    btnBack.State = Gtk.StateType.Normal;
                    break;
                case "btnSubmit":
                    btnSubmit.Image = imgSubmitActive;
                    btnSubmit.State = Gtk.StateType.Normal;
                    break;
                case "btnContinue":
                    btnContinue.Image = imgContinueActive;
                    btnContinue.State = Gtk.StateType.Normal;
                    break;
            }
        }

        /// <summary>
        /// Moves to the optional page; SetControlsOptional shows Back and hides the contact rows.
        /// </summary>
        protected void OnBtnContinueClicked(object sender, EventArgs e)
        {
            SetControlsOptional();
        }

        protected void OnBtnSkipClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swaps cmbState's list between US and Canadian records. While bCurrentCountryUSA is true,
        /// only a change to "Canada" rebuilds the list. While it is false, any change rebuilds the
        /// US list. The blank item 0 is kept, and removal runs from the highest index down so the
        /// indices still to remove stay valid. Afterwards the selection returns to the blank entry
        /// and Controller.Country follows the new list.
        /// </summary>
        protected void OnCmbCountryChanged(object sender, EventArgs e)
        {
            // bCurrentCountryUSA, not cmbCountry, decides which count bounds the removal and which
            // list is loaded next.
            if (bCurrentCountryUSA)
            {
                // A change to "USA" while this flag is true needs no rebuild and is ignored.
                if (cmbCountry.ActiveText.Equals("Canada"))
                {
                    // Removal stops at index 1, so the blank item 0 stays in place.
                    for (int i = TotalUS; i >= 1; i--)
                    {
                        cmbState.RemoveText(i);
                    }
                    // Appends names only, in list order; OnBtnSubmitClicked looks up the matching
                    // ID again in Program.StateList.
                    for (int i = 0; i < Program.StateList.Records.Count; i++)
                    {
                        // Country codes compare case-sensitively, so only records marked exactly
                        // "CA" are added here.
                        if (Program.StateList.Records[i].Country.Equals("CA"))
                            cmbState.AppendText(Program.StateList.Records[i].StateName);
                    }
                    // Back to the blank entry, so a state picked from the old list does not stay
                    // selected.
                    cmbState.Active = 0;
                    bCurrentCountryUSA = false;
                    // Controller.Country follows the new list at once, before any submit.
                    Controller.Country = "Canada";
                }
            }
            else
            {
                // Uses TotalCAN, the count that pairs with the list loaded while the flag is
                // false.
                for (int i = TotalCAN; i >= 1; i--)
                {
                    cmbState.RemoveText(i);
                }
                for (int i = 0; i < Program.StateList.Records.Count; i++)
                {
                    if (Program.StateList.Records[i].Country.Equals("US"))
                        cmbState.AppendText(Program.StateList.Records[i].StateName);
                }
                cmbState.Active = 0;
                bCurrentCountryUSA = true;
                Controller.Country = "USA";
            }
        }

        #endregion Event Handlers

        #region Public Methods

        /// <summary>
        /// Copies the form into Controller. Text fields are trimmed, but RVBrand is taken exactly
        /// as typed.
        /// </summary>
        public bool InitializeController(IRegistrationController registratonController)
        {
            // Each text field is trimmed of surrounding whitespace before it is stored.
            Controller.FirstName = txtFirstName.Text.Trim();
            Controller.LastName = txtLastName.Text.Trim();
            Controller.Address1 = txtAddress1.Text.Trim();
            // Address2 is always cleared; Address1 carries the whole address, including any part
            // Initialize folded in from a stored Address2.
            Controller.Address2 = "";
            Controller.City = txtCity.Text.Trim();
            Controller.ZipCode = txtZipCode.Text.Trim();
            // Trimmed first, then passed through CleanPhoneNumber.
            Controller.PhoneNumber = CleanPhoneNumber(txtPhoneNumber.Text.Trim());
            Controller.Email = txtEmail.Text.Trim();

            // Unknown only when neither gender radio is active.
            if (rbMale.Active)
                Controller.Sex = SexType.Male;
            else if (rbFemale.Active)
                Controller.Sex = SexType.Female;
            else
                Controller.Sex = SexType.Unknown;

            // Each active check button whose name appears below adds its text plus "|". Two
            // selections give "Class A Motor Home|Super C|", and none gives an empty string.
            // Entries follow the order of the widgets below vboxBody, depth first.
            StringBuilder rvUsed = new StringBuilder(string.Empty);
            // Searches the whole body, so a listed check button is found wherever it sits in the
            // layout, on either page.
            foreach (object child in Descendants(vboxBody))
            {
                // Widgets that are not check buttons, or are not active, add nothing.
                Gtk.CheckButton check = child as Gtk.CheckButton;
                if (check == null || !check.Active)
                    continue;

                switch (check.Name)
                {
                    // Matched by widget Name, so a check button renamed in Build stops adding its
                    // entry.
                    case "chkRVClassA":
                        rvUsed.Append("Class A Motor Home").Append("|");
                        break;
                    case "chkRVClassB":
                        rvUsed.Append("Class B Motor Home").Append("|");
                        break;
                    case "chkRVClassC":
                        rvUsed.Append("Class C Motor Home").Append("|");
                        break;
                    case "chkRVSuperC":
                        rvUsed.Append("Super C").Append("|");
                        break;
                    case "chkRVTravelTrailer":
                        rvUsed.Append("Travel Trailer").Append("|");
                        break;
                    case "chkHybridTravelTrailer":
                        rvUsed.Append("Hybrid Travel Trailer with popouts").Append("|");
                        break;
                    case "chkFoldingPopUpTrailer":
                        rvUsed.Append("Folding (Pop Up) Trailer").Append("|");
                        break;
                    case "chkFifthWheel":
                        rvUsed.Append("Fifth Wheel").Append("|");
                        break;
                    case "chkTruckCamper":
                        rvUsed.Append("Truck Camper").Append("|");
                        break;
                }
            }

            // An empty string when no listed box is active, never null.
            Controller.RVUsed = rvUsed.ToString();
            Controller.RVBrand = txtBrandName.Text;

            int vacationFrequency;
            // Empty or non-numeric input becomes 0; "3" gives 3.
            Controller.RVVacationFrequency = int.TryParse(txtVacation.Text, out vacationFrequency) ? vacationFrequency : 0;
            Controller.ReceiveUpdate = rbReceiveUpdateYes.Active;

            // A second walk over the same tree, this time for the age radios; if more than one
            // were active the last found would win, though a GTK radio group keeps only one
            // active.
            foreach (object child in Descendants(vboxBody))
            {
                // RadioButton derives from CheckButton, so the age radios pass this cast. If none
                // matches, AgeRange keeps its previous value.
                Gtk.CheckButton check = child as Gtk.CheckButton;
                // A null Name is skipped before the switch.
                if (check == null || !check.Active || check.Name == null)
                    continue;

                switch (check.Name)
                {
                    case "rbAgeRange1":
                        Controller.AgeRange = "18 - 29";
                        break;
                    case "rbAgeRange2":
                        Controller.AgeRange = "30 - 39";
                        break;
                    case "rbAgeRange3":
                        Controller.AgeRange = "40 - 49";
                        break;
                    case "rbAgeRange4":
                        Controller.AgeRange = "50 - 59";
                        break;
                    case "rbAgeRange5":
                        Controller.AgeRange = "60+";
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the form from the controller's stored values and prepares the state list.
        /// SetStyle, which also reapplies SetControlText, runs before the button images and
        /// tooltips are assigned.
        /// </summary>
        public void Initialize()
        {
            // Same short-screen test as in the constructor.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                int ws = 31;
                int hs = 31;
                // imgSkipActive comes from the same resource as imgContinueActive but is a
                // separate image, so it is scaled here on its own.
                RegWidget.imgSkipActive.Pixbuf = RegWidget.imgSkipActive.Pixbuf.ScaleSimple(ws, hs, Gdk.InterpType.Bilinear);
            }

            // Puts the form on the required page before any value is filled in.
            SetControlsRequired();
            SetStyle();

            // The Active images are the resting look set here; the hover and press handlers swap
            // them later.
            btnBack.Image = imgBackActive;
            btnContinue.Image = imgContinueActive;
            btnSubmit.Image = imgSubmitActive;
            footer1.ResetStatusControls();

            // Tooltip texts come from the language table as it stands when Initialize runs.
            btnBack.TooltipText = Languages.GetString("ToolTipGoBackHome");
            btnContinue.TooltipText = Languages.GetString("ToolTipBtnRegisterContinue");
            btnSubmit.TooltipText = Languages.GetString("ToolTipBtnRegisterSumbit");

            // The entries show whatever the shared controller last held, so after a submit a new
            // Initialize shows the values InitializeController stored.
            txtPhoneNumber.Text = Controller.PhoneNumber;
            txtFirstName.Text = Controller.FirstName;
            txtLastName.Text = Controller.LastName;
            txtAddress1.Text = Controller.Address1;
            // Address2 has no entry of its own. It is appended to Address1 with one space, or used
            // alone when Address1 is empty. OnBtnSubmitClicked relies on this merge when it
            // empties Address2.
            if (!string.IsNullOrEmpty(Controller.Address2))
            {
                if (string.IsNullOrEmpty(Controller.Address1))
                    txtAddress1.Text = Controller.Address2;
                else
                    txtAddress1.Text = txtAddress1.Text + " " + Controller.Address2;
            }
            txtCity.Text = Controller.City;

            // With no state list, the state combo stays empty and cmbCountry keeps the USA
            // selection made in Build.
            if (Program.StateList != null)
            {
                // Reset before counting, so repeated Initialize calls do not add to the old
                // totals.
                TotalUS = TotalCAN = 1;
                for (int i = 0; i < Program.StateList.Records.Count; i++)
                {
                    if (Program.StateList.Records[i].Country.Equals("US"))
                        TotalUS++;
                    else
                        TotalCAN++;
                }

                // Appends the blank item 0, then the names of the given country's records in list
                // order. Program.StateListFull is set below after the first fill. While that flag
                // stays set, later calls add nothing.
                Action<string> fillStates = countryCode =>
                {
                    // Checked on every call, so once any RegWidget has set the flag the lambda
                    // adds no items.
                    if (Program.StateListFull)
                        return;

                    // The blank entry goes in first, giving item 0 to no state.
                    cmbState.AppendText("");
                    for (int i = 0; i < Program.StateList.Records.Count; i++)
                    {
                        if (Program.StateList.Records[i].Country.Equals(countryCode))
                            cmbState.AppendText(Program.StateList.Records[i].StateName);
                    }
                };

                // The state is selected after the country below, whose change handler may reload
                // the list and reset the selection.
                int stateIndex;
                // With no stored state the US list loads and the blank entry is selected.
                if (string.IsNullOrEmpty(Controller.State))
                {
                    fillStates("US");
                    stateIndex = 0;
                }
                else
                {
                    // usIndex and canIndex count each country's records up to and including the
                    // match. Because of the blank item 0, that count equals the matched item's
                    // combo index. Example: a match on the second Canadian record gives canIndex
                    // 2. The country of the matching record decides which list is loaded.
                    int usIndex = 0;
                    int canIndex = 0;
                    bool isUS = false;
                    bool isCAN = false;
                    // Lower-cased once; each record's name and ID are lower-cased in the
                    // comparison.
                    string state = controller.State.ToLower();

                    // The counters and flags change before the match test, so at the break they
                    // describe the matching record itself.
                    for (int i = 0; i < Program.StateList.Records.Count; i++)
                    {
                        if (Program.StateList.Records[i].Country.Equals("US"))
                        {
                            usIndex++;
                            isUS = true;
                            isCAN = false;
                        }
                        else
                        {
                            canIndex++;
                            isUS = false;
                            isCAN = true;
                        }

                        if (state.Equals(Program.StateList.Records[i].StateName.ToLower()) || state.Equals(Program.StateList.Records[i].StateID.ToLower()))
                        {
                            // Stops at the first match, so usIndex or canIndex is that record's
                            // position within its own country.
                            break;
                        }
                    }

                    if (isUS)
                    {
                        fillStates("US");
                        stateIndex = usIndex;
                    }
                    else if (isCAN)
                    {
                        fillStates("CA");
                        stateIndex = canIndex;
                    }
                    else
                    {
                        fillStates("US");
                        stateIndex = 0;
                    }
                }

                // Set after the first fill, whichever country that fill loaded.
                Program.StateListFull = true;

                // Only "canada" in any letter case selects Canada; null or any other value selects
                // USA. Changing Active raises Changed, so OnCmbCountryChanged runs here with
                // bCurrentCountryUSA still true.
                if (Controller.Country != null && Controller.Country.ToLower().Equals("canada"))
                    cmbCountry.Active = 1;
                else
                    cmbCountry.Active = 0;
                cmbState.Active = stateIndex;
            }

            txtZipCode.Text = Controller.ZipCode;
            txtEmail.Text = Controller.Email;

            hyperlinkwidget1.URL = Program.PrivacyURL;
            hyperlinkwidget1.HLText = Languages.GetString("DockPrivacyLinkText");
            hyperlinkwidget1.SetOnLeaveStyle();
            // Only the pixbuf is taken from the static imgPrivacy; the image widget shown is this
            // instance's PrivacyImage.
            PrivacyImage.Pixbuf = imgPrivacy.Pixbuf;

            // The form starts with an empty error message.
            errormessagewidget1.SetErrorMessage(string.Empty);

            // Clicking these image buttons with the mouse does not move keyboard focus to them.
            btnBack.FocusOnClick = false;
            btnContinue.FocusOnClick = false;
            btnSubmit.FocusOnClick = false;

            // Width is checked first. On a screen that is both ≤1024 wide and ≤720 tall, the
            // height rule wins and the spacing ends at 6.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024)
            {
                this.vboxRequired.Spacing = 12;
            }
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720)
            {
                this.vboxRequired.Spacing = 6;
                // Removes the gap between the Submit button, its caption and the privacy link.
                this.vbox18.Spacing = 0;
            }
        }

        /// <summary>
        /// Required page. btnContinue ends hidden because the direct assignment after
        /// ContinueVisible wins. VBOXMain gets 200 px and the optional section 0 px;
        /// SetControlsOptional swaps the two.
        /// </summary>
        public void SetControlsRequired()
        {
            // Back is hidden on this page; a click would only reload the same page.
            btnBack.Visible = false;
            ContinueVisible = true;
            RequiredVisible = true;
            OptionalHeaderVisible = false;
            OptionalBodyVisible = false;
            OptionalFooterVisible = false;
            OptionalControlsVisible = true;
            btnContinue.Visible = false;
            btnSubmit.Visible = true;
            // The 200 px request lands on the root box through VBOXMain, while the optional
            // section drops to 0.
            VBOXMain.HeightRequest = 200;
            VBOXOptionalMain.HeightRequest = 0;
        }

        /// <summary>
        /// Optional page. Back is shown and the required rows are hidden. btnSubmit is not touched,
        /// so it keeps the visibility SetControlsRequired gave it.
        /// </summary>
        public void SetControlsOptional()
        {
            // Back returns to the required page through OnBtnBackClicked.
            btnBack.Visible = true;
            ContinueVisible = false;
            // The contact rows are hidden, not cleared, so their text is still sent when Submit is
            // clicked from this page.
            RequiredVisible = false;
            OptionalHeaderVisible = true;
            // Shows the TND or RV question block, depending on the application type.
            OptionalBodyVisible = true;
            OptionalFooterVisible = true;
            OptionalControlsVisible = true;
            btnContinue.Visible = false;
            // The optional section now asks for 200 px and the root box for 0, the reverse of the
            // required page.
            VBOXOptionalMain.HeightRequest = 200;
            VBOXMain.HeightRequest = 0;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Every widget below the container, depth first: the form's check buttons sit in nested
        /// boxes.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Gtk.Widget> Descendants(Gtk.Container container)
        {
            // Pre-order walk: each child is yielded before the widgets inside it.
            foreach (Gtk.Widget child in container.AllChildren)
            {
                yield return child;
                // Recursion reaches boxes nested at any depth, such as the check-button columns
                // inside vbox13 to vbox17.
                if (child is Gtk.Container)
                    foreach (Gtk.Widget inner in Descendants((Gtk.Container)child))
                        yield return inner;
            }
        }

        /// <summary>
        /// Shows non-empty text in a Windows Forms message box; null or empty text shows nothing.
        /// </summary>
        private void SetHeaderLabelMessage(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                System.Windows.Forms.MessageBox.Show(text);
            }
        }

        private void SetStyle()
        {
            // Label texts are reloaded first, then styled below.
            SetControlText();

            // Applies the shared normal label style to every field label.
            DocUtils.SetLabelStyleNormal(lblSerialNumber1);
            DocUtils.SetLabelStyleNormal(lblFirstName);
            DocUtils.SetLabelStyleNormal(lblAddress1);
            DocUtils.SetLabelStyleNormal(lblPhoneNumber1);
            DocUtils.SetLabelStyleNormal(lblLastName);
            DocUtils.SetLabelStyleNormal(lblCountry);
            DocUtils.SetLabelStyleNormal(lblCity1);
            DocUtils.SetLabelStyleNormal(lblState1);
            DocUtils.SetLabelStyleNormal(lblZipCode1);
            DocUtils.SetLabelStyleNormal(lblEmail1);
            DocUtils.SetLabelStyleNormal(lblGender);
            DocUtils.SetLabelStyleNormal(lblYourAge);
            DocUtils.SetLabelStyleNormal(lblTNDAreYou);
            DocUtils.SetLabelStyleNormal(lblBrandName);
            DocUtils.SetLabelStyleNormal(lblBrandName1);
            DocUtils.SetLabelStyleNormal(lblTypeOfLoad);
            DocUtils.SetLabelStyleNormal(lblRVType);
            DocUtils.SetLabelStyleNormal(lblDoYou);
            DocUtils.SetLabelStyleNormal(lblVacation);
            DocUtils.SetLabelStyleNormal(lblReceiveUpdates);
            // Check and radio buttons go through the same label styling call as plain labels.
            DocUtils.SetLabelStyleNormal(chkLeaseRV);
            DocUtils.SetLabelStyleNormal(chkClassB);
            DocUtils.SetLabelStyleNormal(chkOther);
            DocUtils.SetLabelStyleNormal(chkOwnRV);
            DocUtils.SetLabelStyleNormal(chkRVClassA);
            DocUtils.SetLabelStyleNormal(chkRVClassB);
            DocUtils.SetLabelStyleNormal(chkRVClassC);
            DocUtils.SetLabelStyleNormal(chkRVSuperC);
            DocUtils.SetLabelStyleNormal(chkRVTravelTrailer);
            DocUtils.SetLabelStyleNormal(chkTNDFewFleet);
            DocUtils.SetLabelStyleNormal(chkTNDLeased);
            DocUtils.SetLabelStyleNormal(chkTNDLeased1);
            DocUtils.SetLabelStyleNormal(chkTNDOwn);
            DocUtils.SetLabelStyleNormal(rbAgeRange1);
            DocUtils.SetLabelStyleNormal(rbAgeRange2);
            DocUtils.SetLabelStyleNormal(rbAgeRange3);
            DocUtils.SetLabelStyleNormal(rbAgeRange4);
            DocUtils.SetLabelStyleNormal(rbAgeRange5);
            DocUtils.SetLabelStyleNormal(rbFemale);
            DocUtils.SetLabelStyleNormal(rbMale);
            DocUtils.SetLabelStyleNormal(rbReceiveUpdateNo);
            DocUtils.SetLabelStyleNormal(rbReceiveUpdateYes);

            // The optional page title and the Submit caption get the body title style instead.
            DocUtils.SetBodyLabelTitle(lblOptionalData);
            DocUtils.SetBodyLabelTitle(lblSubmit);

            // After this, labels 1, 3, 4 and 10 are empty and the others hold one space. All ten
            // are 10 px wide, so each row keeps the same gap after its entry.
            label2.Text = label5.Text = label6.Text = label7.Text = label8.Text = label9.Text = " ";
            label1.Text = label3.Text = label4.Text = label10.Text = "";

            label1.WidthRequest = label2.WidthRequest = label3.WidthRequest = label4.WidthRequest = label5.WidthRequest =
                label6.WidthRequest = label7.WidthRequest = label8.WidthRequest = label9.WidthRequest = label10.WidthRequest = 10;
        }

        /// <summary>
        /// Returns the input unchanged, so the phone number reaches the controller only trimmed.
        /// </summary>
        private string CleanPhoneNumber(string phoneNumber)
        {
            return phoneNumber;
        }

        /// <summary>
        /// Called from the constructor and again from SetStyle. The serial entry is editable only
        /// when the current device reports no serial number. Otherwise it shows that number and is
        /// locked.
        /// </summary>
        private void SetControlText()
        {
            // The footer shows the registration title and subtitle.
            footer1.LabelFooterTitle = Languages.GetString("RegistrationTitle");
            footer1.LabelFooterSubTitle = Languages.GetString("RegistrationSubTitle");
            footer1.Visible = true;

            lblSerialNumber1.Text = Languages.GetString("SerialNumber");
            // Program.CurrentDevice must be non-null here; only its serial number is read.
            if (string.IsNullOrEmpty(Program.CurrentDevice.SerialNumber))
            {
                // With no reported serial number the entry stays editable and its text is left as
                // it was.
                txtSerialNumber.Sensitive = true;
            }
            else
            {
                // A reported serial number is written in and the entry is locked, so the user
                // cannot change it.
                txtSerialNumber.Text = Program.CurrentDevice.SerialNumber;
                txtSerialNumber.Sensitive = false;
            }

            // Every text below comes from the language table by key, replacing the default that
            // Build set.
            lblSubmit.Text = Languages.GetString("LblSubmit");
            lblPhoneNumber1.Text = Languages.GetString("PhoneNumber");
            lblFirstName.Text = Languages.GetString("FirstName");
            lblLastName.Text = Languages.GetString("LastName");
            lblAddress1.Text = Languages.GetString("Address1");
            lblCountry.Text = Languages.GetString("LblCountry");
            lblCity1.Text = Languages.GetString("City");
            lblState1.Text = Languages.GetString("State");
            lblZipCode1.Text = Languages.GetString("ZipCode");
            lblEmail1.Text = Languages.GetString("Email");

            lblOptionalData.Text = Languages.GetString("OptionalRegistrationTitle");
            lblGender.Text = Languages.GetString("Gender");
            // Radio and check buttons take their text through Label rather than Text.
            rbMale.Label = Languages.GetString("Male");
            rbFemale.Label = Languages.GetString("Female");

            lblYourAge.Text = Languages.GetString("Age");
            rbAgeRange1.Label = Languages.GetString("AgeRange1");
            rbAgeRange2.Label = Languages.GetString("AgeRange2");
            rbAgeRange3.Label = Languages.GetString("AgeRange3");
            rbAgeRange4.Label = Languages.GetString("AgeRange4");
            rbAgeRange5.Label = Languages.GetString("AgeRange6");

            // Truck question texts, seen only in the TND layout.
            lblTNDAreYou.Text = Languages.GetString("TruckOwnerQuestion");
            chkTNDOwn.Label = Languages.GetString("TruckOwnerType1");
            chkTNDFewFleet.Label = Languages.GetString("TruckOwnerType2");
            chkTNDLeased.Label = Languages.GetString("TruckOwnerType3");
            chkTNDLeased1.Label = Languages.GetString("TruckOwnerType4");
            chkClassB.Label = Languages.GetString("TruckOwnerType5");
            chkOther.Label = Languages.GetString("TruckOwnerType6");
            lblBrandName1.Text = Languages.GetString("TruckBrand");
            lblTypeOfLoad.Text = Languages.GetString("TruckLoadType");

            // RV question texts, seen in every other layout.
            lblRVType.Text = Languages.GetString("RVOwnerQuestionTitle");
            lblDoYou.Text = Languages.GetString("RVOwnerQuestion");
            chkOwnRV.Label = Languages.GetString("RVOwnerType1");
            chkLeaseRV.Label = Languages.GetString("RVOwnerType2");
            chkRVClassB.Label = Languages.GetString("RVOwnerType3");
            chkRVClassC.Label = Languages.GetString("RVOwnerType4");
            chkRVClassA.Label = Languages.GetString("RVOwnerType5");
            chkRVTravelTrailer.Label = Languages.GetString("RVOwnerType6");
            chkRVSuperC.Label = Languages.GetString("RVOwnerType7");
            lblBrandName.Text = Languages.GetString("RVBrand");
            lblVacation.Text = Languages.GetString("VacationFrequency");

            lblReceiveUpdates.Text = Languages.GetString("ReceiveUpdatesQuestion");
            rbReceiveUpdateYes.Label = Languages.GetString("Yes");
            rbReceiveUpdateNo.Label = Languages.GetString("No");

            // Sets the text of btnSubmit itself, separate from the lblSubmit caption under it.
            btnSubmit.Label = Languages.GetString("Submit");
        }

        /// <summary>
        /// Sets the sensitivity of the ten contact inputs together; the optional page's controls
        /// are left as they are.
        /// </summary>
        private void EnableDisableControls(bool enabled)
        {
            txtSerialNumber.Sensitive = enabled;
            txtPhoneNumber.Sensitive = enabled;
            txtFirstName.Sensitive = enabled;
            txtLastName.Sensitive = enabled;
            txtAddress1.Sensitive = enabled;
            cmbCountry.Sensitive = enabled;
            txtCity.Sensitive = enabled;
            cmbState.Sensitive = enabled;
            txtZipCode.Sensitive = enabled;
            txtEmail.Sensitive = enabled;
        }

        #endregion Private Methods

        #region Layout

        /// <summary>
        /// Creates and packs every widget; all other members assume it has already run. Top to
        /// bottom: the required rows, then the optional section (gender and age header, then the
        /// truck and RV bodies), then the footer with Back, Submit with the privacy link, and
        /// Continue.
        /// </summary>
        protected virtual void Build()
        {
            // Sets up the Stetic GUI helpers and attaches this bin before any child widget is
            // created.
            Stetic.Gui.Initialize(this);
            Stetic.BinContainer.Attach(this);
            // The widget's own name; the button names set below matter more, since the image
            // handlers switch on them.
            this.Name = "PriteVik.RegWidget";

            this.vboxBody = new Gtk.VBox();
            this.vboxBody.Name = "vboxBody";

            // Required section
            this.vboxRequired = new Gtk.VBox();
            this.vboxRequired.Name = "vboxRequired";
            // Starting spacing of 15; Initialize lowers it on smaller screens.
            this.vboxRequired.Spacing = 15;
            this.vboxRequired.BorderWidth = 5;

            this.vbox14 = new Gtk.VBox();
            this.vbox14.Name = "vbox14";
            this.vbox14.Spacing = 6;

            this.footer1 = new Footer();
            // Packed first in vbox14, so the footer sits above the error line at the top of the
            // contact section.
            this.footer1.WidthRequest = 0;
            this.footer1.HeightRequest = 0;
            // The footer, the error line and the privacy link all receive button-press events.
            this.footer1.Events = Gdk.EventMask.ButtonPressMask;
            this.footer1.Name = "footer1";
            this.vbox14.PackStart(this.footer1, false, false, 0);

            this.errormessagewidget1 = new ErrorMessageWidget();
            this.errormessagewidget1.Events = Gdk.EventMask.ButtonPressMask;
            this.errormessagewidget1.Name = "errormessagewidget1";
            this.vbox14.PackStart(this.errormessagewidget1, false, false, 0);
            this.vboxRequired.PackStart(this.vbox14, false, false, 0);

            // Serial number / phone number row
            this.hbox27 = new Gtk.HBox();
            this.hbox27.Name = "hbox27";
            this.hbox27.Spacing = 6;

            this.lblSerialNumber1 = new Gtk.Label();
            // Left labels are 150 px wide, with Xalign 1 so their text is right-aligned next to
            // the entry that follows.
            this.lblSerialNumber1.WidthRequest = 150;
            this.lblSerialNumber1.Name = "lblSerialNumber1";
            this.lblSerialNumber1.Xalign = 1f;
            // Default text; SetControlText replaces it from the language table.
            this.lblSerialNumber1.LabelProp = Mono.Unix.Catalog.GetString("Serial Number");
            this.hbox27.PackStart(this.lblSerialNumber1, false, false, 0);

            this.txtSerialNumber = new Gtk.Entry();
            // SetControlText does not replace this tooltip, so it stays as written.
            this.txtSerialNumber.TooltipMarkup = "Six digit serial number at the back of the device";
            // Entries request only 50 px but are added with Add, which in a GTK box packs them to
            // expand and fill, so they take the row's spare width while the labels keep their
            // fixed widths.
            this.txtSerialNumber.WidthRequest = 50;
            this.txtSerialNumber.CanFocus = true;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.IsEditable = true;
            // InvisibleChar shows only when an entry hides its text, which none of these entries
            // is set to do.
            this.txtSerialNumber.InvisibleChar = '?';
            this.hbox27.Add(this.txtSerialNumber);

            this.label1 = new Gtk.Label();
            this.label1.Name = "label1";
            this.label1.LabelProp = Mono.Unix.Catalog.GetString("*");
            this.hbox27.PackStart(this.label1, false, false, 0);

            this.lblPhoneNumber1 = new Gtk.Label();
            // Right-hand labels are wider, 200 px, which also widens the gap between the two
            // columns of each row.
            this.lblPhoneNumber1.WidthRequest = 200;
            this.lblPhoneNumber1.Name = "lblPhoneNumber1";
            this.lblPhoneNumber1.Xalign = 1f;
            this.lblPhoneNumber1.LabelProp = Mono.Unix.Catalog.GetString("Phone Number");
            this.hbox27.PackStart(this.lblPhoneNumber1, false, false, 0);

            this.txtPhoneNumber = new Gtk.Entry();
            this.txtPhoneNumber.WidthRequest = 50;
            this.txtPhoneNumber.CanFocus = true;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.IsEditable = true;
            this.txtPhoneNumber.InvisibleChar = '?';
            this.hbox27.Add(this.txtPhoneNumber);

            this.label2 = new Gtk.Label();
            this.label2.Name = "label2";
            this.label2.LabelProp = " ";
            this.hbox27.PackStart(this.label2, false, false, 0);
            this.vboxRequired.PackStart(this.hbox27, false, false, 0);

            // First name / last name row
            this.hbox30 = new Gtk.HBox();
            this.hbox30.Name = "hbox30";
            this.hbox30.Spacing = 6;

            // An extra box holds only the first-name label, which keeps the same 150 px width as
            // the other left labels.
            this.hbox5 = new Gtk.HBox();
            this.hbox5.Name = "hbox5";

            this.lblFirstName = new Gtk.Label();
            this.lblFirstName.WidthRequest = 150;
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Xalign = 1f;
            this.lblFirstName.LabelProp = Mono.Unix.Catalog.GetString("First Name");
            this.hbox5.PackStart(this.lblFirstName, false, false, 0);
            this.hbox30.PackStart(this.hbox5, false, false, 0);

            this.txtFirstName = new Gtk.Entry();
            this.txtFirstName.WidthRequest = 50;
            this.txtFirstName.CanFocus = true;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.IsEditable = true;
            this.txtFirstName.InvisibleChar = '?';
            this.hbox30.Add(this.txtFirstName);

            this.label3 = new Gtk.Label();
            this.label3.Name = "label3";
            this.label3.LabelProp = Mono.Unix.Catalog.GetString("*");
            this.hbox30.PackStart(this.label3, false, false, 0);

            this.lblLastName = new Gtk.Label();
            this.lblLastName.WidthRequest = 200;
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Xalign = 1f;
            this.lblLastName.LabelProp = Mono.Unix.Catalog.GetString("Last Name");
            this.hbox30.PackStart(this.lblLastName, false, false, 0);

            this.txtLastName = new Gtk.Entry();
            this.txtLastName.WidthRequest = 50;
            this.txtLastName.CanFocus = true;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.IsEditable = true;
            this.txtLastName.InvisibleChar = '?';
            this.hbox30.Add(this.txtLastName);

            this.label4 = new Gtk.Label();
            this.label4.Name = "label4";
            this.label4.LabelProp = Mono.Unix.Catalog.GetString("*");
            this.hbox30.PackStart(this.label4, false, false, 0);
            this.vboxRequired.PackStart(this.hbox30, false, false, 0);

            // Address / country row
            this.hbox32 = new Gtk.HBox();
            this.hbox32.Name = "hbox32";
            this.hbox32.Spacing = 6;

            this.lblAddress1 = new Gtk.Label();
            this.lblAddress1.WidthRequest = 150;
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Xalign = 1f;
            this.lblAddress1.LabelProp = Mono.Unix.Catalog.GetString("Address1");
            this.hbox32.PackStart(this.lblAddress1, false, false, 0);

            this.txtAddress1 = new Gtk.Entry();
            this.txtAddress1.WidthRequest = 50;
            this.txtAddress1.CanFocus = true;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.IsEditable = true;
            this.txtAddress1.InvisibleChar = '?';
            this.hbox32.Add(this.txtAddress1);

            this.label5 = new Gtk.Label();
            this.label5.Name = "label5";
            this.label5.LabelProp = " ";
            this.hbox32.PackStart(this.label5, false, false, 0);

            this.lblCountry = new Gtk.Label();
            this.lblCountry.WidthRequest = 200;
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Xalign = 1f;
            this.lblCountry.LabelProp = Mono.Unix.Catalog.GetString("Country");
            this.hbox32.PackStart(this.lblCountry, false, false, 0);

            this.cmbCountry = Gtk.ComboBox.NewText();
            this.cmbCountry.AppendText(Mono.Unix.Catalog.GetString("USA"));
            this.cmbCountry.AppendText(Mono.Unix.Catalog.GetString("Canada"));
            this.cmbCountry.WidthRequest = 50;
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Active = 0;
            this.hbox32.Add(this.cmbCountry);

            this.label6 = new Gtk.Label();
            this.label6.Name = "label6";
            this.label6.LabelProp = Mono.Unix.Catalog.GetString(" ");
            this.hbox32.PackStart(this.label6, false, false, 0);
            this.vboxRequired.PackStart(this.hbox32, false, false, 0);

            // City / state row
            this.hbox33 = new Gtk.HBox();
            this.hbox33.Name = "hbox33";
            this.hbox33.Spacing = 6;

            this.lblCity1 = new Gtk.Label();
            this.lblCity1.WidthRequest = 150;
            this.lblCity1.Name = "lblCity1";
            this.lblCity1.Xalign = 1f;
            this.lblCity1.LabelProp = Mono.Unix.Catalog.GetString("City");
            this.hbox33.PackStart(this.lblCity1, false, false, 0);

            this.txtCity = new Gtk.Entry();
            this.txtCity.WidthRequest = 50;
            this.txtCity.CanFocus = true;
            this.txtCity.Name = "txtCity";
            this.txtCity.IsEditable = true;
            this.txtCity.InvisibleChar = '?';
            this.hbox33.Add(this.txtCity);

            this.label7 = new Gtk.Label();
            this.label7.Name = "label7";
            this.label7.LabelProp = " ";
            this.hbox33.PackStart(this.label7, false, false, 0);

            this.lblState1 = new Gtk.Label();
            this.lblState1.WidthRequest = 200;
            this.lblState1.Name = "lblState1";
            this.lblState1.Xalign = 1f;
            this.lblState1.LabelProp = Mono.Unix.Catalog.GetString("State");
            this.hbox33.PackStart(this.lblState1, false, false, 0);

            // Editable so a state can be typed by name or ID. OnBtnSubmitClicked checks the text
            // against Program.StateList before submitting.
            this.cmbState = Gtk.ComboBoxEntry.NewText();
            // Starts with no items; Initialize fills it.
            this.cmbState.WidthRequest = 50;
            this.cmbState.Name = "cmbState";
            this.hbox33.Add(this.cmbState);

            this.label8 = new Gtk.Label();
            this.label8.Name = "label8";
            this.label8.LabelProp = Mono.Unix.Catalog.GetString(" ");
            this.hbox33.PackStart(this.label8, false, false, 0);
            this.vboxRequired.PackStart(this.hbox33, false, false, 0);

            // Zip code / email row
            this.hbox26 = new Gtk.HBox();
            this.hbox26.Name = "hbox26";
            this.hbox26.Spacing = 6;

            this.lblZipCode1 = new Gtk.Label();
            this.lblZipCode1.WidthRequest = 150;
            this.lblZipCode1.Name = "lblZipCode1";
            this.lblZipCode1.Xalign = 1f;
            this.lblZipCode1.LabelProp = Mono.Unix.Catalog.GetString("Zip Code");
            this.hbox26.PackStart(this.lblZipCode1, false, false, 0);

            this.txtZipCode = new Gtk.Entry();
            this.txtZipCode.WidthRequest = 50;
            this.txtZipCode.CanFocus = true;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.IsEditable = true;
            this.txtZipCode.InvisibleChar = '?';
            this.hbox26.Add(this.txtZipCode);

            this.label9 = new Gtk.Label();
            this.label9.Name = "label9";
            this.label9.LabelProp = Mono.Unix.Catalog.GetString(" ");
            this.hbox26.PackStart(this.label9, false, false, 0);

            this.lblEmail1 = new Gtk.Label();
            this.lblEmail1.WidthRequest = 200;
            this.lblEmail1.Name = "lblEmail1";
            this.lblEmail1.Xalign = 1f;
            this.lblEmail1.LabelProp = Mono.Unix.Catalog.GetString("Email");
            this.hbox26.PackStart(this.lblEmail1, false, false, 0);

            this.txtEmail = new Gtk.Entry();
            this.txtEmail.WidthRequest = 50;
            this.txtEmail.CanFocus = true;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.IsEditable = true;
            this.txtEmail.InvisibleChar = '?';
            this.hbox26.Add(this.txtEmail);

            this.label10 = new Gtk.Label();
            this.label10.Name = "label10";
            this.label10.LabelProp = Mono.Unix.Catalog.GetString("*");
            this.hbox26.PackStart(this.label10, false, false, 0);
            this.vboxRequired.PackStart(this.hbox26, false, false, 0);
            this.vboxBody.PackStart(this.vboxRequired, false, false, 0);

            // Optional section
            this.vboxOptionalMain = new Gtk.VBox();
            // Zero size requests at start; the page setups later switch its height request between
            // 0 and 200.
            this.vboxOptionalMain.WidthRequest = 0;
            this.vboxOptionalMain.HeightRequest = 0;
            this.vboxOptionalMain.Name = "vboxOptionalMain";
            this.vboxOptionalMain.Spacing = 10;

            this.vboxOptionalHeader = new Gtk.VBox();
            this.vboxOptionalHeader.Name = "vboxOptionalHeader";
            this.vboxOptionalHeader.Spacing = 10;

            this.vbox6 = new Gtk.VBox();
            this.vbox6.Name = "vbox6";
            this.vbox6.Spacing = 5;

            this.vbox7 = new Gtk.VBox();
            this.vbox7.Name = "vbox7";
            this.vbox7.Spacing = 10;

            this.lblOptionalData = new Gtk.Label();
            this.lblOptionalData.Name = "lblOptionalData";
            // Long default title, replaced by SetControlText and given the body title style in
            // SetStyle.
            this.lblOptionalData.LabelProp = Mono.Unix.Catalog.GetString("Please help us improve our products and services by answering the questions below. (optional)");
            this.lblOptionalData.Justify = Gtk.Justification.Center;
            // Packed with 10 px of padding above and below the title.
            this.vbox7.PackStart(this.lblOptionalData, false, false, 10);

            this.hbox6 = new Gtk.HBox();
            this.hbox6.Name = "hbox6";

            this.hbox8 = new Gtk.HBox();
            this.hbox8.Name = "hbox8";
            // A wider gap between the gender label and its radios than in the other rows.
            this.hbox8.Spacing = 24;

            this.lblGender = new Gtk.Label();
            this.lblGender.Name = "lblGender";
            this.lblGender.Xalign = 1f;
            this.lblGender.LabelProp = Mono.Unix.Catalog.GetString("Gender");
            this.lblGender.Justify = Gtk.Justification.Center;
            this.hbox8.PackStart(this.lblGender, false, false, 0);

            this.hbox7 = new Gtk.HBox();
            this.hbox7.Name = "hbox7";

            this.rbMale = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("Male"));
            this.rbMale.CanFocus = true;
            this.rbMale.Name = "rbMale";
            this.rbMale.DrawIndicator = true;
            this.rbMale.UseUnderline = true;
            // A new SList from IntPtr.Zero starts a separate radio group, and the following
            // buttons join it through Group. In GTK a radio group always has one member active,
            // and the first button starts selected, so gender reports Male unless the user picks
            // Female.
            this.rbMale.Group = new GLib.SList(IntPtr.Zero);
            this.hbox7.Add(this.rbMale);

            this.rbFemale = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("Female"));
            this.rbFemale.CanFocus = true;
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.DrawIndicator = true;
            this.rbFemale.UseUnderline = true;
            this.rbFemale.Group = this.rbMale.Group;
            this.hbox7.Add(this.rbFemale);
            this.hbox8.Add(this.hbox7);

            // Alignment boxes without children act as filler that takes spare width in their rows,
            // since Add packs them to expand.
            this.alignment9 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment9.Name = "alignment9";
            this.hbox8.Add(this.alignment9);
            this.hbox6.Add(this.hbox8);

            this.alignment10 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment10.Name = "alignment10";
            this.hbox6.Add(this.alignment10);

            this.alignment11 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment11.Name = "alignment11";
            this.hbox6.Add(this.alignment11);
            this.vbox7.PackStart(this.hbox6, false, false, 0);
            this.vbox6.PackStart(this.vbox7, false, false, 0);

            this.hbox10 = new Gtk.HBox();
            this.hbox10.Name = "hbox10";
            this.hbox10.Spacing = 10;

            this.lblYourAge = new Gtk.Label();
            this.lblYourAge.Name = "lblYourAge";
            this.lblYourAge.Xalign = 1f;
            this.lblYourAge.LabelProp = Mono.Unix.Catalog.GetString("Your Age:");
            this.lblYourAge.Justify = Gtk.Justification.Right;
            this.hbox10.PackStart(this.lblYourAge, false, false, 0);

            this.hbox12 = new Gtk.HBox();
            this.hbox12.Name = "hbox12";

            this.rbAgeRange1 = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("18-29"));
            this.rbAgeRange1.CanFocus = true;
            this.rbAgeRange1.Name = "rbAgeRange1";
            this.rbAgeRange1.DrawIndicator = true;
            this.rbAgeRange1.UseUnderline = true;
            // Separate group from gender. rbAgeRange1 starts active, so the age group always has a
            // selection.
            this.rbAgeRange1.Group = new GLib.SList(IntPtr.Zero);
            this.hbox12.Add(this.rbAgeRange1);

            this.rbAgeRange2 = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("30-39"));
            this.rbAgeRange2.CanFocus = true;
            this.rbAgeRange2.Name = "rbAgeRange2";
            this.rbAgeRange2.DrawIndicator = true;
            this.rbAgeRange2.UseUnderline = true;
            this.rbAgeRange2.Group = this.rbAgeRange1.Group;
            this.hbox12.Add(this.rbAgeRange2);

            this.rbAgeRange3 = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("40-49"));
            this.rbAgeRange3.CanFocus = true;
            this.rbAgeRange3.Name = "rbAgeRange3";
            this.rbAgeRange3.DrawIndicator = true;
            this.rbAgeRange3.UseUnderline = true;
            this.rbAgeRange3.Group = this.rbAgeRange1.Group;
            this.hbox12.Add(this.rbAgeRange3);

            this.rbAgeRange4 = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("50-59"));
            this.rbAgeRange4.CanFocus = true;
            this.rbAgeRange4.Name = "rbAgeRange4";
            this.rbAgeRange4.DrawIndicator = true;
            this.rbAgeRange4.UseUnderline = true;
            this.rbAgeRange4.Group = this.rbAgeRange1.Group;
            this.hbox12.Add(this.rbAgeRange4);

            this.rbAgeRange5 = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("60+"));
            this.rbAgeRange5.CanFocus = true;
            this.rbAgeRange5.Name = "rbAgeRange5";
            this.rbAgeRange5.DrawIndicator = true;
            this.rbAgeRange5.UseUnderline = true;
            this.rbAgeRange5.Group = this.rbAgeRange1.Group;
            this.hbox12.Add(this.rbAgeRange5);
            this.hbox10.Add(this.hbox12);

            this.alignment12 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment12.Name = "alignment12";
            this.hbox10.Add(this.alignment12);
            this.vbox6.PackStart(this.hbox10, false, false, 0);
            this.vboxOptionalHeader.PackStart(this.vbox6, false, false, 0);
            this.vboxOptionalMain.PackStart(this.vboxOptionalHeader, false, false, 0);

            this.vboxOptionalBody = new Gtk.VBox();
            this.vboxOptionalBody.Name = "vboxOptionalBody";
            // Space between the TND and RV blocks; OptionalBodyVisible shows only one of them at a
            // time.
            this.vboxOptionalBody.Spacing = 20;

            // Truck questions
            this.vboxTNDBody = new Gtk.VBox();
            this.vboxTNDBody.Name = "vboxTNDBody";
            this.vboxTNDBody.Spacing = 10;

            this.hbox23 = new Gtk.HBox();
            this.hbox23.Name = "hbox23";
            this.hbox23.Spacing = 6;

            this.lblTNDAreYou = new Gtk.Label();
            this.lblTNDAreYou.Name = "lblTNDAreYou";
            this.lblTNDAreYou.LabelProp = Mono.Unix.Catalog.GetString("Are you an :");
            this.lblTNDAreYou.Justify = Gtk.Justification.Right;
            this.hbox23.PackStart(this.lblTNDAreYou, false, false, 0);

            this.vbox8 = new Gtk.VBox();
            this.vbox8.Name = "vbox8";
            this.vbox8.Spacing = 6;

            this.chkTNDOwn = new Gtk.CheckButton();
            this.chkTNDOwn.CanFocus = true;
            this.chkTNDOwn.Name = "chkTNDOwn";
            // Check labels use underline mnemonics, so an underscore in a translated text marks an
            // access key instead of being printed.
            this.chkTNDOwn.Label = Mono.Unix.Catalog.GetString("Independent owner operator with my own authority");
            this.chkTNDOwn.DrawIndicator = true;
            this.chkTNDOwn.UseUnderline = true;
            this.vbox8.PackStart(this.chkTNDOwn, false, false, 0);

            this.chkTNDLeased1 = new Gtk.CheckButton();
            this.chkTNDLeased1.CanFocus = true;
            this.chkTNDLeased1.Name = "chkTNDLeased1";
            this.chkTNDLeased1.Label = Mono.Unix.Catalog.GetString("Owner Operator leased to a carrier");
            this.chkTNDLeased1.DrawIndicator = true;
            this.chkTNDLeased1.UseUnderline = true;
            this.vbox8.PackStart(this.chkTNDLeased1, false, false, 0);
            this.hbox23.Add(this.vbox8);

            this.vbox9 = new Gtk.VBox();
            this.vbox9.Name = "vbox9";
            this.vbox9.Spacing = 6;

            this.chkTNDFewFleet = new Gtk.CheckButton();
            this.chkTNDFewFleet.CanFocus = true;
            this.chkTNDFewFleet.Name = "chkTNDFewFleet";
            this.chkTNDFewFleet.Label = Mono.Unix.Catalog.GetString("Fleet Owner (5 or fewer trucks)");
            this.chkTNDFewFleet.DrawIndicator = true;
            this.chkTNDFewFleet.UseUnderline = true;
            this.vbox9.PackStart(this.chkTNDFewFleet, false, false, 0);

            this.chkClassB = new Gtk.CheckButton();
            this.chkClassB.CanFocus = true;
            this.chkClassB.Name = "chkClassB";
            this.chkClassB.Label = Mono.Unix.Catalog.GetString("Fleet Owner (more than 5 trucks)");
            this.chkClassB.DrawIndicator = true;
            this.chkClassB.UseUnderline = true;
            this.vbox9.PackStart(this.chkClassB, false, false, 0);
            this.hbox23.Add(this.vbox9);

            this.vbox10 = new Gtk.VBox();
            this.vbox10.Name = "vbox10";
            this.vbox10.Spacing = 6;

            this.chkTNDLeased = new Gtk.CheckButton();
            this.chkTNDLeased.CanFocus = true;
            this.chkTNDLeased.Name = "chkTNDLeased";
            this.chkTNDLeased.Label = Mono.Unix.Catalog.GetString("Owner Operator leased to a carrier");
            this.chkTNDLeased.DrawIndicator = true;
            this.chkTNDLeased.UseUnderline = true;
            this.vbox10.PackStart(this.chkTNDLeased, false, false, 0);

            this.chkOther = new Gtk.CheckButton();
            this.chkOther.CanFocus = true;
            this.chkOther.Name = "chkOther";
            this.chkOther.Label = Mono.Unix.Catalog.GetString("other");
            this.chkOther.DrawIndicator = true;
            this.chkOther.UseUnderline = true;
            this.vbox10.PackStart(this.chkOther, false, false, 0);
            this.hbox23.Add(this.vbox10);

            this.vbox11 = new Gtk.VBox();
            this.vbox11.Name = "vbox11";
            this.vbox11.Spacing = 6;

            // Empty filler column to the right of the three check-button columns.
            this.alignment13 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment13.Name = "alignment13";
            this.vbox11.Add(this.alignment13);
            this.hbox23.Add(this.vbox11);
            this.vboxTNDBody.PackStart(this.hbox23, false, false, 0);

            this.hbox20 = new Gtk.HBox();
            this.hbox20.Name = "hbox20";
            this.hbox20.Spacing = 5;

            this.vbox12 = new Gtk.VBox();
            this.vbox12.Name = "vbox12";
            this.vbox12.Spacing = 6;

            this.hbox29 = new Gtk.HBox();
            this.hbox29.Name = "hbox29";
            this.hbox29.Spacing = 6;

            this.hbox31 = new Gtk.HBox();
            this.hbox31.Name = "hbox31";
            this.hbox31.Spacing = 6;

            // Truck brand question; its entry and the load-type question share one row.
            this.lblBrandName1 = new Gtk.Label();
            this.lblBrandName1.Name = "lblBrandName1";
            this.lblBrandName1.Xalign = 1f;
            this.lblBrandName1.LabelProp = Mono.Unix.Catalog.GetString("What brand of truck do you drive?:");
            this.lblBrandName1.Justify = Gtk.Justification.Center;
            this.hbox31.PackStart(this.lblBrandName1, false, false, 0);

            this.txtBrandName1 = new Gtk.Entry();
            this.txtBrandName1.CanFocus = true;
            this.txtBrandName1.Name = "txtBrandName1";
            this.txtBrandName1.IsEditable = true;
            this.txtBrandName1.InvisibleChar = '?';
            this.hbox31.Add(this.txtBrandName1);

            // This alignment holds the load-type question, so that question sits to the right of
            // the brand entry in the same row.
            this.alignment14 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment14.Name = "alignment14";

            this.hbox13 = new Gtk.HBox();
            this.hbox13.Name = "hbox13";
            this.hbox13.Spacing = 6;

            this.alignment15 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment15.Name = "alignment15";
            this.hbox13.Add(this.alignment15);

            this.lblTypeOfLoad = new Gtk.Label();
            this.lblTypeOfLoad.Name = "lblTypeOfLoad";
            // Xalign 0 puts this question's text at the left of its space, unlike the
            // right-aligned field labels.
            this.lblTypeOfLoad.Xalign = 0f;
            this.lblTypeOfLoad.LabelProp = Mono.Unix.Catalog.GetString("What type of loads to you typically haul? (eg., Reefer, Flatbed, Mixed)? ");
            this.lblTypeOfLoad.Justify = Gtk.Justification.Center;
            this.hbox13.PackStart(this.lblTypeOfLoad, false, false, 0);

            this.txtVacation1 = new Gtk.Entry();
            this.txtVacation1.CanFocus = true;
            this.txtVacation1.Name = "txtVacation1";
            this.txtVacation1.IsEditable = true;
            this.txtVacation1.InvisibleChar = '?';
            this.hbox13.Add(this.txtVacation1);
            this.alignment14.Add(this.hbox13);
            this.hbox31.Add(this.alignment14);
            this.hbox29.Add(this.hbox31);
            this.vbox12.PackStart(this.hbox29, false, false, 0);
            this.hbox20.Add(this.vbox12);
            this.vboxTNDBody.PackStart(this.hbox20, false, false, 0);
            this.vboxOptionalBody.PackStart(this.vboxTNDBody, false, false, 0);

            // RV questions
            this.vboxRVNDBody = new Gtk.VBox();
            this.vboxRVNDBody.Name = "vboxRVNDBody";
            this.vboxRVNDBody.Spacing = 10;

            this.lblRVType = new Gtk.Label();
            this.lblRVType.Name = "lblRVType";
            this.lblRVType.Xalign = 0f;
            this.lblRVType.LabelProp = Mono.Unix.Catalog.GetString("Which of the following best describes the type of recreational vehicle you use most often?");
            this.lblRVType.Justify = Gtk.Justification.Center;
            this.vboxRVNDBody.PackStart(this.lblRVType, false, false, 0);

            this.hbox22 = new Gtk.HBox();
            this.hbox22.Name = "hbox22";
            this.hbox22.Spacing = 6;

            this.lblDoYou = new Gtk.Label();
            this.lblDoYou.Name = "lblDoYou";
            this.lblDoYou.LabelProp = Mono.Unix.Catalog.GetString("Do You :");
            this.lblDoYou.Justify = Gtk.Justification.Right;
            this.hbox22.PackStart(this.lblDoYou, false, false, 0);

            this.hbox9 = new Gtk.HBox();
            this.hbox9.Name = "hbox9";
            this.hbox9.Spacing = 6;

            // The RV check buttons stand in four columns: own and lease, Class B and C, Class A
            // and travel trailer, and Super C.
            this.vbox13 = new Gtk.VBox();
            this.vbox13.Name = "vbox13";
            this.vbox13.Spacing = 6;

            // Own and lease are not in InitializeController's name list, so they add nothing to
            // RVUsed.
            this.chkOwnRV = new Gtk.CheckButton();
            this.chkOwnRV.CanFocus = true;
            this.chkOwnRV.Name = "chkOwnRV";
            this.chkOwnRV.Label = Mono.Unix.Catalog.GetString("Own a RV");
            this.chkOwnRV.DrawIndicator = true;
            this.chkOwnRV.UseUnderline = true;
            this.vbox13.PackStart(this.chkOwnRV, false, false, 0);

            this.chkLeaseRV = new Gtk.CheckButton();
            this.chkLeaseRV.CanFocus = true;
            this.chkLeaseRV.Name = "chkLeaseRV";
            this.chkLeaseRV.Label = Mono.Unix.Catalog.GetString("Lease a RV");
            this.chkLeaseRV.DrawIndicator = true;
            this.chkLeaseRV.UseUnderline = true;
            this.vbox13.PackStart(this.chkLeaseRV, false, false, 0);
            this.hbox9.Add(this.vbox13);

            this.vbox15 = new Gtk.VBox();
            this.vbox15.Name = "vbox15";
            this.vbox15.Spacing = 6;

            // The name must stay "chkRVClassB" for InitializeController to add "Class B Motor
            // Home".
            this.chkRVClassB = new Gtk.CheckButton();
            this.chkRVClassB.CanFocus = true;
            this.chkRVClassB.Name = "chkRVClassB";
            this.chkRVClassB.Label = Mono.Unix.Catalog.GetString("Class B Motor Home");
            this.chkRVClassB.DrawIndicator = true;
            this.chkRVClassB.UseUnderline = true;
            this.vbox15.PackStart(this.chkRVClassB, false, false, 0);

            this.chkRVClassC = new Gtk.CheckButton();
            this.chkRVClassC.CanFocus = true;
            this.chkRVClassC.Name = "chkRVClassC";
            this.chkRVClassC.Label = Mono.Unix.Catalog.GetString("Class C Motor Home");
            this.chkRVClassC.DrawIndicator = true;
            this.chkRVClassC.UseUnderline = true;
            this.vbox15.PackStart(this.chkRVClassC, false, false, 0);
            this.hbox9.Add(this.vbox15);

            this.vbox16 = new Gtk.VBox();
            this.vbox16.Name = "vbox16";
            this.vbox16.Spacing = 6;

            this.chkRVClassA = new Gtk.CheckButton();
            this.chkRVClassA.CanFocus = true;
            this.chkRVClassA.Name = "chkRVClassA";
            this.chkRVClassA.Label = Mono.Unix.Catalog.GetString("Class A Motor Home");
            this.chkRVClassA.DrawIndicator = true;
            this.chkRVClassA.UseUnderline = true;
            this.vbox16.PackStart(this.chkRVClassA, false, false, 0);

            this.chkRVTravelTrailer = new Gtk.CheckButton();
            this.chkRVTravelTrailer.CanFocus = true;
            this.chkRVTravelTrailer.Name = "chkRVTravelTrailer";
            this.chkRVTravelTrailer.Label = Mono.Unix.Catalog.GetString("Travel Trailer");
            this.chkRVTravelTrailer.DrawIndicator = true;
            this.chkRVTravelTrailer.UseUnderline = true;
            this.vbox16.PackStart(this.chkRVTravelTrailer, false, false, 0);
            this.hbox9.Add(this.vbox16);

            this.vbox17 = new Gtk.VBox();
            this.vbox17.Name = "vbox17";
            this.vbox17.Spacing = 6;

            this.chkRVSuperC = new Gtk.CheckButton();
            this.chkRVSuperC.CanFocus = true;
            this.chkRVSuperC.Name = "chkRVSuperC";
            this.chkRVSuperC.Label = Mono.Unix.Catalog.GetString("Super C");
            this.chkRVSuperC.DrawIndicator = true;
            this.chkRVSuperC.UseUnderline = true;
            this.vbox17.PackStart(this.chkRVSuperC, false, false, 0);
            this.hbox9.Add(this.vbox17);
            this.hbox22.Add(this.hbox9);
            this.vboxRVNDBody.PackStart(this.hbox22, false, false, 0);

            this.hbox15 = new Gtk.HBox();
            this.hbox15.Name = "hbox15";
            this.hbox15.Spacing = 6;

            this.hbox11 = new Gtk.HBox();
            this.hbox11.Name = "hbox11";
            this.hbox11.Spacing = 6;

            this.hbox21 = new Gtk.HBox();
            this.hbox21.Name = "hbox21";
            this.hbox21.Spacing = 6;

            this.lblBrandName = new Gtk.Label();
            this.lblBrandName.Name = "lblBrandName";
            this.lblBrandName.Xalign = 1f;
            this.lblBrandName.LabelProp = Mono.Unix.Catalog.GetString("What brand of RV do you use?:");
            this.lblBrandName.Justify = Gtk.Justification.Center;
            this.hbox21.PackStart(this.lblBrandName, false, false, 0);

            this.txtBrandName = new Gtk.Entry();
            this.txtBrandName.CanFocus = true;
            this.txtBrandName.Name = "txtBrandName";
            this.txtBrandName.IsEditable = true;
            this.txtBrandName.InvisibleChar = '?';
            this.hbox21.Add(this.txtBrandName);

            // Nested empty alignments pad the right side of the brand row.
            this.alignment16 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment16.Name = "alignment16";

            this.alignment17 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment17.Name = "alignment17";
            this.alignment16.Add(this.alignment17);
            this.hbox21.Add(this.alignment16);
            this.hbox11.Add(this.hbox21);

            // Holds the vacation question, placed to the right of the brand row inside hbox11.
            this.alignment18 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment18.Name = "alignment18";

            this.hbox14 = new Gtk.HBox();
            this.hbox14.Name = "hbox14";
            this.hbox14.Spacing = 6;

            this.lblVacation = new Gtk.Label();
            this.lblVacation.Name = "lblVacation";
            this.lblVacation.Xalign = 1f;
            this.lblVacation.LabelProp = Mono.Unix.Catalog.GetString("How often do you vacation using an RV?");
            this.lblVacation.Justify = Gtk.Justification.Center;
            this.hbox14.PackStart(this.lblVacation, false, false, 0);

            // Free text; InitializeController keeps it only when it parses as an int.
            this.txtVacation = new Gtk.Entry();
            this.txtVacation.CanFocus = true;
            this.txtVacation.Name = "txtVacation";
            this.txtVacation.IsEditable = true;
            this.txtVacation.InvisibleChar = '?';
            this.hbox14.Add(this.txtVacation);
            this.alignment18.Add(this.hbox14);
            this.hbox11.Add(this.alignment18);
            this.hbox15.Add(this.hbox11);
            this.vboxRVNDBody.PackStart(this.hbox15, false, false, 0);

            this.hbox16 = new Gtk.HBox();
            this.hbox16.Name = "hbox16";
            this.hbox16.Spacing = 6;

            // The receive-updates row is built here, inside the RV block, and exposed as
            // HBOXButtons.
            this.hboxOptionalFooter = new Gtk.HBox();
            this.hboxOptionalFooter.Name = "hboxOptionalFooter";
            this.hboxOptionalFooter.Spacing = 6;

            this.lblReceiveUpdates = new Gtk.Label();
            this.lblReceiveUpdates.Name = "lblReceiveUpdates";
            // Default question text; SetControlText replaces it.
            this.lblReceiveUpdates.LabelProp = Mono.Unix.Catalog.GetString("Would you like to receive updates on this product and other CalvoRa news via email?");
            this.lblReceiveUpdates.Justify = Gtk.Justification.Center;
            this.hboxOptionalFooter.PackStart(this.lblReceiveUpdates, false, false, 0);

            this.hbox28 = new Gtk.HBox();
            this.hbox28.Name = "hbox28";
            this.hbox28.Spacing = 6;

            this.hbox24 = new Gtk.HBox();
            this.hbox24.Name = "hbox24";
            this.hbox24.Spacing = 6;

            this.rbReceiveUpdateYes = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("Yes"));
            this.rbReceiveUpdateYes.CanFocus = true;
            this.rbReceiveUpdateYes.Name = "rbReceiveUpdateYes";
            this.rbReceiveUpdateYes.DrawIndicator = true;
            this.rbReceiveUpdateYes.UseUnderline = true;
            // rbReceiveUpdateYes starts active, so ReceiveUpdate is true unless the user picks No.
            this.rbReceiveUpdateYes.Group = new GLib.SList(IntPtr.Zero);
            this.hbox24.Add(this.rbReceiveUpdateYes);

            this.rbReceiveUpdateNo = new Gtk.RadioButton(Mono.Unix.Catalog.GetString("No"));
            this.rbReceiveUpdateNo.CanFocus = true;
            this.rbReceiveUpdateNo.Name = "rbReceiveUpdateNo";
            this.rbReceiveUpdateNo.DrawIndicator = true;
            this.rbReceiveUpdateNo.UseUnderline = true;
            this.rbReceiveUpdateNo.Group = this.rbReceiveUpdateYes.Group;
            this.hbox24.Add(this.rbReceiveUpdateNo);
            this.hbox28.Add(this.hbox24);

            this.alignment19 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment19.Name = "alignment19";
            this.hbox28.Add(this.alignment19);
            this.hboxOptionalFooter.Add(this.hbox28);
            this.hbox16.Add(this.hboxOptionalFooter);

            this.alignment20 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment20.Name = "alignment20";
            this.hbox16.Add(this.alignment20);
            this.vboxRVNDBody.PackStart(this.hbox16, false, false, 0);
            this.vboxOptionalBody.PackStart(this.vboxRVNDBody, false, false, 0);
            this.vboxOptionalMain.PackStart(this.vboxOptionalBody, false, false, 0);
            this.vboxBody.PackStart(this.vboxOptionalMain, false, false, 0);

            // Footer with buttons
            this.vboxFooter = new Gtk.VBox();
            this.vboxFooter.Name = "vboxFooter";
            this.vboxFooter.Spacing = 5;

            this.vboxOptionalControls = new Gtk.VBox();
            this.vboxOptionalControls.Name = "vboxOptionalControls";

            this.hbox25 = new Gtk.HBox();
            this.hbox25.Name = "hbox25";
            // 50 px between Back, the Submit column and Continue.
            this.hbox25.Spacing = 50;
            this.hbox25.BorderWidth = 5;

            // Nested empty alignments on the left of the button row act as filler.
            this.alignment21 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment21.Name = "alignment21";

            this.alignment22 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment22.Name = "alignment22";
            this.alignment21.Add(this.alignment22);
            this.hbox25.Add(this.alignment21);

            this.btnBack = new Gtk.Button();
            this.btnBack.CanFocus = true;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseUnderline = true;
            // No relief means no button frame is drawn, so the assigned image is what the user
            // sees as the button.
            this.btnBack.Relief = Gtk.ReliefStyle.None;
            // Content is centred and not stretched inside the button.
            Gtk.Alignment backAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            Gtk.HBox backContent = new Gtk.HBox();
            backContent.Spacing = 2;
            // Placeholder image and label; Initialize and the hover handlers set the button's
            // Image property.
            backContent.Add(new Gtk.Image());
            backContent.Add(new Gtk.Label());
            backAlignment.Add(backContent);
            this.btnBack.Add(backAlignment);
            this.hbox25.PackStart(this.btnBack, false, false, 0);

            // Column holding Submit, its caption and, at the bottom, the privacy link.
            this.vbox18 = new Gtk.VBox();
            this.vbox18.Name = "vbox18";
            this.vbox18.Spacing = 6;

            this.btnSubmit = new Gtk.Button();
            this.btnSubmit.CanFocus = true;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseUnderline = true;
            this.btnSubmit.Relief = Gtk.ReliefStyle.None;
            Gtk.Alignment submitAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            Gtk.HBox submitContent = new Gtk.HBox();
            submitContent.Spacing = 2;
            submitContent.Add(new Gtk.Image());
            submitContent.Add(new Gtk.Label());
            submitAlignment.Add(submitContent);
            this.btnSubmit.Add(submitAlignment);
            this.vbox18.PackStart(this.btnSubmit, false, false, 0);

            this.lblSubmit = new Gtk.Label();
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.LabelProp = Mono.Unix.Catalog.GetString("Submit Registration");
            this.vbox18.PackStart(this.lblSubmit, false, false, 0);

            this.hbox17 = new Gtk.HBox();
            this.hbox17.Name = "hbox17";
            this.hbox17.Spacing = 6;

            this.alignment24 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment24.Name = "alignment24";

            this.hbox18 = new Gtk.HBox();
            this.hbox18.Name = "hbox18";
            this.hbox18.Spacing = 6;

            this.alignment25 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment25.Name = "alignment25";
            this.hbox18.Add(this.alignment25);

            // Empty until Initialize gives it the privacy pixbuf.
            this.PrivacyImage = new Gtk.Image();
            this.PrivacyImage.Name = "PrivacyImage";
            this.hbox18.PackStart(this.PrivacyImage, false, false, 0);

            this.hbox19 = new Gtk.HBox();
            this.hbox19.Name = "hbox19";
            this.hbox19.Spacing = 6;

            this.hyperlinkwidget1 = new HyperLinkWidget();
            this.hyperlinkwidget1.Events = Gdk.EventMask.ButtonPressMask;
            this.hyperlinkwidget1.Name = "hyperlinkwidget1";
            // Resource key for the link text; Initialize also sets HLText from the same key.
            this.hyperlinkwidget1.ResourceKey = "DockPrivacyLinkText";
            this.hbox19.PackStart(this.hyperlinkwidget1, false, false, 0);

            this.alignment26 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment26.Name = "alignment26";
            this.hbox19.Add(this.alignment26);
            this.hbox18.Add(this.hbox19);
            this.alignment24.Add(this.hbox18);
            this.hbox17.Add(this.alignment24);
            // PackEnd puts the privacy row at the bottom of the column, below the button and its
            // caption.
            this.vbox18.PackEnd(this.hbox17, false, false, 0);
            this.hbox25.PackStart(this.vbox18, false, false, 0);

            this.btnContinue = new Gtk.Button();
            this.btnContinue.CanFocus = true;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.UseUnderline = true;
            this.btnContinue.Relief = Gtk.ReliefStyle.None;
            Gtk.Alignment continueAlignment = new Gtk.Alignment(0.5f, 0.5f, 0f, 0f);
            Gtk.HBox continueContent = new Gtk.HBox();
            continueContent.Spacing = 2;
            continueContent.Add(new Gtk.Image());
            continueContent.Add(new Gtk.Label());
            continueAlignment.Add(continueContent);
            this.btnContinue.Add(continueAlignment);
            // Packed after Submit, so Continue sits to its right.
            this.hbox25.PackStart(this.btnContinue, false, false, 0);

            this.alignment23 = new Gtk.Alignment(0.5f, 0.5f, 1f, 1f);
            this.alignment23.Name = "alignment23";
            // Trailing filler to the right of the buttons.
            this.hbox25.Add(this.alignment23);
            this.vboxOptionalControls.PackStart(this.hbox25, false, false, 0);
            this.vboxFooter.PackStart(this.vboxOptionalControls, false, false, 0);
            this.vboxBody.PackStart(this.vboxFooter, false, false, 0);

            // The whole layout becomes this bin's single child.
            this.Add(this.vboxBody);
            // ShowAll makes every descendant visible, so the Hide calls must come after it. They
            // leave the optional section, the Continue button and the widget itself hidden at
            // start.
            if (this.Child != null)
            {
                this.Child.ShowAll();
            }
            this.vboxOptionalBody.Hide();
            this.vboxOptionalMain.Hide();
            this.btnContinue.Hide();
            this.Hide();

            // Handlers are attached only after the layout is built, so cmbCountry.Active = 0 above
            // never reaches OnCmbCountryChanged. That handler dereferences Controller, which is
            // still unset while Build runs.
            this.cmbCountry.Changed += new EventHandler(this.OnCmbCountryChanged);
            // Each button gets the same five handlers; the sender's Name decides which image they
            // swap.
            this.btnBack.Clicked += new EventHandler(this.OnBtnBackClicked);
            this.btnBack.Entered += new EventHandler(this.OnBtnEntered);
            this.btnBack.Left += new EventHandler(this.OnBtnLeft);
            this.btnBack.Pressed += new EventHandler(this.OnBtnPressed);
            this.btnBack.Released += new EventHandler(this.OnBtnReleased);
            this.btnSubmit.Clicked += new EventHandler(this.OnBtnSubmitClicked);
            this.btnSubmit.Entered += new EventHandler(this.OnBtnEntered);
            this.btnSubmit.Left += new EventHandler(this.OnBtnLeft);
            this.btnSubmit.Pressed += new EventHandler(this.OnBtnPressed);
            this.btnSubmit.Released += new EventHandler(this.OnBtnReleased);
            this.btnContinue.Clicked += new EventHandler(this.OnBtnContinueClicked);
            this.btnContinue.Entered += new EventHandler(this.OnBtnEntered);
            this.btnContinue.Left += new EventHandler(this.OnBtnLeft);
            this.btnContinue.Pressed += new EventHandler(this.OnBtnPressed);
            this.btnContinue.Released += new EventHandler(this.OnBtnReleased);
        }

        #endregion Layout
    }
}
