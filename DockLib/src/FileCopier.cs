/*
 * Copies one file through CopyProgress and reports how far it has got. Each cumulative byte count
 * from CopyProgress is turned into a delta for the shared ProgressStatus and raised again as a
 * CancelableProgressChangedEvent. The handler's Cancel answer is passed back to stop the copy and
 * is also kept in Cancel, which a failed copy sets as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

namespace DockLib
{
    public class FileCopier
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(FileCopier));

        public event ProgressChangedEventHandler progressChanged;

        protected ProgressStatus m_ProgressStatus;

        public Boolean Cancel { get; set; }

        public FileCopier(ProgressStatus progressStatus)
        {
            m_ProgressStatus = progressStatus;
        }

        protected Int64 m_LastBytesTransfer = 0;

        public void Copy(String fromFile, String toFile, String shortName)
        {
            CopyProgress copyProgressEvent = new CopyProgress(fromFile, toFile);
            copyProgressEvent.OnProgressChanged += new CopyProgress.ProgressChangeDelegate(ProgressChange);

            m_ProgressStatus.StartProgress(shortName);
            // Transferred is cumulative for the current file, so this baseline must start at zero
            // for each copy; for callbacks of 400 then 1000 bytes, ProgressChange marks 400 and
            // then 600.
            m_LastBytesTransfer = 0;
            copyProgressEvent.Copy(null);
            if (copyProgressEvent.CopyFailed)
                Cancel = true;
        }

        public void ProgressOnly(String shortName)
        {
            m_ProgressStatus.StartProgress(shortName);
        }

        protected void ProgressChange(Int64 FileSize, Int64 Transferred, ref Boolean outCancel)
        {
            m_ProgressStatus.MarkPartialProgress(Transferred - m_LastBytesTransfer);
            m_LastBytesTransfer = Transferred;

            CancelableProgressChangedEvent evt = new CancelableProgressChangedEvent(m_ProgressStatus.PercentComplete, m_ProgressStatus);
            progressChanged(this, evt);
            // Writing the handler's answer into the ref argument is how the cancel request reaches
            // CopyProgress; Cancel keeps the same value for the caller.
            outCancel = evt.Cancel;
            Cancel = outCancel;
        }
    }

    public class TransferFileFailedException : Exception
    {
        private List<String> _files;

        public IList<String> Files
        {
            // AsReadOnly wraps the list given to the constructor, so later changes to that list
            // still show through Files.
            get { return _files.AsReadOnly(); }
        }

        public TransferFileFailedException(List<String> files)
            : base("One or more files failed to transfer")
        {
            _files = files;
        }
        public TransferFileFailedException(String msg, List<String> files)
            : base(msg)
        {
            _files = files;
        }
    }

}
