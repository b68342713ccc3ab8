using System;
using System.Collections.Generic;
using System.IO;
using DockLib;
using DockLib.EventProcessingService;
using static DockLib.DocUtils;
using System.Diagnostics;
using System.Windows.Forms;


namespace DockController
{
    public partial class MainController : IMainController
    {
        /// <summary>
        /// IMainView instance
        /// </summary>
        private IMainView mainView;
        public IMainView MainView
        {
            get { return mainView; }
            set { mainView = value; }
        }

        /// <summary>
        /// Serial number backing value
        /// </summary>
        private string serialNumber;

        public event UpdateDeviceDelegate UpdateDeviceEvent;
        public event ShowDeviceLetterDelegate ShowDeviceLetterEvent;
        public event UpdateApplicationDelegate UpdateApplicationEvent;
        public event ShowTNDDockUpdateDelegate ShowTNDDockUpdateEvent;
        public event RedirectToHomeDelegate RedirectToHomeEvent;
        public event UpdateHeaderDelegate UpdateHeaderEvent;

        /// <summary>
        /// ClientManifestModel instance
        /// </summary>
        public ManifestModel ClientManifestModel { get; set; }

        /// <summary>
        /// Client manifest instance
        /// </summary>
        private Manifest clientManifest;

        /// <summary>
        /// The current mmanifest
        /// </summary>
        public Manifest Manifest { get; set; }

        /// <summary>
        /// The current complete Manifest containing all files that should be on the dock
        /// </summary>
        public Manifest FullManifest { get; set; }

        /// <summary>
        /// The current complete Manifest containing all purchased files that should be on the dock
        /// </summary>
        public Manifest PurchasedManifest { get; set; }

        /// <summary>
        /// Client manifest 
        /// </summary>
        public Manifest ClientManifest
        {
            get
            {
                if (clientManifest == null)
                {
                    string manifestFileLocation = Program.CachePath + Path.DirectorySeparatorChar + "ClientCache" + Path.DirectorySeparatorChar +
                        "manifest.xml";
                    if (File.Exists(manifestFileLocation))
                    {
                        clientManifest = Manifest.FromDisk(manifestFileLocation);
                    }

                }
                return clientManifest;
            }
            set
            {
                clientManifest = value;
            }
        }

        private ControllerStatus _updateMessage;

        /// <summary>
        /// The message that will show up on the GUI
        /// </summary>
        public ControllerStatus UpdateMessage
        {
            get { return _updateMessage; }
            set { _updateMessage = value; }
        }

        /// <summary>
        /// The restore status
        /// </summary>
        public ControllerStatus RestoreStatus { get; set; }

        /// <summary>
        /// The status of the file updates
        /// </summary>
        public UpdateStatus UpdateStatus { get; set; }

        /// <summary>
        /// The status of map file updates
        /// </summary>
        public MapUpdateStatus MapUpdateStatus { get; set; }

        /// <summary>
        /// The status of the diagnostic tests
        /// </summary>
        public DiagnosticStatus DiagnosticStatus { get; set; }

        /// <summary>
        /// Whether or not updates are available on the server
        /// </summary>
        public bool UpdatesAvailable { get; set; }

        /// <summary>
        /// Whether or not map data updates are available on the server
        /// </summary>
        public bool MapUpdatesAvailable { get; set; }

        /// <summary>
        /// Whether or not dock application updates are available on the server
        /// </summary>
        public bool DockUpdatesAvailable { get; set; }

        /// <summary>
        /// The date updates were last checked 
        /// </summary>
        public string LastUpdatedDate { get; set; }

