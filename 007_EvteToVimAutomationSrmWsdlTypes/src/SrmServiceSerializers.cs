// Stand-in for the serializer classes Microsoft's sgen generates from SrmService (the views' FaultXmlSerializer
// derives from them): its reader reads a fault element as the MethodFault subclass that its xsi:type names.
namespace Microsoft.Xml.Serialization.GeneratedAssembly {
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using EvteTo.VimAutomation.Srm.WsdlTypes;

    public abstract class XmlSerializer1 : XmlSerializer {
        protected override XmlSerializationReader CreateReader() { return new XmlSerializationReaderSrmService(); }
    }

    public class XmlSerializationReaderSrmService : XmlSerializationReader {
        protected override void InitCallbacks() { }
        protected override void InitIDs() { }

        internal MethodFault Read1_MethodFault(bool isNullable, bool checkType) {
            Reader.MoveToContent();
            var element = (XElement)XNode.ReadFrom(Reader);
            var xsiType = element.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance"));
            var type = checkType && xsiType != null ? typeof(MethodFault).Assembly.GetType(typeof(MethodFault).Namespace + "." + xsiType.Value.Substring(xsiType.Value.IndexOf(':') + 1)) : null;
            xsiType?.Remove();
            var root = new XmlRootAttribute(element.Name.LocalName) { Namespace = element.Name.NamespaceName };
            return (MethodFault)new XmlSerializer(type ?? typeof(MethodFault), root).Deserialize(element.CreateReader());
        }
    }
}
