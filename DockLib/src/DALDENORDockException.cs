using System;
using System.Text;

namespace DockLib
{
    /// <summary>
    /// Raised by the library for dock failures; it wraps the original exception.
    /// </summary>
    [Serializable]
    public class DALDENORDockException : Exception
    {
        public DALDENORDockException(string message)
            : base(message)
        {
        }

        public DALDENORDockException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The type and message of the exception and of each inner exception, then the stack trace
        /// of the innermost one.
        /// </summary>
        public static string GetFullDescription(Exception ex)
        {
            if (ex == null)
                return "";
            StringBuilder description = new StringBuilder();
            Exception current = ex;
            while (true)
            {
                description.Append(current.GetType().Name + ": " + current.Message);
                if (current.InnerException == null)
                    break;
                description.Append(" ---> ");
                current = current.InnerException;
            }
            description.Append("\r\nStack=" + current.StackTrace);
            return description.ToString();
        }
    }
}
