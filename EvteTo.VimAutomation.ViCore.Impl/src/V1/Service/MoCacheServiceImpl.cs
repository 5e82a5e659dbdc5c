/*
 * Holds wrapper objects by id in a ConcurrentDictionary shared by every caller of this client.
 * MoServiceImpl.GetMoById reads from it, and entries stay until they are replaced, cleared or
 * removed by type.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Objects of one client already read from the server, by id.
   /// </summary>
   public class MoCacheServiceImpl : MoCacheServiceBase
   {
      private readonly ConcurrentDictionary<string, VIObjectInterop> _cache = new ConcurrentDictionary<string, VIObjectInterop>();

      public override void ClearCache() => _cache.Clear();

      public override void AddToCache(string id, VIObjectInterop item) => _cache[id] = item;

      public override VIObjectInterop GetFromCache(string id) => _cache.TryGetValue(id, out var item) ? item : null;

      public override void InvalidateCacheByType(Type[] types)
      {
         // Matches are copied out first and then removed one by one, so an entry added meanwhile
         // can survive.
         foreach (var entry in _cache.Where(e => types.Any(t => t.IsInstanceOfType(e.Value))).ToList())
         {
            _cache.TryRemove(entry.Key, out _);
         }
      }
   }
}
