/*
 * Builds and runs a GTK# activation screen where the user either starts pairing with a new account
 * or logs in to an existing one, and when logging in may also have to pick one of several data
 * stores. The constructor runs Build, which creates the widget tree and wires the click and
 * pointer events of every button, and then Initialize, which loads and sizes the images, fills in
 * localized text and sets the starting visibility. Most handlers switch between modes by toggling
 * the Visible flags of shared rows and buttons, with AccountState2 and the shared
 * Program.CurrentWindow string recording which mode is active. A successful login leads to
 * MainClass.DoHD100PairExisting, either at once or after a data store is chosen, with
 * PassCompanyCode and PassDataStore carrying the values between the two clicks. The Forgot
 * Password button works in two clicks: the first switches the form into reset mode and the second
 * sends the reset request.
 */
using System;
using System.Windows.Forms;
using Gtk;
using DockLib;
using DockController;
using Mono.Unix;
using Gdk;

namespace PriteVik
{
	/// <summary>
	/// Gtk.Bin holds a single child, which Build sets to vbox1. Every other widget of the screen
	/// hangs below vbox1.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class HD100ActivationWidget : Gtk.Bin
	{
		/// <summary>
		/// Build creates every widget field below, and Initialize and the handlers only change
		/// their properties afterwards. None of them is created again, so a reference held anywhere
		/// stays valid for the widget's lifetime.
		/// </summary>
		private Gtk.VBox vbox1;
		private Footer footer1;
		private Gtk.VBox vbox6;
		private Gtk.VBox vbox9;
		private Gtk.HBox hbox8;
		private Gtk.Label lblCreateOrLog;
		private Gtk.Alignment alignment14;
		private Gtk.Alignment alignment17;
		private Gtk.Label lblCreate;
		private Gtk.Label lblLoginText;
		private Gtk.HBox hboxButtons;
		private Gtk.HBox hbox11;
		private Gtk.Button btnNewAccount;
		private Gtk.Label lblNewAccount;
		private Gtk.Alignment alignment19;
		private Gtk.HBox hbox9;
		private Gtk.HBox hboxButtons1;
		private Gtk.HBox hbox12;
		private Gtk.Button btnShowExistingAccount;
		private Gtk.Label lblExistingAccount;
		private Gtk.Alignment alignment23;
		private Gtk.HBox hbox10;
		private Gtk.HBox hboxNewAccount;
		private Gtk.Alignment alignment24;
		private Gtk.HBox hbox16;
		private Gtk.Button btnNewBack;
		private Gtk.Button btnNewNext;
		private Gtk.Alignment alignment25;
		private Gtk.HBox hbox13;
		private Gtk.VBox vbox7;
		private Gtk.HBox hboxEmail;
		private Gtk.Alignment alignment13;
		private Gtk.Label lblEMail;
		private Gtk.Entry EMailEntry;
		private Gtk.Alignment alignment12;
		private Gtk.HBox hboxPassword;
		private Gtk.Alignment alignment18;
		private Gtk.Label lblPassword;
		private Gtk.Entry PasswordEntry;
		private Gtk.Alignment alignment15;
		private Gtk.HBox hboxDataStore;
		private Gtk.Alignment alignment52;
		private Gtk.ComboBox DataStoreSelection;
		private Gtk.Alignment alignment63;
		private Gtk.HBox hboxForgotPassword;
		private Gtk.HBox hbox14;
		private Gtk.Alignment alignment21;
		private Gtk.Alignment alignment20;
		private Gtk.HBox hbox15;
		private Gtk.Button btnBack;
		private Gtk.Button btnForgotPassword;
		private Gtk.Button btnExistingAccount;
		private Gtk.Button btnExistingNext;
		private Gtk.Alignment alignment16;
		private Gtk.VBox vbox8;
		private Gtk.Label lblMessage;
		private Gtk.Alignment alignment22;

		bool ForgotPassword = false;
		/// <summary>
		/// True while the existing-account login form (vbox7) is showing, and false while the
		/// new-account option is selected. Initialize reads it to choose which radio image is
		/// marked, and Back clears it unless the form is in forgot-password mode.
		/// </summary>
		bool AccountState2 = false;
		
		/// <summary>
		/// Company code returned by a successful login when the user still has to pick a data
		/// store. OnBtnExistingNextClicked reads it later, so it must be set before btnExistingNext
		/// can become visible.
		/// </summary>
		String PassCompanyCode = "";
		/// <summary>
		/// Text of the data store chosen in DataStoreSelection, copied there by
		/// OnDataStoreSelectionChanged whenever a real entry (index above 0) is picked.
		/// </summary>
		String PassDataStore = "";
		
		/// <summary>
		/// These images are fields because handlers other than Initialize reuse them. Each image is
		/// loaded twice because a GTK widget can have only one parent, so two buttons cannot share
		/// one Gtk.Image.
		/// </summary>
		Gtk.Image imgNext = null;
		Gtk.Image imgExistingNext = null;
		Gtk.Image imgRadioSelected = null;
		Gtk.Image imgRadioSelected2 = null;
		Gtk.Image imgRadioDeselected = null;
		Gtk.Image imgRadioDeselected2 = null;
		
        /// <summary>
        /// Build must run first: Initialize dereferences the widget fields that Build creates, and
        /// with the order reversed the first field access would throw a NullReferenceException.
        /// </summary>
        public HD100ActivationWidget()
        {
            Build();
            Initialize();
        }

        /// <summary>
        /// Exposes the footer created in Build, so the owner of this widget can drive its status
        /// controls.
        /// </summary>
        public Footer HD100Footer 
		{
            get
            {
                return footer1;
            }
        }

        /// <summary>
        /// Can run more than once. It resets the labels, images and visibility to the starting
        /// layout each time, but it keeps AccountState2, so the branch at its end restores
        /// whichever account option was last chosen.
        /// </summary>
        public void Initialize()
        {
			// Some images are locals because only this method uses them. Once assigned to a
			// button, the button keeps them alive.
			Gtk.Image imgForgotPassword = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Forgot_Password_Green.png", Program.LaunchAppType)));
			
			imgNext = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Next_Green.png", Program.LaunchAppType)));
			// Second copy of the same Next image for btnExistingNext. btnNewNext already owns
			// imgNext.
			imgExistingNext = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Next_Green.png", Program.LaunchAppType)));
			
			Gtk.Image imgBack = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Back_Green.png", Program.LaunchAppType)));
			Gtk.Image imgNewBack = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Back_Green.png", Program.LaunchAppType)));
			Gtk.Image imgExistingAccount = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Log_In_Green.png", Program.LaunchAppType)));
			
			imgRadioSelected = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Radio_Selected.png", Program.LaunchAppType)));
			imgRadioSelected2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Radio_Selected.png", Program.LaunchAppType)));
			imgRadioDeselected = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Radio_Deselected.png", Program.LaunchAppType)));
			imgRadioDeselected2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("Radio_Deselected.png", Program.LaunchAppType)));
				
			hboxNewAccount.Visible = true;

