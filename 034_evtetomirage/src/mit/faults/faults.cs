/*
 * Fault types a server operation can report, each an empty subclass of MethodFault; the class
 * itself carries the meaning, and its name with the DataContract namespace forms the contract name
 * the serializer maps incoming faults to.
 */
using System.Runtime.Serialization;

namespace evteto.mirage.mit.faults
{
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class InvalidRequest : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class RuntimeFault : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class NotAuthenticated : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class InvalidArgument : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class AccessDenied : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class InvalidLogin : MethodFault { }
  [DataContract(Namespace = "evteto.mirage.mit.faults")] public class NotSupportedFault : MethodFault { }
}
