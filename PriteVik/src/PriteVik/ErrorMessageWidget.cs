/*
 * Shows one line of message text and switches its styling between error, warning and normal looks.
 * Each Set*Message call applies its style before replacing the text, so the last call decides both
 * the look and the wording.
 */
using System.ComponentModel;

namespace PriteVik
{
	[System.ComponentModel.ToolboxItem(true)]
	public partial class ErrorMessageWidget : Gtk.Bin
	{
		public ErrorMessageWidget()
		{
			this.Build();
			// Clears the placeholder text set during Build, so a new widget shows nothing until a
			// message is set.
			this.lblError.Text = "";
			SetErrorStyle();
			// Keeps the widget a fixed single-line height.
			this.HeightRequest = 25;
		}
		
		public void SetErrorStyle()
		{
			DockLib.DocUtils.SetErrorLabelStyle(lblError);
		}
		
		protected void SetWarningStyle()
		{
			DockLib.DocUtils.SetWarningLabelStyle(lblError);
		}
		
		protected void SetNormalStyle()
		{
			DockLib.DocUtils.SetNormalLabelStyle(lblError);
		}
		
		public void SetErrorMessage(string text)
		{
			SetErrorStyle();
			this.lblError.Text = text;
		}
		
		public void SetWarningMessage(string text)
		{
			SetWarningStyle();
			this.lblError.Text = text;
		}
		
		public void SetNormalMessage(string text)
		{
			SetNormalStyle();
			this.lblError.Text = text;
		}
	}
}
