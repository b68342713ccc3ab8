/*
 * Shows a web page in a fixed-size dialog and lets that page's script call back into the form,
 * which is set as the browser's scripting object. Page script reports an outcome through
 * TransferToDock, which records a close code, logs analytics, shows a message and sets
 * DialogResult to Cancel. KeepDockAlive only records code 2. Each chosen code is copied to
 * DockLib.Program.RMTruckStopCloseReason for the caller to read. If the form closes while the code
 * is still 0, the whole process exits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DockLib;
using DockLib.EventProcessingService;
namespace PriteVik
{
    public class FormRMTruckStop : Form
    {
        /// <summary>
        /// Stays 0 until page script calls in, which sets it to 1, 2, 3 or 5; a value of 0 at
        /// closing ends the process.
        /// </summary>
        private int CloseReason = 0;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.Separator = new System.Windows.Forms.Label();
            this.titlelabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 100);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(960, 530);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // Separator
            // 
            this.Separator.AutoSize = true;
            this.Separator.Location = new System.Drawing.Point(12, 85);
            this.Separator.Name = "Separator";
            this.Separator.Size = new System.Drawing.Size(35, 13);
            this.Separator.TabIndex = 4;
            this.Separator.Text = "label1";
            // 
            // titlelabel
            // 
            this.titlelabel.AutoSize = true;
            this.titlelabel.Location = new System.Drawing.Point(424, 39);
            this.titlelabel.Name = "titlelabel";
            this.titlelabel.Size = new System.Drawing.Size(27, 13);
            this.titlelabel.TabIndex = 5;
            this.titlelabel.Text = "Title";
            // 
            // FormRMTruckStop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 642);
            this.Controls.Add(this.titlelabel);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRMTruckStop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRMTruckStop_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;
        private Label Separator;
        private Label titlelabel;
        /// <summary>
        /// Resizing and title styling sit inside a try that swallows every exception, so a failure
        /// there still lets the page load.
        /// </summary>
        public FormRMTruckStop(string SerialNumber, string URL, string Title)
        {
            InitializeComponent();
            try
            {
                // For example, on a 1024x600 screen the height is forced to 600, the browser moves
                // up from y=100 to y=41 and the separator to y=40 just above it.
                if (Screen.PrimaryScreen.Bounds.Height <= 600)
                {
                    this.Height = 600;
                    this.webBrowser1.Location = new Point(12, 41);
                    this.Separator.Location = new Point(12, 40);
                }
                if (Screen.PrimaryScreen.Bounds.Width <= 800)
                {
                    this.Width = 800;
                    this.webBrowser1.Width = 786;
                }

                System.Drawing.FontFamily ffamily = new System.Drawing.FontFamily("Trebuchet MS");
                System.Drawing.Font font = new System.Drawing.Font(ffamily, 18, FontStyle.Bold);
                this.titlelabel.Text = Title;
                this.titlelabel.Font = font;
                this.titlelabel.ForeColor = System.Drawing.Color.FromArgb(208, 210, 211);
                this.Separator.AutoSize = false;
                this.Separator.Height = 2;
                // Runs after any narrowing above, so the separator matches a browser width of 960
                // or 786.
                this.Separator.Width = this.webBrowser1.Width;
                this.Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            }
            catch (Exception)
            {
            }

            // Lets the page's script reach this form's public methods, such as TransferToDock and
            // KeepDockAlive; it is set before the URL is assigned and the page loads.
            this.webBrowser1.ObjectForScripting = this;
            this.webBrowser1.ScriptErrorsSuppressed = true;
            // This sits outside the try, so a relative or malformed URL makes new Uri throw from
            // the constructor.
            this.webBrowser1.Url = new Uri(URL);
        }

        /// <summary>
        /// Expects "status" or "status|other". For example, "1|ABC123" gives StatusCode "1" and
        /// OtherCode "ABC123"; three or more pieces keep only the first, with OtherCode left empty.
        /// </summary>
        public void TransferToDock(string StatusCodeandOtherCode)
        {
            string[] Codes = StatusCodeandOtherCode.Split(new Char[] { '|' });
            string StatusCode;
            string OtherCode = "";
            if (Codes.Length == 2)
            {
                StatusCode = Codes[0];
                OtherCode = Codes[1];
            }
            else StatusCode = Codes[0];

			DockDialog dlg;
			// Success or failure is routed by comparing the title text to localized strings, so a
			// Title matching neither shows no message. Status 5 sets its code with no dialog or
			// analytics, and any other status counts as failure, code 3.
			if (StatusCode.Equals("1"))
            {
                this.CloseReason = 1;
				dlg = new DockDialog(null);
                if (titlelabel.Text.Equals(Languages.GetString("LblRenewServicePlan")))
                {
                    bool Result = ProcessRenewCode(OtherCode);
                    if (Result == true)
                    {
						DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSRenew, 0);     
						dlg.ShowMessageFromKey("LblRenewSuccessful");
                    }
                    else
                    {
						DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSRenew, (int)DocUtils.DockFunctionErrors.RMTSRenewFailure);					
						dlg.ShowMessageFromKey("LblRenewFailed");
                    }
				}
                else if (titlelabel.Text.Equals(Languages.GetString("LblAddFeatures")))
                {
					DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSAddFeatures, 0);	
					dlg.ShowMessageFromKey("LblAddFeaturesSuccessful");
                }
            }
            else if (StatusCode.Equals("5"))
            {
                this.CloseReason = 5;
            }
            else
            {
                this.CloseReason = 3;
				dlg = new DockDialog(null);
                if (titlelabel.Text.Equals(Languages.GetString("LblRenewServicePlan")))
                {
					DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSRenew, (int)DocUtils.DockFunctionErrors.RMTSRenewFailure);
                    dlg.ShowMessageFromKey("LblRenewFailed");                  
                }
                else if (titlelabel.Text.Equals(Languages.GetString("LblAddFeatures")))
                {
					DocUtils.UpdateSQLLiteAnalytics((int)DocUtils.DockFunctions.RMTSAddFeatures, (int)DocUtils.DockFunctionErrors.RMTSAddFeaturesFailure);		
					dlg.ShowMessageFromKey("LblAddFeaturesFailed");
                }
            }

            // The code is published before DialogResult is set, and because it is nonzero,
            // FormClosing will not exit the process.
            DockLib.Program.RMTruckStopCloseReason = this.CloseReason;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sends the current device's serial number when IsHD100Device is set, otherwise the paired
        /// serial. Returns true only when the response status is StatusSuccess; any exception, such
        /// as a failed service call, yields false.
        /// </summary>
        public bool ProcessRenewCode(string Code)
        {
			bool result = false;
            try
            {
                DockLib.EventProcessingService.ActivateRequest request = new DockLib.EventProcessingService.ActivateRequest();
                DockLib.EventProcessingService.RequestHeader header = new DockLib.EventProcessingService.RequestHeader();
                header.SecurityTokenKey = DockLib.Program.SecurityTokenKey;
				if (DockLib.Program.IsHD100Device)
					header.SerialNumber = DockLib.Program.CurrentDevice.SerialNumber;
				else
					header.SerialNumber = DockLib.Program.PairedSerialNumber;
                request.Header = header;

                DockLib.EventProcessingService.ActivateModel model = new DockLib.EventProcessingService.ActivateModel();
                model.ActivationCode = Code;
                model.AccessoryTypeId = (int)DockLib.EventProcessingService.AccessoryType.WPT581;
                request.ActivateModel = model;

                DockLib.EventProcessingService.CalvoRaServiceOperationContractsClient proxy = DockLib.DocUtils.GetServiceProxy();
                DockLib.EventProcessingService.ActivateResponse response = proxy.RenewHD100Expiration(request);

                if (response.ResponseHeader.Status == DockLib.EventProcessingService.StatusEnumStatus.StatusSuccess)
                {
					result = true;
                }
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Records code 2 without closing the form, so a later close does not end the process.
        /// </summary>
        public void KeepDockAlive()
        {
            this.CloseReason = 2;
            DockLib.Program.RMTruckStopCloseReason = this.CloseReason;
        }

        /// <summary>
        /// Closing while the code is 0, for example from the title bar before script reports, calls
        /// Environment.Exit(0).
        /// </summary>
        private void FormRMTruckStop_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseReason == 0)
                Environment.Exit(0);
        }
    }
}
