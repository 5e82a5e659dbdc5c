/*
 * Builds the help object for an enumeration parameter by adding one note property per enumeration
 * value, named after that value. Each property holds a nested EnumTypeParameterHelp whose Create
 * returns that value's string. The outer help gets no Create method.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    public class EnumTypeParameterHelp : ParameterHelp
    {
        private readonly string _enumValue;

        public EnumTypeParameterHelp()
        {
        }

        /// <summary>
        /// Calls the base setup directly with no type or client, which skips the override above.
        /// That override would dereference the null client. The default hasCreateMethod adds
        /// Create, returning _enumValue.
        /// </summary>
        private EnumTypeParameterHelp(string value)
        {
            _enumValue = value;
            base.AddPsObjectMembers(type: null, client: null);
        }

        public override void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            var metadataManager = client.Components.MetadataManager;

            base.AddPsObjectMembers(type, client, documentation, metadata, parameterHelpCache, false);

            // The enumeration is looked up by the type's resource id; a null definition leaves the
            // help with no value properties.
            var enumDefinition = metadataManager.GetEnumerationDefinition(type.GetUserDefinedType().GetResourceId());

            if (enumDefinition != null)
            {
                foreach (var enumValue in enumDefinition.GetValues())
                {
                    var valueParameterHelp = new EnumTypeParameterHelp(enumValue.GetValue());
                    PsObject.Properties.Add(new PSNoteProperty(enumValue.GetValue(), valueParameterHelp.PsObject));
                }
            }
        }

        internal override object CreateInstance()
        {
            // Set only on the nested per-value helps; the outer help keeps null here but exposes
            // no Create method.
            return _enumValue;
        }
    }
}
