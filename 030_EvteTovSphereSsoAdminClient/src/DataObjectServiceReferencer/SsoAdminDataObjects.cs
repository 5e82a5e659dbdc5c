/*
 * Declares fieldless urn:sso types that XmlSerializer writes as empty elements. They are separate
 * C# types from the same-named classes in SsoAdminServiceReference2.
 */
namespace EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer {
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:sso")] public class SsoAdminGroup { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPersonUser { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPrincipalDiscoveryServiceSearchCriteria { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminSolutionUser { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminUser { }
    [XmlType(Namespace="urn:sso")] public class SsoPrincipalId { }
}
