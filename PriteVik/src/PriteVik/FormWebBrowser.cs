/*
 * Hosts an embedded browser that loads an activation page and lets that page's script report the
 * outcome back through the form's public methods. The constructor fits the layout to small
 * screens, picks which status image shows, and builds the page URL from whichever identifiers are
 * non-null. TransferToDock and KeepDockAlive store a close reason in CloseReason and copy it to
 * DockLib.Program.WebBrowserCloseReason. FormWebBrowser_FormClosing reads that field to decide
 * whether the whole process ends. On success with a truck number, UpdateDriverINI rewrites
 * Driver.ini on the current device.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Gtk;
using DockLib;

namespace PriteVik
{
    public partial class FormWebBrowser : Form
    {
        #region Members

        /// <summary>
        /// Stays 0 until script calls in: 1 after a "1" status, 2 after KeepDockAlive, 3 after any
        /// other status; 0 at closing ends the process.
        /// </summary>
        private int CloseReason = 0;
        /// <summary>
        /// Set from whether UserId is null; TransferToDock uses it to pick which analytics category
        /// a failure is recorded under.
        /// </summary>
        private bool ExistingUser = false;

        #endregion

        #region Constructor

        public FormWebBrowser(string SerialNumber, string UserId, string CompanyCode, string DataStore)
        {
            if (UserId == null)
                ExistingUser = false;
            else
                ExistingUser = true;
            InitializeComponent();
            try
            {
                // On a primary screen 600 px high or less, the form is forced to 600 high,
                // controls move up and each header image box is halved; ToSize truncates, so the
                // 401x53 logo becomes 200x26 and the 383x69 status box 191x34.
                if (!(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height > 600))
                {
                    this.Height = 600;
                    webBrowser1.Location = new Point(12, 41);
                    Separator.Location = new Point(12, 40);
                    HD100Image.Location = new Point(15, 10);
                    HD100StatusImage.Location = new Point(589, 4);

                    // Zoom scales the image to fit the halved box while keeping its aspect ratio.
                    HD100Image.SizeMode = PictureBoxSizeMode.Zoom;
                    SizeF HD100ImageSize = (SizeF)HD100Image.Size;
                    HD100ImageSize.Height = HD100ImageSize.Height * 0.5f;
                    HD100ImageSize.Width = HD100ImageSize.Width * 0.5f;
                    HD100Image.Size = HD100ImageSize.ToSize();

                    HD100StatusImage.SizeMode = PictureBoxSizeMode.Zoom;
                    SizeF HD100StatusImageSize = (SizeF)HD100StatusImage.Size;
                    HD100StatusImageSize.Height = HD100StatusImageSize.Height * 0.5f;
                    HD100StatusImageSize.Width = HD100StatusImageSize.Width * 0.5f;
                    HD100StatusImage.Size = HD100StatusImageSize.ToSize();

                    HD100StatusImageAndroid.SizeMode = PictureBoxSizeMode.Zoom;
                    SizeF HD100StatusImageSizeAndroid = (SizeF)HD100StatusImageAndroid.Size;
                    HD100StatusImageSizeAndroid.Height = HD100StatusImageSizeAndroid.Height * 0.5f;
                    HD100StatusImageSizeAndroid.Width = HD100StatusImageSizeAndroid.Width * 0.5f;
                    HD100StatusImageAndroid.Size = HD100StatusImageSizeAndroid.ToSize();
                }
                if (!(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 800))
                {
                    this.Width = 800;
                    // Leaves 14 px of the 800 px form for the browser's left offset and margin,
                    // giving a width of 786.
                    webBrowser1.Width = 800 - 14;
                }
                // Turns the label into a 2 px sunken rule; its width is taken after the narrowing
                // above so it matches the browser.
                Separator.AutoSize = false;
                Separator.Height = 2;
                Separator.Width = webBrowser1.Width;
                Separator.BorderStyle = BorderStyle.Fixed3D;

                if (DockLib.Program.Pairing720Device)
                {
                    HD100StatusImage.Visible = true;
                    HD100StatusImageAndroid.Visible = false;
                }
                else
                {
                    HD100StatusImage.Visible = false;
                    HD100StatusImageAndroid.Visible = true;
                }
            }
            catch (Exception)
            {
            }

            // Exposes this form's public methods to the page's script, which is how TransferToDock
            // and KeepDockAlive get called.
            webBrowser1.ObjectForScripting = this;
            webBrowser1.ScriptErrorsSuppressed = true;
            // Both null gives the bare URL and a serial alone adds SerialNumber; any non-null
            // UserId adds all three identifiers, plus DataStore only when it is non-empty.
            if (SerialNumber == null && UserId == null)
                webBrowser1.Url = new Uri(DockLib.Program.HD100CreditCardURL);
            else if (SerialNumber != null && UserId == null)
                webBrowser1.Url = new Uri(DockLib.Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber);
            else
            {
                if (String.IsNullOrEmpty(DataStore))
                    webBrowser1.Url = new Uri(DockLib.Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber + "&UserId=" + UserId + "&CompanyCode=" + CompanyCode);
                else
                    webBrowser1.Url = new Uri(DockLib.Program.HD100CreditCardURL + "?SerialNumber=" + SerialNumber + "&UserId=" + UserId + "&CompanyCode=" + CompanyCode + "&DataStore=" + DataStore);
            }
        }

        #endregion

        #region Methods

        public void TransferToDock(string StatusCodeandTruckNumber)
        {
            string StatusCode;
            string TruckNumber = "";
            string StatusDesc = "";

            // The argument is split on '|' into status, truck number and description. For example,
            // "1|T42" gives status "1", truck "T42" and an empty description. Parts beyond three
            // are ignored only when there are more than three, in which case only the status is
            // read.
            string[] ParaArray = StatusCodeandTruckNumber.Split('|');

            if (ParaArray.Length == 3)
            {
                StatusCode = ParaArray[0];
                TruckNumber = ParaArray[1];
                StatusDesc = ParaArray[2];
            }
            else if (ParaArray.Length == 2)
            {
                StatusCode = ParaArray[0];
                TruckNumber = ParaArray[1];
            }
            else
                StatusCode = ParaArray[0];
            // Success records reason 1 and edits Driver.ini only when a truck number was supplied.
            if (StatusCode.Equals("1"))
            {
                CloseReason = 1;
                if (!String.IsNullOrEmpty(TruckNumber))
                {
                    UpdateDriverINI(TruckNumber);
                }
            }
            else
            {
                // Every non-"1" status ends with reason 3. "-1" reports a registration failure,
                // "5" shows nothing, and any other status reports an activation failure, appending
                // the description when present.
                DockDialog dlg = new DockDialog((Gtk.Window)(null));
                if (StatusCode.Equals("-1"))
                {
                    if (String.IsNullOrEmpty(StatusDesc))
                        dlg.ShowMessageFromKey("LblDockRegistrationFailed");
                    else
                        dlg.ShowMessage(Languages.GetString("PriteVikTitle"),
                            Languages.GetString("LblDockRegistrationFailed") + " " +
                            Languages.GetString("LblErrorCode") + " " + StatusDesc, DocUtils.MessageBoxButtons.OK);
                    // The same failure is recorded under the existing-account or create-account
                    // function depending on ExistingUser.
                    if (ExistingUser)
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100AccessExistingAccount, (int)DocUtils.DockFunctionErrors.HD100RegistrationFailure);
                    else
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100CreateAccount, (int)DocUtils.DockFunctionErrors.HD100RegistrationFailure);
                }
                else if (!StatusCode.Equals("5"))
                {
                    if (String.IsNullOrEmpty(StatusDesc))
                        dlg.ShowMessageFromKey("LblActivateFailed");
                    else
                        dlg.ShowMessage(Languages.GetString("PriteVikTitle"),
                            Languages.GetString("LblActivateFailed") + " " +
                            Languages.GetString("LblErrorCode") + " " + StatusDesc, DocUtils.MessageBoxButtons.OK);
                    if (ExistingUser)
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100AccessExistingAccount, (int)DocUtils.DockFunctionErrors.HD100ActivationFailure);
                    else
                        DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.HD100CreateAccount, (int)DocUtils.DockFunctionErrors.HD100ActivationFailure);
                }

                CloseReason = 3;
            }
            // The reason is published before DialogResult is set, and setting it closes a modal
            // form; since CloseReason is now nonzero, FormClosing will not exit the process.
            DockLib.Program.WebBrowserCloseReason = CloseReason;
            this.DialogResult = DialogResult.Cancel;
        }

        public void KeepDockAlive()
        {
            // Records that the page wants the dock kept running without closing the form, so a
            // later user close no longer ends the process.
            CloseReason = 2;
            DockLib.Program.WebBrowserCloseReason = CloseReason;
        }
        
        #endregion

        #region Events

        private void FormWebBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close with no status ever reported ends the whole application with exit code 0.
            if (CloseReason == 0)
                System.Environment.Exit(0);
        }

        private void UpdateDriverINI(string TruckNumber)
        {
            string DriverINI = "";
            // On Windows the path is drive letter, colon and \DT\Bin\Driver.ini; otherwise
            // DriveLetter is used directly as the prefix of "DT".
            if (DockLib.Program.IsWindows)
                DriverINI = DockLib.Program.CurrentDevice.DriveLetter + @":" + System.IO.Path.DirectorySeparatorChar + @"DT" + System.IO.Path.DirectorySeparatorChar + @"Bin" + System.IO.Path.DirectorySeparatorChar + @"Driver.ini";
            else
                DriverINI = DockLib.Program.CurrentDevice.DriveLetter + @"DT" + System.IO.Path.DirectorySeparatorChar + @"Bin" + System.IO.Path.DirectorySeparatorChar + @"Driver.ini";
            if (System.IO.File.Exists(DriverINI))
            {
                string OldDriverINI = "";
                OldDriverINI = DriverINI + ".old";
                // A leftover .old file is deleted first because File.Move fails when the
                // destination already exists.
                if (System.IO.File.Exists(OldDriverINI))
                    System.IO.File.Delete(OldDriverINI);
                System.IO.File.Move(DriverINI, OldDriverINI);
                System.IO.TextReader objStreamReader = System.IO.File.OpenText(OldDriverINI);
                System.IO.TextWriter objStreamWriter = System.IO.File.CreateText(DriverINI);
                string strDriverText = null;
                // Lines are copied from the renamed original. A line starting with virtualaddress=
                // in any case gets the truck number, one starting with customerid= is blanked, and
                // the rest are kept. Every line is written with CRLF. The length checks keep
                // Substring from throwing on short lines.
                while ((strDriverText = objStreamReader.ReadLine()) != null)
                {
                    if (strDriverText.Length >= 15 && strDriverText.Substring(0, 15).ToLower().Equals("virtualaddress="))
                    {
                        objStreamWriter.Write("virtualAddress=" + TruckNumber + "\r\n");
                    }
                    else if (strDriverText.Length >= 11 && strDriverText.Substring(0, 11).ToLower().Equals("customerid="))
                    {
                        objStreamWriter.Write("customerID=" + "\r\n");
                    }
                    else
                    {
                        objStreamWriter.Write((string)strDriverText);
                        objStreamWriter.Write("\r\n");
                    }
                }
                // Both files are closed before the .old copy is deleted, since an open reader
                // would block the delete.
                objStreamWriter.Close();
                objStreamReader.Close();
                System.IO.File.Delete(OldDriverINI);
            }
        }
        #endregion

    }
}
