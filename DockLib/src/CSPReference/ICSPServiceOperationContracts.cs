namespace DockLib.CSPReference {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ConnectService.calvora.com/enterprise/", ConfigurationName="CSPReference.ICSPServiceOperationContracts")]
    public interface ICSPServiceOperationContracts {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/HelloRan" +
            "d", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/HelloBrisanix" +
            "Response")]
        string HelloBrisanix();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Register" +
            "User", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Register" +
            "UserResponse")]
        DockLib.CSPReference.RegisterResponse RegisterUser(DockLib.CSPReference.RegisterRequest registerRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Register" +
            "NewUser", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Register" +
            "NewUserResponse")]
        DockLib.CSPReference.RegisterNewResponse RegisterNewUser(DockLib.CSPReference.RegisterNewRequest registerRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateUser", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateUserResponse")]
        DockLib.CSPReference.AuthenticateResponse AuthenticateUser(DockLib.CSPReference.AuthenticateRequest authenticateRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateUserByDataStore", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateUserByDataStoreResponse")]
        DockLib.CSPReference.AuthenticateResponse AuthenticateUserByDataStore(string LoginID, string Password, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetRole" +
            "ByLogin", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetRole" +
            "ByLoginResponse")]
        DockLib.CSPReference.UserRoleModel GetRoleByLogin(string LoginID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAppli" +
            "cationMenu", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAppli" +
            "cationMenuResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.MenuModel> GetApplicationMenu(int userid, int fleedid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUsers" +
            "", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUsers" +
            "Response")]
        DockLib.CSPReference.UsersResponse GetUsers(DockLib.CSPReference.UsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserB" +
            "yUserID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserB" +
            "yUserIDResponse")]
        DockLib.CSPReference.UserRecord GetUserByUserID(int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateU" +
            "ser", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateU" +
            "serResponse")]
        DockLib.CSPReference.UpdateUserResponse UpdateUser(DockLib.CSPReference.UpdateUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUser" +
            "", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUser" +
            "Response")]
        DockLib.CSPReference.AddUserResponse AddUser(DockLib.CSPReference.AddUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLooku" +
            "pModelData", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLooku" +
            "pModelDataResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.LookupModel> GetLookupModelData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllL" +
            "ookupModelData", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllL" +
            "ookupModelDataResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.LookupModel> GetAllLookupModelData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserP" +
            "reference", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserP" +
            "referenceResponse")]
        DockLib.CSPReference.UserPreferenceModel GetUserPreference(int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserP" +
            "referenceList", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserP" +
            "referenceListResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.UserWidgetModel> GetUserPreferenceList(int UserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUser" +
            "Preferences", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUser" +
            "PreferencesResponse")]
        void AddUserPreferences(DockLib.CSPReference.UserPreferenceModel objUserPreference);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveUs" +
            "erPreferenceList", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveUs" +
            "erPreferenceListResponse")]
        void SaveUserPreferenceList(System.Collections.Generic.List<DockLib.CSPReference.UserWidgetModel> widgetList, int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllU" +
            "serRoles", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllU" +
            "serRolesResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.UserRoleModel> GetAllUserRoles();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllFle" +
            "ets", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAllFle" +
            "etsResponse")]
        DockLib.CSPReference.FleetResponse GetAllFleets(DockLib.CSPReference.FleetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFleet" +
            "ByCompanyCode", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFleet" +
            "ByCompanyCodeResponse")]
        DockLib.CSPReference.FleetModel GetFleetByCompanyCode(string CompanyCode, string DataStorename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateF" +
            "leet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateF" +
            "leetResponse")]
        DockLib.CSPReference.FleetResponse UpdateFleet(DockLib.CSPReference.FleetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddFleet" +
            "", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddFleet" +
            "Response")]
        DockLib.CSPReference.FleetResponse AddFleet(DockLib.CSPReference.FleetCreateModel request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetCompa" +
            "nyCodeByLogin", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetCompa" +
            "nyCodeByLoginResponse")]
        string GetCompanyCodeByLogin(string LoginID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDataS" +
            "toreNamesByCompanyCode", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDataS" +
            "toreNamesByCompanyCodeResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.DataStore> GetDataStoreNamesByCompanyCode(string CompanyCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDataS" +
            "toreNamesByUserID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDataS" +
            "toreNamesByUserIDResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.DataStore> GetDataStoreNamesByUserID(int UserID, string CompanyCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DeleteU" +
            "serFromDataStore", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DeleteU" +
            "serFromDataStoreResponse")]
        bool DeleteUserFromDataStore(int userID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContr" +
            "acts/UpdateUserLastLoggedIn")]
        void UpdateUserLastLoggedIn(int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesMa" +
            "nagerNameExist", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesMa" +
            "nagerNameExistResponse")]
        bool DoesManagerNameExist(string FWUserID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesEm" +
            "ailExist", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesEm" +
            "ailExistResponse")]
        bool DoesEmailExist(string LoginID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetHelp" +
            "Videos", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetHelp" +
            "VideosResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.HelpVideos> GetHelpVideos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserM" +
            "anuals", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetUserM" +
            "anualsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.UserManualModel> GetUserManuals();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDownl" +
            "oads", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetDownl" +
            "oadsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.DownloadModel> GetDownloads();


        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/RemoveUs" +
            "er", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/RemoveUs" +
            "erResponse")]
        bool RemoveUser(string userID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetWidge" +
            "ts", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetWidge" +
            "tsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.WidgetsModel> GetWidgets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddFle" +
            "et_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddFle" +
            "et_SymeRaResponse")]
        DockLib.CSPReference.SymeRaFleetResponseModel AddFleet_SymeRa(DockLib.CSPReference.SymeRaFleetRequestModel model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUse" +
            "r_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddUse" +
            "r_SymeRaResponse")]
        DockLib.CSPReference.SymeRaUserResponseModel AddUser_SymeRa(DockLib.CSPReference.SymeRaUserRequestModel user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetCust" +
            "omerInfo_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetCust" +
            "omerInfo_SymeRaResponse")]
        DockLib.CSPReference.SymeRaUserResponseModel GetCustomerInfo_SymeRa(string CustomerAlias, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateF" +
            "leet_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/UpdateF" +
            "leet_SymeRaResponse")]
        DockLib.CSPReference.SymeRaFleetResponseModel UpdateFleet_SymeRa(DockLib.CSPReference.SymeRaFleetRequestModel model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SetFlee" +
            "tActiveFlag_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SetFlee" +
            "tActiveFlag_SymeRaResponse")]
        DockLib.CSPReference.SymeRaResponseModel SetFleetActiveFlag_SymeRa(string CustomerAlias, bool IsActive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesFl" +
            "eetExist_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/DoesFl" +
            "eetExist_SymeRaResponse")]
        DockLib.CSPReference.SymeRaFleetResponseModel DoesFleetExist_SymeRa(string CustomerAlias);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tPlansFeaturesApplications", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tPlansFeaturesApplicationsResponse")]
        DockLib.CSPReference.FleetCreateModel GetFleetPlansFeaturesApplications(string CompanyCode, string DataStorename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "FleetPlansFeaturesApplications", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "FleetPlansFeaturesApplicationsResponse")]
        DockLib.CSPReference.FleetResponse UpdateFleetPlansFeaturesApplications(DockLib.CSPReference.FleetCreateModel request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/ResetP" +
            "assword_Verify", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/ResetP" +
            "assword_VerifyResponse")]
        DockLib.CSPReference.ResetPasswordResponseModel ResetPassword_Verify(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/ResetP" +
            "assword", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/ResetP" +
            "asswordResponse")]
        DockLib.CSPReference.ResetPasswordResponseModel ResetPassword(string token, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetEmpty" +
            "CreateFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetEmpty" +
            "CreateFleetResponse")]
        DockLib.CSPReference.FleetCreateModel GetEmptyCreateFleet();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetRepor" +
            "tingGroups", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetRepor" +
            "tingGroupsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.ReportingGroup> GetReportingGroups(string CompanyCode, string DataStorename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateCSPUser", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticateCSPUserResponse")]
        DockLib.CSPReference.AuthenticateCSPResponse AuthenticateCSPUser(DockLib.CSPReference.AuthenticateCSPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetGrou" +
            "ps", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetGrou" +
            "psResponse")]
        DockLib.CSPReference.Groups GetGroups(string CompanyCode, string DataStorename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Change" +
            "Password", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Change" +
            "PasswordResponse")]
        bool ChangePassword(int UserID, int FleetID, string OldPassword, string NewPassword, int NumOfDays);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddWebAn" +
            "alytics", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddWebAn" +
            "alyticsResponse")]
        DockLib.CSPReference.ResponseBase AddWebAnalytics(DockLib.CSPReference.WebAnalyticsModel objWeb);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Passwo" +
            "rdFoundInHistory", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Passwo" +
            "rdFoundInHistoryResponse")]
        bool PasswordFoundInHistory(int UserID, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetConf" +
            "igurationSetting", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetConf" +
            "igurationSettingResponse")]
        DockLib.CSPReference.ConfigurationSettingModel GetConfigurationSetting(string SettingName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetGlobal" +
            "Message", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetGlobal" +
            "MessageResponse")]
        string GetGlobalMessage();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetActiv" +
            "eReleaseNotes", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetActiv" +
            "eReleaseNotesResponse")]
        DockLib.CSPReference.ReleaseNotesResponse GetActiveReleaseNotes(string Type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAppli" +
            "cationsByFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAppli" +
            "cationsByFleetResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.ApplicationModel> GetApplicationsByFleet(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Simple" +
            "AddUserToFleet_SymeRa", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Simple" +
            "AddUserToFleet_SymeRaResponse")]
        DockLib.CSPReference.SimpleAddSymeRaUserToFleetResponse SimpleAddUserToFleet_SymeRa(string CustomerAlias, string Email, string FirstName, string LastName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/NewUser" +
            "SetUp", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/NewUser" +
            "SetUpResponse")]
        DockLib.CSPReference.NewUserSetUpResponse NewUserSetUp(DockLib.CSPReference.NewUserSetUpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTrai" +
            "ningSessions", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTrai" +
            "ningSessionsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.TrainingSessionsModel> GetTrainingSessions();

        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "ages", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "agesResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.GlobalMessageModel> GetMessages();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "ageTypes", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "ageTypesResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.GlobalUserMessageTypeModel> GetMessageTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "ageByID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMess" +
            "ageByIDResponse")]
        DockLib.CSPReference.GlobalMessageModel GetMessageByID(int MessageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "Message", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "MessageResponse")]
        string UpdateMessage(DockLib.CSPReference.GlobalMessageModel Message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddMess" +
            "age", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddMess" +
            "ageResponse")]
        int AddMessage(DockLib.CSPReference.GlobalMessageModel Message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Get" +
            "CurrentAlerts", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Get" +
            "CurrentAlertsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.GlobalMessageModel> GetCurrentAlerts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticationForTools", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Authen" +
            "ticationForToolsResponse")]
        bool AuthenticationForTools(string LoginID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Get" +
            "AlertPollingTime", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Get" +
            "AlertPollingTimeResponse")]
        int GetAlertPollingTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SendWe" +
            "lcomeEmailHD100", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SendWe" +
            "lcomeEmailHD100Response")]
        void SendWelcomeEmailHD100(DockLib.CSPReference.NewUserSetUpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tModelByID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tModelByIDResponse")]
        DockLib.CSPReference.FleetModel GetFleetModelByID(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tInfoByFleetID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetFlee" +
            "tInfoByFleetIDResponse")]
        DockLib.CSPReference.FleetInfoModel GetFleetInfoByFleetID(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMenuI" +
            "temByID", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetMenuI" +
            "temByIDResponse")]
        DockLib.CSPReference.MenuModel GetMenuItemByID(int MenuID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddTrue" +
            "TrackGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddTrue" +
            "TrackGroupResponse")]
        DockLib.CSPReference.TrueTrackGroupResponse AddTrueTrackGroup(DockLib.CSPReference.TrueTrackGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "TrueTrackGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "TrueTrackGroupResponse")]
        DockLib.CSPReference.TrueTrackGroupResponse DeleteTrueTrackGroup(DockLib.CSPReference.TrueTrackGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTG" +
            "roupsAndVehiclesForFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTG" +
            "roupsAndVehiclesForFleetResponse")]
        DockLib.CSPReference.TrueTrackGroupsResponse GetTTGroupsAndVehiclesForFleet(DockLib.CSPReference.TrueTrackGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTV" +
            "ehicleGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTV" +
            "ehicleGroupResponse")]
        DockLib.CSPReference.TrueTrackVehicleGroupResponse GetTTVehicleGroup(DockLib.CSPReference.TrueTrackVehicleGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "TTVehicleGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "TTVehicleGroupResponse")]
        DockLib.CSPReference.TrueTrackVehicleGroupResponse UpdateTTVehicleGroup(DockLib.CSPReference.TrueTrackVehicleGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTGr" +
            "oupSettings", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTTGr" +
            "oupSettingsResponse")]
        DockLib.CSPReference.TrueTrackGroupSettingsResponse GetTTGroupSettings(DockLib.CSPReference.TrueTrackGroupSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "GroupSettings", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "GroupSettingsResponse")]
        DockLib.CSPReference.TrueTrackGroupSettingsResponse UpdateGroupSettings(DockLib.CSPReference.TrueTrackGroupSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetStat" +
            "es", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetStat" +
            "esResponse")]
        System.Collections.Generic.Dictionary<string, string> GetStates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddNewA" +
            "ddressBook", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddNewA" +
            "ddressBookResponse")]
        DockLib.CSPReference.TrueTrackAddressBookGroupResponse AddNewAddressBook(string AddressBookName, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "AddressBook", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "AddressBookResponse")]
        DockLib.CSPReference.TrueTrackAddressBookGroupResponse DeleteAddressBook(int AddressBookGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookGroups", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookGroupsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.AddressBookGroup> GetAddressBookGroups(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionsByAddressBook", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionsByAddressBookResponse")]
        DockLib.CSPReference.TrueTrackAllLocationsModel GetLocationsByAddressBook(int AddressBookGroupID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddNewL" +
            "ocation", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/AddNewL" +
            "ocationResponse")]
        DockLib.CSPReference.TrueTrackLocation AddNewLocation(DockLib.CSPReference.TrueTrackLocation NewLocation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/EditLocat" +
            "ion", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/EditLocat" +
            "ionResponse")]
        DockLib.CSPReference.TrueTrackLocation EditLocation([System.ServiceModel.MessageParameterAttribute(Name="EditLocation")] DockLib.CSPReference.TrueTrackLocation EditLocation1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tion", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionResponse")]
        DockLib.CSPReference.TrueTrackLocation GetLocation(int LocationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookLocations", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookLocationsResponse")]
        DockLib.CSPReference.TrueTrackAddressBookGroupLocationsModel GetAddressBookLocations(int AddressBookGroupID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTrue" +
            "TrackGroupsByFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetTrue" +
            "TrackGroupsByFleetResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.TrueTrackGroupModel> GetTrueTrackGroupsByFleet(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookGroupsByFleetAndTTG", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetAddr" +
            "essBookGroupsByFleetAndTTGResponse")]
        DockLib.CSPReference.TrueTrackAddressBookGroupModel GetAddressBookGroupsByFleetAndTTG(int TrueTrackGroupID, int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionsByFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionsByFleetResponse")]
        DockLib.CSPReference.TrueTrackAllLocationsModel GetLocationsByFleet(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "Locations", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Delete" +
            "LocationsResponse")]
        bool DeleteLocations(System.Collections.Generic.List<int> LocationIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SendETA" +
            "Request", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SendETA" +
            "RequestResponse")]
        void SendETARequest(string RequestID, string CompanyCode, string Datastore, System.Collections.Generic.List<string> TruckIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "ETA", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "ETAResponse")]
        DockLib.CSPReference.FleetETAReportResponseModel UpdateETA(DockLib.CSPReference.FleetETAReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetETAR" +
            "eport", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetETAR" +
            "eportResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.FleetETAReportModel> GetETAReport(string RequestID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetVehic" +
            "lesByFleet", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetVehic" +
            "lesByFleetResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.Vehicle> GetVehiclesByFleet(int FleetID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "AddressBookGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Update" +
            "AddressBookGroupResponse")]
        DockLib.CSPReference.TrueTrackUpdateLocationGroupResponse UpdateAddressBookGroup(int AddressBookGroupID, int FleetID, string CompanyCode, string Datastore, string RequestID, System.Collections.Generic.List<DockLib.CSPReference.TrueTrackLocation> NewLocationList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tions", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetLoca" +
            "tionsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.TrueTrackLocation> GetLocations(int FleetID, System.Collections.Generic.List<int> LocationIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Verify" +
            "LocationsForBulkUpload", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/Verify" +
            "LocationsForBulkUploadResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.TrueTrackVerifyLocationsModel> VerifyLocationsForBulkUpload(int FleetID, System.Collections.Generic.List<DockLib.CSPReference.TrueTrackVerifyLocationsModel> LocationsForUpload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveBu" +
            "lkLocations", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveBu" +
            "lkLocationsResponse")]
        System.Collections.Generic.List<DockLib.CSPReference.TrueTrackLocation> SaveBulkLocations(System.Collections.Generic.List<DockLib.CSPReference.TrueTrackLocation> Locations);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveTru" +
            "eTrackAddressBookGroupsChanges", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/SaveTru" +
            "eTrackAddressBookGroupsChangesResponse")]
        DockLib.CSPReference.TrueTrackAddressBookGroupSaveSyncResponse SaveTrueTrackAddressBookGroupsChanges(int TrueTrackGroupID, System.Collections.Generic.List<int> AddressBookGroupIDs, string RequestID, int FleetID, string CompanyCode, string Datastore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetVehic" +
            "lesByTrueTrackGroup", ReplyAction="http://ConnectService.calvora.com/enterprise/ICSPServiceOperationContracts/GetVehic" +
            "lesByTrueTrackGroupResponse")]
        System.Collections.Generic.List<string> GetVehiclesByTrueTrackGroup(int TrueTrackGroupID);
    }
}
