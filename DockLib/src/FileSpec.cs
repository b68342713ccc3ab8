using System;
using System.Xml;
using System.Security.Permissions;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.IO.Compression;
using Microsoft.Win32.SafeHandles;

namespace DockLib
{
	[Serializable()]
    public class FileSpec
    {
        private string m_Name;
        private long m_Length;
        private UInt32 m_CRC;
        private string m_DestFolderPath;
        private string m_MD5;
        private DateTime m_ModificationDate;
        private int m_Target;
        private string m_VersionKey;
        private bool m_CompressedOnServer;
        private long m_CompressedLength;
        private string m_DifferencePath;
        private string m_DifferenceCause;
        private int m_LineAttributes;
        private long f_Length;

        /// <summary>
        /// The filename to be installed
        /// </summary>
        public string Name { get { return m_Name; } }

        /// <summary>
        /// The name of the file as stored on the server
        /// </summary>
        public string ServerName 
        {
            get
            {
                // Files compressed on the server carry a ".gz" suffix there, while Name always
                // holds the installed name without it.
                if (!m_CompressedOnServer)
                    return Name;
                return Name + ".gz";
            }
        }

        /// <summary>
        /// The size of the file as to be installed
        /// </summary>
        public long Size { get { return m_Length; } }

        /// <summary>
        /// CRC for this file
        /// </summary>
        public UInt32 CRC { get { return m_CRC; } }

        public int Target { get { return m_Target; } }

        public int LineAttributes { get { return m_LineAttributes; } }

        public string VersionKey { get { return m_VersionKey; } }

        public long CompressedSize { get { return m_CompressedLength; } }

        /// <summary>
        /// Returns whether this file is compressed when stored in the patch on the server
        /// </summary>
        public bool IsCompressedOnServer { get { return m_CompressedOnServer; } }

        public long FileLength
        {
            get { return f_Length; }
        }

        /// <summary>
        /// Returns whether this file is dirty
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Returns whether this file requires a crc check on the device when we look for corrupt files
        /// </summary>
        public bool IsCheckCRCRequired { get; set; }

        /// <summary>
        /// Returns whether this file requires a date check on the device when we look for corrupt files
        /// </summary>
        public bool IsCheckDateRequired { get; set; }

        /// <summary>
        /// Returns whether this file requires a size check on the device when we look for corrupt files
        /// </summary>
        public bool IsCheckSizeRequired { get; set; }

        /// <summary>
        /// Returns whether this file will always be force deleted when k2 is connected.
        /// </summary>
        public bool IsForceDeleteRequired { get; set; }
		
		/// <summary>
		/// Is the file the POI Rating File.
		/// </summary>
		public bool IsPOIRatingFile { get; set; }

        /// <summary>
        /// If the file is dirty, it provides the current path to the file on the device
        /// </summary>
        public string DifferencePath { get { return m_DifferencePath; } }

        /// <summary>
        /// If the file is dirty, it provides the reason why the file shows up as dirty
        /// </summary>
        public string DifferenceCause { get { return m_DifferenceCause; } }

        private string m_installPath;

        public string InstallPath
        {
            get
            {
                // Manifest paths use backslashes; on other platforms they are rewritten to the
                // local separator. A null stored path throws here on non-Windows platforms.
                if (Program.IsWindows)
                {
                    return m_installPath;
                }
                else
                    return m_installPath.Replace('\\', Path.DirectorySeparatorChar);
            }
            set { m_installPath = value; }
        }


        /// <summary>
        /// Returns the feature of the file
        /// </summary>
        private string m_feature = "";

        public string Feature 
        {
            get { return m_feature; }
            set { m_feature = value; }
        }

        /// <summary>
        /// Create a FileSpec from a file
        /// We don't know the Target or VersionKey here, so we leave things blank
        /// </summary>
        /// <param name="file"></param>
        public FileSpec(FileInfo file)
        {
            m_Name = file.Name;
            m_Length = file.Length;
            // Reads the whole file to compute the CRC, so constructing a spec from a large file
            // costs a full read.
            m_CRC = DockLib.CRC.ComputeChecksum(file.FullName);
            // Must run after m_Name is set, because it strips a trailing ".gz" from that name.
            CheckForCompressedFileName();
        }

