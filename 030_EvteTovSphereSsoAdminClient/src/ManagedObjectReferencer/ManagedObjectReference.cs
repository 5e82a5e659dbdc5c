/*
 * Declares a urn:sso object reference, written as a type attribute with a text value.
 */
namespace EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer {
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:sso")]
    public class ManagedObjectReference {
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }
}
