/*
 * Declares a cache of VIObjectInterop items keyed by string id, with clearing of the whole cache
 * and invalidation by a set of types.
 */
using System;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface MoCacheService
    {
        void ClearCache();

        void AddToCache(string id, VIObjectInterop item);

        VIObjectInterop GetFromCache(string id);
        void InvalidateCacheByType(Type[] types);
    }
}
