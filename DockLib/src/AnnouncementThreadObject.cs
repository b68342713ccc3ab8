using System;
using DockLib.EventProcessingService;

namespace DockLib
{
    /// <summary>
    /// This class is a how to for running a thread on a worker thread 
    /// </summary>
    public class AnnouncementThreadObject
    {
        /// <summary>
        /// As long as this declaration is here the Action for Announcements will need to be registered 
        /// with the name of the Method that will be called when this thread completes
        /// </summary>
        protected AnnouncementCallBack On_Response;


        public AnnouncementThreadObject(AnnouncementCallBack callback)
        {
            On_Response = callback;
        }

        /// <summary>
        /// Runs on a worker thread; any failure is logged at debug level and swallowed, so the
        /// callback is simply never raised.
        /// </summary>
        public void GetAnnouncementsAsync()
        {          

            try
            {
                AnnouncementRequest request = new AnnouncementRequest();
                RequestHeader requestHeader = new RequestHeader();

                requestHeader.SecurityTokenKey = DocUtils.GetSecurityTokenKey();

                request.Header = requestHeader;
                CalvoRaServiceOperationContractsClient proxy = DocUtils.GetServiceProxy();
                AnnouncementResponse response = null;

                // When offline no call is made, response stays null and neither the callback nor
                // the unread count is touched.
                if (Program.Online)
                {                   
                    response = proxy.GetAnnouncements(request);
             
                }                              

                // Count is never negative, so an empty list still raises the callback and resets
                // the unread count to zero.
                if (response != null && response.AnnouncementResp != null && response.AnnouncementResp.Count >= 0)
                {
                   if (On_Response != null)
                   {
                       On_Response(response);
                   }
                    int unreadCount = 0;
                   foreach (EventProcessingService.AnnouncementResponse ann in response.AnnouncementResp)
                   {
                       if (ann.ResponseContent != null)
                       {
                           // Every non-null ResponseContent is cast to AnnouncementModel; any
                           // other content type throws and ends the loop before the count is
                           // stored.
                           EventProcessingService.AnnouncementModel annModel = (EventProcessingService.AnnouncementModel)ann.ResponseContent;
                           if (!annModel.IsRead)
                           {
                               unreadCount ++;
                           }
                       }
                   }
                   // Written only after the whole list is walked, so a partial count is never
                   // published.
                   Program.NumberOfAnnouncements = unreadCount;
                }

            }// try ..
            catch (Exception ex)
            {
                Program.Log.Debug(ex.Message);
            }
       }// GetAnnouncementsAsync ...       
    }  // class  ... 
}
