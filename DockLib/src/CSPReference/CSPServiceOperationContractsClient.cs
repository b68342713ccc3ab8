namespace DockLib.CSPReference {
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CSPServiceOperationContractsClient : System.ServiceModel.ClientBase<ICSPServiceOperationContracts>, ICSPServiceOperationContracts {
        
        public CSPServiceOperationContractsClient() {
        }
        
        public CSPServiceOperationContractsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CSPServiceOperationContractsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CSPServiceOperationContractsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CSPServiceOperationContractsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string HelloBrisanix() {
            return base.Channel.HelloBrisanix();
        }
        
        public RegisterResponse RegisterUser(RegisterRequest registerRequest) {
            return base.Channel.RegisterUser(registerRequest);
        }
        
        public RegisterNewResponse RegisterNewUser(RegisterNewRequest registerRequest) {
            return base.Channel.RegisterNewUser(registerRequest);
        }
        
        public AuthenticateResponse AuthenticateUser(AuthenticateRequest authenticateRequest) {
            return base.Channel.AuthenticateUser(authenticateRequest);
        }
        
        public AuthenticateResponse AuthenticateUserByDataStore(string LoginID, string Password, int FleetID) {
            return base.Channel.AuthenticateUserByDataStore(LoginID, Password, FleetID);
        }
        
        public UserRoleModel GetRoleByLogin(string LoginID) {
            return base.Channel.GetRoleByLogin(LoginID);
        }
        
        public System.Collections.Generic.List<MenuModel> GetApplicationMenu(int userid, int fleedid) {
            return base.Channel.GetApplicationMenu(userid, fleedid);
        }
        
        public UsersResponse GetUsers(UsersRequest request) {
            return base.Channel.GetUsers(request);
        }
        
        public UserRecord GetUserByUserID(int userID) {
            return base.Channel.GetUserByUserID(userID);
        }
        
        public UpdateUserResponse UpdateUser(UpdateUserRequest request) {
            return base.Channel.UpdateUser(request);
        }
        
        public AddUserResponse AddUser(AddUserRequest request) {
            return base.Channel.AddUser(request);
        }
        
        public System.Collections.Generic.List<LookupModel> GetLookupModelData() {
            return base.Channel.GetLookupModelData();
        }
        
        public System.Collections.Generic.List<LookupModel> GetAllLookupModelData() {
            return base.Channel.GetAllLookupModelData();
        }
        
        public UserPreferenceModel GetUserPreference(int userID) {
            return base.Channel.GetUserPreference(userID);
        }
        
        public System.Collections.Generic.List<UserWidgetModel> GetUserPreferenceList(int UserID) {
            return base.Channel.GetUserPreferenceList(UserID);
        }
        
        public void AddUserPreferences(UserPreferenceModel objUserPreference) {
            base.Channel.AddUserPreferences(objUserPreference);
        }
        
        public void SaveUserPreferenceList(System.Collections.Generic.List<UserWidgetModel> widgetList, int UserID) {
            base.Channel.SaveUserPreferenceList(widgetList, UserID);
        }
        
        public System.Collections.Generic.List<UserRoleModel> GetAllUserRoles() {
            return base.Channel.GetAllUserRoles();
        }
        
        public FleetResponse GetAllFleets(FleetRequest request) {
            return base.Channel.GetAllFleets(request);
        }
        
        public FleetModel GetFleetByCompanyCode(string CompanyCode, string DataStorename) {
            return base.Channel.GetFleetByCompanyCode(CompanyCode, DataStorename);
        }
        
        public FleetResponse UpdateFleet(FleetRequest request) {
            return base.Channel.UpdateFleet(request);
        }
        
        public FleetResponse AddFleet(FleetCreateModel request) {
            return base.Channel.AddFleet(request);
        }
        
        public string GetCompanyCodeByLogin(string LoginID) {
            return base.Channel.GetCompanyCodeByLogin(LoginID);
        }
        
        public System.Collections.Generic.List<DataStore> GetDataStoreNamesByCompanyCode(string CompanyCode) {
            return base.Channel.GetDataStoreNamesByCompanyCode(CompanyCode);
        }
        
        public System.Collections.Generic.List<DataStore> GetDataStoreNamesByUserID(int UserID, string CompanyCode) {
            return base.Channel.GetDataStoreNamesByUserID(UserID, CompanyCode);
        }
        
        public bool DeleteUserFromDataStore(int userID, int FleetID) {
            return base.Channel.DeleteUserFromDataStore(userID, FleetID);
        }
        
        public void UpdateUserLastLoggedIn(int UserID) {
            base.Channel.UpdateUserLastLoggedIn(UserID);
        }
        
        public bool DoesManagerNameExist(string FWUserID, int FleetID) {
            return base.Channel.DoesManagerNameExist(FWUserID, FleetID);
        }
        
        public bool DoesEmailExist(string LoginID) {
            return base.Channel.DoesEmailExist(LoginID);
        }
        
        public System.Collections.Generic.List<HelpVideos> GetHelpVideos() {
            return base.Channel.GetHelpVideos();
        }
        
        public System.Collections.Generic.List<UserManualModel> GetUserManuals() {
            return base.Channel.GetUserManuals();
        }
        
        public System.Collections.Generic.List<DownloadModel> GetDownloads() {
            return base.Channel.GetDownloads();
        }
        
        public bool RemoveUser(string userID, int FleetID) {
            return base.Channel.RemoveUser(userID, FleetID);
        }
        
        public System.Collections.Generic.List<WidgetsModel> GetWidgets() {
            return base.Channel.GetWidgets();
        }
        
        public SymeRaFleetResponseModel AddFleet_SymeRa(SymeRaFleetRequestModel model) {
            return base.Channel.AddFleet_SymeRa(model);
        }
        
        public SymeRaUserResponseModel AddUser_SymeRa(SymeRaUserRequestModel user) {
            return base.Channel.AddUser_SymeRa(user);
        }
        
        public SymeRaUserResponseModel GetCustomerInfo_SymeRa(string CustomerAlias, string email) {
            return base.Channel.GetCustomerInfo_SymeRa(CustomerAlias, email);
        }
        
        public SymeRaFleetResponseModel UpdateFleet_SymeRa(SymeRaFleetRequestModel model) {
            return base.Channel.UpdateFleet_SymeRa(model);
        }
        
        public SymeRaResponseModel SetFleetActiveFlag_SymeRa(string CustomerAlias, bool IsActive) {
            return base.Channel.SetFleetActiveFlag_SymeRa(CustomerAlias, IsActive);
        }
        
        public SymeRaFleetResponseModel DoesFleetExist_SymeRa(string CustomerAlias) {
            return base.Channel.DoesFleetExist_SymeRa(CustomerAlias);
        }
        
        public FleetCreateModel GetFleetPlansFeaturesApplications(string CompanyCode, string DataStorename) {
            return base.Channel.GetFleetPlansFeaturesApplications(CompanyCode, DataStorename);
        }
        
        public FleetResponse UpdateFleetPlansFeaturesApplications(FleetCreateModel request) {
            return base.Channel.UpdateFleetPlansFeaturesApplications(request);
        }
        
        public ResetPasswordResponseModel ResetPassword_Verify(string email) {
            return base.Channel.ResetPassword_Verify(email);
        }
        
        public ResetPasswordResponseModel ResetPassword(string token, string password) {
            return base.Channel.ResetPassword(token, password);
        }
        
        public FleetCreateModel GetEmptyCreateFleet() {
            return base.Channel.GetEmptyCreateFleet();
        }
        
        public System.Collections.Generic.List<ReportingGroup> GetReportingGroups(string CompanyCode, string DataStorename) {
            return base.Channel.GetReportingGroups(CompanyCode, DataStorename);
        }
        
        public AuthenticateCSPResponse AuthenticateCSPUser(AuthenticateCSPRequest request) {
            return base.Channel.AuthenticateCSPUser(request);
        }
        
        public Groups GetGroups(string CompanyCode, string DataStorename) {
            return base.Channel.GetGroups(CompanyCode, DataStorename);
        }
        
        public bool ChangePassword(int UserID, int FleetID, string OldPassword, string NewPassword, int NumOfDays) {
            return base.Channel.ChangePassword(UserID, FleetID, OldPassword, NewPassword, NumOfDays);
        }
        
        public ResponseBase AddWebAnalytics(WebAnalyticsModel objWeb) {
            return base.Channel.AddWebAnalytics(objWeb);
        }
        
        public bool PasswordFoundInHistory(int UserID, string Password) {
            return base.Channel.PasswordFoundInHistory(UserID, Password);
        }
        
        public ConfigurationSettingModel GetConfigurationSetting(string SettingName) {
            return base.Channel.GetConfigurationSetting(SettingName);
        }
        
        public string GetGlobalMessage() {
            return base.Channel.GetGlobalMessage();
        }
        
        public ReleaseNotesResponse GetActiveReleaseNotes(string Type) {
            return base.Channel.GetActiveReleaseNotes(Type);
        }
        
        public System.Collections.Generic.List<ApplicationModel> GetApplicationsByFleet(int FleetID) {
            return base.Channel.GetApplicationsByFleet(FleetID);
        }
        
        public SimpleAddSymeRaUserToFleetResponse SimpleAddUserToFleet_SymeRa(string CustomerAlias, string Email, string FirstName, string LastName) {
            return base.Channel.SimpleAddUserToFleet_SymeRa(CustomerAlias, Email, FirstName, LastName);
        }
        
        public NewUserSetUpResponse NewUserSetUp(NewUserSetUpRequest request) {
            return base.Channel.NewUserSetUp(request);
        }
        
        public System.Collections.Generic.List<TrainingSessionsModel> GetTrainingSessions() {
            return base.Channel.GetTrainingSessions();
        }
        
        public System.Collections.Generic.List<GlobalMessageModel> GetMessages() {
            return base.Channel.GetMessages();
        }
        
        public System.Collections.Generic.List<GlobalUserMessageTypeModel> GetMessageTypes() {
            return base.Channel.GetMessageTypes();
        }
        
        public GlobalMessageModel GetMessageByID(int MessageID) {
            return base.Channel.GetMessageByID(MessageID);
        }
        
        public string UpdateMessage(GlobalMessageModel Message) {
            return base.Channel.UpdateMessage(Message);
        }
        
        public int AddMessage(GlobalMessageModel Message) {
            return base.Channel.AddMessage(Message);
        }
        
        public System.Collections.Generic.List<GlobalMessageModel> GetCurrentAlerts() {
            return base.Channel.GetCurrentAlerts();
        }
        
        public bool AuthenticationForTools(string LoginID) {
            return base.Channel.AuthenticationForTools(LoginID);
        }
        
        public int GetAlertPollingTime() {
            return base.Channel.GetAlertPollingTime();
        }
        
        public void SendWelcomeEmailHD100(NewUserSetUpRequest request) {
            base.Channel.SendWelcomeEmailHD100(request);
        }
        
        public FleetModel GetFleetModelByID(int FleetID) {
            return base.Channel.GetFleetModelByID(FleetID);
        }
        
        public FleetInfoModel GetFleetInfoByFleetID(int FleetID) {
            return base.Channel.GetFleetInfoByFleetID(FleetID);
        }
        
        public MenuModel GetMenuItemByID(int MenuID) {
            return base.Channel.GetMenuItemByID(MenuID);
        }
        
        public TrueTrackGroupResponse AddTrueTrackGroup(TrueTrackGroupRequest request) {
            return base.Channel.AddTrueTrackGroup(request);
        }
        
        public TrueTrackGroupResponse DeleteTrueTrackGroup(TrueTrackGroupRequest request) {
            return base.Channel.DeleteTrueTrackGroup(request);
        }
        
        public TrueTrackGroupsResponse GetTTGroupsAndVehiclesForFleet(TrueTrackGroupsRequest request) {
            return base.Channel.GetTTGroupsAndVehiclesForFleet(request);
        }
        
        public TrueTrackVehicleGroupResponse GetTTVehicleGroup(TrueTrackVehicleGroupRequest request) {
            return base.Channel.GetTTVehicleGroup(request);
        }
        
        public TrueTrackVehicleGroupResponse UpdateTTVehicleGroup(TrueTrackVehicleGroupRequest request) {
            return base.Channel.UpdateTTVehicleGroup(request);
        }
        
        public TrueTrackGroupSettingsResponse GetTTGroupSettings(TrueTrackGroupSettingsRequest request) {
            return base.Channel.GetTTGroupSettings(request);
        }
        
        public TrueTrackGroupSettingsResponse UpdateGroupSettings(TrueTrackGroupSettingsRequest request) {
            return base.Channel.UpdateGroupSettings(request);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetStates() {
            return base.Channel.GetStates();
        }
        
        public TrueTrackAddressBookGroupResponse AddNewAddressBook(string AddressBookName, int FleetID) {
            return base.Channel.AddNewAddressBook(AddressBookName, FleetID);
        }
        
        public TrueTrackAddressBookGroupResponse DeleteAddressBook(int AddressBookGroupID) {
            return base.Channel.DeleteAddressBook(AddressBookGroupID);
        }
        
        public System.Collections.Generic.List<AddressBookGroup> GetAddressBookGroups(int FleetID) {
            return base.Channel.GetAddressBookGroups(FleetID);
        }
        
        public TrueTrackAllLocationsModel GetLocationsByAddressBook(int AddressBookGroupID, int FleetID) {
            return base.Channel.GetLocationsByAddressBook(AddressBookGroupID, FleetID);
        }
        
        public TrueTrackLocation AddNewLocation(TrueTrackLocation NewLocation) {
            return base.Channel.AddNewLocation(NewLocation);
        }
        
        public TrueTrackLocation EditLocation(TrueTrackLocation EditLocation1) {
            return base.Channel.EditLocation(EditLocation1);
        }
        
        public TrueTrackLocation GetLocation(int LocationID) {
            return base.Channel.GetLocation(LocationID);
        }
        
        public TrueTrackAddressBookGroupLocationsModel GetAddressBookLocations(int AddressBookGroupID, int FleetID) {
            return base.Channel.GetAddressBookLocations(AddressBookGroupID, FleetID);
        }
        
        public System.Collections.Generic.List<TrueTrackGroupModel> GetTrueTrackGroupsByFleet(int FleetID) {
            return base.Channel.GetTrueTrackGroupsByFleet(FleetID);
        }
        
        public TrueTrackAddressBookGroupModel GetAddressBookGroupsByFleetAndTTG(int TrueTrackGroupID, int FleetID) {
            return base.Channel.GetAddressBookGroupsByFleetAndTTG(TrueTrackGroupID, FleetID);
        }
        
        public TrueTrackAllLocationsModel GetLocationsByFleet(int FleetID) {
            return base.Channel.GetLocationsByFleet(FleetID);
        }
        
        public bool DeleteLocations(System.Collections.Generic.List<int> LocationIDs) {
            return base.Channel.DeleteLocations(LocationIDs);
        }
        
        public void SendETARequest(string RequestID, string CompanyCode, string Datastore, System.Collections.Generic.List<string> TruckIDs) {
            base.Channel.SendETARequest(RequestID, CompanyCode, Datastore, TruckIDs);
        }
        
        public FleetETAReportResponseModel UpdateETA(FleetETAReportRequest request) {
            return base.Channel.UpdateETA(request);
        }
        
        public System.Collections.Generic.List<FleetETAReportModel> GetETAReport(string RequestID) {
            return base.Channel.GetETAReport(RequestID);
        }
        
        public System.Collections.Generic.List<Vehicle> GetVehiclesByFleet(int FleetID) {
            return base.Channel.GetVehiclesByFleet(FleetID);
        }
        
        public TrueTrackUpdateLocationGroupResponse UpdateAddressBookGroup(int AddressBookGroupID, int FleetID, string CompanyCode, string Datastore, string RequestID, System.Collections.Generic.List<TrueTrackLocation> NewLocationList) {
            return base.Channel.UpdateAddressBookGroup(AddressBookGroupID, FleetID, CompanyCode, Datastore, RequestID, NewLocationList);
        }
        
        public System.Collections.Generic.List<TrueTrackLocation> GetLocations(int FleetID, System.Collections.Generic.List<int> LocationIDs) {
            return base.Channel.GetLocations(FleetID, LocationIDs);
        }
        
        public System.Collections.Generic.List<TrueTrackVerifyLocationsModel> VerifyLocationsForBulkUpload(int FleetID, System.Collections.Generic.List<TrueTrackVerifyLocationsModel> LocationsForUpload) {
            return base.Channel.VerifyLocationsForBulkUpload(FleetID, LocationsForUpload);
        }
        
        public System.Collections.Generic.List<TrueTrackLocation> SaveBulkLocations(System.Collections.Generic.List<TrueTrackLocation> Locations) {
            return base.Channel.SaveBulkLocations(Locations);
        }
        
        public TrueTrackAddressBookGroupSaveSyncResponse SaveTrueTrackAddressBookGroupsChanges(int TrueTrackGroupID, System.Collections.Generic.List<int> AddressBookGroupIDs, string RequestID, int FleetID, string CompanyCode, string Datastore) {
            return base.Channel.SaveTrueTrackAddressBookGroupsChanges(TrueTrackGroupID, AddressBookGroupIDs, RequestID, FleetID, CompanyCode, Datastore);
        }
        
        public System.Collections.Generic.List<string> GetVehiclesByTrueTrackGroup(int TrueTrackGroupID) {
            return base.Channel.GetVehiclesByTrueTrackGroup(TrueTrackGroupID);
        }
    }
}
