/*
 * Builds the help object and the user-fillable instance for a structure type. The structure's
 * fields come from the definition that MetadataManager looks up by the type's resource id.
 * AddPsObjectMembers runs the base setup and then adds one note property per field, holding that
 * field's own help object, so nested structures nest their help. CreateInstance makes a
 * StructureTypeValue with one property per field, set from the defaults that
 * SetPropertyDefaultValue stored, or null.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    /// <summary>
    /// Help for a structure: one property per field, holding that field's help. Create returns the
    /// structure with every field unset, except the ones given a default value.
    /// </summary>
    public class UserDefinedStructureTypeParameterHelp : ParameterHelp
    {
        /// <summary>
        /// Keyed by field name with the default case-sensitive comparer. A key that matches no
        /// field is stored but never used.
        /// </summary>
        private readonly Dictionary<string, object> _defaultValues = new Dictionary<string, object>();

        public override void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            base.AddPsObjectMembers(type, client, documentation, metadata, parameterHelpCache, hasCreateMethod, name);

            foreach (var field in GetFields())
            {
                PsObject.Properties.Add(new PSNoteProperty(
                    field.GetName(),
                    ParameterHelpFactory.Create(field.Get_Type(), client, field.GetDocumentation(), field.GetMetadata(),
                        parameterHelpCache, field.GetName()).PsObject));
            }
        }

        /// <summary>
        /// Presets a field of the instances Create returns, such as the discriminator of an inheritor.
        /// </summary>
        public void SetPropertyDefaultValue(string propertyName, object value)
        {
            _defaultValues[propertyName] = value;
        }

        internal override object CreateInstance()
        {
            var result = new StructureTypeValue();
            foreach (var field in GetFields())
            {
                object value;
                // TryGetValue leaves value null when no default is stored, so such a field starts
                // out null.
                _defaultValues.TryGetValue(field.GetName(), out value);
                result.Properties.Add(new PSNoteProperty(field.GetName(), value));
            }

            return result;
        }

        private IEnumerable<vapimetadata.FieldInfo> GetFields()
        {
            // A missing structure definition yields an empty list, which gives help and instances
            // with no field properties.
            return MetadataManager.GetStructureDefinition(Type.GetUserDefinedType().GetResourceId())?.GetFields()
                ?? new List<vapimetadata.FieldInfo>();
        }
    }
}
