/*
 * Locates the navigation file shared with a connected device and caches a few values read from its
 * binary header. On first use, the static constructor takes the folder and file name from app
 * settings and looks in the working directory. If the file is not there, it searches removable
 * drives on Windows, or those volumes under /Volumes that hold one of three device ID files
 * elsewhere. The first seven little-endian Int32 values are kept as decimal strings, and the start
 * day becomes _firstUseDate. The public getters only return those cached values.
 */
using System;
using System.IO;
using System.Configuration;
using System.Collections.Specialized;
using System.Collections.Generic;
using DockLib.EventProcessingService;

namespace DockLib
{
	// This class manages the UUD (user update data) codes that are communicated between the client and connected PND
	// via the Navigation file
	public static class DALDENORNaviUtil
	{
		/// <summary>
		/// Read only during Initialize, so later config changes are not seen.
		/// </summary>
		static readonly NameValueCollection appSettings = ConfigurationManager.AppSettings;

		// Internally defined variables
		#region Variable Declaration
		private static string filePath = String.Empty;
		/// <summary>
		/// Required setting. When it is missing, Initialize throws from the static constructor, and
		/// every later use of this class then fails with TypeInitializationException.
		/// </summary>
		private static string fileName = String.Empty;
        private static DateTime _firstUseDate;

        /// <summary>
        /// The seven header fields, in file order, stored as decimal strings. They stay empty when
        /// the file is missing or empty.
        /// </summary>
        private static string _dwSignature = String.Empty;
		private static string _dwVersion = String.Empty;
		private static string _bShowDatabaseUpdateReminder = String.Empty;
		private static string _nStartLongitude = String.Empty;
		private static string _nStartLatitude = String.Empty;
		private static string _dwStartDay = String.Empty;
		private static string _dwFinishCriteria = String.Empty;
		#endregion
				
		/// <summary>
		/// Exceptions from Initialize are not caught here, so a missing file name or multiple
		/// matching files make the whole type unusable for the life of the process.
		/// </summary>
		static DALDENORNaviUtil()
		{
			Initialize();
		}

		// Lists matching files below dir, skipping folders that cannot be read
		private static List<string> FindFiles(string dir, string pattern)
		{
			// Recursion runs depth-first. A folder that denies access contributes nothing, while
			// files already added from its siblings are kept.
			List<string> found = new List<string>();
			try
			{
				found.AddRange(Directory.GetFiles(dir, pattern));
				foreach (string sub in Directory.GetDirectories(dir))
					found.AddRange(FindFiles(sub, pattern));
			}
			catch (UnauthorizedAccessException)
			{
			}
			return found;
		}

