using System;

namespace DockLib
{
	/// <summary>
	/// Represent all possible usages of a progress bar.
	/// Automatic and Manual naming convention used for the progress meter
	/// Automatic lets the class keep a running total of 
	/// accomplished tasks on its own
	/// Manual lets the programmer manually set the progress meter
	/// Old value is kept if not set in MarkPartialProgress()
	/// </summary>
	public class ProgressStatus
	{
		private int m_totalFiles;
		private long m_totalBytes;
		private long m_CurrentBytes;
		private int m_CurrentFiles;
		private string m_CurrentFile;
		private bool m_fileStarted;
		
		/// <summary>
		/// Time the component was created
		/// </summary>
		private DateTime m_startTime = DateTime.Now;	
		public DateTime StartTime
		{
			get { return m_startTime; }
		}

		public string CurrentFile
		{
			get { return m_CurrentFile; }
		}

		public int CurrentFileNumber
		{
			get { return m_CurrentFiles; }
		}

		public int OfTotalFiles
		{
			get { return m_totalFiles; }
		}
		
		// Number of bytes that have already been processed
		public long CurrentBytes
		{
			get { return m_CurrentBytes; }
		}
		
		// Total number of bytes
		// Useful for filesystem copy operations: if amount of bytes to copy
		// is known up front then AddTransferred whenever new bytes are processed
		public long OfTotalBytes
		{
			get { return m_totalBytes; }
		}

		// Show percentage done
		public int PercentComplete
		{
			get
			{
				// With a total of zero the divisor is zero, so the double result is NaN or
				// infinity and the int cast gives no meaningful percentage. Example: 250 of 1000
				// bytes gives 250 / 10 = 25.
				return (int)((double)m_CurrentBytes / (0.01 * m_totalBytes));
			}
		}

		// Running time since StartTime
		public TimeSpan ElapsedTime
		{
			get
			{
				DateTime now = DateTime.Now;
				return now - StartTime;
			}
		}

		// Estimated time left
		public TimeSpan EstimatedTimeToCompletion
		{
            get
            {
                double remainingBytes = (double)(m_totalBytes - m_CurrentBytes);
                double processedBytesPerSeconds =
                        (double)m_CurrentBytes /
                            ElapsedTime.TotalSeconds;
                // Before any bytes are processed the rate is zero, and the estimate reports zero
                // instead of dividing by zero. Example: 200 of 1000 bytes in 10 s gives 20 B/s, so
                // 800 remaining bytes take 40 s.
                double numSeconds = (processedBytesPerSeconds == 0) ? 0 :
                        remainingBytes / processedBytesPerSeconds;
                return TimeSpan.FromSeconds(numSeconds);
            }
		}

		/// <summary>
		/// Initial constructor for the progress meter.
		/// </summary>
		/// <param name="totalFiles">Total number of files to be processed.</param>
		/// <param name="totalBytes">Total number of bytes to be processed.</param>
		public ProgressStatus(int totalFiles, long totalBytes)
		{
			m_totalBytes = totalBytes;
			m_totalFiles = totalFiles;
			m_CurrentBytes = 0;
		}

		/// <summary>
		/// Call StartProgress prior to processing a new file.
		/// </summary>
		/// <param name="currentFile">Name of the file being processed.</param>
		public void StartProgress(string currentFile)
		{
			// Counts the file as started; MarkProgress does not count the same file again.
			m_CurrentFiles += 1;
			m_fileStarted = true;
			m_CurrentFile = currentFile;
		}

		/// <summary>
		/// Call MarkPartialProgress: do not mark complete
		/// Method for marking progress that does not increment file count
		/// Will reset the time remaining
		/// </summary>
		/// <param name="currentBytes">Number of bytes of file to add to total.</param>
		public void MarkPartialProgress(long currentBytes)
		{
			// Adds to the byte total only; the file counter and current file name stay as they
			// were.
			m_CurrentBytes += currentBytes;
		}

		/// <summary>
		/// Call MarkProgress after file processing progress is complete.
		/// Adds the current bytes to the total as well as incrementing the current file counter.
		/// Will also reset the time remaining
		/// </summary>
		/// <param name="currentBytes">Number of bytes of file to add to total.</param>
		public void MarkProgress(string currentFile, long currentBytes)
		{
			if (!m_fileStarted)
				m_CurrentFiles += 1;
			m_fileStarted = false;
			m_CurrentBytes += currentBytes;
			m_CurrentFile = currentFile;
		}
 	}
}
