/*
 * Turns the detail XML of a SOAP fault into a VimException that carries a typed SRM or VIM fault.
 * TryConvertException takes the first non-whitespace detail node and deserializes it through
 * TryParseMethodFault, which uses FaultXmlSerializer. It then builds the message from the fault's
 * localizable messages and reads the element's xsi:type to choose SRM or VIM conversion by
 * namespace. FaultXmlSerializer subclasses a generated serializer and finds its non-public
 * method-fault reader by reflection and a name pattern. It caches that method in a static field,
 * which the first construction fills.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Resources;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using System.Reflection;
using System.Linq;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
    public static class ExceptionUtils
    {
        /// <summary>
        /// Compared with the namespace of the fault element's xsi:type to choose which conversion
        /// applies.
        /// </summary>
        private const string SrmNamespace = "urn:srm0";
        private const string VimNamespace = "urn:vim25";

        /// <summary>
        /// Converts a SOAP exception to the equivalent SRM or VIM exception type. 
        /// </summary>
        /// <param name="soapException">SOAP exception to convert.</param>
        /// <param name="exception">Resulting converted exception.</param>
        /// <returns>True is the exception was converted, false otherwise.</returns>
        public static bool TryConvertException(SoapException soapException, out VimException exception)
        {
            // With no detail there is nothing to parse, so control falls through to return false
            // with a null exception.
            if (soapException.Detail != null)
            {
                // detect fault element, ignore whitespaces
                XmlNode faultElement = null;
                // Only the first non-whitespace child is used and later siblings are ignored; if
                // every child is whitespace, faultElement stays null and the method returns false.
                foreach (XmlNode node in soapException.Detail.ChildNodes)
                {
                    if (!(node is XmlWhitespace))
                    {
                        faultElement = node;
                        break;
                    }
                }

                // convert fault element
                if (faultElement != null)
                {
                    EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault methodFault;
                    if (TryParseMethodFault(faultElement, out methodFault))
                    {
                        // build exception message
                        string message;
                        // Example: fault messages "A" and "B" give "A; B"; a null or empty array
                        // falls back to the SOAP exception's own message.
                        if (methodFault.faultMessage != null && methodFault.faultMessage.Length > 0)
                        {
                            message = string.Join("; ",
                                Array.ConvertAll<EvteTo.VimAutomation.Srm.WsdlTypes.LocalizableMessage, string>(
                                    methodFault.faultMessage,
                                    input => input.message));
                        }
                        else
                        {
                            message = soapException.Message;
                        }

                        // detect namespace
                        XmlQualifiedName xsiType = GetXsiType(faultElement);
                        
                        // convert fault
                        EvteTo.Vim.MethodFault faultToThrow;
                        // A missing xsi:type makes the switch value null, which lands in the
                        // default branch.
                        switch (xsiType != null ? xsiType.Namespace : null)
                        {
                            case SrmNamespace:
                                // try convert SRM fault
                                if (!Convert.TryConvertToSrmMethodFault(methodFault, out faultToThrow))
                                {
                                    // A failed SRM conversion still produces an exception below,
                                    // only with no typed fault attached.
                                    faultToThrow = null;
                                }
                                break;
                            case VimNamespace:
                                // convert VIM fault
                                faultToThrow = (EvteTo.Vim.MethodFault) VIConvert.ToVim(methodFault);
                                break;
                            default:
                                faultToThrow = null;
                                break;
                        }
                        
                        // successfully converted exception
                        exception = new VimException(
                            message,
                            faultToThrow,
                            soapException);
                        // True is returned whenever parsing succeeded, even when faultToThrow is
                        // null, so callers cannot rely on the inner fault being set.
                        return true;
                    }
                }
            }

            exception = null;
            return false;
        }

        private static XmlQualifiedName GetXsiType(XmlNode xmlNode)
        {
            // A new XmlNodeReader sits before any node; the single Read moves it onto the element
            // so its attributes can be queried.
            using (var xmlNodeReader = new XmlNodeReader(xmlNode))
            {
                xmlNodeReader.Read();
                return GetXsiType(xmlNodeReader);
            }
        }

        /// <summary>
        /// Returns null when the reader has no name table or the element has no xsi:type attribute;
        /// the caller treats a null result like an unknown namespace and builds the exception
        /// with a null fault.
        /// </summary>
        private static XmlQualifiedName GetXsiType(XmlReader reader)
        {
            if (reader.NameTable == null)
                return null;

            // NameTable.Add returns the table's stored instance of each string, and these are
            // passed to GetAttribute as the local name and namespace.
            var typeName = reader.NameTable.Add("type");
            var xsiNamespace1 = reader.NameTable.Add("http://www.w3.org/2001/XMLSchema-instance");
            var xsiNamespace2 = reader.NameTable.Add("http://www.w3.org/2000/10/XMLSchema-instance");
            var xsiNamespace3 = reader.NameTable.Add("http://www.w3.org/1999/XMLSchema-instance");

            // try to find xsi:type with one of the known xsi namespaces
            var attr = reader.GetAttribute(typeName, xsiNamespace1);
            if (attr == null)
            {
                attr = reader.GetAttribute(typeName, xsiNamespace2);
                if (attr == null)
                {
                    attr = reader.GetAttribute(typeName, xsiNamespace3);

                    // fault element does not contain xsi:type
                    if (attr == null)
                    {
                        return null;
                    }
                }
            }

            // Example: "srm0:Foo" splits at the last colon into prefix "srm0" and name "Foo", and
            // the prefix is resolved in the element's scope.
            int lastColonIndex = attr.LastIndexOf(":", StringComparison.Ordinal);

            string name;
            string ns;
            // With no colon, or a colon at the very end (for example "Foo:"), the whole value
            // becomes the name and the element's own namespace is used.
            if (lastColonIndex < 0 ||
                lastColonIndex + 1 == attr.Length)
            {
                name = attr;
                ns = reader.NamespaceURI;
            }
            else
            {
                string prefix = attr.Substring(0, lastColonIndex);
                name = attr.Substring(lastColonIndex + 1, attr.Length - (lastColonIndex + 1));
                // An unknown prefix gives a null namespace, which the caller treats as an
                // unrecognised namespace.
                ns = reader.LookupNamespace(prefix);
            }
            return new XmlQualifiedName(name, ns);
        }

        /// <summary>
        /// Tries to parse an XML fault node to a method fault.
        /// </summary>
        public static bool TryParseMethodFault(XmlNode xmlFault, out EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault methodFault)
        {
            // The constructor can throw InvalidOperationException when its reflection lookup
            // fails; that happens outside the try below, so the exception reaches the caller.
            var serializer = new FaultXmlSerializer();

            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xmlFault.OuterXml)))
            {
                // in case there are whitespaces skip them
                while (xmlReader.NodeType != XmlNodeType.Element)
                {
                    xmlReader.Read();
                }

                try
                {
                    methodFault = (EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault)serializer.Deserialize(xmlReader);
                }
                catch
                {
                    methodFault = null;
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Gives the fault serializer generated for the SRM port type; null for any other contract.
    /// </summary>
    internal static class MethodFaultXmlSerializer<TFault>
    {
        public static XmlSerializer GetPregeneratedSerializer(Type contract)
        {
            // Only the SrmPortType contract gets the custom serializer; every other type gets
            // null.
            return contract == typeof(SrmPortType) ? new FaultXmlSerializer() : null;
        }
    }

    /// <summary>
    /// Serializer that reads method faults through the generated reader
    /// </summary>
    internal class FaultXmlSerializer : Microsoft.Xml.Serialization.GeneratedAssembly.XmlSerializer1
    {
        /// <summary>
        /// Anchored pattern: a method name matches only if it is exactly "Read", then digits, then
        /// "_MethodFault".
        /// </summary>
        private const string FAULT_READ_METHOD_REGEX = @"^Read\d+_MethodFault$";

        private static MethodInfo _readMethodFault;

        public FaultXmlSerializer()
        {
            // The reflection lookup runs only while the cached field is still null; once it is
            // set, later instances reuse it.
            if(_readMethodFault == null)
            {
                var regex = new Regex(FAULT_READ_METHOD_REGEX, RegexOptions.Compiled);

                var type = typeof(Microsoft.Xml.Serialization.GeneratedAssembly.XmlSerializationReaderSrmService);

                var readerMethodInfo = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                                           .Where(methodInfo => regex.IsMatch(methodInfo.Name))
                                           .ToList();

                // Exactly one match is required; zero or several matches both throw, with a
                // message naming the pattern, the type and the assembly path.
                if (readerMethodInfo.Count != 1)
                {
                    var resource = readerMethodInfo.Count == 0
                                       ? Strings.FaultXmlSerializer_ctor_FaultReadMethodNotFound
                                       : Strings.FaultXmlSerializer_ctor_FaultReadMethodFoundMultiple;

                    var dllPath = type.Assembly.Location;

                    throw new InvalidOperationException(string.Format(resource, FAULT_READ_METHOD_REGEX, type.Name, dllPath));
                }

                _readMethodFault = readerMethodInfo[0];
            }
        }

        /// <summary>
        /// Accepts every reader, so deserialization is always attempted; unreadable input fails
        /// inside Deserialize instead.
        /// </summary>
        public override bool CanDeserialize(XmlReader xmlReader)
        {
            return true;
        }

        protected override object Deserialize(XmlSerializationReader reader)
        {
            // The generated reader is passed as the reflected reader type, with isNullable false
            // and checkType true.
            return ReadMethodFault((Microsoft.Xml.Serialization.GeneratedAssembly.XmlSerializationReaderSrmService)(object)reader, false, true);
        }

        protected EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault ReadMethodFault(Microsoft.Xml.Serialization.GeneratedAssembly.XmlSerializationReaderSrmService reader, bool isNullable, bool checkType)
        {
            // The cached MethodInfo is invoked on the reader instance; exceptions thrown inside it
            // arrive wrapped by reflection, and TryParseMethodFault's catch-all handles them.
            return (EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault)_readMethodFault.Invoke(reader, new object[] { isNullable, checkType });
        }
    }
}
