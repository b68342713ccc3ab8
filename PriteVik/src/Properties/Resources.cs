using System.Drawing;

namespace PriteVik.Properties
{
    /// <summary>
    /// Images of the Windows Forms pages, embedded from PriteVik/Images as
    /// "PriteVik.Images.&lt;name&gt;.png".
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Activate_Settings
        {
            get { return GetImage ("Activate_Settings"); }
        }

        internal static Bitmap Activate_Settings_Android
        {
            get { return GetImage ("Activate_Settings_Android"); }
        }

        internal static Bitmap HD_100_Activation_Logo
        {
            get { return GetImage ("HD_100_Activation_Logo"); }
        }

        /// <summary>
        /// The stream stays open: a Bitmap reads from it for as long as it lives.
        /// </summary>
        private static Bitmap GetImage (string name)
        {
            return new Bitmap (typeof (Resources).Assembly.GetManifestResourceStream ("PriteVik.Images." + name + ".png"));
        }
    }
}
