using System.Configuration;

namespace DockLib.Properties
{
    /// <summary>
    /// Library settings (applicationSettings section DockLib.Properties.Settings of the program's
    /// configuration); the defaults describe the device layout in README.
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// ID file at the root of a TND device.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("NaviInfo")]
        public string NaviDeviceIDFile
        {
            get { return (string)this["NaviDeviceIDFile"]; }
        }

        /// <summary>
        /// ID file at the root of a PND (RMC) device.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("RMCInfo")]
        public string PNDDeviceIDFile
        {
            get { return (string)this["PNDDeviceIDFile"]; }
        }

        /// <summary>
        /// ID file at the root of an RVND device.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("RVNDInfo")]
        public string RVNDDeviceIDFile
        {
            get { return (string)this["RVNDDeviceIDFile"]; }
        }

        /// <summary>
        /// Maps folder at the root of the drive (or card) holding the maps.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("NaviMaps")]
        public string NaviMapsDirectory
        {
            get { return (string)this["NaviMapsDirectory"]; }
        }

        /// <summary>
        /// Device settings file, appended to "X:" (Windows) or "X:\".
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("\\Navi\\Bin\\User.ini")]
        public string RMSettingsPath
        {
            get { return (string)this["RMSettingsPath"]; }
        }

        /// <summary>
        /// Device settings file, appended to the mount folder.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Navi/Bin/User.ini")]
        public string RMMACSettingsPath
        {
            get { return (string)this["RMMACSettingsPath"]; }
        }

        /// <summary>
        /// When false, only the connected device's cache is kept.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool MultiDeviceEnabled
        {
            get { return (bool)this["MultiDeviceEnabled"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Components")]
        public string ServerComponentDir
        {
            get { return (string)this["ServerComponentDir"]; }
        }
    }
}
