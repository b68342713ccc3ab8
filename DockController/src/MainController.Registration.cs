/*
 * Registers and authenticates the connected device with the web service and mirrors the results
 * into the local SQLite client database. DeviceRegistered reads the stored DeviceRegistration flag
 * and, unless the app is offline with that flag set, calls DoDeviceRegistration.
 * DoDeviceRegistration hashes the device's incremental map file, pushes any pending map-download
 * workflow status, posts the registration and writes identifiers, token and settings locally.
 * DoAuthentication sends the same device identifiers with the stored token, saves the returned
 * token, model and SD-card needs, and falls back to stored values when the server does not confirm
 * the device. The methods share state through static Program fields, chiefly
 * Program.CurrentDevice, Program.Online and Program.SecurityTokenKey; the rest read the
 * user-registration flag, attach a view to controller events, and fetch two server text resources
 * by HTTP GET.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using DockLib;
using DockLib.EventProcessingService;
using log4net;
using Microsoft.Win32;
using ControllerStatus = DockLib.DocUtils.ControllerStatus;
using File = System.IO.File;
using System.Text;
using System.Security.Cryptography;
using log4net.Layout;
using System.Diagnostics;
using Path = System.IO.Path;

namespace DockController
{
    public partial class MainController : IMainController
    {
        /// <summary>
        /// Returns Success only when the server answers with status Exists, and
        /// DeviceNotAuthenticated otherwise, including when no attempt got a response or anything
        /// throws. On success it persists the identifiers, the new security token and several
        /// product settings for Program.CurrentDevice. On failure it restores the serial number and
        /// RequiresSDCard from the local database.
        /// </summary>
        public ControllerStatus DoAuthentication()
        {
            ControllerStatus status = ControllerStatus.Success;

            try
            {
                // The access list is requested before the lock flag is computed. If
                // Program.UIAccessControl is still null at that point, the maps count as locked.
                GetAccessControlList(Program.CurrentDevice);
                // Lifetime maps stay locked until the server's access list says map download is activated.
                Program.LifeTimeMapsLocked = Program.UIAccessControl == null || !Program.UIAccessControl.IsMapDownloadActivated;

                CheckTrafficExpiration();
                GetConfiguration();


                var request = new AuthenticateRequest();
                var header = new DockLib.EventProcessingService.RequestHeader();
                // The header carries the token saved by an earlier registration or authentication,
                // so a device that was never registered sends whatever GetSecurityTokenKey returns
                // for it.
                header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();
                header.OS = Program.OS;
                request.Header = header;

                var model = new AuthenticateModel();
                RMDevice selectedDevice = Program.CurrentDevice;
                model.FirstUseDate = selectedDevice.FirstUseDate;
                model.FirstUseLocation = selectedDevice.FirstUseLocation;
                model.DID = selectedDevice.DID;
                model.DockVersion = Program.DockVersion;
                model.DSN = selectedDevice.DSN;
                model.MAPVER = selectedDevice.MapDataVersion;
                model.SDID = selectedDevice.SDID;
                long size = 0;
                // The software version is also kept in Program.DALDENORVersion because it is compared
                // with the server's version further down. The size output is not used.
                model.SWVER = Program.DALDENORVersion = selectedDevice.GetSoftwareVersion(out size);
                model.USN = selectedDevice.USN;
                model.UUID = selectedDevice.UUID;
                model.WebServiceVersion = WebServiceVersion;

                request.AuthenticateModel = model;

                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                AuthenticateDeviceResponse response = null;

                // Up to HTTPRetryCount attempts are made, and the first call that does not throw
                // ends the loop. When Program.Online is false every pass does nothing, so response
                // stays null and the else branch below runs. Exceptions from the call are only
                // logged at debug level before the next attempt.
                for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            response = proxy.AuthenticateDevice(request);
                            // This flag is taken from any response that arrives, even one whose
                            // status is not Exists.
                            Program.LifeTimeMapsAvailable = response.MapDataDownloadActive;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Debug(ex.Message);
                    }
                }

                // Only status Exists counts as authenticated. A null response or header is treated
                // the same as a rejection.
                if ((response != null) && (response.ResponseHeader != null) && (response.ResponseHeader.Status == StatusEnumStatus.Exists))
                {
                    status = ControllerStatus.Success;
                    if (response.ResponseContent != null)
                    {
                        LastUpdatedDate = response.ResponseContent.LastUpdatedDate;

                        // The software versions are compared after trimming, so "1.2 " and "1.2"
                        // match. UpdatesAvailable is only ever set to true here and never cleared.
                        if (response.ResponseContent.Tndversion != null)
                            if (Program.DALDENORVersion != null)
                                if (response.ResponseContent.Tndversion.Trim() != Program.DALDENORVersion.Trim())
                                    UpdatesAvailable = true;

                        Program.CurrentDevice.Type.RequiresSDCard = response.ResponseContent.IsSDCardRequired;
                        Program.CurrentDevice.RequiresSDCardforMapUpdate = response.ResponseContent.IsSDCardMapRequired;

                        // RequiresSDCard receives both an insert and an update with the same
                        // value. The other settings in this method are only updated.
                        DocUtils.InsertInToSQLLiteSetting("RequiresSDCard",
                                                         response.ResponseContent.IsSDCardRequired.ToString(),
                                                         Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                        DocUtils.UpdateSQLLiteSetting("RequiresSDCard",
                                                          response.ResponseContent.IsSDCardRequired.ToString(),
                                                          Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                        Program.DeviceModel = response.ResponseContent.ProductCode;

                        // The model number is the last space-separated token of the product code.
                        // For example, "X 200" splits into ["X", "200"] and gives "200". A
                        // one-word code, or an HD100 device, leaves DeviceModelNumber unchanged.
                        var arr = Program.DeviceModel.Split(new Char[] { ' ' });

                        if (!Program.IsHD100Device && arr.Length > 1)
                            Program.DeviceModelNumber = arr[arr.Length - 1];

                        SerialNumber = response.ResponseContent.SerialNumber;
                        DocUtils.UpdateSQLLiteSetting("DeviceModel",
                                                          response.ResponseContent.ProductCode,
                                                          Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    }

                    // When ResponseContent was null, SerialNumber still holds its previous value,
                    // and that value is what gets written.
                    DocUtils.UpdateSQLLiteSecurity("SerialNumber",
                                                       SerialNumber,
                                                       Program.CurrentDevice);

                    DocUtils.UpdateSQLLiteSecurity("USN",
                                                       selectedDevice.USN,
                                                       Program.CurrentDevice);

                    DocUtils.UpdateSQLLiteSecurity("UUID",
                                                       selectedDevice.UUID,
                                                       Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("DID",
                                                       selectedDevice.DID,
                                                       Program.CurrentDevice);

                    // SDID is stored only when Program.Vendor is non-empty.
                    if (!String.IsNullOrEmpty(Program.Vendor))
                        DocUtils.UpdateSQLLiteSecurity("SDID",
                                                           selectedDevice.SDID,
                                                           Program.CurrentDevice);
                    
                    DocUtils.UpdateSQLLiteSecurity("SecurityTokenKey",
                                                       response.ResponseHeader.SecurityTokenKey,
                                                       Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("SecurityTokenHash",
                                                       response.ResponseHeader.SecurityTokenKey,
                                                       Program.CurrentDevice);

                    // DateTime.MinValue means the device reported no first-use date, so the stored
                    // date is left alone.
                    if (selectedDevice.FirstUseDate != DateTime.MinValue)
                        DocUtils.UpdateSQLLiteSecurity("FirstUseDate",
                                                           selectedDevice.FirstUseDate.ToString(),
                                                           Program.CurrentDevice);

                    DocUtils.UpdateSQLLiteSetting("DockVersion",
                                                      Application.ProductVersion,
                                                      Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("UserEmail",
                                                      Program.UserEmail,
                                                      Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("DeviceRegistration", "1",
                                                      Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    if (response.ResponseContent != null)
                        DocUtils.UpdateSQLLiteSetting("DeviceModel",
                                                      response.ResponseContent.ProductCode,
                                                      Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    if (!String.IsNullOrEmpty(selectedDevice.FirstUseLocation))
                        DocUtils.UpdateSQLLiteSetting("FirstUseLocation",
                                                          selectedDevice.FirstUseLocation,
                                                          Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    if (!String.IsNullOrEmpty(selectedDevice.MapDataVersion))
                        DocUtils.UpdateSQLLiteSetting("MapDataVersion",
                                                          selectedDevice.MapDataVersion,
                                                          Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    // The in-memory token is set only after all local writes have run, so an
                    // exception in any write leaves Program.SecurityTokenKey unchanged.
                    Program.SecurityTokenKey = response.ResponseHeader.SecurityTokenKey;
                }
                else
                {
                    // Authentication failed or never reached the server, so the last known serial
                    // number is loaded from the local database instead.
                    DocUtils.LoadSerialNumberFromSQLLite(Program.CurrentDevice);
                    status = ControllerStatus.DeviceNotAuthenticated;

                    var resultsRsc = DocUtils.GetSQLLiteSettingValue(Program.CurrentDevice, "RequiresSDCard");

                    if (!String.IsNullOrEmpty(resultsRsc))
                    {
                        // Convert.ToBoolean parses the "True"/"False" text that bool.ToString
                        // wrote when the setting was saved on an earlier success.
                        Program.CurrentDevice.Type.RequiresSDCard = System.Convert.ToBoolean(resultsRsc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole sequence, including from the access-list or
                // configuration calls, ends as DeviceNotAuthenticated with its message logged.
                DALDENORLogger.Log(DocUtils.LogPosition.Start, ex.Message != null ? ex.Message : "Device authentication failed.", DALDENORLogType.HTTPCall);
                status = ControllerStatus.DeviceNotAuthenticated;
            }

            return status;
        }

        /// <summary>
        /// Returns true without contacting the server only when the app is offline and the stored
        /// DeviceRegistration value for this USN and first-use date is 1. In every other case the
        /// result is whether DoDeviceRegistration returns DeviceRegistered. Afterwards it reloads
        /// the stored token into Program.SecurityTokenKey.
        /// </summary>
        public bool DeviceRegistered()
        {
            DALDENORLogger.Log(DocUtils.LogPosition.Beginning, "Register device", DALDENORLogType.MethodCall);
            bool rslt = false;

            var sqlCon = new SQLiteConnection(ConnectionString);
            var command = sqlCon.CreateCommand();

            RMDevice selectedDevice = Program.CurrentDevice;

            var stb =
                new StringBuilder(
                    "SELECT SettingValue FROM Settings Inner Join Security On Settings.SecurityId = Security.SecurityID Where Settings.SettingName = 'DeviceRegistration' And Security.USN = @USN");
            stb.Append(" And Security.FirstUseDate = @FirstUseDate");

            command.CommandText = stb.ToString();
            // A null USN is bound as an empty string so the parameter always has a value.
            command.Parameters.AddWithValue("@USN", selectedDevice.USN ?? string.Empty);
            // The date is matched as text, so it must format the same way as the
            // FirstUseDate.ToString() value that the registration and authentication paths store.
            command.Parameters.AddWithValue("@FirstUseDate", selectedDevice.FirstUseDate.ToString());

            sqlCon.Open();

            // ExecuteScalar returns null when no row matches, and Convert.ToInt16 turns that into
            // 0. A stored "1" gives 1.
            short result = Convert.ToInt16(command.ExecuteScalar());

            // When online, registration is always re-run even if the local flag is already set, so
            // server-side changes are picked up.
            if (result == 1 && !Program.Online)
            {
                rslt = true;
            }
            else
            {
                rslt = DoDeviceRegistration() == ControllerStatus.DeviceRegistered;
            }

            // The token is reread from storage because DoDeviceRegistration may have just saved a
            // new one.
            Program.SecurityTokenKey = DocUtils.GetSecurityTokenKey();

            DALDENORLogger.Log(DocUtils.LogPosition.End, "Register device", DALDENORLogType.MethodCall);

            return rslt;
        }

        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex characters, two per hash byte; for example,
        /// byte 0x0A becomes "0a". Returns null if the file cannot be read or hashed. The whole
        /// file is read into memory before hashing.
        /// </summary>
        public static string GetMD5HashFromFile(string filename)
        {
            try
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    byte[] hashBytes = md5.ComputeHash(File.ReadAllBytes(filename));

                    StringBuilder sBuilder = new StringBuilder();

                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sBuilder.Append(hashBytes[i].ToString("x2"));
                    }

                    return sBuilder.ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns DeviceRegistered when the server answers Success, Invalid or Expired,
        /// DeviceNotRegistered for any other answer, None when no attempt produced a response, and
        /// AnyErrors when an exception escapes. Only on DeviceRegistered are identifiers, token and
        /// settings saved locally. Afterwards it updates the HD100 flags from the response model
        /// name or from the paired HD100 expiry date.
        /// </summary>
        public ControllerStatus DoDeviceRegistration()
        {
            DALDENORLogger.Log(DocUtils.LogPosition.Beginning, "Device registration", DALDENORLogType.MethodCall);
            ControllerStatus toReturn = ControllerStatus.None;

            try
            {
                RMDevice selectedDevice = Program.CurrentDevice;

                string filepath = "";

                // The hash is cleared first so a value left over from an earlier call is never
                // sent if no new one is found.
                Program.IncrementalMD5 = "";

                if (Program.IsWindows)
                {
                    // The SD card's NaviMaps folder is preferred when it exists; otherwise the
                    // device drive is used. On Windows a drive letter such as E gives
                    // E:\NaviMaps\INCREMENTAL.SDL.
                    if (Program.CurrentDevice.SDDriveLetter != "" && Directory.Exists(Program.CurrentDevice.SDDriveLetter + ":" + Path.DirectorySeparatorChar + "NaviMaps"))
                        filepath = Program.CurrentDevice.SDDriveLetter + ":" + Path.DirectorySeparatorChar + "NaviMaps" + Path.DirectorySeparatorChar + "INCREMENTAL.SDL";
                    else
                        filepath = Program.CurrentDevice.DriveLetter + ":" + Path.DirectorySeparatorChar + "NaviMaps" + Path.DirectorySeparatorChar + "INCREMENTAL.SDL";
                }
                else
                {
                    // On other systems the drive value is a path, and "NaviMaps" is appended to it
                    // with no separator in between.
                    if (Program.CurrentDevice.SDDriveLetter != "" && System.IO.Directory.Exists(Program.CurrentDevice.SDDriveLetter + "NaviMaps"))
                        filepath = Program.CurrentDevice.SDDriveLetter + "NaviMaps" + Path.DirectorySeparatorChar + "INCREMENTAL.SDL";
                    else
                        filepath = Program.CurrentDevice.DriveLetter + "NaviMaps" + Path.DirectorySeparatorChar + "INCREMENTAL.SDL";
                }

                // With no device attached, the hash, product and vendor sent to the server come
                // from the last values saved locally.
                if (!Program.IsDeviceConnected)
                {
                    Program.IncrementalMD5 = DocUtils.GetSQLLiteSettingValue(selectedDevice, "IncrementalMD5");
                    Program.Product = DocUtils.GetSQLLiteSettingValue(selectedDevice, "OEMProduct");
                    Program.Vendor = DocUtils.GetSQLLiteSettingValue(selectedDevice, "OEMVendor");
                }
                else
                {
                    try
                    {
                        if (File.Exists(filepath))
                        {
                            // GetMD5HashFromFile returns null on a read failure, so IncrementalMD5
                            // can be null here even though the file exists.
                            Program.IncrementalMD5 = GetMD5HashFromFile(filepath);
                        }
                    }
                    catch (Exception)
                    {
                        //do nothing
                    }
                }
                long byteSize = 0;
                var request = new RegisterRequest();
                var header = new DockLib.EventProcessingService.RequestHeader();

                // Registration is sent with an empty email and password.
                LoginModel loginModel = new LoginModel() { Email = "", Password = "" };

                ProductModel productModel = new ProductModel()
                {
                    FirstUseDate = selectedDevice.FirstUseDate,
                    FirstUseLocation = selectedDevice.FirstUseLocation,
                    DID = selectedDevice.DID,
                    DockVersion = Application.ProductVersion,
                    DSN = selectedDevice.DSN,
                    MAPVER = selectedDevice.MapDataVersion,
                    Dataversion = selectedDevice.MapDataVersion,
                    SDID = selectedDevice.SDID,
                    Tndversion = selectedDevice.GetSoftwareVersion(out byteSize),
                    USN = selectedDevice.USN,
                    UUID = selectedDevice.UUID,
                    WebServiceVersion = WebServiceVersion,
                    LanguageID = Languages.GetLanguage(),
                    LastDockedDate = Program.LastDockDate,
                    OEMProduct = Program.Product,
                    OEMVendor = Program.Vendor,
                    IncrementalMD5 = Program.IncrementalMD5
                };

                request.LoginModel = loginModel;
                request.ProductModel = productModel;

                header.OS = Program.OS;
                request.Header = header;

                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                RegisterResponse response = new RegisterResponse();

                // Each online attempt first pushes any pending workflow status and then registers.
                // The loop stops at the first DeviceRegistered result. Other answers, and
                // exceptions such as a null ResponseHeader, lead to another attempt until
                // HTTPRetryCount is used up.
                for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                {
                    try
                    {
                        if (Program.Online)
                        {
                            //first update the map download work flow status with server
                            var pendingMapDownloadWorkFlowStatus = DocUtils.GetSQLLiteSettingValue(selectedDevice, "MapDownloadWorkFlowStatus");

                            // if the column has a status other than completed, update status on server
                            if (!String.IsNullOrEmpty(pendingMapDownloadWorkFlowStatus) && !pendingMapDownloadWorkFlowStatus.Equals("Downloaded"))
                            {
                                WorkFlowStatusRequest workFlowStatusRequest = new WorkFlowStatusRequest();
                                WorkFlowStatusModel workFlowstatusModel = new WorkFlowStatusModel();

                                workFlowstatusModel.CurrentMapDownloadWorkFlowStatus = pendingMapDownloadWorkFlowStatus;

                                var reqHeader = new DockLib.EventProcessingService.RequestHeader();
                                reqHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();

                                workFlowStatusRequest.Header = reqHeader;
                                workFlowStatusRequest.WorkFlowStatusModel = workFlowstatusModel;

                                CalvoRaServiceOperationContractsClient workFlowStatusProxy = DocUtils.GetServiceProxy();

                                WorkFlowStatusResponse workFlowStatusResponse = null;

                                // The workflow status gets its own retry budget of HTTPRetryCount,
                                // and its response is not inspected.
                                for (int j = 0; j < Convert.ToInt32(Program.HTTPRetryCount); j++)
                                {
                                    try
                                    {
                                        workFlowStatusResponse = workFlowStatusProxy.SetWorkFlowStatus(workFlowStatusRequest);

                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.Log.Debug(ex.Message);
                                    }
                                }

                                // The stored status is cleared whether or not SetWorkFlowStatus
                                // succeeded, so later passes of the outer loop do not resend it.
                                DocUtils.UpdateSQLLiteSetting("MapDownloadWorkFlowStatus", string.Empty, selectedDevice, DocUtils.SettingTypeMasterID.Product);
                            }

                            response = proxy.RegisterDeviceFromClient(request);

                            // The double negation reads: registered if the status is Success,
                            // Invalid or Expired. For example, Expired gives DeviceRegistered, and
                            // any other status gives DeviceNotRegistered.
                            toReturn = !(response.ResponseHeader.Status != StatusEnumStatus.Success &&
                                        response.ResponseHeader.Status != StatusEnumStatus.Invalid &&
                                        response.ResponseHeader.Status != StatusEnumStatus.Expired)
                                           ? ControllerStatus.DeviceRegistered
                                           : ControllerStatus.DeviceNotRegistered;

                            if (toReturn == ControllerStatus.DeviceRegistered)
                            {
                                if (response.ResponseContent != null)
                                {
                                    SerialNumber = response.ResponseContent.SerialNumber;
                                }
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.Log.Debug(ex.Message);
                    }
                }

                // A missing client database raises an exception that the outer catch turns into
                // AnyErrors, so none of the local writes below run.
                if (!File.Exists(TNDDockClientDbPath)) throw new ArgumentNullException();

                if (toReturn == ControllerStatus.DeviceRegistered)
                {
                    DocUtils.UpdateSQLLiteSecurity("SerialNumber", selectedDevice.SerialNumber, Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("USN", selectedDevice.USN, Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("UUID", selectedDevice.UUID, Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("DID", selectedDevice.DID, Program.CurrentDevice);

                    if (!String.IsNullOrEmpty(Program.Vendor))
                        DocUtils.UpdateSQLLiteSecurity("SDID", selectedDevice.SDID, Program.CurrentDevice);

                    DocUtils.UpdateSQLLiteSecurity("SecurityTokenKey", response.ResponseHeader.SecurityTokenKey, Program.CurrentDevice);
                    DocUtils.UpdateSQLLiteSecurity("SecurityTokenHash", response.ResponseHeader.SecurityTokenKey, Program.CurrentDevice);

                    if (selectedDevice.FirstUseDate != DateTime.MinValue)
                        DocUtils.UpdateSQLLiteSecurity("FirstUseDate", selectedDevice.FirstUseDate.ToString(), Program.CurrentDevice);

                    // RegisteredTo is written as the current-language "Not Registered" only when
                    // it is empty or already equals that phrase in some language, so a real owner
                    // name is kept.
                    if (String.IsNullOrEmpty(Program.RegisteredTo) || Languages.IsEqualToALanguage("Not Registered", Program.RegisteredTo))
                        DocUtils.UpdateSQLLiteSetting("RegisteredTo", Languages.GetString("Not Registered"), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    if (response.ResponseContent != null)
                        DocUtils.UpdateSQLLiteSetting("DeviceModel", response.ResponseContent.ProductCode, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("DockVersion", Application.ProductVersion, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("UserEmail", Program.UserEmail, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("DeviceRegistration", "1", Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("SoftwareVersion", selectedDevice.GetSoftwareVersion(), Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("OEMProduct", Program.Product, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    DocUtils.UpdateSQLLiteSetting("OEMVendor", Program.Vendor, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    if (!String.IsNullOrEmpty(selectedDevice.FirstUseLocation))
                        DocUtils.UpdateSQLLiteSetting("FirstUseLocation", selectedDevice.FirstUseLocation, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                    if (!String.IsNullOrEmpty(selectedDevice.MapDataVersion))
                        DocUtils.UpdateSQLLiteSetting("MapDataVersion", selectedDevice.MapDataVersion, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);

                    // only update incr baseline hash if connected to device
                    if (Program.IsDeviceConnected)
                        DocUtils.UpdateSQLLiteSetting("IncrementalMD5", Program.IncrementalMD5, Program.CurrentDevice, DocUtils.SettingTypeMasterID.Product);
                }

                // A registered response whose ModelName is in Program.HDDevices marks the device
                // as HD100. Otherwise, if an HD100 is paired, its expiry date drives the renew
                // icon. If neither holds, all HD100 pairing state is cleared.
                if ((toReturn == ControllerStatus.DeviceRegistered) && response.ResponseContent != null &&
                    Program.HDDevices.Contains(response.ResponseContent.ModelName))
                    Program.IsHD100Device = true;
                else if (DocUtils.GetPairedHD100())
                {
                    var str = Instance.GetHD100ExpirationDate();

                    if (!String.IsNullOrEmpty(str))
                    {
                        // The expiry string is read by position: characters 0–1 are the month, 2–3
                        // the day and 4–7 the year. A string shorter than eight characters, or one
                        // with an out-of-range part, throws here or in the DateTime constructor,
                        // and the outer catch then returns AnyErrors.
                        int month = Convert.ToInt32(str.Substring(0, 2));
                        int day = Convert.ToInt32(str.Substring(2, 2));
                        int year = Convert.ToInt32(str.Substring(4, 4));

                        // The icon flag is reset before the check so it shows only when the
                        // current expiry falls inside the warning window.
                        Program.DisplayHD100RenewIcon = false;

                        DateTime dateConverted = new DateTime(year, month, day);

                        //skip the HD100 record being added into device model
                        if (year != 1)
                        {
                            var daysFromNow = (dateConverted - DateTime.Today).Days;

                            // A past expiry gives a negative day count, which also shows the icon.
                            // For example, with a warning of 30 days, an expiry 10 days ahead
                            // gives 10 <= 30 and sets the icon.
                            if (daysFromNow <= Program.HD100ExpirationWarning)
                            {
                                Program.DisplayHD100RenewIcon = true;
                            }
                        }
                    }
                }
                else
                {
                    Program.PairedSerialNumber = "";
                    Program.IsHD100Device = false;
                    Program.ActivatingHD100 = false;
                }

                return toReturn;
            }
            catch (System.Exception ex)
            {
                DALDENORLogger.Log(DocUtils.LogPosition.Start, ex.Message != null ? ex.Message : "Device registration failed.", DALDENORLogType.HTTPCall);
                toReturn = ControllerStatus.AnyErrors;
            }

            DALDENORLogger.Log(DocUtils.LogPosition.End, "Device registration", DALDENORLogType.MethodCall);

            return toReturn;
        }

        /// <summary>
        /// Returns true only when the stored UserRegistration value for this device's security
        /// record is 2. A missing row reads as 0 and gives false.
        /// </summary>
        public bool GetUserRegistration()
        {
            var sqlCon = new SQLiteConnection(ConnectionString);
            var command = sqlCon.CreateCommand();

            command.CommandText =
                "SELECT SettingValue FROM Settings Where SettingName='UserRegistration' AND SecurityID=@SecurityID";
            command.Parameters.AddWithValue("@SecurityID", DocUtils.GetSecurityTokenId(Program.CurrentDevice));
            sqlCon.Open();

            // The database file check comes after the connection is opened. A missing file throws
            // to the caller, because this method has no catch.
            if (!File.Exists((TNDDockClientDbPath))) throw new ArgumentNullException();

            Int16 result = Convert.ToInt16(command.ExecuteScalar());

            return (result == 2);
        }

        /// <summary>
        /// Each call adds the view's handlers to all six controller events. Registering the same
        /// view twice makes every handler run twice per event.
        /// </summary>
        public void RegisterView(IMainView view)
        {
            this.MainView = view;

            UpdateDeviceEvent += view.ModelEventUpdateDevice;
            UpdateApplicationEvent += view.ModelEventUpdateApplication;
            ShowTNDDockUpdateEvent += view.ModelEventShowTNDDockUpdate;
            ShowDeviceLetterEvent += view.ModelEventShowDeviceLetter;
            RedirectToHomeEvent += view.ModelEventRedirectToHome;
            UpdateHeaderEvent += view.ModelEventUpdateHeader;
        }

        public void UpdateDevice()
        {
            RaiseUpdateDevice();
        }

        /// <summary>
        /// Builds a GET request to getrelpathfiles from the product ID, device ID and UUID and
        /// returns the ASCII response trimmed of whitespace. On any failure it only logs and
        /// returns an empty string. HTTPUtil is shared static state, so only one such request
        /// should be in flight at a time.
        /// </summary>
        private string GetRelPathFiles(RMDevice device)
        {
            Program.Log.Info("GetRelPathFiles() Device Id: " + device.DeviceID + " Product id: " + device.ProductID + " UUID: " + device.UUID);

            string url = string.Empty;
            string serverFileContents = string.Empty;

            //define the Url
            url = Program.WebServicesURL + Path.DirectorySeparatorChar + "getrelpathfiles";

            // The values are appended as they are, giving a query of the form
            // ?ProdId=P&DeviceID=D&UUID=U.
            url += "?ProdId=";
            url += device.ProductID;
            url += "&DeviceID=";
            url += device.DeviceID;
            url += "&UUID=";
            url += device.UUID;
            

            try
            {
                string asyncError = string.Empty;

                Program.Log.Info("Url: " + url);

                HTTPUtil.DoGetAsync(url);

                // On Windows the UI thread pumps messages until HTTPUtil.Active clears, so the
                // asynchronous GET can finish without freezing the form. On other systems the
                // results are read immediately.
                if (Program.IsWindows)
                {
                    while (HTTPUtil.Active)
                        Application.DoEvents();
                }

                if (HTTPUtil.AsyncError != null)
                {
                    asyncError = HTTPUtil.AsyncError.Message;
                }

                if (HTTPUtil.Results == null)
                {
                    Program.Log.Warn("Function GetRelPathFiles failed: " + asyncError);
                }

                // ASCII decoding replaces any non-ASCII byte in the response with '?'.
                serverFileContents = Encoding.ASCII.GetString(HTTPUtil.Results);

                serverFileContents = serverFileContents.Trim();

                if (string.IsNullOrEmpty(serverFileContents))
                {
                    Program.Log.Error("Function GetRelPathFiles failed. Result string is null or empty.");
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Exception: Function GetRelPathFiles failed: " + ex.Message + " Source: " + ex.Source + " Exception info: " + ex.ToString() + " Inner exception: " + ex.InnerException + ex.Message);
            }

            return serverFileContents;
        }

        /// <summary>
        /// Uses the same request-and-wait pattern as GetRelPathFiles against getsupportxml2, but
        /// sends only the product ID and device ID. It returns the trimmed ASCII body, or an empty
        /// string after logging a failure.
        /// </summary>
        private string GetDeviceSupported(RMDevice device)
        {
            Program.Log.Info("GetWebServerIsDeviceSupported() Device Id: " + device.DeviceID + " Product id: " + device.ProductID + " UUID: " + device.UUID);

            string url = string.Empty;
            string serverFileContents = string.Empty;

            //define the Url
            url = Program.WebServicesURL + Path.DirectorySeparatorChar + "getsupportxml2";

            url += "?ProdId=";
            url += device.ProductID;
            url += "&DeviceID=";
            url += device.DeviceID;

            try
            {
                string asyncError = string.Empty;

                Program.Log.Info("Url: " + url);

                HTTPUtil.DoGetAsync(url);

                if (Program.IsWindows)
                {
                    while (HTTPUtil.Active)
                        Application.DoEvents();
                }

                if (HTTPUtil.AsyncError != null)
                {
                    asyncError = HTTPUtil.AsyncError.Message;
                }

                if (HTTPUtil.Results == null)
                {
                    Program.Log.Warn("GetWebServerIsDeviceSupported() failed: " + asyncError);
                }

                serverFileContents = Encoding.ASCII.GetString(HTTPUtil.Results);

                serverFileContents = serverFileContents.Trim();

                if (string.IsNullOrEmpty(serverFileContents))
                {
                    Program.Log.Error("GetWebServerIsDeviceSupported() failed. Result string is null or empty.");
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Exception: GetWebServerIsDeviceSupported() failed: " + ex.Message + " Source: " + ex.Source + " Exception info: "
                    + ex.ToString() + " Inner exception: " + ex.InnerException + DALDENORDockException.GetFullDescription(ex));
            }

            return serverFileContents;
        }
    }
}
