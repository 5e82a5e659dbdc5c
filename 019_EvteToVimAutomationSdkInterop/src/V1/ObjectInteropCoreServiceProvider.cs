/*
 * Three provider contracts for object caching and lookup, each with cache create and destroy,
 * GetObn and GetObjectById. The second adds a context relation name to GetObn. The third adds the
 * same parameter, plus lookup of a batch of ids and a check that an id belongs to a supported
 * object type.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public interface ObjectInteropCoreServiceProvider
    {
        void CreateObjectCache();
        void DestroyObjectCache();
        List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList);
        VIObjectCore GetObjectById(string id);
    }

    /// <summary>
    /// None of the three interfaces derives from another, so a provider must implement each version
    /// it supports on its own.
    /// </summary>
    public interface ObjectInteropCoreServiceProvider2
    {
        void CreateObjectCache();
        void DestroyObjectCache();
        List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName);
        VIObjectCore GetObjectById(string id);
    }

    public interface ObjectInteropCoreServiceProvider3
    {
        void CreateObjectCache();
        void DestroyObjectCache();
        List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName);
        VIObjectCore GetObjectById(string uid);
        IEnumerable<VIObjectCore> GetObjectStreamById(string[] uid);
        bool IsIdForSupportedObjectType(string uid);
    }
}
