using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using System.Net;
using log4net;

namespace DockLib
{
    /// <summary>
    /// This class provides the ability to download several files asynchronously.
    /// No HTTP commands are permitted in this class.
    /// 
    /// Pass a list of files to be downloaded and a dictionary containing the path where the file
    /// is to be saved. The base URL is defined and the VersionKey is appended
    /// to the end of the URL to get the resourse to download.  The # of bytes in each file
    /// is used to provide an accurate estimate of the overall progress in the download.
    /// 
    /// There is an event that can be subscribed to that reports the progress of the download.
    /// Percentages are reported.
    /// </summary>
    public class QueuedDownloader
    {
        /// <summary>
        /// One logger shared by every instance of this class.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(typeof(QueuedDownloader));

        public event ProgressChangedEventHandler progressChanged;
        protected string m_BaseURL = "";
        protected bool m_Cancel = false;
        protected bool m_Failed = false;
        public Boolean Failed
        {
            get { return m_Failed; }
        }


        protected List<String> m_Failed_List = new List<String>();
        public IList<String> FailedFiles
        {
            get { return m_Failed_List.AsReadOnly(); }
        }

          

        protected WebClient webClient = new System.Net.WebClient();
        protected int nextIndex = 0;
        protected List<FileSpec> m_Files = new List<FileSpec>();
        protected Dictionary<string, string> m_Paths;
        protected System.Threading.ManualResetEvent m_Finished = new System.Threading.ManualResetEvent(false);
        protected ProgressStatus m_ProgressStatus;
        protected long[] m_ByteCount;

        /// <summary>
        /// Every key in files needs an entry in paths, because Download looks the save path up by
        /// VersionKey and the lookup throws for a missing key. Files run strictly one after another
        /// on a single WebClient.
        /// </summary>
        public QueuedDownloader(List<FileSpec> files, Dictionary<string, string> paths, string baseURL)
        {
            m_Files = files;
            m_Paths = paths;
            m_BaseURL = baseURL;

            // One slot per file, indexed like m_Files, holding the bytes seen so far. Progress
            // events report running totals, so the last total is needed to turn them into deltas.
            m_ByteCount = new long[m_Files.Count];
            long size = 0;
            // POI rating files are left out of the overall byte total unless ratings are shared,
            // so the percentage is measured against the files that count.
            foreach (FileSpec fs in files)
            {
                if (fs.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
                    continue;
                size += fs.Size;
            }
            m_ProgressStatus = new ProgressStatus(files.Count, size);
            // Handlers are attached once here and the same WebClient is reused for every file;
            // attaching them per file would fire each handler several times.
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
        }

        /// <summary>
        /// Blocks the calling thread until the queue ends, whether it succeeds, fails or is
        /// cancelled. The WebClient events must arrive on another thread, or this wait never
        /// returns.
        /// </summary>
        public void Start()
        {
            NextFile();

            //wait for events to handle the async downloads:
            m_Finished.WaitOne();

            return;
        }

        /// <summary>
        /// Either starts the next file or signals the end of the queue, so every path through
        /// Completed ends in another download or a Set.
        /// </summary>
        protected void NextFile()
        {
            if (nextIndex < m_Files.Count)
            {
                Download(nextIndex);
                nextIndex++;
            }
            else
                m_Finished.Set();
        }

        protected void Download(int index)
        {
            FileSpec file = m_Files[index];
            Uri fromURI = new Uri(m_BaseURL + file.VersionKey);
            String toPath = m_Paths[file.VersionKey];
            m_ProgressStatus.StartProgress(file.Name);
            // The index is passed as user state so the progress and completion handlers know which
            // file and byte slot the event belongs to.
            webClient.DownloadFileAsync(fromURI, toPath, index);
        }

        protected void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            int index = (int)e.UserState;
            FileSpec file = m_Files[index];

            // Example: totals of 400 and then 1000 for one file give deltas of 400 and 600.
            long bytesDelta = e.BytesReceived - m_ByteCount[index];
            m_ByteCount[index] = e.BytesReceived;

            if (!(file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y")))
                m_ProgressStatus.MarkPartialProgress(bytesDelta);

            CancelableProgressChangedEvent evt = new CancelableProgressChangedEvent(m_ProgressStatus.PercentComplete, m_ProgressStatus);
            if (progressChanged != null)
            {
                progressChanged(this, evt);

                //was the user cancel processing or is the client not connected to the server any more?
                if (evt.Cancel || Program.Online == false)
                {
                    m_Cancel = true;
                    webClient.CancelAsync();
                }
            }
        }

        protected void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            int index = (int)e.UserState;
            FileSpec file = m_Files[index];
            string fileMessage = String.Format("Download {0} ", file.Name);

            // The first failure or cancel ends the whole queue. Files after it are not tried and
            // are not added to FailedFiles.
            if (e.Cancelled || e.Error != null)
            {
                if (e.Error != null)
                    Log.Error(fileMessage + "failed with exception - " + e.Error.Message);
                else if (e.Cancelled)
                    Log.Warn(fileMessage + "cancelled.");

                m_Failed_List.Add(file.Name);
                m_Failed = true;
                m_Finished.Set();
                return;
            }
            Log.Info(fileMessage + "Completed successfully.");
            // Covers a cancel asked for after the last progress event of a file that still
            // finished, so no further file starts.
            if (!m_Cancel)
                NextFile();
            else
                m_Finished.Set();
        }

    }
}
