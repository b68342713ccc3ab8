using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace DockLib.CSPReference
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ConfigurationSettingType", Namespace = "http://schemas.datacontract.org/2004/07/CalvoRa.Enterprise.Connect.Model")]
	public enum ConfigurationSettingType
	{
		[EnumMember]
		@bool = 0,
		[EnumMember]
		@byte = 1,
		[EnumMember]
		@sbyte = 2,
		[EnumMember]
		@char = 3,
		[EnumMember]
		@decimal = 4,
		[EnumMember]
		@double = 5,
		[EnumMember]
		@float = 6,
		[EnumMember]
		@int = 7,
		[EnumMember]
		@uint = 8,
		[EnumMember]
		@long = 9,
		[EnumMember]
		@ulong = 10,
		[EnumMember]
		@object = 11,
		[EnumMember]
		@short = 12,
		[EnumMember]
		@ushort = 13,
		[EnumMember]
		@string = 14,
	}
}
