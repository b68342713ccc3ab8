namespace DockLib
{
    /// <summary>
    /// The controller behind the windows.
    /// </summary>
    public interface IMainController
    {
    }

    /// <summary>
    /// The window the controller reports to.
    /// </summary>
    public interface IMainView
    {
        bool m_BMapDataFileUpdateAvailable { get; set; }
        void ModelEventUpdateDevice();
        DocUtils.ControllerStatus ModelEventUpdateApplication();
        DocUtils.ControllerStatus ModelEventShowTNDDockUpdate();
        DocUtils.ControllerStatus ModelEventShowDeviceLetter(string strPath);
        void ModelEventRedirectToHome();
        void ModelEventUpdateHeader();
    }
}
