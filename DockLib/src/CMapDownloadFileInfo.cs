/*
 * Holds the state of one map data file as it moves between a server, a local dock copy and a GPS
 * device, and decides from checksums, dates and sizes whether the GPS copy must be replaced.
 * Callers fill in the server, dock and GPS properties first. The check methods then read them, and
 * most record their verdict in the shared NeedsUpdate flag. CopyFromDockToGPS, BackupGPSFile and
 * RestoreGPSFile move the bytes with File.Copy. Methods marked Synchronized lock on the instance,
 * so on one object they run one at a time. Constants at the top name the known map data sets, with
 * fallback checksums and descriptive strings for each.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace DockLib
{
    /// <summary>
    /// One instance describes one file name. Its fields fall into three groups by where a copy of
    /// that file lives: first the server, then the dock, then the GPS device.
    /// </summary>
    public class CMapDownloadFileInfo : IDataMapFileDownloadItem
    {
        /// Enum to inform calling functions which global MapData to update
        public enum MAPDATASET
        {
            AUG2009 = 0,
            FEB2010 = 1,
            /// <summary>
            /// Members after FEB2010 take implicit values, so DEC2010 is 2 and JUL2011 is 3.
            /// Inserting a member before them would renumber them for any caller that stores or
            /// compares the numeric value.
            /// </summary>
            DEC2010,
            JUL2011,
        };

        /// <summary>
        /// Path that Kiosk software uses to store downloaded map files
        /// </summary>
        public const string MAPDATADOWNLOAD_PATH = "/MapDataDownload/";

        /// <summary>
        /// Path on Kiosk where original map files are stored. If we detect
        /// corruption, copy the original back to where user currently 
        /// stores his files.
        /// </summary>
        public const string MAPDATADOWNLOAD_PATH_BAK = @"/MapDataDownload/TNDBack";

        /// <summary>
        /// Current web service to fetch SignedURLs for MapData downloads
        /// </summary>
        public const string SIGNED_URLS_URL = "getsignedurls";
        public const string MAP_UPDATE_COMPLETED = "completemapdownload";


        /// Default CRC values of the map data sets, not username specific,
        ///	exist as a fail-safe in case we can't find the CRC/REGION
        ///	data for a resolved username
        public const long FEB_19_2010_0SDL_CRC = 4281013083;
        public const long AUG_19_2009_0SDL_CRC = 1285739615;
        public const long DEC_17_2010_0SDL_CRC = 1123036410;
        public const long JUL_27_2011_0SDL_CRC= 3241164900;

        /// <summary>
        /// These are the REGIONS_SDL counterparts of the 0SDL fallback values above, with one
        /// constant per data set. They are held in long, so values above the int range, such as
        /// these, are stored without sign change.
        /// </summary>
        public const long FEB_19_2010_REGIONS_SDL_CRC = 2160588568;
        public const long AUG_19_2009_REGIONS_SDL_CRC = 2561793715;
        public const long DEC_17_2010_REGIONS_SDL_CRC = 2002925285;
        public const long Jul_27_2011_REGIONS_SDL_CRC = 3881008893;

        
        /// <summary>
        /// Compile dates are kept as fixed-width month/day/year text rather than DateTime values,
        /// so any parsing is left to whoever reads the constant.
        /// </summary>
        public const string COMPILE_MAP_DATA_FEB_19_2010 = "02/19/2010";
        public const string COMPILE_MAP_DATA_AUG_19_2009 = "08/19/2009";
        public const string COMPILE_MAP_DATA_DEC_17_2010 = "12/17/2010";
        public const string COMPILE_MAP_DATA_JUL_27_2011 = "07/27/2011";

        /// <summary>
        /// Year and quarter are strings, not numbers. Two data sets share the pair "2008" and "4",
        /// so year and quarter alone cannot tell every data set apart.
        /// </summary>
        public const string MAP_DATA_YR_FEB_19_2010 = "2008";
        public const string MAP_DATA_YR_AUG_19_2009 = "2008";
        public const string MAP_DATA_YR_DEC_17_2010 = "2010";
        public const string MAP_DATA_YR_JUL_27_2011 = "2011";

        public const string MAP_DATA_QRT_FEB_19_2010 = "4";
        public const string MAP_DATA_QRT_AUG_19_2009 = "4";
        public const string MAP_DATA_QRT_DEC_17_2010 = "1";
        public const string MAP_DATA_QRT_JUL_27_2010 = "1";

        /// <summary>
        /// This is a bare file name with no directory, so a caller must join it with a folder
        /// before opening it.
        /// </summary>
        public const string GLOBAL_MAP_DATA_XML_FILE = "GlobalServerMapDownloadInfo.xml";

        public const string FEB192010GlobalLicenseDate = "09/08/2010";

		/// <summary>
		/// fileName is the last part of the paths built by BackupGPSFile and RestoreGPSFile, so it
		/// should hold a name without directory parts.
		/// </summary>
		private string fileName; /// just the file name

		private DateTime serverDate; /// server file date (last modified)
		private long serverSize;	/// size of the file on the server
		/// <summary>
		/// serverCRC is the value compared by ChkBadCRC, VerifyDockCRC and CopyFromDockToGPS. The
		/// per-data-set CRCs that follow are each compared only by their own ChkBadCRC variant.
		/// </summary>
		private long serverCRC;
		private long aug2009serverCRC;		
		private long dec2010serverCRC;		
		private long jul2011ServerCRC;		
		private int serverThreadGroup;

		private bool dockMapDataFileExists;
		/// <summary>
		/// This is the full path of the dock copy. MapDataFileOnDockExists, VerifyDockCRC and
		/// CopyFromDockToGPS all read the file through it.
		/// </summary>
		private string dockFullFileName;/// full file name of the file on the DOCK
		private long dockDownSize;
		/// <summary>
		/// VerifyDockCRC and CopyFromDockToGPS overwrite dockDownCRC with the checksum they
		/// compute. After either call it reflects the dock file as last read, and the copy method's
		/// catch blocks log it.
		/// </summary>
		private long dockDownCRC;
		private DateTime dockDate;
		private int dockThreadGroup;

		/// <summary>
		/// gpsFileDate is compared with ServerDate and DockDate. Until it is set it holds
		/// DateTime.MinValue, which is earlier than any date that has been set, so an unset GPS
		/// date makes the date checks report that an update is needed.
		/// </summary>
		private DateTime gpsFileDate; /// timestamp of the file
		private string gpsFullFileName;
		private long gpsDownSize ;
		/// <summary>
		/// CopyFromDockToGPS writes gpsDownCRC after each copy, so it holds the checksum of the
		/// last GPS file written.
		/// </summary>
		private long gpsDownCRC;
		private long gpsFileSize;
		private long gpsBytesDownSoFar;
		/// <summary>
		/// needsUpdate is the shared verdict. The ChkBadCRC methods only ever set it to true;
		/// ChkUpdatedNeeded and ChkUpdatedNeededNoInternet can also set it to false;
		/// ChkUpdatedNeededKeepState leaves it alone.
		/// </summary>
		private bool needsUpdate;
		private bool fileExistsOnGPS;
		private bool downloadOK;
		private bool needRetry;		//CRC doesn't match, delete and reload
		private bool wasPaused;
		private bool restoringFile;
		/// <summary>
		/// The class only stores these two stream references and never opens, reads or disposes
		/// them.
		/// </summary>
		private FileStream downFileStream;
		private Stream downStream;
		private string downStatus;


        /// <summary>
        /// The constructor zeroes the counters and clears the flags explicitly. Fields it does not
        /// touch keep their .NET defaults: null for strings and streams, false for restoringFile, 0
        /// for jul2011ServerCRC and DateTime.MinValue for the dates.
        /// </summary>
        public CMapDownloadFileInfo()
        {
            string theError = String.Empty;

			serverSize = 0;
			
			serverCRC = 0;
			aug2009serverCRC = 0;
			dec2010serverCRC = 0;
			serverThreadGroup = 0;
			
			dockDownSize = 0;
			dockDownCRC = 0;
			dockThreadGroup = 0;

			gpsDownSize = 0;
			gpsDownCRC = 0;
			gpsFileSize = 0;
			gpsBytesDownSoFar = 0;

			needsUpdate = false;
            needRetry = false;
			downloadOK = false;
			fileExistsOnGPS = false;
			dockMapDataFileExists = false;
			wasPaused = false;

			downStatus = String.Empty;
        }//CMapDownloadFileInfo

        /// <summary>
        /// The properties that follow are plain get/set pairs with no checks. A value is stored as
        /// given, including null paths or negative sizes, and problems only surface when a method
        /// uses it.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public long ServerSize
        {
            get { return serverSize; }
            set { serverSize = value; }
        }

        public long GpsBytesDownSoFar
        {
            get { return gpsBytesDownSoFar; }
            set { gpsBytesDownSoFar = value; }
        }

        public string DownStatus
        {
            get { return downStatus; }
            set { downStatus = value; }
        }

        public DateTime ServerDate
        {
            get { return serverDate; }
            set { serverDate = value; }
        }

        public DateTime GpsFileDate
        {
            get { return gpsFileDate; }
            set { gpsFileDate = value; }
        }

        public DateTime DockDate
        {
            get { return dockDate; }
            set { dockDate = value; }
        }

        public bool NeedsUpdate
        {
            get { return needsUpdate; }
            set { needsUpdate = value; }
        }

        public long ServerCRC
        {
            get { return serverCRC; }
            set { serverCRC = value; }
        }

        /// <summary>
        /// Each per-data-set CRC property supplies the value for its matching ChkBadCRC variant.
        /// ServerCRC is the value that the dock checks and the copy use.
        /// </summary>
        public long Dec2010ServerCRC
        {
            get { return dec2010serverCRC; }
            set { dec2010serverCRC = value; }
        }

        public long Jul2011ServerCRC
        {
            get { return jul2011ServerCRC; }
            set { jul2011ServerCRC = value; }
        }

        public long Aug2009ServerCRC
        {
            get { return aug2009serverCRC; }
            set { aug2009serverCRC = value; }
        }

        public int ServerThreadGroup
        {
            get { return serverThreadGroup; }
            set { serverThreadGroup = value; }
        }

        public bool DockMapDataFileExists
        {
            get { return dockMapDataFileExists; }
            set { dockMapDataFileExists = value; }
        }

        public long GpsDownSize
        {
            get { return gpsDownSize; }
            set { gpsDownSize = value; }
        }

        public long GpsFileSize
        {
            get { return gpsFileSize; }
            set { gpsFileSize = value; }
        }

        public long GpsDownCRC
        {
            get { return gpsDownCRC; }
            set { gpsDownCRC = value; }
        }

        public string GpsFullFileName
        {
            get { return gpsFullFileName; }
            set { gpsFullFileName = value; }
        }

        public long DockDownSize
        {
            get { return dockDownSize; }
            set { dockDownSize = value; }
        }

        public long DockDownCRC
        {
            get { return dockDownCRC; }
            set { dockDownCRC = value; }
        }

        public string DockFullFileName
        {
            get { return dockFullFileName; }
            set { dockFullFileName = value; }
        }

        /// <summary>
        /// This property exposes dockThreadGroup under this name. The value is stored and returned
        /// unchanged.
        /// </summary>
        public int DockThreadStatus
        {
            get { return dockThreadGroup; }
            set { dockThreadGroup = value; }
        }

        public bool RestoringFile
        {
            get { return restoringFile; }
            set { restoringFile = value; }
        }

        public bool FileExistsOnGPS
        {
            get { return fileExistsOnGPS; }
            set { fileExistsOnGPS = value; }
        }

        public bool DownloadOK
        {
            get { return downloadOK; }
            set { downloadOK = value; }
        }

        public bool NeedRetry
        {
            get { return needRetry; }
            set { needRetry = value; }
        }

        public bool WasPaused
        {
            get { return wasPaused; }
            set { wasPaused = value; }
        }

        public FileStream DownFileStream
        {
            get { return downFileStream; }
            set { downFileStream = value; }
        }

        public Stream DownStream
        {
            get { return downStream; }
            set { downStream = value; }
        }

		public bool GetLatestServerFile()
		{
            return true;
		}///GetLatestServerFile

		public long GetGPSFileCRC()
		{
			long lCRC = 0;
			return lCRC;
		}

		public long GetDockFileCRC()
		{
			long lCRC = 0;
			return lCRC;
		}

		/// <summary>
		/// Computes the checksum of the GPS file and, if it differs from ServerCRC, logs both
		/// values and sets NeedsUpdate. A match does not clear NeedsUpdate, so the method returns
		/// the earlier value: if ChkUpdatedNeeded had already set it true, a matching CRC still
		/// returns true. If anything in the try throws, the message is logged and the current
		/// NeedsUpdate is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool ChkBadCRC()
		{
            try
            {
                long gpsLocalFileCRC = CRC.ComputeChecksum(GpsFullFileName);

                /// Do we need to update map data based on its CRC on the GPS vs
                /// its CRC on the server?

                if ( gpsLocalFileCRC != ServerCRC)
                {
                    Program.Log.Info(
                        "GpsFileCRC != ServerCRC: GPS File Name: "
                        + GpsFullFileName
                        + " Server File Name: "
                        + FileName);

                    Program.Log.Info("GpsFileCRC = "
                        + gpsLocalFileCRC.ToString()
                        + " ServerCRC = "
                        + ServerCRC.ToString());

                    NeedsUpdate = true;
                }
            }

            catch (Exception theError)
            {
                Program.Log.Error(theError.Message);
            }

            return NeedsUpdate;
		}

		/// <summary>
		/// Follows the same steps as ChkBadCRC but compares against Aug2009ServerCRC. The next two
		/// methods differ only in the CRC they compare, so a change to the logic has to be repeated
		/// in all four.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool ChkBadCRCAug2009()
		{
            try
            {
                long gpsLocalFileCRC = CRC.ComputeChecksum(GpsFullFileName);

                /// Do we need to update map data based on its CRC on the GPS vs
                /// its CRC on the server?

                if (gpsLocalFileCRC != Aug2009ServerCRC)
                {
                    Program.Log.Info(
                        "GpsFileCRC != Aug2009ServerCRC: GPS File Name: "
                        + GpsFullFileName
                        + " Server File Name: "
                        + FileName);

                    Program.Log.Info("GpsFileCRC = "
                        + gpsLocalFileCRC.ToString()
                        + " Aug2009ServerCRC = "
                        + Aug2009ServerCRC.ToString());

                    NeedsUpdate = true;
                }
            }

            catch (Exception theError)
            {
                Program.Log.Error(theError.Message);
            }

            return NeedsUpdate;
        }  /// ChkBadCRCAug2009

        /// <summary>
        /// This variant compares against Dec2010ServerCRC. On a match or an exception it returns
        /// NeedsUpdate unchanged, like the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool ChkBadCRCDec2010()
		{
            try
            {
                long gpsLocalFileCRC = CRC.ComputeChecksum(GpsFullFileName);

                /// Do we need to update map data based on its CRC on the GPS vs
                /// its CRC on the server?

                if (gpsLocalFileCRC != Dec2010ServerCRC)
                {
                    Program.Log.Info(
                        "GpsFileCRC != Dec2010ServerCRC: GPS File Name: "
                        + GpsFullFileName
                        + " Server File Name: "
                        + FileName);

                    Program.Log.Info("GpsFileCRC = "
                        + gpsLocalFileCRC.ToString()
                        + " Dec2010ServerCRC = "
                        + Dec2010ServerCRC.ToString());

                    NeedsUpdate = true;
                }
            }

            catch (Exception theError)
            {
                Program.Log.Error(theError.Message);
            }

            return NeedsUpdate;
        } /// ChkBadCRCDec2010

        /// <summary>
        /// This variant compares against Jul2011ServerCRC. Because that field is not set in the
        /// constructor, it stays 0 until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool ChkBadCRCJul2011()
        {
            try
            {
                long gpsLocalFileCRC = CRC.ComputeChecksum(GpsFullFileName);

                /// Do we need to update map data based on its CRC on the GPS vs
                /// its CRC on the server?

                if (gpsLocalFileCRC != Jul2011ServerCRC)
                {
                    Program.Log.Info(
                        "GpsFileCRC != Jul2011ServerCRC: GPS File Name: "
                        + GpsFullFileName
                        + " Server File Name: "
                        + FileName);

                    Program.Log.Info("GpsFileCRC = "
                        + gpsLocalFileCRC.ToString()
                        + " Jul2011ServerCRC = "
                        + Jul2011ServerCRC.ToString());

                    NeedsUpdate = true;
                }
            }

            catch (Exception theError)
            {
                Program.Log.Error(theError.Message);
            }

            return NeedsUpdate;
        } /// ChkBadCRCJul2011

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool ChkUpdatedNeeded()
		{
            // Only the dates decide. A GPS date strictly earlier than ServerDate sets NeedsUpdate
            // true; an equal or later date sets it false, which overwrites any true left by a CRC
            // check. Sizes are only logged. Example: if GpsFileDate was never set (MinValue) and
            // ServerDate was, the result is true.
            if (GpsFileDate < ServerDate)
            {
                NeedsUpdate = true;
                Program.Log.Info(
                    "GpsFileDate < ServerDate: GPS File Name: "
                    + GpsFullFileName
                    + " Server File Name: "
                    + FileName);

                Program.Log.Info("GpsFileDate: "
                    + GpsFileDate.ToString()
                    + " ServerDate: "
                    + ServerDate.ToString());
            }
            else
            {
                Program.Log.Info(
                    "GpsFileDate = "
                    + GpsFileDate.ToString()
                    + " ServerDate = "
                    + ServerDate.ToString());

                Program.Log.Info(
                    "GpsFileSize: "
                    + GpsFileSize.ToString()
                    + " ServerSize: "
                    + ServerSize.ToString());

                NeedsUpdate = false;
            }

            return NeedsUpdate;
		}///ChkUpdatedNeeded

		public bool ChkUpdatedNeededKeepState()
		{
            // Uses the same date test as ChkUpdatedNeeded and adds a size test, but the verdict
            // goes only into this local, so NeedsUpdate set by other checks is kept. Example:
            // equal dates with GpsFileSize 100 and ServerSize 120 return true from the size
            // branch; equal dates and equal sizes return false.
            bool bNeedsUpdate = false;

            if (GpsFileDate < ServerDate)
            {
                Program.Log.Info(
                    "GpsFileDate < ServerDate: GPS File Name: " 
                    + GpsFullFileName 
                    + " Server File Name: " + FileName);

                Program.Log.Info(
                    "GpsFileDate = " 
                    + GpsFileDate.ToString() 
                    + " ServerDate = " 
                    + ServerDate.ToString());

                bNeedsUpdate = true;

            }//if
            else if (GpsFileSize != ServerSize) ///else if
            {
                Program.Log.Info(
                    "GpsFileSize != ServerSize: GPS File Name: " 
                    + GpsFullFileName 
                    + " Server File Name: " 
                    + FileName);

                Program.Log.Info(
                    "GpsFileSize = " 
                    + GpsFileSize.ToString() 
                    + " ServerSize = " 
                    + ServerSize.ToString());
                ///bothsides: download it

                bNeedsUpdate = true;
            }//else if
            
            else
			{
                Program.Log.Info(
                    "GpsFileDate = " 
                    + GpsFileDate.ToString() 
                    + " ServerDate = " 
                    + ServerDate.ToString());
                Program.Log.Info(
                    "GpsFileSize = " 
                    + GpsFileSize.ToString() 
                    + " ServerSize = " 
                    + ServerSize.ToString());
                bNeedsUpdate = false;
			}//else

            return bNeedsUpdate;
		}///ChkUpdatedNeededKeepState

		public bool ChkUpdatedNeededNoInternet()
		{
            // The outer test uses DockDate, while the inner tests use ServerSize and ServerDate.
            // If the GPS date is not earlier than DockDate, NeedsUpdate is set false. Otherwise
            // unequal sizes set it true; equal sizes set it true only when the GPS date is also
            // earlier than ServerDate, and if not, NeedsUpdate keeps its prior value. Example: a
            // GPS date earlier than DockDate but equal to ServerDate, with equal sizes, leaves the
            // flag unchanged.
            if (GpsFileDate < DockDate) ///simple test
            {
                ///if the gps file size != dock size! ->
                ///update it from dock
                if (GpsFileSize != ServerSize)
                {
                    NeedsUpdate = true;

                    Program.Log.Info(
                        "GpsFileSize != ServerSize Dock File Name: "
                        + DockFullFileName 
                        + " GPS File Name: " 
                        + GpsFullFileName);
                    Program.Log.Info(
                        "GpsFileSize = " 
                        + GpsFileSize.ToString() 
                        + " ServerSize = " 
                        + ServerSize.ToString());
                }//if
                else if (GpsFileSize == ServerSize) ///else if
                {
                    if (GpsFileDate < ServerDate)
                    {
                        NeedsUpdate = true;
                        Program.Log.Info(
                            "GpsFileDate < ServerDate Dock File Name: "
                            + DockFullFileName 
                            + " GPS File Name: " 
                            + GpsFullFileName);
                    }//if
                }//else if    
            }//if
            else //normal ops, nothing to do
			{
                Program.Log.Info(
                    "GpsFileDate = " 
                    + GpsFileDate.ToString() 
                    + " ServerDate = " 
                    + ServerDate.ToString());
                Program.Log.Info(
                    "GpsFileSize = " 
                    + GpsFileSize.ToString() 
                    + " ServerSize = " 
                    + ServerSize.ToString());
                NeedsUpdate = false;
			}//else

			return NeedsUpdate;

		}/// ChkUpdatedNeededNoInternet

		/// <summary>
		/// Checks whether the map data file exists on the dock.
		/// </summary>
		/// <returns>true if the dock file exists</returns>
		public bool MapDataFileOnDockExists()
		{
            // File.Exists returns false, rather than throwing, for a null, empty or inaccessible
            // path, so this method needs no try block. It does not update the
            // DockMapDataFileExists property.
            bool bExists = false;
            if (File.Exists(DockFullFileName))
            {
                Program.Log.Info("MapDataFileOnDockExists == TRUE for " + DockFullFileName);
                bExists = true;
            }
			return bExists;
		}//MapDataFileOnDockExists

		/// <summary>
		/// Verifies the CRC of the file on the dock against the server CRC.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool VerifyDockCRC()
		{
			// Returns true only when the dock file's checksum equals the serverCRC field. A
			// mismatch or any exception returns false. DockDownCRC is assigned before the
			// comparison, so it holds the newly computed value even when the check fails.
			bool fUpdateOK = false;

			try
			{
				Program.Log.Info("VerifyDockCRC started for file: " +  DockFullFileName);

                DockDownCRC = CRC.ComputeChecksum(DockFullFileName);

                if (DockDownCRC == serverCRC)
                {
                    ///all good
                    Program.Log.Info("CRC check SUCCEEDED: Filename: " + DockFullFileName
                        + " DockDownCRC == serverCRC in VerifyDockCRC(): "
                        + "DockDownCRC = " + DockDownCRC.ToString()
                        + " ServerCRC = " + ServerCRC.ToString()
                        );

                    fUpdateOK = true;
                }
                else
                {
                    ///bad things recorded in log
                    Program.Log.Error("CRC check FAILED: Filename: " + DockFullFileName
                        + " DockDownCRC != serverCRC in VerifyDockCRC(): "
                        + "DockDownCRC = " + DockDownCRC.ToString()
                        + " ServerCRC = " + ServerCRC.ToString()
                        );

                    return false;
                }


			}
			catch(Exception theError)
			{
				Program.Log.Error("Exception occurred while running VerifyDockCRC(). " +
					"Message: " + theError.Message +
					" Source: " + theError.Source +
					" inner exception: " + theError.InnerException +
                    " " + DALDENORDockException.GetFullDescription(theError));

				return false;

			}
			return fUpdateOK;

		}///VerifyDockCRC

		/// <summary>
		/// Copies the specific file from the dock device -> GPS,
		/// verifying the CRC before and after the copy and retrying once.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool CopyFromDockToGPS()
		{
			// Nothing is written unless the dock file exists and its checksum matches ServerCRC,
			// so a bad dock copy never overwrites the GPS file. After the copy both files are
			// stamped with ServerDate and the GPS file's checksum is compared with ServerCRC. One
			// mismatch triggers exactly one more copy and check, and a second mismatch returns
			// false. Reaching the end means the last check passed.
			try
			{

				Program.Log.Info("CopyFromDockToGPS started for file: " +  DockFullFileName );
				// This checks existence first so that a missing dock file gets its own log line
				// and a false result, without going through an exception.
				if(!File.Exists(DockFullFileName))
				{ 
					///bad things recorded in log
					Program.Log.Error("CopyFromDockToGPS() failed. Cannot locate TND Dock file name: "
						+ DockFullFileName );
					return false;
				}
				DockDownCRC = CRC.ComputeChecksum(DockFullFileName);
				
				if ( DockDownCRC == ServerCRC )
				{
					Program.Log.Info("CRC check SUCCEEDED: Filename: " + DockFullFileName
						+ " DockDownCRC == serverCRC in CopyFromDockToGPS(): "
						+ "DockDownCRC = " + DockDownCRC.ToString()
						+ " ServerCRC = " + ServerCRC.ToString()
						);

					// Passing true lets the copy replace an existing GPS file; without it
					// File.Copy throws IOException when the destination exists.
					File.Copy(DockFullFileName, GpsFullFileName, true); ///force overwrite

                    /// note that when we update the file to the gps,
                    ///it is important to set the timestamp to the server time,
                    ///NOT TO THE DOCK TIME, because ChkUpdatedNeededNoInternet
                    ///compares the GPS date against the dock date
                    
                    File.SetCreationTime(DockFullFileName, ServerDate);
                    File.SetCreationTime(GpsFullFileName, ServerDate);
                    File.SetLastWriteTime(DockFullFileName, ServerDate);
                    File.SetLastWriteTime(GpsFullFileName, ServerDate);

                    Program.Log.Info("Copied Dock file: " + DockFullFileName
                                    + " to GPS file: " + GpsFullFileName +
                                    " : Start CRC Check...");

                    // The checksum is computed again from the written GPS file rather than reusing
                    // the dock value, so a write that went wrong is detected.
                    GpsDownCRC = CRC.ComputeChecksum(GpsFullFileName);

					if (GpsDownCRC == ServerCRC)
					{
						Program.Log.Info("SUCCESS! Dock copy to TND OK: GpsDownCRC == ServerCRC: "
										+ GpsFullFileName
										+ "CRC : " + GpsDownCRC.ToString()
										+ " ServerCRC = " + ServerCRC.ToString()
										);
					}
					else
					{
						Program.Log.Error("CopyFromDockToGPS failed. GpsDownCRC != ServerCRC: GPS CRC = "
										+ GpsDownCRC.ToString());

						Program.Log.Warn("Retrying copy Dock file: " + DockFullFileName
						   + " to: " + GpsFullFileName);

						// The retry repeats the copy and the four timestamp calls exactly, so a
						// file that passes on the second try carries the same ServerDate stamps as
						// one that passed first time.
						File.Copy(DockFullFileName, GpsFullFileName, true); ///force overwrite

						File.SetCreationTime(DockFullFileName, ServerDate);
						File.SetCreationTime(GpsFullFileName, ServerDate);
						File.SetLastWriteTime(DockFullFileName, ServerDate);
						File.SetLastWriteTime(GpsFullFileName, ServerDate);

						Program.Log.Info("Retry: Copied Dock file: " + DockFullFileName
										+ " to GPS file: " + GpsFullFileName +
										" : Start CRC Check...");

						GpsDownCRC = CRC.ComputeChecksum(GpsFullFileName);

						if (GpsDownCRC == ServerCRC)
						{
							Program.Log.Info("RETRY SUCCESS! Dock copy to TND OK: GpsDownCRC == ServerCRC: "
											+ GpsFullFileName
											+ "CRC : " + GpsDownCRC.ToString()
											+ " ServerCRC = " + ServerCRC.ToString()
											);
						}
						else
						{
							Program.Log.Error("RETRY: CopyFromDockToGPS failed. GpsDownCRC != ServerCRC: GPS CRC = "
											+ GpsDownCRC.ToString());

							// Only the second failed check returns false here; any error thrown by
							// the copy or timestamp calls is handled by the catch blocks below.
							return false;
						}

					}
				}//
				else
				{
					/// bad things recorded in log
					Program.Log.Error("CRC check FAILED: Filename: " + DockFullFileName
						+ " DockDownCRC != serverCRC in CopyFromDockToGPS(): "
						+ "DockDownCRC = " + DockDownCRC.ToString()
						+ " ServerCRC = " + ServerCRC.ToString()
						);

					return false;
				}

				
			}///try
			catch (FileNotFoundException theFileNotFoundException)
			{
				// FileNotFoundException is caught before the general Exception because C# requires
				// the more specific clause first. Both handlers log DockDownCRC, which can still
				// hold a value from an earlier call if the failure came before it was recomputed.
				Program.Log.Error(
						"FileNotFoundException occurred while attempting to copy files from TND Dock to TND device: " +
						theFileNotFoundException.Message +
						" Source: " + theFileNotFoundException.Source +
						" " + DALDENORDockException.GetFullDescription(theFileNotFoundException));

				Program.Log.Error(
					"DockDownCRC = " + DockDownCRC.ToString()
					+ " ServerCRC = " + ServerCRC.ToString()
				);

				return false;
			}///catch
			catch (Exception theError)
			{
				Program.Log.Error(
						"Exception occurred while attempting to copy files from TND Dock to TND device: " +
						theError.Message +
						" Source: " + theError.Source +
						" " + DALDENORDockException.GetFullDescription(theError));

				Program.Log.Error(
					"DockDownCRC = " + DockDownCRC.ToString()
					+ " ServerCRC = " + ServerCRC.ToString()
				);
				return false;
			}///catch


			return true;

		}///CopyFromDockToGPS

		/// <summary>
		/// Copies the GPS file into strBackupPath as the directory separator plus fileName,
		/// overwriting any earlier backup. An empty path returns false at once, but a null path
		/// throws, because Length is read outside the try. True is returned even when nothing was
		/// copied, so true means no error, not that a backup exists. Example: "bak" and "x.img"
		/// give "bak" plus separator plus "x.img".
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool BackupGPSFile(string strBackupPath)
		{

			if(strBackupPath.Length == 0)
				return false;
			 
			try
			{
				// FileExistsOnGPS is a flag that callers set; this method does not check the disk
				// for the file.
				if (FileExistsOnGPS)
				{
					if (!String.IsNullOrEmpty(gpsFullFileName))
					{
						string fileNameAndBackupPath = strBackupPath
						   + Path.DirectorySeparatorChar
						   + fileName;
						File.Copy(gpsFullFileName, fileNameAndBackupPath, true); ///force overwrite
					}
				}
			}
			catch (Exception theError)
			{
				Program.Log.Error("Exception occurred in BackupGPSFile(): " +
					"Message: " + theError.Message +
					" Source: " + theError.Source + "  Inner exception: " + theError.InnerException +
                    " " + DALDENORDockException.GetFullDescription(theError));
				return false;
			}
			return true;

		}///BackupGPSFile

		/// <summary>
		/// Restores the GPS file from the backup copy in the cache, if one exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
		public bool RestoreGPSFile()
		{
            // Does the reverse of BackupGPSFile, reading from the fixed folder Program.CachePath
            // plus MAPDATADOWNLOAD_PATH_BAK instead of a path given by the caller. The parts are
            // joined by plain concatenation. A missing backup or an empty gpsFullFileName still
            // returns true; only an exception returns false.
            try
            {
                string backedupFile = Program.CachePath
                    + MAPDATADOWNLOAD_PATH_BAK
                    + Path.DirectorySeparatorChar
                    + fileName;

                if (File.Exists(backedupFile))
                {
                    if (!String.IsNullOrEmpty(gpsFullFileName))
                    {
                        File.Copy(backedupFile, gpsFullFileName, true); ///force overwrite
                    }
                }
            }
            catch (Exception theError)
            {
                Program.Log.Error("Exception occurred in RestoreGPSFile(): " +
                    "Message: " + theError.Message +
                    " Source: " + theError.Source +
                    " " + DALDENORDockException.GetFullDescription(theError));
                return false;
            }
            return true;

        }///RestoreGPSFile


        /// <summary>
        /// 
        /// </summary>
        /// <param name="strPath">fully qualified path to file</param>
        /// <returns></returns>
        public static long GetFileSize(string strPath)
        {
            // Opens the file read-only while letting other readers share it, reads Length and
            // closes it. Exceptions from opening, such as FileNotFoundException for a missing
            // path, go to the caller, whereas the instance methods above log errors and return
            // false.
            Stream strmD1 = null;

            strmD1 = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);

            long theSize = strmD1.Length;
            strmD1.Close();
            return theSize;
            
        }///GetFileSize
	
	}///CMapDownloadFileInfo
}
