namespace DockLib.EventProcessingService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CalvoRaServiceOperationContractsClient : System.ServiceModel.ClientBase<ICalvoRaServiceOperationContracts>, ICalvoRaServiceOperationContracts {
        
        public CalvoRaServiceOperationContractsClient() {
        }
        
        public CalvoRaServiceOperationContractsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CalvoRaServiceOperationContractsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CalvoRaServiceOperationContractsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CalvoRaServiceOperationContractsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string HelloBrisanix() {
            return base.Channel.HelloBrisanix();
        }
        
        public ManifestResponse GetManifest(ManifestRequest manifestRequest) {
            return base.Channel.GetManifest(manifestRequest);
        }
        
        public ManifestResponse GetApplicationManifest(ManifestRequest manifestRequest) {
            return base.Channel.GetApplicationManifest(manifestRequest);
        }
        
        public MapDataResponse GetMapData(MapDataRequest mapDataRequest) {
            return base.Channel.GetMapData(mapDataRequest);
        }
        
        public AuthenticateResponse AuthenticateUser(AuthenticateRequest authenticateRequest) {
            return base.Channel.AuthenticateUser(authenticateRequest);
        }
        
        public RegisterResponse UpdateUserFromClient(RegisterRequest registerRequest) {
            return base.Channel.UpdateUserFromClient(registerRequest);
        }
        
        public RegisterResponse RegisterUserFromClient(RegisterRequest registerRequest) {
            return base.Channel.RegisterUserFromClient(registerRequest);
        }
        
        public RegisterResponse RegisterFleetUser(RegisterRequest registerRequest) {
            return base.Channel.RegisterFleetUser(registerRequest);
        }
        
        public void LogEntry(LogRequest logRequest) {
            base.Channel.LogEntry(logRequest);
        }
        
        public RegisterResponse RegisterDeviceFromClient(RegisterRequest registerRequest) {
            return base.Channel.RegisterDeviceFromClient(registerRequest);
        }
        
        public AuthenticateDeviceResponse AuthenticateDevice(AuthenticateRequest authenticateRequest) {
            return base.Channel.AuthenticateDevice(authenticateRequest);
        }
        
        public AuthenticateDeviceResponse RemoveDeviceRecords(AuthenticateRequest authenticateRequest) {
            return base.Channel.RemoveDeviceRecords(authenticateRequest);
        }
        
        public DrariNoResponse UploadDrariNo(DrariNoRequest drariNoRequest) {
            return base.Channel.UploadDrariNo(drariNoRequest);
        }
        
        public POIResponse UploadPOIRatings(POIRequest poiRequest) {
            return base.Channel.UploadPOIRatings(poiRequest);
        }
        
        public AnnouncementResponse GetAnnouncements(AnnouncementRequest announcementRequest) {
            return base.Channel.GetAnnouncements(announcementRequest);
        }
        
        public AnnouncementResponse UpdateAnnouncementStatus(AnnouncementRequest announcementRequest) {
            return base.Channel.UpdateAnnouncementStatus(announcementRequest);
        }
        
        public AnnouncementResponse UpdateAllAnnouncementAsRead(AnnouncementRequest announcementRequest) {
            return base.Channel.UpdateAllAnnouncementAsRead(announcementRequest);
        }
        
        public AppUIResponse ValidateDockUi(AppUIRequest appUiRequest) {
            return base.Channel.ValidateDockUi(appUiRequest);
        }
        
        public FullManifestResponse GetCompleteManifest(FullManifestRequest fullManifestRequest) {
            return base.Channel.GetCompleteManifest(fullManifestRequest);
        }
        
        public GetManualResponse GetDeviceManual(GetManualRequest getManualRequest) {
            return base.Channel.GetDeviceManual(getManualRequest);
        }
        
        public WorkFlowStatusResponse SetWorkFlowStatus(WorkFlowStatusRequest workFlowStatusRequest) {
            return base.Channel.SetWorkFlowStatus(workFlowStatusRequest);
        }
        
