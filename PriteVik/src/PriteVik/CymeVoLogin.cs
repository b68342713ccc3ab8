/*
 * Builds and runs a login panel that takes an access code, stores it on Program and calls
 * MainClass.CymeVoTrips, and that also offers a sign-up button which opens a web page. The
 * constructor runs Build, which creates the widget tree and wires the button events, and then
 * Initialize, which fits sizes to the primary screen, fills the labels from Languages and picks
 * texts and URLs for one of two modes chosen by Program.IsCalvoRaTripMaker. Six static images,
 * shared by all instances, give the normal, rollover and pressed looks that the enter, leave,
 * press and release handlers swap onto the two buttons. Both click handlers record an analytics
 * value through DocUtils. The sign-up path then opens its page through OpenBrowser, which checks
 * Program.Online first.
 */
using DockLib;
using EventProcessingService = DockLib.EventProcessingService;
using Gdk;
using Gtk;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace PriteVik {
  /// <summary>
  /// CymeVo Login.
  /// </summary>
  [ToolboxItem(true)]
  public class CymeVoLogin : Gtk.Bin {
    /// <summary>
    /// Widget fields filled in by Build. vbox2 holds footer1 on top and hbox5 below it. hbox5 holds
    /// vboxLogin on the left, vseparator1, and vboxRight on the right. vboxLogin stacks these rows
    /// in order: the title (hbox8), the instructions (hbox11), the error line (hbox12), the
    /// access-code caption (hbox9), the entry, the get-a-code text (hbox7) and the login button
    /// (hbox14). The fields stay null until Build runs.
    /// </summary>
    private Gtk.VBox vbox2;
    private Footer footer1;
    private Gtk.HBox hbox5;
    private Gtk.VBox vboxLogin;
    private Gtk.HBox hbox8;
    private Gtk.Label lblLogIn;
    private Gtk.Alignment alignment17;
    private Gtk.HBox hbox11;
    private Gtk.VBox vbox10;
    private Gtk.Label lblLogInInstructions;
    private Gtk.HBox hbox13;
    private Gtk.Label lblLogInInstructions2;
    private HyperLinkWidget hyperlinkCymeVo;
    private Gtk.Alignment alignment23;
    private Gtk.HBox hbox12;
    /// <summary>
    /// Starts with placeholder text from Build. Initialize empties it and styles it bold red, so it
    /// shows nothing until other code writes an error into it.
    /// </summary>
    private Gtk.Label lblLogInError;
    private Gtk.Alignment alignment21;
    private Gtk.HBox hbox9;
    private Gtk.Label lblCymeVoAccessCode;
    private Gtk.Alignment alignment18;
    /// <summary>
    /// Typed access code. The login click handler reads it, and Initialize clears it.
    /// </summary>
    private Gtk.Entry CymeVoAccessCodeEntry;
    private Gtk.HBox hbox7;
    private Gtk.VBox vbox7;
    private Gtk.HBox hbox10;
    private Gtk.Label lblAccessCode1;
    private HyperLinkWidget hyperlinkCymeVo2;
    private Gtk.Label lblAccessCode2;
    private Gtk.HBox hbox15;
    private Gtk.Label lblAccessCode3;
    private Gtk.Alignment alignment14;
    private Gtk.HBox hbox14;
    private Gtk.Alignment alignment20;
    private Gtk.VBox vbox9;
    private Gtk.Button btnCymeVoLogIn;
    private Gtk.Label lblLoginButton;
    private Gtk.Alignment alignment15;
    private Gtk.Alignment alignment24;
    private Gtk.VSeparator vseparator1;
    private Gtk.VBox vboxRight;
    private Gtk.Alignment alignment10;
    private Gtk.HBox hbox6;
    private Gtk.Alignment alignment13;
    private Gtk.VBox vboxSignUp;
    private Gtk.Label lblHaveAccount;
    private Gtk.Button btnSignUpNow;
    private Gtk.Label lblSignUpNow;
    private Gtk.Alignment alignment12;
    private Gtk.Alignment alignment11;

    /// <summary>
    /// Initializes a new instance of the <see cref="CymeVoLogin"/> class.
    /// </summary>
    public CymeVoLogin() {
      // Build must run before Initialize because Initialize writes to widgets that only Build
      // creates. Build is virtual and is called from this constructor, so a subclass override runs
      // before the subclass's own constructor body.
      this.Build();
      this.Initialize();
    }

    /// <summary>
    /// Gets the cymevo login footer.
    /// </summary>
    /// <value>
    /// The cymevo login footer.
    /// </value>
    public Footer CymeVoLoginFooter {
      get {
        // Returns the footer that Build created and packed at the top of vbox2, so owners can
        // reach it. Initialize has already set its titles and reset its status controls.
        return this.footer1;
      }
    }

    /// <summary>
    /// Initialize this instance.
    /// </summary>
    public void Initialize() {
      // On screens 600 pixels high or less, all six shared button images are rescaled to 38 by 38
      // and two spacings are tightened. Because the images are static, every existing and future
      // instance gets the smaller pictures. Calling Initialize again on such a screen resamples
      // them again, still at 38 by 38.
      if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600) {
        Int32 width = 38;
        Int32 height = 38;

        imgLoginActive.Pixbuf = imgLoginActive.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
        imgLoginDown.Pixbuf = imgLoginDown.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
        imgLoginRollover.Pixbuf = imgLoginRollover.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);

        imgSignUpActive.Pixbuf = imgSignUpActive.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
        imgSignUpDown.Pixbuf = imgSignUpDown.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);
        imgSignUpRollover.Pixbuf = imgSignUpRollover.Pixbuf.ScaleSimple(width, height, InterpType.Bilinear);

        // The next block also runs on these screens. A 600-pixel-high screen therefore ends with
        // vbox9 at spacing 0 and vboxLogin at spacing 3.
        this.vboxLogin.Spacing = 0;
        this.vbox9.Spacing = 0;
      }

      // Initialize always sets vboxLogin's spacing here, to 3 at a height of 720 or less and to 6
      // otherwise. For example, a height of 768 gives 6. This replaces the 10 set in Build.
      if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 720) {
        this.vboxLogin.Spacing = 3;
      } else
        this.vboxLogin.Spacing = 6;

      // Narrow screens shrink the login column from Build's 500-pixel width request to 400. At
      // 1024 pixels or wider the request stays at 500.
      if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1024) {
        this.vboxLogin.WidthRequest = 400;
      }

      this.footer1.LabelFooterTitle = Languages.GetString("LblCymeVoTitle");
      this.footer1.LabelFooterSubTitle = Languages.GetString("LblCymeVoPlanner");
      // The footer titles are set just before its status controls are reset, so every call to
      // Initialize returns the footer to the same starting state.
      this.footer1.ResetStatusControls();

      // Clears the placeholder error text from Build, so a fresh or re-initialized panel shows no
      // error.
      this.lblLogInError.Text = "";
      this.lblLogIn.Text = Languages.GetString("LblCymeVoLogin");
      this.lblCymeVoAccessCode.Text = Languages.GetString("LblCymeVoAccessCode");
      this.lblLoginButton.Text = Languages.GetString("LblCymeVoSubmit");

      // Mode switch: each branch sets the same seven labels, using the TripMaker or the CymeVo
      // resource keys. The shared labels above use CymeVo keys in both modes.
      if (Program.IsCalvoRaTripMaker) {
        this.lblLogInInstructions.Text = Languages.GetString("LblTripMakerLogInInstructions");
        this.lblLogInInstructions2.Text = Languages.GetString("LblTripMakerLogInInstructions2");
        this.lblHaveAccount.Text = Languages.GetString("LblTripMakerAccount");
        this.lblSignUpNow.Text = Languages.GetString("LblTripMakerSignUp");
        this.lblAccessCode1.Text = Languages.GetString("LblTripMakerGetAccessCode1");
        this.lblAccessCode2.Text = Languages.GetString("LblTripMakerGetAccessCode2");
        this.lblAccessCode3.Text = Languages.GetString("LblTripMakerGetAccessCode3");
      } else {
        this.lblLogInInstructions.Text = Languages.GetString("LblCymeVoLogInInstructions");
        this.lblLogInInstructions2.Text = Languages.GetString("LblCymeVoLogInInstructions2");
        this.lblHaveAccount.Text = Languages.GetString("LblCymeVoAccount");
        this.lblSignUpNow.Text = Languages.GetString("LblCymeVoSignUp");
        this.lblAccessCode1.Text = Languages.GetString("LblCymeVoGetAccessCode1");
        this.lblAccessCode2.Text = Languages.GetString("LblCymeVoGetAccessCode2");
        this.lblAccessCode3.Text = Languages.GetString("LblCymeVoGetAccessCode3");
      }

      // Styling is applied after the texts are set. Captions are bold, the instruction and
      // get-a-code lines use style 13, and the two texts under the buttons use style 11.
      DocUtils.SetLabelStyleBold(this.lblLogIn);
      DocUtils.SetLabelStyleBold(this.lblCymeVoAccessCode);

      DocUtils.SetStyle13(this.lblLogInInstructions);
      DocUtils.SetStyle13(this.lblLogInInstructions2);
      DocUtils.SetStyle13(this.lblAccessCode1);
      DocUtils.SetStyle13(this.lblAccessCode2);
      DocUtils.SetStyle13(this.lblAccessCode3);

      DocUtils.SetLabelStyleBold(this.lblHaveAccount);
      DocUtils.SetLabelStyleBoldRed(this.lblLogInError);
      DocUtils.SetStyle11(this.lblLoginButton);
      DocUtils.SetStyle11(this.lblSignUpNow);

      // Puts the resting image on each button. CanFocus false overrides Build's true, so neither
      // button can take keyboard focus.
      this.btnCymeVoLogIn.Image = CymeVoLogin.imgLoginActive;
      this.btnSignUpNow.Image = CymeVoLogin.imgSignUpActive;
      this.btnCymeVoLogIn.CanFocus = false;
      this.btnSignUpNow.CanFocus = false;
      // Empties the entry so a re-initialized panel does not keep an earlier code.
      this.CymeVoAccessCodeEntry.Text = "";

      // Both links get the mode's planner URL and are drawn in their non-hover look. In the CymeVo
      // branch the two links share one URL but use different text keys.
      if (Program.IsCalvoRaTripMaker) {
        this.hyperlinkCymeVo.URL = Program.TripMakerURL;
        this.hyperlinkCymeVo.HLText = Languages.GetString("LblTripMakerPlanner");
        this.hyperlinkCymeVo.SetOnLeaveStyle();
        this.hyperlinkCymeVo2.URL = Program.TripMakerURL;
        this.hyperlinkCymeVo2.HLText = Languages.GetString("LblTripMakerPlanner");
        this.hyperlinkCymeVo2.SetOnLeaveStyle();
      } else {
        this.hyperlinkCymeVo.URL = Program.CymeVoTripPlannerURL;
        this.hyperlinkCymeVo.HLText = Languages.GetString("LblCymeVoRoadTripPlanner");
        this.hyperlinkCymeVo.SetOnLeaveStyle();
        this.hyperlinkCymeVo2.URL = Program.CymeVoTripPlannerURL;
        this.hyperlinkCymeVo2.HLText = Languages.GetString("LblCymeVoTripPlanner");
        this.hyperlinkCymeVo2.SetOnLeaveStyle();
      }
    }

    #region Protected Methods

    /// <summary>
    /// Btns the set on hover over style.
    /// </summary>
    /// <param name='btn'>
    /// Button Object.
    /// </param>
    protected void BtnSetOnHoverOverStyle(Gtk.Button btn) {
      // The cast assumes the button's direct child is a Gtk.Label, and it throws
      // InvalidCastException otherwise. The pattern has one underscore per character of btn.Label,
      // which underlines the whole text. For example, a five-character label gets "_____".
      Gtk.Label lbl = (Gtk.Label)btn.Child;
      String pattern = new string('_', btn.Label.Length);
      lbl.Pattern = pattern;
      DocUtils.SetButtonTextStyle5(lbl);
      // Gdk.Color takes 8-bit components here. The label's foreground is set for the Normal state,
      // and the button is forced to Normal so the color shows while hovered.
      Gdk.Color fore = new Gdk.Color(255, 29, 26);
      lbl.ModifyFg(Gtk.StateType.Normal, fore);
      btn.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Btns the set on leave style.
    /// </summary>
    /// <param name='btn'>
    /// Button Object.
    /// </param>
    protected void BtnSetOnLeaveStyle(Gtk.Button btn) {
      // Undoes the hover style. The empty pattern removes the underline, and style 5 is applied
      // again. The foreground color set on hover is not reset here.
      btn.State = Gtk.StateType.Normal;
      Gtk.Label lbl = (Gtk.Label)btn.Child;
      lbl.Pattern = "";
      DocUtils.SetButtonTextStyle5(lbl);
    }

    /// <summary>
    /// Called when BtnCymeVoLogIn is clicked.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnCymeVoLogInClicked(object sender, System.EventArgs e) {
      // Only the field for the current mode receives the code. The other field keeps whatever it
      // held before.
      if (Program.IsCalvoRaTripMaker)
        Program.TripMakerAccessCode = CymeVoAccessCodeEntry.Text;
      else
        Program.CymeVoAccessCode = CymeVoAccessCodeEntry.Text;

      // CymeVoLoginSucceeded is read straight after this call. The analytics record reflects
      // this attempt only if the call sets the flag before it returns. The entry text goes through
      // unchanged, and an empty or whitespace code is not rejected here.
      MainClass.CymeVoTrips();

      // Both modes test the same CymeVoLoginSucceeded flag. The second analytics value is 0 on
      // success and a mode-specific non-zero value on failure.
      if (Program.IsCalvoRaTripMaker) {
        if (Program.CymeVoLoginSucceeded)
          DocUtils.UpdateSQLLiteAnalytics(71, 0);
        else
          DocUtils.UpdateSQLLiteAnalytics(71, 25);
      } else {
        if (Program.CymeVoLoginSucceeded)
          DocUtils.UpdateSQLLiteAnalytics(35, 0);
        else
          DocUtils.UpdateSQLLiteAnalytics(35, 16);
      }
    }

    /// <summary>
    /// Called when BtnSignUpNow is clicked.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnSignUpNowClicked(object sender, System.EventArgs e) {
      // The analytics value is recorded before the browser is opened. The second argument is 0
      // when Program.Online is true and 2 when it is false, so an offline attempt is still logged.
      if (Program.IsCalvoRaTripMaker) {
        if (Program.Online)
          DocUtils.UpdateSQLLiteAnalytics(73, 0);
        else
          DocUtils.UpdateSQLLiteAnalytics(73, 2);

        // OpenBrowser checks Online again and shows the lost-connection message itself when
        // offline.
        OpenBrowser(Program.TripMakerSignUpURL);
      } else {
        if (Program.Online)
          DocUtils.UpdateSQLLiteAnalytics(37, 0);
        else
          DocUtils.UpdateSQLLiteAnalytics(37, 2);

        OpenBrowser(Program.CymeVoSignUpURL);
      }
    }

    /// <summary>
    /// Called when BtnCymeVoLogIn is entered.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnCymeVoLogInEntered(object sender, System.EventArgs e) {
      // Each enter, leave, press and release handler swaps in one of the shared images and forces
      // the button back to the Normal state. The image alone then shows the rollover or pressed
      // look, rather than GTK's own state drawing. Release brings back the resting image, not the
      // rollover one.
      this.btnCymeVoLogIn.Image = CymeVoLogin.imgLoginRollover;
      this.btnCymeVoLogIn.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnCymeVoLogIn is left.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnCymeVoLogInLeft(object sender, System.EventArgs e) {
      this.btnCymeVoLogIn.Image = CymeVoLogin.imgLoginActive;
      this.btnCymeVoLogIn.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnCymeVoLogInPressed is pressed.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnCymeVoLogInPressed(object sender, System.EventArgs e) {
      this.btnCymeVoLogIn.Image = CymeVoLogin.imgLoginDown;
      this.btnCymeVoLogIn.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnCymeVoLogInReleased is released.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnCymeVoLogInReleased(object sender, System.EventArgs e) {
      this.btnCymeVoLogIn.Image = CymeVoLogin.imgLoginActive;
      this.btnCymeVoLogIn.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnSignUpNow is entered.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnSignUpNowEntered(object sender, System.EventArgs e) {
      // Same swapping as the login button, but with the sign-up image set. That set loads the same
      // three resource files as the login set, as separate Image objects.
      this.btnSignUpNow.Image = CymeVoLogin.imgSignUpRollover;
      this.btnSignUpNow.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnSignUpNow is left.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnSignUpNowLeft(object sender, System.EventArgs e) {
      this.btnSignUpNow.Image = CymeVoLogin.imgSignUpActive;
      this.btnSignUpNow.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnSignUpNow is pressed.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnSignUpNowPressed(object sender, System.EventArgs e) {
      this.btnSignUpNow.Image = CymeVoLogin.imgSignUpDown;
      this.btnSignUpNow.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Called when BtnSignUpNow is released.
    /// </summary>
    /// <param name="sender">
    /// Sender.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    protected void OnBtnSignUpNowReleased(object sender, System.EventArgs e) {
      this.btnSignUpNow.Image = CymeVoLogin.imgSignUpActive;
      this.btnSignUpNow.State = Gtk.StateType.Normal;
    }

    /// <summary>
    /// Open the browser.
    /// </summary>
    /// <returns>
    /// Success Status.
    /// </returns>
    /// <param name="url">
    /// Url.
    /// </param>
    protected bool OpenBrowser(String url) {
      // Returns true only when Online is true and Process.Start did not throw. The flag is set
      // just before each Start call, and the catch clears it, so a failed launch returns false.
      Boolean bSuccess = false;

      try {
        bool bOnline = Program.Online;
        // When offline, no process is started. The user gets the localized lost-connection message
        // box, and the method returns false.
        if (Program.Online) {
          // On Windows the URL goes straight to Process.Start, which hands it to the shell.
          if (Program.IsWindows) {
            bSuccess = true;
            Process.Start(url);
          } else {
            bSuccess = true;
            // Off Windows the URL is the argument to the external open command. UseShellExecute
            // false makes Process.Start run that executable directly.
            ProcessStartInfo pStart = new ProcessStartInfo("open", "-a '/Applications/Safari.app' -n") {
              UseShellExecute = false,
              Arguments = url
            };
            Process.Start(pStart);
          }
        } else {
          MessageBox.Show(Languages.GetString("LostInternetConnection"));
        }
      } catch (Exception ex) {
        bSuccess = false;
        DALDENORLogger.Log(DocUtils.LogPosition.Here, ex.Message != null ? ex.Message : "browser opening failed.", EventProcessingService.DALDENORLogType.Error);
      }

      return bSuccess;
    }

    /// <summary>
    /// Builds the widget layout.
    /// </summary>
    protected virtual void Build() {
      // Stetic setup must come first: Initialize prepares the GUI support, and Attach hooks this
      // Bin into its container support before children are added.
      Stetic.Gui.Initialize(this);
      Stetic.BinContainer.Attach(this);
      this.Name = "PriteVik.CymeVoLogin";

      this.vbox2 = new Gtk.VBox();
      this.vbox2.Name = "vbox2";
      this.vbox2.Spacing = 6;

      this.footer1 = new Footer();
      this.footer1.HeightRequest = 40;
      this.footer1.Events = Gdk.EventMask.ButtonPressMask;
      this.footer1.Name = "footer1";
      this.vbox2.Add(this.footer1);
      // Pattern used throughout Build: after Add, the box indexer returns the packing record for
      // that child. Position fixes its order, and Expand and Fill false keep it at its natural
      // size. Children added without Expand and Fill set keep Gtk.Box's default of expanding and
      // filling.
      Gtk.Box.BoxChild footer1Child = (Gtk.Box.BoxChild)this.vbox2[this.footer1];
      footer1Child.Position = 0;
      footer1Child.Expand = false;
      footer1Child.Fill = false;

      this.hbox5 = new Gtk.HBox();
      this.hbox5.Name = "hbox5";
      this.hbox5.Spacing = 6;

      this.vboxLogin = new Gtk.VBox();
      // Starting width request and spacing. Initialize may cut the width to 400 and always
      // replaces the spacing. The 30-pixel border pads the whole login column.
      this.vboxLogin.WidthRequest = 500;
      this.vboxLogin.Name = "vboxLogin";
      this.vboxLogin.Spacing = 10;
      this.vboxLogin.BorderWidth = 30;

      this.hbox8 = new Gtk.HBox();
      this.hbox8.Name = "hbox8";
      this.hbox8.Spacing = 6;

      this.lblLogIn = new Gtk.Label();
      this.lblLogIn.Name = "lblLogIn";
      this.lblLogIn.LabelProp = Mono.Unix.Catalog.GetString("Log In");
      this.hbox8.Add(this.lblLogIn);
      Gtk.Box.BoxChild lblLogInChild = (Gtk.Box.BoxChild)this.hbox8[this.lblLogIn];
      lblLogInChild.Position = 0;
      lblLogInChild.Expand = false;
      lblLogInChild.Fill = false;

      // A scale-1 alignment with no child, left to expand. It takes the spare width in hbox8 and
      // keeps the title label at the left. alignment23, alignment21, alignment18 and alignment14
      // do the same in their rows.
      this.alignment17 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment17.Name = "alignment17";
      this.hbox8.Add(this.alignment17);
      Gtk.Box.BoxChild alignment17Child = (Gtk.Box.BoxChild)this.hbox8[this.alignment17];
      alignment17Child.Position = 1;

      this.vboxLogin.Add(this.hbox8);
      Gtk.Box.BoxChild hbox8Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox8];
      hbox8Child.Position = 0;
      hbox8Child.Expand = false;
      hbox8Child.Fill = false;

      this.hbox11 = new Gtk.HBox();
      this.hbox11.Name = "hbox11";
      this.hbox11.Spacing = 6;

      this.vbox10 = new Gtk.VBox();
      this.vbox10.Name = "vbox10";
      this.vbox10.Spacing = 6;

      this.lblLogInInstructions = new Gtk.Label();
      this.lblLogInInstructions.Name = "lblLogInInstructions";
      this.lblLogInInstructions.LabelProp = Mono.Unix.Catalog.GetString("Log In Instructions");
      this.vbox10.Add(this.lblLogInInstructions);
      Gtk.Box.BoxChild lblLogInInstructionsChild = (Gtk.Box.BoxChild)this.vbox10[this.lblLogInInstructions];
      lblLogInInstructionsChild.Position = 0;
      lblLogInInstructionsChild.Expand = false;
      lblLogInInstructionsChild.Fill = false;

      this.hbox13 = new Gtk.HBox();
      this.hbox13.Name = "hbox13";
      this.hbox13.Spacing = 6;

      this.lblLogInInstructions2 = new Gtk.Label();
      this.lblLogInInstructions2.Name = "lblLogInInstructions2";
      // The text from this line and the other placeholder label texts are replaced in Initialize
      // with Languages strings.
      this.lblLogInInstructions2.LabelProp = Mono.Unix.Catalog.GetString("Log In Instructions");
      this.hbox13.Add(this.lblLogInInstructions2);
      Gtk.Box.BoxChild lblLogInInstructions2Child = (Gtk.Box.BoxChild)this.hbox13[this.lblLogInInstructions2];
      lblLogInInstructions2Child.Position = 0;
      lblLogInInstructions2Child.Expand = false;
      lblLogInInstructions2Child.Fill = false;

      // ButtonPressMask lets the hyperlink widget receive mouse presses. The URL and text are set
      // later, in Initialize.
      this.hyperlinkCymeVo = new HyperLinkWidget();
      this.hyperlinkCymeVo.Events = Gdk.EventMask.ButtonPressMask;
      this.hyperlinkCymeVo.Name = "hyperlinkCymeVo";
      this.hbox13.Add(this.hyperlinkCymeVo);
      Gtk.Box.BoxChild hyperlinkCymeVoChild = (Gtk.Box.BoxChild)this.hbox13[this.hyperlinkCymeVo];
      hyperlinkCymeVoChild.Position = 1;
      hyperlinkCymeVoChild.Expand = false;
      hyperlinkCymeVoChild.Fill = false;

      this.vbox10.Add(this.hbox13);
      Gtk.Box.BoxChild hbox13Child = (Gtk.Box.BoxChild)this.vbox10[this.hbox13];
      hbox13Child.Position = 1;
      hbox13Child.Expand = false;
      hbox13Child.Fill = false;

      this.hbox11.Add(this.vbox10);
      Gtk.Box.BoxChild vbox10Child = (Gtk.Box.BoxChild)this.hbox11[this.vbox10];
      vbox10Child.Position = 0;
      vbox10Child.Expand = false;
      vbox10Child.Fill = false;

      this.alignment23 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment23.Name = "alignment23";
      this.hbox11.Add(this.alignment23);
      Gtk.Box.BoxChild alignment23Child = (Gtk.Box.BoxChild)this.hbox11[this.alignment23];
      alignment23Child.Position = 1;

      this.vboxLogin.Add(this.hbox11);
      Gtk.Box.BoxChild hbox11Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox11];
      hbox11Child.Position = 1;
      hbox11Child.Expand = false;
      hbox11Child.Fill = false;

      this.hbox12 = new Gtk.HBox();
      this.hbox12.Name = "hbox12";
      this.hbox12.Spacing = 6;

      this.lblLogInError = new Gtk.Label();
      this.lblLogInError.Name = "lblLogInError";
      this.lblLogInError.LabelProp = Mono.Unix.Catalog.GetString("Log In Error");
      this.hbox12.Add(this.lblLogInError);
      Gtk.Box.BoxChild lblLogInErrorChild = (Gtk.Box.BoxChild)this.hbox12[this.lblLogInError];
      lblLogInErrorChild.Position = 0;
      lblLogInErrorChild.Expand = false;
      lblLogInErrorChild.Fill = false;

      this.alignment21 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment21.Name = "alignment21";
      this.hbox12.Add(this.alignment21);
      Gtk.Box.BoxChild alignment21Child = (Gtk.Box.BoxChild)this.hbox12[this.alignment21];
      alignment21Child.Position = 1;

      this.vboxLogin.Add(this.hbox12);
      Gtk.Box.BoxChild hbox12Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox12];
      hbox12Child.Position = 2;
      hbox12Child.Expand = false;
      hbox12Child.Fill = false;

      this.hbox9 = new Gtk.HBox();
      this.hbox9.Name = "hbox9";
      this.hbox9.Spacing = 6;

      this.lblCymeVoAccessCode = new Gtk.Label();
      this.lblCymeVoAccessCode.Name = "lblCymeVoAccessCode";
      this.lblCymeVoAccessCode.LabelProp = Mono.Unix.Catalog.GetString("Access Code");
      this.hbox9.Add(this.lblCymeVoAccessCode);
      Gtk.Box.BoxChild lblCymeVoAccessCodeChild = (Gtk.Box.BoxChild)this.hbox9[this.lblCymeVoAccessCode];
      lblCymeVoAccessCodeChild.Position = 0;
      lblCymeVoAccessCodeChild.Expand = false;
      lblCymeVoAccessCodeChild.Fill = false;

      this.alignment18 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment18.Name = "alignment18";
      this.hbox9.Add(this.alignment18);
      Gtk.Box.BoxChild alignment18Child = (Gtk.Box.BoxChild)this.hbox9[this.alignment18];
      alignment18Child.Position = 1;

      this.vboxLogin.Add(this.hbox9);
      Gtk.Box.BoxChild hbox9Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox9];
      hbox9Child.Position = 3;
      hbox9Child.Expand = false;
      hbox9Child.Fill = false;

      // The single-line field for the access code, placed as row 4 of vboxLogin between the
      // caption row and the get-a-code text.
      this.CymeVoAccessCodeEntry = new Gtk.Entry();
      this.CymeVoAccessCodeEntry.CanFocus = true;
      this.CymeVoAccessCodeEntry.Name = "CymeVoAccessCodeEntry";
      this.CymeVoAccessCodeEntry.IsEditable = true;
      // The character shown in place of each typed character when the entry hides its text.
      this.CymeVoAccessCodeEntry.InvisibleChar = '●';
      this.vboxLogin.Add(this.CymeVoAccessCodeEntry);
      Gtk.Box.BoxChild accessCodeEntryChild = (Gtk.Box.BoxChild)this.vboxLogin[this.CymeVoAccessCodeEntry];
      accessCodeEntryChild.Position = 4;
      accessCodeEntryChild.Expand = false;
      accessCodeEntryChild.Fill = false;

      this.hbox7 = new Gtk.HBox();
      this.hbox7.Name = "hbox7";
      this.hbox7.Spacing = 6;

      this.vbox7 = new Gtk.VBox();
      this.vbox7.Name = "vbox7";
      this.vbox7.Spacing = 6;

      // One row built from a label, a link and another label. It lets the get-a-code sentence wrap
      // around the inline hyperlinkCymeVo2. lblAccessCode3 continues the sentence on the next row.
      this.hbox10 = new Gtk.HBox();
      this.hbox10.Name = "hbox10";
      this.hbox10.Spacing = 6;

      this.lblAccessCode1 = new Gtk.Label();
      this.lblAccessCode1.Name = "lblAccessCode1";
      this.lblAccessCode1.LabelProp = Mono.Unix.Catalog.GetString("label1");
      this.hbox10.Add(this.lblAccessCode1);
      Gtk.Box.BoxChild lblAccessCode1Child = (Gtk.Box.BoxChild)this.hbox10[this.lblAccessCode1];
      lblAccessCode1Child.Position = 0;
      lblAccessCode1Child.Expand = false;
      lblAccessCode1Child.Fill = false;

      this.hyperlinkCymeVo2 = new HyperLinkWidget();
      this.hyperlinkCymeVo2.Events = Gdk.EventMask.ButtonPressMask;
      this.hyperlinkCymeVo2.Name = "hyperlinkCymeVo2";
      this.hbox10.Add(this.hyperlinkCymeVo2);
      Gtk.Box.BoxChild hyperlinkCymeVo2Child = (Gtk.Box.BoxChild)this.hbox10[this.hyperlinkCymeVo2];
      hyperlinkCymeVo2Child.Position = 1;
      hyperlinkCymeVo2Child.Expand = false;
      hyperlinkCymeVo2Child.Fill = false;

      this.lblAccessCode2 = new Gtk.Label();
      this.lblAccessCode2.Name = "lblAccessCode2";
      this.lblAccessCode2.LabelProp = Mono.Unix.Catalog.GetString("label2");
      this.hbox10.Add(this.lblAccessCode2);
      Gtk.Box.BoxChild lblAccessCode2Child = (Gtk.Box.BoxChild)this.hbox10[this.lblAccessCode2];
      lblAccessCode2Child.Position = 2;
      lblAccessCode2Child.Expand = false;
      lblAccessCode2Child.Fill = false;

      this.vbox7.Add(this.hbox10);
      Gtk.Box.BoxChild hbox10Child = (Gtk.Box.BoxChild)this.vbox7[this.hbox10];
      hbox10Child.Position = 0;
      hbox10Child.Expand = false;
      hbox10Child.Fill = false;

      this.hbox15 = new Gtk.HBox();
      this.hbox15.Name = "hbox15";
      this.hbox15.Spacing = 6;

      this.lblAccessCode3 = new Gtk.Label();
      this.lblAccessCode3.Name = "lblAccessCode3";
      this.lblAccessCode3.LabelProp = Mono.Unix.Catalog.GetString("label2");
      this.hbox15.Add(this.lblAccessCode3);
      Gtk.Box.BoxChild lblAccessCode3Child = (Gtk.Box.BoxChild)this.hbox15[this.lblAccessCode3];
      lblAccessCode3Child.Position = 0;
      lblAccessCode3Child.Expand = false;
      lblAccessCode3Child.Fill = false;

      this.alignment14 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment14.Name = "alignment14";
      this.hbox15.Add(this.alignment14);
      Gtk.Box.BoxChild alignment14Child = (Gtk.Box.BoxChild)this.hbox15[this.alignment14];
      alignment14Child.Position = 1;

      this.vbox7.Add(this.hbox15);
      Gtk.Box.BoxChild hbox15Child = (Gtk.Box.BoxChild)this.vbox7[this.hbox15];
      hbox15Child.Position = 1;
      hbox15Child.Expand = false;
      hbox15Child.Fill = false;

      this.hbox7.Add(this.vbox7);
      Gtk.Box.BoxChild vbox7Child = (Gtk.Box.BoxChild)this.hbox7[this.vbox7];
      vbox7Child.Position = 0;
      vbox7Child.Expand = false;
      vbox7Child.Fill = false;

      this.vboxLogin.Add(this.hbox7);
      Gtk.Box.BoxChild hbox7Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox7];
      hbox7Child.Position = 5;
      hbox7Child.Expand = false;
      hbox7Child.Fill = false;

      this.hbox14 = new Gtk.HBox();
      this.hbox14.Name = "hbox14";
      this.hbox14.Spacing = 6;

      this.alignment20 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment20.Name = "alignment20";
      this.hbox14.Add(this.alignment20);
      Gtk.Box.BoxChild alignment20Child = (Gtk.Box.BoxChild)this.hbox14[this.alignment20];
      alignment20Child.Position = 0;

      this.vbox9 = new Gtk.VBox();
      this.vbox9.Name = "vbox9";
      this.vbox9.Spacing = 6;

      // Relief None removes the button frame. Its child is a centered, non-stretching alignment
      // holding an HBox with an image and a label, so the content stays centered at natural size.
      // Initialize later assigns the shared image through the Image property.
      this.btnCymeVoLogIn = new Gtk.Button();
      this.btnCymeVoLogIn.CanFocus = true;
      this.btnCymeVoLogIn.Name = "btnCymeVoLogIn";
      this.btnCymeVoLogIn.UseUnderline = true;
      this.btnCymeVoLogIn.Relief = Gtk.ReliefStyle.None;
      Gtk.Alignment loginButtonAlignment = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
      Gtk.HBox loginButtonBox = new Gtk.HBox();
      loginButtonBox.Spacing = 2;
      Gtk.Image loginButtonImage = new Gtk.Image();
      loginButtonBox.Add(loginButtonImage);
      Gtk.Label loginButtonLabel = new Gtk.Label();
      loginButtonBox.Add(loginButtonLabel);
      loginButtonAlignment.Add(loginButtonBox);
      this.btnCymeVoLogIn.Add(loginButtonAlignment);
      this.vbox9.Add(this.btnCymeVoLogIn);
      Gtk.Box.BoxChild btnCymeVoLogInChild = (Gtk.Box.BoxChild)this.vbox9[this.btnCymeVoLogIn];
      btnCymeVoLogInChild.Position = 0;
      btnCymeVoLogInChild.Expand = false;
      btnCymeVoLogInChild.Fill = false;

      // The visible caption sits under the button in vbox9, not inside it. Initialize fills it
      // from LblCymeVoSubmit.
      this.lblLoginButton = new Gtk.Label();
      this.lblLoginButton.Name = "lblLoginButton";
      this.lblLoginButton.LabelProp = Mono.Unix.Catalog.GetString("Log In");
      this.vbox9.Add(this.lblLoginButton);
      Gtk.Box.BoxChild lblLoginButtonChild = (Gtk.Box.BoxChild)this.vbox9[this.lblLoginButton];
      lblLoginButtonChild.Position = 1;
      lblLoginButtonChild.Expand = false;
      lblLoginButtonChild.Fill = false;

      this.alignment15 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment15.Name = "alignment15";
      this.vbox9.Add(this.alignment15);
      Gtk.Box.BoxChild alignment15Child = (Gtk.Box.BoxChild)this.vbox9[this.alignment15];
      alignment15Child.Position = 2;

      this.hbox14.Add(this.vbox9);
      Gtk.Box.BoxChild vbox9Child = (Gtk.Box.BoxChild)this.hbox14[this.vbox9];
      vbox9Child.Position = 1;
      vbox9Child.Expand = false;
      vbox9Child.Fill = false;

      this.alignment24 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment24.Name = "alignment24";
      this.hbox14.Add(this.alignment24);
      Gtk.Box.BoxChild alignment24Child = (Gtk.Box.BoxChild)this.hbox14[this.alignment24];
      alignment24Child.Position = 2;

      this.vboxLogin.Add(this.hbox14);
      Gtk.Box.BoxChild hbox14Child = (Gtk.Box.BoxChild)this.vboxLogin[this.hbox14];
      // Packed at the end, so the button row sits at the bottom of vboxLogin. It keeps the default
      // expand and fill. alignment20 and alignment24 on either side of vbox9 share the width and
      // center the button column.
      hbox14Child.PackType = Gtk.PackType.End;
      hbox14Child.Position = 6;

      this.hbox5.Add(this.vboxLogin);
      Gtk.Box.BoxChild vboxLoginChild = (Gtk.Box.BoxChild)this.hbox5[this.vboxLogin];
      vboxLoginChild.Position = 0;
      vboxLoginChild.Expand = false;
      vboxLoginChild.Fill = false;

      // A thin vertical line between the login column and the sign-up column, kept at its natural
      // width.
      this.vseparator1 = new Gtk.VSeparator();
      this.vseparator1.Name = "vseparator1";
      this.hbox5.Add(this.vseparator1);
      Gtk.Box.BoxChild vseparator1Child = (Gtk.Box.BoxChild)this.hbox5[this.vseparator1];
      vseparator1Child.Position = 1;
      vseparator1Child.Expand = false;
      vseparator1Child.Fill = false;

      // Right column. The empty alignments above and below hbox6 (alignment10 and alignment11)
      // expand and center the sign-up block vertically. alignment13 and alignment12 center it
      // horizontally.
      this.vboxRight = new Gtk.VBox();
      this.vboxRight.Name = "vboxRight";
      this.vboxRight.Spacing = 6;
      this.vboxRight.BorderWidth = 30;

      this.alignment10 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment10.Name = "alignment10";
      this.vboxRight.Add(this.alignment10);
      Gtk.Box.BoxChild alignment10Child = (Gtk.Box.BoxChild)this.vboxRight[this.alignment10];
      alignment10Child.Position = 0;

      this.hbox6 = new Gtk.HBox();
      this.hbox6.Name = "hbox6";
      this.hbox6.Spacing = 6;

      this.alignment13 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment13.Name = "alignment13";
      this.hbox6.Add(this.alignment13);
      Gtk.Box.BoxChild alignment13Child = (Gtk.Box.BoxChild)this.hbox6[this.alignment13];
      alignment13Child.Position = 0;

      this.vboxSignUp = new Gtk.VBox();
      this.vboxSignUp.Name = "vboxSignUp";
      this.vboxSignUp.Spacing = 6;

      this.lblHaveAccount = new Gtk.Label();
      this.lblHaveAccount.Name = "lblHaveAccount";
      this.lblHaveAccount.LabelProp = Mono.Unix.Catalog.GetString("Dont't have a CymeVo.com account");
      this.vboxSignUp.Add(this.lblHaveAccount);
      Gtk.Box.BoxChild lblHaveAccountChild = (Gtk.Box.BoxChild)this.vboxSignUp[this.lblHaveAccount];
      lblHaveAccountChild.Position = 0;
      lblHaveAccountChild.Expand = false;
      lblHaveAccountChild.Fill = false;

      this.btnSignUpNow = new Gtk.Button();
      this.btnSignUpNow.CanFocus = true;
      this.btnSignUpNow.Name = "btnSignUpNow";
      this.btnSignUpNow.UseUnderline = true;
      this.btnSignUpNow.Relief = Gtk.ReliefStyle.None;
      Gtk.Alignment signUpButtonAlignment = new Gtk.Alignment(0.5F, 0.5F, 0F, 0F);
      Gtk.HBox signUpButtonBox = new Gtk.HBox();
      signUpButtonBox.Spacing = 2;
      Gtk.Image signUpButtonImage = new Gtk.Image();
      signUpButtonBox.Add(signUpButtonImage);
      Gtk.Label signUpButtonLabel = new Gtk.Label();
      // The inner label is a single space, so the sign-up button shows no text of its own.
      // lblSignUpNow below it carries the caption.
      signUpButtonLabel.LabelProp = Mono.Unix.Catalog.GetString(" ");
      signUpButtonLabel.UseUnderline = true;
      signUpButtonBox.Add(signUpButtonLabel);
      signUpButtonAlignment.Add(signUpButtonBox);
      this.btnSignUpNow.Add(signUpButtonAlignment);
      this.vboxSignUp.Add(this.btnSignUpNow);
      Gtk.Box.BoxChild btnSignUpNowChild = (Gtk.Box.BoxChild)this.vboxSignUp[this.btnSignUpNow];
      btnSignUpNowChild.Position = 1;
      btnSignUpNowChild.Expand = false;
      btnSignUpNowChild.Fill = false;

      this.lblSignUpNow = new Gtk.Label();
      this.lblSignUpNow.Name = "lblSignUpNow";
      this.lblSignUpNow.LabelProp = Mono.Unix.Catalog.GetString("Sign up Now");
      this.vboxSignUp.Add(this.lblSignUpNow);
      Gtk.Box.BoxChild lblSignUpNowChild = (Gtk.Box.BoxChild)this.vboxSignUp[this.lblSignUpNow];
      lblSignUpNowChild.Position = 2;
      lblSignUpNowChild.Expand = false;
      lblSignUpNowChild.Fill = false;

      this.hbox6.Add(this.vboxSignUp);
      Gtk.Box.BoxChild vboxSignUpChild = (Gtk.Box.BoxChild)this.hbox6[this.vboxSignUp];
      vboxSignUpChild.Position = 1;
      vboxSignUpChild.Expand = false;
      vboxSignUpChild.Fill = false;

      this.alignment12 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment12.Name = "alignment12";
      this.hbox6.Add(this.alignment12);
      Gtk.Box.BoxChild alignment12Child = (Gtk.Box.BoxChild)this.hbox6[this.alignment12];
      alignment12Child.Position = 2;

      this.vboxRight.Add(this.hbox6);
      Gtk.Box.BoxChild hbox6Child = (Gtk.Box.BoxChild)this.vboxRight[this.hbox6];
      hbox6Child.Position = 1;
      hbox6Child.Expand = false;
      hbox6Child.Fill = false;

      this.alignment11 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
      this.alignment11.Name = "alignment11";
      this.vboxRight.Add(this.alignment11);
      Gtk.Box.BoxChild alignment11Child = (Gtk.Box.BoxChild)this.vboxRight[this.alignment11];
      alignment11Child.Position = 2;

      this.hbox5.Add(this.vboxRight);
      Gtk.Box.BoxChild vboxRightChild = (Gtk.Box.BoxChild)this.hbox5[this.vboxRight];
      // No Expand or Fill override here, so the right column takes the width left over after the
      // fixed-size login column and separator.
      vboxRightChild.Position = 2;

      this.vbox2.Add(this.hbox5);
      Gtk.Box.BoxChild hbox5Child = (Gtk.Box.BoxChild)this.vbox2[this.hbox5];
      // hbox5 keeps the default expand and fill, so it takes all the height below the fixed
      // 40-pixel footer.
      hbox5Child.Position = 1;

      // ShowAll marks every child as visible, but the Bin itself is then hidden. A single Show on
      // this widget later displays the whole tree at once.
      this.Add(this.vbox2);
      if (this.Child != null) {
        this.Child.ShowAll();
      }
      this.Hide();

      // Handlers are connected last, after the tree is complete, so no event can reach a handler
      // before the widgets it touches exist.
      this.btnCymeVoLogIn.Clicked += new System.EventHandler(this.OnBtnCymeVoLogInClicked);
      this.btnCymeVoLogIn.Entered += new System.EventHandler(this.OnBtnCymeVoLogInEntered);
      this.btnCymeVoLogIn.Left += new System.EventHandler(this.OnBtnCymeVoLogInLeft);
      this.btnCymeVoLogIn.Pressed += new System.EventHandler(this.OnBtnCymeVoLogInPressed);
      this.btnCymeVoLogIn.Released += new System.EventHandler(this.OnBtnCymeVoLogInReleased);
      this.btnSignUpNow.Clicked += new System.EventHandler(this.OnBtnSignUpNowClicked);
      this.btnSignUpNow.Entered += new System.EventHandler(this.OnBtnSignUpNowEntered);
      this.btnSignUpNow.Left += new System.EventHandler(this.OnBtnSignUpNowLeft);
      this.btnSignUpNow.Pressed += new System.EventHandler(this.OnBtnSignUpNowPressed);
      this.btnSignUpNow.Released += new System.EventHandler(this.OnBtnSignUpNowReleased);
    }

    #endregion

    /// <summary>
    /// These static images are created once per process, before the first instance is built, and
    /// every CymeVoLogin shares them. A failed resource load here throws from the type
    /// initializer, so any later use of the class fails with TypeInitializationException. The
    /// scaling in Initialize replaces their Pixbufs in place, so every instance sees the scaled
    /// version.
    /// </summary>
    static Gtk.Image imgLoginActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
    /// <summary>
    /// All six images load through DocUtils.GetImageResourcePath with Program.LaunchAppType, so the
    /// resource chosen depends on that value when the type is first initialized.
    /// </summary>
    static Gtk.Image imgLoginDown = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_down.png", Program.LaunchAppType)));
    static Gtk.Image imgLoginRollover = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_rollover.png", Program.LaunchAppType)));

    static Gtk.Image imgSignUpActive = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_active.png", Program.LaunchAppType)));
    static Gtk.Image imgSignUpDown = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_down.png", Program.LaunchAppType)));
    static Gtk.Image imgSignUpRollover = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Updates1_rollover.png", Program.LaunchAppType)));
  }
}
