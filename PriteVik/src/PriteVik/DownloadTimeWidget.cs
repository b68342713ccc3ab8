/*
 * Shows an estimated download time as hours and minutes. ComputeDownloadTime starts a background
 * thread that, while Program.IsUserInUpdateTransfer holds, measures speeds into shared Program
 * fields and wakes the GTK main loop through a ThreadNotify, so UpdateGui redraws the labels on
 * the main thread.
 */
using System;
using Gtk;
using System.ComponentModel;
using System.IO;
using DockLib;
using System.Threading;
using log4net;
namespace PriteVik
{
	[ToolboxItem(true)]
	public partial class DownloadTimeWidget : Bin
	{
		private Thread m_computeThread;
		static ThreadNotify threadNotifyCompute;
		
		public DownloadTimeWidget ()
		{
			this.Build ();
		}
		
		public void ComputeDownloadTime()
		{
			if(this.GdkWindow != null)
			this.GdkWindow.Cursor = new Gdk.Cursor(Gdk.CursorType.Hand1);
			
			// The notifier is static and replaced on each call, so every running worker wakes the
			// most recent one.
			threadNotifyCompute = new ThreadNotify(new Gtk.ReadyEvent(UpdateGui));
			
			this.m_computeThread = new Thread(DoCompute);	
			this.m_computeThread.IsBackground = true;
			this.m_computeThread.Start();
		}

		void DoCompute()
		{
			while(Program.IsUserInUpdateTransfer)
			{
				Program.DownloadBPS = DownLoader.BPS(DocUtils.GetSpeedTestURL());
				
				// Device transfer speed is measured only while TransferBPS still equals 500000.
				if(Program.CurrentDevice != null && Program.TransferBPS==500000)
				{
					string ALSAppPath = Program.CurrentDevice.DevicePath("Navi"+System.IO.Path.DirectorySeparatorChar+"Bin"+System.IO.Path.DirectorySeparatorChar+"Navi.exe",Program.InternalDrive);
					Program.TransferBPS = Synchronizer.BPS(ALSAppPath);
				}
				
				threadNotifyCompute.WakeupMain();
			}
		}
		
		private void UpdateGui()
		{
		    try
		    {
				// Any exception is swallowed and the labels keep their last text; size 7200000
				// over speed 1000 gives 7200 seconds, shown as 02 hrs 00 mins.
				TimeSpan span =  TimeSpan.FromSeconds(Program.TotalUpdateFileSize/Program.DownloadBPS);
				
				lblHHValue.Text = string.Format(@"{0:D2} hrs",span.Hours);
				lblMMValue.Text = string.Format(@"{0:D2} mins",span.Minutes);
				
				DocUtils.SetBiggerLabelStyle(lblHHValue);
				DocUtils.SetBiggerLabelStyle(lblMMValue);
				DocUtils.SetBiggerLabelStyle(lblHH);
				DocUtils.SetBiggerLabelStyle(lblMM);
			}
			catch(Exception)
			{}
		}
		
	}
}
