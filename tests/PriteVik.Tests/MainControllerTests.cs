using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using DockController;
using DockLib;
using DockLib.EventProcessingService;
using Xunit;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;

namespace PriteVik.Tests
{
    /// <summary>
    /// MainController's device registration and authentication, and RegistrationController's user
    /// registration, against an event service hosted on 127.0.0.1, for a device folder the test
    /// lays out. The client database is the one in the install folder; each test's device has its
    /// own USN, so its rows are its own.
    /// </summary>
    public class MainControllerTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "controller-" + Guid.NewGuid().ToString("N"));
        readonly string usn = "U" + Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly EventService service = new EventService();
        readonly ServiceHost host;

        public MainControllerTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string url = "http://127.0.0.1:" + port + "/eventprocessingservice.svc";
            host = new ServiceHost(service, new Uri(url));
            host.AddServiceEndpoint(typeof(ICalvoRaServiceOperationContracts), new BasicHttpBinding(), "");
            host.Open();
            // Mono's ServiceHost.Open leaves an ambient transaction on this thread; every
            // SQLiteConnection.Open would enlist in it, and the first would keep the database locked.
            System.Transactions.Transaction.Current = null;

            string drive = Path.Combine(root, "device") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(drive);
            File.WriteAllLines(drive + RMDevice.IDFileName(DocUtils.ApplicationType.TND),
                new[] { "DID=D" + usn, "USN=" + usn, "UUID=ID" + usn, "DSN=S" + usn, "SWVER=5.1", "FirstUseDate=2020-03-04" });
            RMDevice device = RMDevice.GetDeviceInfo(drive, DocUtils.ApplicationType.TND);
            Assert.True(device.AssignDrive(drive));

            Program.DevelopmentService = url;
            Program.CachePath = Path.Combine(root, "Cache");
            Program.HDDevices = new StringCollection();
            Program.CurrentDevice = device;
            Program.IsDeviceConnected = true;
            Program.Online = true;
            Program.IsUserRegistered = false;
            Program.DeviceAuthenticated = false;
        }

        public void Dispose()
        {
            host.Close();
            Program.Online = false;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void RegistersAndAuthenticatesANewDevice()
        {
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());

            Assert.True(Program.DeviceAuthenticated);
            Assert.Equal(usn, service.DeviceRegistration.ProductModel.USN);
            // The token the registration answered with is stored and sent back to authenticate.
            Assert.Equal("token-" + usn, service.DeviceAuthentication.Header.SecurityTokenKey);
            Assert.Equal("SN-" + usn, Program.CurrentDevice.SerialNumber);
            Assert.Equal("1", DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "DeviceRegistration"));
            Assert.Equal("Nav 5000", Program.DeviceModel);
            // Nobody has registered as this device's user.
            Assert.Equal(usn, service.UserAuthentication.AuthenticateModel.USN);
            Assert.False(Program.IsUserRegistered);
        }

        [Fact]
        public void ADeviceTheServerDoesNotAuthenticateIsNotRegistered()
        {
            service.RefuseAuthentication = true;
            Assert.Equal(ControllerStatus.IsNotRegisteredDevice, MainController.Instance.Authenticated());
            Assert.False(Program.DeviceAuthenticated);
            Assert.Null(service.UserAuthentication);
        }

        [Fact]
        public void AnswersWithoutContentStillRegisterAndAuthenticate()
        {
            service.NoContent = true;
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Assert.True(Program.DeviceAuthenticated);
        }

        [Fact]
        public void ARefusedRegistrationFailsBeforeAuthentication()
        {
            service.RegisterStatus = StatusEnumStatus.Failure;
            Assert.Equal(ControllerStatus.GetDeviceFailed, MainController.Instance.Authenticated());
            Assert.False(Program.DeviceAuthenticated);
            Assert.Null(service.DeviceAuthentication);
        }

        [Fact]
        public void RegistrationPushesAStoredMapDownloadStatusWithTheDeviceToken()
        {
            MainController.Instance.Authenticated();
            DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", "MapDownloadComplete", Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

            Assert.Equal(ControllerStatus.DeviceRegistered, MainController.Instance.DoDeviceRegistration());

            Assert.Equal("MapDownloadComplete", service.WorkFlow.WorkFlowStatusModel.CurrentMapDownloadWorkFlowStatus);
            Assert.Equal("token-" + usn, service.WorkFlow.Header.SecurityTokenKey);
            Assert.Equal("", DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "MapDownloadWorkFlowStatus"));
        }

        [Fact]
        public void RegistersTheUserAndAuthenticatesThemNextTime()
        {
            MainController.Instance.Authenticated();
            RegistrationController user = RegistrationController.Instance;
            Fill(user);

            Assert.Equal(ControllerStatus.RegistrationSuccessful, user.DoUserRegistration());

            LoginModel sent = service.UserRegistration.LoginModel;
            Assert.Equal(new object[] { "Ann", "Lee", "1 Main St", "Austin", "TX", "USA", "78701", "5125550100", "ann@example.com", "Female", "30 - 39", "Super C|", "Acme", 3, true },
                new object[] { sent.FirstName, sent.LastName, sent.Address1, sent.City, sent.State, sent.Country, sent.ZipCode, sent.PhoneNumber, sent.Email, sent.Sex, sent.AgeRange, sent.RVUsed, sent.RVBrand, sent.RVVacationFrequency, sent.ReceiveUpdate });
            Assert.Equal("SN-" + usn, service.UserRegistration.Header.SerialNumber);
            Assert.True(Program.IsUserRegistered);
            Assert.Equal("Ann Lee", Program.RegisteredTo);
            Assert.True(MainController.Instance.IsUserRegistered);

            // On the next start the user comes from SQLite and the server confirms them.
            Program.IsUserRegistered = false;
            user.FirstName = user.Email = "";
            Assert.Equal(ControllerStatus.IsRegisteredDevice, MainController.Instance.Authenticated());
            Assert.True(Program.IsUserRegistered);
            Assert.Equal("SN-" + usn, service.UserAuthentication.Header.SerialNumber);
            Assert.Equal("Ann", user.FirstName);
            Assert.Equal("ann@example.com", user.Email);
        }

        [Fact]
        public void AnEmptyRequiredFieldOrABadEmailSendsNothing()
        {
            MainController.Instance.Authenticated();
            RegistrationController user = RegistrationController.Instance;
            Fill(user);
            user.City = " ";
            Assert.Equal(ControllerStatus.UserRegistrationFailed, user.DoUserRegistration());
            Assert.Contains(Languages.GetString("City"), user.ValidationMessage.ToString());

            Fill(user);
            user.Email = "ann.example.com";
            Assert.Equal(ControllerStatus.UserRegistrationFailed, user.DoUserRegistration());
            Assert.Equal(Languages.GetString("TNDDock206"), user.ValidationMessage.ToString());

            Assert.Null(service.UserRegistration);
            Assert.False(Program.IsUserRegistered);
        }

        [Fact]
        public void ARefusedUserRegistrationShowsTheServersMessage()
        {
            MainController.Instance.Authenticated();
            RegistrationController user = RegistrationController.Instance;
            Fill(user);
            service.UserStatus = StatusEnumStatus.Failure;

            Assert.Equal(ControllerStatus.UserRegistrationFailed, user.DoUserRegistration());

            Assert.Equal("refused ann@example.com", user.ValidationMessage.ToString());
            Assert.False(Program.IsUserRegistered);
            Assert.False(MainController.Instance.IsUserRegistered);
        }

        static void Fill(RegistrationController user)
        {
            user.FirstName = "Ann";
            user.LastName = "Lee";
            user.Address1 = "1 Main St";
            user.Address2 = "";
            user.City = "Austin";
            user.State = "TX";
            user.Country = "USA";
            user.ZipCode = "78701";
            user.PhoneNumber = "5125550100";
            user.Email = "ann@example.com";
            user.Sex = SexType.Female;
            user.AgeRange = "30 - 39";
            user.RVUsed = "Super C|";
            user.RVBrand = "Acme";
            user.RVVacationFrequency = 3;
            user.ReceiveUpdate = true;
        }

        /// <summary>
        /// Registers every device, issuing "token-&lt;USN&gt;"; authenticates a device that sends its
        /// token back, and a user it has registered for that device's serial number.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class EventService : ICalvoRaServiceOperationContracts
        {
            public StatusEnumStatus RegisterStatus = StatusEnumStatus.Success;
            public StatusEnumStatus UserStatus = StatusEnumStatus.Success;
            public bool RefuseAuthentication, NoContent;
            public RegisterRequest DeviceRegistration, UserRegistration;
            public AuthenticateRequest DeviceAuthentication, UserAuthentication;
            public WorkFlowStatusRequest WorkFlow;
            readonly StringCollection users = new StringCollection();

            static ResponseHeader Header(StatusEnumStatus status, string token = null, string message = null)
            {
                return new ResponseHeader { Status = status, SecurityTokenKey = token, Message = message };
            }

            static ProductModel Product(string usn)
            {
                return new ProductModel { SerialNumber = "SN-" + usn, ProductCode = "Nav 5000", ModelName = "Nav 5000" };
            }

            public RegisterResponse RegisterDeviceFromClient(RegisterRequest request)
            {
                DeviceRegistration = request;
                var response = new RegisterResponse { ResponseHeader = Header(RegisterStatus, "token-" + request.ProductModel.USN) };
                ((ResponseBase)response).ResponseContent = NoContent ? null : Product(request.ProductModel.USN);
                return response;
            }

            public AuthenticateDeviceResponse AuthenticateDevice(AuthenticateRequest request)
            {
                DeviceAuthentication = request;
                string token = "token-" + request.AuthenticateModel.USN;
                bool known = !RefuseAuthentication && request.Header.SecurityTokenKey == token;
                var response = new AuthenticateDeviceResponse { ResponseHeader = Header(known ? StatusEnumStatus.Exists : StatusEnumStatus.DeviceNotRegistered, token) };
                ((ResponseBase)response).ResponseContent = NoContent ? null : Product(request.AuthenticateModel.USN);
                return response;
            }

            public AuthenticateResponse AuthenticateUser(AuthenticateRequest request)
            {
                UserAuthentication = request;
                bool known = users.Contains(request.Header.SerialNumber);
                return new AuthenticateResponse { ResponseHeader = Header(known ? StatusEnumStatus.Exists : StatusEnumStatus.Failure) };
            }

            public RegisterResponse RegisterUserFromClient(RegisterRequest request)
            {
                UserRegistration = request;
                if (UserStatus == StatusEnumStatus.Success)
                    users.Add(request.Header.SerialNumber);
                return new RegisterResponse { ResponseHeader = Header(UserStatus, null, UserStatus == StatusEnumStatus.Success ? null : "refused " + request.LoginModel.Email) };
            }

            public RegisterResponse UpdateUserFromClient(RegisterRequest request) => RegisterUserFromClient(request);

            public WorkFlowStatusResponse SetWorkFlowStatus(WorkFlowStatusRequest request)
            {
                WorkFlow = request;
                return new WorkFlowStatusResponse { ResponseHeader = Header(StatusEnumStatus.Success) };
            }

            public string HelloBrisanix() => null;
            public ManifestResponse GetManifest(ManifestRequest request) => null;
            public ManifestResponse GetApplicationManifest(ManifestRequest request) => null;
            public MapDataResponse GetMapData(MapDataRequest request) => null;
            public RegisterResponse RegisterFleetUser(RegisterRequest request) => null;
            public void LogEntry(LogRequest request) { }
            public AuthenticateDeviceResponse RemoveDeviceRecords(AuthenticateRequest request) => null;
            public DrariNoResponse UploadDrariNo(DrariNoRequest request) => null;
            public POIResponse UploadPOIRatings(POIRequest request) => null;
            public AnnouncementResponse GetAnnouncements(AnnouncementRequest request) => null;
            public AnnouncementResponse UpdateAnnouncementStatus(AnnouncementRequest request) => null;
            public AnnouncementResponse UpdateAllAnnouncementAsRead(AnnouncementRequest request) => null;
            public AppUIResponse ValidateDockUi(AppUIRequest request) => null;
            public FullManifestResponse GetCompleteManifest(FullManifestRequest request) => null;
            public GetManualResponse GetDeviceManual(GetManualRequest request) => null;
            public EnterAccessKeyResponse EnterAccessKey(EnterAccessKeyRequest request) => null;
            public GetLicenseFileResponse GetLicenseFile(GetLicenseFileRequest request) => null;
            public ManifestResponse GetPurchasedManifest(ManifestRequest request) => null;
            public string GetServerStatus() => null;
            public DrariNoResponse GetDrariNoCategories(DrariNoRequest request) => null;
            public DrariNoResponse GetCurrentDrariNoCategory(DrariNoRequest request) => null;
            public ActivateResponse ActivateLicense(ActivateRequest request) => null;
            public ActivateResponse GetHD100RenewalActivationCode(ActivateRequest request) => null;
            public ActivateResponse GetTrafficExpiration(ActivateRequest request) => null;
            public BannerResponse GetBanners(BannerRequest request) => null;
            public PairHD100Response PairHD100WithTND(PairHD100Request request) => null;
            public PairHD100Response IsHD100Paired(PairHD100Request request) => null;
            public PairHD100Response GetUnPairedHD100(PairHD100Request request) => null;
            public PairHD100Response GetPairedHD100(PairHD100Request request) => null;
            public PairHD100Response DeletePairedHD100(PairHD100Request request) => null;
            public ActivateResponse GetHD100Expiration(ActivateRequest request) => null;
            public ActivateResponse GetHD100ExpirationDates(ActivateRequest request) => null;
            public ActivateResponse RenewHD100Expiration(ActivateRequest request) => null;
            public AnalyticsResponse InsertAnalytics(AnalyticsRequest request) => null;
            public SendLogResponse GetSendLogsRepInfo(SendLogRequest request) => null;
            public PreferenceResponse SetPreference(PreferenceRequest request) => null;
            public PreferenceResponse GetPreference(PreferenceRequest request) => null;
            public SurveyResponse GetDeviceSurvey(SurveyRequest request) => null;
            public SurveyResponse SetDeviceSurvey(SurveyRequest request) => null;
            public bool IsChatLiveActive() => false;
        }
    }
}
