/*
 * Lets the user enter a code, upload device logs, and see the result in place. Clicking the button
 * checks that a code was entered. StartSendLogsBackgroundProcess then shows a busy cursor around
 * DoSendLogs, which tests connectivity, calls MainController.UploadLogs, hides the input rows,
 * shows the status row with a localized message, records an analytics entry and stores a
 * two-element result in MainController.SendLogsResponse. ProcesHideShow reverses the row switch,
 * and ResetStatusControls refills the texts, styles and remote-support link and clears the code.
 * The five static button images are shared by all instances, and progress is signalled through
 * static flags on Program.
 */
using System;
using Gtk;
using System.ComponentModel;
using DockLib;
using Mono.Unix;
using DockController;
using System.Windows.Forms;
using DockLib.EventProcessingService;
using PriteVik.Properties;

namespace PriteVik
{
	[ToolboxItem (true)]
	public partial class SendLogWidget : Gtk.Bin
	{
        #region Members

        /// <summary>
        /// Static, so every instance shares these images. img1, img3 and img5 load the same file
        /// but are separate Image objects, because a GTK widget can have only one parent.
        /// </summary>
        private static Gtk.Image img1 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
        private static Gtk.Image img2 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_down.png", Program.LaunchAppType)));
        private static Gtk.Image img3 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));
        private static Gtk.Image img4 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_rollover.png", Program.LaunchAppType)));
        private static Gtk.Image img5 = new Gtk.Image(Gdk.Pixbuf.LoadFromResource(DocUtils.GetImageResourcePath("btn_Transfer_active.png", Program.LaunchAppType)));

        #endregion

        #region Constructor

        public SendLogWidget()
		{
            int wd, hd;

            // On a primary screen at most 600 pixels tall, for example 1024x600, all five images
            // are scaled to 49x49 with bilinear interpolation. The result replaces the shared
            // pixbuf, so the scaling applies to every instance.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 600)
            {
                wd = 49;
                hd = 49;
                img1.Pixbuf = img1.Pixbuf.ScaleSimple(wd, hd, Gdk.InterpType.Bilinear);
                img2.Pixbuf = img2.Pixbuf.ScaleSimple(wd, hd, Gdk.InterpType.Bilinear);
                img3.Pixbuf = img3.Pixbuf.ScaleSimple(wd, hd, Gdk.InterpType.Bilinear);
                img4.Pixbuf = img4.Pixbuf.ScaleSimple(wd, hd, Gdk.InterpType.Bilinear);
                img5.Pixbuf = img5.Pixbuf.ScaleSimple(wd, hd, Gdk.InterpType.Bilinear);
            }

            // Build must run before ResetStatusControls, which reads the button, labels, link and
            // entry that Build creates.
            this.Build ();

            ResetStatusControls();
        }

        #endregion

        #region Event Handlers

        protected void OnBtnSendLogsClicked (object sender, EventArgs e)
		{
            // A null or empty code shows the code-required dialog and skips the upload. Any
            // non-empty text, including only spaces, goes on to the upload.
            if (String.IsNullOrEmpty(SendLogsCodeEntry.Text))
            {
                new DockDialog(Program.MainWindow).ShowMessageFromKey("LblSendLogsCodeRequired", DocUtils.MessageBoxButtons.OK);
            }
            else
            {
                StartSendLogsBackgroundProcess();
            }
        }

        protected void OnBtnSendDeviceLogsEntered(object sender, EventArgs e)
        {
            // Forcing the Normal state stops GTK's hover colouring, so only the rollover image
            // marks the hover.
            this.btnSendDeviceLogs.State = Gtk.StateType.Normal;
            GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1); //mouse pointer image change to hand
            this.btnSendDeviceLogs.Image = img4;
        }

        protected void OnBtnSendDeviceLogsLeft(object sender, EventArgs e)
        {
            this.btnSendDeviceLogs.State = Gtk.StateType.Normal;
            GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr); //mouse pointer image change to arrow
            // img1 restores the resting image when the pointer leaves.
            this.btnSendDeviceLogs.Image = img1;
        }

        protected void OnBtnSendDeviceLogsPressed(object sender, EventArgs e)
        {
            this.btnSendDeviceLogs.State = Gtk.StateType.Normal;
            // img2 shows while the mouse button is held down.
            this.btnSendDeviceLogs.Image = img2;
        }

        protected void OnBtnSendDeviceLogsReleased(object sender, EventArgs e)
        {            
            this.btnSendDeviceLogs.State = Gtk.StateType.Normal;
            // img3 shows after release; it loads the same file as img1 and img5.
            this.btnSendDeviceLogs.Image = img3;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Runs DoSendLogs on the calling thread, so the circle cursor and busy flag hold for the
        /// whole upload. GdkWindow is null until the widget is realized, which is why it is checked
        /// before each cursor change.
        /// </summary>
        public void StartSendLogsBackgroundProcess()
        {
            try
            {
                if (GdkWindow != null)
                    GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Circle);

                Program.IsAppBusy = true;

                DoSendLogs();

                Program.IsAppBusy = false;
            }
            catch (Exception ex)
            {
                // Exceptions that escape DoSendLogs are only written at debug level. The finally
                // block still restores the arrow cursor and clears the busy flag.
                Program.Log.Debug(ex.Message);
            }
            finally
            {                
                if (GdkWindow != null)
                    GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.LeftPtr);

                Program.IsAppBusy = false;
            }
        }

        private void DoSendLogs()
        {
            Program.Log.Info("Inside bg_SendLogs and getting the logs and calling web services...");
            // Result pair: element 0 is "true" or "false", and element 1 is the message key that
            // is also used for the label text.
            string[] sReturn = new string[2] { String.Empty, String.Empty };

            try
            {
                // Connectivity is stored on Program.Online before branching, so the static flag
                // reflects this check.
                Program.Online = DownLoader.HaveInternetConnection();
                Program.IsAppBusy = true;

                if (Program.Online == false)
                {
                    sReturn[0] = "false";
                    sReturn[1] = "LostInternetConnection";
                    // Offline: hides the entry and button blocks and shows only alignment5 with
                    // the connection-lost message.
                    vbox5.ChildVisible = false;
                    vbox5.Visible = false;
                    vbox4.ChildVisible = false;
                    vbox4.Visible = false;

                    hbox4.ChildVisible = false;
                    hbox4.Visible = false;

                    hbox1.ChildVisible = false;
                    hbox1.Visible = false;

                    hbox2.ChildVisible = false;
                    hbox2.Visible = false;

                    alignment5.ChildVisible = true;
                    alignment5.Visible = true;

                    DocUtils.SetStyle11(LblStatusMessage);
                    LblStatusMessage.Text = Languages.GetString("LostInternetConnection");

                    DocUtils.UpdateSQLLiteAnalytics(
                                    (int)DocUtils.Analytics.SendLogs,
                                    (int)DocUtils.AnalyticsSendLogs.LostInternetConnection);
                }
                else
                {
                    string sFilemessage = "";

                    // With code ABC and no stored email, the upload message is "Dock logs for
                    // ABC". With an email, the email is inserted after "from" and before "for
                    // ABC".
                    if (String.IsNullOrEmpty(Program.UserEmail))
                        sFilemessage = "Dock logs for " + SendLogsCodeEntry.Text;
                    else
                        sFilemessage = "Dock logs from " + Program.UserEmail + " for " + SendLogsCodeEntry.Text;

                    // Reset to true before the upload; the failure branch reads it again
                    // afterwards.
                    Program.IsRepresentativeCodeValid = true;

                    // Uploads logs from the default device for the number of days in the LogDays
                    // setting, passing the message and the entered code. A true result selects the
                    // success branch.
                    if (MainController.UploadLogs(
                        Program.RMDevices.GetDefaultDevice(), Properties.Settings.Default.LogDays, sFilemessage, SendLogsCodeEntry.Text))
                    {
                        vbox5.ChildVisible = false;
                        vbox5.Visible = false;
                        vbox4.ChildVisible = false;
                        vbox4.Visible = false;

                        hbox4.ChildVisible = false;
                        hbox4.Visible = false;

                        hbox1.ChildVisible = false;
                        hbox1.Visible = false;

                        hbox2.ChildVisible = false;
                        hbox2.Visible = false;

                        alignment5.ChildVisible = true;
                        alignment5.Visible = true;

                        sReturn[0] = "true";
                        sReturn[1] = "LogsSentSucessfully";
                        DocUtils.SetStyle11(LblStatusMessage);
                        LblStatusMessage.Text = Languages.GetString("LogsSentSucessfully");

                        DocUtils.UpdateSQLLiteAnalytics(
                        (int)DocUtils.Analytics.SendLogs,
                        (int)DocUtils.AnalyticsSendLogs.LogsSentSucessfully);
                    }
                    else
                    {
                        if (!Program.IsRepresentativeCodeValid)
                        {
                            // Returns at once when the code is marked invalid. The finally block
                            // still clears both flags, but the rows, label, analytics and
                            // SendLogsResponse stay unchanged.
                            return;
                        }

                        vbox5.ChildVisible = false;
                        vbox5.Visible = false;
                        vbox4.ChildVisible = false;
                        vbox4.Visible = false;

                        hbox4.ChildVisible = false;
                        hbox4.Visible = false;

                        hbox1.ChildVisible = false;
                        hbox1.Visible = false;

                        hbox2.ChildVisible = false;
                        hbox2.Visible = false;

                        alignment5.ChildVisible = true;
                        alignment5.Visible = true;

                        sReturn[0] = "false";
                        sReturn[1] = "LogsSendFailed";
                        DocUtils.SetStyle11(LblStatusMessage);
                        LblStatusMessage.Text = Languages.GetString("LogsSendFailed");

                        DocUtils.UpdateSQLLiteAnalytics(
                        (int)DocUtils.Analytics.SendLogs,
                        (int)DocUtils.AnalyticsSendLogs.LogsSendFailed);
                    }
                }                
            }
            catch (Exception ex)
            {
                // Logs any exception thrown above, with a fixed text used if the message is null.
                DALDENORLogger.Log(DocUtils.LogPosition.Start,
                       (ex.Message != null ? ex.Message : "SendLogs call failed."),
                       DALDENORLogType.Regular);

                // This path sets the failure text and analytics without changing which rows are
                // visible.
                sReturn[0] = "false";                sReturn[1] = "LogsSendFailed";
                DocUtils.SetStyle11(LblStatusMessage);
                LblStatusMessage.Text = Languages.GetString("LogsSendFailed");

                DocUtils.UpdateSQLLiteAnalytics(
                                (int)DocUtils.Analytics.SendLogs,
                                (int)DocUtils.AnalyticsSendLogs.LogsSendFailed);
            }
            finally
            {
                // Runs on every exit, including the early return, so both flags are cleared
                // whatever the outcome.
                Program.BackGroundSendLogsStarted = false;
                Program.IsAppBusy = false;
            }

            // Reached only when the try block completes or its exception is caught, not after the
            // early return.
            MainController.SendLogsResponse = sReturn;
        }

        /// <summary>
        /// Restores the input layout, the reverse of the switch DoSendLogs makes: the entry,
        /// prompt, link and button rows become visible and the status row is hidden.
        /// </summary>
        public void ProcesHideShow()
        {
            vbox5.ChildVisible = true;
            vbox5.Visible = true;
            vbox4.ChildVisible = true;
            vbox4.Visible = true;
            hbox4.ChildVisible = true;
            hbox4.Visible = true;
            hbox1.ChildVisible = true;
            hbox1.Visible = true;
            hbox2.ChildVisible = true;
            hbox2.Visible = true;

            alignment5.ChildVisible = false;
            alignment5.Visible = false;
        }

        /// <summary>
        /// Called from the constructor after Build. It reapplies styles and localized texts and
        /// clears the code entry, but does not change which rows are visible.
        /// </summary>
        public void ResetStatusControls()
        {
            this.btnSendDeviceLogs.Image = img5;            
            this.btnSendDeviceLogs.FocusOnClick = false;
            DocUtils.SetStyle17(TxtSendLogsOptionMessage);
            TxtSendLogsOptionMessage.Text = Languages.GetString("LblSendLogsCode").ToString();
            DocUtils.SetStyle17(LblSubmitLogs);
            DocUtils.SetStyle17(lblRemoteSupport);
            LblSubmitLogs.Text = Languages.GetString("LblSubmitLogs");
            // The link shows only when UIAccessControl exists and allows it. Sensitivity is
            // decided separately, and the column is hidden together with the link.
            this.hyperlinkRemoteSupport.Visible = (Program.UIAccessControl != null && Program.UIAccessControl.IsLogMeInVisible);
            this.hyperlinkRemoteSupport.Sensitive = (Program.UIAccessControl != null && Program.UIAccessControl.IsLogMeInEnable);
            if (this.hyperlinkRemoteSupport.Visible) this.vboxRemoteSupport.Visible = true; else this.vboxRemoteSupport.Visible = false;
            hyperlinkRemoteSupport.HLText = Languages.GetString("LblRemoteSupport");
            // The URL is left unset when UIAccessControl is null.
            if (Program.UIAccessControl != null) hyperlinkRemoteSupport.URL = Program.UIAccessControl.LogMeInURL;
            hyperlinkRemoteSupport.SetOnLeaveStyle(true);
            lblRemoteSupport.Text = Languages.GetString("LblRemoteSupportMsg");
            SendLogsCodeEntry.Text = "";
        }  
        #endregion

        
    }
}
