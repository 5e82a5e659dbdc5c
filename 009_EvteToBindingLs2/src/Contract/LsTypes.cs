/*
 * Declares the data and fault types of the lookup service contract for XmlSerializer, each in the
 * urn:lookup namespace. Field names become element names unless an attribute says otherwise. A
 * reference is written as an attribute plus element text, arrays are written as repeated elements,
 * and one optional flag uses the Specified pattern. The fault classes carry no fields; they only
 * build a hierarchy under RuntimeFault and MethodFault.
 */
using System.Xml.Serialization;

namespace EvteTo.Binding.Ls2.Contract
{
    [XmlType(Namespace="urn:lookup")]
    public class ManagedObjectReference {
        /// <summary>
        /// The type goes into an attribute and Value into the element's text, so a reference reads
        /// as a single element of the form &lt;_this type="..."&gt;...&lt;/_this&gt;.
        /// </summary>
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceContent {
        public ManagedObjectReference serviceRegistration;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationServiceType {
        public string product;
        public string type;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationEndpointType {
        public string protocol;
        public string type;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationFilter {
        public LookupServiceRegistrationServiceType serviceType;
        public string nodeId;
        public LookupServiceRegistrationEndpointType endpointType;
        public bool searchAllSsoDomains;
        /// <summary>
        /// XmlSerializer writes searchAllSsoDomains only when this is true, and sets this on
        /// reading when the element is present. Leaving it false omits the flag entirely rather
        /// than sending false.
        /// </summary>
        [XmlIgnore] public bool searchAllSsoDomainsSpecified;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationEndpoint {
        public string url;
        public LookupServiceRegistrationEndpointType endpointType;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationAttribute {
        public string key;
        public string value;
    }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationInfo {
        public string serviceId;
        /// <summary>
        /// Both arrays are written as repeated serviceEndpoints and serviceAttributes elements
        /// directly inside the info, not inside a wrapper element.
        /// </summary>
        [XmlElement("serviceEndpoints")] public LookupServiceRegistrationEndpoint[] serviceEndpoints;
        [XmlElement("serviceAttributes")] public LookupServiceRegistrationAttribute[] serviceAttributes;
    }

    /// <summary>
    /// This spec and the set spec below have no fields, so each serializes as an element with no
    /// content.
    /// </summary>
    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationCreateSpec { }

    [XmlType(Namespace="urn:lookup")]
    public class LookupServiceRegistrationSetSpec { }

    [XmlType(Namespace="urn:lookup")]
    public class DynamicData : System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; with no subscriber, the null-conditional call
        /// does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    [XmlType(Namespace="urn:lookup")]
    public class LocalizableMessage : DynamicData { }

    /// <summary>
    /// HostNotConnected and HostNotReachable derive from this class, and InvalidType and
    /// MethodNotFound from InvalidRequest, giving two narrower groups under RuntimeFault.
    /// </summary>
    [XmlType(Namespace="urn:lookup")] public class HostCommunication : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class HostNotConnected : HostCommunication { }
    [XmlType(Namespace="urn:lookup")] public class HostNotReachable : HostCommunication { }
    [XmlType(Namespace="urn:lookup")] public class InvalidArgument : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class InvalidRequest : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class InvalidType : InvalidRequest { }
    [XmlType(Namespace="urn:lookup")] public class MethodNotFound : InvalidRequest { }
    [XmlType(Namespace="urn:lookup")] public class ManagedObjectNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class NotEnoughLicenses : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class NotImplemented : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class NotSupported : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class RequestCanceled : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class SecurityError : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class SystemError : RuntimeFault { }
    [XmlType(Namespace="urn:lookup")] public class UnexpectedFault : RuntimeFault { }
    /// <summary>
    /// The lookup faults derive from MethodFault, while the other faults here derive from
    /// RuntimeFault.
    /// </summary>
    [XmlType(Namespace="urn:lookup")] public class LookupFaultServiceFault : MethodFault { }
    [XmlType(Namespace="urn:lookup")] public class LookupFaultEntryExistsFault : LookupFaultServiceFault { }
    [XmlType(Namespace="urn:lookup")] public class LookupFaultEntryNotFoundFault : LookupFaultServiceFault { }
    [XmlType(Namespace="urn:lookup")] public class LookupFaultUnsupportedSiteFault : LookupFaultServiceFault { }
}