        public EnterAccessKeyResponse EnterAccessKey(EnterAccessKeyRequest enterAccessKeyRequest) {
            return base.Channel.EnterAccessKey(enterAccessKeyRequest);
        }
        
        public GetLicenseFileResponse GetLicenseFile(GetLicenseFileRequest getLicenseFileRequest) {
            return base.Channel.GetLicenseFile(getLicenseFileRequest);
        }
        
        public ManifestResponse GetPurchasedManifest(ManifestRequest manifestRequest) {
            return base.Channel.GetPurchasedManifest(manifestRequest);
        }
        
        public string GetServerStatus() {
            return base.Channel.GetServerStatus();
        }
        
        public DrariNoResponse GetDrariNoCategories(DrariNoRequest drariNoRequest) {
            return base.Channel.GetDrariNoCategories(drariNoRequest);
        }
        
        public DrariNoResponse GetCurrentDrariNoCategory(DrariNoRequest drariNoRequest) {
            return base.Channel.GetCurrentDrariNoCategory(drariNoRequest);
        }
        
        public ActivateResponse ActivateLicense(ActivateRequest activateRequest) {
            return base.Channel.ActivateLicense(activateRequest);
        }
        
        public ActivateResponse GetHD100RenewalActivationCode(ActivateRequest activateRequest) {
            return base.Channel.GetHD100RenewalActivationCode(activateRequest);
        }
        
        public ActivateResponse GetTrafficExpiration(ActivateRequest activateRequest) {
            return base.Channel.GetTrafficExpiration(activateRequest);
        }
        
        public BannerResponse GetBanners(BannerRequest bannerRequest) {
            return base.Channel.GetBanners(bannerRequest);
        }
        
        public PairHD100Response PairHD100WithTND(PairHD100Request HD100Request) {
            return base.Channel.PairHD100WithTND(HD100Request);
        }
        
        public PairHD100Response IsHD100Paired(PairHD100Request HD100Request) {
            return base.Channel.IsHD100Paired(HD100Request);
        }
        
        public PairHD100Response GetUnPairedHD100(PairHD100Request HD100Request) {
            return base.Channel.GetUnPairedHD100(HD100Request);
        }
        
        public PairHD100Response GetPairedHD100(PairHD100Request HD100Request) {
            return base.Channel.GetPairedHD100(HD100Request);
        }
        
        public PairHD100Response DeletePairedHD100(PairHD100Request HD100Request) {
            return base.Channel.DeletePairedHD100(HD100Request);
        }
        
        public ActivateResponse GetHD100Expiration(ActivateRequest activateRequest) {
            return base.Channel.GetHD100Expiration(activateRequest);
        }
        
        public ActivateResponse GetHD100ExpirationDates(ActivateRequest activateRequest) {
            return base.Channel.GetHD100ExpirationDates(activateRequest);
        }
        
        public ActivateResponse RenewHD100Expiration(ActivateRequest activateRequest) {
            return base.Channel.RenewHD100Expiration(activateRequest);
        }
        
        public AnalyticsResponse InsertAnalytics(AnalyticsRequest analyticsRequest) {
            return base.Channel.InsertAnalytics(analyticsRequest);
        }
        
        public SendLogResponse GetSendLogsRepInfo(SendLogRequest request) {
            return base.Channel.GetSendLogsRepInfo(request);
        }
        
        public PreferenceResponse SetPreference(PreferenceRequest request) {
            return base.Channel.SetPreference(request);
        }
        
        public PreferenceResponse GetPreference(PreferenceRequest request) {
            return base.Channel.GetPreference(request);
        }
        
        public SurveyResponse GetDeviceSurvey(SurveyRequest request) {
            return base.Channel.GetDeviceSurvey(request);
        }
        
        public SurveyResponse SetDeviceSurvey(SurveyRequest request) {
            return base.Channel.SetDeviceSurvey(request);
        }
        
        public bool IsChatLiveActive() {
            return base.Channel.IsChatLiveActive();
        }
    }
}
