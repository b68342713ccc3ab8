using System;
using System.Collections.Generic;
using System.Text;
using DockLib;
using DockLib.EventProcessingService;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;
using SettingTypeMasterID = DockLib.DocUtils.SettingTypeMasterID;

namespace DockController
{
    /// <summary>
    /// The controller behind the registration form, as RegWidget.InitializeController takes it.
    /// </summary>
    public interface IRegistrationController
    {
    }

    public enum SexType
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Registers the dock's user with the event service. The user is kept in the SQLite Settings of
    /// the device's Security row; UserRegistration = 2 marks a registered user, as
    /// MainController.GetUserRegistration reads it.
    /// </summary>
    public class RegistrationController : IRegistrationController
    {
        #region Private Data

        private static RegistrationController instance = new RegistrationController();

        private const string UserRegistered = "2";

        /// <summary>
        /// The Languages keys of the form's required fields' labels, in the order DoUserRegistration
        /// checks them.
        /// </summary>
        private static readonly string[] RequiredLabels = { "PhoneNumber", "FirstName", "LastName", "Address1", "LblCountry", "City", "State", "ZipCode", "Email" };

        #endregion

        #region Properties

        public static RegistrationController Instance
        {
            get { return instance; }
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string ZipCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public SexType Sex { get; set; }
        public string AgeRange { get; set; }
        public string RVUsed { get; set; }
        public string RVBrand { get; set; }
        public int RVVacationFrequency { get; set; }
        public bool ReceiveUpdate { get; set; }

        /// <summary>
        /// Why the last DoUserRegistration failed; empty after a success.
        /// </summary>
        public StringBuilder ValidationMessage { get; private set; }

        #endregion

        private RegistrationController()
        {
            ValidationMessage = new StringBuilder();
        }

        #region Methods

        /// <summary>
        /// Loads the device's stored user into the form properties, and whether that user is
        /// registered into Program.IsUserRegistered, RegisteredTo and UserEmail.
        /// </summary>
        public void LoadSQLLiteUser(RMDevice device)
        {
            LoadSQLLitePairedUser(device);
            Program.IsUserRegistered = DocUtils.GetSQLLiteSettingValue(device, "UserRegistration") == UserRegistered;
            if (Program.IsUserRegistered)
            {
                Program.RegisteredTo = DocUtils.GetSQLLiteSettingValue(device, "RegisteredTo");
                Program.UserEmail = Email;
            }
        }

        /// <summary>
        /// Loads the user stored for another device (the one last paired with) into the form
        /// properties only, so that user can be registered for the current device.
        /// </summary>
        public void LoadSQLLitePairedUser(RMDevice device)
        {
            FirstName = DocUtils.GetSQLLiteSettingValue(device, "FirstName");
            LastName = DocUtils.GetSQLLiteSettingValue(device, "LastName");
            Address1 = DocUtils.GetSQLLiteSettingValue(device, "Address1");
            Address2 = DocUtils.GetSQLLiteSettingValue(device, "Address2");
            City = DocUtils.GetSQLLiteSettingValue(device, "City");
            State = DocUtils.GetSQLLiteSettingValue(device, "State");
            Country = DocUtils.GetSQLLiteSettingValue(device, "Country");
            ZipCode = DocUtils.GetSQLLiteSettingValue(device, "ZipCode");
            PhoneNumber = DocUtils.GetSQLLiteSettingValue(device, "PhoneNumber");
            Email = DocUtils.GetSQLLiteSettingValue(device, "Email");
            AgeRange = DocUtils.GetSQLLiteSettingValue(device, "AgeRange");
            RVUsed = DocUtils.GetSQLLiteSettingValue(device, "RVUsed");
            RVBrand = DocUtils.GetSQLLiteSettingValue(device, "RVBrand");

            SexType sex;
            Sex = Enum.TryParse(DocUtils.GetSQLLiteSettingValue(device, "Sex"), out sex) ? sex : SexType.Unknown;
            int frequency;
            RVVacationFrequency = int.TryParse(DocUtils.GetSQLLiteSettingValue(device, "RVVacationFrequency"), out frequency) ? frequency : 0;
            bool receiveUpdate;
            bool.TryParse(DocUtils.GetSQLLiteSettingValue(device, "ReceiveUpdate"), out receiveUpdate);
            ReceiveUpdate = receiveUpdate;
        }

        /// <summary>
        /// Asks the server whether the current device's user is registered. Exists marks the user
        /// registered (SQLite and Program.IsUserRegistered) and returns RegistrationSuccessful;
        /// returnUserInfo is passed on as the request's ReturnUserInfo.
        /// </summary>
        public ControllerStatus AuthenticateUser(bool returnUserInfo)
        {
            ControllerStatus status = ControllerStatus.UserRegistrationFailed;
            try
            {
                RMDevice device = Program.CurrentDevice;
                AuthenticateRequest request = new AuthenticateRequest();
                request.Header = NewHeader(device);
                request.AuthenticateModel = new AuthenticateModel() { SerialNumber = device.SerialNumber, USN = device.USN, UUID = device.UUID, DID = device.DID };
                request.ReturnUserInfo = returnUserInfo;

                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                AuthenticateResponse response = null;
                for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            response = proxy.AuthenticateUser(request);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Debug(ex.Message);
                    }
                }

                if (response != null && response.ResponseHeader != null && response.ResponseHeader.Status == StatusEnumStatus.Exists)
                {
                    SetUserRegistered(device);
                    status = ControllerStatus.RegistrationSuccessful;
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("AuthenticateUser failed in RegistrationController: " + DALDENORDockException.GetFullDescription(ex));
            }
            return status;
        }

