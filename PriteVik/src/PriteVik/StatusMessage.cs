/*
 * Builds a status panel that stacks a footer, a title label and a "thinking" animation above a
 * message label on a dark background. ResetControls restores the working state: it picks the
 * footer title and the status title from the visible export options and the current window name,
 * and it starts the animation. ResetThinking switches to the finished state by hiding the
 * animation, restyling the message and widening its column. The remaining properties expose or set
 * the labels and the footer for callers.
 */
using System;
using System.Runtime.CompilerServices;
using Gtk;
using DockLib;
namespace PriteVik
{
	[System.ComponentModel.ToolboxItem(true)]
	public class StatusMessage : Gtk.Bin
	{
		private EventBox eventbox1;
		private VBox vbox2;
		private Footer footer1;
		private VBox vbox4;
		private Alignment alignment3;
		private Label lblStatusTitle;
		private VBox vbox5;
		private Alignment alignment4;
		private Image thinking;
		private Label lblStatusMessage;
		/// <summary>
		/// Packs the footer and a title area into vbox2, and puts the animation with the message
		/// label in vbox5 inside vbox4.
		/// </summary>
		protected virtual void Build()
		{
			Stetic.Gui.Initialize(this);
			Stetic.BinContainer.Attach(this);
			base.Name = "PriteVik.StatusMessage";
			this.eventbox1 = new EventBox();
			this.eventbox1.Name = "eventbox1";
			this.vbox2 = new VBox();
			this.vbox2.Name = "vbox2";
			this.vbox2.Spacing = 6;
			this.footer1 = new Footer();
			this.footer1.HeightRequest = 40;
			this.footer1.Events = Gdk.EventMask.ButtonPressMask;
			this.footer1.Name = "footer1";
			this.vbox2.Add(this.footer1);
			Box.BoxChild boxChild = (Box.BoxChild)this.vbox2[this.footer1];
			boxChild.Position = 0;
			boxChild.Expand = false;
			boxChild.Fill = false;
			this.vbox4 = new VBox();
			this.vbox4.Name = "vbox4";
			this.vbox4.Spacing = 6;
			this.alignment3 = new Alignment(0.5f, 0.5f, 1f, 1f);
			this.alignment3.HeightRequest = 100;
			this.alignment3.Name = "alignment3";
			this.lblStatusTitle = new Label();
			this.lblStatusTitle.Name = "lblStatusTitle";
			this.lblStatusTitle.LabelProp = Mono.Unix.Catalog.GetString("Status Title");
			this.lblStatusTitle.Justify = Justification.Center;
			this.alignment3.Add(this.lblStatusTitle);
			this.vbox4.Add(this.alignment3);
			Box.BoxChild boxChild2 = (Box.BoxChild)this.vbox4[this.alignment3];
			boxChild2.Position = 0;
			boxChild2.Expand = false;
			boxChild2.Fill = false;
			this.vbox5 = new VBox();
			this.vbox5.Name = "vbox5";
			this.vbox5.Spacing = 6;
			this.alignment4 = new Alignment(0.5f, 0.5f, 1f, 1f);
			this.alignment4.Name = "alignment4";
			this.thinking = new Image();
			this.thinking.Name = "thinking";
			this.alignment4.Add(this.thinking);
			this.vbox5.Add(this.alignment4);
			Box.BoxChild boxChild3 = (Box.BoxChild)this.vbox5[this.alignment4];
			boxChild3.Position = 0;
			boxChild3.Expand = false;
			boxChild3.Fill = false;
			this.lblStatusMessage = new Label();
			this.lblStatusMessage.Name = "lblStatusMessage";
			this.lblStatusMessage.LabelProp = Mono.Unix.Catalog.GetString("Status Message");
			this.lblStatusMessage.Justify = Justification.Center;
			this.vbox5.Add(this.lblStatusMessage);
			Box.BoxChild boxChild4 = (Box.BoxChild)this.vbox5[this.lblStatusMessage];
			boxChild4.Position = 1;
			boxChild4.Expand = false;
			boxChild4.Fill = false;
			this.vbox4.Add(this.vbox5);
			Box.BoxChild boxChild5 = (Box.BoxChild)this.vbox4[this.vbox5];
			// Packing vbox5 from the end keeps the animation and message at the bottom of vbox4,
			// below the title.
			boxChild5.PackType = PackType.End;
			boxChild5.Position = 1;
			boxChild5.Expand = false;
			boxChild5.Fill = false;
			this.vbox2.Add(this.vbox4);
			Box.BoxChild boxChild6 = (Box.BoxChild)this.vbox2[this.vbox4];
			boxChild6.Position = 1;
			boxChild6.Expand = false;
			boxChild6.Fill = false;
			this.eventbox1.Add(this.vbox2);
			base.Add(this.eventbox1);
			if (this.Child != null)
			{
				this.Child.ShowAll();
			}
			// The widget starts hidden, so the caller has to show it.
			base.Hide();
		}
		public StatusMessage()
		{
			this.Build();
			this.ResetControls();
			// The event box has its own window, so it needs the background color as well as the
			// widget itself.
			if (Program.LaunchAppType == DocUtils.ApplicationType.tndApplication)
			{
				this.eventbox1.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
				base.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
				return;
			}
			this.eventbox1.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
			base.ModifyBg(StateType.Normal, new Gdk.Color(36, 29, 26));
		}
		/// <summary>
		/// Called from the constructor and again by callers to return the panel to its in-progress
		/// look after ResetThinking.
		/// </summary>
		public void ResetControls()
		{
			DocUtils.SetStyle5(this.lblStatusTitle);
			DocUtils.SetStyle13(this.lblStatusMessage);
			this.footer1.LabelFooterTitle = "";
			// When both export options are visible, the general export title wins. Otherwise the
			// first visible option chooses it, and if neither is visible the footer title stays
			// empty.
			if (Program.UIAccessControl != null)
			{
				if (Program.UIAccessControl.IsExportStateMileageVisible && Program.UIAccessControl.IsExportFuelLogVisible)
				{
					this.footer1.LabelFooterTitle = Languages.GetString("LblExport");
				}
				else
				{
					if (Program.UIAccessControl.IsExportStateMileageVisible)
					{
						this.footer1.LabelFooterTitle = Languages.GetString("LblDownloadSMBTitle");
					}
					else
					{
						if (Program.UIAccessControl.IsExportFuelLogVisible)
						{
							this.footer1.LabelFooterTitle = Languages.GetString("LblFuelLogs");
						}
					}
				}
			}
			this.footer1.ResetStatusControls();
			this.LabelStatusTitle = "";
			// Only the window names "SMB" and "Fuel" set a title; any other name, or none, leaves
			// it empty.
			if (Program.CurrentWindow != null)
			{
				if (Program.CurrentWindow.Equals("SMB"))
				{
					this.LabelStatusTitle = Languages.GetString("SMB12");
				}
				else
				{
					if (Program.CurrentWindow.Equals("Fuel"))
					{
						this.LabelStatusTitle = Languages.GetString("LblExport2") + " " + Languages.GetString("LblFuelLogs");
					}
				}
			}
			string labelStatusMsg = Languages.GetString("TNDDock102");
			labelStatusMsg += " ........ ";
			this.LabelStatusMsg = labelStatusMsg;
			// The animation is reloaded from an embedded resource path that depends on the
			// launched application type.
			this.thinking.PixbufAnimation = new Image(Gdk.PixbufAnimation.LoadFromResource(DocUtils.GetImageResourcePath("thinking_animation.gif", Program.LaunchAppType))).PixbufAnimation;
			this.thinking.Visible = true;
			// The value is half the space left beside the status bar, minus 50. For example, a
			// 900-wide window with a 200-wide bar gives 350 - 50 = 300.
			this.alignment4.WidthRequest = (DocUtils.windowWidthRequest - DocUtils.statusBarWidthRequest) / 2 - 50;
			this.alignment3.HeightRequest = DocUtils.headerHeightRequest;
		}
		public Footer MsgFooter
		{
			get
			{
				return this.footer1;
			}
		}
		/// <summary>
		/// Hides the animation and widens the column to the full window width minus 50, for example
		/// 850 for a 900-wide window, so the message can span the panel.
		/// </summary>
		public void ResetThinking()
		{
			this.thinking.Visible = false;
			DocUtils.SetStyle12(this.lblStatusMessage);
			this.alignment4.WidthRequest = DocUtils.windowWidthRequest - 50;
		}
		/// <summary>
		/// The two string properties can only be set; callers that need to read or restyle the
		/// labels use the Label getters instead.
		/// </summary>
		public string LabelStatusTitle
		{
			set
			{
				this.lblStatusTitle.Text = value;
			}
		}
		public Label StatusTitleLabel
		{
			get
			{
				return this.lblStatusTitle;
			}
		}
		public string LabelStatusMsg
		{
			set
			{
				this.lblStatusMessage.Text = value;
			}
		}
		public Label StatusMsgLabel
		{
			get
			{
				return this.lblStatusMessage;
			}
		}
	}
}
