using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace evteto.mirage.mit.types
{
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "ClientEventType", Namespace = "evteto.mirage.mit.types")]
  public enum ClientEventType : long {
  	[EnumMember] CLIENT_PROGRESS = 71L,
  	[EnumMember] JOIN_DOMAIN = 62L
  }
  
}
