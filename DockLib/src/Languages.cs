using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace DockLib
{
    /// <summary>
    /// Holds one loaded resource set at a time. Every GetString call reads from the language chosen
    /// last.
    /// </summary>
    public static class Languages
    {
        public enum Language
        {
            English = Program.English,
            French = Program.French,
            Spanish = Program.Spanish,
            German = 4     // no German strings ship; DiagnosticWidget's padding rule names it
        }

        public enum enums
        {
            English = Language.English,
            French = Language.French,
            Spanish = Language.Spanish
        }

        /// Default to english until the client connects and retrieves the language code from user table
        static int LanguageType = 1;
        static ResourceManager rm = null;

        /// <summary>
        /// Loads English on first use, so text is available before the user's language is known.
        /// </summary>
        static Languages()
        {
            LanguageType = Program.English;
            rm = null;
            SetLanguage(Program.English);
        }

        public static void SetLanguage(int language)
        {
            LanguageType = language;

            //release all resources before allocating new resources
            if (rm != null)
            {
                rm.ReleaseAllResources();
                rm = null;
            }
            String BaseDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            //Program launches from the Program directory, but the resources are
            //in a sub directory called Resources so the path must include the
            //Resources directory in order for the default Resource to be found.
            String BaseResourceDirectory = Path.Combine(BaseDirectory, "Resources" + Path.DirectorySeparatorChar);

            // An unknown code leaves rm null. GetString then returns an empty string, because the
            // failure is caught.
            if (LanguageType == Program.English)
                rm = ResourceManager.CreateFileBasedResourceManager("EnglishResource", BaseResourceDirectory, null);
            else if (LanguageType == Program.French)
                rm = ResourceManager.CreateFileBasedResourceManager("FrenchResource", BaseResourceDirectory, null);
            else if (LanguageType == Program.Spanish)
                rm = ResourceManager.CreateFileBasedResourceManager("SpanishResource", BaseResourceDirectory, null);

            // Keeps Program.Language in step so other code sees the same choice.
            Program.Language = language;
        }

        public static int GetLanguage()
        {
            return LanguageType;
        }

        /// <summary>
        /// Returns the string for the given resource name from the currently
        /// loaded language resource, or an empty string if it cannot be read.
        /// </summary>
        /// <param name="szString"></param>
        /// <returns></returns>
        public static String GetString(String szString)
        {
            String szReturn = String.Empty;
            try
            {
                szReturn = rm.GetString(szString);
            }
            catch (Exception e) { };
            return szReturn;
        }
        
        /// <summary>
        /// Compares the passed string against the value stored under the passed
        /// key in the English, French and Spanish resources and reports whether
        /// it matches any of them, ignoring case. Note that this is expensive
        /// because a resource manager is created for each language checked.
        /// </summary>
        /// <param name="PassedKey"></param>
        /// <param name="PassedString"></param>
        /// <returns></returns>
        public static Boolean IsEqualToALanguage( String PassedKey, String PassedString)
        {
            String BaseDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            /// Find the Resources directory instead of having it in the root
            String BaseResourceDirectory = Path.Combine(BaseDirectory, "Resources" + Path.DirectorySeparatorChar);
            ResourceManager rmResource = ResourceManager.CreateFileBasedResourceManager("EnglishResource", BaseResourceDirectory, null);

            //We must check to see if this key/value is available to other languages first
            if (String.Compare(PassedString, rmResource.GetString(PassedKey), true) == 0)
            {
                rmResource.ReleaseAllResources();
                return true;
            }
            {
                rmResource = ResourceManager.CreateFileBasedResourceManager("FrenchResource", BaseResourceDirectory, null);
                if (String.Compare(PassedString, rmResource.GetString(PassedKey), true) == 0)
                {
                    rmResource.ReleaseAllResources();
                    return true;
                }
                else
                {
                    rmResource = ResourceManager.CreateFileBasedResourceManager("SpanishResource", BaseResourceDirectory, null);
                    if (String.Compare(PassedString, rmResource.GetString(PassedKey), true) == 0)
                    {
                        rmResource.ReleaseAllResources();
                        return true;
                    }
                    else
                    {
                        rmResource.ReleaseAllResources();
                        return false;
                    }
                }
            }
        }
    }
}
