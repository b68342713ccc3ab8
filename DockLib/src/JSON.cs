using System;
using System.Collections.Generic;

using System.Collections.Specialized;
using Gtk;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

namespace DockLib
{
    public static class JSON
    {
        /// <summary>
        /// A null collection sends a GET and anything else sends a POST, both to the configured web
        /// services root.
        /// </summary>
        public static void WebCall_Async(String serviceCall, NameValueCollection nvc)
        {
            if (nvc == null)
            {
                HTTPUtil.DoGetAsync(Program.WebServicesURL + "/" + serviceCall);
            }
            else
            {
                HTTPUtil.DoPostAsync(Program.WebServicesURL + "/" + serviceCall, nvc);
            }

        }

        /// <summary>
        /// Check to see if the HTTPUtil class has completed downloading or uploading
        /// a file. This is used by the widgets, progress bar code to drive animation.
        /// </summary>
        /// <returns></returns>
        public static bool WebCallActive()
        {
            return HTTPUtil.Active;
        }

        /// <summary>
        /// Return a 100 (complete) if there is nothing active. This is used to drive the
        /// widget progress bars.
        /// </summary>
        /// <returns></returns>
        public static int WebCallPercentComplete()
        {
            if (HTTPUtil.Active == false)
                return 100;

            return HTTPUtil.ProgressPercentage;
        }

        public static void WebCallCancel()
        {
            HTTPUtil.CancelAsync();
        }

        /// <summary>
        /// The data handlers for the asyncronous web commands are defined in the HTTPUtil
        /// class. This routine decodes the last HTTPUtil transaction and returns the 
        /// results back to the caller in a dictionary.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<String, String> WebCallResultsString()
        {
            String s = HTTPUtil.DecodeToString(HTTPUtil.Results);
            return Parse(s);
        }

        /// <summary>
        /// Reads only a flat object of quoted string keys and values. Nesting, escaped quotes and
        /// non-string values are not handled. Empty input returns null. Any parse failure returns
        /// an empty dictionary, so callers must check for both.
        /// </summary>
        public static Dictionary<String, String> Parse(String input)
        {
            try
            {
                Dictionary<String, String> dict = new Dictionary<string, string>();

                if (input == String.Empty)
                    return null;

                Char quote = Convert.ToChar(34);
                String trimmed = input.Trim();

                // Character { marks the beginning of the JSON string
                TrimLeftOneCharacter("{", ref trimmed);
                // Character " marks the beginning of the next key
                TrimLeftOneCharacter(quote.ToString(), ref trimmed);

                TrimRightOneCharacter("}", ref trimmed);
                TrimRightOneCharacter(quote.ToString(), ref trimmed);

                // Pairs are split on a "," pattern with quotes on both sides, so a comma inside a
                // value does not split it unless quotes surround it.
                String sSplitString = quote.ToString() + "," + quote.ToString();

                String[] pairs = trimmed.Split(new String[] { sSplitString }, StringSplitOptions.None);
                for (int i = 0; i < pairs.Length; i++)
                {
                    String s = pairs[i];
                    sSplitString = quote.ToString() + ":" + quote.ToString();
                    // The key runs up to its closing quote, and the value starts 3 characters
                    // later, past the ":" pattern. Example: a":"1 gives key a and value 1.
                    int index = s.IndexOf(quote);
                    String key = s.Substring(0, index);
                    // A repeated key throws here, and the whole result becomes an empty
                    // dictionary.
                    dict.Add(key, s.Substring(index + 3));
                }

                return dict;
            }
            catch (Exception e)
            {
                return new Dictionary<String, String>();
            }
        }

        /// <summary>
        /// Undoes the escaping of a JSON string value: \" becomes ", \\ becomes \, and \n becomes a
        /// Windows line break. Blank input returns an empty string, and a failure returns the word
        /// exception.
        /// </summary>
        public static String DecodeXML(String XML)
        {
            try
            {
                // Consider using Microsoft's XmlDecode, AngleDecode. However, I'm avoiding doing that for 2 reasons: 
                //1. I may not know what's decoding this on the client side, and overall think encoding is more accepted. 
                //2. I don't like the way AngleDecode works, it seems like a bandaid and buggy: "&lt; string &gt;" stays the same and "<string>" is decoded properly. 

                String returnXML = XML;

                returnXML = returnXML.Trim();
                if (returnXML == String.Empty)
                    return returnXML;

                Char quote = Convert.ToChar(34);
                String strQuote = quote.ToString();

                returnXML = returnXML.Replace(("\\" + strQuote), strQuote);
                returnXML = returnXML.Replace((strQuote + "\\"), (strQuote + "\\"));
                returnXML = returnXML.Replace(("\\\\"), "\\");
                returnXML = returnXML.Replace("\\n", "\r\n");

                return returnXML;
            }
            catch (Exception e)
            {
                return "exception";
            }
        }

        /// <summary>
        /// Removes the character only when it is first, so input without it is left alone.
        /// </summary>
        private static void TrimLeftOneCharacter(String i_sCharacterToTrim, ref String o_sStringToTrim)
        {
            if (o_sStringToTrim.IndexOf(i_sCharacterToTrim) == 0)
                o_sStringToTrim = o_sStringToTrim.Substring(1);
        }

        private static void TrimRightOneCharacter(String i_sCharacterToTrim, ref String o_sStringToTrim)
        {
            if (o_sStringToTrim.IndexOf(i_sCharacterToTrim) == o_sStringToTrim.Length - 1)
                o_sStringToTrim = o_sStringToTrim.Substring(0, o_sStringToTrim.Length - 2);
        }
    }

}
