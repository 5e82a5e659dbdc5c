/*
 * Extension methods that read a structure's metadata map; the ApiMetadataManager receiver itself
 * is never used. One method reports whether "DynamicContract" is present, one returns that entry's
 * "service" element string, and one returns the last dot-separated segment of the HasFieldsOf
 * entry's first element. A missing key raises one of the two exception types declared here, not a
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject.DynamicContract
{
   static internal class DynamicContractParameterHelper
   {
      static internal bool IsDynamicContractStructure(this ApiMetadataManager metadataManager,
                                                      Dictionary<string, Metamodel.ElementMap> metadata)
      {
         return metadata.Keys.Contains("DynamicContract");
      }

      static internal string GetInheritorsService(this ApiMetadataManager metadataManager,
                                                  Dictionary<string, Metamodel.ElementMap> metadata)
      {
         // The presence check comes first so that a missing key surfaces as the dedicated
         // exception type.
         if (!metadataManager.IsDynamicContractStructure(metadata))
         {
            throw new InvalidDynamicContractMetadataException("No DynamicContract data found.");
         }

         const string dynamicContractKey = "DynamicContract";
         const string inheritersSourceKey = "service";
         var dynamicContract = metadata[dynamicContractKey];
         Metamodel.ElementValue inheritersSource;
         if (!dynamicContract.GetElements().TryGetValue(inheritersSourceKey, out inheritersSource))
         {
            throw new InvalidDynamicContractMetadataException(String.Format(
               "Unsupported dynamic contract source: '{0}'.", dynamicContract.GetElements().Keys));
         }

         return inheritersSource.GetStringValue();
      }

      static internal string GetSimpleTypeNameFromHasFieldsOfMetadata(this ApiMetadataManager metadataManager,
                                                                      Dictionary<string, Metamodel.ElementMap> metadata)
      {
         if (!metadata.ContainsKey("HasFieldsOf"))
         {
            throw new InvalidHasFieldsOfMetadataException("No HasFieldsOf metadata found.");
         }

         const string hasFieldsOf = "HasFieldsOf";
         // Takes the first element whatever its key; for example, "a.b.Foo" gives "Foo", and a
         // string without a dot is returned whole.
         return
            metadata[hasFieldsOf].GetElements().FirstOrDefault().Value.GetStringValue().Split(".".ToCharArray()).Last();
      }
   }

   internal class InvalidDynamicContractMetadataException : Exception
   {
      internal InvalidDynamicContractMetadataException(String message)
         : base(message)
      {
      }
   }

   public class InvalidHasFieldsOfMetadataException : Exception
   {
      public InvalidHasFieldsOfMetadataException(String message)
         : base(message)
      {
      }
   }
}
