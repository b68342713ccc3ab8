/*
 * Holds the GTK widgets used to show docking status and defines the event data for updating them.
 * Callers fill DALDENORStatus with labels and a progress bar. DALDENORStatusEventArgs then carries
 * either new texts, a flag for the connection-message label, or a progress value.
 */
using System;
using Gtk;

namespace DockLib
{
    /// <summary>
    /// A plain holder for the widgets. The properties get and set fields directly, and every one is
    /// null until a caller assigns it.
    /// </summary>
    public class DALDENORStatus
    {
        private Label lblStatus;
        private Label lblMessage;
        private Label lblProgress;
        private Label labelMessageConnection;
        private ProgressBar progressBar;
        public DALDENORStatus()
        {

        }
        public Label LblStatus
        {
            get { return lblStatus; }
            set { lblStatus = value; }
        }

        public Label LblMessage
        {
            get { return lblMessage; }
            set { lblMessage = value; }
        }

        public Label LblProgress
        {
            get { return lblProgress; }
            set { lblProgress = value; }
        }

        public Label LabelMessageConnection
        {
            get { return labelMessageConnection; }
            set { labelMessageConnection = value; }
        }

        public ProgressBar DALDENORProgressBar
        {
            get { return progressBar; }
            set { progressBar = value; }
        }
    }

    /// <summary>
    /// Each constructor fills only its own fields. For example, an instance built from a progress
    /// value has null texts and ShowMessageConnection set to false.
    /// </summary>
    public class DALDENORStatusEventArgs : EventArgs
    {
        public string TitleText { get; set; }
        public string MessageText { get; set; }
        public string ProgressText { get; set; }
        public string MessageConnectionText { get; set; }
        public string StatusText { get; set; }
        public bool ShowMessageConnection { get; set; }
        public double ProgressValue { get; set; }

        /// <summary>
        /// The parameter names echo the labels each text is meant for, and the title text has no
        /// matching label in DALDENORStatus.
        /// </summary>
        public DALDENORStatusEventArgs(string titleText,
            string lblMessage,
            string lblProgress,
            string lblMsgConnection,
            string lblStatus)
        {
            TitleText = titleText;
            MessageText = lblMessage;
            ProgressText = lblProgress;
            MessageConnectionText = lblMsgConnection;
            StatusText = lblStatus;
        }

        public DALDENORStatusEventArgs(bool toggleMessageConnection)
        {
            ShowMessageConnection = toggleMessageConnection;

        }
        public DALDENORStatusEventArgs(double progressValue)
        {
            ProgressValue = progressValue;
        }
    }
}