		// Initialize
		private static void Initialize()
		{

            // The first call here also triggers DALDENORLogger's static constructor, which starts its
            // upload thread.
            DALDENORLogger.Log(DocUtils.LogPosition.Start, "DALDENORNaviUtil - Initialize", DALDENORLogType.Info);
			// Backslashes become the platform separator, so a Windows-style relative path from
			// config also works on Unix.
			filePath = appSettings["NaviFilePath"];
			if (!String.IsNullOrEmpty(filePath))
				filePath = filePath.Replace('\\', Path.DirectorySeparatorChar);
			if (String.IsNullOrEmpty(filePath))
                DALDENORLogger.Log(DocUtils.LogPosition.Middle, "DALDENORNaviUtil - Navigation file path is not defined in app.config!", DALDENORLogType.Warning, "Client");

			fileName = appSettings["NaviFileName"];
			if (String.IsNullOrEmpty(fileName))
				throw new DALDENORDockException("DALDENORNaviUtil - Navigation file name is not defined in app.config!");

			List<string> fileNames = new List<string>();
			string workingDir = Environment.CurrentDirectory;
			// Plain concatenation means filePath must end with a separator. For example, working
			// directory /app with filePath "Navi\" gives /app/Navi/ plus the file name.
			string fileFullName = workingDir + Path.DirectorySeparatorChar + filePath + fileName;
			if (!File.Exists(fileFullName))
			{
                // The fallback search runs only when the configured location has no file. Windows
                // scans every ready removable drive, while other systems scan /Volumes entries
                // that carry a device ID file.
                if (Program.IsWindows)
                {
                    foreach (var drive in DriveInfo.GetDrives())
                    {
                        if (!drive.IsReady)
                        {
                            continue;
                        }
                        if (drive.DriveType != DriveType.Removable)
                        {
                            continue;
                        }
                        fileNames.AddRange(FindFiles(drive.RootDirectory.FullName, fileName));
                    }
                }
                else
                {
                    // Mounted volumes.
                    string[] removableDrives = Directory.GetDirectories("/Volumes");
                    for (int i = 0; i < removableDrives.Length; i++)
                    {
                        string currentDir = removableDrives[i] + "/";
                        if (!File.Exists(currentDir + Properties.Settings.Default.NaviDeviceIDFile) && !File.Exists(currentDir + Properties.Settings.Default.RVNDDeviceIDFile) && !File.Exists(currentDir + Properties.Settings.Default.PNDDeviceIDFile))
                            continue;
                        fileNames.AddRange(FindFiles(currentDir, fileName));
                    }
                }
                // Exactly one match is used. Two or more throw, and zero leaves fileFullName
                // pointing at the missing default, so the header values stay empty.
                if (fileNames.Count > 1)
				{
					throw new DALDENORDockException("Multiple " + fileName + " were found! Get the latest updates. Contact customer support if problem persists"); 
				}
				else if (fileNames.Count == 1)
				{
					fileFullName = fileNames[0];
				}
			}

             // Reset before reading so that a missing, empty or unreadable start day leaves
             // DateTime.MinValue.
             _firstUseDate = DateTime.MinValue;

			if (File.Exists(fileFullName))
			{
				try
				{
					// FileShare.ReadWrite lets the file be opened while another process still has
					// it open for writing.
					using (BinaryReader reader = new BinaryReader(File.Open(fileFullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					{
						// Make sure the file is not empty before reading its values.
						byte[] testSignature = new byte[3];
						// This probe tells an empty file (0 bytes read) from one with data.
						// Reading then restarts at offset 0.
						int bytesRead = reader.Read(testSignature, 0, 3);
						if (bytesRead != 0)
						{
							reader.BaseStream.Seek(0, SeekOrigin.Begin);
	                        // Seven 4-byte reads need at least 28 bytes. A shorter file throws
	                        // EndOfStreamException, and fields read before the throw keep their
	                        // new values.
	                        _dwSignature = reader.ReadInt32().ToString();
							_dwVersion = reader.ReadInt32().ToString();
							_bShowDatabaseUpdateReminder = reader.ReadInt32().ToString();
							_nStartLongitude = reader.ReadInt32().ToString();
							_nStartLatitude = reader.ReadInt32().ToString();
							_dwStartDay = reader.ReadInt32().ToString();
							_dwFinishCriteria = reader.ReadInt32().ToString();
						}

	                    // Only a positive start day is turned into a date. Zero, text that does
	                    // not parse, or a failed date parse all leave _firstUseDate at MinValue.
	                    if (!String.IsNullOrEmpty(_dwStartDay) && _dwStartDay != "0")
	                    {
	                        Int32 startDate = 0;
	                        if (Int32.TryParse(_dwStartDay, out startDate))
	                        {
	                             if (startDate > 0)
	                             {
	                                FirstUseDate date = new FirstUseDate(startDate);
	                                DateTime.TryParse(date.getDate(), out _firstUseDate);
	                            }
	                        }
	                    }
					}
				}
				catch (EndOfStreamException ex)
				{
					// Only end-of-file errors are handled here. Other I/O exceptions escape the
					// static constructor.
					DALDENORLogger.Log(DocUtils.LogPosition.Catch, String.Format("{0} caught and ignored. Using default values.", ex.GetType().Name), DALDENORLogType.Error, "Client");
				}
			}

            DALDENORLogger.Log(DocUtils.LogPosition.End, "DALDENORNaviUtil - Initialize", DALDENORLogType.Info, "Client");
		}

		/// <summary>
		/// Returns DateTime.MinValue when no first-use date was found.
		/// </summary>
		public static DateTime FirstUseDate()
		{
			return _firstUseDate;
		}

		/// <summary>
		/// These return the raw Int32 text from the header, or an empty string if it was never
		/// read.
		/// </summary>
		public static string StartLongitude()
		{
			return _nStartLongitude;
		}

		public static string StartLatitude()
		{
			return _nStartLatitude;
		}
	}
}
