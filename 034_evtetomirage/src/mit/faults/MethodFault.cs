namespace evteto.mirage.mit.faults {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ManagementFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidLogin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotSupportedFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RuntimeFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotAuthenticated))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccessDenied))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InvalidArgument))]
    [System.Runtime.Serialization.DataContractAttribute(Name="MethodFault", Namespace="evteto.mirage.mit.faults")]
    public class MethodFault {
        private string MessageField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
}
