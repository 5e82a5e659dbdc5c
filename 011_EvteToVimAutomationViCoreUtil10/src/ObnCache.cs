/*
 * Caches lists of named objects so repeated lookups can skip fetching them again. Both methods
 * build the same string key from the connection's server address, or the context object's Uid,
 * plus the type name. An entry is stored only once, and nothing here removes or replaces it.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    /// <summary>
    /// Cache for <see cref="EvteTo.VimAutomation.ViCore.Interop.V1.NamedObjectInterop"/> objects.
    /// </summary>
    public class ObnCache
    {
        private readonly Dictionary<string, List<NamedObjectInterop>> _cache =
            new Dictionary<string, List<NamedObjectInterop>>();

        public bool TryGetObjectList(VIAutomation client, Type type, object contextEntity, out List<NamedObjectInterop> result)
        {
            var key = GetKey(client, type, contextEntity);
            return _cache.TryGetValue(key, out result);
        }

        public void InsertObjectList(VIAutomation client, Type type, object contextEntity, List<NamedObjectInterop> list)
        {
            var key = GetKey(client, type, contextEntity);
            // Dictionary.Add throws ArgumentException if the key is already present, so callers
            // should insert only after TryGetObjectList misses.
            _cache.Add(key, list);
        }

        private static string GetKey(VIAutomation client, Type type, object contextEntity)
        {
            var contextId = client.ConnectivityService.ServerAddress;
            if (contextEntity != null)
            {
                // A VIObjectCore context replaces the server address with its Uid. Any other
                // context appends its hash code, so "vc1" gives "vc1\\123::VirtualMachine".
                if (contextEntity is VIObjectCore context) contextId = context.Uid;
                else contextId = $"{contextId}\\{contextEntity.GetHashCode()}";
            }
            return $"{contextId}::{type.Name}";
        }
    }
}
