namespace DockLib
{
    /// <summary>
    /// Receives the server's announcements when AnnouncementThreadObject completes.
    /// </summary>
    public delegate void AnnouncementCallBack(EventProcessingService.AnnouncementResponse response);

    // Progress display of the base window
    public delegate void SetBaseProgressBar(double value);
    public delegate void SetBaseProgressBarMessage(string title, string message);
    public delegate void SetBaseProgressBarTitle(string text);
    public delegate void EnableBaseProgressBar(bool show);

    /// <summary>
    /// Marks a map data file that can be downloaded to the device.
    /// </summary>
    public interface IDataMapFileDownloadItem
    {
    }
}