        /// <summary>
        /// Checks the form, then registers the user with the server (or updates a user already
        /// registered) and returns RegistrationSuccessful. A refusal or failure leaves its text in
        /// ValidationMessage; nothing is sent while a required field is empty or the email is
        /// malformed.
        /// </summary>
        public ControllerStatus DoUserRegistration()
        {
            ValidationMessage.Length = 0;

            string[] required = { PhoneNumber, FirstName, LastName, Address1, Country, City, State, ZipCode, Email };
            List<string> missing = new List<string>();
            for (int i = 0; i < required.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(required[i]))
                    missing.Add(Languages.GetString(RequiredLabels[i]));
            }
            if (missing.Count > 0)
            {
                ValidationMessage.Append(string.Format(Languages.GetString("LblRequiredFields"), string.Join(", ", missing.ToArray())));
                return ControllerStatus.UserRegistrationFailed;
            }
            if (!DocUtils.IsValidEmail(Email))
            {
                ValidationMessage.Append(Languages.GetString("TNDDock206"));
                return ControllerStatus.UserRegistrationFailed;
            }

            ControllerStatus status = ControllerStatus.UserRegistrationFailed;
            try
            {
                RMDevice device = Program.CurrentDevice;
                RegisterRequest request = new RegisterRequest();
                request.Header = NewHeader(device);
                request.LoginModel = new LoginModel()
                {
                    Email = Email,
                    FirstName = FirstName,
                    LastName = LastName,
                    Address1 = Address1,
                    Address2 = Address2,
                    City = City,
                    State = State,
                    Country = Country,
                    ZipCode = ZipCode,
                    PhoneNumber = PhoneNumber,
                    Sex = Sex.ToString(),
                    AgeRange = AgeRange,
                    RVUsed = RVUsed,
                    RVBrand = RVBrand,
                    RVVacationFrequency = RVVacationFrequency,
                    ReceiveUpdate = ReceiveUpdate
                };
                request.ProductModel = new ProductModel() { SerialNumber = device.SerialNumber, USN = device.USN, UUID = device.UUID, DID = device.DID, LanguageID = Languages.GetLanguage() };

                bool update = Program.IsUserRegistered;
                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                RegisterResponse response = null;
                for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            response = update ? proxy.UpdateUserFromClient(request) : proxy.RegisterUserFromClient(request);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Debug(ex.Message);
                    }
                }

                if (response != null && response.ResponseHeader != null && response.ResponseHeader.Status == StatusEnumStatus.Success)
                {
                    SaveSQLLiteUser(device);
                    SetUserRegistered(device);
                    status = ControllerStatus.RegistrationSuccessful;
                }
                else if (response != null && response.ResponseHeader != null && !string.IsNullOrEmpty(response.ResponseHeader.Message))
                    ValidationMessage.Append(response.ResponseHeader.Message);
                else
                    ValidationMessage.Append(Languages.GetString(Program.Online ? "LblDockRegistrationFailed" : "InternetIsRequired"));
            }
            catch (Exception ex)
            {
                Program.Log.Error("DoUserRegistration failed in RegistrationController: " + DALDENORDockException.GetFullDescription(ex));
                ValidationMessage.Length = 0;
                ValidationMessage.Append(Languages.GetString("LblDockRegistrationFailed"));
            }
            return status;
        }

        private static RequestHeader NewHeader(RMDevice device)
        {
            RequestHeader header = new RequestHeader();
            header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
            header.SerialNumber = device.SerialNumber;
            header.OS = Program.OS;
            return header;
        }

        private void SaveSQLLiteUser(RMDevice device)
        {
            DocUtils.UpdateSQLLiteSetting("FirstName", FirstName, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("LastName", LastName, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("Address1", Address1, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("Address2", Address2, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("City", City, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("State", State, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("Country", Country, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("ZipCode", ZipCode, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("PhoneNumber", PhoneNumber, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("Email", Email, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("Sex", Sex.ToString(), device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("AgeRange", AgeRange, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("RVUsed", RVUsed, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("RVBrand", RVBrand, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("RVVacationFrequency", RVVacationFrequency.ToString(), device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("ReceiveUpdate", ReceiveUpdate.ToString(), device, SettingTypeMasterID.User);
            Program.UserEmail = Email;
            DocUtils.UpdateSQLLiteSetting("UserEmail", Email, device, SettingTypeMasterID.Product);
        }

        /// <summary>
        /// RegisteredTo is "FirstName LastName"; a user registered elsewhere (whose names the dock
        /// does not hold) gets the single space the header hides.
        /// </summary>
        private void SetUserRegistered(RMDevice device)
        {
            Program.IsUserRegistered = true;
            Program.RegisteredTo = FirstName + " " + LastName;
            DocUtils.UpdateSQLLiteSetting("UserRegistration", UserRegistered, device, SettingTypeMasterID.User);
            DocUtils.UpdateSQLLiteSetting("RegisteredTo", Program.RegisteredTo, device, SettingTypeMasterID.Product);
        }

        #endregion
    }
}
