using System;

namespace DockLib
{
    public enum FailedReason
    {
        Exception
    }

    /// <summary>
    /// A file that could not be updated, with the reason and, for a failure by exception, the
    /// exception.
    /// </summary>
    public class FileFailedEventArgs : EventArgs
    {
        public string File { get; private set; }
        public FailedReason Reason { get; private set; }
        public Exception Exception { get; private set; }

        public FileFailedEventArgs(string file, Exception ex)
        {
            File = file;
            Reason = FailedReason.Exception;
            Exception = ex;
        }

        public FileFailedEventArgs(string file, FailedReason reason)
        {
            File = file;
            Reason = reason;
        }
    }
}
