using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;


using DockLib;
using Gtk;
using Mono.Unix;

namespace DockController {
	public partial class MainController : IMainController {
		static public SetBaseProgressBarMessage DisplayProgressMessage = null;
		static public SetBaseProgressBarTitle DisplayProgressTitle = null;
		static public SetBaseProgressBar DisplayProgress = null;
		static public EnableBaseProgressBar DisplayProgressBar = null;


		public delegate void RedirectToHomeDelegate();
		public delegate DocUtils.ControllerStatus ShowDeviceLetterDelegate(string strPath);
		public delegate DocUtils.ControllerStatus UpdateApplicationDelegate();
		public delegate DocUtils.ControllerStatus ShowTNDDockUpdateDelegate();
		public delegate void UpdateDeviceDelegate();
		public delegate void UpdateHeaderDelegate();
		
		static MainController instance = new MainController();
	}
	
#if DOCKCONTROLLER_COPIERS // Left out of the build: DoRepair uses the fuller DockLib.QueuedDownloader and DockLib.FileCopier.
	public class QueuedDownloader{
		
		protected List<FileSpec> m_Files = new List<FileSpec>();
		protected Dictionary<string, string> m_Paths;
		protected string m_BaseURL = "";
		protected ProgressStatus m_ProgressStatus;
		protected long[] m_ByteCount;
		protected bool m_Cancel = false;
		protected bool m_Failed = false;
		
		/// <summary>
		/// Signalled when the queue ends, a file fails or is cancelled, or the user cancels; Start
		/// blocks on it.
		/// </summary>
		protected ManualResetEvent m_Finished = new ManualResetEvent(false);
		
		public bool Failed{
			get{return m_Failed;}
		}
		protected List<DockLib.FileSpec> m_Failed_List = new List<DockLib.FileSpec>();
		
		public QueuedDownloader(List<FileSpec> files, Dictionary<string, string> paths, string baseURL){
			m_Files = files;
			m_Paths = paths;
			m_BaseURL = baseURL;
			m_ByteCount = new long[m_Files.Count];
			
			// POI rating files are left out of the byte total unless sharing is "Y", yet they stay
			// in the file count and are still downloaded.
			long bytes = 0;
			foreach(FileSpec f in files)
			{
				if(f.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
					continue;
				bytes += f.Size;
			}
			m_ProgressStatus = new ProgressStatus(files.Count,bytes);
	  
			webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
			webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
		}
		
		protected WebClient webClient = new WebClient();
		protected int nextIndex = 0;
		
		/// <summary>
		/// Blocks the caller until the queue finishes, fails or is cancelled.
		/// </summary>
		public void Start(){
			NextFile();
			m_Finished.WaitOne();
		}
		
		protected void NextFile()
		{
			if(nextIndex >= m_Files.Count)
				m_Finished.Set();
			else{
				Download(nextIndex);
				nextIndex++;
			}
		}
		
		protected void Download(int index){
			FileSpec f = m_Files[index];
			// The version key is both appended to the base URL and used to look up the local path,
			// so every key must be present in the paths map.
			Uri downloadUri = new Uri(m_BaseURL+f.VersionKey);
			string pathname = m_Paths[f.VersionKey];
			
			m_ProgressStatus.StartProgress(f.Name);
			// The index travels as the user state so progress and completion events can find their
			// file.
			webClient.DownloadFileAsync(downloadUri,pathname,index);
		}
		
		/// <summary>
		/// Per-file byte counts let the cumulative BytesReceived be turned into a delta; only the
		/// increase since the last event is added to overall progress.
		/// </summary>
		protected void ProgressChanged(object sender, DownloadProgressChangedEventArgs e){
			int index = (int) e.UserState;
			FileSpec f = m_Files[index];
			long diff = e.BytesReceived-m_ByteCount[index];
			m_ByteCount[index] = e.BytesReceived;
			m_ProgressStatus.MarkPartialProgress(diff);
			
			CancelableProgressChangedEvent progressChanged = new CancelableProgressChangedEvent(m_ProgressStatus.PercentComplete,m_ProgressStatus);
			Program.OnIntegrityProgressChanged(this,progressChanged);
			if(progressChanged.Cancel){
				m_Cancel = true;
				webClient.CancelAsync();
			}
		}	
		
		
		/// <summary>
		/// On success the next file is started from this handler, so downloads run strictly one
		/// after another on the same WebClient.
		/// </summary>
		protected void Completed(object sender, AsyncCompletedEventArgs e){
			
			int index = (int) e.UserState;
			FileSpec f = m_Files[index];
			string filename = string.Format("Download {0} ",f.Name);
			if(e.Cancelled || e.Error != null){
				if(e.Error != null)
					Program.Log.Error(filename+"failed with exception - "+e.Error.Message);
				else if(e.Cancelled)
					Program.Log.Warn(filename+"cancelled");
				// A failed or cancelled file stops the whole queue; the files after it are neither
				// tried nor added to the failed list.
				m_Failed_List.Add(f);
				m_Failed = true;
				m_Finished.Set();
			}else{
				Program.Log.Info(filename+"Completed successfully.");
				// A cancel requested during progress may still let the current file finish; the
				// queue stops afterwards.
				if(!m_Cancel)
					NextFile();
				else
					m_Finished.Set();
				}
		}
	}
	
	public class FileCopier{
		public  bool Cancel{get;set;}
		protected long m_LastBytesTransfer = 0;
		protected ProgressStatus m_ProgressStatus;
		
		public FileCopier(ProgressStatus progressStatus){
			m_ProgressStatus = progressStatus;
		}
		
		public void Copy(string fromFile, string toFile, string shortName){
			CopyProgress p = new CopyProgress(fromFile,toFile);
			p.OnProgressChanged += new CopyProgress.ProgressChangeDelegate(ProgressChange);
			m_ProgressStatus.StartProgress(shortName);
			// Reset per file because Transferred counts from zero for each copy.
			m_LastBytesTransfer = 0;
			p.Copy(null);
		}
		
		public void ProgressOnly(string shortName){
			m_ProgressStatus.StartProgress(shortName);
		}
	
		public void ProgressChange(long FileSize, long Transferred, ref bool outCancel){
			m_ProgressStatus.MarkPartialProgress(Transferred-m_LastBytesTransfer);
			m_LastBytesTransfer = Transferred;
			CancelableProgressChangedEvent progressChanged = new CancelableProgressChangedEvent(m_ProgressStatus.PercentComplete,m_ProgressStatus);
			Program.OnIntegrityProgressChanged(this,progressChanged);
			outCancel = progressChanged.Cancel;
			Cancel = outCancel;
		}
		
	}
#endif
}
