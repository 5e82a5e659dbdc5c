/*
 * Declares the urn:sso data types that SsoPortType sends and receives. XmlSerializer maps each
 * public field to a child element named after the field, in declaration order, and a type without
 * fields is written as an empty element. ManagedObjectReference is the exception: it puts type in
 * an attribute and Value in the element's text.
 */
namespace EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2 {
    using System.Xml.Serialization;

    /// <summary>
    /// Written as &lt;_this type="SomeType"&gt;obj-1&lt;/_this&gt; when passed as _this: the
    /// attribute carries type and the text carries Value. A null type leaves the attribute out.
    /// </summary>
    [XmlType(Namespace="urn:sso")]
    public class ManagedObjectReference {
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    /// <summary>
    /// Like the other fieldless types in this file, it is written as an empty element of its
    /// urn:sso type.
    /// </summary>
    [XmlType(Namespace="urn:sso")] public class SsoAdminActiveDirectoryJoinInfo { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminAuthenticationAccountInfo { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminAuthnPolicy { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminConfigurationManagementServiceCertificateChain { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminDomainManagementServiceAuthenticationCredentails { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminDomains { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminExternalDomain { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminExternalDomainDetails { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminExternalDomainSchemaDetails { }
    /// <summary>
    /// A group is written with id first and then details, each as a nested element. XmlSerializer
    /// omits either one when it is null.
    /// </summary>
    [XmlType(Namespace="urn:sso")] public class SsoAdminGroup { public SsoPrincipalId id; public SsoAdminGroupDetails details; }
    [XmlType(Namespace="urn:sso")] public class SsoAdminGroupDetails { public string description; }
    [XmlType(Namespace="urn:sso")] public class SsoAdminIDPConfiguration { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminIdentitySourceManagementServiceAuthenticationCredentials { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminIdentitySources { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminLdapIdentitySource { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminLdapIdentitySourceDetails { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminLockoutPolicy { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminMailContent { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPasswordExpirationConfig { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPasswordPolicy { }
    /// <summary>
    /// Only non-null strings appear in the XML, in the order the fields are declared.
    /// </summary>
    [XmlType(Namespace="urn:sso")] public class SsoAdminPersonDetails { public string description; public string emailAddress; public string firstName; public string lastName; }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPersonUser { public SsoPrincipalId id; public SsoAdminPersonDetails details; }
    /// <summary>
    /// These two strings become the criteria's child elements in the Find and FindByName requests
    /// and in the criteria-based request classes.
    /// </summary>
    [XmlType(Namespace="urn:sso")] public class SsoAdminPrincipalDiscoveryServiceSearchCriteria { public string searchString; public string domain; }
    [XmlType(Namespace="urn:sso")] public class SsoAdminPrincipalDiscoveryServiceSearchResult { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminServiceContent { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminSmtpConfig { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminSolutionDetails { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminSolutionUser { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminSsoHealthStats { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminTrustedSTSConfig { }
    [XmlType(Namespace="urn:sso")] public class SsoAdminUser { }
    [XmlType(Namespace="urn:sso")] public class SsoGroupcheckServiceContent { }
    /// <summary>
    /// The principal identity that the user and group operations send and return is a name string
    /// plus a domain string. Either one is left out of the XML when null.
    /// </summary>
    [XmlType(Namespace="urn:sso")] public class SsoPrincipalId { public string name; public string domain; }
}
