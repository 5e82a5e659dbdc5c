/*
 * Builds the help object for list, set and optional types. An Element property holds the help for
 * the element type, taken from ParameterHelpFactory with the shared cache. Create chooses by
 * generic kind: lists and sets become wrapper values labelled with the binding type name. An
 * optional defers to its element's help and returns that help's value directly. Any other kind
 * throws a CisException.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    using System.Collections.Generic;
    using System.Management.Automation;
    using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;
    using Resources = Core.Util10.Resources.Resources;

    public class GenericTypeParameterHelp : ParameterHelp
    {
        private const string ElementPropertyName = "Element";

        public override void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            // Unlike the dynamic-structure and enumeration helps, this keeps the default and gets
            // a Create method.
            base.AddPsObjectMembers(type, client, documentation, metadata, parameterHelpCache);
            // For a type that contains itself, the factory returns the instance it cached before
            // populating, so building Element does not recurse forever.
            var elementType = type.GetGenericInstantiation().GetElementType();

            PsObject.Properties.Add(new PSNoteProperty(
                ElementPropertyName,
                ParameterHelpFactory.Create(
                    elementType,
                    client, documentation, metadata, parameterHelpCache).PsObject));
        }

        internal override object CreateInstance()
        {
            object result = null;
            var genericType = Type.GetGenericInstantiation().GetGenericType().GetEnumValue();

            switch (genericType)
            {
                case vapimetadata.GenericInstantiation.GenericType.Values.LIST:
                    result = new ListTypeValue(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type));
                    break;
                case vapimetadata.GenericInstantiation.GenericType.Values.SET:
                    result = new SetTypeValue(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type));
                    break;
                case vapimetadata.GenericInstantiation.GenericType.Values.OPTIONAL:
                    // The optional is unwrapped at Create time, using this help's stored Client,
                    // Documentation and Metadata with a null cache, so a fresh element help is
                    // built. For example, an optional string yields the simple help's
                    // UserInputValue for string.
                    result = ParameterHelpFactory.Create(
                        Type.GetGenericInstantiation().GetElementType(), Client, Documentation, Metadata, null).CreateInstance();
                    break;
                default:
                    // MAP never arrives here because the factory sends it to MapTypeParameterHelp;
                    // only kinds other than LIST, SET and OPTIONAL reach this throw.
                    throw new CisException(
                        "EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject." +
                        "GenericTypeParameterHelp.CreateInstance_Unexpected_Type",
                        VimException.ErrorCategory.InvalidType,
                        string.Format(
                            Resources.
                                EvteTo_VimAutomation_Cis_Core_Util10_ServicePSObject_ParameterHelpObject_GenericTypeParameterHelp_CreateInstance_UnsupportedType,
                            genericType),
                        VimException.VimExceptionSeverity.Critical);
            }

            return result;
        }

        /// <summary>
        /// Helps for types with the same binding type name hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type).GetHashCode();
        }
    }
}
