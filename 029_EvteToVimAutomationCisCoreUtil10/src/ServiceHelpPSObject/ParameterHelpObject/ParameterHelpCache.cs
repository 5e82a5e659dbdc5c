/*
 * Keeps help objects for user-defined structure types, keyed by the structure definition's name,
 * which the metadata manager resolves from the type's resource id. Only
 * UserDefinedStructureTypeParameterHelp instances are stored; other help types passed to Add are
 * silently dropped. Types whose definitions share a name share one entry.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServiceHelpPSObject.ParameterHelpObject
{
   public class ParameterHelpCache
   {
      private ApiMetadataManager _metadataManager;
      private Dictionary<string, ServicePSObject.ParameterHelpObject.UserDefinedStructureTypeParameterHelp> _cache = new Dictionary<string, ServicePSObject.ParameterHelpObject.UserDefinedStructureTypeParameterHelp>();

      public ParameterHelpCache(ApiMetadataManager metadataManager)
      {
         this._metadataManager = metadataManager;
      }

      /// <summary>
      /// Yields null for a null type, a type with no user-defined part, or an id without a
      /// definition; TryGet and Add then do nothing.
      /// </summary>
      private string GetCacheKey(Metamodel.Type type)
      {
         string key = null;
         var udt = type?.GetUserDefinedType();
         string id = udt?.GetResourceId();
         if (id != null)
         {
            key = this._metadataManager.GetStructureDefinition(id)?.GetName();
         }

         return key;
      }

      public bool TryGet(Metamodel.Type type, out ServicePSObject.ParameterHelpObject.ParameterHelp helpObject)
      {
         bool found = false;
         helpObject = null;
         string key = this.GetCacheKey(type);
         if (!string.IsNullOrEmpty(key) && this._cache.ContainsKey(key))
         {
            helpObject = this._cache[key];
            found = true;
         }

         return found;
      }

      public void Add(Metamodel.Type type, ServicePSObject.ParameterHelpObject.ParameterHelp parameterHelp)
      {
         var udtParameterHelp = parameterHelp as ServicePSObject.ParameterHelpObject.UserDefinedStructureTypeParameterHelp;
         string key = this.GetCacheKey(type);
         if (!string.IsNullOrEmpty(key) && udtParameterHelp != null)
         {
            // A later Add for the same name replaces the earlier entry.
            this._cache[key] = udtParameterHelp;
         }
      }

   }
}