        /// <summary>
        ///Create a FileSpec from an xml spec
        ///NOTE: some internal parameters are set to defaults as we don't have that information from the spec
        /// </summary>
        /// <param name="xmlSpec"></param>
        public FileSpec(string xmlSpec)
        {
            XmlNode spec = null;
            XmlNode feature = null;
            try
            {
                XmlDocument dom = new XmlDocument();
                dom.LoadXml(xmlSpec);
                // Selects the root element by its own name, so the fields below are read as direct
                // children of the root.
                spec = dom.SelectSingleNode(dom.DocumentElement.Name);
                m_Name = spec.SelectSingleNode("FileName").InnerText;
                // Apart from the optional Rating and Feature elements, every element read below must
                // be present; a missing one throws a null reference, which is passed on to the caller.
                if (!string.IsNullOrEmpty(spec.SelectSingleNode("CheckCRC").InnerText))
                    IsCheckCRCRequired = Convert.ToBoolean(spec.SelectSingleNode("CheckCRC").InnerText);
                if (!string.IsNullOrEmpty(spec.SelectSingleNode("CheckSize").InnerText))       
                    IsCheckSizeRequired = Convert.ToBoolean(spec.SelectSingleNode("CheckSize").InnerText);
                if (!string.IsNullOrEmpty(spec.SelectSingleNode("CheckDate").InnerText))
                    IsCheckDateRequired = Convert.ToBoolean(spec.SelectSingleNode("CheckDate").InnerText);
                if (!string.IsNullOrEmpty(spec.SelectSingleNode("ForceDelete").InnerText))
                    IsForceDeleteRequired = Convert.ToBoolean(spec.SelectSingleNode("ForceDelete").InnerText);
				if ( spec.SelectSingleNode("Rating") != null && !string.IsNullOrEmpty( spec.SelectSingleNode("Rating").InnerText ))
                	IsPOIRatingFile = Boolean.Parse(spec.SelectSingleNode("Rating").InnerText);
                if (spec.SelectSingleNode("Feature") != null && !string.IsNullOrEmpty(spec.SelectSingleNode("Feature").InnerText))
                {
                    feature = spec.SelectSingleNode("Feature");
                    if (feature != null)
                        Feature = feature.SelectSingleNode("Code").InnerText;
                }
                
                // The manifest gives one size, used as both the installed and the compressed
                // length.
                m_Length = m_CompressedLength = long.Parse(spec.SelectSingleNode("Size").InnerText);
                // A missing CRC32 element leaves the CRC at 0, and every CRC comparison in this
                // class skips the check when the CRC is 0.
                if (spec.SelectSingleNode("CRC32") != null)
                {
                    // New CRC
                    m_CRC = UInt32.Parse(spec.SelectSingleNode("CRC32").InnerText);
                }
                else
                    m_CRC = 0;

                m_MD5 = spec.SelectSingleNode("MD5").InnerText;
                m_Target = int.Parse(spec.SelectSingleNode("Target").InnerText);
                m_VersionKey = spec.SelectSingleNode("VersionKey").InnerText;
                InstallPath = spec.SelectSingleNode("InstallPath").InnerText;
                m_LineAttributes = int.Parse(spec.SelectSingleNode("LineAttributes").InnerText);
                // Reset before the name check so that only a trailing ".gz" on FileName turns
                // compression on.
                m_CompressedOnServer = false;
                CheckForCompressedFileName();                
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Returns TRUE if the path given points to a file that has the same size and checksums as this particular fileSpec
        /// Also checks the file size and CRC against the values set in the local fields
        /// </summary>
        /// <param name="path">Path of the file to check</param>
        /// <param name="checkCRC">Should we check the CRC with the one passed in - we could be checking a gzipped file</param>
        /// <returns>Indicates whether the stated file is the same as the file in this SpecList</returns>
        public bool IsSame(string path, bool checkCRC)
        {
            return IsSame(path, checkCRC, false);
        }

        public bool IsSame(string path, bool checkCRC, bool isServerNameUsed)
        {
            // Returns false when the path contains no directory separator, before any file is
            // looked at.
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            if (pos < 0)
            {
                return false;
            }
            string compFile = String.Empty;           

            // With server naming the file is looked up at its install location below path, so path
            // must end where InstallPath can be appended. Otherwise it is looked up by version key
            // directly inside path.
            if (isServerNameUsed)
                compFile = path + InstallPath + Path.DirectorySeparatorChar + Name;
            else
                compFile = path + Path.DirectorySeparatorChar + VersionKey;
           
            // DifferencePath and DifferenceCause are overwritten on every call, so they describe
            // only the most recent check.
            m_DifferencePath = compFile;
            m_DifferenceCause = "";
            if (!File.Exists(compFile))
            {
                m_DifferenceCause = "Missing";
                return false;
            }
            // The file exists...check the size
            FileInfo info = new FileInfo(compFile);
            // FileLength holds the size actually found on disk, recorded even when the size check
            // is switched off.
            f_Length = info.Length;
            // The CRC is checked before the size, so a file that fails both reports the CRC cause.
            if (IsCheckCRCRequired && checkCRC)
            {
                if (m_CRC != 0)
                {
                    UInt32 CRC = DockLib.CRC.ComputeChecksum(compFile);
                    if (CRC != m_CRC)
                    {
                        m_DifferenceCause = "CRC ==> On Disk: " + CRC + " In Manifest: " + m_CRC;
                        return false;
                    }
                }
            }
            if (IsCheckSizeRequired)
            {
                if (info.Length != m_Length)
                {
                    m_DifferenceCause = "Size ==> On Disk:" + info.Length + " In Manifest:" + m_Length;
                    info = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same lookup as IsSame, but the size is always compared, whatever the check flags say,
        /// and the CRC is never checked.
        /// </summary>
        public bool IsSameSize(string path, bool isServerNameUsed)
        {
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            if (pos < 0)
            {
                return false;
            }
            string compFile = String.Empty;

            if (isServerNameUsed)
                compFile = path + InstallPath + Path.DirectorySeparatorChar + Name;
            else
                compFile = path + Path.DirectorySeparatorChar + VersionKey;

            m_DifferencePath = compFile;
            m_DifferenceCause = "";
            if (!File.Exists(compFile))
            {
                m_DifferenceCause = "Missing";
                return false;
            }
            // The file exists...check the size
            FileInfo info = new FileInfo(compFile);
            f_Length = info.Length;
            if (info.Length != m_Length)
            {
                m_DifferenceCause = "Size ==> On Disk:" + info.Length + " In Manifest:" + m_Length;
                info = null;
                return false;
            }            
            return true;
        }

        /// <summary>
        /// CachePath is not used; the result is the same as IsSame(path, checkCRC,
        /// isServerNameUsed).
        /// </summary>
        public bool IsSame(string path, bool checkCRC, bool isServerNameUsed,string CachePath)
        {
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            if (pos < 0)
            {
                return false;
            }
            string compFile = String.Empty;

            if (isServerNameUsed)
                compFile = path + InstallPath + Path.DirectorySeparatorChar + Name;
            else
                compFile = path + Path.DirectorySeparatorChar + VersionKey;

            m_DifferencePath = compFile;
            m_DifferenceCause = "";
            if (!File.Exists(compFile))
            {
                m_DifferenceCause = "Missing";
                return false;
            }
            // The file exists...check the size
            FileInfo info = new FileInfo(compFile);
            f_Length = info.Length;
            if (IsCheckCRCRequired && checkCRC)
            {
                if (m_CRC != 0)
                {
                    UInt32 CRC = DockLib.CRC.ComputeChecksum(compFile);
                    if (CRC != m_CRC)
                    {
                        m_DifferenceCause = "CRC ==> On Disk: " + CRC + " In Manifest: " + m_CRC;
                        return false;
                    }
                }
            }
            if (IsCheckSizeRequired)
            {
                if (info.Length != m_Length)
                {
                    m_DifferenceCause = "Size ==> On Disk:" + info.Length + " In Manifest:" + m_Length;
                    info = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns TRUE if the given spec has the same version key and size as this one
        /// </summary>
        /// <param name="fs">The spec to compare with</param>
        /// <returns>Indicates whether both specs describe the same file</returns>
        public bool IsSame(FileSpec fs)
        {
            // A null version key on this spec skips the key comparison. The comparison ignores
            // case, and a null key on fs throws.
            if (m_VersionKey != null && !m_VersionKey.ToLower().Equals(fs.VersionKey.ToLower()))
            {
                Program.Log.Info("UPDATE REQUIRED as Version key is not same " + fs.VersionKey);
                return false;
            }
            if (m_Length != fs.Size)
            {
                Program.Log.Info("CLIENT UPDATE REQUIRED as size is not same for " + fs.Name + fs.Size);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the CRC of the file at the given path against the CRC of this spec
        /// </summary>
        /// <param name="path">Path of the file to check</param>
        /// <returns>TRUE if the CRCs match or no CRC is known for this spec</returns>
        public bool CheckCRC(string path)
        {
            if (m_CRC == 0)
                return true;
            UInt32 CRC = DockLib.CRC.ComputeChecksum(path);
            if (CRC != m_CRC)
            {
                m_DifferenceCause = "CRC ==> On Disk: " + CRC + " In Manifest: " + m_CRC;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the spec information for this file in XML string form
        /// </summary>
        /// <returns>Xml string with the file information</returns>
        public string ToXml()
        {
            return "<File Size=\"" + m_Length.ToString()
                + "\" CreateDate=\"" + ConvertDateToString(m_ModificationDate) + "\">" + m_Name + "</File>";
        }


        public System.Collections.Generic.List<string> GetMissingDestDirectories(string devicePath)
        {
            System.Collections.Generic.List<string> stack = new System.Collections.Generic.List<string>();
            string name = InstallPath;
            // Drops any drive prefix such as "C:" so that only the relative folders are appended
            // to devicePath.
            int pos = name.IndexOf(":");
            if (pos >= 0)
                name = name.Substring(pos + 1, name.Length - pos - 1);
            string[] folders = name.Split(new char[] { Path.DirectorySeparatorChar });
            string fullPath = devicePath;
            // Builds each ancestor folder in turn and lists the missing ones parent first.
            // Example: "A\B" under "/d/" gives "/d/A" and "/d/A/B" if neither exists.
            for (int i = 0; i < folders.Length; i++)
            {
                fullPath += folders[i];
                if (!Directory.Exists(fullPath))
                    stack.Add(fullPath);
                fullPath += Path.DirectorySeparatorChar;
            }
            return stack;
        }

        /// <summary>
        /// Given the name of a file, we check to see whether there is a .gz at the end of it
        /// and set the compressed on server field accordingly
        /// </summary>
        private void CheckForCompressedFileName()
        {
            int pos = m_Name.LastIndexOf(".gz");
            if (pos < 0)
                return;
            // Only a suffix counts; "x.gz.txt" keeps its name and stays uncompressed.
            if (pos != m_Name.Length - 3)
                return;
            m_Name = m_Name.Substring(0, m_Name.Length - 3);
            m_CompressedOnServer = true;
        }

        /// <summary>
        /// Converts a date into a string that can be output to the xml spec files
        /// </summary>
        /// <param name="date">Date to convert</param>
        /// <returns>String to output</returns>
        public static string ConvertDateToString(DateTime date)
        {
            // Month first and a 24-hour clock, for example 03-07-2020 14:05:09.
            return String.Format("{0:MM-dd-yyyy HH:mm:ss}", date);
        }


        /////////////////////////////////////////////////////
        // Compression methods for optimized data throughput
        /////////////////////////////////////////////////////

        /// <summary>
        /// Takes a file and writes out the compressed file to the same dir.
        /// </summary>
        /// <param name="path">The path to the file</param>
        /// <param name="keepUncompressed">Do we want to keep the old uncompressed file around</param>
        /// <returns>Path to the gzipped file</returns>
        public static string CompressFile(string path, bool keepUncompressed)
        {
            if (path.EndsWith(".gz"))
                return path;

            // Compress the file
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            // Writes the compressed copy into the same folder as the source, named after the
            // source file plus ".gz".
            string newPath = CompressFile(path, path.Substring(0, pos));
            if (!keepUncompressed && newPath != "exception")
                File.Delete(path);
            return newPath;
        }

        /// <summary>
        /// Takes a file and writes out the compressed file to the folder specified.
        /// NOTE: includes the gzip extension
        /// NOTE: if the destination folder already contains a compressed version of the file, we keep it
        /// </summary>
        /// <param name="sourcePath">The path to the file</param>
        /// <param name="destFolder">The destination folder of the new file</param>
        /// <returns></returns>
        public static string CompressFile(string sourcePath, string destFolder)
        {
            return CompressFile(sourcePath, destFolder, "");
        }

        /// <summary>
        /// Takes a file and writes out the compressed file to the folder specified.
        /// NOTE: includes the gzip extension
        /// NOTE: if the destination folder already contains a compressed version of the file, we keep it
        /// </summary>
        /// <param name="sourcePath">The path to the file</param>
        /// <param name="destFolder">The destination folder of the new file</param>
        /// <returns></returns>
        public static string CompressFile(string sourcePath, string destFolder, string newName)
        {
            FileStream sourceFile = null;
            FileStream destFile = null;
            GZipStream compressionTarget = null;
            // An empty newName means the output is named after the source file.
            if (newName == "")
            {
                int pos = sourcePath.LastIndexOf(Path.DirectorySeparatorChar);
                newName = sourcePath.Substring(pos + 1, sourcePath.Length - pos - 1);
            }
            string destPath = destFolder + Path.DirectorySeparatorChar + newName;

            // We are already compressed....
            if (sourcePath.EndsWith(".gz"))
            {
                // Files already ending in ".gz" are copied unchanged without an extra suffix;
                // File.Copy throws if destPath exists.
                File.Copy(sourcePath, destPath);
                return destPath;
            }
            try
            {
                sourceFile = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // CreateNew throws if the ".gz" file already exists, so an existing compressed
                // copy is left as it is and the caller gets "exception".
                destFile = new FileStream(destPath + ".gz", FileMode.CreateNew);
                compressionTarget = new GZipStream(destFile, CompressionMode.Compress, true);
                // The whole source is buffered in memory, so the file size is limited by the size
                // of a byte array.
                byte[] readBuffer = new byte[sourceFile.Length];
                int readSize = sourceFile.Read(readBuffer, 0, readBuffer.Length);
                compressionTarget.Write(readBuffer, 0, readBuffer.Length);
                return destPath + ".gz";
            }
            catch (System.Exception)
            {
                // Failure is reported as the literal path "exception", which callers must check
                // for.
                return "exception";
            }
            finally
            {
                if (sourceFile != null)
                    sourceFile.Close();
                // The gzip stream is closed before the file stream because it was opened with
                // leaveOpen true, and closing it writes the gzip trailer to destFile.
                if (compressionTarget != null)
                    compressionTarget.Close();
                if (destFile != null)
                    destFile.Close();
            }
        }

        /// <summary>
        /// Takes a gzipped file and decompresses it next to itself, without the .gz extension.
        /// If we are asked to decompress a non compressed file (no-op).
        /// </summary>
        /// <param name="path">The compressed file</param>
        /// <param name="keepCompressed">Do we want to keep the compressed file around</param>
        /// <returns>Path to the decompressed file</returns>
        public static string DeCompressFile(string path, bool keepCompressed)
        {
            // Paths without ".gz" are returned unchanged, with nothing written.
            if (!path.EndsWith(".gz"))
                return path;

            try
            {
                using (FileStream inFile = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (FileStream outFile = new FileStream(path.Substring(0, path.Length - 3), FileMode.Create))
                using (GZipStream decompressionSource = new GZipStream(inFile, CompressionMode.Decompress, true))
                {
                    byte[] buffer = new byte[4096];
                    for (;;)
                    {
                        int read = decompressionSource.Read(buffer, 0, buffer.Length);
                        if (read == 0)
                        {
                            break;
                        }
                        outFile.Write(buffer, 0, read);
                    }
                }
                // The compressed file is deleted only after all streams are closed and the whole
                // output has been written.
                if (!keepCompressed)
                    File.Delete(path);
                return path.Substring(0,path.Length - 3);
            }
            catch (System.Exception)
            {
                return "exception";
            }
        }
    }
}
