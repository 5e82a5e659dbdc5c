/*
 * Resolves storage objects by name or by a distinguished-name uid for the shared object-lookup
 * service. A name lookup starts one thread per connected server. Each thread lists every object of
 * each requested type, keeps that full list in a shared cache keyed by client, type and context,
 * and then filters it with the name patterns. The threads merge their results under locks, and
 * their errors are split into VimExceptions and other exceptions, which are handled after every
 * thread has finished. CreateObjectCache must run before any name lookup, because the lookup locks
 * on the cache field and locking a null reference throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Util10;
using NamedObjectInterop = EvteTo.VimAutomation.ViCore.Interop.V1.NamedObjectInterop;
using SdkNamedObjectInterop = EvteTo.VimAutomation.Sdk.Interop.V1.NamedObjectInterop;
using PsCommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;
using SpbmCapabilityInterop = EvteTo.VimAutomation.Storage.Interop.V1.Spbm.SpbmCapabilityInterop;
using SpbmStoragePolicyInterop = EvteTo.VimAutomation.Storage.Interop.V1.Spbm.SpbmStoragePolicyInterop;
using SpbmEntityConfigurationInterop = EvteTo.VimAutomation.Storage.Interop.V1.Spbm.SpbmEntityConfigurationInterop;
using SpbmStoragePolicy = EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmStoragePolicy;
using SpbmCapability = EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmCapability;
using SpbmEntityConfiguration = EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmEntityConfiguration;
using VAIOFilterInterop = EvteTo.VimAutomation.Storage.Interop.V1.IoFilter.VAIOFilterInterop;
using VasaProviderInterop = EvteTo.VimAutomation.Storage.Interop.V1.Sms.VasaProviderInterop;
using VasaStorageArrayInterop = EvteTo.VimAutomation.Storage.Interop.V1.Sms.VasaStorageArrayInterop;
using VsanClusterConfigurationInterop = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.VsanClusterConfigurationInterop;
using SpbmFaultDomainInterop = EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication.SpbmFaultDomainInterop;
using SpbmReplicationGroupInterop = EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication.SpbmReplicationGroupInterop;
using SpbmReplicationGroup = EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication.SpbmReplicationGroup;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Implements both provider interfaces. The only instance state is the name cache, so one
   /// instance serves every connection and all of its threads.
   /// </summary>
   internal class StorageCoreObjectInteropCoreServiceProviderImpl : ObjectInteropCoreServiceProvider, ObjectInteropCoreServiceProvider2
   {
      #region Cache
      /// <summary>
      /// Holds full per-type object lists between lookups. It is null until CreateObjectCache runs,
      /// and null again after DestroyObjectCache.
      /// </summary>
      private ObnCache _obnCache;
      public void CreateObjectCache()
      {
         // Swaps in a new empty cache, so objects listed before this call are fetched from the
         // server again on the next lookup.
         lock (this)
         {
            this._obnCache = new ObnCache();
         }
      }

      public void DestroyObjectCache()
      {
         // Until CreateObjectCache runs again, name lookups that reach GetObjectsByName cannot
         // lock the null field.
         this._obnCache = null;
      }
      #endregion
      #region interop implementation

      public List<SdkNamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList)
      {
         // Runs the same lookup as the five-argument overload, with a null relation name.
         return this.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
      }

      public VIObjectCore GetObjectById(string uid)
      {
         // Stays null unless the uid is on a VIServer connection whose client still exists and
         // whose RDN key matches one of the cases below.
         VIObjectCore result = null;

         if (DistinguishedName.IsOnConnection(uid, "VIServer", null))
         {
            VIAutomation client = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(DistinguishedName.GetConnectionDn(uid));

            if (client != null)
            {
               // The RDN value carries the object id and the RDN key selects the service to ask.
               // For example, a uid whose key is VDisk goes to the VDisk service with its value as
               // the only id.
               string elementValue = DistinguishedName.GetRdnValue(uid);
               string elementKey = DistinguishedName.GetRdnKey(uid);

               // The storage client is found through the same connection id as the core client, so
               // both queries reach the same server.
               StorageClient storageClient = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(client.ConnectionId);

               switch (elementKey)
               {
                  case "SpbmStoragePolicy":
                     // Each case asks its service for a one-element id array and takes the first
                     // result, or leaves result null when the stream is empty.
                     var storagePolicies = CommonUtil.CollectStreamToArray<SpbmStoragePolicyInterop>(storageClient.SpbmProfileService.GetStoragePolicyById(new[] { elementValue }));
                     if (!CommonUtil.IsEmpty(storagePolicies))
                     {
                           result = storagePolicies[0];
                     }
                     break;

                  case "SpbmCapability":
                     var capabilities = CommonUtil.CollectStreamToArray<SpbmCapabilityInterop>(storageClient.SpbmProfileService.GetSpbmCapability(new[] { elementValue }, null));
                     if (!CommonUtil.IsEmpty(capabilities))
                     {
                           result = capabilities[0];
                     }
                     break;

                  case "SpbmEntityConfiguration":
                     // An entity configuration id can name either a VM or a cluster. VMs are tried
                     // first, and clusters only when no VM matches.
                     var vms = CommonUtil.CollectStreamToArray<EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VirtualMachineInterop>(storageClient.VIClient.InventoryService.GetVMStream(new [] { elementValue }, null, null, null, false));
                     if (!CommonUtil.IsEmpty(vms))
                     {
                           var vm = vms[0];
                           // The VM is wrapped with compliance status unknown, and no compliance
                           // query is made here.
                           result = new SpbmVMConfigurationImpl(storageClient, false, null, SpbmComplianceStatusType.unknown, vm, null);
                     }
                     else
                     {
                           var clusters = CommonUtil.CollectStreamToArray<EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop>(storageClient.VIClient.InventoryService.GetClusterStream(null, new [] { elementValue }, null, false, null, null));

                           if (!CommonUtil.IsEmpty(clusters))
                           {
                              var cluster = clusters[0];
                              result = new SpbmClusterConfigurationImpl(storageClient, cluster, false);
                           }
                     }

                     break;

                  case "VsanClusterConfiguration":
                     var vsan_clusters = CommonUtil.CollectStreamToArray<EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop>(storageClient.VIClient.InventoryService.GetClusterStream(null, new[] { elementValue }, null, false, null, null));

                     if (CommonUtil.IsEmpty(vsan_clusters))
                     {
                           // With no matching cluster, result stays null.
                           break;
                     }

                     var vsan_cluster = vsan_clusters[0];
                     result = new VsanClusterConfigurationImpl(storageClient, vsan_cluster);
                     break;

                  case "VsanFaultDomain":
                     var vsan_fds = CommonUtil.CollectStreamToArray<VsanFaultDomainInterop>(storageClient.VsanService.GetVsanFaultDomainById(new[] { elementValue }));
                     if (!CommonUtil.IsEmpty(vsan_fds))
                     {
                           result = vsan_fds[0];
                     }
                     break;

                  case "SpbmFaultDomain":
                     var spbm_sites = CommonUtil.CollectStreamToArray<SpbmFaultDomainInterop>(storageClient.SpbmReplicationService.GetSpbmFaultDomainById(new[] { elementValue }));
                     if (!CommonUtil.IsEmpty(spbm_sites))
                     {
                           result = spbm_sites[0];
                     }
                     break;

                  case "SpbmReplicationGroup":
                     var replicationGroups = CommonUtil.CollectStreamToArray<SpbmReplicationGroupInterop>(storageClient.SpbmReplicationService.GetSpbmReplicationGroupById(new[] { elementValue }));
                     if (!CommonUtil.IsEmpty(replicationGroups))
                     {
                           result = replicationGroups[0];
                     }
                     break;

                  case "VDisk":
                     var vdisks = CommonUtil.CollectStreamToArray<EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk.VDiskInterop>(storageClient.VDiskService.GetVDiskById(new[] { elementValue }));
                     if (!CommonUtil.IsEmpty(vdisks))
                     {
                           result = vdisks[0];
                     }
                     break;
               }
            }
         }

         // Unknown RDN keys, a missing client and empty query results all end here as null.
         return result;
      }

      public List<SdkNamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName)
      {
         // The list is filled by the worker threads below, so its order across connections depends
         // on thread timing.
         var objectList = new List<NamedObjectInterop>();

         // When none of the requested types is one of these storage types, no thread starts and an
         // empty list is returned, which leaves other types to other providers.
         if (objectInterfaceTypeList.Contains(typeof(SpbmStoragePolicy)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmCapability)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmEntityConfiguration)) ||
             objectInterfaceTypeList.Contains(typeof(VAIOFilter)) ||
             objectInterfaceTypeList.Contains(typeof(VasaProvider)) ||
             objectInterfaceTypeList.Contains(typeof(VasaStorageArray)) ||
             objectInterfaceTypeList.Contains(typeof(VsanFaultDomain)) ||
             objectInterfaceTypeList.Contains(typeof(VsanClusterConfiguration)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmFaultDomain)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmReplicationGroup)))
         {
            // VimExceptions are kept apart from other exceptions: each one is passed to the error
            // service, while only the first other exception is rethrown.
            List<VimException> exceptionList = new List<VimException>();
            List<Exception> otherExceptionList = new List<Exception>();
            // Holds one event per started thread. A connection with no client adds no event.
            List<WaitHandle> waitHandleList = new List<WaitHandle>();

            foreach (string connectionId in connectionIdList)
            {
               VIAutomation client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connectionId);

               if (client != null)
               {
                  StorageClient storageClient = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(client.ConnectionId);

                  // Check to see if any exceptions happened during the multi-threading operation.
                  AutoResetEvent completedEvent = new AutoResetEvent(false);

                  waitHandleList.Add(completedEvent);

                  // Each connection gets its own thread with a maximum stack size of 1048576 bytes
                  // (1 MiB), so several servers are queried at the same time.
                  Thread t = new Thread(delegate ()
                  {
                     // While the scope below is active, errors reported through this callback are
                     // collected for the Exception type and its subtypes. They are moved into
                     // exceptionList after the scope closes.
                     StandardErrorCallback errorCallback = new StandardErrorCallback(null).SetCollectedType(new Type[] { typeof(Exception) });

                     try
                     {
                        using (new ErrorCallbackScope(errorCallback))
                        {
                           // Both calls share the instance cache, and GetObjectsByName locks it
                           // for each type and context.
                           List<NamedObjectInterop> targetEntities = GetObjectsByName(storageClient, objectNameList, objectInterfaceTypeList, contextList);

                           // Lock the result list to get and merge the temporal results
                           lock (objectList)
                           {
                              // objectList is shared by every thread and List is not thread-safe,
                              // so AddRange must stay under the lock.
                              objectList.AddRange(targetEntities);
                           }
                        }

                        if (errorCallback.CollectedErrors != null)
                        {
                           // Lock the exception list to merge the collected errors
                           lock (exceptionList)
                           {
                              exceptionList.AddRange(errorCallback.CollectedErrors);
                           }
                        }
                     }
                     catch (VimException e)
                     {
                        lock (exceptionList)
                        {
                           // A thrown VimException joins the collected errors and is reported
                           // later instead of ending the call.
                           exceptionList.Add(e);
                        }
                     }
                     catch (Exception e)
                     {
                        lock (otherExceptionList)
                        {
                           // Any other failure is stored so that it can be rethrown on the calling
                           // thread after all the threads have ended.
                           otherExceptionList.Add(e);
                        }
                     }
                     finally
                     {
                        // The event is set in finally, so the wait below is released even when the
                        // lookup throws. Without it, the calling thread would block forever.
                        completedEvent.Set();
                     }
                  }, 1048576);

                  t.Start();
               }
            }

            // With no started threads there is nothing to wait for, and WaitAll throws on an empty
            // array.
            if (waitHandleList.Count > 0)
            {
               // Sta thread can't call WaitAll on multiple handles.
               if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
               {
                  // So, on Sta thread, call WaitAny.
                  foreach (var waitHandle in waitHandleList)
                  {
                     // Waiting on each handle in turn returns only after every thread has
                     // signalled. This gives the same result as WaitAll without a multi-handle
                     // wait on an STA thread.
                     WaitHandle.WaitAny(new WaitHandle[] { waitHandle });
                  }
               }
               else
               {
                  WaitHandle.WaitAll(waitHandleList.ToArray());
               }
            }

            if (exceptionList.Count > 0)
            {
               foreach (var ex in exceptionList)
               {
                  // Each collected VimException goes to the error service in the order it was
                  // gathered, before any other exception is rethrown.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
            }

            if (otherExceptionList.Count > 0)
            {
               // Only the first other exception is rethrown, and ExceptionDispatchInfo keeps its
               // original stack trace. The remaining exceptions and the merged results are
               // dropped. For example, if two connections each fail with a non-Vim exception, the
               // caller sees just one of them.
               ExceptionDispatchInfo.Capture(otherExceptionList[0]).Throw();
            }
         }

         // Converts the merged list to the SDK interop list type that the interface returns.
         return CommonUtil.UpcastList<NamedObjectInterop, SdkNamedObjectInterop>(objectList);
      }

      #endregion
      #region Query Routines
      private static List<NamedObjectInterop> FilterCollection(IEnumerable<NamedObjectInterop> nonFilteredCollection, IList<string> nameList)
      {
         //
         // This routine takes a non-filtered collection and a list a string that represents
         // name filters.  This method returns a new collection of matched objects (based
         // on name filter).
         //
         var result = new List<NamedObjectInterop>();
         // Make a matcher out of the name lists.
         var matcherList = PsCommonUtil.CreateMatcher(nameList);
         // Go over the list of input objects.
         foreach (var item in nonFilteredCollection)
         {
            //Check if the name of the object match ANY of the filters
            if (PsCommonUtil.MatchAny(matcherList, item.Name))
            {
               // Input order is kept, and an item is added at most once even when several patterns
               // match its name.
               result.Add(item);
            }
         }

         return result;
      }

      private List<object> GetDefaultContextByType(StorageClient client, Type interfaceType)
      {
         // Ignores both arguments and returns a list with one null entry, so the caller's context
         // loop runs once with no context.
         var contextObjects = new List<object>();

         contextObjects.Add(null);

         return contextObjects;
      }

      /// <summary>
      /// Every requested type is listed in full for each context, from the cache or the server. All
      /// lists are joined and then filtered once. A type that matches no branch in
      /// GetObjectListFromServer adds an empty list, and that empty list is cached as well.
      /// </summary>
      protected virtual List<NamedObjectInterop> GetObjectsByName(StorageClient client, IList<string> nameList, IList<Type> interfaceTypeList, IList<object> contextList)
      {
         var allEntities = new List<NamedObjectInterop>();

         foreach (System.Type type in interfaceTypeList)
         {
            if (contextList == null)
            {
               // Once replaced, contextList stays non-null, so the default built for the first
               // type is reused for the rest. Since the default never depends on the type, each
               // type still gets the single null context.
               contextList = this.GetDefaultContextByType(client, type);
            }

            foreach (object contextEntity in contextList)
            {
               // First scan the Cache for the object
               List<NamedObjectInterop> retValue;

               // The lock also covers the server fetch, which keeps the check-then-insert atomic.
               // Threads for other connections wait here while one connection fills its entry, so
               // server calls made through this path run one at a time.
               lock (_obnCache)
               {
                  bool cacheResult = this._obnCache.TryGetObjectList(client.VIClient, type, contextEntity, out retValue);
                  if (!cacheResult)
                  {
                     // Didn't find a result, pick the object from the server
                     retValue = this.GetObjectListFromServer(client, type, contextEntity);
                     // Then insert the data into the cache
                     this._obnCache.InsertObjectList(client.VIClient, type, contextEntity, retValue);
                  }
               }

               // Unfiltered lists from every type and context are joined here before filtering.
               allEntities.AddRange(retValue);
            }
         }

         //
         // Since results were cached, we need to check if the result needs to be filtered by name.
         //
         return FilterCollection(allEntities, nameList);
      }
      #endregion

      #region Provider logic

      /// <summary>
      /// Returns every object for the first branch whose type the requested type can accept, or an
      /// empty list if no branch fits. The order of the checks therefore decides the result for a
      /// requested type that several branch types derive from.
      /// </summary>
      private List<NamedObjectInterop> GetObjectListFromServer(StorageClient client, Type type, object contextEntity)
      {
         // Check whether we're connected. If we're connected, verify the session. Otherwise, don't
         // throw any exceptions because this occurs while connecting --  so
         // they're NOT unexpected.
         client.VIClient.ConnectivityService.TryVerifyIsConnected();

         List<NamedObjectInterop> targetEntities = new List<NamedObjectInterop>();

         // IsAssignableFrom is true when the requested type is SpbmStoragePolicy or a type it
         // derives from. For example, requesting SpbmStoragePolicy itself enters this branch and
         // skips all later checks.
         if (type.IsAssignableFrom(typeof(SpbmStoragePolicy)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<SpbmStoragePolicyInterop, NamedObjectInterop>(
               client.SpbmProfileService.GetStoragePolicy(false, false, null, null, null, null)));
         }
         else if (type.IsAssignableFrom(typeof(SpbmCapability)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<SpbmCapabilityInterop, NamedObjectInterop>(
               client.SpbmProfileService.GetSpbmCapability(null, null)));
         }
         else if (type.IsAssignableFrom(typeof(SpbmEntityConfiguration)))
         {
            List<SpbmEntityConfigurationInterop> spbmEntityConfigurationInterop = new List<SpbmEntityConfigurationInterop>();

            // Every VM and then every cluster becomes an entity configuration with compliance
            // unknown, so VMs come first in the list and clusters after them.
            IEnumerable<EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VirtualMachineInterop> vms = client.VIClient.InventoryService.GetVMStream(null, null, true, null);
            List<string> vmUidList = new List<string>();

            foreach (var vm in vms)
            {
               var newVm = new SpbmVMConfigurationImpl(client, false, null, SpbmComplianceStatusType.unknown, vm, null);
               spbmEntityConfigurationInterop.Add(newVm);
               vmUidList.Add(vm.Uid);
            }

            foreach (var spbmClusterConfigurationInterop in client.VIClient.InventoryService.GetClusterStream(null, null, null, true, null, null))
            {
               var vm = new SpbmClusterConfigurationImpl(client, spbmClusterConfigurationInterop, false);
               spbmEntityConfigurationInterop.Add(vm);
            }

            targetEntities.AddRange(CommonUtil.UpcastStream<SpbmEntityConfigurationInterop, NamedObjectInterop>(spbmEntityConfigurationInterop));
         }
         else if (type.IsAssignableFrom(typeof(VAIOFilter)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<VAIOFilterInterop, NamedObjectInterop>(
               client.IOFilterService.GetIOFilter(null, null, null)));
         }
         else if (type.IsAssignableFrom(typeof(VasaProvider)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<VasaProviderInterop, NamedObjectInterop>(
               client.SmsStorageService.GetVasaProviderByName(null, refresh: false)));
         }
         else if (type.IsAssignableFrom(typeof(VasaStorageArray)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<VasaStorageArrayInterop, NamedObjectInterop>(
               client.SmsStorageService.GetVasaStorageArray(null, null, refresh: false)));
         }
         else if (type.IsAssignableFrom(typeof(VsanClusterConfiguration)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<VsanClusterConfigurationInterop, NamedObjectInterop>(
               client.VsanService.GetVsanClusterConfiguration(null)));
         }
         else if (type.IsAssignableFrom(typeof(VsanFaultDomain)))
         {
            // Before API version 6.5 this branch adds nothing. The result is an empty list, which
            // GetObjectsByName still caches.
            if (client.VIClient.ConnectivityService.IsApiVersionSupported(6, 5))
            {
               // A VsanClusterConfiguration context narrows the query to that configuration's
               // cluster. Any other context, including the default null, queries with no cluster
               // filter.
               if (contextEntity is VsanClusterConfiguration)
               {
                  var cluster = ((VsanClusterConfiguration)contextEntity).Cluster;

                  targetEntities.AddRange(CommonUtil.UpcastList<VsanFaultDomainInterop, NamedObjectInterop>(
                     client.VsanService.GetVsanFaultDomain(new EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop[] { cluster as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop }, null, null)));
               }
               else
               {
                  targetEntities.AddRange(CommonUtil.UpcastStream<VsanFaultDomainInterop, NamedObjectInterop>(
                     client.VsanService.GetVsanFaultDomain(null, null, null)));
               }
            }
         }
         else if (type.IsAssignableFrom(typeof(SpbmFaultDomain)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<SpbmFaultDomainInterop, NamedObjectInterop>(
               client.SpbmReplicationService.GetSpbmFaultDomain(null, null)));
         }
         else if (type.IsAssignableFrom(typeof(SpbmReplicationGroup)))
         {
            targetEntities.AddRange(CommonUtil.UpcastStream<SpbmReplicationGroupInterop, NamedObjectInterop>(
               client.SpbmReplicationService.GetSpbmReplicationGroup(null, null, null, false)));
         }

         return targetEntities;
      }
      #endregion

      #region IPS 

      #region ViObnProvider Configuratiion
      public void ConfigureViObnProvider(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         // Disables these types on the core provider, so their name lookups are left to this
         // class. ResetViObnProviderConfiguration is the counterpart.
         obnProvider.DisableObjectTypeSupport(new Type[]
            {
               typeof(SpbmStoragePolicy),
               typeof(SpbmCapability),
               typeof(SpbmEntityConfiguration),
               typeof(VAIOFilter),
               typeof(VasaProvider),
               typeof(VasaStorageArray),
               typeof(VsanFaultDomain),
               typeof(VsanClusterConfiguration),
               typeof(VsanFaultDomain),
               typeof(SpbmFaultDomain),
               typeof(SpbmReplicationGroup)
            });
      }

      public void ResetViObnProviderConfiguration(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         // Undoes ConfigureViObnProvider through the core provider's own reset.
         obnProvider.ResetDisabledTypeSupport();
      }
     #endregion
     #endregion
  }
}
