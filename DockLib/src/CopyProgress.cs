/*
 * Copies one file in 1 MiB chunks, reporting progress and allowing cancellation. Copy raises
 * OnProgressChanged after every chunk and once more after the loop. It adds each chunk to the
 * shared Synchronizer byte total and wakes the caller's notifier. OnComplete fires only when no
 * exception occurred, and failures are logged and flagged through CopyFailed.
 */
using System;
using System.IO;
using System.ServiceModel;
using Gtk;
using Mono.Unix;
using Mono.Unix.Native;
using DockLib.EventProcessingService;

namespace DockLib {
    public class CopyProgress
    {
        public delegate void ProgressChangeDelegate(long FileSize, long Transferred, ref bool Cancel);
        public delegate void Completedelegate();
        public event ProgressChangeDelegate OnProgressChanged;
        public event Completedelegate OnComplete;
		public bool CopyFailed;

		public string SourceFilePath { get; set; }
		public string DestFilePath { get; set; }

		public CopyProgress(string Source, string Dest)
        {
            SourceFilePath = Source;
            DestFilePath = Dest;
			CopyFailed = false;

			// Empty handlers let Copy raise both events without null checks.
			OnProgressChanged += delegate {};
            OnComplete += delegate {};
		}

		public bool Copy(ThreadNotify threadNotify)
        {
            bool cancelled=false;

            try {
				long FileSize;
				long Transferred;
				byte[] Buffer = new byte[1048576];
				int Length;
				using (FileStream Source = new FileStream(SourceFilePath, FileMode.Open, FileAccess.Read)){
					FileSize = Source.Length;
					// CreateNew makes the copy throw if the destination already exists, which
					// lands in the catch and sets CopyFailed.
					using (FileStream Dest = new FileStream(DestFilePath, FileMode.CreateNew, FileAccess.Write)) {
						Transferred = 0;
						while ((Length = Source.Read(Buffer, 0, Buffer.Length)) > 0){
							Transferred += Length;
							Dest.Write(Buffer, 0, Length);
							cancelled = false;
							OnProgressChanged(FileSize,  Transferred, ref cancelled);
							// A handler stops the copy by setting the flag. Going offline after
							// starting online also stops it, once the current chunk has been
							// counted.
							if(Program.InitialLTMOnlineStatus == true && Program.Online == false) cancelled = true;

							Synchronizer.TotalBytesCopied += Length;
							if(threadNotify != null) threadNotify.WakeupMain();
							if (cancelled) { break;}
						}
						OnProgressChanged(FileSize, Transferred, ref cancelled);
						Dest.Close();
						Source.Close();
					}
				}
				OnComplete();
           	} catch(Exception Exc) {
				Program.Log.Info("Error copying file from " + SourceFilePath + " to " + DestFilePath + " due to exception - " + Exc.Message);
            if(Program.IsWindows){

        }else{
          UnixFileInfo fileDevInfoObj=new UnixFileInfo(Program.CurrentDevice.DeviceRoot);
	        if (!fileDevInfoObj.CanAccess(AccessModes.W_OK))
	        	Program.IsMediaWriteProtected = true;
	        else
	        	Program.IsMediaWriteProtected = false;
        }
        CopyFailed = true;
            }
			// Returns true after an exception unless a cancel was already requested, so callers
			// must check CopyFailed.
			return !cancelled;
		}
	}
}
