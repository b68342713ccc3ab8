namespace DockLib.EventProcessingService {
    
    
    /// <summary>
    /// Enum used to determine platform
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OS", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Model" +
        "s")]
    public enum OS : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mac = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Windows = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mac64 = 10,
        
        WIN_OS = Windows,
        
        MAC_OS = Mac,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.Status", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Model" +
        "s")]
    public enum StatusEnumStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenEmpty = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogModelNullOrEmpty = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManualNotUpdated = 200,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdatedManualFound = 201,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAlreadyRegistered = 300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceNotRegistered = 316,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenKeyIsEmpty = 301,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityTokenKeyMismatch = 302,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DidEmpty = 303,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UuidEmpty = 304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsnEmpty = 305,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SerialNumberEmpty = 306,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StolenDevice = 307,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoreThanOneDeviceFound = 308,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceExistInSystem = 309,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceDoesNotExistInSystem = 310,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SameSerialNumberRegisteredMultipleTimes = 311,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SerialNumberExists = 312,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceModelNullOrEmpty = 313,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserExistsInSystem = 401,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDoesNotExistsInSystem = 402,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserUpdatedSuccessfully = 403,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserWithFaultyDeviceFailedToRegister = 404,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GlobalAnnouncement = 501,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAnnouncement = 502,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAnnouncement = 504,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveAnnouncements = 505,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnouncementStatusUpdated = 506,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BroadcastIdNullOrZero = 507,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupportAdmin = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AppUIValidateSuccess = 601,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusRequestNull = 701,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusRequestHeaderNull = 702,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkFlowStatusModelNull = 703,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLTMUSubscribed = 650,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceModelUnrecognized = 651,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessKeyNotFound = 652,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessKeyProductUnrecognized = 653,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceAlreadyLTMUSubscribed = 654,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CardAlreadyRedeemed = 801,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 314,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 315,
        
        Exists = DeviceExistInSystem,
        
        Pass = Success,
        
        OK = Success,
        
        StatusSuccess = Success,
        
        CodeAlreadyUsed = CardAlreadyRedeemed,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum.StatusType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Model" +
        "s")]
    public enum StatusEnumStatusType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = -3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = -4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check = -5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDENORLogType", Namespace="http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Model" +
        "s")]
    public enum DALDENORLogType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 4,
        
        BaseException = Error,
        
        DALDENORDock = Info,
        
        FatalException = Critical,
        
        HTTPCall = Error,
        
        LogDebug = Info,
        
        MethodCall = Info,
        
        Regular = Info,
        
        XNDLOGTYPE_RUNNINGPROCESS = Info,
        
        Information = Info,
        
        LogError = Error,
        
        DALDENOR_LOG_ERROR = Error,
        
        DALDENORWarn = Warning,
        
        Fatal = Critical,
    }

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://services.calvora.com/enterprise/", ConfigurationName="EventProcessingService.ICalvoRaServiceOperationContracts")]
    public interface ICalvoRaServiceOperationContracts {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/HelloRa" +
			"nd", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/HelloRa" +
            "ndResponse")]
		string HelloBrisanix();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetMan" +
			"ifest", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetMan" +
            "ifestResponse")]
		ManifestResponse GetManifest(ManifestRequest manifestRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetApp" +
			"licationManifest", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetApp" +
            "licationManifestResponse")]
		ManifestResponse GetApplicationManifest(ManifestRequest manifestRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetMapD" +
			"ata", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetMapD" +
            "ataResponse")]
		MapDataResponse GetMapData(MapDataRequest mapDataRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Authenti" +
			"cateUser", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Authenti" +
            "cateUserResponse")]
		AuthenticateResponse AuthenticateUser(AuthenticateRequest authenticateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/UpdateU" +
			"serFromClient", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/UpdateU" +
            "serFromClientResponse")]
		RegisterResponse UpdateUserFromClient(RegisterRequest registerRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Registe" +
			"rUserFromClient", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Registe" +
            "rUserFromClientResponse")]
		RegisterResponse RegisterUserFromClient(RegisterRequest registerRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Registe" +
			"rFleetUser", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Registe" +
            "rFleetUserResponse")]
		RegisterResponse RegisterFleetUser(RegisterRequest registerRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/LogEntr" +
			"y", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/LogEntr" +
            "yResponse")]
		void LogEntry(LogRequest logRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Regist" +
			"erDeviceFromClient", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Regist" +
            "erDeviceFromClientResponse")]
		RegisterResponse RegisterDeviceFromClient(RegisterRequest registerRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Authen" +
			"ticateDevice", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Authen" +
            "ticateDeviceResponse")]
		AuthenticateDeviceResponse AuthenticateDevice(AuthenticateRequest authenticateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Remove" +
			"DeviceRecords", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Remove" +
            "DeviceRecordsResponse")]
		AuthenticateDeviceResponse RemoveDeviceRecords(AuthenticateRequest authenticateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Upload" +
			"DrariNo", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Upload" +
            "DrariNoResponse")]
		DrariNoResponse UploadDrariNo(DrariNoRequest drariNoRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Upload" +
			"POIRatings", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Upload" +
            "POIRatingsResponse")]
		POIResponse UploadPOIRatings(POIRequest poiRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetAnn" +
			"ouncements", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetAnn" +
            "ouncementsResponse")]
		AnnouncementResponse GetAnnouncements(AnnouncementRequest announcementRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Update" +
			"AnnouncementStatus", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Update" +
            "AnnouncementStatusResponse")]
		AnnouncementResponse UpdateAnnouncementStatus(AnnouncementRequest announcementRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Update" +
			"AllAnnouncementAsRead", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Update" +
            "AllAnnouncementAsReadResponse")]
		AnnouncementResponse UpdateAllAnnouncementAsRead(AnnouncementRequest announcementRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Valida" +
			"teDockUi", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Valida" +
            "teDockUiResponse")]
		AppUIResponse ValidateDockUi(AppUIRequest appUiRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetCom" +
			"pleteManifest", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetCom" +
            "pleteManifestResponse")]
		FullManifestResponse GetCompleteManifest(FullManifestRequest fullManifestRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetDev" +
			"iceManual", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetDev" +
            "iceManualResponse")]
		GetManualResponse GetDeviceManual(GetManualRequest getManualRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetWor" +
			"kFlowStatus", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetWor" +
            "kFlowStatusResponse")]
		WorkFlowStatusResponse SetWorkFlowStatus(WorkFlowStatusRequest workFlowStatusRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Enter" +
			"AccessKey", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Enter" +
            "AccessKeyResponse")]
		EnterAccessKeyResponse EnterAccessKey(EnterAccessKeyRequest enterAccessKeyRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetLic" +
			"enseFile", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetLic" +
            "enseFileResponse")]
		GetLicenseFileResponse GetLicenseFile(GetLicenseFileRequest getLicenseFileRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetPur" +
			"chasedManifest", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetPur" +
            "chasedManifestResponse")]
		ManifestResponse GetPurchasedManifest(ManifestRequest manifestRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetSer" +
			"verStatus", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetSer" +
            "verStatusResponse")]
		string GetServerStatus();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetTel" +
			"lBrisanixCategories", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetTel" +
            "lBrisanixCategoriesResponse")]
		DrariNoResponse GetDrariNoCategories(DrariNoRequest drariNoRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetCur" +
			"rentDrariNoCategory", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetCur" +
            "rentDrariNoCategoryResponse")]
		DrariNoResponse GetCurrentDrariNoCategory(DrariNoRequest drariNoRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Activa" +
			"teLicense", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Activa" +
            "teLicenseResponse")]
		ActivateResponse ActivateLicense(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD1" +
			"00RenewalActivationCode", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD1" +
            "00RenewalActivationCodeResponse")]
		ActivateResponse GetHD100RenewalActivationCode(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetTra" +
			"fficExpiration", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetTra" +
            "fficExpirationResponse")]
		ActivateResponse GetTrafficExpiration(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetBan" +
			"ners", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetBan" +
            "nersResponse")]
		BannerResponse GetBanners(BannerRequest bannerRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/PairHD" +
			"100WithTND", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/PairHD" +
            "100WithTNDResponse")]
		PairHD100Response PairHD100WithTND(PairHD100Request HD100Request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/IsHD1" +
			"00Paired", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/IsHD1" +
            "00PairedResponse")]
		PairHD100Response IsHD100Paired(PairHD100Request HD100Request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetUnP" +
			"airedHD100", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetUnP" +
            "airedHD100Response")]
		PairHD100Response GetUnPairedHD100(PairHD100Request HD100Request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetPai" +
			"redHD100", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetPai" +
            "redHD100Response")]
		PairHD100Response GetPairedHD100(PairHD100Request HD100Request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Delete" +
			"PairedHD100", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Delete" +
            "PairedHD100Response")]
		PairHD100Response DeletePairedHD100(PairHD100Request HD100Request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD" +
			"100Expiration", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD" +
            "100ExpirationResponse")]
		ActivateResponse GetHD100Expiration(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD" +
			"100ExpirationDates", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetHD" +
            "100ExpirationDatesResponse")]
		ActivateResponse GetHD100ExpirationDates(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/RenewH" +
			"D100Expiration", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/RenewH" +
            "D100ExpirationResponse")]
		ActivateResponse RenewHD100Expiration(ActivateRequest activateRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Insert" +
			"Analytics", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/Insert" +
            "AnalyticsResponse")]
		AnalyticsResponse InsertAnalytics(AnalyticsRequest analyticsRequest);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetSen" +
			"dLogsRepInfo", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetSen" +
            "dLogsRepInfoResponse")]
		SendLogResponse GetSendLogsRepInfo(SendLogRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetP" +
			"reference", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetP" +
            "referenceResponse")]
		PreferenceResponse SetPreference(PreferenceRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetP" +
			"reference", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetP" +
            "referenceResponse")]
		PreferenceResponse GetPreference(PreferenceRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetDev" +
			"iceSurvey", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/GetDev" +
            "iceSurveyResponse")]
		SurveyResponse GetDeviceSurvey(SurveyRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetDev" +
			"iceSurvey", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/SetDev" +
            "iceSurveyResponse")]
		SurveyResponse SetDeviceSurvey(SurveyRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/IsCha" +
			"tLiveActive", ReplyAction="http://services.calvora.com/enterprise/ICalvoRaServiceOperationContracts/IsCha" +
            "tLiveActiveResponse")]
		bool IsChatLiveActive();
	}
}
