// Stand-in for the maker's CSP (connect) web service (DockLib's ICSPServiceOperationContracts, at
// /cspservice.svc): HD100 account sign-in and password reset for the accounts in accounts.txt
// ("csp|e-mail|password|company code|data store, data store ..."). The program calls no other
// operation of the contract; those throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DockLib.CSPReference;

namespace StandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CSPStandIn : ICSPServiceOperationContracts
    {
        readonly StandInServer server;

        public CSPStandIn(StandInServer server)
        {
            this.server = server;
        }

        string[] Account(string email)
        {
            return server.Rows("accounts.txt").FirstOrDefault(r => r[0] == "csp" && r.Length > 4 && string.Equals(r[1], email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Success with the account's company code and data stores; 402 for an unknown user. A wrong
        /// password is a fault, as the program expects it (it shows LblAuthenticationFailure only
        /// for an exception).
        /// </summary>
        public AuthenticateCSPResponse AuthenticateCSPUser(AuthenticateCSPRequest request)
        {
            AuthenticateCSPModel sent = request.AuthenticateCSPModel ?? new AuthenticateCSPModel();
            string[] account = Account(sent.CSPUserName);
            if (account != null && account[2] != sent.CSPPassword)
                throw new FaultException("The e-mail address or password is not correct.");
            StatusEnumStatus status = account == null ? StatusEnumStatus.UserDoesNotExistsInSystem : StatusEnumStatus.Success;
            return new AuthenticateCSPResponse
            {
                ResponseHeader = new ResponseHeader { Status = status },
                CSPUserModel = status != StatusEnumStatus.Success ? null : new CSPUserModel
                {
                    CompanyCode = account[3], DataStoreNames = account[4].Split(',').Select(s => s.Trim()).Where(s => s != "").ToList()
                }
            };
        }

        /// <summary>Success for a listed account (nothing is mailed); 402 for others.</summary>
        public ResetPasswordResponseModel ResetPassword_Verify(string email)
        {
            StandInServer.Log("password reset asked for " + email);
            return new ResetPasswordResponseModel { ResponseHeader = new ResponseHeader { Status = Account(email) != null ? StatusEnumStatus.Success : StatusEnumStatus.UserDoesNotExistsInSystem } };
        }

        #region Not called by the program
        public string HelloBrisanix() => throw new NotSupportedException();
        public RegisterResponse RegisterUser(RegisterRequest registerRequest) => throw new NotSupportedException();
        public RegisterNewResponse RegisterNewUser(RegisterNewRequest registerRequest) => throw new NotSupportedException();
        public AuthenticateResponse AuthenticateUser(AuthenticateRequest authenticateRequest) => throw new NotSupportedException();
        public AuthenticateResponse AuthenticateUserByDataStore(string LoginID, string Password, int FleetID) => throw new NotSupportedException();
        public UserRoleModel GetRoleByLogin(string LoginID) => throw new NotSupportedException();
        public List<MenuModel> GetApplicationMenu(int userid, int fleedid) => throw new NotSupportedException();
        public UsersResponse GetUsers(UsersRequest request) => throw new NotSupportedException();
        public UserRecord GetUserByUserID(int userID) => throw new NotSupportedException();
        public UpdateUserResponse UpdateUser(UpdateUserRequest request) => throw new NotSupportedException();
        public AddUserResponse AddUser(AddUserRequest request) => throw new NotSupportedException();
        public List<LookupModel> GetLookupModelData() => throw new NotSupportedException();
        public List<LookupModel> GetAllLookupModelData() => throw new NotSupportedException();
        public UserPreferenceModel GetUserPreference(int userID) => throw new NotSupportedException();
        public List<UserWidgetModel> GetUserPreferenceList(int UserID) => throw new NotSupportedException();
        public void AddUserPreferences(UserPreferenceModel objUserPreference) => throw new NotSupportedException();
        public void SaveUserPreferenceList(List<UserWidgetModel> widgetList, int UserID) => throw new NotSupportedException();
        public List<UserRoleModel> GetAllUserRoles() => throw new NotSupportedException();
        public FleetResponse GetAllFleets(FleetRequest request) => throw new NotSupportedException();
        public FleetModel GetFleetByCompanyCode(string CompanyCode, string DataStorename) => throw new NotSupportedException();
        public FleetResponse UpdateFleet(FleetRequest request) => throw new NotSupportedException();
        public FleetResponse AddFleet(FleetCreateModel request) => throw new NotSupportedException();
        public string GetCompanyCodeByLogin(string LoginID) => throw new NotSupportedException();
        public List<DataStore> GetDataStoreNamesByCompanyCode(string CompanyCode) => throw new NotSupportedException();
        public List<DataStore> GetDataStoreNamesByUserID(int UserID, string CompanyCode) => throw new NotSupportedException();
        public bool DeleteUserFromDataStore(int userID, int FleetID) => throw new NotSupportedException();
        public void UpdateUserLastLoggedIn(int UserID) => throw new NotSupportedException();
        public bool DoesManagerNameExist(string FWUserID, int FleetID) => throw new NotSupportedException();
        public bool DoesEmailExist(string LoginID) => throw new NotSupportedException();
        public List<HelpVideos> GetHelpVideos() => throw new NotSupportedException();
        public List<UserManualModel> GetUserManuals() => throw new NotSupportedException();
        public List<DownloadModel> GetDownloads() => throw new NotSupportedException();
        public bool RemoveUser(string userID, int FleetID) => throw new NotSupportedException();
        public List<WidgetsModel> GetWidgets() => throw new NotSupportedException();
        public SymeRaFleetResponseModel AddFleet_SymeRa(SymeRaFleetRequestModel model) => throw new NotSupportedException();
        public SymeRaUserResponseModel AddUser_SymeRa(SymeRaUserRequestModel user) => throw new NotSupportedException();
        public SymeRaUserResponseModel GetCustomerInfo_SymeRa(string CustomerAlias, string email) => throw new NotSupportedException();
        public SymeRaFleetResponseModel UpdateFleet_SymeRa(SymeRaFleetRequestModel model) => throw new NotSupportedException();
        public SymeRaResponseModel SetFleetActiveFlag_SymeRa(string CustomerAlias, bool IsActive) => throw new NotSupportedException();
        public SymeRaFleetResponseModel DoesFleetExist_SymeRa(string CustomerAlias) => throw new NotSupportedException();
        public FleetCreateModel GetFleetPlansFeaturesApplications(string CompanyCode, string DataStorename) => throw new NotSupportedException();
        public FleetResponse UpdateFleetPlansFeaturesApplications(FleetCreateModel request) => throw new NotSupportedException();
        public ResetPasswordResponseModel ResetPassword(string token, string password) => throw new NotSupportedException();
        public FleetCreateModel GetEmptyCreateFleet() => throw new NotSupportedException();
        public List<ReportingGroup> GetReportingGroups(string CompanyCode, string DataStorename) => throw new NotSupportedException();
        public Groups GetGroups(string CompanyCode, string DataStorename) => throw new NotSupportedException();
        public bool ChangePassword(int UserID, int FleetID, string OldPassword, string NewPassword, int NumOfDays) => throw new NotSupportedException();
        public ResponseBase AddWebAnalytics(WebAnalyticsModel objWeb) => throw new NotSupportedException();
        public bool PasswordFoundInHistory(int UserID, string Password) => throw new NotSupportedException();
        public ConfigurationSettingModel GetConfigurationSetting(string SettingName) => throw new NotSupportedException();
        public string GetGlobalMessage() => throw new NotSupportedException();
        public ReleaseNotesResponse GetActiveReleaseNotes(string Type) => throw new NotSupportedException();
        public List<ApplicationModel> GetApplicationsByFleet(int FleetID) => throw new NotSupportedException();
        public SimpleAddSymeRaUserToFleetResponse SimpleAddUserToFleet_SymeRa(string CustomerAlias, string Email, string FirstName, string LastName) => throw new NotSupportedException();
        public NewUserSetUpResponse NewUserSetUp(NewUserSetUpRequest request) => throw new NotSupportedException();
        public List<TrainingSessionsModel> GetTrainingSessions() => throw new NotSupportedException();
        public List<GlobalMessageModel> GetMessages() => throw new NotSupportedException();
        public List<GlobalUserMessageTypeModel> GetMessageTypes() => throw new NotSupportedException();
        public GlobalMessageModel GetMessageByID(int MessageID) => throw new NotSupportedException();
        public string UpdateMessage(GlobalMessageModel Message) => throw new NotSupportedException();
        public int AddMessage(GlobalMessageModel Message) => throw new NotSupportedException();
        public List<GlobalMessageModel> GetCurrentAlerts() => throw new NotSupportedException();
        public bool AuthenticationForTools(string LoginID) => throw new NotSupportedException();
        public int GetAlertPollingTime() => throw new NotSupportedException();
        public void SendWelcomeEmailHD100(NewUserSetUpRequest request) => throw new NotSupportedException();
        public FleetModel GetFleetModelByID(int FleetID) => throw new NotSupportedException();
        public FleetInfoModel GetFleetInfoByFleetID(int FleetID) => throw new NotSupportedException();
        public MenuModel GetMenuItemByID(int MenuID) => throw new NotSupportedException();
        public TrueTrackGroupResponse AddTrueTrackGroup(TrueTrackGroupRequest request) => throw new NotSupportedException();
        public TrueTrackGroupResponse DeleteTrueTrackGroup(TrueTrackGroupRequest request) => throw new NotSupportedException();
        public TrueTrackGroupsResponse GetTTGroupsAndVehiclesForFleet(TrueTrackGroupsRequest request) => throw new NotSupportedException();
        public TrueTrackVehicleGroupResponse GetTTVehicleGroup(TrueTrackVehicleGroupRequest request) => throw new NotSupportedException();
        public TrueTrackVehicleGroupResponse UpdateTTVehicleGroup(TrueTrackVehicleGroupRequest request) => throw new NotSupportedException();
        public TrueTrackGroupSettingsResponse GetTTGroupSettings(TrueTrackGroupSettingsRequest request) => throw new NotSupportedException();
        public TrueTrackGroupSettingsResponse UpdateGroupSettings(TrueTrackGroupSettingsRequest request) => throw new NotSupportedException();
        public Dictionary<string, string> GetStates() => throw new NotSupportedException();
        public TrueTrackAddressBookGroupResponse AddNewAddressBook(string AddressBookName, int FleetID) => throw new NotSupportedException();
        public TrueTrackAddressBookGroupResponse DeleteAddressBook(int AddressBookGroupID) => throw new NotSupportedException();
        public List<AddressBookGroup> GetAddressBookGroups(int FleetID) => throw new NotSupportedException();
        public TrueTrackAllLocationsModel GetLocationsByAddressBook(int AddressBookGroupID, int FleetID) => throw new NotSupportedException();
        public TrueTrackLocation AddNewLocation(TrueTrackLocation NewLocation) => throw new NotSupportedException();
        public TrueTrackLocation EditLocation([System.ServiceModel.MessageParameterAttribute(Name="EditLocation")] TrueTrackLocation EditLocation1) => throw new NotSupportedException();
        public TrueTrackLocation GetLocation(int LocationID) => throw new NotSupportedException();
        public TrueTrackAddressBookGroupLocationsModel GetAddressBookLocations(int AddressBookGroupID, int FleetID) => throw new NotSupportedException();
        public List<TrueTrackGroupModel> GetTrueTrackGroupsByFleet(int FleetID) => throw new NotSupportedException();
        public TrueTrackAddressBookGroupModel GetAddressBookGroupsByFleetAndTTG(int TrueTrackGroupID, int FleetID) => throw new NotSupportedException();
        public TrueTrackAllLocationsModel GetLocationsByFleet(int FleetID) => throw new NotSupportedException();
        public bool DeleteLocations(List<int> LocationIDs) => throw new NotSupportedException();
        public void SendETARequest(string RequestID, string CompanyCode, string Datastore, List<string> TruckIDs) => throw new NotSupportedException();
        public FleetETAReportResponseModel UpdateETA(FleetETAReportRequest request) => throw new NotSupportedException();
        public List<FleetETAReportModel> GetETAReport(string RequestID) => throw new NotSupportedException();
        public List<Vehicle> GetVehiclesByFleet(int FleetID) => throw new NotSupportedException();
        public TrueTrackUpdateLocationGroupResponse UpdateAddressBookGroup(int AddressBookGroupID, int FleetID, string CompanyCode, string Datastore, string RequestID, List<TrueTrackLocation> NewLocationList) => throw new NotSupportedException();
        public List<TrueTrackLocation> GetLocations(int FleetID, List<int> LocationIDs) => throw new NotSupportedException();
        public List<TrueTrackVerifyLocationsModel> VerifyLocationsForBulkUpload(int FleetID, List<TrueTrackVerifyLocationsModel> LocationsForUpload) => throw new NotSupportedException();
        public List<TrueTrackLocation> SaveBulkLocations(List<TrueTrackLocation> Locations) => throw new NotSupportedException();
        public TrueTrackAddressBookGroupSaveSyncResponse SaveTrueTrackAddressBookGroupsChanges(int TrueTrackGroupID, List<int> AddressBookGroupIDs, string RequestID, int FleetID, string CompanyCode, string Datastore) => throw new NotSupportedException();
        public List<string> GetVehiclesByTrueTrackGroup(int TrueTrackGroupID) => throw new NotSupportedException();
        #endregion
    }
}
