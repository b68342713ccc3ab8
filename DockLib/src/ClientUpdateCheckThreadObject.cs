/*
 * Declares thread-object types, of which only InternetConnectionCheckThreadObject has behavior: it
 * polls connectivity and updates Program's shared online status flags.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using DockLib;
using DockLib.EventProcessingService;
using Timer = System.Threading.Timer;

namespace DockLib
{
    public class ClientUpdateCheckThreadObject
    {
        public ClientUpdateCheckThreadObject()
        {
        }
    }   

    public class DownloadCheckThreadObject
    {
        public DownloadCheckThreadObject()
        {
        }
    }//Class ...

    public class InternetConnectionCheckThreadObject
    {
        public InternetConnectionCheckThreadObject()
        {

        }// constructor ..

        public void CheckInternetConnectionAsync()
        {
            try
            {
                bool lastInternetCheck = Program.LastInternetStatus;
                Program.LastInternetStatus = DownLoader.HaveInternetConnection();
                // Online and InternetToggled change only when the result differs from the previous
                // check, and this method never clears InternetToggled. If the check throws,
                // LastInternetStatus and Online are left unchanged.
                if (lastInternetCheck != Program.LastInternetStatus)
                {
                    Program.Online = Program.LastInternetStatus;
                    Program.InternetToggled = true;
                }
            }// try ...
            catch ( Exception ex)
            {
                Program.Log.Debug("Internet connection is down... " + ex.Message);
            }
       }// CheckInternetConnectionAsync ...
    }//class ..    
}
