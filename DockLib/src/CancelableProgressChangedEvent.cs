using System.ComponentModel;

namespace DockLib
{
    /// <summary>
    /// Progress report whose listener can ask the worker to stop by setting Cancel.
    /// </summary>
    public class CancelableProgressChangedEvent : ProgressChangedEventArgs
    {
        public bool Cancel { get; set; }

        public CancelableProgressChangedEvent(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
        }
    }
}