            // On screens 600 pixels tall or less, every icon is shrunk to three quarters of its
            // size with integer math. For example, a 64x48 image becomes 48x36, and a width of 65
            // becomes 195 / 4 = 48.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
				Int32 width = imgForgotPassword.Pixbuf.Width * 3 / 4;
				Int32 height = imgForgotPassword.Pixbuf.Height * 3 / 4;
				imgForgotPassword.Pixbuf = imgForgotPassword.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);

				// The width and height are computed once from the first copy and then applied to
				// both copies. This holds only because both copies are loaded from the same file,
				// so they start at the same size.
				width = imgNext.Pixbuf.Width * 3 / 4;
				height = imgNext.Pixbuf.Height * 3 / 4;
				imgNext.Pixbuf = imgNext.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgExistingNext.Pixbuf = imgExistingNext.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				width = imgBack.Pixbuf.Width * 3 / 4;
				height = imgBack.Pixbuf.Height * 3 / 4;
				imgBack.Pixbuf = imgBack.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgNewBack.Pixbuf = imgNewBack.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				width = imgExistingAccount.Pixbuf.Width * 3 / 4;
				height = imgExistingAccount.Pixbuf.Height * 3 / 4;
				imgExistingAccount.Pixbuf = imgExistingAccount.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				width = imgRadioSelected.Pixbuf.Width * 3 / 4;
				height = imgRadioSelected.Pixbuf.Height * 3 / 4;
				imgRadioSelected.Pixbuf = imgRadioSelected.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgRadioSelected2.Pixbuf = imgRadioSelected2.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				width = imgRadioDeselected.Pixbuf.Width * 3 / 4;
				height = imgRadioDeselected.Pixbuf.Height * 3 / 4;
				imgRadioDeselected.Pixbuf = imgRadioDeselected.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				imgRadioDeselected2.Pixbuf = imgRadioDeselected2.Pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
				
				// On short screens the box spacing and border shrink as well, so the form fits in
				// the reduced height.
				vbox6.Spacing = 1;
				vbox7.Spacing = 1;
				vbox8.Spacing = 0;
				vbox9.Spacing = 1;
				hbox8.BorderWidth = 0;
            }

            // Localized text replaces the placeholder strings that Build put into these labels.
            lblEMail.Text = Languages.GetString("LblConnectEmail");
            lblPassword.Text= Languages.GetString("LblPassword");
            lblCreateOrLog.Text= Languages.GetString("LblHD100CreateOrLog");
			// The create-account and login texts share one label, separated by a line that holds a
			// single space. OnBtnBackClicked rebuilds the same text after the data store picker
			// has replaced it.
			lblCreate.Text = Languages.GetString("LblHD100CreateAccountText") + "\n \n" + Languages.GetString("LblHD100LoginText");

            lblLoginText.Text = "";
            lblMessage.Text = "";
            // Sets the footer title and resets its status controls before the screen is used.
            footer1.LabelFooterTitle = Languages.GetString("LblActivate");
            footer1.ResetStatusControls();
            
            btnExistingAccount.Image = imgExistingAccount;
			lblNewAccount.Text = Languages.GetString("LblNewAccount");
			lblExistingAccount.Text = Languages.GetString("LblExistingAccount");
            lblExistingAccount.Visible = true;
            btnForgotPassword.Image = imgForgotPassword;
            btnBack.Image = imgBack;
            btnNewBack.Image = imgNewBack;
            btnNewNext.Image = imgNext;
            btnExistingNext.Image = imgExistingNext;

            DocUtils.SetStyle7(lblEMail);
            DocUtils.SetStyle7(lblPassword);
			DocUtils.SetHD100IntroLabelStyle(lblCreate);
            DocUtils.SetHD100IntroLabelStyle(lblLoginText);
            DocUtils.SetStyle14(lblCreateOrLog);
            DocUtils.SetStyle11(lblMessage);
			DocUtils.SetHD100IntroLabelStyle(lblNewAccount);
			DocUtils.SetHD100IntroLabelStyle(lblExistingAccount);

			// Build created these buttons with CanFocus true. Setting it to false here keeps
			// keyboard focus on the entries and the combo box instead of the image buttons.
			btnExistingAccount.CanFocus = false;
			btnShowExistingAccount.CanFocus = false;
			btnForgotPassword.CanFocus = false;
			btnNewAccount.CanFocus = false;
			btnNewNext.CanFocus = false;

			btnBack.CanFocus = false;
			// Forcing the Normal state here matches what the pointer handlers do later, so the
			// buttons start in the same look they keep while in use.
			btnBack.State=Gtk.StateType.Normal;
			btnBack.Visible=true;

			btnNewBack.CanFocus = false;
			btnNewBack.State=Gtk.StateType.Normal;
			btnNewBack.Visible=true;

			btnExistingNext.CanFocus = false;
			btnExistingNext.State=Gtk.StateType.Normal;
			btnExistingNext.Visible=true;

            footer1.GoHomeButton.Visible = false;
			
			// Gives the footer's back label a fixed size and a blank text, so it keeps its space
			// in the footer without showing a caption.
			footer1.BackLabel.HeightRequest = 77;
			footer1.BackLabel.WidthRequest = 60;
			footer1.BackLabel.Text = " ";

			btnNewAccount.Visible = true;
            btnForgotPassword.Visible = true;
            btnExistingAccount.Visible = true;
            // Stays hidden until the data store picker shows and a real data store is selected
            // (see OnDataStoreSelectionChanged).
            btnExistingNext.Visible = false;
            lblPassword.Visible = true;
            PasswordEntry.Visible = true;
			// RESTORE THE CURSOR POSITION IN THE PASSWORD FIELD ON KEY RELEASE
			PasswordEntry.KeyReleaseEvent += new Gtk.KeyReleaseEventHandler(PasswordEntry_KeyReleaseEvent);
            lblEMail.Visible = true;
            EMailEntry.Visible = true;
            lblMessage.Text = "";
            hbox8.Visible = true;
            lblCreate.Visible = true;
            hboxButtons.Visible = true;
            hboxButtons1.Visible = true;
            lblLoginText.Visible = true;
            hboxEmail.Visible = true;
            hboxPassword.Visible = true;
            btnShowExistingAccount.Visible = true;
            btnNewAccount.Visible = true;
            // Fixed request width for the data store picker, independent of how long the store
            // names are.
            DataStoreSelection.WidthRequest = 250;
			// hbox14 puts 100 pixels between its visible children, so showing or hiding this empty
			// spacer adds or removes that gap beside the button row. The data store picker hides
			// it, and Back shows it again.
			alignment20.Visible = true;
			
			// The data store row only shows after a login that returns several stores.
			hboxDataStore.Visible = false;
            lblCreateOrLog.Visible = true;
			
            // When true, restores the existing-account mode: the login form shows, the second
            // radio is marked, and the new-account Next and Back buttons are hidden. btnBack sits
            // at 0.4 of its height in this mode, against 0.0 in new-account mode.
            if (AccountState2)
            {
				vbox7.Visible = true;
				btnShowExistingAccount.Image = imgRadioSelected2;
				btnNewAccount.Image = imgRadioDeselected2;
				btnNewNext.Visible = false;
				btnNewBack.Visible = false;
				btnBack.Yalign = 0.4F;
				btnShowExistingAccount.Visible = true;
				btnNewAccount.Visible = true;
				Program.CurrentWindow = "HD100Account";
            }
			else
			{
				// In the default new-account mode the login form is hidden and only the
				// new-account Next button leads on.
				vbox7.Visible = false;
				btnShowExistingAccount.Image = imgRadioDeselected;
				btnNewAccount.Image = imgRadioSelected;
				btnNewNext.Visible = true;
			}
			
            // Puts the footer into the not-ready status on every run of Initialize.
            footer1.SetHD100ActivationStatus(DocUtils.HD100ActivationStatus.HD100NotReady);
        }

        /// <summary>
        /// Logs in with the typed email and password against the current device's serial number. If
        /// exactly one data store comes back, or Program.IsUserRegistered is set, it pairs at once
        /// with the first store. Otherwise it switches the form into the data store picker and
        /// waits for OnBtnExistingNextClicked.
        /// </summary>
        protected virtual void OnBtnExistingAccountClicked(object sender, System.EventArgs e)
        {
            // Compared against the response status cast to int. Any other status that is neither
            // Success nor this value leaves the form unchanged and shows no message.
            const int UserNotFoundStatus = 402;
            try
            {
				DockLib.CSPReference.CSPServiceOperationContractsClient proxy = DocUtils.CSPServiceOperationServiceProxy();
				DockLib.CSPReference.AuthenticateCSPRequest req = new DockLib.CSPReference.AuthenticateCSPRequest();
                DockLib.CSPReference.AuthenticateCSPModel cspModel = new DockLib.CSPReference.AuthenticateCSPModel();

                cspModel.CSPUserName = EMailEntry.Text;
                cspModel.CSPPassword = PasswordEntry.Text;
                cspModel.CSPSerialNumber = Program.CurrentDevice.SerialNumber;
                req.AuthenticateCSPModel = cspModel;
                // The call is synchronous and runs inside the click handler, so the screen does
                // not redraw until the service answers or throws.
                DockLib.CSPReference.AuthenticateCSPResponse res = (DockLib.CSPReference.AuthenticateCSPResponse)proxy.AuthenticateCSPUser(req);

                if (res.ResponseHeader.Status == DockLib.CSPReference.StatusEnumStatus.Success)
                {
					// Index 0 is taken without a choice here. With several stores but a registered
					// user, the first name in the returned list is used.
					if (res.CSPUserModel.DataStoreNames.Count == 1 || Program.IsUserRegistered)
						MainClass.DoHD100PairExisting(Program.CurrentDevice.SerialNumber, EMailEntry.Text, res.CSPUserModel.CompanyCode, res.CSPUserModel.DataStoreNames[0]);
					else
					{
						// The company code is saved now because the pairing call is made later,
						// from a different handler.
						PassCompanyCode = res.CSPUserModel.CompanyCode;
						// Hides the login rows and button rows so that only the data store combo,
						// its heading and btnBack remain. OnBtnBackClicked undoes exactly these
						// changes.
						hboxEmail.Visible = false;
						hboxPassword.Visible = false;
						btnExistingAccount.Visible = false;
						btnForgotPassword.Visible = false;
						lblCreateOrLog.Visible = false;
						hboxDataStore.Visible = true;
						btnExistingNext.Visible = false;
						hboxButtons.Visible = false;
						hboxButtons1.Visible = false;
						alignment20.Visible = false;
						
						lblCreate.Text = Languages.GetString("LblDataStores");
						DocUtils.SetStyle14(lblCreate);

						// Program.RemoveDataStoreItems holds how many entries were added last
						// time, so the combo is emptied before it is filled again. For example,
						// after a login that returned 3 stores it is 4, and this loop removes item
						// 0 four times.
						for (int i=0; i < Program.RemoveDataStoreItems; i++)
							DataStoreSelection.RemoveText(0);
						
						// Index 0 is a placeholder heading rather than a store.
						// OnDataStoreSelectionChanged treats index 0 as "nothing chosen".
						DataStoreSelection.AppendText(Languages.GetString("LblDataStore"));
                        for (int i=0; i< res.CSPUserModel.DataStoreNames.Count; i++)
                        {
                            DataStoreSelection.AppendText(res.CSPUserModel.DataStoreNames[i]);
						}
						
						// Store names plus the placeholder. For example, 3 names give 4, which is
						// the count the next refill must remove.
						Program.RemoveDataStoreItems = res.CSPUserModel.DataStoreNames.Count + 1;
						
						// Selecting the placeholder keeps btnExistingNext hidden until the user
						// picks a real store.
						DataStoreSelection.Active = 0;
					}
                }
                //If the user is not found, report the unknown email address
				else if ((int)res.ResponseHeader.Status == UserNotFoundStatus)
				{
					// The message names the address that the service did not find.
					DockDialog dialog = new DockDialog(null);
                    string strMsg = EMailEntry.Text + " " + Languages.GetString("LblUserDoesNotExist");
                    dialog.ShowMessage("",strMsg, DocUtils.MessageBoxButtons.OK);
				}
            }
            catch (Exception)
            {
                // Any exception in the block, whether from the service proxy, the response fields
                // or the pairing call, is reported as an authentication failure.
                DockDialog dialog = new DockDialog(null);
                dialog.ShowMessageFromKey("LblAuthenticationFailure");
            }
        }

        /// <summary>
        /// All pointer handlers of this button force the Normal state, so hovering or pressing
        /// never changes its look from the plain image. The sender cast relies on this handler
        /// being attached only to buttons.
        /// </summary>
        protected virtual void OnBtnExistingAccountEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnExistingAccountLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }
        /// <summary>
        /// Press and release also reset the state, here through the field rather than the sender.
        /// </summary>
        protected virtual void OnBtnExistingAccountPressed(object sender, System.EventArgs e)
        {
            btnExistingAccount.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnExistingAccountReleased(object sender, System.EventArgs e)
        {
            btnExistingAccount.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Works in two steps keyed on Program.CurrentWindow. The first click switches the form
        /// into reset mode and sets that string. The next click, while the string is still
        /// "HD100ForgotPassword", sends the reset request for the typed email.
        /// </summary>
        protected virtual void OnBtnForgotPasswordClicked(object sender, System.EventArgs e)
        {
            if (Program.CurrentWindow.Equals("HD100ForgotPassword"))
            {
                // Stays null if the service call throws, and the null check below turns that case
                // into the failure message.
                DockLib.CSPReference.ResetPasswordResponseModel res = null;
                try
                {
                    DockLib.CSPReference.CSPServiceOperationContractsClient proxy = DocUtils.CSPServiceOperationServiceProxy();
                    res = proxy.ResetPassword_Verify(EMailEntry.Text);
                }
                catch (Exception)
                {
                    // A failed call is reported as a failed reset below.
                }
                if (res != null && res.ResponseHeader.Status == DockLib.CSPReference.StatusEnumStatus.Success)
                {
                    lblLoginText.Text = Languages.GetString("LblForgotPasswordMessage");
					// Records the forgot-password action in the analytics store, passing 0 here
					// and 19 in the failure branch.
					DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100ForgotPassword, 0);
                }
                else
                {
                    lblLoginText.Text = Languages.GetString("LblForgotPasswordFailedMessage");
                    DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100ForgotPassword, 19);
                }
                // After the request, success or failure, every input and option button is hidden,
                // leaving only the result text in lblLoginText and btnBack to leave the screen.
                btnNewAccount.Visible = false;
                btnForgotPassword.Visible = false;
                btnExistingAccount.Visible = false;
                lblExistingAccount.Visible = false;
                lblPassword.Visible = false;
                PasswordEntry.Visible = false;
                lblEMail.Visible = false;
                EMailEntry.Visible = false;
                // Clears the address so that it is not shown again if the form is reused.
                EMailEntry.Text = "";
                btnShowExistingAccount.Visible = false;
            }
            else
            {
                // First click: hides the password field and the account options while keeping the
                // email entry visible for the address to reset.
                btnNewAccount.Visible = false;
                btnShowExistingAccount.Visible = false;
                lblExistingAccount.Visible = false;
                btnExistingAccount.Visible = false;
                // The Next look is copied from imgNext's pixbuf into a new Gtk.Image because
                // imgNext already belongs to btnNewNext. On short screens that pixbuf is the
                // scaled one, so the sizes match.
                btnForgotPassword.Image = new Gtk.Image(imgNext.Pixbuf);
                lblPassword.Visible = false;
                PasswordEntry.Visible = false;
                lblCreate.Visible = false;
                hboxButtons.Visible = false;
                // lblLoginText switches to the message style and is emptied, ready for the result
                // text after the second click.
                DocUtils.SetStyle11(lblLoginText);
                lblLoginText.Text = "";
                lblCreateOrLog.Text = Languages.GetString("LblForgotPassword");
                // Marks reset mode. The next click takes the request branch, and OnBtnBackClicked
                // checks this value before it clears AccountState2.
                Program.CurrentWindow = "HD100ForgotPassword";
            }
        }

        /// <summary>
        /// Like the other pointer handlers, these keep btnForgotPassword in the Normal state so
        /// that its image never shows a hover or pressed look.
        /// </summary>
        protected virtual void OnBtnForgotPasswordEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnForgotPasswordLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnForgotPasswordPressed(object sender, System.EventArgs e)
        {
            btnForgotPassword.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnForgotPasswordReleased(object sender, System.EventArgs e)
        {
            btnForgotPassword.State = Gtk.StateType.Normal;
        }
		
        /// <summary>
        /// Selects the new-account option: it swaps the radio images, hides the login form and
        /// shows the new-account Next and Back buttons. It also clears AccountState2 so that a
        /// later Initialize keeps this mode.
        /// </summary>
        protected virtual void OnBtnNewAccountClicked(object sender, System.EventArgs e)
        {
			btnShowExistingAccount.Image = imgRadioDeselected;
            btnNewAccount.Image = imgRadioSelected;
            btnNewNext.Visible = true;
            vbox7.Visible = false;
            btnNewAccount.Visible = true;
            btnShowExistingAccount.Visible = true;
			AccountState2 = false;
            btnNewBack.Visible = true;
            // btnBack sits at the top of its space in this mode and at 0.4 in existing-account
            // mode.
            btnBack.Yalign = 0.0F;
            Program.CurrentWindow = "HD100Account";
        }
		
  		/// <summary>
  		/// These pointer handlers reset the radio button's state through the sender.
  		/// </summary>
  		protected virtual void OnBtnNewAccountEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewAccountLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewAccountPressed(object sender, System.EventArgs e)
        {
            btnNewAccount.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewAccountReleased(object sender, System.EventArgs e)
        {
            btnNewAccount.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Has two roles depending on what is showing. While the data store picker is visible it
        /// returns to the login form. Otherwise it leaves this screen.
        /// </summary>
        protected virtual void OnBtnBackClicked(object sender, System.EventArgs e)
        {
			if (hboxDataStore.Visible)
			{
				// Reverses every visibility change that the data store branch of
				// OnBtnExistingAccountClicked made, and hides btnExistingNext again.
				hboxButtons.Visible = true;
				hboxButtons1.Visible = true;
				hboxDataStore.Visible = false;
				lblCreateOrLog.Visible = true;
				
				lblCreate.Text = Languages.GetString("LblHD100CreateAccountText") + "\n \n" + Languages.GetString("LblHD100LoginText");
				DocUtils.SetHD100IntroLabelStyle(lblCreate);
				
				btnExistingAccount.Visible = true;
				btnForgotPassword.Visible = true;
				
				hboxEmail.Visible = true;
				hboxPassword.Visible = true;
				btnExistingNext.Visible = false;
				alignment20.Visible = true;
			}
			else
			{
				// Navigates home before hiding btnNewBack. Forgot-password mode keeps
				// AccountState2, so a later Initialize reopens the login form.
				DockController.MainController.Instance.RedirectToHome();
				btnNewBack.Visible = false;
				if (!DockLib.Program.CurrentWindow.Equals("HD100ForgotPassword"))
				{
					AccountState2 = false;
				}
			}				
        }
		
        /// <summary>
        /// btnBack's pointer handlers use the field directly and all force the Normal state.
        /// </summary>
        protected virtual void OnBtnBackEntered(object sender, System.EventArgs e)
        {
            btnBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnBackLeft(object sender, System.EventArgs e)
        {
            btnBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnBackPressed(object sender, System.EventArgs e)
        {
            btnBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnBackReleased(object sender, System.EventArgs e)
        {
            btnBack.State = Gtk.StateType.Normal;
        }
        /// <summary>
        /// Selects the existing-account option: it marks the second radio, shows the login form and
        /// hides the new-account Next and Back buttons. Setting AccountState2 lets Initialize
        /// restore this mode.
        /// </summary>
        protected virtual void OnBtnShowExistingAccountClicked(object sender, System.EventArgs e)
        {
            DockLib.Program.CurrentWindow = "HD100Account";
            btnShowExistingAccount.Image = imgRadioSelected2;
            btnNewAccount.Image = imgRadioDeselected2;
            btnNewNext.Visible = false;
            vbox7.Visible = true;
            btnNewAccount.Visible = true;
            btnShowExistingAccount.Visible = true;
			AccountState2 = true;
			btnNewBack.Visible = false;
			btnBack.Yalign = 0.4F;
			// Hides the data store row in case the picker was showing.
			hboxDataStore.Visible = false;
        }

        /// <summary>
        /// Pointer handlers for the second radio button, all forcing the Normal state through the
        /// sender.
        /// </summary>
        protected virtual void OnBtnShowExistingAccountEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnShowExistingAccountLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnShowExistingAccountPressed(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnShowExistingAccountReleased(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Pointer handlers for btnNewNext. Each one resets the state through the sender.
        /// </summary>
        protected virtual void OnBtnNewNextEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Starts pairing for a new account. Nothing from the form is passed along.
        /// </summary>
        protected virtual void OnBtnNewNextClicked(object sender, System.EventArgs e)
        {
            MainClass.DoHD100Pairing();
        }

        protected virtual void OnBtnNewNextReleased(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewNextPressed(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewNextLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Sets the shared window name before navigating home, so the next screen sees
        /// "HD100Account" rather than the forgot-password value.
        /// </summary>
        protected virtual void OnBtnNewBackClicked(object sender, System.EventArgs e)
        {
			DockLib.Program.CurrentWindow = "HD100Account";
			DockController.MainController.Instance.RedirectToHome();
        }

        /// <summary>
        /// btnNewBack's pointer handlers, all forcing the Normal state through the field.
        /// </summary>
        protected virtual void OnBtnNewBackEntered(object sender, System.EventArgs e)
        {
            btnNewBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewBackLeft(object sender, System.EventArgs e)
        {
            btnNewBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewBackReleased(object sender, System.EventArgs e)
        {
            btnNewBack.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnNewBackPressed(object sender, System.EventArgs e)
        {
            btnNewBack.State = Gtk.StateType.Normal;
        }

        /// <summary>
        /// Runs on every change of the combo's active item, including the programmatic Active = 0
        /// after a refill.
        /// </summary>
        protected virtual void OnDataStoreSelectionChanged(object sender, System.EventArgs e)
        {
			// Index 0 is the placeholder heading, and -1 means nothing is selected. Only real
			// stores, at index 1 and up, reveal btnExistingNext and update PassDataStore.
			if (((Gtk.ComboBox)sender).Active > 0)
			{
				btnExistingNext.Visible = true;
				
				TreeIter iter;
				DataStoreSelection.GetActiveIter(out iter);
				// Column 0 of a text combo model holds the displayed string, which is the store
				// name as the service returned it.
				PassDataStore = (String)(DataStoreSelection.Model.GetValue(iter,0));
			}
			else
				btnExistingNext.Visible = false;
        }

        /// <summary>
        /// Pairs with the store chosen in the picker. The email is read from EMailEntry, which is
        /// hidden but still holds the text used to log in.
        /// </summary>
        protected virtual void OnBtnExistingNextClicked(object sender, System.EventArgs e)
        {
			MainClass.DoHD100PairExisting(Program.CurrentDevice.SerialNumber, EMailEntry.Text, 
				PassCompanyCode, PassDataStore);
        }

        /// <summary>
        /// Pointer handlers for btnExistingNext, each forcing the Normal state through the sender.
        /// </summary>
        protected virtual void OnBtnExistingNextEntered(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnExistingNextLeft(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnExistingNextReleased(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }

        protected virtual void OnBtnExistingNextPressed(object sender, System.EventArgs e)
        {
            Gtk.Button btn = sender as Gtk.Button;
            btn.State = Gtk.StateType.Normal;
        }
		
        /// <summary>
        /// Only key releases that report VoidSymbol take this path. Every other key passes through
        /// untouched.
        /// </summary>
        protected void PasswordEntry_KeyReleaseEvent(object o, Gtk.KeyReleaseEventArgs args)
		{
			// IF RELEASED KEY HAS NO SYMBOL
			if ( (int) args.Event.Key == (int) Gdk.Key.VoidSymbol ) 
			{
				// REMEMBER THE CURRENT CURSOR POSITION
				int cursorPosition = PasswordEntry.Position;
				// SET FOCUS ON EMAIL ADDRESS TEXT FIELD FIRST, THEN MOVE 
				// THE FOCUS BACK TO THE PASSWORD FIELD
				EMailEntry.GrabFocus();
				// The cursor position is read before the focus moves because refocusing an entry
				// can move its cursor or select its text. It is written back only after
				// PasswordEntry has focus again.
				PasswordEntry.GrabFocus();
				// RESTORE CURSOR POSITION ON PASSWORD FIELD
				PasswordEntry.Position = cursorPosition;
	   		}
		}

		/// <summary>
		/// Creates the whole widget tree in a fixed order and then wires events. The footer sits at
		/// the top of vbox1, and vbox6 holds three parts: vbox9 (heading, intro texts, radio rows,
		/// new-account navigation), vbox7 (email, password, data store, action buttons) and vbox8
		/// (message).
		/// </summary>
		protected virtual void Build()
		{
			// The Stetic setup calls come before any widget is created or added.
			Stetic.Gui.Initialize(this);
			Stetic.BinContainer.Attach(this);
			Name = "PriteVik.HD100ActivationWidget";

			vbox1 = new Gtk.VBox();
			vbox1.Name = "vbox1";
			vbox1.Spacing = 6;

			footer1 = new Footer();
			footer1.HeightRequest = 40;
			footer1.Events = Gdk.EventMask.ButtonPressMask;
			footer1.Name = "footer1";
			vbox1.Add(footer1);
			// Each child is positioned through its BoxChild packing record. Expand and Fill set to
			// false keep the child at its natural size instead of stretching it into spare space.
			Gtk.Box.BoxChild w1 = (Gtk.Box.BoxChild)vbox1[footer1];
			w1.Position = 0;
			w1.Expand = false;
			w1.Fill = false;

			vbox6 = new Gtk.VBox();
			vbox6.Name = "vbox6";
			vbox6.Spacing = 6;

			vbox9 = new Gtk.VBox();
			vbox9.Name = "vbox9";

			hbox8 = new Gtk.HBox();
			hbox8.Name = "hbox8";
			hbox8.Spacing = 6;
			hbox8.BorderWidth = 4;

			lblCreateOrLog = new Gtk.Label();
			lblCreateOrLog.Name = "lblCreateOrLog";
			lblCreateOrLog.LabelProp = Catalog.GetString("Create Account or Log In");
			hbox8.Add(lblCreateOrLog);
			Gtk.Box.BoxChild w2 = (Gtk.Box.BoxChild)hbox8[lblCreateOrLog];
			w2.Position = 0;
			w2.Expand = false;
			w2.Fill = false;

			// The empty alignments with scale 1 act as spacers that take up leftover room in their
			// box. They hold no content of their own.
			alignment14 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment14.Name = "alignment14";
			hbox8.Add(alignment14);
			Gtk.Box.BoxChild w3 = (Gtk.Box.BoxChild)hbox8[alignment14];
			w3.Position = 1;

			alignment17 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment17.Name = "alignment17";
			hbox8.Add(alignment17);
			Gtk.Box.BoxChild w4 = (Gtk.Box.BoxChild)hbox8[alignment17];
			w4.Position = 2;

			vbox9.Add(hbox8);
			Gtk.Box.BoxChild w5 = (Gtk.Box.BoxChild)vbox9[hbox8];
			w5.Position = 0;
			w5.Expand = false;
			w5.Fill = false;

			lblCreate = new Gtk.Label();
			lblCreate.Name = "lblCreate";
			lblCreate.Ypad = 7;
			lblCreate.LabelProp = Catalog.GetString("label5");
			vbox9.Add(lblCreate);
			Gtk.Box.BoxChild w6 = (Gtk.Box.BoxChild)vbox9[lblCreate];
			w6.Position = 1;
			w6.Expand = false;
			w6.Fill = false;

			lblLoginText = new Gtk.Label();
			lblLoginText.Name = "lblLoginText";
			lblLoginText.LabelProp = Catalog.GetString("label1");
			vbox9.Add(lblLoginText);
			Gtk.Box.BoxChild w7 = (Gtk.Box.BoxChild)vbox9[lblLoginText];
			w7.Position = 2;
			w7.Expand = false;
			w7.Fill = false;

			// Homogeneous gives the radio row and its spacer equal widths, and hbox11 asks for at
			// least 300 pixels.
			hboxButtons = new Gtk.HBox();
			hboxButtons.Name = "hboxButtons";
			hboxButtons.Homogeneous = true;
			hboxButtons.Spacing = 6;

			hbox11 = new Gtk.HBox();
			hbox11.WidthRequest = 300;
			hbox11.Name = "hbox11";
			hbox11.Spacing = 6;

			btnNewAccount = new Gtk.Button();
			btnNewAccount.CanFocus = true;
			btnNewAccount.Name = "btnNewAccount";
			btnNewAccount.UseUnderline = true;
			btnNewAccount.Relief = Gtk.ReliefStyle.None;
			btnNewAccount.Xalign = 0F;
			btnNewAccount.Yalign = 0F;
			// Each image button gets an empty image and label nested in a zero-scale alignment.
			// Initialize then assigns the real image through the button's Image property.
			Gtk.Alignment w8 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w9 = new Gtk.HBox();
			w9.Spacing = 2;
			Gtk.Image w10 = new Gtk.Image();
			w9.Add(w10);
			Gtk.Label w11 = new Gtk.Label();
			w9.Add(w11);
			w8.Add(w9);
			btnNewAccount.Add(w8);
			hbox11.Add(btnNewAccount);
			Gtk.Box.BoxChild w12 = (Gtk.Box.BoxChild)hbox11[btnNewAccount];
			w12.Position = 0;
			w12.Expand = false;
			w12.Fill = false;

			lblNewAccount = new Gtk.Label();
			lblNewAccount.Name = "lblNewAccount";
			lblNewAccount.LabelProp = Catalog.GetString("label1");
			hbox11.Add(lblNewAccount);
			Gtk.Box.BoxChild w13 = (Gtk.Box.BoxChild)hbox11[lblNewAccount];
			w13.Position = 1;
			w13.Expand = false;
			w13.Fill = false;

			hboxButtons.Add(hbox11);
			Gtk.Box.BoxChild w14 = (Gtk.Box.BoxChild)hboxButtons[hbox11];
			w14.Position = 0;
			w14.Expand = false;
			w14.Fill = false;

			alignment19 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment19.Name = "alignment19";
			hbox9 = new Gtk.HBox();
			hbox9.Name = "hbox9";
			alignment19.Add(hbox9);
			hboxButtons.Add(alignment19);
			Gtk.Box.BoxChild w15 = (Gtk.Box.BoxChild)hboxButtons[alignment19];
			w15.Position = 1;

			vbox9.Add(hboxButtons);
			Gtk.Box.BoxChild w16 = (Gtk.Box.BoxChild)vbox9[hboxButtons];
			w16.Position = 3;
			w16.Expand = false;
			w16.Fill = false;

			hboxButtons1 = new Gtk.HBox();
			hboxButtons1.Name = "hboxButtons1";
			hboxButtons1.Homogeneous = true;
			hboxButtons1.Spacing = 6;

			hbox12 = new Gtk.HBox();
			hbox12.WidthRequest = 300;
			hbox12.Name = "hbox12";
			hbox12.Spacing = 6;

			btnShowExistingAccount = new Gtk.Button();
			btnShowExistingAccount.CanFocus = true;
			btnShowExistingAccount.Name = "btnShowExistingAccount";
			btnShowExistingAccount.UseUnderline = true;
			btnShowExistingAccount.Relief = Gtk.ReliefStyle.None;
			btnShowExistingAccount.Xalign = 0F;
			btnShowExistingAccount.Yalign = 0F;
			Gtk.Alignment w17 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w18 = new Gtk.HBox();
			w18.Spacing = 2;
			Gtk.Image w19 = new Gtk.Image();
			w18.Add(w19);
			Gtk.Label w20 = new Gtk.Label();
			w18.Add(w20);
			w17.Add(w18);
			btnShowExistingAccount.Add(w17);
			hbox12.Add(btnShowExistingAccount);
			Gtk.Box.BoxChild w21 = (Gtk.Box.BoxChild)hbox12[btnShowExistingAccount];
			w21.Position = 0;
			w21.Expand = false;
			w21.Fill = false;

			lblExistingAccount = new Gtk.Label();
			lblExistingAccount.Name = "lblExistingAccount";
			lblExistingAccount.LabelProp = Catalog.GetString("label1");
			hbox12.Add(lblExistingAccount);
			Gtk.Box.BoxChild w22 = (Gtk.Box.BoxChild)hbox12[lblExistingAccount];
			w22.Position = 1;
			w22.Expand = false;
			w22.Fill = false;

			hboxButtons1.Add(hbox12);
			Gtk.Box.BoxChild w23 = (Gtk.Box.BoxChild)hboxButtons1[hbox12];
			w23.Position = 0;
			w23.Expand = false;
			w23.Fill = false;

			alignment23 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment23.Name = "alignment23";
			hbox10 = new Gtk.HBox();
			hbox10.Name = "hbox10";
			alignment23.Add(hbox10);
			hboxButtons1.Add(alignment23);
			Gtk.Box.BoxChild w24 = (Gtk.Box.BoxChild)hboxButtons1[alignment23];
			w24.Position = 1;

			vbox9.Add(hboxButtons1);
			Gtk.Box.BoxChild w25 = (Gtk.Box.BoxChild)vbox9[hboxButtons1];
			w25.Position = 4;
			w25.Expand = false;
			w25.Fill = false;

			// Holds the new-account Back and Next buttons between two spacers. Initialize makes it
			// visible, and the handlers toggle its buttons rather than the row.
			hboxNewAccount = new Gtk.HBox();
			hboxNewAccount.Name = "hboxNewAccount";
			hboxNewAccount.Homogeneous = true;
			hboxNewAccount.Spacing = 6;

			alignment24 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment24.Name = "alignment24";
			hboxNewAccount.Add(alignment24);
			Gtk.Box.BoxChild w26 = (Gtk.Box.BoxChild)hboxNewAccount[alignment24];
			w26.Position = 0;

			hbox16 = new Gtk.HBox();
			hbox16.Name = "hbox16";
			hbox16.Spacing = 6;

			btnNewBack = new Gtk.Button();
			btnNewBack.CanFocus = true;
			btnNewBack.Name = "btnNewBack";
			btnNewBack.UseUnderline = true;
			btnNewBack.Relief = Gtk.ReliefStyle.None;
			btnNewBack.Xalign = 0F;
			btnNewBack.Yalign = 0F;
			Gtk.Alignment w27 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w28 = new Gtk.HBox();
			w28.Spacing = 2;
			Gtk.Image w29 = new Gtk.Image();
			w28.Add(w29);
			Gtk.Label w30 = new Gtk.Label();
			w28.Add(w30);
			w27.Add(w28);
			btnNewBack.Add(w27);
			hbox16.Add(btnNewBack);
			Gtk.Box.BoxChild w31 = (Gtk.Box.BoxChild)hbox16[btnNewBack];
			w31.Position = 0;
			w31.Expand = false;
			w31.Fill = false;

			btnNewNext = new Gtk.Button();
			btnNewNext.CanFocus = true;
			btnNewNext.Name = "btnNewNext";
			btnNewNext.UseUnderline = true;
			btnNewNext.Relief = Gtk.ReliefStyle.None;
			btnNewNext.Xalign = 0F;
			btnNewNext.Yalign = 0F;
			Gtk.Alignment w32 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w33 = new Gtk.HBox();
			w33.Spacing = 2;
			Gtk.Image w34 = new Gtk.Image();
			w33.Add(w34);
			Gtk.Label w35 = new Gtk.Label();
			w33.Add(w35);
			w32.Add(w33);
			btnNewNext.Add(w32);
			hbox16.Add(btnNewNext);
			Gtk.Box.BoxChild w36 = (Gtk.Box.BoxChild)hbox16[btnNewNext];
			w36.Position = 1;
			w36.Expand = false;
			w36.Fill = false;

			hboxNewAccount.Add(hbox16);
			Gtk.Box.BoxChild w37 = (Gtk.Box.BoxChild)hboxNewAccount[hbox16];
			w37.Position = 1;
			w37.Expand = false;
			w37.Fill = false;

			alignment25 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment25.Name = "alignment25";
			hbox13 = new Gtk.HBox();
			hbox13.Name = "hbox13";
			alignment25.Add(hbox13);
			hboxNewAccount.Add(alignment25);
			Gtk.Box.BoxChild w38 = (Gtk.Box.BoxChild)hboxNewAccount[alignment25];
			w38.Position = 2;

			vbox9.Add(hboxNewAccount);
			Gtk.Box.BoxChild w39 = (Gtk.Box.BoxChild)vbox9[hboxNewAccount];
			w39.Position = 5;
			w39.Expand = false;
			w39.Fill = false;

			vbox6.Add(vbox9);
			Gtk.Box.BoxChild w40 = (Gtk.Box.BoxChild)vbox6[vbox9];
			w40.Position = 0;
			w40.Expand = false;
			w40.Fill = false;

			// The login form. Its visibility is the main switch between the new-account and
			// existing-account modes.
			vbox7 = new Gtk.VBox();
			vbox7.Name = "vbox7";
			vbox7.Spacing = 12;

			hboxEmail = new Gtk.HBox();
			hboxEmail.Name = "hboxEmail";

			alignment13 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment13.Name = "alignment13";
			alignment13.LeftPadding = 1;
			hboxEmail.Add(alignment13);
			Gtk.Box.BoxChild w41 = (Gtk.Box.BoxChild)hboxEmail[alignment13];
			w41.Position = 0;

			lblEMail = new Gtk.Label();
			lblEMail.WidthRequest = 250;
			lblEMail.Name = "lblEMail";
			lblEMail.LabelProp = Catalog.GetString("EMail");
			hboxEmail.Add(lblEMail);
			Gtk.Box.BoxChild w42 = (Gtk.Box.BoxChild)hboxEmail[lblEMail];
			w42.Position = 1;
			w42.Expand = false;
			w42.Fill = false;

			// Its text stays readable because Visibility keeps its default. The invisible
			// character only matters if Visibility is turned off.
			EMailEntry = new Gtk.Entry();
			EMailEntry.WidthRequest = 100;
			EMailEntry.CanFocus = true;
			EMailEntry.Name = "EMailEntry";
			EMailEntry.IsEditable = true;
			EMailEntry.InvisibleChar = '●';
			hboxEmail.Add(EMailEntry);
			Gtk.Box.BoxChild w43 = (Gtk.Box.BoxChild)hboxEmail[EMailEntry];
			w43.Position = 2;

			alignment12 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment12.Name = "alignment12";
			hboxEmail.Add(alignment12);
			Gtk.Box.BoxChild w44 = (Gtk.Box.BoxChild)hboxEmail[alignment12];
			w44.Position = 3;

			vbox7.Add(hboxEmail);
			Gtk.Box.BoxChild w45 = (Gtk.Box.BoxChild)vbox7[hboxEmail];
			w45.Position = 0;
			w45.Expand = false;
			w45.Fill = false;

			hboxPassword = new Gtk.HBox();
			hboxPassword.Name = "hboxPassword";

			alignment18 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment18.Name = "alignment18";
			hboxPassword.Add(alignment18);
			Gtk.Box.BoxChild w46 = (Gtk.Box.BoxChild)hboxPassword[alignment18];
			w46.Position = 0;

			lblPassword = new Gtk.Label();
			lblPassword.WidthRequest = 250;
			lblPassword.Name = "lblPassword";
			lblPassword.LabelProp = Catalog.GetString("Password");
			hboxPassword.Add(lblPassword);
			Gtk.Box.BoxChild w47 = (Gtk.Box.BoxChild)hboxPassword[lblPassword];
			w47.Position = 1;
			w47.Expand = false;
			w47.Fill = false;

			PasswordEntry = new Gtk.Entry();
			PasswordEntry.WidthRequest = 100;
			PasswordEntry.CanFocus = true;
			PasswordEntry.Name = "PasswordEntry";
			PasswordEntry.IsEditable = true;
			// Visibility false masks typed characters with the invisible character set on the next
			// line.
			PasswordEntry.Visibility = false;
			PasswordEntry.InvisibleChar = '●';
			hboxPassword.Add(PasswordEntry);
			Gtk.Box.BoxChild w48 = (Gtk.Box.BoxChild)hboxPassword[PasswordEntry];
			w48.Position = 2;

			alignment15 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment15.Name = "alignment15";
			hboxPassword.Add(alignment15);
			Gtk.Box.BoxChild w49 = (Gtk.Box.BoxChild)hboxPassword[alignment15];
			w49.Position = 3;

			vbox7.Add(hboxPassword);
			Gtk.Box.BoxChild w50 = (Gtk.Box.BoxChild)vbox7[hboxPassword];
			w50.Position = 1;
			w50.Expand = false;
			w50.Fill = false;

			// The data store row asks for zero height, so it takes room only when it is visible
			// and its combo gives it size.
			hboxDataStore = new Gtk.HBox();
			hboxDataStore.HeightRequest = 0;
			hboxDataStore.Name = "hboxDataStore";
			hboxDataStore.Spacing = 6;

			alignment52 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment52.Name = "alignment52";
			hboxDataStore.Add(alignment52);
			Gtk.Box.BoxChild w51 = (Gtk.Box.BoxChild)hboxDataStore[alignment52];
			w51.Position = 0;

			// A text combo supports AppendText and RemoveText by index, which
			// OnBtnExistingAccountClicked uses to rebuild the list.
			DataStoreSelection = Gtk.ComboBox.NewText();
			DataStoreSelection.Name = "DataStoreSelection";
			hboxDataStore.Add(DataStoreSelection);
			Gtk.Box.BoxChild w52 = (Gtk.Box.BoxChild)hboxDataStore[DataStoreSelection];
			w52.Position = 1;
			w52.Expand = false;
			w52.Fill = false;

			alignment63 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment63.Name = "alignment63";
			hboxDataStore.Add(alignment63);
			Gtk.Box.BoxChild w53 = (Gtk.Box.BoxChild)hboxDataStore[alignment63];
			w53.Position = 2;

			vbox7.Add(hboxDataStore);
			Gtk.Box.BoxChild w54 = (Gtk.Box.BoxChild)vbox7[hboxDataStore];
			w54.Position = 2;
			w54.Expand = false;
			w54.Fill = false;
			// Adds 50 pixels of padding on each side of the data store row inside vbox7.
			w54.Padding = 50;

			hboxForgotPassword = new Gtk.HBox();
			hboxForgotPassword.Name = "hboxForgotPassword";
			hboxForgotPassword.Spacing = 20;

			hbox14 = new Gtk.HBox();
			hbox14.Name = "hbox14";
			// The 100 pixel spacing applies between visible children only, which is why hiding
			// alignment20 changes the gap.
			hbox14.Spacing = 100;

			alignment21 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment21.Name = "alignment21";
			hbox14.Add(alignment21);
			Gtk.Box.BoxChild w55 = (Gtk.Box.BoxChild)hbox14[alignment21];
			w55.Position = 0;

			alignment20 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment20.Name = "alignment20";
			hbox14.Add(alignment20);
			Gtk.Box.BoxChild w56 = (Gtk.Box.BoxChild)hbox14[alignment20];
			w56.Position = 1;

			hboxForgotPassword.Add(hbox14);
			Gtk.Box.BoxChild w57 = (Gtk.Box.BoxChild)hboxForgotPassword[hbox14];
			w57.Position = 0;

			// Order of the action buttons from left to right: Back, Forgot Password, Log In, then
			// the data store Next.
			hbox15 = new Gtk.HBox();
			hbox15.Name = "hbox15";

			btnBack = new Gtk.Button();
			btnBack.CanFocus = true;
			btnBack.Name = "btnBack";
			btnBack.UseUnderline = true;
			btnBack.Relief = Gtk.ReliefStyle.None;
			btnBack.Xalign = 0F;
			btnBack.Yalign = 0F;
			Gtk.Alignment w58 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w59 = new Gtk.HBox();
			w59.Spacing = 2;
			Gtk.Image w60 = new Gtk.Image();
			w59.Add(w60);
			Gtk.Label w61 = new Gtk.Label();
			w59.Add(w61);
			w58.Add(w59);
			btnBack.Add(w58);
			hbox15.Add(btnBack);
			Gtk.Box.BoxChild w62 = (Gtk.Box.BoxChild)hbox15[btnBack];
			w62.Position = 0;
			w62.Expand = false;
			w62.Fill = false;

			btnForgotPassword = new Gtk.Button();
			btnForgotPassword.CanFocus = true;
			btnForgotPassword.Name = "btnForgotPassword";
			btnForgotPassword.UseUnderline = true;
			btnForgotPassword.Relief = Gtk.ReliefStyle.None;
			btnForgotPassword.Xalign = 0F;
			btnForgotPassword.Yalign = 0F;
			Gtk.Alignment w63 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w64 = new Gtk.HBox();
			w64.Spacing = 2;
			Gtk.Image w65 = new Gtk.Image();
			w64.Add(w65);
			Gtk.Label w66 = new Gtk.Label();
			w64.Add(w66);
			w63.Add(w64);
			btnForgotPassword.Add(w63);
			hbox15.Add(btnForgotPassword);
			Gtk.Box.BoxChild w67 = (Gtk.Box.BoxChild)hbox15[btnForgotPassword];
			w67.Position = 1;
			w67.Expand = false;
			w67.Fill = false;

			btnExistingAccount = new Gtk.Button();
			btnExistingAccount.CanFocus = true;
			btnExistingAccount.Name = "btnExistingAccount";
			btnExistingAccount.UseUnderline = true;
			btnExistingAccount.Relief = Gtk.ReliefStyle.None;
			btnExistingAccount.Xalign = 0F;
			btnExistingAccount.Yalign = 0F;
			Gtk.Alignment w68 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w69 = new Gtk.HBox();
			w69.Spacing = 2;
			Gtk.Image w70 = new Gtk.Image();
			w69.Add(w70);
			Gtk.Label w71 = new Gtk.Label();
			w69.Add(w71);
			w68.Add(w69);
			btnExistingAccount.Add(w68);
			hbox15.Add(btnExistingAccount);
			Gtk.Box.BoxChild w72 = (Gtk.Box.BoxChild)hbox15[btnExistingAccount];
			w72.Position = 2;
			w72.Expand = false;
			w72.Fill = false;

			btnExistingNext = new Gtk.Button();
			btnExistingNext.CanFocus = true;
			btnExistingNext.Name = "btnExistingNext";
			btnExistingNext.UseUnderline = true;
			btnExistingNext.Relief = Gtk.ReliefStyle.None;
			btnExistingNext.Xalign = 0F;
			btnExistingNext.Yalign = 0F;
			Gtk.Alignment w73 = new Gtk.Alignment(0F, 0F, 0F, 0F);
			Gtk.HBox w74 = new Gtk.HBox();
			w74.Spacing = 2;
			Gtk.Image w75 = new Gtk.Image();
			w74.Add(w75);
			Gtk.Label w76 = new Gtk.Label();
			w74.Add(w76);
			w73.Add(w74);
			btnExistingNext.Add(w73);
			hbox15.Add(btnExistingNext);
			Gtk.Box.BoxChild w77 = (Gtk.Box.BoxChild)hbox15[btnExistingNext];
			w77.Position = 3;
			w77.Expand = false;
			w77.Fill = false;

			hboxForgotPassword.Add(hbox15);
			Gtk.Box.BoxChild w78 = (Gtk.Box.BoxChild)hboxForgotPassword[hbox15];
			w78.Position = 1;
			w78.Expand = false;
			w78.Fill = false;

			alignment16 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment16.Name = "alignment16";
			hboxForgotPassword.Add(alignment16);
			Gtk.Box.BoxChild w79 = (Gtk.Box.BoxChild)hboxForgotPassword[alignment16];
			w79.Position = 2;

			vbox7.Add(hboxForgotPassword);
			Gtk.Box.BoxChild w80 = (Gtk.Box.BoxChild)vbox7[hboxForgotPassword];
			w80.Position = 3;
			w80.Expand = false;
			w80.Fill = false;

			vbox6.Add(vbox7);
			Gtk.Box.BoxChild w81 = (Gtk.Box.BoxChild)vbox6[vbox7];
			w81.Position = 1;
			w81.Expand = false;
			w81.Fill = false;

			// Message area below the form. Initialize empties its text.
			vbox8 = new Gtk.VBox();
			vbox8.Name = "vbox8";
			vbox8.Spacing = 6;

			lblMessage = new Gtk.Label();
			lblMessage.Name = "lblMessage";
			lblMessage.LabelProp = Catalog.GetString("Message");
			vbox8.Add(lblMessage);
			Gtk.Box.BoxChild w82 = (Gtk.Box.BoxChild)vbox8[lblMessage];
			w82.Position = 0;
			w82.Expand = false;
			w82.Fill = false;

			alignment22 = new Gtk.Alignment(0.5F, 0.5F, 1F, 1F);
			alignment22.Name = "alignment22";
			vbox8.Add(alignment22);
			Gtk.Box.BoxChild w83 = (Gtk.Box.BoxChild)vbox8[alignment22];
			w83.Position = 1;

			vbox6.Add(vbox8);
			Gtk.Box.BoxChild w84 = (Gtk.Box.BoxChild)vbox6[vbox8];
			w84.Position = 2;

			vbox1.Add(vbox6);
			Gtk.Box.BoxChild w85 = (Gtk.Box.BoxChild)vbox1[vbox6];
			w85.Position = 1;

			// ShowAll makes every child visible, and Hide hides only this widget until its owner
			// shows it. Initialize runs after this and hides rows such as hboxDataStore and vbox7,
			// so a later ShowAll on this widget would show them all again.
			Add(vbox1);
			if (Child != null)
			{
				Child.ShowAll();
			}
			Hide();

			// Events are wired only after every widget exists. The handlers toggle visibility
			// across rows, so they rely on every field being set.
			btnNewAccount.Clicked += new System.EventHandler(OnBtnNewAccountClicked);
			btnNewAccount.Entered += new System.EventHandler(OnBtnNewAccountEntered);
			btnNewAccount.Left += new System.EventHandler(OnBtnNewAccountLeft);
			btnNewAccount.Pressed += new System.EventHandler(OnBtnNewAccountPressed);
			btnNewAccount.Released += new System.EventHandler(OnBtnNewAccountReleased);
			btnShowExistingAccount.Clicked += new System.EventHandler(OnBtnShowExistingAccountClicked);
			btnShowExistingAccount.Entered += new System.EventHandler(OnBtnShowExistingAccountEntered);
			btnShowExistingAccount.Left += new System.EventHandler(OnBtnShowExistingAccountLeft);
			btnShowExistingAccount.Pressed += new System.EventHandler(OnBtnShowExistingAccountPressed);
			btnShowExistingAccount.Released += new System.EventHandler(OnBtnShowExistingAccountReleased);
			btnNewBack.Clicked += new System.EventHandler(OnBtnNewBackClicked);
			btnNewBack.Entered += new System.EventHandler(OnBtnNewBackEntered);
			btnNewBack.Left += new System.EventHandler(OnBtnNewBackLeft);
			btnNewBack.Released += new System.EventHandler(OnBtnNewBackReleased);
			btnNewBack.Pressed += new System.EventHandler(OnBtnNewBackPressed);
			btnNewNext.Entered += new System.EventHandler(OnBtnNewNextEntered);
			btnNewNext.Clicked += new System.EventHandler(OnBtnNewNextClicked);
			btnNewNext.Released += new System.EventHandler(OnBtnNewNextReleased);
			btnNewNext.Pressed += new System.EventHandler(OnBtnNewNextPressed);
			btnNewNext.Left += new System.EventHandler(OnBtnNewNextLeft);
			// Also fires when OnBtnExistingAccountClicked removes items and sets Active, which is
			// how btnExistingNext gets hidden after a refill.
			DataStoreSelection.Changed += new System.EventHandler(OnDataStoreSelectionChanged);
			btnBack.Clicked += new System.EventHandler(OnBtnBackClicked);
			btnBack.Entered += new System.EventHandler(OnBtnBackEntered);
			btnBack.Left += new System.EventHandler(OnBtnBackLeft);
			btnBack.Pressed += new System.EventHandler(OnBtnBackPressed);
			btnBack.Released += new System.EventHandler(OnBtnBackReleased);
			btnForgotPassword.Clicked += new System.EventHandler(OnBtnForgotPasswordClicked);
			btnForgotPassword.Entered += new System.EventHandler(OnBtnForgotPasswordEntered);
			btnForgotPassword.Left += new System.EventHandler(OnBtnForgotPasswordLeft);
			btnForgotPassword.Pressed += new System.EventHandler(OnBtnForgotPasswordPressed);
			btnForgotPassword.Released += new System.EventHandler(OnBtnForgotPasswordReleased);
			btnExistingAccount.Clicked += new System.EventHandler(OnBtnExistingAccountClicked);
			btnExistingAccount.Entered += new System.EventHandler(OnBtnExistingAccountEntered);
			btnExistingAccount.Left += new System.EventHandler(OnBtnExistingAccountLeft);
			btnExistingAccount.Pressed += new System.EventHandler(OnBtnExistingAccountPressed);
			btnExistingAccount.Released += new System.EventHandler(OnBtnExistingAccountReleased);
			btnExistingNext.Clicked += new System.EventHandler(OnBtnExistingNextClicked);
			btnExistingNext.Entered += new System.EventHandler(OnBtnExistingNextEntered);
			btnExistingNext.Left += new System.EventHandler(OnBtnExistingNextLeft);
			btnExistingNext.Released += new System.EventHandler(OnBtnExistingNextReleased);
			btnExistingNext.Pressed += new System.EventHandler(OnBtnExistingNextPressed);
		}
    }
}
