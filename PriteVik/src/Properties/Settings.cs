using System.Configuration;

namespace PriteVik.Properties
{
    /// <summary>
    /// The program's settings, read from PriteVik.exe.config. User-scoped values are the ones the
    /// program writes back through Save().
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves every user setting not assigned since loading as an empty value, so each one
        /// is given its own value again first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        #region User settings

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int Language
        {
            get { return ((int)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ApplicationID
        {
            get { return ((int)(this["ApplicationID"])); }
            set { this["ApplicationID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SerialNumber
        {
            get { return ((string)(this["SerialNumber"])); }
            set { this["SerialNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DeviceModel
        {
            get { return ((string)(this["DeviceModel"])); }
            set { this["DeviceModel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RegisteredTo
        {
            get { return ((string)(this["RegisteredTo"])); }
            set { this["RegisteredTo"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserID
        {
            get { return ((string)(this["UserID"])); }
            set { this["UserID"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DockVersion
        {
            get { return ((string)(this["DockVersion"])); }
            set { this["DockVersion"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Y")]
        public string SharePOIRatings
        {
            get { return ((string)(this["SharePOIRatings"])); }
            set { this["SharePOIRatings"] = value; }
        }

        #endregion

        #region Application settings

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string CachePath
        {
            get { return ((string)(this["CachePath"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files")]
        public string WebServerURL
        {
            get { return ((string)(this["WebServerURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files")]
        public string AmazonURL
        {
            get { return ((string)(this["AmazonURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/webservices")]
        public string WebServicesURL
        {
            get { return ((string)(this["WebServicesURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("3")]
        public int HTTPRetryCount
        {
            get { return ((int)(this["HTTPRetryCount"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/maps")]
        public string MapDownloadURL
        {
            get { return ((string)(this["MapDownloadURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/lifetimemaps.htm")]
        public string LifetimeMapsURL
        {
            get { return ((string)(this["LifetimeMapsURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/poi.htm")]
        public string POIURL
        {
            get { return ((string)(this["POIURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/poierror.htm")]
        public string POIErrorURL
        {
            get { return ((string)(this["POIErrorURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/privacy.htm")]
        public string PrivacyURL
        {
            get { return ((string)(this["PrivacyURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/home.htm")]
        public string CalvoRaURL
        {
            get { return ((string)(this["CalvoRaURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/support.htm")]
        public string SupportURL
        {
            get { return ((string)(this["SupportURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/files/web/creditcard.htm")]
        public string CreditCardURL
        {
            get { return ((string)(this["CreditCardURL"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("MapDataVersion.txt")]
        public string MapDataVersionFile
        {
            get { return ((string)(this["MapDataVersionFile"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string HD100MapVersion
        {
            get { return ((string)(this["HD100MapVersion"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>HD100</string>\r\n</ArrayOfString>")]
        public System.Collections.Specialized.StringCollection HDDevices
        {
            get { return ((System.Collections.Specialized.StringCollection)(this["HDDevices"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("7")]
        public int LogDays
        {
            get { return ((int)(this["LogDays"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("30")]
        public int MaxBackupDays
        {
            get { return ((int)(this["MaxBackupDays"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool CopyCacheCRCCheck
        {
            get { return ((bool)(this["CopyCacheCRCCheck"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("DrariNo.DB")]
        public string DrariNo
        {
            get { return ((string)(this["DrariNo"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("NaviMaps")]
        public string NaviMapsDirectory
        {
            get { return ((string)(this["NaviMapsDirectory"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("NaviInfo")]
        public string NaviDeviceIDFile
        {
            get { return ((string)(this["NaviDeviceIDFile"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("RVNDInfo")]
        public string RVNDDeviceIDFile
        {
            get { return ((string)(this["RVNDDeviceIDFile"])); }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("RMCInfo")]
        public string PNDDeviceIDFile
        {
            get { return ((string)(this["PNDDeviceIDFile"])); }
        }

        #endregion
    }
}
