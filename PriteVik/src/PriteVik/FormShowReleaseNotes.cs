using System;
using System.Windows.Forms;
using DockLib;

namespace PriteVik
{
    /// <summary>
    /// Modal Windows Forms page that shows the release notes text it is given.
    /// </summary>
    public class FormShowReleaseNotes : Form
    {
        private TextBox txtReleaseNotes;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.txtReleaseNotes = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtReleaseNotes
            // 
            this.txtReleaseNotes.Location = new System.Drawing.Point(12, 12);
            this.txtReleaseNotes.Multiline = true;
            this.txtReleaseNotes.Name = "txtReleaseNotes";
            this.txtReleaseNotes.ReadOnly = true;
            this.txtReleaseNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReleaseNotes.Size = new System.Drawing.Size(600, 400);
            this.txtReleaseNotes.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(537, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            // 
            // FormShowReleaseNotes
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(624, 455);
            this.Controls.Add(this.txtReleaseNotes);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowReleaseNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormShowReleaseNotes(string releaseNotes)
        {
            InitializeComponent();
            this.Text = Languages.GetString("ViewReleaseNotes");
            this.btnOK.Text = Languages.GetString("LblBack");
            this.txtReleaseNotes.Text = releaseNotes ?? string.Empty;
        }
    }
}
