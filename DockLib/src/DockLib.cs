/*
 * Models downloadable components whose file entries come from an XML spec. Each Component wraps a
 * FileSpecList and answers whether those files are present and current in the local cache or on a
 * connected device, by asking each FileSpec to compare itself against a folder and summing the
 * files and bytes to fetch, copy or delete, split between the main drive and the SD drive.
 * ComponentList runs the same queries over many components and adds up their results. Several
 * results depend on static Program state: POI rating files are skipped unless SharePOIRatings is
 * "Y", and the HD100 version flags that IsSameVersion sets are read later by IsSame and
 * UpdateSize. A table-driven CRC-32, a modal Gtk message box with DocUtils button and result
 * types, a quote-doubling helper and a product version trimmer sit alongside.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.ServiceModel;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace DockLib
{
	#region Component
	/*
	 * Component class
	 * The class encapsulates information of a component
	 */
	public class Component
	{
		//All data is available in the following while reading XMLData
		//set component values to null for future use
		private int				m_ID					= 0;
		private long			m_CRC					= 0;
		private string			m_Name;
		private string			m_DestFolderPath;
		private string			m_MD5;
		private DateTime		m_ModificationDate		= DateTime.MinValue;
		private long			m_Size					= 0;
		private int     		m_Target				= 0;
		private string			m_VersionKey;
		/// <summary>
		/// Set by DownloadComplete from the first file that did not match its cache copy, and reset
		/// to empty at the start of each call, as is DifferenceCause.
		/// </summary>
		private string			m_DifferencePath;
		private string		    m_DifferenceCause;

		/// <summary>
		/// Holds one FileSpec per file entry read in the constructor; every size, completeness and
		/// comparison query walks this list in order.
		/// </summary>
		private FileSpecList	m_Files					= new FileSpecList();
	  
		/// <summary>
		/// Filled by UpdateSize and UpdateSize2 and reset at the start of each: bytes to copy to
		/// the main drive, bytes of existing main-drive files that will be removed or replaced, and
		/// the same pair for the SD drive. ComponentList reads them right after each call.
		/// </summary>
		public long DriveSize= 0;
	  	public long DriveSizeDelete = 0;
	  	public long SDDriveSize= 0;
	  	public long SDDriveSizeDelete = 0;
		
		public int ID
		{
			get{ return m_ID; }
		}
			
		public string Name
		{
			get{ return m_Name; }
		}
		/*
		 * String property for getting folder URL
		 */
		public string ServerRelativeURL
		{
			get
			{
				// Server address of this component's folder under the configured component
				// directory; with ID 7 it ends in Component_7.
				return Program.WebServerURL + "/" + Program.WebServiceName + "/" + Properties.Settings.Default.ServerComponentDir + "/" + "Component_" + ID;
			}
		}

		public string BaseURL
		{
			get;
			set;
		}
		
		public string DestFolderPath
		{
			get{ return m_DestFolderPath; }
		}
		
		public string SourceFolderPath
		{
			// Local cache folder for this component; with ID 7 it is CachePath, then
			// ComponentCache, then Component_7, joined with the platform separator. The download
			// checks and FilePath all work against this folder.
			get{ return Program.CachePath + Path.DirectorySeparatorChar + "ComponentCache" + Path.DirectorySeparatorChar + "Component_" + ID.ToString();}
		}
		
		public FileSpecList Files
		{
			get{ return m_Files; }
		}
		
		
		public string DifferencePath
		{
			get{ return m_DifferencePath; }
		}
		
		public string DifferenceCause
		{
			get{ return m_DifferenceCause; }
		}
		
		
		
		//contructor for Download class
		public Component(string xmlSpec, string baseURL)
		{
			// The name of the root element's last child is taken as the file entry name, and every
			// element with that name directly under any Lines element becomes a FileSpec; OSLines
			// entries are added too when Program.IsOSVerFile is set. Any exception is swallowed,
			// so a malformed spec gives a component whose list holds only the entries added before
			// the failure, possibly none.
			XmlNode node = null;
			
			try
			{
				XmlDocument  xmlData = new XmlDocument();
				xmlData.LoadXml(xmlSpec);
				BaseURL = baseURL;
											
				//load name nodes only (fs000N)
				String typeName = xmlData.DocumentElement.LastChild.Name;
				XmlNodeList xmlNodes = xmlData.SelectNodes("//Lines/" + typeName);
				foreach(XmlNode nd in xmlNodes)
				{
					m_Files.Add(nd.OuterXml);
				}
				
				if (Program.IsOSVerFile)
				{
					xmlNodes = xmlData.SelectNodes("//OSLines/" + typeName);
					foreach(XmlNode nd in xmlNodes)
					{
						m_Files.Add(nd.OuterXml);
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/*
		 * Checks if all the files are downloaded successfully
		 */
		public  bool DownloadComplete()
		{
			// Both difference fields are cleared first so a true result leaves them empty. Files
			// are checked against the cache folder in list order, and the first mismatch ends the
			// loop with its path and cause copied; an empty file list returns true.
			m_DifferencePath = "";
			m_DifferenceCause = "";
			foreach(FileSpec file in m_Files)
			{
				// POI rating files count only when SharePOIRatings is exactly "Y"; otherwise they
				// are skipped, here and in every other loop of this file that carries the same
				// check.
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				else if(!file.IsSame(SourceFolderPath, false))
				{
					m_DifferencePath = file.DifferencePath;
					m_DifferenceCause = file.DifferenceCause;
					return false;
				}
			}

			return true;
		}

		/*
		 * gets the size of files available for download , i.e., missing or different files
		 */
		public long DownloadSize(out int numFiles)
		{
			// Counts files whose cache copy is missing or differs, leaving out force-delete files,
			// which are removed rather than downloaded. The compressed size is preferred when
			// positive: a file with CompressedSize 400 and Size 1000 adds 400, and one with
			// CompressedSize 0 adds 1000.
			numFiles = 0;
			long totalSize = 0;
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				
				if(file.IsForceDeleteRequired)//ignore force delete files
					continue;
				
				if(!file.IsSame(SourceFolderPath, false, false))
				{
					if(file.CompressedSize > 0)
						totalSize += file.CompressedSize;
					else
						totalSize += file.Size;
					
					numFiles++;
				}
			}

			return totalSize;
		}

		/*
		 * For diagnostics
		 * gets the size of files available on device to check if there is enough space before downloading
		 */
		public long DownloadDeviceSize(bool isDiagnostics, out int numFiles, out long DownloadFileSize)
		{
			// Two totals come out of one pass. The return value sums files whose device copy
			// differs in size, and DownloadFileSize sums the subset whose cache copy also differs,
			// which is what still has to be fetched before copying. Both use the compressed-first
			// rule of DownloadSize, and numFiles counts the device-side files.
			numFiles = 0;
			long totalSize = 0;
			DownloadFileSize = 0;
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				
				if(file.IsForceDeleteRequired)//ignore force delete files
					continue;
				
				if (isDiagnostics && ((file.LineAttributes & 0x0000400) == 0x0000400)) //#define DOWNLOAD_ONLY_IN_LEVEL_2 0x0000400 //Do Not Download file in level 1 diagnostics.
				{
					continue;
				}
				
				// On a device whose model is xite, diagnostics leave out licence files whose names
				// begin with xite and end in .lic, compared without regard to case.
				if (isDiagnostics && Program.DeviceModel.ToLower().Equals("xite"))
				{
					if (file.Name.ToLower().StartsWith("xite") && file.Name.ToLower().EndsWith(".lic"))
					{
						continue;
					}
				}

				string destPath = "";
				// Map drive and SD drive files go to the SD root only when the device reports a
				// non-empty SD root; otherwise they go to the main device root.
				if((file.Target == Program.MapDrive || file.Target == Program.SDDrive) && Program.CurrentDevice.SDDeviceRoot != "")
					destPath = Program.CurrentDevice.SDDeviceRoot;
				else
					destPath = Program.CurrentDevice.DeviceRoot;		
				
				if(!file.IsSameSize(destPath, true))
				{
					if(file.CompressedSize > 0)
						totalSize += file.CompressedSize;
					else
						totalSize += file.Size;

					numFiles++;
					
					// This check is nested, so a file that already matches on the device never
					// adds to DownloadFileSize, even when the cache lacks it.
					if(!file.IsSameSize(SourceFolderPath, false))
					{
						if(file.CompressedSize > 0)
							DownloadFileSize += file.CompressedSize;
						else
							DownloadFileSize += file.Size;
					}
				}
			}

			return totalSize;
		}

		/*
		 * Gets the list of files available for download , i.e., missing or different files
		 */
		public List<string> DownloadNeeded()
		{
			List<string> list = new List<string>();
			
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				else if(!file.IsSame(SourceFolderPath, false))
				{
					list.Add(file.Name + "<cause:"+file.DifferenceCause + 
					         			" path:" + file.DifferencePath +">");
				}
			}

			return list;
		}
		
	  	#region copy component
	  	// gets the Download size of files that are not forceDelete
	  	public long UpdateSize(string destPath, string SDDestPath, out int numFiles, bool replaceAll, Gtk.ThreadNotify threadNotify)
	  	{
	  		// Resets the four drive totals, then sorts each file into copy and delete totals for
	  		// its target drive and marks it dirty or clean for the copy step that follows.
	  		// Synchronizer.ValidatingFileCount is bumped for each file that gets past the skip
	  		// checks, and threadNotify, when given, wakes the main loop so progress can be
	  		// redrawn.
	  		numFiles = 0;
	  		long totalSize = 0;
	  		DriveSize = 0;
	  		DriveSizeDelete = 0;
			SDDriveSize = 0;
	  		SDDriveSizeDelete = 0;
	  		foreach(FileSpec file in m_Files)
	  		{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				if (Program.IsHD100Device)
				{
					// On HD100 devices, dashes in the install path become dots. A file is skipped
					// when its path contains the device's current software, kernel or VNC version
					// and the matching flag set by IsSameVersion says that part is current.
					string InstallPath = file.InstallPath.Replace('-', '.');
					
					if (Program.IsHD100SoftwareVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.GetSoftwareVersion().ToLower() ))
					{
						continue;
					}
					
					if (Program.IsHD100OSVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.KERNEL.ToLower() ))
					{
						continue;
					}
					
					if (Program.IsHD100VNCVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.VNC.ToLower() ))
					{
						continue;
					}
				}

				Synchronizer.ValidatingFileCount++;
				if(threadNotify != null)
					threadNotify.WakeupMain();
				
				// Files for the SD drive, and map-drive files on device types that require an SD
				// card, are compared and counted under SDDestPath; all others use destPath.
				string drivePath = destPath;
				//if device sd card is different from map drive, use SD card path
	  			if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
					drivePath = SDDestPath;

	  			// With replaceAll set, every file counts as changed without a comparison.
	  			// Force-delete files that land here add nothing to the copy totals, but their
	  			// existing length still goes to the delete total unless the cause is Missing.
	  			// Example: a changed SD file with CompressedSize 400 and an old copy of FileLength
	  			// 900 adds 400 to the return value and to SDDriveSize, 900 to SDDriveSizeDelete,
	  			// and 1 to numFiles.
	  			if(replaceAll || !file.IsSame(drivePath, true, true))
				{
	  				if(file.CompressedSize > 0)
					{
	  					if(!file.IsForceDeleteRequired)
							totalSize += file.CompressedSize;
	  					
	  					if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							SDDriveSize += file.CompressedSize;
	  						if(!file.DifferenceCause.Equals("Missing"))
								SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
							if(!file.IsForceDeleteRequired)
								DriveSize += file.CompressedSize;
							if(!file.DifferenceCause.Equals("Missing"))
								DriveSizeDelete += file.FileLength;
	  					}
					}
					else
					{
						if(!file.IsForceDeleteRequired)
	  						totalSize	+= file.Size;
						
						if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							SDDriveSize += file.Size;
							if(!file.DifferenceCause.Equals("Missing"))
								SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							DriveSize += file.Size;
							if(!file.DifferenceCause.Equals("Missing"))
								DriveSizeDelete += file.FileLength;
	  					}
					}
					
					// IsDirty tells the later copy step which files to write. It is set for every
					// file in this branch, force-delete ones included, and numFiles counts them
					// too.
					file.IsDirty = true;
					numFiles++;
				}
				else
				{
					// A file that matches but is marked force-delete still exists on the target,
					// so its length is counted as space to be freed.
					if(file.IsForceDeleteRequired)
	  				{
	  					if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
							SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
							DriveSizeDelete += file.FileLength;
	  					}
	  				}
					
					file.IsDirty = false;
				}
			}

			return totalSize;
		}
		
		// gets the Download size of files that are not forceDelete
		// based on above code, without counting validated files.
	  	public long UpdateSize2(string destPath, string SDDestPath, out int numFiles, bool replaceAll, Gtk.ThreadNotify threadNotify)
		{
	  		// Same totals and dirty marking as UpdateSize, except that
	  		// Synchronizer.ValidatingFileCount is not incremented, so it can run without moving
	  		// the validation progress count.
	  		numFiles = 0;
			long totalSize = 0;
			DriveSize = 0;
			DriveSizeDelete = 0;
			SDDriveSize = 0;
			SDDriveSizeDelete = 0;
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				if (Program.IsHD100Device)
				{
					string InstallPath = file.InstallPath.Replace('-', '.');
					
					if (Program.IsHD100SoftwareVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.GetSoftwareVersion().ToLower() ))
					{
						continue;
					}
					
					if (Program.IsHD100OSVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.KERNEL.ToLower() ))
					{
						continue;
					}
					
					if (Program.IsHD100VNCVersionCurrent && InstallPath.ToLower().Contains(Program.CurrentDevice.VNC.ToLower() ))
					{
						continue;
					}
				}

				if(threadNotify != null)
					threadNotify.WakeupMain();
				
				string drivePath = destPath;
				//if device sd card is different from map drive, use SD card path
	  			if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
					drivePath = SDDestPath;

	  			if(replaceAll || !file.IsSame(drivePath, true, true))
				{
	  				if(file.CompressedSize > 0)
					{
	  					if(!file.IsForceDeleteRequired)
							totalSize += file.CompressedSize;
	  					
	  					if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							SDDriveSize += file.CompressedSize;
	  						if(!file.DifferenceCause.Equals("Missing"))
								SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
							if(!file.IsForceDeleteRequired)
								DriveSize += file.CompressedSize;
							if(!file.DifferenceCause.Equals("Missing"))
								DriveSizeDelete += file.FileLength;
	  					}
					}
					else
					{
						if(!file.IsForceDeleteRequired)
	  						totalSize	+= file.Size;
						
						if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							SDDriveSize += file.Size;
							if(!file.DifferenceCause.Equals("Missing"))
								SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
	  						if(!file.IsForceDeleteRequired)
	  							DriveSize += file.Size;
							if(!file.DifferenceCause.Equals("Missing"))
								DriveSizeDelete += file.FileLength;
	  					}
					}
					
					file.IsDirty = true;
					numFiles++;
				}
				else
				{
					if(file.IsForceDeleteRequired)
	  				{
	  					if(file.Target == Program.SDDrive || (file.Target == Program.MapDrive && Program.CurrentDevice.Type.RequiresSDCard))
	  					{
							SDDriveSizeDelete += file.FileLength;
	  					}
	  					else
	  					{
							DriveSizeDelete += file.FileLength;
	  					}
	  				}
					file.IsDirty = false;
				}
			}

			return totalSize;
		}
    	#endregion
    	
		/*
		 * Gets the formatted string for the dataObj passed
		 */
		public  string ToXml()
		{
			// Builds attribute text from the ID, name and destination folder as they are; with ID
			// 5 and name A, the text starts <ComponentID="5" Name="A".
			return ("<" + "ComponentID" + "=\"" + m_ID + "\" " +
			        "Name" + "=\"" + m_Name + "\" " +
			        "DestFolderPath" + "=\"" + m_DestFolderPath + "\""
			        );
		}
		
		/*
		 * Gets the file path in the component folder corresponding to the file name specified
		 * used by DownloadListener to copy server-side component file to cache path
		 */
		public  string FilePath(string fileName)
		{
			// Joins the cache folder and fileName with the platform separator; with ID 7 and
			// a.bin, the path ends in Component_7 followed by a.bin.
			return (SourceFolderPath + Path.DirectorySeparatorChar + fileName);
		}
	  	
		/*
		 * Gets the set of directories that do not exist
		 * Used by the routine that downloads and copies components
		 */
		public List<string> GetMissingDestDirectories(string devicePath)
		{
			// The part of DestFolderPath after its first colon is split on the platform separator,
			// and each growing prefix under devicePath is tested, outer folder first, so the list
			// can be created in order. On Windows, with devicePath E: and DestFolderPath C:\A\B,
			// it checks E:, E:\A and E:\A\B; once one folder is missing, every deeper one is
			// listed too.
			List<string> dirList = new List<string>();
			
			string tmpDestPath = m_DestFolderPath;
			int idx = tmpDestPath.IndexOf(":");
			if (idx >= 0)
				tmpDestPath = m_DestFolderPath.Substring(idx + 1, m_DestFolderPath.Length - idx - 1);
			
			string[] folderList = tmpDestPath.Split(Path.DirectorySeparatorChar);
			string devPath = devicePath;
			for (int i = 0; i < folderList.Length; i++)
			{
				devPath += folderList[i];
				if (!Directory.Exists(devPath))
					dirList.Add(devPath);
				
				devPath += Path.DirectorySeparatorChar;
			}

			return dirList;
		}
		
		
		
		/*
		 * Find the file with a given versionKey (i.e., Server copy)
		 * used by Syncronizer.Validate
		 */
		public FileSpec  Find(string fileName)
		{
			// Null or empty input returns null. The match is on VersionKey, not Name, ignoring
			// case; files without a key are passed over, and the first match in list order wins.
			if(String.IsNullOrEmpty(fileName))
				return null;
			
			string searchStr = fileName.ToLower();
			
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}else{
					if(file.VersionKey == null)
						continue;
					
					if(file.VersionKey.ToLower().Equals(searchStr.ToLower()))
						return file;
				}
			}

			return null;
		}
		
		/*
		 * Find the file with a given name and install path (i.e., client copy)
		 */
		// ? : may cause some file that has same name not being served.
		//works : client should look in the path given in the file item. 
		public FileSpec  FindClient(string fileName, string installPath)
		{
			// Both the name and the install path must equal the file's own, ignoring case. The
			// first such file in list order is returned, or null when none matches.
			string searchStr = fileName.ToLower();
			
			foreach(FileSpec file in m_Files)
			{
				if (file.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				else
				{
					if(file.Name.ToLower().Equals(searchStr.ToLower()) && file.InstallPath.ToLower().Equals(installPath.ToLower()))
						return file;
				}
			}

			return null;
		}

		/*
		 * Given a component checks if the component is same
		 * used by Synchronization.Validate
		 */
		public bool IsSame(Component comp, bool useServerName)
		{
			// Two passes make the check run both ways: every relevant file here needs an equal
			// counterpart in comp, and every relevant file in comp must exist here by VersionKey.
			// When Program.CheckHD100Same is set, only files whose Feature is HD100 take part.
			// With useServerName, this file's Name is looked up among comp's version keys, since
			// Find always matches on VersionKey.
			foreach(FileSpec fileOrig in m_Files)
			{
				if ( Program.CheckHD100Same && !fileOrig.Feature.Equals("HD100"))
				{
					continue;
				}

				if (fileOrig.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}	

				if(!fileOrig.IsForceDeleteRequired)
				{
					FileSpec fileNew = comp.Find(useServerName ? fileOrig.Name : fileOrig.VersionKey);
					if(fileNew == null)
						return false;

					if(!fileOrig.IsSame(fileNew))
						return false;
				}

				// These files are the files that we need delete on device if found when comparing.

				string deviceFilePath = Program.CurrentDevice.DevicePath(Path.Combine(fileOrig.InstallPath, fileOrig.Name), fileOrig.Target);

				// A force-delete file still present on the device, at the path the device builds
				// from install path, name and target, makes the component differ, because it still
				// has to be removed.
				if( fileOrig.IsForceDeleteRequired && File.Exists(deviceFilePath) )
				{
					return false;
				}
			}
			
			// Force-delete files in comp need no counterpart here; any other file missing by
			// VersionKey makes the result false.
			foreach(FileSpec fileOrig in comp.Files)
			{
				if ( Program.CheckHD100Same && !fileOrig.Feature.Equals("HD100"))
				{
					continue;
				}

				if (fileOrig.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				if(!fileOrig.IsForceDeleteRequired)
				{
					if(Find(fileOrig.VersionKey) == null)
						return false;
				}
			}

			return true;
		}
		
		/*
		 * Given a component checks if the OS/Software version is current
		 * used by Synchronization.Validate
		 */
		public bool IsSameVersion(string SoftwareVersion, string OSVersion, string VNCVersion)
		{
			// All three flags start true. The first pass clears each flag whose kind of file
			// appears in the list: a core software path, an OS path containing hd100., or a VNC
			// path. The second pass sets a flag back when some install path contains the version
			// the device reports, and returns true as soon as all three hold. With an empty file
			// list nothing is visited, so the result is false while the flags stay true.
			Program.IsHD100SoftwareVersionCurrent = true;
			Program.IsHD100OSVersionCurrent = true;
			Program.IsHD100VNCVersionCurrent = true;
			
			foreach(FileSpec fileOrig in m_Files)
			{
				string InstallPath = fileOrig.InstallPath.Replace('-', '.');
				
				if(InstallPath.ToLower().Contains("dtcorece_"))
				{
					Program.IsHD100SoftwareVersionCurrent = false;
					
					// The new software version is the text between dtcorece_v and the next
					// backslash, read after dashes become dots. A path holding dtcorece_v2-1-0\bin
					// gives 2.1.0, which is stored in Program.NewHD100SoftwareVersion.
					string tempString = InstallPath.Substring(InstallPath.ToLower().IndexOf("dtcorece_v")+10);
					string newversion = tempString.Substring(0,tempString.IndexOf('\\'));
					if(String.IsNullOrEmpty(Program.NewHD100SoftwareVersion) || ! Program.NewHD100SoftwareVersion.Equals(newversion))
					{
						Program.NewHD100SoftwareVersion = newversion;
					}
				}
				
				if(InstallPath.ToLower().Contains("hd100."))
					Program.IsHD100OSVersionCurrent = false;

				if(InstallPath.ToLower().Contains("vnc"))
				{
					int index = InstallPath.ToLower().IndexOf("vnc");
					// Only vnc followed directly by a digit counts as a version, so vnc4 clears
					// the flag while a name like vncviewer does not.
					if(index + 3 < InstallPath.Length && InstallPath[index+3] >= '0' && InstallPath[index+3] <= '9')//version, not name of the file or path
						Program.IsHD100VNCVersionCurrent = false;
				}
				
				// The first pass stops once all three flags are false, since nothing later in it
				// can change them.
				if(!Program.IsHD100SoftwareVersionCurrent && !Program.IsHD100OSVersionCurrent && !Program.IsHD100VNCVersionCurrent)
				{
					break;
				}
			}
				
			foreach(FileSpec fileOrig in m_Files)
			{
				// CheckHD100Same is set only from files visited before the early return below, and
				// it is never cleared here.
				if(fileOrig.Feature.Equals("HD100"))
				{
					Program.CheckHD100Same = true;
				}
				string InstallPath = fileOrig.InstallPath.Replace('-', '.');

				if(InstallPath.ToLower().Contains(SoftwareVersion.ToLower() ))
					Program.IsHD100SoftwareVersionCurrent = true;
				
				if(InstallPath.ToLower().Contains(OSVersion.ToLower() ))
					Program.IsHD100OSVersionCurrent = true;

				if(InstallPath.ToLower().Contains(VNCVersion.ToLower() ))
					Program.IsHD100VNCVersionCurrent = true;
				
				//as soon as it finds one of the H108 images, returns true
				if(Program.IsHD100SoftwareVersionCurrent && Program.IsHD100OSVersionCurrent && Program.IsHD100VNCVersionCurrent)
					return true;
			}
			
			return false;
		}
		
		/*
		 * Given a component checks if the component is same
		 * used by Synchronization.Validate
		 */
		public bool IsSameClient(Component comp)
		{
			//server file and local file count is not same -- may not work with more than one file check it
			if (this.m_Files.Count != comp.Files.Count)
			{
				// Unlike IsSame, files are paired by name and install path rather than version
				// key. The list sizes compared first include POI rating files even when sharing is
				// off, so a different number of those alone forces an update.
				Program.Log.Info("CLIENT UPDATE REQUIRED as count of files in first component are not same " +this.m_Files.Count+ " " +comp.Files.Count);
				return false;
			}

			foreach(FileSpec fileOrig in m_Files)
			{
				if (fileOrig.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				
				FileSpec fileNew = comp.FindClient(fileOrig.Name, fileOrig.InstallPath);
				if(fileNew == null){
					return false;
				}
				
				if(!fileOrig.IsSame(fileNew)){
					return false;
				}
			}
			
			// The reverse pass checks that each of comp's files also has a counterpart here, by
			// name and install path.
			foreach(FileSpec fileOrig in comp.Files)
			{
				if (fileOrig.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
				{
					continue;
				}
				if(FindClient(fileOrig.Name, fileOrig.InstallPath) == null){
					return false;
				}
			}

			return true;
		}
	}
	#endregion
	
	#region ComponentList
	/*
	 * ComponentList class
	 * Handles list of components. You can add components and possibly find components
	 */
	public class ComponentList : System.Collections.Generic.List<Component>
	{
		private string	m_DifferencePath = "";
		private string	m_DifferenceCause = "";
	  
	  	/// <summary>
	  	/// Sums of the matching Component fields over all components, rebuilt by UpdateSize and
	  	/// UpdateSize2.
	  	/// </summary>
	  	public long DriveSize= 0;
	  	public long DriveSizeDelete = 0;
	  	public long SDDriveSize= 0;
	  	public long SDDriveSizeDelete = 0;
		
		public string DifferencePath
		{
			get{ return m_DifferencePath; }
		}
		
		public string DifferenceCause
		{
			get{ return m_DifferenceCause; }
		}
		
		public int FileCount
		{
			get
			{
				// Counts files across all components under the same POI rule as the per-file
				// loops, and is recomputed on every read; UpdateSize uses it as the total for its
				// progress count.
				int fileCount = 0;
				foreach(Component c in this)
					foreach(FileSpec fileOrig in c.Files)
					{
						if (fileOrig.IsPOIRatingFile && !Program.SharePOIRatings.Equals("Y"))
						{
							continue;
						}else
							fileCount++;
					}
				
				return fileCount;
			}
		}

		public ComponentList()
		{
		}
		
		/*
		 * Add component given its xml data and baseUrl
		 */		
		public bool Add(string xmlSpec, string baseURL)
		{
			// Always returns true; a spec that fails to parse still adds a component, holding
			// whatever files were read.
			base.Add(new Component(xmlSpec, baseURL));
			return true;
		}

		/*
		 * Checks if all of the components download was successful
		 */
		public  bool DownloadComplete()
		{
			m_DifferencePath = "";
			m_DifferenceCause = "";
			foreach(Component comp in this)
			{
				if(!comp.DownloadComplete())
				{
					m_DifferencePath = comp.DifferencePath;
					m_DifferenceCause = comp.DifferenceCause;
					return false;
				}
			}

			// This returns false at the first component that failed, and DifferencePath and
			// DifferenceCause hold that component's details.
			return true;
		}

		/*
		 * Gets the size of files available for download , i.e., missing or different files
		 */
		public long DownloadSize(out int numFiles, out bool isAnyFileAvailable)
		{
			// isAnyFileAvailable becomes true once any component reports at least one file to
			// download. The byte total is added even for components that report none, where it is
			// zero.
			numFiles = 0;
			isAnyFileAvailable = false;
			long totalSize = 0;

			foreach(Component comp in this)
			{
				int tNumFiles = 0;
				totalSize += comp.DownloadSize(out tNumFiles);
				if(tNumFiles > 0)
				{
					numFiles += tNumFiles;
					isAnyFileAvailable = true;
				}
			}

			return totalSize;
		}
		
		/*
		 * for diagnostics
		 * Gets the size of files on device available for download , i.e., missing or different files
		 */
		public long DownloadDeviceSize(bool IsDiagnostics, out int numFiles, out long DownloadFileSize, out bool isAnyFileAvailable)
		{
			// Adds up both totals from each component's DownloadDeviceSize, with the same
			// isAnyFileAvailable rule as DownloadSize.
			numFiles = 0;
			isAnyFileAvailable = false;
			long totalSize = 0;
			DownloadFileSize = 0;

			foreach(Component comp in this)
			{
				int tNumFiles = 0;
				long tDownloadFileSize = 0;
				totalSize += comp.DownloadDeviceSize(IsDiagnostics, out tNumFiles, out tDownloadFileSize);
				DownloadFileSize += tDownloadFileSize;
				if(tNumFiles > 0)
				{
					numFiles += tNumFiles;
					isAnyFileAvailable = true;
				}
			}

			return totalSize;
		}

		/*
		 * Gets the list of all the files that are missing and needs to be downloaded
		 */
		public List<string> DownloadNeeded()
		{
			// Entries keep component order, then file order within each component.
			List<string> list = new List<string>();
			
			foreach(Component comp in this)
			{
				list.AddRange(comp.DownloadNeeded());
			}

			return list;
		}
		
  	#region copy component
	  	// gets the Download size of files that are not forceDelete
	  	public long UpdateSize(string destPath, string SDDestPath, out int numFiles, bool replaceAll, Gtk.ThreadNotify threadNotify)
	  	{
	  		numFiles = 0;
	  		long totalSize = 0;
			// Resets the shared progress counters so ValidatingFileCount climbs from zero toward
			// FileCount as components are checked.
			Synchronizer.ValidatingFileCount=0;
			Synchronizer.TotalValidatingFileCount = FileCount;
		  	DriveSize= 0;
		  	DriveSizeDelete = 0;
		  	SDDriveSize= 0;
		  	SDDriveSizeDelete = 0;
			foreach(Component comp in this)
			{
				int tNumFiles = 0;
				// Each component's folder is appended to both roots by plain concatenation, so any
				// separator between them must come from destPath or DestFolderPath. The component
				// resets its drive fields on every call, so they are added here right after it
				// returns.
				totalSize += comp.UpdateSize(destPath + comp.DestFolderPath, SDDestPath + comp.DestFolderPath, out tNumFiles, replaceAll, threadNotify);
			    DriveSize += comp.DriveSize;
			    DriveSizeDelete +=comp.DriveSizeDelete;
			    SDDriveSize += comp.SDDriveSize;
			    SDDriveSizeDelete += comp.SDDriveSizeDelete;
				numFiles += tNumFiles;
			}

			return totalSize;
		}
		
		// gets the Download size of files that are not forceDelete
	  	public long UpdateSize2(string destPath, string SDDestPath, out int numFiles, bool replaceAll, Gtk.ThreadNotify threadNotify)
	  	{
	  		// Same as UpdateSize but leaves the progress counters alone, matching
	  		// Component.UpdateSize2.
	  		numFiles = 0;
	  		long totalSize = 0;
		  	DriveSize= 0;
		  	DriveSizeDelete = 0;
		  	SDDriveSize= 0;
		  	SDDriveSizeDelete = 0;
			foreach(Component comp in this)
			{
				int tNumFiles = 0;
				totalSize += comp.UpdateSize2(destPath + comp.DestFolderPath, SDDestPath + comp.DestFolderPath, out tNumFiles, replaceAll, threadNotify);
			    DriveSize += comp.DriveSize;
			    DriveSizeDelete +=comp.DriveSizeDelete;
			    SDDriveSize += comp.SDDriveSize;
			    SDDriveSizeDelete += comp.SDDriveSizeDelete;
				numFiles += tNumFiles;
			}

			return totalSize;
		}
	  	#endregion
	}
	#endregion

	#region CRC
	public static class CRC
	{
		/// <summary>
		/// Lookup table of 256 entries, one per byte value, built once in the static constructor.
		/// </summary>
		private static UInt32[] table;

		static CRC()
		{
			// Each entry is its byte value shifted right eight times, with the reflected CRC-32
			// polynomial XORed in whenever the low bit is set; this is the standard table for the
			// reflected CRC-32.
			UInt32 poly = 0xedb88320;
			table = new UInt32[256];

			UInt32 temp = 0;
			for (UInt32 i = 0; i < table.Length; ++i)
			{
				temp = i;
				for (int j = 8; j > 0; --j)
				{
					if ((temp & 1) == 1)
					{
						temp = ((temp >> 1) ^ poly);
					}
					else
					{
						temp >>= 1;
					}
				}

				table[i] = temp;
			}
		}

		public static UInt32 ComputeChecksum(byte[] bytes)
		{
			// Starts from all ones, folds in each byte through the table entry chosen by the low
			// byte of the running value, and inverts at the end; an empty array gives 0.
			UInt32 crc = 0xffffffff;
			for (int i = 0; i < bytes.Length; ++i)
			{
				Byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
				crc = (UInt32)((crc >> 8) ^ table[index]);
			}
			return ~crc;
		}

		public static UInt32 ComputeChecksum(Stream stream)
		{
			// Same algorithm, fed from the stream in 32 KiB chunks until Read returns 0. It hashes
			// from the stream's current position, not from its start.
			UInt32 crc = 0xffffffff;

			byte[] buf = new byte[32768];
			while (true)
			{
				int bytesRead = stream.Read(buf, 0, buf.Length);
				if (bytesRead <= 0)
				{
					break;
				}

				for (int i = 0; i < bytesRead; ++i)
				{
					Byte index = (byte)(((crc) & 0xff) ^ buf[i]);
					crc = (UInt32)((crc >> 8) ^ table[index]);
				}
			}

			return ~crc;
		}

		public static UInt32 ComputeChecksum(string filepath)
		{
			// Hashes the raw bytes under the reader, so text encoding plays no part; a missing
			// file throws from the reader's constructor rather than returning 0.
			UInt32 result = 0;

			using (StreamReader rd = new StreamReader(filepath))
			{
				if (rd != null)
					result = ComputeChecksum(rd.BaseStream);
			}

			return result;
		}

		public static byte[] ComputeChecksumBytes(byte[] bytes)
		{
			// The byte order of the result follows BitConverter, which uses the machine's native
			// endianness.
			return BitConverter.GetBytes(ComputeChecksum(bytes));
		}
	}
	#endregion
	
	#region DockDialog
	/// <summary>
	/// Shows modal Gtk message dialogs through DocUtils button and result types, translating
	/// between the two on the way in and on the way out.
	/// </summary>
	public class DockDialog
	{
		/// <summary>
		/// Owner for the dialogs; when null, each dialog is centered on screen instead.
		/// </summary>
		Gtk.Window parentWindow = null;
		
		public DockDialog()
			: this(null)
		{
		}

		public DockDialog(Gtk.Window win)
		{
			parentWindow = win;
		}
		
		public DocUtils.DialogResult ShowMessage(string message)
		{
			// The title key depends on Program.IsWindows; the other overloads that take no title
			// key choose it the same way.
			if (Program.IsWindows)
				return ShowMessage(Languages.GetString("PriteVikTitle"), message, DocUtils.MessageBoxButtons.OK);
			else
				return ShowMessage(Languages.GetString("PriteVikTitleMAC"), message, DocUtils.MessageBoxButtons.OK);
		}
		public DocUtils.DialogResult ShowMessageFromKey(string messageKey)
		{
			if (Program.IsWindows)
				return ShowMessage(Languages.GetString("PriteVikTitle"), Languages.GetString(messageKey), DocUtils.MessageBoxButtons.OK);
			else
				return ShowMessage(Languages.GetString("PriteVikTitleMAC"), Languages.GetString(messageKey), DocUtils.MessageBoxButtons.OK);
		}
		public DocUtils.DialogResult ShowMessageFromKey(string titleKey, string messageKey)
		{
			return ShowMessage(Languages.GetString(titleKey), Languages.GetString(messageKey), DocUtils.MessageBoxButtons.OK);
		}
		public DocUtils.DialogResult ShowMessageFromKey(string titleKey, string messageKey, DocUtils.MessageBoxButtons mb)
		{
			return ShowMessage(Languages.GetString(titleKey), Languages.GetString(messageKey), mb);
		}		public DocUtils.DialogResult ShowMessageFromKey(string messageKey, DocUtils.MessageBoxButtons mb)
		{
			if (Program.IsWindows)
				return ShowMessage(Languages.GetString("PriteVikTitle"), Languages.GetString(messageKey), mb);
			else
				return ShowMessage(Languages.GetString("PriteVikTitleMAC"), Languages.GetString(messageKey), mb);

		}
		
		public DocUtils.DialogResult ShowMessage(string title, string message, DocUtils.MessageBoxButtons mb)
		{
			// Button sets with a Gtk equivalent are passed to the constructor; the others start
			// with no buttons and get custom ones added after construction.
			Gtk.ButtonsType type = Gtk.ButtonsType.Ok;
			switch(mb)
			{
				case DocUtils.MessageBoxButtons.OK:
					type = Gtk.ButtonsType.Ok;
					break;
				case DocUtils.MessageBoxButtons.OKCancel:
					type = Gtk.ButtonsType.OkCancel;
					break;
				case DocUtils.MessageBoxButtons.AbortRetryIgnore:
					type = Gtk.ButtonsType.None;
					break;
				case DocUtils.MessageBoxButtons.YesNoCancel:
					type = Gtk.ButtonsType.None;
					break;
				case DocUtils.MessageBoxButtons.YesNo:
					type = Gtk.ButtonsType.YesNo;
					break;
				case DocUtils.MessageBoxButtons.RetryCancel:
					type = Gtk.ButtonsType.None;
					break;
			}
			Gtk.MessageDialog md = new Gtk.MessageDialog(parentWindow, Gtk.DialogFlags.Modal, Gtk.MessageType.Other, type, message);
			md.Title = title;
			switch(mb)
			{
				case DocUtils.MessageBoxButtons.AbortRetryIgnore:
				// Custom buttons borrow response codes: Abort uses Close, Retry uses Accept and
				// Ignore uses DeleteEvent, and the mapping after Run turns them back.
				md.AddButton("Abort", Gtk.ResponseType.Close);
				md.AddButton("Retry", Gtk.ResponseType.Accept);
				md.AddButton("Ignore", Gtk.ResponseType.DeleteEvent);
				break;
				case DocUtils.MessageBoxButtons.YesNoCancel:
				md.AddButton(Gtk.Stock.Yes, Gtk.ResponseType.Yes);
				md.AddButton(Gtk.Stock.No, Gtk.ResponseType.No);
				md.AddButton(Gtk.Stock.Cancel, Gtk.ResponseType.Cancel);
				break;
				case DocUtils.MessageBoxButtons.YesNo:
				break;
				case DocUtils.MessageBoxButtons.RetryCancel:
				md.AddButton("Retry", Gtk.ResponseType.Accept);
				md.AddButton(Gtk.Stock.Cancel, Gtk.ResponseType.Cancel);
				break;
			}
			if(parentWindow == null)
				md.SetPosition(Gtk.WindowPosition.CenterAlways);
			// Run blocks in a nested main loop until a response arrives, and the dialog is
			// destroyed before the result is mapped.
			Gtk.ResponseType result = (Gtk.ResponseType)md.Run();
			md.Destroy();
			// Any response not listed, Reject included, leaves the default OK. Gtk also reports
			// DeleteEvent when the dialog is closed from its window frame, so that too comes back
			// as Ignore.
			DocUtils.DialogResult r = DocUtils.DialogResult.OK;
			switch(result)
			{
				case Gtk.ResponseType.No:
					r = DocUtils.DialogResult.No;
					break;
				case Gtk.ResponseType.Yes:
					r = DocUtils.DialogResult.Yes;
					break;
				case Gtk.ResponseType.Close:
					r = DocUtils.DialogResult.Reject;
					break;
				case Gtk.ResponseType.Cancel:
					r = DocUtils.DialogResult.Cancel;
					break;
				case Gtk.ResponseType.Ok:
					r = DocUtils.DialogResult.OK;
					break;
				case Gtk.ResponseType.DeleteEvent:
					r = DocUtils.DialogResult.Ignore;
					break;
				case Gtk.ResponseType.Accept:
					r = DocUtils.DialogResult.Retry;
					break;
				case Gtk.ResponseType.Reject:
					break;
				case Gtk.ResponseType.None:
					r = DocUtils.DialogResult.None;
					break;
			}
			return r;
		}
	}
	#endregion
	
	#region DockSecurity
	/*
	 * Define security methods for encrypting and decrypting data passed in 
	 */
	public static class DockSecurity
	{
		/*
		 * Only escapes single quotes in Message for now
		 * can later replace this with more sophisticated encrypt method
		 */
		public static string	Encrypt(string Message, string Passphrase) 
		{ 
			//form a new string doubling the single quotes
			if(!string.IsNullOrEmpty(Message))
				return Message.Replace("'", "''");
			else
				return Message;
		}
		
		/*
		 * Not used currently, sets Message to itself for now
		 * can later replace this with more sophisticated decrypt method
		 */
		public static string	Decrypt(string Message, string Passphrase) 
		{

			// Returns Message unchanged, so quotes doubled by Encrypt stay doubled, and Passphrase
			// plays no part.
			return Message;
		}
	}
	#endregion
	
	#region DocumentInfo
	public static class DocumentInfo
	{
		public static string GetInfo(string fileName)
		{
			// Reads the product version from the file's version resource; a file without one
			// yields an empty string.
			System.Diagnostics.FileVersionInfo fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName);
			if (fileInfo.ProductVersion == null)
				return "";
			
			string[] versionList = fileInfo.ProductVersion.Split('.');
			if (versionList.Length >= 5)
			{
				string version = "";
				for (int i = 0; i < 4; i++)
				{
					version += versionList[i];
					if (i < 3)
						version += ".";
				}
				return version;
			}
			else
				return fileInfo.ProductVersion;
		}
	}
	#endregion
}
