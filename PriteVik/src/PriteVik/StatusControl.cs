/*
 * Shows a pass or fail status as an icon beside a label. Setting IsSuccess stores the flag and
 * always enables the control, loading tick.png when it is true and x.png when it is false. Enable,
 * Disable, Empty and Reset change only sensitivity, style and the icon's image or visibility, and
 * they never touch the stored flag.
 */
using System.ComponentModel;
using Gtk;

namespace PriteVik
{
	[System.ComponentModel.ToolboxItem(true)]
	public partial class StatusControl : Gtk.Bin
	{
		/// <summary>
		/// The getter returns this stored value and does not re-read the icon or the label.
		/// </summary>
		bool _isSuccess = false;

		public StatusControl()
		{
			this.Build();
			SetDisabledStyle();
			// The tick icon is loaded here, but Disable on the next line hides it straight away.
			imgStatus.Pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("tick.png", DockLib.Program.LaunchAppType));
			Disable();
		}

		public void SetEnabledStyle()
		{
			DockLib.DocUtils.SetLabelStatusEnabledStyle(lblStatus);
			this.imgStatus.Visible = true;
		}
		
		void SetDisabledStyle()
		{
			DockLib.DocUtils.SetLabelStatusDisabledStyle(lblStatus);
			this.imgStatus.Visible = false;
		}
			
		public void Empty()
		{
			// With the image cleared, only a later IsSuccess assignment or Reset puts an icon
			// back.
			imgStatus.Pixbuf = null;
			SetDisabledStyle();
		}
		
		public void Reset()
		{
			// Loads the failure icon but hides it through SetDisabledStyle, and it leaves the
			// label's sensitivity as it was.
			imgStatus.Pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("x.png", DockLib.Program.LaunchAppType));
			SetDisabledStyle();
		}
		
		public void Enable()
		{
			this.lblStatus.Sensitive = true;
			this.imgStatus.Sensitive = true;
			this.imgStatus.Visible = true;
			SetEnabledStyle();
		}
		
		public void Disable()
		{
			this.lblStatus.Sensitive = false;
			this.imgStatus.Sensitive = false;
			this.imgStatus.Visible = false;
			SetDisabledStyle();
		}
		
		public void SetLabelFromKey(string key)
		{
			// The label shows the translated string looked up for the key, not the key itself.
			lblStatus.Text = DockLib.Languages.GetString(key);
		}

		public void SetLabel(string text)
		{
			lblStatus.Text = text;
		}
		
		public Gtk.Label StatusLabel
		{
			get
			{
				return lblStatus;
			}
		}
		
		public Gtk.Image StatusImage
		{
			get
			{
				return imgStatus;
			}
		}

		public bool IsSuccess
		{
			get
			{
				return this._isSuccess;
			}
			set
			{
				this._isSuccess = value;
				// Every assignment, even of the value already stored, enables the control and
				// reloads the icon.
				ProcessStatus();
			}
		}
		
		private void ProcessStatus()
		{
			if(this._isSuccess)
			{
				this.Enable();
				imgStatus.Pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("tick.png", DockLib.Program.LaunchAppType));
			}
			else
			{
				// A false value also enables the control, so a failure shows a visible x icon
				// rather than a disabled control.
				this.Enable();
				imgStatus.Pixbuf = Gdk.Pixbuf.LoadFromResource(DockLib.DocUtils.GetImageResourcePath("x.png", DockLib.Program.LaunchAppType));
			}
		}
	}
}
