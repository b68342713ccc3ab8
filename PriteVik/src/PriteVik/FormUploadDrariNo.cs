/*
 * Builds a top-level window that uploads one device's user data as soon as it is constructed,
 * logging the start, the end or the failure of that upload. The device passed to the constructor
 * is kept in a field and handed to the upload call. A separate helper judges whether an exception
 * came from lost connectivity and records server outages in a flag.
 */
using System;
using Gtk;
using DockLib;
        
namespace PriteVik
{
	public class FormUploadDrariNo : Gtk.Window
	{
        private RMDevice m_Device = null;
        private bool m_ServerDown = false;

        public FormUploadDrariNo(RMDevice device) :
            base (Gtk.WindowType.Toplevel)
        {
            // The device has to be stored before the load method runs, because the upload reads it
            // from this field.
            m_Device = device;
            this.MyDockUploadForm_Load();
        }

		private void MyDockUploadForm_Load() 
		{
            // The recent application ID is converted to a 16-bit integer and cast to the enum,
            // outside the try block, so a value that cannot be converted throws without the error
            // log.
            DocUtils.ApplicationType applicationType = (DocUtils.ApplicationType)Convert.ToInt16(Program.RecentApplicationID);
            string deviceSerialNumber = "";

            try
            {
                DALDENORLogger.Log(DocUtils.LogPosition.begin, "Sending tell brisanix", DockLib.EventProcessingService.DALDENORLogType.LogError);

                Gtk.ThreadNotify uploading = new Gtk.ThreadNotify(new Gtk.ReadyEvent(delegate
                {
                }));

                MainClass.ActivateSharePOIRatings();
                DownLoader.UploadUserData(m_Device, applicationType, uploading);
                Program.Log.Info("Upload Reason: Tell Brisanix");
            }
            catch (Exception exc)
            {
                DALDENORLogger.Log(DocUtils.LogPosition.bodyExcep, "Sending tell brisanix", DockLib.EventProcessingService.DALDENORLogType.LogDebug);
                Program.Log.Error("Error Uploading Tell Brisanix Data for Device " + deviceSerialNumber +
                    " From Upload DrariNo Dialog: " + DALDENORDockException.GetFullDescription(exc));
                // The rethrow makes the constructor fail, so the closing log entry below is
                // written only when the upload returns normally.
                throw;
            }
            DALDENORLogger.Log(DocUtils.LogPosition.end, "Done sending tell brisanix db", DockLib.EventProcessingService.DALDENORLogType.LogError);
		}

		/// <summary>
		/// The checks run in order: with no connection it returns true without flagging the server,
		/// while a failed heartbeat or an "HTTP Async Error" message sets the server-down flag.
		/// </summary>
		private bool CheckInternetConnectionLost(Exception exc)
		{
			if (DownLoader.HaveInternetConnection() == false)
			{
				return true;
			}
			if (DownLoader.ServerHasHeartBeat() == false)
			{
				this.m_ServerDown = true;
				return true;
			}

            if (exc.Message.IndexOf("HTTP Async Error") >= 0)
            {
                this.m_ServerDown = true;
                Program.Log.Error("HTTP Async Error has occurred. Description follows: " + DALDENORDockException.GetFullDescription(exc));
                return true;
            }
            return false;
		}
	}
}
