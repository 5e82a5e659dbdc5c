/*
 * Builds three lookup tables, on first use, from every structure definition the metadata manager
 * lists. The first maps a structure id to its discriminator field name. The second maps a base
 * structure id (named by "Include" metadata) to its direct inheritors. The third is a two-way map
 * between a structure id and its "DiscriminatedBy" value. Queries then read only these tables: a
 * discriminator field by structure id or by operation, the DiscriminatedBy values of all
 * descendants found recursively, or a structure id back from a DiscriminatedBy value. The tables
 * are built once and are not refreshed if the metadata manager's content changes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   internal class PolymorphicStructuresMetadataResolver
   {
      /// <summary>
      /// Keys looked up in structure or field metadata; in each case the string that is used comes
      /// from the entry's "value" element.
      /// </summary>
      private const string DiscriminatedByMetadataFieldName = "DiscriminatedBy";
      private const string DiscriminatorMetadataFieldName = "Discriminator";
      private const string IncludeMetadataFieldName = "Include";

      private readonly ApiMetadataManager _metadataManager;
      /// <summary>
      /// Holds all three tables, built together on the first read of any of the properties below;
      /// isThreadSafe: true makes concurrent first reads run the build once and share its result.
      /// </summary>
      private readonly Lazy<CacheData> _caches;

      /// <summary>
      /// Each of these properties forces the lazy build, so the first query, not construction, pays
      /// the cost of scanning every structure.
      /// </summary>
      private IDictionary<string, string> _structureIdToDiscriminatorFieldName => this._caches.Value._structureIdToDiscriminatorFieldName;

      private IDictionary<string, List<string>> _structureIdToDirectInheritorStructureIds => this._caches.Value._structureIdToDirectInheritorStructureIds;

      private BiDirectionalDictionary<string, string> _structureIdDiscriminatedByMap => this._caches.Value._structureIdDiscriminatedByMap;

      public PolymorphicStructuresMetadataResolver(ApiMetadataManager metadataManager)
      {
         this._metadataManager = metadataManager;
         // Construction never touches the metadata manager, so the manager only needs to be
         // populated before the first query.
         this._caches = new Lazy<CacheData>(() => this.InitialiazeCaches(), isThreadSafe: true);
      }

      /// <summary>
      /// Structures whose definition is null are skipped entirely, while those with null
      /// structure-level metadata still get a discriminator field entry, because that entry comes
      /// from field metadata, but they are left out of the other two tables.
      /// </summary>
      private CacheData InitialiazeCaches()
      {
         var structureIdToDiscriminatorFieldName = new Dictionary<string, string>();
         var structureIdDiscriminatedByCache = new BiDirectionalDictionary<string, string>();
         var structureIdToDirectInheritorStructureIds = new Dictionary<string, List<string>>();

         foreach (var structureTypeId in this._metadataManager.GetStructureTypeIds())
         {
            Metamodel.StructureInfo structDefinition = this._metadataManager.GetStructureDefinition(structureTypeId);
            if (structDefinition == null)
            {
               continue;
            }

            // Runs before the null metadata check because it reads field-level metadata rather
            // than structure-level metadata.
            UpdateDiscriminatorFieldCache(structureIdToDiscriminatorFieldName, structDefinition, structureTypeId);

            Dictionary<string, Metamodel.ElementMap> structMetaData = structDefinition.GetMetadata();
            if (structMetaData == null)
            {
               continue;
            }

            UpdateDiscriminatedByCache(structureIdDiscriminatedByCache, structMetaData, structureTypeId);
            UpdateInheritorsCache(structureIdToDirectInheritorStructureIds, structMetaData, structureTypeId);
         }

         return new CacheData()
         {
            _structureIdToDiscriminatorFieldName = structureIdToDiscriminatorFieldName,
            _structureIdToDirectInheritorStructureIds = structureIdToDirectInheritorStructureIds,
            _structureIdDiscriminatedByMap = structureIdDiscriminatedByCache,
         };
      }

      /// <summary>
      /// Structures without a discriminator field get no entry, so GetDiscriminatorFieldName
      /// returns null for them.
      /// </summary>
      private static void UpdateDiscriminatorFieldCache(IDictionary<string, string> cache,
                                                        Metamodel.StructureInfo structDefinition,
                                                        string structureTypeId)
      {
         string discriminatorFieldName = GetDiscriminatorField(structDefinition.GetFields());
         if (discriminatorFieldName != null)
         {
            cache[structureTypeId] = discriminatorFieldName;
         }
      }

      /// <summary>
      /// Add overwrites in both directions; if structures A and B both carry DiscriminatedBy "x",
      /// Forward keeps A→"x" and B→"x", but Reverse["x"] ends up as whichever was scanned last.
      /// </summary>
      private static void UpdateDiscriminatedByCache(BiDirectionalDictionary<string, string> cache,
                                                     Dictionary<string, Metamodel.ElementMap> structMetaData,
                                                     string structureTypeId)
      {
         string discriminatedBy = GetMetadataFieldValue(structMetaData, DiscriminatedByMetadataFieldName);
         if (discriminatedBy != null)
         {
            cache.Add(structureTypeId, discriminatedBy);
         }
      }

      /// <summary>
      /// "Include" names the base structure, so the current structure is appended to that base's
      /// list; for example, C including B and D including B gives cache["B"] = [C, D] in the order
      /// GetStructureTypeIds returns them.
      /// </summary>
      private static void UpdateInheritorsCache(IDictionary<string, List<string>> cache,
                                                Dictionary<string, Metamodel.ElementMap> structMetaData,
                                                string structureTypeId)
      {
         string baseStruct = GetMetadataFieldValue(structMetaData, IncludeMetadataFieldName);
         if (baseStruct != null)
         {
            if (!cache.ContainsKey(baseStruct))
            {
               cache[baseStruct] = new List<string>();
            }
            cache[baseStruct].Add(structureTypeId);
         }
      }

      /// <summary>
      /// Returns null when the key is absent, its entry is null, the entry has no elements, or
      /// there is no non-null "value" element.
      /// </summary>
      private static string GetMetadataFieldValue(Dictionary<string, Metamodel.ElementMap> structMetaData,
                                                  string metadataFieldName)
      {
         string value = null;
         Metamodel.ElementMap metadataField;
         if (structMetaData.TryGetValue(metadataFieldName, out metadataField) && metadataField != null)
         {
            var elements = metadataField.GetElements();
            Metamodel.ElementValue elementValue;
            if (elements != null && elements.TryGetValue("value", out elementValue) && elementValue != null)
            {
               value = elementValue.GetStringValue();
            }
         }

         return value;
      }

      /// <summary>
      /// Returns the name of the first field whose Discriminator "value" equals "true", compared
      /// case-insensitively (so "True" also counts), or null if no field qualifies.
      /// </summary>
      private static string GetDiscriminatorField(List<Metamodel.FieldInfo> fields)
      {
         string discriminatorField = null;
         foreach (Metamodel.FieldInfo field in fields)
         {
            var metadata = field.GetMetadata();
            if (metadata.ContainsKey(DiscriminatorMetadataFieldName) &&
                metadata[DiscriminatorMetadataFieldName] != null)
            {
               Metamodel.ElementValue discriminatorValue;
               if (metadata[DiscriminatorMetadataFieldName]
                      .GetElements()
                      .TryGetValue("value", out discriminatorValue) &&
                   // Get only the first discriminator field
                   discriminatorValue.GetStringValue().ToLowerInvariant() == "true")
               {
                  discriminatorField = field.GetName();
                  break;
               }
            }
         }

         return discriminatorField;
      }

      /// <summary>
      /// Returns the id named by HasFieldsOf metadata, not a field name; the caller looks that id
      /// up in the discriminator table. The operation's own output type and metadata are tried
      /// first. If that gives nothing and the output is a user-defined structure, that structure's
      /// fields are searched.
      /// </summary>
      private string GetOperationResultDiscriminatorStructId(Metamodel.OperationInfo operationInfo)
      {
         string structId = null;
         Metamodel.Type outputType = operationInfo.GetOutput().Get_Type();
         Metamodel.Type.Category outputCategory = outputType.GetCategory();
         structId = GetDiscriminatorFieldForType(outputType, operationInfo.GetMetadata());
         if (structId == null &&
             outputCategory.GetEnumValue() == Metamodel.Type.Category.Values.USER_DEFINED)
         {
            string opResultStructId = outputType.GetUserDefinedType().GetResourceId();
            Metamodel.StructureInfo opResultStructInfo = this._metadataManager.GetStructureDefinition(opResultStructId);
            IEnumerable<Metamodel.FieldInfo> sdkControlledFields =
               opResultStructInfo?.GetFields()?.Where(field => field.GetMetadata()
                                                                   .ContainsKey(Metamodel.MetadataIdentifierTypes.HAS_FIELDS_OF));
            IEnumerable<Metamodel.FieldInfo> enumerable = sdkControlledFields;
            // Exactly one field carrying HasFieldsOf is required; zero or several such fields
            // leave the result null.
            if (enumerable != null && enumerable.Count() == 1)
            {
               var sdkControlled = enumerable.First();
               // A generic field type is unwrapped to its element type here, and a non-generic one
               // is passed as is.
               structId = GetDiscriminatorFieldForType(
                  sdkControlled.Get_Type().GetGenericInstantiation()?.GetElementType() ?? sdkControlled.Get_Type(),
                  sdkControlled.GetMetadata());
            }
         }

         return structId;
      }

      /// <summary>
      /// Unwraps one generic level, then accepts only the builtin DYNAMIC_STRUCTURE type; for
      /// example, a list of dynamic structures whose metadata has HasFieldsOf "Foo" yields "Foo",
      /// while any other type yields null.
      /// </summary>
      private static string GetDiscriminatorFieldForType(Metamodel.Type type, Dictionary<string, Metamodel.ElementMap> metadata)
      {
         string discriminatorFieldName = null;
         if (type.GetCategory().GetEnumValue() == Metamodel.Type.Category.Values.GENERIC)
         {
            type = type.GetGenericInstantiation().GetElementType();
         }

         // The null check covers a generic whose element type is null.
         if (type != null && type.GetCategory().GetEnumValue() == Metamodel.Type.Category.Values.BUILTIN &&
             type.GetBuiltinType().GetEnumValue() == Metamodel.Type.BuiltinType.Values.DYNAMIC_STRUCTURE)
         {
            Metamodel.ElementMap hasFieldsOf = null;
            if (metadata.TryGetValue(Metamodel.MetadataIdentifierTypes.HAS_FIELDS_OF, out hasFieldsOf))
            {
               discriminatorFieldName = GetDiscriminatorFieldValue(hasFieldsOf);
            }
         }

         return discriminatorFieldName;
      }

      private static string GetDiscriminatorFieldValue(Metamodel.ElementMap hasFieldsMetaData)
      {
         string discriminatorFieldValue = null;
         Metamodel.ElementValue discriminatorField;
         if (hasFieldsMetaData.GetElements().TryGetValue("value", out discriminatorField))
         {
            discriminatorFieldValue = discriminatorField.GetStringValue();
         }

         return discriminatorFieldValue;
      }

      /// <summary>
      /// Returns a copy of the list, or null rather than an empty array when the structure has no
      /// recorded inheritors.
      /// </summary>
      private string[] GetDirectInheritors(string structureTypeId)
      {
         if (!this._structureIdToDirectInheritorStructureIds.ContainsKey(structureTypeId))
         {
            return null;
         }

         return this._structureIdToDirectInheritorStructureIds[structureTypeId].ToArray();
      }

      /// <summary>
      /// Yields null for an empty id or for a structure with no DiscriminatedBy value, since the
      /// Forward indexer returns default for missing keys.
      /// </summary>
      private string ToDiscriminatedBy(string structureId)
      {
         string discriminatedBy = null;
         if (!string.IsNullOrEmpty(structureId))
         {
            discriminatedBy = this._structureIdDiscriminatedByMap.Forward[structureId];
         }

         return discriminatedBy;
      }

      /// <summary>
      /// Null or empty ids and ids missing from the table all give null, because TryGetValue leaves
      /// the out value null on a miss.
      /// </summary>
      internal string GetDiscriminatorFieldName(string structTypeId)
      {
         string discriminatorFieldName = null;
         if (!string.IsNullOrEmpty(structTypeId))
         {
            this._structureIdToDiscriminatorFieldName.TryGetValue(
               structTypeId, out discriminatorFieldName);
         }

         return discriminatorFieldName;
      }

      /// <summary>
      /// Combines the operation-to-structure resolution with the structure-to-field lookup; a null
      /// structure id along the way simply produces null.
      /// </summary>
      internal string GetDiscriminatorFieldName(Metamodel.OperationInfo operationInfo)
      {
         string resultTypeId = this.GetOperationResultDiscriminatorStructId(operationInfo);
         string discriminatorFieldName = this.GetDiscriminatorFieldName(resultTypeId);
         return discriminatorFieldName;
      }

      /// <summary>
      /// Depth-first walk of the tables: each direct inheritor's DiscriminatedBy value is followed
      /// by its own descendants' values. For example, if A has inheritors B and C and B has D, the
      /// result is [dB(B), dB(D), dB(C)]. An inheritor without a DiscriminatedBy value contributes
      /// a null entry. An empty result is returned as null.
      /// </summary>
      internal string[] GetInheritorsDiscriminatedByValues(string structureTypeId)
      {
         var inheritors = new List<string>();
         var directInheritors = this.GetDirectInheritors(structureTypeId);
         if (directInheritors != null)
         {
            foreach (var inheritor in directInheritors)
            {
               // This check guards only the add; the recursion below still runs for the same id.
               if (!string.IsNullOrEmpty(inheritor))
               {
                  inheritors.Add(this.ToDiscriminatedBy(inheritor));
               }

               var inheritorsInheritors = this.GetInheritorsDiscriminatedByValues(inheritor);
               if (inheritorsInheritors != null)
               {
                  inheritors.AddRange(inheritorsInheritors);
               }
            }
         }

         return (inheritors.Count > 0) ? inheritors.ToArray() : null;
      }

      /// <summary>
      /// The reverse lookup of ToDiscriminatedBy; it gives null for a null, empty or unknown value.
      /// </summary>
      internal string GetStructureTypeId(string discriminatedBy)
      {
         string structureTypeId = null;
         if (!string.IsNullOrEmpty(discriminatedBy))
         {
            structureTypeId = this._structureIdDiscriminatedByMap.Reverse[discriminatedBy];
         }

         return structureTypeId;
      }

      /// <summary>
      /// Simple wrapper around two IDictionary instances
      /// </summary>
      private class BiDirectionalDictionary<T1, T2>
      {
         /// <summary>
         /// The two dictionaries are kept in step only through Add; nothing removes entries.
         /// </summary>
         private readonly IDictionary<T1, T2> _forward = new Dictionary<T1, T2>();
         private readonly IDictionary<T2, T1> _reverse = new Dictionary<T2, T1>();

         public BiDirectionalDictionary()
         {
            this.Forward = new Indexer<T1, T2>(this._forward);
            this.Reverse = new Indexer<T2, T1>(this._reverse);
         }

         /// <summary>
         /// Overwrites without clearing the old pairing: Add(A, x) then Add(A, y) leaves Forward
         /// A→y, while Reverse still holds both x→A and y→A.
         /// </summary>
         public void Add(T1 t1, T2 t2)
         {
            this._forward[t1] = t2;
            this._reverse[t2] = t1;
         }

         public Indexer<T1, T2> Forward { get; private set; }
         public Indexer<T2, T1> Reverse { get; private set; }

         /// <summary>
         /// A read-only view over one direction; it exposes lookup only, so writes must go through
         /// Add.
         /// </summary>
         public class Indexer<T3, T4>
         {
            private readonly IDictionary<T3, T4> _dictionary;

            public Indexer(IDictionary<T3, T4> dictionary)
            {
               this._dictionary = dictionary;
            }

            public T4 this[T3 index]
            {
               get
               {
                  // The null check is needed because Dictionary throws on null keys; a null or
                  // missing key returns default (null for strings) instead of throwing.
                  return (index == null || !this._dictionary.ContainsKey(index)) ? default(T4) : this._dictionary[index];
               }

            }
         }
      }

      /// <summary>
      /// Carries the three tables as one value so the Lazy publishes them together and readers
      /// never see a partly built set.
      /// </summary>
      private class CacheData
      {
         public IDictionary<string, string> _structureIdToDiscriminatorFieldName;
         public IDictionary<string, List<string>> _structureIdToDirectInheritorStructureIds;
         public BiDirectionalDictionary<string, string> _structureIdDiscriminatedByMap;
      }

   }
}
