/*
 * Declares managed-object lookup by id, path or uid, returning typed interop objects or raw view
 * objects. It also declares helpers that map references to uids, implementation types to interface
 * types, and encode or decode object names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public interface MoService
    {
        /// <summary>
        /// retrieveFromCacheIfAvailable defaults to true, so a caller passes false explicitly to
        /// turn that flag off.
        /// </summary>
        T GetMoById<T>(string id, bool retrieveFromCacheIfAvailable = true) where T : class, VIObjectInterop;

        T GetMoByPath<T>(string path) where T : class, VIObjectInterop;

        T GetSmartLazyMo<T>(string uid) where T : VIObjectInterop;

        VIObjectInterop GetMoById(string id);

        VIObjectInterop GetMoById(string id, bool retrieveFromCacheIfAvailable);

        TaskInterop RemoveViObject(VIObjectInterop obj, bool isRequestedAsync);

        /// <summary>
        /// Returns a bool and also hands back an Exception through the out parameter.
        /// </summary>
        bool IsMoExisting(string id, out Exception ex);

        T GetViNetView<T>(string id, string[] propertyList) where T : ViewBase;

        IList<ViewBase> GetViNetView(IEnumerable<string> idList, string[] propertyList);

        IList<EntityViewBase> GetViNetEntityView(string viewType, string beginEntity, NameValueCollection filter, string[] properties);

        Type GetInterfaceType(Type implementationType);

        string MoRefToUid(ManagedObjectReference moRef, string dnKey);

        ObjectContent[] GetMoPropertyList(ManagedObjectReference moRef, string typeName, params string[] propertyNameList);

        string EncodeMoName(string name);

        string DecodeMoName(string name);
    }
}
