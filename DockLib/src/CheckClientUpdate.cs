/*
 * Fetches the current client's application manifest from the service, compares it with the
 * manifest cached in the ClientCache folder under Program.CachePath, and downloads updated client
 * files. A caller gets a manifest from NeedClientUpdate, checks it against the cached one with
 * IsSameManifest, and passes it to GetClientUpdate when they differ. GetClientUpdate delegates the
 * download to DoUpdateApplication. Only when that succeeds does it store the manifest in the
 * clientManifest field and write it to the cache file that the ClientManifest getter loads lazily.
 * Both network-facing methods check DownLoader.HaveInternetConnection first and return without
 * contacting the server when it reports false.
 */
using DockLib.EventProcessingService;
using System;
using System.Windows.Forms;

namespace DockLib
{  
    /// <summary>
    /// Fof managing Check client update functionality.
    /// </summary>
    public class CheckClientUpdate
    {
        #region Private Declaration
        /// <summary>
        /// Status of the last client update.
        /// </summary>
        private DocUtils.ControllerStatus _updateMessage;

        /// <summary>
        /// Manifest clientManifest variable.
        /// </summary>
        private Manifest clientManifest;
        #endregion
        #region Public Declaration
        /// <summary>
        /// Will produce Manifest Object for the current client 
        /// </summary>
        /// <returns></returns>
        public Manifest NeedClientUpdate()
        {
            Program.Log.Info("Inside NeedClientUpdate in MainController");
            DALDENORLogger.Log(DocUtils.LogPosition.Start, "GetClientUpdate in controller",
                          EventProcessingService.DALDENORLogType.Info);


            DocUtils.ApplicationType selectedApp = (DocUtils.ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            Manifest cManifest = null;
            // Null is returned when there is no connection, when the service returns no manifest
            // model, or when an exception is caught below, so callers cannot tell these cases
            // apart from the return value.
            if (DownLoader.HaveInternetConnection())
            {
                try
                {
                    Program.Log.Info("Checking Server for Updated Client Files");
                    ManifestRequest manifestReq = new ManifestRequest();
                    RequestHeader header = new RequestHeader();
                    EventProcessingService.AuthenticateModel authenticate = new EventProcessingService.AuthenticateModel();
                    authenticate.USN = Program.CurrentDevice.USN;                    
                    manifestReq.AuthenticateModel = authenticate;
                    header.SecurityTokenKey = DocUtils.GetSecurityTokenKey();


                    
                    header.OS = Program.OS;
                    manifestReq.Header = header;
                    CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                    ManifestResponse response = null;

                    // Attempts the call up to HTTPRetryCount times, and the loop exits after the
                    // first call that returns without throwing. Exceptions are logged and the next
                    // attempt follows. When Program.Online is false, no call is made and response
                    // stays null. Example: with HTTPRetryCount "3", two failed calls followed by a
                    // success make three calls.
                    for (int i = 0; i < Convert.ToInt32(Program.HTTPRetryCount); i++)
                    {
                        try
                        {
                            if (Program.Online)
                            {
                                response = proxy.GetApplicationManifest(manifestReq);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Program.Log.Debug(ex.Message);
                        }
                    }

                    // The raw service model is kept in ClientManifestModel for callers, separately
                    // from the Manifest object built below.
                    if (response.ManifestModel != null)
                        ClientManifestModel = response.ManifestModel;

                    // A missing manifest model ends the method with null after logging, so no
                    // Manifest is built and no file is moved.
                    if (response.ManifestModel == null)
                    {
                        Program.Log.Error("Error Updating Application (Getting Application Manifest in GetClientUpdate in MainController)" + DownLoader.LastError);
                        DALDENORLogger.Log(DocUtils.LogPosition.Middle, string.Format("Error on GetClientManifest"),
                                      EventProcessingService.DALDENORLogType.Info);
                        return cManifest;
                    }
                    else
                    {

                        // Serializes the service model to XML text and rewrites it before
                        // constructing Manifest. The UTF-16 declaration and the data-contract
                        // default namespace are removed, and the i prefix on the namespace
                        // declaration and nil markers becomes xsi.
                        string xstrManifest = ObjectCopier.SerializeToString(response.ManifestModel);
                        xstrManifest = xstrManifest.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                        xstrManifest = xstrManifest.Replace(" xmlns:i", " xmlns:xsi");
                        xstrManifest = xstrManifest.Replace(" i:nil", " xsi:nil");
                        xstrManifest = xstrManifest.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models\"", "");
                        Manifest m = new Manifest(xstrManifest);

                     



                        // If a manifest.xml sits beside the executable, it is moved into the
                        // ClientCache folder, creating that folder and replacing any manifest
                        // already cached there. A failure here is only logged, and the freshly
                        // built manifest is still returned.
                        string manifestFile = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "manifest.xml";
                        string destFile = Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache" + System.IO.Path.DirectorySeparatorChar + "manifest.xml";
                        if (System.IO.File.Exists(manifestFile))
                        {
                            try
                            {
                                if (!System.IO.Directory.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache"))
                                {
                                    System.IO.Directory.CreateDirectory(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache");
                                }
                                if (System.IO.File.Exists(destFile))
                                    System.IO.File.Delete(destFile);
                                System.IO.File.Move(manifestFile, destFile);
                            }
                            catch (Exception ex)
                            {
                            Program.Log.Error("Manifest Move Failed " + ex.Message);
                            }


                        }

                        cManifest = m;                     
                       
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building the request or the Manifest is logged to both
                    // loggers, and the method falls through to return null.
                    DALDENORLogger.Log(DocUtils.LogPosition.Catch, string.Format(ex.Message == null ? "Get manifest exception" : ex.Message),
                                  EventProcessingService.DALDENORLogType.Info);
                    Program.Log.Error("GetClientUpdate failed in MainController as internet was down with exception : " + ex.Message);
                    
                }
            }
            else
            {
                Program.Log.Error("GetClientUpdate did not process in MainController as Client was not able to contact server ");
                return cManifest;
            }
            return cManifest;
        }

        /// <summary>
        /// Returns false when no cached manifest exists, in memory or on disk through the
        /// ClientManifest getter, or when currentManifest.IsSameClient reports a difference, and
        /// returns true otherwise. Only the null case gets its own log line.
        /// </summary>
        public bool IsSameManifest(Manifest currentManifest)
        {
            bool IsSame = true;
            if (ClientManifest == null || !currentManifest.IsSameClient(ClientManifest))
            {
                if(ClientManifest == null)
                {
                    Program.Log.Info("CLIENT UPDATE REQUIRED as Client Manifest was null");                    
                }
                IsSame = false;
            }
            return IsSame;
        }


        /// <summary>
        /// Will download all updated files for a client update
        /// </summary>
        /// <returns></returns>
        public DocUtils.ControllerStatus GetClientUpdate(Manifest currentManifest)
        {
            Program.Log.Info("Inside GetClientUpdate in MainController");
            DALDENORLogger.Log(DocUtils.LogPosition.Start, "GetClientUpdate in controller",
                          EventProcessingService.DALDENORLogType.Info);
            // This local is separate from the _updateMessage field. It starts as None, receives
            // the status from DoUpdateApplication, and stays None when offline or when an
            // exception is caught.
            DocUtils.ControllerStatus _updateMessage = DocUtils.ControllerStatus.None;
            DocUtils.ApplicationType selectedApp = (DocUtils.ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            if (DownLoader.HaveInternetConnection())
            {
                try
                {
                    bool isAnyFileAvailable = false;
                    _updateMessage = DoUpdateApplication(currentManifest, out isAnyFileAvailable);

                    // Only a successful download replaces the cached manifest, both in memory and
                    // in the ClientCache manifest.xml file. Otherwise the previous manifest stays
                    // in place for the next IsSameManifest comparison.
                    if (_updateMessage == DocUtils.ControllerStatus.ClientUpdatedSucessfully)
                    {
                        clientManifest = currentManifest;
                        clientManifest.ToDisk(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache" + System.IO.Path.DirectorySeparatorChar + "manifest.xml");

                    }

                }// try ..
                catch (Exception ex)
                {
                DALDENORLogger.Log(DocUtils.LogPosition.Catch, string.Format(ex.Message == null ? "Get manifest exception" : ex.Message),
                                  EventProcessingService.DALDENORLogType.Info);
                Program.Log.Error("GetClientUpdate failed in MainController as internet was down with exception : " + ex.Message);
                
                }
            }
            else
            {
                Program.Log.Error("GetClientUpdate did not process in MainController as Client was not able to contact server ");  
                return _updateMessage;
            }
            return _updateMessage;
        }
        /// <summary>
        /// It is used for managing Do update application functionality.
        /// </summary> 
        public DocUtils.ControllerStatus DoUpdateApplication(Manifest clientManifest, out bool isAnyFileAvailable)
        {
            // The parameter named clientManifest hides the field of the same name, so this method
            // never changes the cached manifest.
            isAnyFileAvailable = false;
            try
            {
                long _downloadblob = 0;
                DocUtils.ControllerStatus result = DocUtils.ControllerStatus.None;

                Program.Log.Info("Retrieving Updated Client Files From Server");
                 if (clientManifest != null)
                    {
                        // GetClientFiles writes its status into the _updateMessage field through
                        // the out argument, so UpdateMessage reflects the download status even
                        // when it is not FilesDownloaded. The result becomes
                        // ClientUpdatedSucessfully only for FilesDownloaded. A null manifest or
                        // any other status returns None, and an exception returns
                        // ClientUpdateFailed.
                        DownLoader.GetClientFiles(clientManifest, out _downloadblob, out _updateMessage, out isAnyFileAvailable);
                        if (_updateMessage == DocUtils.ControllerStatus.FilesDownloaded)
                        {
                            result = DocUtils.ControllerStatus.ClientUpdatedSucessfully;
                            UpdateMessage = DocUtils.ControllerStatus.ClientUpdatedSucessfully;

                        }
                    }                
                return result;
            }
            catch (Exception)
            {
                return DocUtils.ControllerStatus.ClientUpdateFailed;
            }

        }  
        public DocUtils.ControllerStatus UpdateMessage
        {
            get
            {
                return _updateMessage;
            }
            set
            {
                _updateMessage = value;
            }
        }

        public EventProcessingService.ManifestModel ClientManifestModel
        {
            get;
            set;
        }


        public  Manifest ClientManifest
        { 
              get 
            {
                // When the field is null, the first read loads the manifest from the ClientCache
                // manifest.xml. If that file is absent, the field stays null and the disk is
                // checked again on the next read. The setter changes only memory, not the file.
                if(clientManifest == null)
                  if (System.IO.File.Exists(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache" + System.IO.Path.DirectorySeparatorChar + "manifest.xml"))
                {
                    clientManifest = Manifest.FromDisk(Program.CachePath + System.IO.Path.DirectorySeparatorChar + "ClientCache" + System.IO.Path.DirectorySeparatorChar + "manifest.xml");
                }
                return clientManifest; 
            }
            set
            {
                clientManifest = value;
            }
        }
        #endregion
    }
}
