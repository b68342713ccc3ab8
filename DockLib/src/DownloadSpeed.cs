using System;
using System.Net;
using System.Threading;
using System.ServiceModel;

namespace DockLib
{
    /// <summary>
    /// Class used to determine the download speed of the network connection.
    /// The speed is computed by timing the download of the data at the given URL.
    /// </summary>
    internal class DownloadSpeed
    {
		public event DownloadDataCompletedEventHandler CalculationCompleted;
		public event DownloadProgressChangedEventHandler ProgressChanged;

        private String url;
        private long? bps = null;
        /// <summary>
        /// Set by DownloadCompleted when a download ends and cleared by Calc; BPS waits on it, so
        /// BPS blocks until the measurement finishes or the wait times out.
        /// </summary>
        private ManualResetEvent doneEvent = new ManualResetEvent(false);
        private Exception ex = null;
        private bool calculated = false;

        public DownloadSpeed(String url)
            : this(url, true)
        {
        }

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        /// <param name="url"></param>
        /// <param name="autoCalc"></param>
        public DownloadSpeed(String url, Boolean autoCalc)
        {
            this.url = url;
            if (autoCalc)
                Calc();
        }

        public void Calc()
        {
            // Marked before the download starts, so a BPS read during the download waits on the
            // event instead of starting a second download.
            calculated = true;
            ex = null;
            bps = null;
            doneEvent.Reset();
            process();
        }

        public long BPS
        {
            get
            {

                try
                {
                    if (!calculated)
                        Calc();

                    // Waits at most 200 seconds; on timeout bps is still null, the cast below
                    // throws, and the catch returns Program.DownloadBPS instead.
                    doneEvent.WaitOne(200000);
                    // Also throws when the download failed or was cancelled, because bps is then
                    // left null and the fallback value is used.
                    return (long)bps;
                }
                catch (Exception)
                {
                    return (long)Program.DownloadBPS;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public float EstimatedTimeSeconds(long bytes)
        {
            // Integer division, rounded down before the result becomes a float: 5000 bytes at 2000
            // B/s gives 2, not 2.5. A BPS of 0 throws DivideByZeroException.
            return bytes / BPS;
        }

		// Elapsed time is measured with DateTime.UtcNow, not DateTime.Now.
        private void DownloadCompleted(Object sender, DownloadDataCompletedEventArgs e)
        {
            DateTime theCurr = System.DateTime.UtcNow;
            // The start time arrives as the UserState passed to DownloadDataAsync, so each
            // download measures its own elapsed time.
            DateTime theInit = (DateTime)e.UserState;

            long deltaTickCountUtc = theCurr.Ticks - theInit.Ticks;
			// There are 10,000,000 ticks in a second: 25,000,000 ticks gives 2.5 s, and 1,000,000
			// bytes over that is 400,000 B/s.
			float deltaSec = (theCurr.Ticks - theInit.Ticks) / 10000000.0f;

            try
            {
                if (!e.Cancelled && e.Error == null)
                {
                    Byte[] data = e.Result;
                    long numBytes = data.Length;
                    bps = (long)(numBytes / deltaSec);

                }
                ex = e.Error;
            }
            finally
            {
                // Set in finally so a waiting BPS reader is released even if reading the result
                // throws.
                doneEvent.Set();
            }
        }

        /// <summary>
        /// Create the WebClient -> URL, and the event handler methods where required
        /// </summary>
        internal void process()
        {
            WebClient wc = new WebClient();
            Uri uri = new Uri(url);

            wc.DownloadDataCompleted += new DownloadDataCompletedEventHandler(DownloadCompleted);
			// Handlers are attached when process runs, so subscribing to these events after Calc
			// has started has no effect on that download.
			if (CalculationCompleted != null)
				wc.DownloadDataCompleted += CalculationCompleted;
			if (ProgressChanged != null)
				wc.DownloadProgressChanged += ProgressChanged;

			// The UTC start time goes in as the user token and comes back in the completed event
			// args.
			wc.DownloadDataAsync(uri, System.DateTime.UtcNow );
        }
    }
}
