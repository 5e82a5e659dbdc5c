/*
 * Builds the help object for map types. MapKey and MapValue note properties hold the helps for the
 * key and value types, each taken from ParameterHelpFactory with the shared cache. Create returns
 * a MapTypeValue labelled with the map's binding type name.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    public class MapTypeParameterHelp : ParameterHelp
    {
        private const string MapKeyPropertyName = "MapKey";
        private const string MapValuePropertyName = "MapValue";

        public override void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            // The default hasCreateMethod is kept, so the base adds the Create method that returns
            // the MapTypeValue.
            base.AddPsObjectMembers(type, client, documentation, metadata, parameterHelpCache);
            var mapKeyType = type.GetGenericInstantiation().GetMapKeyType();
            PsObject.Properties.Add(
                new PSNoteProperty(
                    MapKeyPropertyName,
                    ParameterHelpFactory.Create(mapKeyType, client, documentation, metadata, parameterHelpCache).PsObject));

            // The value type's help is built after the key's, with the same cache, so a value type
            // equal to the key type reuses the key's help object.
            var mapValueType = type.GetGenericInstantiation().GetMapValueType();
            PsObject.Properties.Add(
                new PSNoteProperty(
                    MapValuePropertyName,
                    ParameterHelpFactory.Create(mapValueType, client, documentation, metadata, parameterHelpCache).PsObject));
        }

        internal override object CreateInstance()
        {
            return new MapTypeValue(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type));
        }
    }
}
