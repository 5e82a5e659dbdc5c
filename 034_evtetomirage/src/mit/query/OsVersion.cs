using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace evteto.mirage.mit.query
{
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "OsVersion", Namespace = "evteto.mirage.mit.query")]
  public enum OsVersion {
  	[EnumMember] OTHER = 0,
  	[EnumMember] WIN7 = 1,
  	[EnumMember] WIN7X64 = 2,
  	[EnumMember] XP = 3,
  	[EnumMember] VISTA = 4,
  	[EnumMember] VISTAX64 = 5,
  	[EnumMember] WIN8 = 6,
  	[EnumMember] WIN8X64 = 7,
  	[EnumMember] XP_EMBEDDED = 8,
  	[EnumMember] WIN8_1 = 9,
  	[EnumMember] WIN8_1X64 = 10,
  	[EnumMember] WIN10X64 = 15
  }
  
}
