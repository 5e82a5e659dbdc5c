/*
 * Maps a metamodel type to the matching help subclass and builds it, with caching. The registry
 * key is the type's category plus its builtin kind, generic kind, or ENUM/STRUCT for user-defined
 * types. Keys missing from the registry fall back to the simple help. Create returns a cached help
 * when one exists for the type. Otherwise it builds one and adds it to the cache before
 * populating, so a type that refers to itself gets the same partly built instance instead of
 * recursing.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using vapimetadata = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.ParameterHelpObject
{
    using EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject;

    public sealed class ParameterHelpFactory
    {
        /// <summary>
        /// User-defined types have no builtin or generic kind, so these markers take that place in
        /// the key, chosen by resource type.
        /// </summary>
        private const string EnumKey = "ENUM";
        private const string StructureKey = "STRUCT";
        private const string EnumerationApiTypeName = "com.evteto.vapi.enumeration";

        /// <summary>
        /// Each builder returns a new, unpopulated help; AddPsObjectMembers is called separately in
        /// Create.
        /// </summary>
        private delegate ParameterHelp ParameterHelpBuilder();

        private static readonly Dictionary<string, ParameterHelpBuilder> HelpTypesRegistry;

        private static readonly ParameterHelpBuilder SimpleTypeBuilder =
            () => new SimpleTypeParameterHelp();

        static ParameterHelpFactory()
        {
            ParameterHelpBuilder dynamicStructureBuilder =
                () => new DynamicStructureTypeParameterHelp();

            ParameterHelpBuilder structBuilder =
                () => new UserDefinedStructureTypeParameterHelp();

            ParameterHelpBuilder enumBuilder =
                () => new EnumTypeParameterHelp();

            ParameterHelpBuilder genericBuilder =
                () => new GenericTypeParameterHelp();

            ParameterHelpBuilder mapBuilder =
                () => new MapTypeParameterHelp();

            // These keys must yield the same strings as GetHelpTypesRegistryKey builds from the
            // enum values, such as USER_DEFINED_ENUM for an enumeration.
            HelpTypesRegistry = new Dictionary<string, ParameterHelpBuilder>
            {
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.ANY_ERROR}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.BINARY}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.BOOLEAN}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.DATE_TIME}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.DOUBLE}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.ID}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.LONG}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.OPAQUE}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.SECRET}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.STRING}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.URI}", SimpleTypeBuilder },
                { $"{vapimetadata.Type.Category.BUILTIN}_{vapimetadata.Type.BuiltinType.DYNAMIC_STRUCTURE}", dynamicStructureBuilder },
                { $"{vapimetadata.Type.Category.USER_DEFINED}_{StructureKey}", structBuilder },
                { $"{vapimetadata.Type.Category.USER_DEFINED}_{EnumKey}", enumBuilder },
                { $"{vapimetadata.Type.Category.GENERIC}_{vapimetadata.GenericInstantiation.GenericType.LIST}", genericBuilder },
                { $"{vapimetadata.Type.Category.GENERIC}_{vapimetadata.GenericInstantiation.GenericType.SET}", genericBuilder },
                { $"{vapimetadata.Type.Category.GENERIC}_{vapimetadata.GenericInstantiation.GenericType.OPTIONAL}", genericBuilder },
                { $"{vapimetadata.Type.Category.GENERIC}_{vapimetadata.GenericInstantiation.GenericType.MAP}", mapBuilder }
            };
        }

        private static string GetHelpTypesRegistryKey(vapimetadata.Type type)
        {
            var typeKind = type.GetCategory();
            // Categories outside the three cases leave typeKey empty, so the key ends in "_",
            // matches no entry and falls back to the simple help.
            string typeKey = string.Empty;

            var categoryKey = typeKind.GetEnumValue().ToString();

            switch (typeKind.GetEnumValue())
            {
                case vapimetadata.Type.Category.Values.BUILTIN:
                    typeKey = type.GetBuiltinType().GetEnumValue().ToString();
                    break;
                case vapimetadata.Type.Category.Values.USER_DEFINED:
                    // Any user-defined resource type other than the enumeration marker is treated
                    // as a structure.
                    typeKey = type.GetUserDefinedType().GetResourceType() == EnumerationApiTypeName
                        ? EnumKey
                        : StructureKey;
                    break;
                case vapimetadata.Type.Category.Values.GENERIC:
                    typeKey = type.GetGenericInstantiation().GetGenericType().GetEnumValue().ToString();
                    break;
            }

            return categoryKey + "_" + typeKey;
        }

        private static ParameterHelpBuilder ToParameterHelpBuilder(vapimetadata.Type type)
        {
            ParameterHelpBuilder builder = null;
            var typeKey = GetHelpTypesRegistryKey(type);

            // Unregistered kinds still get a help object; they are treated like builtin scalars.
            if (!HelpTypesRegistry.TryGetValue(typeKey, out builder))
            {
                builder = SimpleTypeBuilder;
            }

            return builder;
        }
        
        public static ParameterHelp Create(
            vapimetadata.Type objectType,
            CisClientBase client,
            string documentation,
            Dictionary<string, vapimetadata.ElementMap> metadata,
            ParameterHelpCache parameterHelpCache,
            string name = null)
        {
            var metadataManager = client.Components.MetadataManager;

            // A missing cache is replaced with a fresh one, so separate calls made without a cache
            // share no help objects.
            if (parameterHelpCache == null)
            {
                parameterHelpCache = new ParameterHelpCache(metadataManager);
            }

            ParameterHelp parameterHelp;
            if (!parameterHelpCache.TryGet(objectType, out parameterHelp))
            {
                parameterHelp = ToParameterHelpBuilder(objectType)();
                // Caching before AddPsObjectMembers is what stops recursion: nested Create calls
                // for the same type find this instance in the cache.
                parameterHelpCache.Add(objectType, parameterHelp);

                // true is always passed; subclasses that must not expose Create pass false to the
                // base setup themselves.
                parameterHelp.AddPsObjectMembers(objectType, client, documentation, metadata, parameterHelpCache, true, name);
            }

            return parameterHelp;
        }
    }
}
