/*
 * Loads a device manifest from an XML string or file and exposes its device ID, software
 * components and OS components. Both constructors pass the document through ParseManifestModel.
 * That method strips serializer namespaces and prefixes so plain XPath names match, then fills
 * both component lists. ToDisk writes the stripped XML back out and stores it as the new XML.
 * IsSame, IsSameClient and IsSameVersion compare manifests by component name, through GetComponent
 * and GetOSComponent.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;


namespace DockLib
{
    /// <summary>
    /// Manifest.
    /// </summary>
    public class Manifest
    {

        private string m_XMLSpec;
        private string m_DeviceID;
        private string m_Name;
        private int m_ProtocolID;
        private int m_LogDays = 0;
        private string m_baseURL;

        private string m_LoggingMode;
        public string DeviceID { get { return m_DeviceID; } }
        public int ProtocolID { get { return m_ProtocolID; } }
        public string LoggingMode { get { return m_LoggingMode; } }
        public int LogDays{ get { return m_LogDays; } }
        public string Name { get { return m_Name; } }

        //used for snapshot, as well as imaging client to dock
        private ComponentList m_Components = new ComponentList();

        //only used to download new OS
        private ComponentList m_OSComponents = new ComponentList();

        // The "i:" prefix of an attribute name inside a tag, as the serializer writes i:nil.
        private static readonly Regex InstancePrefix = new Regex(@"(?<=<[^<>]*\s)i:(?=[\w.-]+\s*=)");
        

        public ComponentList Components { get { return m_Components; } }

        public ComponentList OSComponents { get { return m_OSComponents; } }

        public string XML { get { return m_XMLSpec; } }

        private DateTime m_LastUpdate;

        public DateTime LastUpdate { get { return m_LastUpdate; } }

        public bool ComponentsDownloaded { get { return m_Components.DownloadComplete(); } }

        /// <summary>
        /// Parse errors are swallowed, so the raw string is always kept as XML even when the
        /// component lists are partly filled or empty.
        /// </summary>
        public Manifest(string xmlSpec)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlSpec);
                ParseManifestModel(doc);

            }
            catch (System.Exception)
            {
            }

            m_XMLSpec = xmlSpec;
            m_LastUpdate = DateTime.Now;
        }

       
        public void ToDisk(String path)
        {

            // Refuses to write only when the stored XML is exactly the empty string.
            if (m_XMLSpec == "") throw new Exception("Error Attempt to Write Empty Manifest File to Disk");

            TextWriter writer = new StreamWriter(path);
           

            string msg = String.Empty;
            try
            {
                // The same stripping as ParseManifestModel is applied. The result replaces
                // m_XMLSpec, so XML returns the stripped form afterwards.
                string xml = m_XMLSpec;

                xml = xml.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                xml = xml.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" ", "");
                xml = xml.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models\"", "");
                xml = xml.Replace(" xmlns:d2p1=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"", "");
                xml = xml.Replace("d2p1:", "");
                // This removes the "i:" prefix from attribute names inside tags only.
                xml = InstancePrefix.Replace(xml, "");

                m_XMLSpec = xml;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Reparsing normalizes the text through InnerXml. If the stripped text is not
                // well-formed, msg stays empty and the stripped string is written unchanged.
                doc.LoadXml(m_XMLSpec);
                msg = doc.InnerXml;
            }
            catch (System.Exception)
            {
            }

            writer.WriteLine(string.IsNullOrEmpty(msg) ? m_XMLSpec : msg);
            writer.Close();

            // Both timestamps are reset to now, which also marks a newly created file.
            File.SetCreationTime(path, DateTime.Now);
            File.SetLastWriteTime(path, DateTime.Now);
        }

        public void SetUpdated(DateTime date)
        {
            m_LastUpdate = date;
        }

        /// <summary>
        /// Returns the first component whose name equals the argument by case-sensitive ordinal
        /// comparison, with a null name matching a null-named component. Returns null when nothing
        /// matches, and returns the first entry when names repeat.
        /// </summary>
        public Component GetComponent(string name)
        {
            foreach (Component component in m_Components)
            {
                if (component.Name == null && name == null)
                {
                    return component;
                }

                if (string.Equals(component.Name, name))
                    return component;
            }

            return null;
        }

        //overloaded for specific OS component builds
        public Component GetOSComponent(string name)
        {
            foreach (Component component in m_OSComponents)
            {
                if (component.Name == null && name == null)
                {
                    return component;
                }

                if (string.Equals(component.Name, name))
                    return component;
            }

            return null;
        }

        /// <summary>
        /// Scans the software components in order and returns the file path from the first
        /// component that can find the name. Returns an empty string, not null, when none can.
        /// </summary>
        public string GetFilePath(string name)
        {
            foreach (Component component in m_Components)
            {
                if (component.Find(name) !=  null)
                {
                    return component.FilePath(name);
                }
            }
            return "";
        }

        /// <summary>
        /// Checks both directions, so a component present on either side only makes the result
        /// false. For example, A,B against A,B,C fails in the second loop. OS components get the
        /// same two-way check.
        /// </summary>
        public bool IsSame(Manifest manifest)
        {
            foreach (Component component in m_Components)
            {
                Component other = manifest.GetComponent(component.Name);
                if (other == null)
                    return false;

                if (!component.IsSame(other, false))
                    return false;
            }

            foreach (Component component in manifest.Components)
            {
                if (GetComponent(component.Name) == null)
                    return false;
            }



            foreach (Component component in m_OSComponents)
            {
                Component other = manifest.GetOSComponent(component.Name);
                if (other == null)
                    return false;

                if (!component.IsSame(other, false))
                    return false;
            }

            foreach (Component component in manifest.OSComponents)
            {
                if (GetOSComponent(component.Name) == null)
                    return false;
            }

            return true;

        }

        public bool IsSameVersion(String SoftwareVersion, String OSVersion, String VNCVersion)
        {
            // Only the first component decides the result, and an empty list gives false.
            foreach (Component component in m_Components)
            {
                if (component.IsSameVersion(SoftwareVersion, OSVersion, VNCVersion)) return true;
                else return false;
            }

            return false;
        }

        /// <summary>
        /// Unlike IsSame, this does not stop at the first difference. Every mismatch is logged and
        /// result only switches to false.
        /// </summary>
        public bool IsSameClient(Manifest manifest)
        {
            bool result = true;

            if (m_Components.Count != manifest.m_Components.Count)
            {
                Program.Log.Info("CLIENT UPDATE REQUIRED as components count is not same");
                result = false;
            }
            foreach (Component component in m_Components)
            {
                // A component without a name cannot be looked up, so it is compared through
                // IsSameClient against every component of the other manifest. Any single mismatch
                // there counts.
                if (component.Name == null)
                {

                    foreach (Component c in manifest.m_Components)
                    {
                        if (c == null || !component.IsSameClient(c))
                        {
                            Program.Log.Info("CLIENT UPDATE REQUIRED as components are not same 1");
                            result = false;
                        }
                    }
                }
                else
                {
                    Component other = manifest.GetComponent(component.Name);
                    if (other == null || !component.IsSame(other, false))
                    {
                        Program.Log.Info("CLIENT UPDATE REQUIRED as components are not same 2");
                        result = false;
                    }

                    // This reverse check runs again for each named local component, so one missing
                    // name can be logged several times.
                    foreach (Component component1 in manifest.Components)
                    {
                        if (GetComponent(component1.Name) == null)
                        {
                            Program.Log.Info("CLIENT UPDATE REQUIRED as component is null");
                            result = false;
                        }
                    }
                }                
            }
            return result;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DockLib.Manifest"/> class.
        /// </summary>
        /// <param name="doc">XmlDocument.</param>
        private Manifest(XmlDocument doc)
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);

            try
            {
                ParseManifestModel(doc);
                doc.WriteTo(xmlTextWriter);
                m_XMLSpec = stringWriter.ToString();
            }
            catch (Exception)
            {
                doc.WriteTo(xmlTextWriter);
            }
        }

        /// <summary>
        /// Reads a flat //manifest layout. DeviceID, ProtocolID, Name and LoggingMode must exist,
        /// or dereferencing the missing node throws. LoggingDownloadDays is optional and defaults
        /// to 0, and components are added with an empty base URL.
        /// </summary>
        private void Parse(XmlDocument doc)
        {
            XmlNode node = doc.SelectSingleNode("//manifest/DeviceID");
            m_DeviceID = node.InnerText;

            node = doc.SelectSingleNode("//manifest/ProtocolID");
            m_ProtocolID = int.Parse(node.InnerText);

            node = doc.SelectSingleNode("//manifest/Name");
            m_Name = node.InnerText;

            node = doc.SelectSingleNode("//manifest/LoggingMode");
            m_LoggingMode = node.InnerText;
            node = doc.SelectSingleNode("//manifest/LoggingDownloadDays");
            if (node != null)
            {
                m_LogDays = Convert.ToInt32(node.InnerText);
            }
            else
                m_LogDays = 0;


            XmlNodeList nodeList = doc.SelectNodes("//manifest/ComponentList/Component");
            foreach (XmlNode componentNode in nodeList)
            {


                m_Components.Add(componentNode.OuterXml, string.Empty);
            }
        }

        /// <summary>
        /// Parses the model and the lines specifing component locations
        /// </summary>
        /// <param name="doc">XmlDocument.</param>
        private void ParseManifestModel(XmlDocument doc)
        {
            // First strip down the highest level to remove unnecessary xml attributes
            string xmlDoc = doc.InnerXml;
            // The namespace declarations are removed because XPath queries without a namespace
            // manager do not match elements in a default namespace. Stripping them lets the
            // unprefixed paths below find DID, BaseURL and Lines.
            xmlDoc = xmlDoc.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
            xmlDoc = xmlDoc.Replace(" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" ", "");
            xmlDoc = xmlDoc.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Services.Models\"", "");
            xmlDoc = xmlDoc.Replace(" xmlns:d2p1=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"", "");
            xmlDoc = xmlDoc.Replace("d2p1:", "");
            xmlDoc = InstancePrefix.Replace(xmlDoc, "");
            // Assigning InnerXml reparses the stripped text, so later queries run against the new
            // tree.
            doc.InnerXml = xmlDoc;


            // The query starts from whatever the root element is called, so the root name is not
            // fixed.
            string startname = "//" + doc.DocumentElement.Name;
            // Now update the rest      
            XmlNode node = doc.SelectSingleNode(startname + "/DID");

            // DID and BaseURL/string are required. A missing node throws here before any component
            // is added, and the constructors swallow that exception.
            m_DeviceID = node.InnerText;

            node = doc.SelectSingleNode(startname + "/BaseURL/string");

            m_baseURL = node.InnerText;




            

            // Parse the lines of the manifest model to get Software component locations.
            XmlNodeList lines = doc.SelectNodes(startname + "/Lines");
            foreach (XmlNode line in lines)
            {
                // Each Lines element becomes one software component, and each is resolved against
                // the same base URL.
                m_Components.Add(line.OuterXml, m_baseURL);
            }


            // OS components are read only when the program-wide IsOSVerFile flag is set. Otherwise
            // OSComponents stays empty, and IsSame compares empty lists.
            if (Program.IsOSVerFile)
            {
                lines = doc.SelectNodes(startname + "/OSLines");
                foreach (XmlNode line in lines)
                {
                    m_OSComponents.Add(line.OuterXml, m_baseURL);
                }
            }

        }

        /// <summary>
        /// Never throws for a missing or invalid file. Any exception returns a manifest built from
        /// the text "exception", which fails to parse, so its components are empty and its XML is
        /// that text.
        /// </summary>
        public static Manifest FromDisk(string path)
        {

            FileStream fileStream = null;

            try
            {
                fileStream = new FileStream(path, FileMode.Open);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileStream);
                fileStream.Close();


                Manifest manifest = new Manifest(doc);

                return manifest;
            }
            catch (Exception)
            {
                return new Manifest("exception");
            }
        }



    }//public class Manifest
}
