/*
 * Runs HTTP calls through System.Net.WebClient and keeps their state in static fields that callers
 * poll. The async methods reset the shared state, start one transfer and return at once.
 * Completion handlers later fill Results and AsyncError and clear Active. Progress handlers add
 * each transfer's byte deltas to a running total and feed it to a RemainingTimer once
 * SetTotalBytes has set a target. All transfers share these fields and m_WebClient, so only one
 * async call can be tracked at a time. The synchronous DoGet, DoPost and DownloadFile change only
 * m_CallString.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Gtk;

using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

namespace DockLib
{
    public static class HTTPUtil
    {
        /// <summary>
        /// When set, every download progress event calls WakeupMain on it.
        /// </summary>
        public static ThreadNotify DownloaderThreadNotify { get; set; }
        /// <summary>
        /// Holds the response of the last successful async POST, GET or upload; file downloads
        /// leave it null.
        /// </summary>
        public static Byte[] Results = null;
        public static bool Active = false;
        public static bool Canceled = false;
        /// <summary>
        /// Copied from the completion event arguments, so it is null after success; CancelAsync
        /// also clears it.
        /// </summary>
        public static Exception AsyncError = null;
        /// <summary>
        /// Holds the message of an exception thrown while starting a POST, GET or upload; it is not
        /// set for errors reported at completion.
        /// </summary>
        public static String HTTPError = "";
        public static int ProgressPercentage;

        private static String m_CallString = "";
        //private async web variables
        private const int WindowMinutes = 2;
        private static System.Net.WebClient m_WebClient = null;

        /// <summary>
        /// Target for the remaining-time estimate; progress handlers mark the timer only while it
        /// is above zero, and DoPostAsync and DoGetAsync reset it to zero.
        /// </summary>
        private static Int64 m_TotalBytes = 0;
        /// <summary>
        /// Running sum of bytes over all transfers since SetTotalBytes or Reset; starting a
        /// transfer does not clear it.
        /// </summary>
        private static Int64 m_TotalCompletedBytes = 0;
        private static Int64 m_TotalTransferreddBytes = 0;
        /// <summary>
        /// Cumulative count from the current transfer's last progress event; each start method
        /// zeroes it so the first delta equals the first report.
        /// </summary>
        private static Int64 m_LastTransferred = 0;
        /// <summary>
        /// Elapsed milliseconds read from m_RT when a file upload or download completes.
        /// </summary>
        private static Int64 m_LastTransferredMilliseconds = 0;

        private static RemainingTimer m_RT = new RemainingTimer();

        //global download timings
        private static Stopwatch DownloadTime = new Stopwatch();
        /// <summary>
        /// These two totals add up across every file download and Reset does not clear them;
        /// together they give Program.DownloadBPS.
        /// </summary>
        public static long m_DownloadBytes = 0;
        public static long m_FileDownloadTime = 0;
        /// <summary>
        /// Read by DownloadFileCompleted to measure the downloaded file's size.
        /// </summary>
        private static String FileCompletedPath = "";

        private static bool showLetterActive = false;

        public static String CallString
        {
            get { return m_CallString; }
        }

        public static Int64 LastTransferBytes
        {
            get
            {
                return m_LastTransferred;
            }
        }

        public static Int64 LastTransferMilliseconds
        {
            get
            {
                return m_LastTransferredMilliseconds;
            }
        }

        public static bool ShowLetterActive
        {
            get { return showLetterActive; }
            set { showLetterActive = value; }
        }

        /// <summary>
        /// Returns as soon as the upload starts; the outcome arrives in UploadValuesCompleted. If
        /// the start fails, HTTPError is set and Active cleared, AsyncError stays null, and nothing
        /// is thrown.
        /// </summary>
        public static void DoPostAsync(String url, NameValueCollection nvc)
        {
            //clear the error string
            HTTPError = "";

            try
            {
                Active = true;
                Canceled = false;
                AsyncError = null;
                ProgressPercentage = 0;
                Results = null;
                m_TotalBytes = 0;
                m_LastTransferred = 0;

                // The form fields are included through DumpNVC so the call can be seen in full.
                m_CallString = "URL=" + url + " " + DumpNVC(nvc);

                using (m_WebClient = new System.Net.WebClient())
                {
                    m_WebClient.Headers.Add("Cache-Control", "no-cache");
                    // A null Proxy makes WebClient connect without a proxy; DoGetAsync leaves the
                    // default in place.
                    m_WebClient.Proxy = null;

                    m_WebClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(UploadValuesCompleted);
                    m_WebClient.UploadProgressChanged += new UploadProgressChangedEventHandler(UploadProgressChanged);
                    m_WebClient.UploadValuesAsync(new System.Uri(url), "POST",nvc);
                }
            }
            catch (Exception e)
            {
                Active = false;
                HTTPError = e.Message;
            }
        }

        /// <summary>
        /// Works the same way as DoPostAsync, with DownloadDataCompleted reporting the outcome.
        /// </summary>
        public static void DoGetAsync(String url)
        {
            //clear the error string
            HTTPError = "";

            try
            {
                Active = true;
                Canceled = false;
                AsyncError = null;
                ProgressPercentage = 0;
                Results = null;
                m_TotalBytes = 0;
                m_LastTransferred = 0;

                m_CallString = "URL=" + url;
                
                using (m_WebClient = new System.Net.WebClient())
                {
                    m_WebClient.Headers.Add("Cache-Control", "no-cache");

                    m_WebClient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(DownloadDataCompleted);
                    m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);

                    System.Uri targetURI = new System.Uri(url);
                    m_WebClient.DownloadDataAsync(targetURI);
                }
            }
            catch (Exception e)
            {
                Active = false;
                HTTPError = e.Message;
            }
        }

        /// <summary>
        /// Unlike the other async starts, a start failure is logged and rethrown as
        /// DALDENORDockException. Both DownloadTime and m_RT begin timing here.
        /// </summary>
        public static void DownloadFileAsync(String url, String path)
        {
            try
            {
                Active = true;
                Canceled = false;
                AsyncError = null;
                Results = null;
                ProgressPercentage = 0;
                m_LastTransferred = 0;
                DownloadTime.Reset();
                DownloadTime.Start();
                m_CallString = "URL=" + url + " Path=" + path;
                FileCompletedPath = path;

                // This client is not wrapped in using, so it stays in m_WebClient for CancelAsync
                // and GetResponseHeaders.
                m_WebClient = new System.Net.WebClient();
                m_WebClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadFileCompleted);
                m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);

                m_RT.Start();
                m_WebClient.DownloadFileAsync(new System.Uri(url), path);
            }
            catch (Exception e)
            {
                Active = false;
                Program.Log.Error("DownloadFileAsync Failed: " + DALDENORDockException.GetFullDescription(e));
                throw new DALDENORDockException("DownloadFileAsync Failed: " + m_CallString, e);
            }
        }

        public static void UploadFileAsync(String url,String path)
        {
            try
            {
                Active = true;
                Canceled = false;
                AsyncError = null;
                Results = null;
                ProgressPercentage = 0;
                m_LastTransferred = 0;
                // UploadFileAsync uses the file at this path. A start failure clears Active and
                // sets AsyncError and HTTPError for the caller.
                FileInfo fi = new FileInfo(path);

                m_CallString = "URL=" + url + " Path=" + path;

                m_WebClient = new System.Net.WebClient();
                m_WebClient.UploadFileCompleted += new UploadFileCompletedEventHandler(UploadFileCompleted);
                m_WebClient.UploadProgressChanged += new UploadProgressChangedEventHandler(UploadProgressChanged);

                // The timer runs until UploadFileCompleted pauses it, or until the catch below
                // pauses it if the start throws.
                m_RT.Start();

                m_WebClient.UploadFileAsync(new System.Uri(url), path);
            }
            catch (Exception e)
            {
                m_RT.Pause();
                AsyncError = e;
                HTTPError = e.Message;
                Active = false;
            }
        }

        /// <summary>
        /// Allow the user to hit cancel and bail on the call to dock
        /// </summary>
        public static void CancelAsync()
        {
            // Errors from WebClient.CancelAsync are discarded. The shared state is then set to
            // cancelled and inactive right away instead of waiting for a completion event.
            if (m_WebClient != null)
            {
                try
                {
                    m_WebClient.CancelAsync();
                }
                catch (Exception e)
                {
                }
            }
            Canceled = true;
            AsyncError = null;
            m_RT.StopAndReset();
            Active = false;
        }

        /// <summary>
        /// Reads headers from whichever client the most recent async call stored.
        /// </summary>
        public static System.Net.WebHeaderCollection GetResponseHeaders()
        {
            return m_WebClient.ResponseHeaders;
        }

        /// <summary>
        /// Results is set before Active is cleared, so a caller polling Active finds the data once
        /// Active turns false; the same order is kept in DownloadDataCompleted.
        /// </summary>
        private static void UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            AsyncError = e.Error;
            if (e.Error == null)
                Results = e.Result;
            Active = false;
        }

        private static void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            AsyncError = e.Error;
            if (e.Error == null)
                Results = e.Result;
            Active = false;
        }

        private static void UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            AsyncError = e.Error;
            if (e.Error == null)
                Results = e.Result;

            m_RT.Pause();
            m_LastTransferredMilliseconds = m_RT.ElapsedMilliseconds;

            Active = false;
        }

        /// <summary>
        /// Adds this download's time and size to the running totals before computing bytes per
        /// second; for example, 2,000,000 bytes over 4,000 ms gives 2,000,000 × 1000 / 4000 =
        /// 500,000. The check against zero avoids dividing by zero.
        /// </summary>
        private static void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            DownloadTime.Stop();
            m_FileDownloadTime += DownloadTime.ElapsedMilliseconds;
            FileInfo fi = new FileInfo(FileCompletedPath);
            if (fi.Exists)
                m_DownloadBytes += fi.Length;
            if (m_FileDownloadTime > 0)
                Program.DownloadBPS = m_DownloadBytes * 1000 / m_FileDownloadTime;

            // Only the error is recorded; Results stays null for file downloads.
            AsyncError = e.Error;

            m_RT.Pause();
            m_LastTransferredMilliseconds = m_RT.ElapsedMilliseconds;

            Active = false;
        }

        /// <summary>
        /// BytesSent is cumulative for this transfer, so only the difference since the last event
        /// is added; reports of 300 and then 800 bytes add 300 and then 500.
        /// </summary>
        private static void UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            m_TotalCompletedBytes += e.BytesSent - m_LastTransferred;
            m_LastTransferred = e.BytesSent;
            if (m_TotalBytes > 0)
                m_RT.Mark(m_TotalCompletedBytes);


            //This section is causing a zero when a new file is being transferred and the estimated file size is too small.
            if (ProgressPercentage < 0 || ProgressPercentage > 100)
            {
                ProgressPercentage++;
                if (ProgressPercentage >= 100)
                    ProgressPercentage = 0;
            }
            else
                ProgressPercentage = e.ProgressPercentage;
        }

        /// <summary>
        /// Uses the same delta and percentage rules as UploadProgressChanged, with BytesReceived as
        /// the cumulative count.
        /// </summary>
        private static void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            m_TotalCompletedBytes += e.BytesReceived - m_LastTransferred;
            m_LastTransferred = e.BytesReceived;
            if (m_TotalBytes > 0)
                m_RT.Mark(m_TotalCompletedBytes);

            if (ProgressPercentage < 0 || ProgressPercentage > 100)
            {
                ProgressPercentage++;
                if (ProgressPercentage >= 100)
                    ProgressPercentage = 0;
            }
            else
                ProgressPercentage = e.ProgressPercentage;

            if (DownloaderThreadNotify != null)
            {
                DownloaderThreadNotify.WakeupMain();
            }
        }

        /// <summary>
        /// Perform an network operation and return the results to the caller.
        /// Failures of any kind will return a three byte placeholder array.
        /// </summary>
        /// <param name="url"></param>
        /// <returns>Byte array of any network data returned or a three byte placeholder array on an error</returns>
        public static Byte[] DoGet(String url)
        {
            try
            {
                // Only m_CallString is shared with the async calls; Active, Results and the byte
                // counters are left untouched.
                m_CallString = "URL=" + url;

                WebClient myClient = new System.Net.WebClient();
                myClient.Headers.Add("Cache-Control", "no-cache");

                Byte[] response = myClient.DownloadData(url);
                return response;
                
            }
            catch (Exception e)
            {
                //return a three byte placeholder array for any failure
                Byte[] emptyResult = {0, 1, 2};
                return emptyResult;
            }
        }
        /// <summary>
        /// Perform an network operation and return the results to the caller.
        /// Failures of any kind will return a three byte placeholder array.
        /// </summary>
        /// <param name="url"></param>
        /// <returns>Byte array of any network data returned or a three byte placeholder array on an error</returns>
        public static Byte[] DoPost(String url, NameValueCollection nvc)
        {
            try
            {
                m_CallString = "URL=" + url + " " + DumpNVC(nvc);

                WebClient myClient = new System.Net.WebClient();

                myClient.Headers.Add("Cache-Control", "no-cache");


                // Matches DoPostAsync by connecting without a proxy.
                myClient.Proxy = null;

                Byte[] response = myClient.UploadValues(url , "POST" , nvc);
                return response;
            }
            catch (Exception e)
            {
                //return a three byte placeholder array for any failure
                Byte[] emptyResult = { 0, 1, 2 };
                return emptyResult;

            }
        }

        /// <summary>
        /// Download a file into the designated path. Note that his is the
        /// synchronous version, it will block until the file is written.
        /// </summary>
        /// <param name="url">Asset to download</param>
        /// <param name="path">Fully qualified local file system path</param>
        public static void DownloadFile(String url, String path)
        {
            try
            {
                // An exception is discarded and no shared field records the failure, so a caller
                // can only check the file at path.
                m_CallString = "URL=" + url + " Path=" + path;
                WebClient myClient = new System.Net.WebClient();
                myClient.DownloadFile(url , path);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Keep track of the total byte count used by all threads. This
        /// allows the main thread to guage the progress.
        /// </summary>
        /// <param name="totalBytes"></param>
        public static void SetTotalBytes(Int64 totalBytes)
        {
            // Call this before a batch of transfers: it sets the target, clears the completed sum
            // and restarts the timer's window, so later progress events can mark the timer.
            m_TotalBytes = totalBytes;
            m_TotalCompletedBytes = 0;

            m_RT.StopAndReset();
            m_RT.TargetValue = m_TotalBytes;
            m_RT.WindowDuration = new TimeSpan(0, WindowMinutes, 0);
        }

        public static Int64 GetTotalBytes()
        {
            return m_TotalBytes;
        }
        public static Int64 GetRemainingBytes()
        {
            // For a target of 10,000,000 with 2,500,000 completed, this returns 7,500,000.
            return m_TotalBytes - m_TotalCompletedBytes;
        }
        public static Int64 GetTotalCompletedBytes()
        {
            return m_TotalCompletedBytes;
        }
        public static Int64 GetTotalTransferredBytes()
        {
            // Returns the same counter as GetTotalCompletedBytes.
            return m_TotalCompletedBytes;
        }
        public static String GetRemainingTime()
        {
            return m_RT.ToString();
        }

        /// <summary>
        /// Helper method to convert the data returned to a string.
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public static String DecodeToString(Byte[] response)
        {
            // ASCIIEncoding turns each byte above 127 into '?'.
            ASCIIEncoding enc = new ASCIIEncoding();
            String s = enc.GetString(response);
            return s;
        }

        /// <summary>
        /// Helper method just for printing the NameValueCollection stuff
        /// used for debugging when there is a problem getting data.
        /// </summary>
        /// <param name="nvc"></param>
        /// <returns></returns>
        public static string DumpNVC(NameValueCollection nvc)
        {
            StringBuilder sb = new StringBuilder();

            // For a=1 and b=2, the result is "a=1 b=2 " with a trailing space; keys whose value is
            // null are logged instead of appended.
            foreach (String key in nvc)
            {
                if (nvc[key] != null)
                {
                    sb.Append(key + "=" + nvc[key].ToString() + " ");
                }
                else
                {
                    Program.Log.Info("Inside DumpNVC name not found for " + key);
                }
            }

            return sb.ToString();
        }

        public static void Reset()
        {
            // Only the byte and time counters are cleared; m_TotalBytes, the timer and the
            // download-speed totals keep their values.
            m_TotalCompletedBytes = 0;
            m_LastTransferred = 0;
            m_LastTransferredMilliseconds = 0;
        }

    }
}
