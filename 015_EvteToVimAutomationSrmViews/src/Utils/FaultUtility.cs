/*
 * Turns SOAP faults from SRM calls into VimException objects. HandleFault first gets the
 * MethodFault detail, either from a Detail property on the exception's own type or by
 * deserializing the message fault XML. It then maps that detail to an EvteTo.Vim fault: a new
 * instance of a same-named Vim type when one exists, otherwise a base VimFault with copied fields.
 * A fault that is not a VimFault is converted by Convert.TryConvertToSrmMethodFault instead. When
 * no detail can be read, the VimException keeps only the message and the original exception.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using EvteTo.VimAutomation.Srm.Views.Resources;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
    public class FaultUtility
    {
        public static VimException HandleFault(FaultException faultException)
        {
            VimException vimException;
            EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault methodFault;
            // The detail is read against the SrmPortType contract; null here means no detail, or a
            // detail that is not a MethodFault.
            methodFault = FaultUtility.GetMethodFault<EvteTo.VimAutomation.Srm.WsdlTypes.MethodFault>(typeof(SrmPortType), faultException);
            if (null != methodFault)
            {
                EvteTo.VimAutomation.Srm.WsdlTypes.VimFault vimfault;
                EvteTo.Vim.MethodFault srmFaultToVimMethodFault;
                if ((vimfault = (methodFault as EvteTo.VimAutomation.Srm.WsdlTypes.VimFault)) != null)
                {
                    srmFaultToVimMethodFault = FaultUtility.SrmMethodFaultToVimMethodFault(vimfault);
                }
                else
                {
                    Convert.TryConvertToSrmMethodFault(methodFault, out srmFaultToVimMethodFault);
                }

                vimException = new VimException(faultException.Message, srmFaultToVimMethodFault, faultException);
            }
            else
            {
                vimException = new VimException(faultException.Message, faultException);
            }
            return vimException;
        }

        private static EvteTo.Vim.VimFault SrmMethodFaultToVimMethodFault(EvteTo.VimAutomation.Srm.WsdlTypes.VimFault methodFault)
        {
            EvteTo.Vim.VimFault vimFault;
            string vimTypeName = string.Concat("EvteTo.Vim.", methodFault.GetType().Name);
            // Looks up the SRM fault's class name in the assembly of EvteTo.Vim.MethodFault,
            // ignoring case and returning null instead of throwing. For example, an SRM fault
            // class named InvalidState is looked up as EvteTo.Vim.InvalidState.
            Type vimType = typeof(EvteTo.Vim.MethodFault).Assembly.GetType(vimTypeName, false, true);
            if (vimType == null)
            {
                vimFault = FaultUtility.CopyDataFromSrmVimFaultToVimFault(methodFault);
            }
            else
            {
                // A matching type must have a public parameterless constructor and derive from
                // EvteTo.Vim.VimFault, or the cast throws.
                vimFault = (EvteTo.Vim.VimFault)Activator.CreateInstance(vimType);
            }
            return vimFault;
        }

        /// <summary>
        /// Only the localized message is carried over from the fault cause. Each fault message
        /// keeps its key, message and arguments, and a null argument array stays null. A null cause
        /// or message list leaves the matching field unset.
        /// </summary>
        private static EvteTo.Vim.VimFault CopyDataFromSrmVimFaultToVimFault(EvteTo.VimAutomation.Srm.WsdlTypes.VimFault srmfault)
        {
            EvteTo.Vim.VimFault vimFault = new EvteTo.Vim.VimFault();
            if (srmfault.faultCause != null)
            {
                vimFault.FaultCause = new EvteTo.Vim.LocalizedMethodFault();
                vimFault.FaultCause.LocalizedMessage = srmfault.faultCause.localizedMessage;
            }
            if (srmfault.faultMessage != null)
            {
                List<EvteTo.Vim.LocalizableMessage> localizableMessages = new List<EvteTo.Vim.LocalizableMessage>();
                EvteTo.VimAutomation.Srm.WsdlTypes.LocalizableMessage[] faultMessage = srmfault.faultMessage;
                for (int i = 0; i < faultMessage.Length; i++)
                {
                    EvteTo.VimAutomation.Srm.WsdlTypes.LocalizableMessage localizableMessage = faultMessage[i];
                    localizableMessages.Add(new EvteTo.Vim.LocalizableMessage()
                    {
                        Key = localizableMessage.key,
                        Arg = localizableMessage.arg?.Select(arg => new EvteTo.Vim.KeyAnyValue() { Key = arg.key, Value = arg.value }).ToArray(),
                        Message = localizableMessage.message
                    });
                }
                vimFault.FaultMessage = localizableMessages.ToArray();
            }
            return vimFault;
        }

        public static TFault GetMethodFault<TFault>(Type contract, FaultException soapEx)
    where TFault : class
        {
            if (soapEx == null)
            {
                throw new ArgumentNullException("soapEx");
            }
            // GetDeclaredProperty sees only properties declared on the exact runtime type, so a
            // FaultException<T> yields its Detail directly. A plain FaultException falls through
            // to reading the fault XML.
            PropertyInfo declaredProperty = soapEx.GetType().GetTypeInfo().GetDeclaredProperty("Detail");
            TFault value = default(TFault);
            if (null != declaredProperty)
            {
                value = declaredProperty.GetValue(soapEx) as TFault;
            }
            else
            {
                MessageFault messageFault = soapEx.CreateMessageFault();
                // If this serializer is null, the reader-based overload builds its own from the
                // detail element.
                XmlSerializer pregeneratedSerializer = MethodFaultXmlSerializer<TFault>.GetPregeneratedSerializer(contract);
                // Without a detail block, value stays null.
                if (messageFault.HasDetail)
                {
                    value = GetMethodFault<TFault>(
                        () => { return messageFault.GetReaderAtDetailContents(); },
                        pregeneratedSerializer);
                }
            }

            return value;
        }

        /// <summary>
        /// Get the Method Fault from a fault stream
        /// </summary>
        /// <param name="getErrorContentReader">Function to get the reader pointed at the fault element</param>
        /// <param name="serializer">When not null specialized serializer to use</param>
        public static TFault GetMethodFault<TFault>(Func<XmlReader> getErrorContentReader, XmlSerializer serializer) where TFault : class
        {
            if (null == getErrorContentReader)
            {
                throw new ArgumentNullException("getErrorContentReader");
            }

            TFault value = default(TFault);
            // Faults are deserialized using the derived type captured in the message detail block.
            XmlReader contentReader = getErrorContentReader();
            // Without a serializer, the detail element is loaded into memory so that its xsi:type
            // can choose the class to deserialize into.
            if (serializer == null)
            {      
                XElement contentEle = XElement.Load(contentReader);
                XAttribute attribute = contentEle.Attribute(XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance"));
                // Resolves xsi:type in the namespace and assembly of TFault. For example, with
                // TFault in EvteTo.VimAutomation.Srm.WsdlTypes and xsi:type Foo, the class sought
                // is EvteTo.VimAutomation.Srm.WsdlTypes.Foo.
                string fqMethodFaultTypeMaybe = attribute == null ? null : typeof(TFault).Namespace + "." + attribute.Value;
                Type method;
                method = fqMethodFaultTypeMaybe == null ? null : typeof(TFault).GetTypeInfo().Assembly.GetType(fqMethodFaultTypeMaybe);
                // An absent or unknown type falls back to TFault, and the xsi:type attribute is
                // removed so the serializer reads the element as TFault instead of meeting a type
                // name it has no mapping for.
                if (method == null)
                {
                    method = typeof(TFault);
                    if (attribute != null)
                    {
                        attribute.Remove();
                    }
                }

                // once modified, ele's reader can no longer be used so recreate
                contentReader = contentEle.CreateReader();

                var root = new XmlRootAttribute(contentEle.Name.LocalName); // e.g. <NotAuthenticatedFault/>
                // Taking the root name from the element lets any fault element name deserialize;
                // urn:srm0 is passed as the default namespace.
                serializer = new XmlSerializer(method, null, null, root, "urn:srm0");
            }
            // A result that is not a TFault comes back as null.
            value = serializer.Deserialize(contentReader) as TFault;
            return value;
        }
    }
}
