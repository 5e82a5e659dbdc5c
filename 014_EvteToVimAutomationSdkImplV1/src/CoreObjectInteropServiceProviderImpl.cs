/*
 * Serves object lookups for the interop layer. Server connections are the only kind of object it
 * returns. GetObn picks out requests for VIConnection and returns the registered connections whose
 * names pass CommonUtil.MatchAny against the name list. GetObjectById resolves an id through the
 * connection service and turns any failure into null. The cache methods do nothing.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
    class CoreObjectInteropServiceProviderImpl : ObjectInteropCoreServiceProvider
    {
        public void CreateObjectCache()
        {
            // Currently, we support caching only for legacy objects.
        }

        public void DestroyObjectCache()
        {
            // Currently, we support caching only for legacy objects.
        }

        public List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList)
        {
            List<NamedObjectInterop> retval = new List<NamedObjectInterop>();

            // The interfaceTypeList list needs to be modifier, however, we need
            // to keep the original list. Create a copy of it.
            List<Type> typesToProcess = new List<Type>(objectInterfaceTypeList);

            retval.AddRange(GetServersByName(objectNameList, typesToProcess));

            // Currently this is the only method that is supported from the provider
            return retval;
        }


        private IEnumerable<NamedObjectInterop> GetServersByName(IList<string> objectNameList, List<Type> typesToProcess)
        {
            bool getVisServers = false;

            // Removes every VIConnection entry from the copy. The i-- makes the loop check again
            // the element that moved into the freed slot: with [VIConnection, VIConnection, X],
            // index 0 is checked twice and both entries are removed.
            for (int i = 0; i < typesToProcess.Count; i++)
            {
                if (typesToProcess[i] == typeof(VIConnection))
                {
                    getVisServers = true;
                    typesToProcess.RemoveAt(i);
                    i--;
                }
            }

            List<NamedObjectInterop> retval = new List<NamedObjectInterop>();
            if (getVisServers)
            {
                // Works on a snapshot of the registry, so later changes to connections do not
                // affect this result.
                List<VIConnection> connectionList = new List<VIConnection>(
                    CoreServiceFactory.CoreService.ConnectionService.ConnectionList);

                // Connections are upcast to NamedObject for name filtering, then the matches are
                // downcast to NamedObjectInterop.
                retval.AddRange(CommonUtil.DowncastList<NamedObject, NamedObjectInterop>(
                    FilterCollection(CommonUtil.UpcastList<VIConnection, NamedObject>(connectionList), objectNameList)));
            }

            // All VI Servers are local at the moment.
            return retval;
        }

        /// <summary>
        /// A null uid throws. Any exception from GetConnection, such as the one for an unknown id,
        /// becomes null, and local ids can also give null.
        /// </summary>
        public VIObjectCore GetObjectById(string uid)
        {
            if (uid == null)
            {
                throw new ArgumentNullException();
            }
            else
            {
                try
                {
                    return CoreServiceFactory.CoreService.ConnectionService.GetConnection(uid);
                }
                catch { return null; };
            }
        }


        /// <summary>
        /// Keeps the input order and adds each object whose Name matches any entry in nameList.
        /// </summary>
        public static List<NamedObject> FilterCollection(IEnumerable<NamedObject> nonFilteredCollection, IList<string> nameList)
        {
            List<NamedObject> retval = new List<NamedObject>();
            foreach (NamedObject namedObject in nonFilteredCollection)
            {
                if (EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(nameList, namedObject.Name))
                {
                    retval.Add(namedObject);
                }
            }
            return retval;
        }
    }
}