        /// <summary>
        /// The database for the TNDockClient
        /// </summary>
        public string TNDDockClientDbPath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB" + Path.DirectorySeparatorChar + "TNDockClient.sqlite.DB");
            }
        }

        public string ConnectionString
        {
            get
            {
                    return "Data Source=" + TNDDockClientDbPath + ";Pooling=true;FailIfMissing=false";
            }
        }





        /// <summary>
        /// Whether or not the user is registered
        /// </summary>
        public bool IsUserRegistered
        {
            get
            {
                Program.IsUserRegistered = GetUserRegistration();
                return Program.IsUserRegistered;
            }
        }

        /// <summary>
        /// The devices found
        /// </summary>
        public RMDevices Devices { get; set; }

        /// <summary>
        /// DID string value
        /// </summary>
        public string DID { get; set; }

        /// <summary>
        /// DockVersion string value
        /// </summary>
        public string DockVersion { get; set; }

        /// <summary>
        /// DSN string value
        /// </summary>
        public string DSN { get; set; }

        /// <summary>
        /// MAPVER string value
        /// </summary>
        public string MAPVER { get; set; }

        /// <summary>
        /// SDID string value
        /// </summary>
        public string SDID { get; set; }

        /// <summary>
        /// SerialNumber string value
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return Program.CurrentDevice.SerialNumber;
            }
            set { Program.CurrentDevice.SerialNumber = value; }
        }

        /// <summary>
        /// DALDENORVersion string value
        /// </summary>
        public string DALDENORVersion { get; set; }

        /// <summary>
        /// USN string value
        /// </summary>
        public string USN { get; set; }

        /// <summary>
        /// UUID string value
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// WebServiceVersion string value
        /// </summary>
        public string WebServiceVersion { get; set; }

        /// <summary>
        /// DeviceManifest diciotnary value
        /// </summary>
        public Dictionary<string, ManifestModel> DeviceManifest { get; set; }

        /// <summary>
        /// Getter for the singleton instance
        /// </summary>
        public static MainController Instance
        {
            get
            {
                return instance;
            }

        }

        /// <summary>
        /// Get the manifest for the specified device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public ControllerStatus GetManifest(RMDevice device)
        {
            Program.Log.Info("Inside GetManifest in MainController");
            DockLib.DALDENORLogger.Log(LogPosition.Start, "Get Manifest in controller", DALDENORLogType.DALDENORDock);
            ControllerStatus status = ControllerStatus.Failed;
            ApplicationType AppID = (ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            Program.Manifest = null;
            if (!device.IsConnected(AppID))
            {
            }
            else if (!DownLoader.HaveInternetConnection() || serverDown)
            {
                if (device.Manifest == null || !device.Manifest.ComponentsDownloaded)
                {
                    return status;
                }
            }
            if (device.IsConnected(AppID))
            {
                MoveRMDirectory(device);
            }
            if (DownLoader.HaveInternetConnection() && !serverDown)
            {
                try
                {

                    Program.Log.Info("Checking Server for Updated Files");
                    ManifestRequest request = new ManifestRequest();
                    RequestHeader header = new RequestHeader();
                    header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    AuthenticateModel acs = new AuthenticateModel();
                    acs.USN = Program.CurrentDevice.USN;
                    request.AuthenticateModel = acs;
                    request.Header = header;
                    CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    ManifestResponse response = null;
                    for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                response = proxy.GetManifest(request);
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            Program.Log.Debug(e.Message);
                        }
                    }

                    if (response == null || response.ManifestModel == null)
                    {
                        Program.ManifestModel = null;
                        Program.Manifest = null;
                        UpdatesAvailable = false;
                        UpdateStatus = UpdateStatus.Failed;
                    }
                    else
                    {
                        Program.ManifestModel = response.ManifestModel;
                        DeviceManifest = new Dictionary<string, ManifestModel>();
                        DeviceManifest.Add(device.DeviceID, response.ManifestModel);

                        string jsonResult = ObjectCopier.SerializeToString(response.ManifestModel);
                        Manifest man = new Manifest(jsonResult);
                        Manifest = man;
                        Program.Manifest = man;

                        if (device.Manifest == null && File.Exists(device.CacheRoot + Path.DirectorySeparatorChar + "manifest.xml"))
                        {
                            Program.Log.Info("Constructing manifest for the device using the manifest file in cache.");
                            Manifest manifestFromCache = Manifest.FromDisk(device.CacheRoot + Path.DirectorySeparatorChar + "manifest.xml");
                            device.Manifest = manifestFromCache;
                        }

                        if (device.Manifest == null ||
                            !device.Manifest.IsSame(man))
                        {
                            // really only want the files that are different and/or aren't in existance
                            UpdatesAvailable = true;
                            UpdateStatus = UpdateStatus.CheckNeeded;
                            Manifest = man;
                            Program.Manifest = man;
                        }
                        else
                        {
                            // device's manifest is the same as the one its connected to
                        }

                    }

                    if (response == null)
                        status = ControllerStatus.ManifestServiceException;
                    else
                        status = (response.ResponseHeader.Status == DockLib.EventProcessingService.StatusEnumStatus.Pass) ? ControllerStatus.Success : ControllerStatus.ManifestServiceException;
                    
                    if (Manifest == null)
                    {
                        if (!device.IsConnected(AppID) && (device.ProductID == null || device.VendorID == null))
                        { }
                        else
                        {
                           Program.Log.Warn("Manifest is null after GetManifest in MainController)" + device.DeviceID + " Last Download error : " + DownLoader.LastError);
                           DockLib.DALDENORLogger.Log(LogPosition.Information, string.Format("Error on get Manifest for deviceID:{0}", device.DeviceID), DALDENORLogType.DALDENORDock);
                       }
                    }
                    else
                    {
                        if (UpdatesAvailable)
                        {
                            //regenerate and write the manifest for the device since there is an update available
                            try
                            {
                                Manifest.ToDisk(device.CacheRoot + Path.DirectorySeparatorChar + "DeviceManifest.xml");
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    bool internetDown = CheckInternetConnectionLost(ex);
                    DockLib.DALDENORLogger.Log(LogPosition.Exception, string.Format(ex.Message == null ? "Get manifest exception" : ex.Message), DALDENORLogType.DALDENORDock);
                    if (!internetDown)
                    {
                        Program.Log.Error("GetManifest failed in MainController with exception : " + ex.Message);
                    }
                    else
                    {
                        Program.Log.Error("GetManifest failed in MainController as internet was down with exception : " + ex.Message);
                    }
                }
                finally
                {
                    Program.Log.Info("End of GetManifest in MainController");
                    DockLib.DALDENORLogger.Log(LogPosition.End, "Get Manifest in controller", DALDENORLogType.DALDENORDock);
                }
            }
            return status;
        }

        /// <summary>
        /// Get the full manifest for the device. This is the manifest for all the files that should be on the dock.
        /// It's up to the caller to determine if the files need to be updated, repaired etc.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public ControllerStatus GetFullManifest(RMDevice device)
        {
            Program.Log.Info("Inside GetFullManifest in MainController");
            DockLib.DALDENORLogger.Log(LogPosition.Start, "Get FullManifest in controller", DALDENORLogType.DALDENORDock);
            ControllerStatus status = ControllerStatus.Failed;
            ApplicationType AppID = (ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            Program.FullManifest = null;
            
            if (DownLoader.HaveInternetConnection() && !serverDown)
            {
                try
                {

                    Program.Log.Info("Checking Server for Updated Files");
                    FullManifestRequest request = new FullManifestRequest();
                    RequestHeader header = new RequestHeader();
                    header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    AuthenticateModel acs = new AuthenticateModel();
                    acs.USN = Program.CurrentDevice.USN;
                    request.AuthenticateModel = acs;
                    request.Header = header;
                    CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    FullManifestResponse response = null;
                    for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                response = proxy.GetCompleteManifest(request);
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            Program.Log.Debug(e.Message);
                        }
                    }

                    if (response == null || response.FullManifestModel == null)
                    {
                        Program.FullManifestModel = null;
                        Program.FullManifest = null;
                        UpdatesAvailable = false;
                        UpdateStatus = UpdateStatus.Failed;
                    }
                    else
                    {
                        Program.FullManifestModel = response.FullManifestModel;

                        string jsonResult = ObjectCopier.SerializeToString(response.FullManifestModel);
                        Manifest man = new Manifest(jsonResult);
                        FullManifest = man;
                        Program.FullManifest = man;
                    }

                    status = (response.ResponseHeader.Status == DockLib.EventProcessingService.StatusEnumStatus.Pass) ? ControllerStatus.Success : ControllerStatus.ManifestServiceException;

                    if (FullManifest == null)
                    {
                        if (!device.IsConnected(AppID) && (device.ProductID == null || device.VendorID == null))
                        { }
                        else
                        {
                            Program.Log.Warn("Manifest is null after GetFullManifest in MainController)" + device.DeviceID + " Last Download error : " + DownLoader.LastError);
                            DockLib.DALDENORLogger.Log(LogPosition.Information, string.Format("Error on get Manifest for deviceID:{0}", device.DeviceID), DALDENORLogType.DALDENORDock);
                        }
                    }

                    try
                    {
                        FullManifest.ToDisk(device.CacheRoot + Path.DirectorySeparatorChar + "RepairManifest.xml");
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ex)
                {
                    bool internetDown = CheckInternetConnectionLost(ex);
                    DockLib.DALDENORLogger.Log(LogPosition.Exception, string.Format(ex.Message == null ? "Get manifest exception" : ex.Message), DALDENORLogType.DALDENORDock);
                    if (!internetDown)
                    {
                        Program.Log.Error("GetFullManifest failed in MainController with exception : " + ex.Message);
                    }
                    else
                    {
                        Program.Log.Error("GetFullManifest failed in MainController as internet was down with exception : " + ex.Message);
                    }
                }
                finally
                {
                    Program.Log.Info("End of GetFullManifest in MainController");
                    DockLib.DALDENORLogger.Log(LogPosition.End, "Get Full Manifest in controller", DALDENORLogType.DALDENORDock);
                }
            }
            return status;
        }

        public ControllerStatus GetLicenseFile(RMDevice device, FileUpdater updater)
        {
            DockLib.DALDENORLogger.Log(LogPosition.Start, "GetLicenseFile in controller", DALDENORLogType.DALDENORDock);
            ControllerStatus status = ControllerStatus.Failed;

            try
            {
                if (DownLoader.HaveInternetConnection() && !serverDown)
                {

                    GetLicenseFileRequest request = new GetLicenseFileRequest();
                    RequestHeader header = new RequestHeader();
                    header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    AuthenticateModel acs = new AuthenticateModel();
                    acs.USN = Program.CurrentDevice.USN;
                    request.AuthenticateModel = acs;
                    request.Header = header;
                    CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    GetLicenseFileResponse response = null;
                    for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                response = proxy.GetLicenseFile(request);
                                if (response.ResponseHeader.Status == StatusEnumStatus.Pass)
                                {
                                    status = ControllerStatus.Success;
                                    updater.setLicenseInfo(response.Target,
                                                           response.InstallPath,
                                                           response.FileName,
                                                           response.LicenseBytes);
                                }

                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            Program.Log.Debug(e.Message);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                bool internetDown = CheckInternetConnectionLost(ex);
                DockLib.DALDENORLogger.Log(LogPosition.Exception, string.Format(ex.Message == null ? "GetPurchasedManifest exception" : ex.Message), DALDENORLogType.DALDENORDock);
                if (!internetDown)
                {
                    Program.Log.Error("GetLicenseFile failed in MainController with exception : " + ex.Message);
                }
                else
                {
                    Program.Log.Error("GetLicenseFile failed in MainController as internet was down with exception : " + ex.Message);
                }
            }
            finally
            {
                DockLib.DALDENORLogger.Log(LogPosition.End, "GetLicenseFile in controller", DALDENORLogType.DALDENORDock);
            }

            return status;
        }

        /// <summary>
        /// Get the manifest for the device that is completely filled in with all files from all 
        /// apps the user has purchased for this device. Files will not be actually downloaded. 
        /// This is useful so licenses can be calculated without doing downloads from the web service
        /// etc.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public ControllerStatus GetPurchasedManifest(RMDevice device)
        {
            Program.Log.Info("Inside GetPurchasedManifest in MainController");
            DockLib.DALDENORLogger.Log(LogPosition.Start, "GetPurchasedManifest in controller", DALDENORLogType.DALDENORDock);
            ControllerStatus status = ControllerStatus.Failed;
            ApplicationType AppID = (ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            Program.PurchasedManifest = null;
            if (DownLoader.HaveInternetConnection() && !serverDown)
            {
                try
                {

                    Program.Log.Info("Checking Server for Updated Files");
                    ManifestRequest request = new ManifestRequest();
                    RequestHeader header = new RequestHeader();
                    header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                    AuthenticateModel acs = new AuthenticateModel();
                    acs.USN = Program.CurrentDevice.USN;
                    request.AuthenticateModel = acs;
                    request.Header = header;
                    CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    ManifestResponse response = null;
                    for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                response = proxy.GetPurchasedManifest(request);
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            Program.Log.Debug(e.Message);
                        }
                    }

                    if (response == null || response.ManifestModel == null)
                    {
                        Program.PurchasedManifestModel = null;
                        Program.PurchasedManifest = null;
                        UpdatesAvailable = false;
                        UpdateStatus = UpdateStatus.Failed;
                    }
                    else
                    {
                        string jsonResult = ObjectCopier.SerializeToString(response.ManifestModel);
                        Manifest man = new Manifest(jsonResult);
                        PurchasedManifest = man;
                        Program.PurchasedManifest = man;
                    }

                    status = (response.ResponseHeader.Status == DockLib.EventProcessingService.StatusEnumStatus.Pass) ? ControllerStatus.Success : ControllerStatus.ManifestServiceException;

                    if (Manifest == null)
                    {
                        if (!device.IsConnected(AppID) && (device.ProductID == null || device.VendorID == null))
                        { }
                        else
                        {
                            Program.Log.Warn("Manifest is null after GetPurchasedManifest in MainController)" + device.DeviceID + " Last Download error : " + DownLoader.LastError);
                            DockLib.DALDENORLogger.Log(LogPosition.Information, string.Format("Error on GetPurchasedManifest for deviceID:{0}", device.DeviceID), DALDENORLogType.DALDENORDock);
                        }
                    }

                    try
                    {
                        PurchasedManifest.ToDisk(device.CacheRoot + Path.DirectorySeparatorChar + "PurchasedManifest.xml");
                    }
                    catch (Exception)
                    {
                    }


                }
                catch (Exception ex)
                {
                    bool internetDown = CheckInternetConnectionLost(ex);
                    DockLib.DALDENORLogger.Log(LogPosition.Exception, string.Format(ex.Message == null ? "GetPurchasedManifest exception" : ex.Message), DALDENORLogType.DALDENORDock);
                    if (!internetDown)
                    {
                        Program.Log.Error("GetPurchasedManifest failed in MainController with exception : " + ex.Message);
                    }
                    else
                    {
                        Program.Log.Error("GetPurchasedManifest failed in MainController as internet was down with exception : " + ex.Message);
                    }
                }
                finally
                {
                    Program.Log.Info("End of GetPurchasedManifest in MainController");
                    DockLib.DALDENORLogger.Log(LogPosition.End, "GetPurchasedManifest in controller", DALDENORLogType.DALDENORDock);
                }
            }
            return status;
        }

        public static bool UploadLogs(RMDevice device, int NumDays, string comments, string representativecode)
        {
            bool retVal = false;
            string devid = "";
            try
            {
                if (device != null)
                {
                    devid = device.DeviceID;
                    DockLib.Synchronizer.BackUpDeviceLogs(device, true, null); //force backup...
                }
                retVal = DockLib.DownLoader.UploadLogData(device, NumDays, Program.LaunchAppType, comments, representativecode);
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error Uploading Logs for Device " + devid + " From Upload Log Dialog: " + DALDENORDockException.GetFullDescription(ex));
            }
            return retVal;
        }

        public ControllerStatus GetApplication()
        {
            return ControllerStatus.Failed;
        }

        public void DownloadApplication(ApplicationInfo info)
        {
        }

        public void RegisterDevice(string userName, string passwordHash, RMDevice device)
        {
        }

        /// <summary>
        /// Authenticate the device with the server
        /// </summary>
        /// <returns>Whether or not the device is authorized for the dock client</returns>
        public ControllerStatus Authenticated()
        {
            ControllerStatus devStatus = ControllerStatus.IsNotRegisteredDevice;
            if (DeviceRegistered())
            {

                if (DoAuthentication() == ControllerStatus.Success)
                {
                    Program.DeviceAuthenticated = true;
                    registrationController.LoadSQLLiteUser(Program.CurrentDevice);
                    registrationController.AuthenticateUser(false);
                    devStatus = ControllerStatus.IsRegisteredDevice;
                }
                else
                {
                    Program.DeviceAuthenticated = false;
                    devStatus = ControllerStatus.IsNotRegisteredDevice;
                }
                
            }
            else
            {
                GetAccessControlList(Program.CurrentDevice);
                Program.DeviceAuthenticated = false;
                devStatus = ControllerStatus.GetDeviceFailed;
            }
            return devStatus;
        }
    }
}
