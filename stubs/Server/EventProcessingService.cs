// Stand-in for the maker's event processing web service (DockLib's ICalvoRaServiceOperationContracts,
// at /eventprocessingservice.svc): device and user records, manifests built from the data folder,
// content (access control, announcements, banners, manuals, DrariNo categories), preferences,
// surveys, HD100 pairing, logs, analytics and uploads. Licences and renewals are always refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using DockLib.EventProcessingService;

namespace StandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class EventProcessingStandIn : ICalvoRaServiceOperationContracts
    {
        const string Refused = "Licences, activations and renewals cannot be bought or granted on the stand-in server.";
        readonly StandInServer server;

        public EventProcessingStandIn(StandInServer server)
        {
            this.server = server;
        }

        Records Records { get { return server.Records; } }

        static T Answer<T>(T response, StatusEnumStatus status, ModelBase content = null, string message = null, string token = null) where T : ResponseBase
        {
            response.ResponseHeader = new ResponseHeader { Status = status, Message = message, SecurityTokenKey = token };
            response.ResponseContent = content;
            return response;
        }

        static T Unknown<T>(T response) where T : ResponseBase
        {
            return Answer(response, StatusEnumStatus.SecurityTokenKeyMismatch, null, "Unknown security token");
        }

        #region Devices
        /// <summary>devices.txt: "product|DID prefix (* any)|ProductCode|ModelName|IsSDCardRequired|IsSDCardMapRequired|software version offered".</summary>
        string[] ProductOf(string did)
        {
            return server.Rows("devices.txt").FirstOrDefault(r => r[0] == "product" && r.Length > 6 && (r[1] == "*" || (did ?? "").StartsWith(r[1])))
                ?? new[] { "product", "*", "", "", "false", "false", "" };
        }

        /// <summary>What the program reads of a device record.</summary>
        ProductModel Product(ProductModel device)
        {
            string[] product = ProductOf(device.DID);
            return new ProductModel
            {
                DID = device.DID, USN = device.USN, UUID = device.UUID, SerialNumber = device.SerialNumber,
                ProductCode = device.ProductCode, ModelName = device.ModelName,
                IsSDCardRequired = device.IsSDCardRequired, IsSDCardMapRequired = device.IsSDCardMapRequired,
                LastUpdatedDate = device.LastUpdatedDate, LastDockedDate = device.LastDockedDate, RegisterDate = device.RegisterDate,
                Tndversion = product[6] != "" ? product[6] : device.Tndversion
            };
        }

        public RegisterResponse RegisterDeviceFromClient(RegisterRequest registerRequest)
        {
            ProductModel sent = registerRequest.ProductModel;
            if (sent == null || string.IsNullOrEmpty(sent.USN))
                return Answer(new RegisterResponse(), StatusEnumStatus.UsnEmpty, null, "No USN");
            ProductModel device;
            lock (Records)
            {
                device = Records.Devices.Find(d => d.USN == sent.USN);
                if (device == null)
                {
                    // devices.txt: "device|USN|serial number"; other devices get the USN's digits.
                    string[] known = server.Rows("devices.txt").FirstOrDefault(r => r[0] == "device" && r.Length > 2 && r[1] == sent.USN);
                    string digits = new string(sent.USN.Where(char.IsDigit).ToArray());
                    device = new ProductModel
                    {
                        USN = sent.USN, DeviceProductId = ++Records.LastDeviceId, RegisterDate = DateTime.Now,
                        SecurityTokenKey = Guid.NewGuid().ToString("N"),
                        SerialNumber = known != null ? known[2] : digits != "" ? digits : "SN" + Records.LastDeviceId
                    };
                    Records.Devices.Add(device);
                }
                string[] product = ProductOf(sent.DID);
                device.DID = sent.DID;
                device.SDID = sent.SDID;
                device.UUID = sent.UUID;
                device.DSN = sent.DSN;
                device.Tndversion = sent.Tndversion;
                device.MAPVER = sent.MAPVER;
                device.DockVersion = sent.DockVersion;
                device.OEMProduct = sent.OEMProduct;
                device.OEMVendor = sent.OEMVendor;
                device.LastDockedDate = DateTime.Now;
                device.ProductCode = product[2];
                device.ModelName = product[3];
                device.IsSDCardRequired = bool.Parse(product[4]);
                device.IsSDCardMapRequired = bool.Parse(product[5]);
            }
            server.Save();
            StandInServer.Log("registered device " + device.USN + " (" + device.DID + ", serial " + device.SerialNumber + ")");
            return Answer(new RegisterResponse(), StatusEnumStatus.Success, Product(device), null, device.SecurityTokenKey);
        }

        public AuthenticateDeviceResponse AuthenticateDevice(AuthenticateRequest authenticateRequest)
        {
            AuthenticateModel sent = authenticateRequest.AuthenticateModel ?? new AuthenticateModel();
            AuthenticateDeviceResponse response = new AuthenticateDeviceResponse { MapDataDownloadActive = server.Flag("MapDataDownloadActive") };
            ProductModel device;
            lock (Records)
                device = Records.Devices.Find(d => d.USN == sent.USN);
            if (device == null)
                return Answer(response, StatusEnumStatus.DeviceDoesNotExistInSystem, null, "Device " + sent.USN + " is not registered");
            if (server.DeviceByToken(authenticateRequest.Header) != device)
                return Unknown(response);
            lock (Records)
            {
                device.Tndversion = sent.SWVER;
                device.MAPVER = sent.MAPVER;
                device.LastDockedDate = DateTime.Now;
            }
            server.Save();
            return Answer(response, StatusEnumStatus.DeviceExistInSystem, Product(device), null, device.SecurityTokenKey);
        }

        public AuthenticateDeviceResponse RemoveDeviceRecords(AuthenticateRequest authenticateRequest)
        {
            ProductModel device = server.DeviceByToken(authenticateRequest.Header);
            if (device == null || authenticateRequest.AuthenticateModel == null || device.USN != authenticateRequest.AuthenticateModel.USN)
                return Answer(new AuthenticateDeviceResponse(), StatusEnumStatus.DeviceDoesNotExistInSystem, null, "No records of this device");
            lock (Records)
            {
                Records.Devices.Remove(device);
                Records.Users.Remove(device.USN);
                Records.WorkFlows.Remove(device.USN);
            }
            server.Save();
            StandInServer.Log("removed device " + device.USN);
            return Answer(new AuthenticateDeviceResponse(), StatusEnumStatus.Success);
        }

        public WorkFlowStatusResponse SetWorkFlowStatus(WorkFlowStatusRequest workFlowStatusRequest)
        {
            ProductModel device = server.DeviceByToken(workFlowStatusRequest.Header);
            WorkFlowStatusModel sent = workFlowStatusRequest.WorkFlowStatusModel;
            if (device == null)
                return Unknown(new WorkFlowStatusResponse());
            if (sent == null)
                return Answer(new WorkFlowStatusResponse(), StatusEnumStatus.WorkFlowStatusModelNull);
            lock (Records)
            {
                WorkFlowStatusModel stored;
                if (!Records.WorkFlows.TryGetValue(device.USN, out stored))
                    Records.WorkFlows[device.USN] = stored = new WorkFlowStatusModel();
                foreach (PropertyInfo field in typeof(WorkFlowStatusModel).GetProperties().Where(p => p.PropertyType == typeof(string)))
                    if (field.GetValue(sent, null) != null)
                        field.SetValue(stored, field.GetValue(sent, null), null);
                if (sent.LastUpdatedDate != null)
                    device.LastUpdatedDate = sent.LastUpdatedDate;
            }
            server.Save();
            return Answer(new WorkFlowStatusResponse(), StatusEnumStatus.Success);
        }
        #endregion

        #region Users
        public AuthenticateResponse AuthenticateUser(AuthenticateRequest authenticateRequest)
        {
            ProductModel device = server.DeviceByToken(authenticateRequest.Header);
            if (device == null)
                return Unknown(new AuthenticateResponse());
            lock (Records)
                return Answer(new AuthenticateResponse(), Records.Users.ContainsKey(device.USN) ? StatusEnumStatus.Exists : StatusEnumStatus.UserDoesNotExistsInSystem);
        }

        public RegisterResponse RegisterUserFromClient(RegisterRequest registerRequest)
        {
            return SaveUser(registerRequest, false);
        }

        public RegisterResponse UpdateUserFromClient(RegisterRequest registerRequest)
        {
            return SaveUser(registerRequest, true);
        }

        RegisterResponse SaveUser(RegisterRequest request, bool update)
        {
            ProductModel device = server.DeviceByToken(request.Header);
            if (device == null)
                return Unknown(new RegisterResponse());
            if (request.LoginModel == null || string.IsNullOrEmpty(request.LoginModel.Email))
                return Answer(new RegisterResponse(), StatusEnumStatus.Failure, null, "No user details");
            lock (Records)
            {
                if (update && !Records.Users.ContainsKey(device.USN))
                    return Answer(new RegisterResponse(), StatusEnumStatus.UserDoesNotExistsInSystem, null, "No user is registered for this device");
                Records.Users[device.USN] = request.LoginModel;
            }
            server.Save();
            return Answer(new RegisterResponse(), StatusEnumStatus.Success, Product(device));
        }

        public RegisterResponse RegisterFleetUser(RegisterRequest registerRequest) { return null; }
        #endregion

        #region Manifests
        ManifestModel Manifest(ProductModel device, params string[] folders)
        {
            return new ManifestModel
            {
                DID = device != null ? device.DID : "",
                BaseURL = new List<string> { server.BaseUrl + "/files/updates/" },
                CreationDate = DateTime.Now,
                ExpirationDate = DateTime.Today.AddDays(1),
                Lines = folders.SelectMany(f => server.ManifestLines(f)).ToList(),
                OSLines = new List<ManifestLine>()
            };
        }

        public ManifestResponse GetManifest(ManifestRequest manifestRequest)
        {
            ProductModel device = server.DeviceByToken(manifestRequest.Header);
            return device == null ? Unknown(new ManifestResponse()) : Answer(new ManifestResponse { ManifestModel = Manifest(device, "components") }, StatusEnumStatus.Success);
        }

        /// <summary>Purchased map files are listed only while a test has set IsMapDownloadActivated.</summary>
        public ManifestResponse GetPurchasedManifest(ManifestRequest manifestRequest)
        {
            ProductModel device = server.DeviceByToken(manifestRequest.Header);
            string[] folders = server.Flag("IsMapDownloadActivated") ? new[] { "purchased" } : new string[0];
            return device == null ? Unknown(new ManifestResponse()) : Answer(new ManifestResponse { ManifestModel = Manifest(device, folders) }, StatusEnumStatus.Success);
        }

        public FullManifestResponse GetCompleteManifest(FullManifestRequest fullManifestRequest)
        {
            ProductModel device = server.DeviceByToken(fullManifestRequest.Header);
            if (device == null)
                return Unknown(new FullManifestResponse());
            ManifestModel all = Manifest(device, server.Flag("IsMapDownloadActivated") ? new[] { "components", "purchased" } : new[] { "components" });
            FullManifestModel full = new FullManifestModel { DID = all.DID, BaseURL = all.BaseURL, Lines = all.Lines, OSLines = all.OSLines };
            return Answer(new FullManifestResponse { FullManifestModel = full }, StatusEnumStatus.Success);
        }

        /// <summary>The program's own files (client/), for any caller.</summary>
        public ManifestResponse GetApplicationManifest(ManifestRequest manifestRequest)
        {
            return Answer(new ManifestResponse { ManifestModel = Manifest(server.DeviceByToken(manifestRequest.Header), "client") }, StatusEnumStatus.Success);
        }
        #endregion

        #region Content
        /// <summary>
        /// accesscontrol.txt: "Member=Value" for AppUIModel (bool, int, text, date yyyy-MM-dd, lists
        /// comma-separated). Purchase and activation flags are not read from it: only a test sets them.
        /// </summary>
        public AppUIResponse ValidateDockUi(AppUIRequest appUiRequest)
        {
            AppUIModel model = new AppUIModel();
            foreach (KeyValuePair<string, string> setting in server.Settings("accesscontrol.txt"))
            {
                PropertyInfo member = typeof(AppUIModel).GetProperty(setting.Key);
                if (member == null || StandInServer.IsLicenceFlag(setting.Key))
                {
                    StandInServer.Log("accesscontrol.txt: " + setting.Key + " ignored");
                    continue;
                }
                member.SetValue(model, Value(member.PropertyType, setting.Value), null);
            }
            foreach (PropertyInfo flag in typeof(AppUIModel).GetProperties().Where(p => p.PropertyType == typeof(bool) && StandInServer.IsLicenceFlag(p.Name)))
                flag.SetValue(model, server.Flag(flag.Name), null);
            return Answer(new AppUIResponse(), StatusEnumStatus.Success, model);
        }

        static object Value(Type type, string text)
        {
            if (type == typeof(List<string>))
                return text.Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
            if (type == typeof(DateTime))
                return DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        DateTime Date(string setting)
        {
            string text = server.Setting(setting);
            return text == null ? DateTime.MinValue : (DateTime)Value(typeof(DateTime), text);
        }

        /// <summary>announcements.txt: "id|from yyyy-MM-dd|until yyyy-MM-dd|text"; those current today.</summary>
        public AnnouncementResponse GetAnnouncements(AnnouncementRequest announcementRequest)
        {
            ProductModel device = server.DeviceByToken(announcementRequest.Header);
            if (device == null)
                return Unknown(new AnnouncementResponse());
            List<AnnouncementResponse> current = new List<AnnouncementResponse>();
            foreach (string[] row in server.Rows("announcements.txt"))
            {
                DateTime from = (DateTime)Value(typeof(DateTime), row[1]), until = (DateTime)Value(typeof(DateTime), row[2]);
                if (from <= DateTime.Today && DateTime.Today <= until)
                    current.Add(Answer(new AnnouncementResponse(), StatusEnumStatus.DeviceAnnouncement, new AnnouncementModel
                    {
                        BroadcastId = int.Parse(row[0]), AnnouncementDate = from, ExpiryDate = until, AnnouncementDetails = row[3], TndId = device.DeviceProductId
                    }));
            }
            return Answer(new AnnouncementResponse { AnnouncementResp = current }, current.Count > 0 ? StatusEnumStatus.ActiveAnnouncements : StatusEnumStatus.NoAnnouncement);
        }

        /// <summary>banners.txt: "image in banners/|click URL|width|height|scale|scale at 800x600|seconds shown".</summary>
        public BannerResponse GetBanners(BannerRequest bannerRequest)
        {
            List<BannerResponse> banners = server.Rows("banners.txt").Select(r => Answer(new BannerResponse(), StatusEnumStatus.Success, new BannerModel
            {
                FileName = server.BaseUrl + "/files/banners/" + r[0], URL = r[1], Width = int.Parse(r[2]), Height = int.Parse(r[3]),
                Scale = double.Parse(r[4], System.Globalization.CultureInfo.InvariantCulture),
                Scale800X600 = double.Parse(r[5], System.Globalization.CultureInfo.InvariantCulture), DisplayTime = int.Parse(r[6])
            })).ToList();
            return Answer(new BannerResponse { BannerResp = banners }, StatusEnumStatus.Success);
        }

        /// <summary>The first file of manuals/VERSION/ (00 English, 01 French, 02 Spanish).</summary>
        public GetManualResponse GetDeviceManual(GetManualRequest getManualRequest)
        {
            string version = string.IsNullOrEmpty(getManualRequest.ManualVersion) ? "00" : getManualRequest.ManualVersion;
            string folder = Path.Combine(server.DataDir, "manuals", Path.GetFileName(version));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null;
            if (file == null)
                return Answer(new GetManualResponse(), StatusEnumStatus.ManualNotUpdated, null, "No manual in language " + version);
            return Answer(new GetManualResponse(), StatusEnumStatus.UpdatedManualFound, new GetManualModel
            {
                ManualName = Path.GetFileName(file), ManualURL = server.BaseUrl + "/files/manuals/" + version + "/" + Path.GetFileName(file),
                Language = version, UpdateDate = File.GetLastWriteTime(file)
            });
        }

        /// <summary>drarino-categories.txt: "id|English|French|Spanish".</summary>
        CategoryListModel Categories()
        {
            return new CategoryListModel
            {
                Records = server.Rows("drarino-categories.txt").Select(r => new DrariNoCategoryModel { ID = int.Parse(r[0]), English = r[1], French = r[2], Spanish = r[3] }).ToList()
            };
        }

        public DrariNoResponse GetDrariNoCategories(DrariNoRequest drariNoRequest)
        {
            return Answer(new DrariNoResponse { NewCategoryList = Categories() }, StatusEnumStatus.Success);
        }

        /// <summary>The id of the category whose title (in any language) the request passes, else 0.</summary>
        public DrariNoResponse GetCurrentDrariNoCategory(DrariNoRequest drariNoRequest)
        {
            CategoryListModel list = Categories();
            DrariNoCategoryModel match = list.Records.FirstOrDefault(c => new[] { c.English, c.French, c.Spanish }.Contains(drariNoRequest.PassCategory, StringComparer.OrdinalIgnoreCase));
            return Answer(new DrariNoResponse { NewCategoryList = list, ConvertedCategory = match != null ? match.ID : 0 }, StatusEnumStatus.Success);
        }

        public string GetServerStatus()
        {
            return "";
        }

        public bool IsChatLiveActive()
        {
            return server.Setting("ChatLive") == "true";
        }
        #endregion

        #region Settings, surveys, logs and uploads
        public PreferenceResponse SetPreference(PreferenceRequest request)
        {
            ProductModel device = server.DeviceByToken(request.Header);
            if (device == null || request.PreferenceModel == null)
                return Unknown(new PreferenceResponse());
            lock (Records)
                Records.Preferences[device.USN + "|" + request.PreferenceModel.PreferenceName] = request.PreferenceModel.Opted;
            server.Save();
            return Answer(new PreferenceResponse(), StatusEnumStatus.Success, request.PreferenceModel);
        }

        public PreferenceResponse GetPreference(PreferenceRequest request)
        {
            ProductModel device = server.DeviceByToken(request.Header);
            if (device == null || request.PreferenceModel == null)
                return Unknown(new PreferenceResponse());
            int opted;
            lock (Records)
                if (!Records.Preferences.TryGetValue(device.USN + "|" + request.PreferenceModel.PreferenceName, out opted))
                    opted = 1;
            return Answer(new PreferenceResponse(), StatusEnumStatus.Success, new PreferenceModel { PreferenceName = request.PreferenceModel.PreferenceName, Opted = opted });
        }

        /// <summary>service.txt "Survey=id|URL": offered to a device not opted out of the preference (devices are opted in until they answer) until it completes it.</summary>
        public SurveyResponse GetDeviceSurvey(SurveyRequest request)
        {
            ProductModel device = server.DeviceByToken(request.Header);
            string[] survey = (server.Setting("Survey") ?? "").Split('|');
            if (device == null || request.SurveyModel == null)
                return Unknown(new SurveyResponse());
            int opted;
            lock (Records)
            {
                if (!Records.Preferences.TryGetValue(device.USN + "|" + request.SurveyModel.PreferenceName, out opted))
                    opted = 1;
                if (survey.Length < 2 || opted == 0 || Records.SurveysDone.Contains(device.USN + "|" + survey[0]))
                    return Answer(new SurveyResponse(), StatusEnumStatus.None);
            }
            return Answer(new SurveyResponse(), StatusEnumStatus.Success, new SurveyModel
            {
                PreferenceName = request.SurveyModel.PreferenceName, SurveyID = int.Parse(survey[0]), SurveyURL = survey[1], DevicePreferenceID = device.DeviceProductId
            });
        }

        public SurveyResponse SetDeviceSurvey(SurveyRequest request)
        {
            ProductModel device = server.DeviceByToken(request.Header);
            if (device == null || request.SurveyModel == null || request.SurveyModel.DevicePreferenceID != device.DeviceProductId)
                return Unknown(new SurveyResponse());
            lock (Records)
                Records.SurveysDone.Add(device.USN + "|" + request.SurveyModel.SurveyID);
            server.Save();
            return Answer(new SurveyResponse(), StatusEnumStatus.Success);
        }

        public void LogEntry(LogRequest logRequest)
        {
            List<LogModel> entries = new List<LogModel>(logRequest.LogModels ?? new List<LogModel>());
            if (logRequest.LogModel != null)
                entries.Add(logRequest.LogModel);
            lock (server.LogEntries)
                server.LogEntries.AddRange(entries);
            foreach (LogModel entry in entries)
                server.Append("logs.txt", string.Join("|", entry.DateLogged.ToString("s"), entry.LogType, entry.LogSource, entry.MethodName, entry.LogPosition, entry.CustomMessage));
        }

        public AnalyticsResponse InsertAnalytics(AnalyticsRequest analyticsRequest)
        {
            ProductModel device = server.DeviceByToken(analyticsRequest.Header);
            if (device == null)
                return Unknown(new AnalyticsResponse());
            List<AnalyticsRecord> records = analyticsRequest.AnalyticsModel != null && analyticsRequest.AnalyticsModel.Records != null ? analyticsRequest.AnalyticsModel.Records : new List<AnalyticsRecord>();
            lock (server.Analytics)
                server.Analytics.AddRange(records);
            foreach (AnalyticsRecord record in records)
                server.Append("analytics.txt", device.USN + "|" + record.FunctionId + "|" + record.ReasonId);
            return Answer(new AnalyticsResponse(), StatusEnumStatus.Success);
        }

        T Upload<T, TRequest>(T response, TRequest request, RequestHeader header, string kind) where T : ResponseBase
        {
            ProductModel device = server.DeviceByToken(header);
            if (device == null)
                return Unknown(response);
            server.SaveUpload(kind + "_" + device.USN + ".xml", s => new DataContractSerializer(typeof(TRequest)).WriteObject(s, request));
            return Answer(response, StatusEnumStatus.Success);
        }

        public DrariNoResponse UploadDrariNo(DrariNoRequest drariNoRequest)
        {
            return Upload(new DrariNoResponse(), drariNoRequest, drariNoRequest.Header, "drarino");
        }

        public POIResponse UploadPOIRatings(POIRequest poiRequest)
        {
            return Upload(new POIResponse(), poiRequest, poiRequest.Header, "poiratings");
        }
        #endregion

        #region HD100 pairing and expiry
        /// <summary>
        /// Pairs an HD100 with the device whose serial number is sent (a phone when none is and a
        /// device type is given). An HD100 or device already paired with another answers
        /// DeviceExistInSystem.
        /// </summary>
        public PairHD100Response PairHD100WithTND(PairHD100Request HD100Request)
        {
            if (server.DeviceByToken(HD100Request.Header) == null)
                return Unknown(new PairHD100Response());
            string hd100 = HD100Request.HD100SerialNumber, other = HD100Request.TNDSerialNumber ?? "";
            if (string.IsNullOrEmpty(hd100))
                return Answer(new PairHD100Response(), StatusEnumStatus.DeviceModelNullOrEmpty);
            if (other == "" && HD100Request.DeviceType != 0)
                other = "non720";
            lock (Records)
            {
                string[] pairing;
                bool taken = (Records.Pairings.TryGetValue(hd100, out pairing) && pairing[0] != "" && other != "" && pairing[0] != other)
                    || (other != "" && other != "non720" && Records.Pairings.Any(p => p.Key != hd100 && p.Value[0] == other));
                if (taken)
                    return Answer(new PairHD100Response(), StatusEnumStatus.DeviceExistInSystem);
                Records.Pairings[hd100] = new[] { other, HD100Request.SerialID ?? "" };
            }
            server.Save();
            return Answer(new PairHD100Response { SerialNumber = other, SerialID = HD100Request.SerialID }, StatusEnumStatus.Success);
        }

        /// <summary>The device an HD100 is paired with, and the HD100 introduction and compatible devices from service.txt.</summary>
        public PairHD100Response IsHD100Paired(PairHD100Request HD100Request)
        {
            string[] pairing;
            lock (Records)
                Records.Pairings.TryGetValue(HD100Request.HD100SerialNumber ?? "", out pairing);
            return Answer(new PairHD100Response
            {
                SerialNumber = pairing != null ? pairing[0] : null,
                SerialID = pairing != null ? pairing[1] : null,
                HD100Introduction = server.Setting("HD100Introduction"),
                CompatibleTNDDevice = (List<string>)Value(typeof(List<string>), server.Setting("CompatibleTNDDevice") ?? "")
            }, pairing != null ? StatusEnumStatus.DeviceExistInSystem : StatusEnumStatus.DeviceDoesNotExistInSystem);
        }

        /// <summary>The HD100 paired with the device whose serial number is sent.</summary>
        public PairHD100Response GetPairedHD100(PairHD100Request HD100Request)
        {
            KeyValuePair<string, string[]> pairing;
            lock (Records)
                pairing = Records.Pairings.FirstOrDefault(p => p.Value[0] != "" && p.Value[0] == HD100Request.TNDSerialNumber);
            if (pairing.Key == null)
                return Answer(new PairHD100Response(), StatusEnumStatus.DeviceDoesNotExistInSystem);
            return Answer(new PairHD100Response { SerialNumber = pairing.Key, SerialID = pairing.Value[1] }, StatusEnumStatus.DeviceExistInSystem);
        }

        /// <summary>Sent from a device with the HD100's serial number, or from the HD100 with its own in the header.</summary>
        public PairHD100Response DeletePairedHD100(PairHD100Request HD100Request)
        {
            bool removed;
            lock (Records)
                removed = Records.Pairings.Remove(HD100Request.HD100SerialNumber ?? "")
                    | (HD100Request.Header != null && Records.Pairings.Remove(HD100Request.Header.SerialNumber ?? ""));
            server.Save();
            return Answer(new PairHD100Response(), removed ? StatusEnumStatus.Success : StatusEnumStatus.Failure);
        }

        /// <summary>service.txt TrafficExpiration (yyyy-MM-dd) and TrafficWarningDays.</summary>
        public ActivateResponse GetTrafficExpiration(ActivateRequest activateRequest)
        {
            if (server.Setting("TrafficExpiration") == null)
                return Answer(new ActivateResponse(), StatusEnumStatus.Failure, null, "No traffic service");
            return Answer(new ActivateResponse { ExpiredDate = Date("TrafficExpiration"), WarningDays = int.Parse(server.Setting("TrafficWarningDays") ?? "0") }, StatusEnumStatus.Success);
        }

        /// <summary>service.txt HD100Expiration (yyyy-MM-dd, the service plan) and HD100WarningDays.</summary>
        public ActivateResponse GetHD100Expiration(ActivateRequest activateRequest)
        {
            if (server.Setting("HD100Expiration") == null)
                return Answer(new ActivateResponse(), StatusEnumStatus.Failure, null, "No HD100 service plan");
            return Answer(new ActivateResponse { ExpiredDate = Date("HD100Expiration"), WarningDays = int.Parse(server.Setting("HD100WarningDays") ?? "0"), SerialNumber = activateRequest.Header != null ? activateRequest.Header.SerialNumber : null }, StatusEnumStatus.Success);
        }

        public ActivateResponse ActivateLicense(ActivateRequest activateRequest)
        {
            return Answer(new ActivateResponse(), StatusEnumStatus.Failure, null, Refused);
        }

        /// <summary>
        /// Refused; a code listed in service.txt RedeemedRenewalCodes answers CardAlreadyRedeemed.
        /// Only a test's SetLicenceFlag("HD100RenewalActivated") lets a renewal succeed.
        /// </summary>
        public ActivateResponse RenewHD100Expiration(ActivateRequest activateRequest)
        {
            if (server.Flag("HD100RenewalActivated"))
                return Answer(new ActivateResponse(), StatusEnumStatus.Success);
            string code = activateRequest.ActivateModel != null ? activateRequest.ActivateModel.ActivationCode : null;
            if ((server.Setting("RedeemedRenewalCodes") ?? "").Split(',').Any(c => c.Trim() != "" && c.Trim() == code))
                return Answer(new ActivateResponse(), StatusEnumStatus.CardAlreadyRedeemed, null, "This code has already been redeemed.");
            return Answer(new ActivateResponse(), StatusEnumStatus.Failure, null, Refused);
        }

        public EnterAccessKeyResponse EnterAccessKey(EnterAccessKeyRequest enterAccessKeyRequest)
        {
            return Answer(new EnterAccessKeyResponse(), StatusEnumStatus.AccessKeyNotFound, null, Refused);
        }

        public GetLicenseFileResponse GetLicenseFile(GetLicenseFileRequest getLicenseFileRequest)
        {
            return Answer(new GetLicenseFileResponse(), StatusEnumStatus.Failure, null, Refused);
        }
        #endregion

        #region Not called by the program
        public string HelloBrisanix() { return null; }
        public MapDataResponse GetMapData(MapDataRequest mapDataRequest) { return null; }
        public AnnouncementResponse UpdateAnnouncementStatus(AnnouncementRequest announcementRequest) { return null; }
        public AnnouncementResponse UpdateAllAnnouncementAsRead(AnnouncementRequest announcementRequest) { return null; }
        public ActivateResponse GetHD100RenewalActivationCode(ActivateRequest activateRequest) { return null; }
        public ActivateResponse GetHD100ExpirationDates(ActivateRequest activateRequest) { return null; }
        public PairHD100Response GetUnPairedHD100(PairHD100Request HD100Request) { return null; }
        public SendLogResponse GetSendLogsRepInfo(SendLogRequest request) { return null; }
        #endregion
    }
}
