using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriteVik
{
	public partial class FormWebBrowser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Label Separator;
		private System.Windows.Forms.PictureBox HD100Image;
        private System.Windows.Forms.PictureBox HD100StatusImage;
        private System.Windows.Forms.PictureBox HD100StatusImageAndroid;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{   this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.Separator = new System.Windows.Forms.Label();
            this.HD100StatusImageAndroid = new System.Windows.Forms.PictureBox();
            this.HD100StatusImage = new System.Windows.Forms.PictureBox();
            this.HD100Image = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.HD100StatusImageAndroid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HD100StatusImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HD100Image)).BeginInit();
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
            // HD100StatusImageAndroid
            // 
            this.HD100StatusImageAndroid.Image = global::PriteVik.Properties.Resources.Activate_Settings_Android;
            this.HD100StatusImageAndroid.Location = new System.Drawing.Point(760, 16);
            this.HD100StatusImageAndroid.Name = "HD100StatusImageAndroid";
            this.HD100StatusImageAndroid.Size = new System.Drawing.Size(212, 69);
            this.HD100StatusImageAndroid.TabIndex = 7;
            this.HD100StatusImageAndroid.TabStop = false;
            // 
            // HD100StatusImage
            // 
            this.HD100StatusImage.Image = global::PriteVik.Properties.Resources.Activate_Settings;
            this.HD100StatusImage.Location = new System.Drawing.Point(589, 16);
            this.HD100StatusImage.Name = "HD100StatusImage";
            this.HD100StatusImage.Size = new System.Drawing.Size(383, 69);
            this.HD100StatusImage.TabIndex = 6;
            this.HD100StatusImage.TabStop = false;
            // 
            // HD100Image
            // 
            this.HD100Image.Image = global::PriteVik.Properties.Resources.HD_100_Activation_Logo;
            this.HD100Image.Location = new System.Drawing.Point(15, 20);
            this.HD100Image.Name = "HD100Image";
            this.HD100Image.Size = new System.Drawing.Size(401, 53);
            this.HD100Image.TabIndex = 5;
            this.HD100Image.TabStop = false;
            // 
            // FormWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 642);
            this.Controls.Add(this.HD100StatusImageAndroid);
            this.Controls.Add(this.HD100StatusImage);
            this.Controls.Add(this.HD100Image);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWebBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWebBrowser_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.HD100StatusImageAndroid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HD100StatusImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HD100Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
 
	}
		
}
