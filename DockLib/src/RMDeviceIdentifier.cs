/*
 * Keeps a single shared catalogue of device types read from an embedded XML resource. It resolves
 * a device by code, by a regex over a device ID string, or by product and vendor IDs. RMDeviceType
 * is the public abstract face, with static lookups that delegate to the singleton;
 * RMDeviceTypeImpl holds one parsed device, and RMDeviceIdentifier fills its indexes from the XML.
 * Lookups that find nothing return the shared Unknown instance rather than null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.ServiceModel;
using DockLib.EventProcessingService;
using System.Text.RegularExpressions;
using System.Reflection;

namespace DockLib
{
	#region class RMDeviceType

	/// <summary>
	/// Fixed after construction apart from RequiresSDCard and the manuals dictionary, which
	/// LoadNode fills after creating the instance.
	/// </summary>
	internal class RMDeviceTypeImpl: RMDeviceType
	{
		private DocUtils.ApplicationType m_applicationType;
		private string m_deviceCode;
		private string m_description;
		private bool m_requiresSDCard;
		private byte m_displaySize;
		private bool m_unsafe;
		private string m_productId, m_longProductId, m_vendorId;
		internal Dictionary<string,string> m_Manuals = new Dictionary<string, string>();

		public RMDeviceTypeImpl(DocUtils.ApplicationType _applicationType,string _deviceCode,string _description,bool _requiresSDCard,byte _displaySize,bool _unsafe,string _productid, string _longproductid, string _vendorId)
		{
			m_applicationType = _applicationType;
            m_deviceCode = _deviceCode;
            m_description = _description;
            m_requiresSDCard = _requiresSDCard;
            m_displaySize = _displaySize;
            m_unsafe = _unsafe;
			m_productId = _productid;
			m_longProductId = _longproductid;
			m_vendorId = _vendorId;
		}
			
		/// <summary>
		/// Yields the live dictionary entries lazily, so changing m_Manuals during enumeration
		/// throws.
		/// </summary>
		public override IEnumerable<KeyValuePair<string, string>> Manuals { get { foreach(KeyValuePair<string,string> kv in m_Manuals){ yield return kv; } } }
		public override DocUtils.ApplicationType ApplicationType { get { return m_applicationType; } }
		public override string DeviceCode { get { return m_deviceCode; } }
        public override string Description { get { return m_description; } }
		public override bool RequiresSDCard { get { return m_requiresSDCard; } set { m_requiresSDCard = value; } }
		public override byte DisplaySize { get { return m_displaySize; } }
		public override bool Unsafe { get { return m_unsafe; } }
		public override string ProductId { get { return m_productId; } }
		public override string LongProductId { get { return m_longProductId; } }
		public override string VendorID { get { return m_vendorId; } }

        public override string ToString()
        {
            return String.Format("[{0}]", m_deviceCode);
        }

        /// <summary>
        /// Two instances are equal when the other's exact runtime type is RMDeviceTypeImpl and the
        /// device codes match; other fields are ignored, and GetHashCode uses the same code so both
        /// agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != typeof(RMDeviceTypeImpl))
                return false;

            RMDeviceTypeImpl other = (RMDeviceTypeImpl)obj;
            return m_deviceCode == other.m_deviceCode;
        }

        public override int GetHashCode()
        {
            return m_deviceCode != null ? m_deviceCode.GetHashCode() : 0;
        }
	}

	public abstract class RMDeviceType: IComparable
	{
		/// <summary>
		/// Returned by failed lookups; FindTypeByDeviceID compares against this instance by
		/// reference.
		/// </summary>
		public static readonly RMDeviceType Unknown = new RMDeviceTypeImpl(DocUtils.ApplicationType.NONE, "UNKN", "Unrecognized device", false, 5, false, "XX", "XXXX", "045E");
		public static IEnumerable<RMDeviceType> Types
		{
			get
			{
				// Returns a sorted copy on each call, so callers cannot reorder the identifier's
				// list; ordering uses culture-aware comparison of DeviceCode.
				RMDeviceType[] Result = RMDeviceIdentifier.Instance.DeviceList.ToArray(); 
				Array.Sort(Result, delegate(RMDeviceType rmd1, RMDeviceType rmd2) { return rmd1.DeviceCode.CompareTo(rmd2.DeviceCode); });
				 return Result;
			}
		}

		public static RMDeviceType Type(string deviceCode)
		{
			return RMDeviceIdentifier.Instance[deviceCode];
		}
		public static RMDeviceType FindByDeviceID(string deviceid)
		{
			return RMDeviceIdentifier.Instance.FindTypeByDeviceID(deviceid);
		}
		public static RMDeviceType FindByProduct(string productid)
		{
			return RMDeviceIdentifier.Instance.FindByProduct(productid);
		}
		public static RMDeviceType FindByProduct(string productid, string vendorid)
		{
			return RMDeviceIdentifier.Instance.FindByProduct(productid, vendorid);
		}


		public abstract DocUtils.ApplicationType ApplicationType { get; }
		public abstract string DeviceCode { get; }
        public abstract string Description { get; }
		public abstract bool RequiresSDCard { get; set; }
		public abstract byte DisplaySize { get; }
		public abstract bool Unsafe { get; }
		public abstract string ProductId { get; }
		public abstract string LongProductId{ get; }
		public abstract string VendorID { get; }
		public abstract IEnumerable<KeyValuePair<string,string>> Manuals { get; }
		/// <summary>
		/// obj must be an RMDeviceType; anything else makes rmd null and the comparison throws.
		/// </summary>
		public int CompareTo(object obj) {
			RMDeviceType rmd = obj as RMDeviceType;
			return DeviceCode.CompareTo(rmd.DeviceCode);
		}
	}

	#endregion

	#region class RMDeviceIdentifyier
	public sealed class RMDeviceIdentifier
    {
		/// <summary>
		/// Every loaded device in load order. The dictionaries below index the same objects by
		/// product ID (short and long), by code (main and alternate) and by vendor/product string.
		/// </summary>
		private readonly List<RMDeviceType> _m_Devices = new List<RMDeviceType>();
		private readonly Dictionary<string,RMDeviceTypeImpl> _m_DevicesbyProducts = new Dictionary<string, RMDeviceTypeImpl>();
		private readonly Dictionary<string,RMDeviceTypeImpl> _m_DevicesbyCode = new Dictionary<string, RMDeviceTypeImpl>();
		private readonly Dictionary<string,RMDeviceTypeImpl> _m_DevicesbyUSB = new Dictionary<string, RMDeviceTypeImpl>();
		/// <summary>
		/// Patterns tried in file order by FindTypeByDeviceID; each is expected to capture a named
		/// group "type".
		/// </summary>
		private readonly List<Regex> _m_DeviceRegex = new List<Regex>();

		internal List<RMDeviceType> DeviceList { get { return _m_Devices; } }

		public void DefaultDatabase()
		{
			LoadAsResource("DockLib.DeviceDatabase.xml");
		}

		public RMDeviceType this[string type]
		{
			get
			{
				// The code is tried exactly as given, then upper-cased. If neither matches,
				// Unknown is returned.
				RMDeviceTypeImpl found;
				// A null code throws ArgumentNullException from the dictionary rather than
				// yielding Unknown.
				if(!_m_DevicesbyCode.TryGetValue(type, out found) && !_m_DevicesbyCode.TryGetValue(type.ToUpperInvariant(), out found)) return RMDeviceType.Unknown;
                return found;
			}
		}

		public RMDeviceType FindTypeByDeviceID(string deviceid)
		{
			RMDeviceType Result = null;
            // The first pattern whose captured type names a known code wins; a match with an
            // unknown code keeps searching. A pattern without a type group captures an empty
            // string, which is looked up like any other code.
            foreach (Regex rx in _m_DeviceRegex) {
                Match m = rx.Match(deviceid);
                if (m.Success) {
                    string type=m.Groups["type"].Value;
                    Result = this[type];
                    if(Result != RMDeviceType.Unknown){
                    	break;
                	}
                }
            }
            // Result is null only when no pattern matched at all.
            return Result==null ? RMDeviceType.Unknown : Result;
		}

		public RMDeviceType FindByProduct(string productId)
		{
			return FindByProduct(productId, null);
		}

		public RMDeviceType FindByProduct(string productId, string vendorId)
		{
			RMDeviceType Result = null;
			if(vendorId!=null)
			{
				// The vendor-qualified key, e.g. VID_045E,PID_1234, takes precedence. On a miss
				// the bare product ID is tried, which may be either the two-character short ID or
				// the full long ID.
				if(_m_DevicesbyUSB.ContainsKey(USBString(vendorId,productId))){
					Result = _m_DevicesbyUSB[USBString(vendorId,productId)];
				}
			}
			if(Result==null && _m_DevicesbyProducts.ContainsKey(productId)) Result = _m_DevicesbyProducts[productId];
			return Result == null ? RMDeviceType.Unknown : Result;
		}

		/// <summary>
		/// Clears the four indexes before loading but not the device list, so each further Load
		/// appends to that list. A device node that fails to parse or collides with an existing key
		/// is logged and skipped, though keys added before the failure stay.
		/// </summary>
		public void Load(XmlDocument xml)
		{
			DALDENORLogger.Log(DocUtils.LogPosition.Start,"RMDeviceIdentifier - Load",DALDENORLogType.Info,"Client");
			_m_DevicesbyProducts.Clear();
            _m_DevicesbyCode.Clear();
            _m_DeviceRegex.Clear();
			_m_DevicesbyUSB.Clear();

			XmlNodeList PatternNodes = xml.SelectNodes("/RMIdentify/Devices/Patterns/Pattern");
            foreach (XmlNode PatternNode in PatternNodes) {
		    	string pattern = PatternNode.InnerText;
		    	// An invalid pattern throws here; unlike device nodes this is not caught in Load,
		    	// so it propagates to the caller (LoadAsResource catches it).
		    	Regex rex = new Regex(pattern);
		    	_m_DeviceRegex.Add(rex);
		    }

			XmlNodeList DeviceNodes = xml.SelectNodes("/RMIdentify/Devices/Device");
            foreach (XmlNode DeviceNode in DeviceNodes)
            {
				try{
                	LoadNode(DeviceNode);
				}catch(Exception Exc){DALDENORLogger.Log(DocUtils.LogPosition.Catch,String.Format(Exc.Message==null ? "XML Load Exception" : Exc.Message, new object[] { }),DALDENORLogType.Info,"Client");}
            }
			DALDENORLogger.Log(DocUtils.LogPosition.End,"RMDeviceIdentifier - Load",DALDENORLogType.Info,"Client");  
		}

		#region internal_functions

		internal string USBString(string vendorId, string longProductId)
		{	
			// Vendor 045E and long product 1234 give VID_045E,PID_1234.
			return  String.Format("VID_{0},PID_{1}",vendorId,longProductId);
		}

		internal void LoadAsResource(string _filename)
		{
			DALDENORLogger.Log(DocUtils.LogPosition.Start,"RMDeviceIdentifier - LoadAsResource",DALDENORLogType.Info,"Client");
			try
			{
            	Assembly Asm = Assembly.GetExecutingAssembly();
            	// GetManifestResourceStream yields null for an unknown resource name, which makes
            	// the StreamReader constructor throw. That and any XML error are caught and
            	// logged, so a missing resource leaves the catalogue empty.
            	StreamReader file = new StreamReader(Asm.GetManifestResourceStream(_filename));
				XmlDocument Result = new XmlDocument();
				Result.Load(file);
				Load(Result);
			}
			catch(Exception e)
			{
				DALDENORLogger.Log(DocUtils.LogPosition.Catch,String.Format(e.Message==null ? "XML Load Exception" : e.Message, new object[] { }),DALDENORLogType.Info,"Client");
			}
			DALDENORLogger.Log(DocUtils.LogPosition.End,"RMDeviceIdentifier - LoadAsResource",DALDENORLogType.Info,"Client");  	
		}

        private RMDeviceTypeImpl LoadNode(XmlNode xn)
		{
			DALDENORLogger.Log(DocUtils.LogPosition.Start,"RMDeviceIdentifier - LoadNode",DALDENORLogType.Info,"Client");  	

            // Missing elements default to empty strings, false flags and vendor 045E; an empty
            // DisplaySize then fails byte.Parse and Load skips the device.
            string 	type 				= 	xn["Type"]==null ? "" : xn["Type"].InnerText;
            string 	description 		= 	xn["Description"]==null ? "" : xn["Description"].InnerText;
            string 	code 				= 	xn["Code"]==null ? "" : xn["Code"].InnerText;
            string 	requiresSDCard 		= 	xn["RequiresSDCard"]==null ? "false" : xn["RequiresSDCard"].InnerText;
            string 	displaySize 		= 	xn["DisplaySize"]==null ? "" : xn["DisplaySize"].InnerText;
            string 	unsafeDevice 		= 	xn["Unsafe"]==null ? "false" : xn["Unsafe"].InnerText;
			string	vendorId			=	xn["VendorID"]== null ? "045E" : xn["VendorID"].InnerText;
			string	longproductId		= 	xn["LongProductID"]==null ? "" : xn["LongProductID"].InnerText;
            XmlNodeList AltCodeNodeList = 	xn.SelectNodes("AltCode");
			XmlNodeList manualNodes 	= 	xn.SelectNodes("Manuals");

			// The short product ID is the last two characters of the long one: 1234 gives 34. A
			// long ID of two characters or fewer gives an empty short ID.
			string productId =  longproductId.Length > 2 ? longproductId.Substring(longproductId.Length - 2) : "";
            // Only the exact type text RV maps to DOC_M; anything else, including a missing Type,
            // maps to DOC_O.
            DocUtils.ApplicationType applicationType 	= (type.Equals("RV") ? DocUtils.ApplicationType.DOC_M : DocUtils.ApplicationType.DOC_O);
            bool reqSD = bool.Parse(requiresSDCard);
            bool unsafeD = bool.Parse(unsafeDevice);
            byte dispSZ = byte.Parse(displaySize);

			RMDeviceTypeImpl Result = new RMDeviceTypeImpl(applicationType, code, description, reqSD, dispSZ, unsafeD, productId, longproductId, vendorId);

			// Dictionary.Add throws on duplicates, so two devices sharing a short ID, long ID,
			// code or USB key cannot both load. For example, an empty LongProductID makes both
			// product keys empty, so the second Add throws.
			_m_DevicesbyProducts.Add(productId, Result);
			_m_DevicesbyProducts.Add(longproductId, Result);
			_m_DevicesbyCode.Add(code, Result);
			_m_DevicesbyUSB.Add(USBString(vendorId, longproductId), Result);
			_m_Devices.Add(Result);

			//Add alt code
			foreach (XmlNode altCode in AltCodeNodeList)
            {
                // Alternate codes resolve to the same device through the indexer.
                _m_DevicesbyCode.Add(altCode.InnerText, Result);
            }

			//add manuals
			foreach (XmlNode xnManuals in manualNodes)
			{
                // Each Manuals element needs a lang attribute, otherwise this throws and the
                // device is skipped; a repeated language also throws.
                string lang = xnManuals.Attributes["lang"].Value;
				Result.m_Manuals.Add(lang, xnManuals.InnerText);
            }
			DALDENORLogger.Log(DocUtils.LogPosition.End,"RMDeviceIdentifier - LoadNode",DALDENORLogType.Info,"Client");  	
            return Result;
        }

		#endregion
		
		#region singleton instance

		private class RMDeviceIdentifierN
		{
			/// <summary>
			/// Static field of a nested class, so the runtime's type initialiser builds the
			/// identifier and loads its database once, before first use through Instance.
			/// </summary>
			internal static readonly RMDeviceIdentifier instance = new RMDeviceIdentifier();
		} 

		/// <summary>
		/// Private, so instances can only be created inside this class; construction loads the
		/// embedded DeviceDatabase.xml resource.
		/// </summary>
		private RMDeviceIdentifier() 
		{
			DefaultDatabase();
		}
	
		public static RMDeviceIdentifier Instance
		{
			get{ return RMDeviceIdentifierN.instance;}
		}

		#endregion
	}
	#endregion
}
