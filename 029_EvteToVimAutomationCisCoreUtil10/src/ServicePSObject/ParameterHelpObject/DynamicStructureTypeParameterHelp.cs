/*
 * Builds the help object for a dynamic-structure parameter, which can stand for several concrete
 * structure types told apart by a discriminator value. After the base setup, which adds no Create
 * method, it takes the first allowed structure type from the metadata. With none, it falls back to
 * a plain Create method. For a dynamic-contract structure it attaches a GetInheritors method that
 * asks a service for the inheritors when called. Otherwise it adds one note property for the base
 * structure and one per statically known inheritor, each holding a structure help whose
 * discriminator field is preset. All nested helps are built through ParameterHelpFactory.
 */
using System.Collections;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    using System.Collections.Generic;
    using System.Linq;
    using EvteTo.VimAutomation.Cis.Core.Types.V1;
    using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;
    using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject.DynamicContract;
    using EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes;
    using EvteTo.VimAutomation.Sdk.Util10;
    using evteto.vapi.std;
    using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
    using System;

    public class DynamicStructureTypeParameterHelp : ParameterHelp
    {
        /// <summary>
        /// Name under which the method appears on PsObject, so a PowerShell caller invokes it as
        /// GetInheritors(...) on the help object.
        /// </summary>
        private const string GetInheritorsMethodName = "GetInheritors";
        public override void AddPsObjectMembers(
            vapimetadata.Type type,
            CisClientBase client,
            string documentation = null,
            Dictionary<string, vapimetadata.ElementMap> metadata = null,
            ParameterHelpCache parameterHelpCache = null,
            bool hasCreateMethod = true,
            string name = null)
        {
            // hasCreateMethod is false here because Create is added only in the branch with no
            // allowed structure type; the structure branches expose inheritor helps instead.
            base.AddPsObjectMembers(type, client,
                documentation, metadata, parameterHelpCache, false);
            // Only the first allowed structure type is considered; an empty list gives null and
            // selects the Create branch below.
            var structTypeId = MetadataManager.GetAllowedStructureTypes(Metadata).FirstOrDefault();
            if (structTypeId != null)
            {
                // Decides whether inheritors are found at call time through a service or taken
                // from static metadata right now.
                if (DynamicContractParameterHelper.IsDynamicContractStructure(MetadataManager, Metadata))
                {
                    var inheritorsService = DynamicContractParameterHelper.GetInheritorsService(MetadataManager, Metadata);
                    AddGetInheritorsMethod(client, inheritorsService, structTypeId, name, parameterHelpCache);
                }
                else
                {
                    // When this is null, the help ends up with neither inheritor properties nor a
                    // Create method.
                    var inheritorTypeValues = MetadataManager.GetInheritorsDiscriminatedByValues(structTypeId);
                    if (inheritorTypeValues != null)
                    {
                        // The base structure's own help is built with the shared cache, so a
                        // structure type already seen in this build reuses its existing help
                        // object.
                        PsObject.Properties.Add(new PSNoteProperty(
                                    TypeNameUtil.PropertyNameFromStructId(structTypeId),
                                    ParameterHelpFactory.Create(CreateStructureTypeDefinition(structTypeId),
                                        client, documentation, Metadata, parameterHelpCache).PsObject));

                        foreach (var discriminatorValue in inheritorTypeValues)
                        {
                            // Null discriminator values are skipped rather than looked up.
                            if (discriminatorValue != null)
                            {
                                // Each discriminator value is mapped to its concrete structure
                                // type id, and the property name below is derived from that id
                                // rather than from the value.
                                var inheritorId = MetadataManager.GetStructureTypeId(discriminatorValue);
                                var parameterHelp = CreatePopulatedParameterHelp(inheritorId, discriminatorValue, client,
                                    documentation, Metadata, parameterHelpCache);

                                PsObject.Properties.Add(new PSNoteProperty(
                                    TypeNameUtil.PropertyNameFromStructId(inheritorId), parameterHelp.PsObject));
                            }
                        }
                    }
                }
            }
            else
            {
                AddCreateMethod();
            }
        }

        /// <summary>
        /// Reached only through the Create method added in the branch with no allowed structure
        /// type; returns a UserInputValue labelled with this type's binding type name.
        /// </summary>
        internal override object CreateInstance()
        {
            return new UserInputValue(TypeNameUtil.GetBindingTypeNameForPsMethodSignature(Type));
        }

        /// <summary>
        /// Returns one help object per inheritor. It lists the existing inheritors from the
        /// service, or falls back to metadata values, then calls get once per discriminator value
        /// to learn the full type name. It then builds a help with the discriminator preset,
        /// overlays the listed object's properties and tags the help with InheritorTypeName.
        /// </summary>
        internal IEnumerable<PSObject> GetInheritors(
            CisClientBase client,
            string inheritorsService,
            string parameterBaseType,
            string parameterName,
            string documentation,
            Dictionary<string, vapimetadata.ElementMap> metadata,
            ParameterHelpCache parameterHelpCache,
            string inheritorTypeName = null)
        {
            // The service is handled as a PSObject, so its list and get operations are invoked by
            // name through PowerShell method lookup.
            var discriminatedStructsService = (PSObject)client.Components.BindingTypeManager.GetCisService(inheritorsService);
            // The base type's discriminator field is read from each listed object and cast to ID,
            // whose Value string is compared with the discriminator values.
            var discriminatorFieldName = client.Components.MetadataManager.GetStructureTypeDiscriminatorFieldName(parameterBaseType);

            IEnumerable<PSObject> allInheritors = null; 

            IEnumerable<string> allPossibleInheritorsValues = null;
            try
            {
                // list is called with no arguments, and its result is cast to a sequence of
                // PSObjects.
                allInheritors =
                    (IEnumerable<PSObject>)discriminatedStructsService.Methods["list"].Invoke(Array.Empty<object>());
                allPossibleInheritorsValues =
                    allInheritors.Select(x => x.Members[discriminatorFieldName].Value).Select(x => ((ID) x).Value);
            }
            // If listing fails, the static metadata is used to enumerate the possible values.
            catch (Exception e)
            {
                // When list throws, allInheritors stays null, so the loop below finds no listed
                // object to overlay and returns plain helps.
                allPossibleInheritorsValues =
                    client.Components.MetadataManager.GetInheritorsDiscriminatedByValues(parameterBaseType);

            }

            var inheritorsList = new List<PSObject>();
            foreach (var discriminatorValue in allPossibleInheritorsValues)
            {
                // The null-conditional gives null when listing failed; otherwise this picks the
                // listed object with the same discriminator, or null if none matches.
                var inheritorFromList = allInheritors?
                    .Where(x => ((ID) x.Members[discriminatorFieldName].Value).Value == discriminatorValue)
                    .FirstOrDefault();
                // get is called for every discriminator value even when list succeeded, because
                // its result supplies the full type name.
                var inheritor =
                    discriminatedStructsService.Methods["get"].Invoke(new object[] {discriminatorValue}) as PSObject;
                // The full type name comes from the property named after the simple type name plus
                // "_type", so a simple name of Spec reads Spec_type. A get result that is not a
                // PSObject leaves the name null.
                var inheritorFullTypeName = inheritor?
                    .Properties[
                        $"{DynamicContractParameterHelper.GetSimpleTypeNameFromHasFieldsOfMetadata(client.Components.MetadataManager, metadata)}_type"]
                    .Value.ToString();

                // When inheritorTypeName is given, only the matching inheritor is returned
                if (inheritorTypeName == null || inheritorFullTypeName == inheritorTypeName)
                {
                    // A null cache makes the factory start a fresh cache, so each call builds new
                    // help objects, and the overlay below changes only these.
                    var inheritorParameterHelp = CreatePopulatedParameterHelp(inheritorFullTypeName, discriminatorValue,
                        client,
                        documentation,
                        metadata,
                        null);

                    if (inheritorFromList != null)
                    {
                        var currentInheritorPropertyNames =
                            inheritorParameterHelp.PsObject.Properties.Select(x => x.Name);

                        // Listed values replace same-named help properties and other listed
                        // properties are appended, so the result carries both the help members and
                        // the service's current data.
                        foreach (var property in inheritorFromList.Properties)
                        {
                            if (currentInheritorPropertyNames.Contains(property.Name))
                            {
                                // Removing first lets the listed property take the place of the
                                // existing one instead of colliding with it on Add.
                                inheritorParameterHelp.PsObject.Properties.Remove(property.Name);
                            }
                            inheritorParameterHelp.PsObject.Properties.Add(property);
                        }
                    }

                    // A caller can pass this value back to GetInheritors to get only that
                    // inheritor.
                    inheritorParameterHelp.PsObject.Properties.Add(new PSNoteProperty("InheritorTypeName",
                        inheritorFullTypeName));
                    inheritorsList.Add(inheritorParameterHelp.PsObject);
                }
            }
            return inheritorsList;
        }

        /// <summary>
        /// Registers GetInheritors as an extension method with one string parameter. The lambda
        /// captures the client, service name and base type. It reads Documentation and Metadata
        /// when invoked, which the base setup has already set. It passes the first argument's
        /// string form as the filter, or null when no argument was given.
        /// </summary>
        protected void AddGetInheritorsMethod(
            CisClientBase client,
            string inheritorsService,
            string parameterBaseType,
            string parameterName,
            ParameterHelpCache parameterHelpCache)
        {
            // The single parameter carries the inheritor type name to filter on; when the caller
            // omits it, the lambda passes null and all inheritors are returned.
            var optionalParameterTypeName = new SimpleElementInfo("string", "inheritorFullTypeName", true);
            ElementInfo[] parameters = new ElementInfo[] { optionalParameterTypeName };

            PsObject.Methods.Add(new ExtensionMethod(
                GetType(),
                new SimpleMethodInfo(
                    GetInheritorsMethodName,
                    new CisTypeElementInfo("Value", "output", false),
                    parameters,
                    (o, objects) => GetInheritors(
                        client,
                        inheritorsService,
                        parameterBaseType,
                        parameterName,
                        Documentation,
                        Metadata,
                        parameterHelpCache, 
                        objects.HasValue() ? objects[0].ToString() : null
                        ))));
        }

        /// <summary>
        /// Builds a structure help through the factory. When it is a user-defined structure help,
        /// it presets the discriminator field's default to the given value, so the help matches
        /// that one inheritor.
        /// </summary>
        private ParameterHelp CreatePopulatedParameterHelp(
            string inheritorStructureTypeId,
            string discriminatorValue,
            CisClientBase client,
            string documentation,
            Dictionary<string, vapimetadata.ElementMap> metadata,
            ParameterHelpCache parameterHelpCache)
        {
            var parameterHelp = ParameterHelpFactory.Create(
                                    CreateStructureTypeDefinition(inheritorStructureTypeId),
                                    client,
                                    documentation, metadata, parameterHelpCache);

            // Other help kinds, such as the simple fallback for unknown keys, are returned
            // unchanged.
            var discriminatedStructParameterHelp = parameterHelp as UserDefinedStructureTypeParameterHelp;
            if (discriminatedStructParameterHelp != null)
            {
                var discriminatorFieldName =
                    MetadataManager.GetStructureTypeDiscriminatorFieldName(inheritorStructureTypeId);
                discriminatedStructParameterHelp.SetPropertyDefaultValue(discriminatorFieldName, discriminatorValue);
            }

            return parameterHelp;
        }

        /// <summary>
        /// Wraps a structure id in a USER_DEFINED Type. Its resource type is not the enumeration
        /// marker, so the factory maps it to the structure help.
        /// </summary>
        private static vapimetadata.Type CreateStructureTypeDefinition(string structureTypeName)
        {
            var typeId = new vapimetadata.UserDefinedType();
            typeId.SetResourceType("com.evteto.vapi.structure");
            typeId.SetResourceId(structureTypeName);
            var structureType = new vapimetadata.Type();
            structureType.SetCategory(vapimetadata.Type.Category.USER_DEFINED);
            structureType.SetUserDefinedType(typeId);
            return structureType;
        }
    }
}
