using System;

namespace DockLib
{
    /// <summary>
    /// The latest dock program release the server offers.
    /// </summary>
    public class ApplicationInfo
    {
        public string Version { get; set; }
        public string URL { get; set; }

        public ApplicationInfo(string version, string url)
        {
            Version = version;
            URL = url;
        }

        /// <summary>
        /// True when the offered version is above the running dock's version; a version that
        /// does not parse is never newer.
        /// </summary>
        public bool IsNewerVersion()
        {
            Version offered, running;
            if (!System.Version.TryParse(Version, out offered) || !System.Version.TryParse(Program.DockVersion, out running))
                return false;
            return offered > running;
        }
    }
}
