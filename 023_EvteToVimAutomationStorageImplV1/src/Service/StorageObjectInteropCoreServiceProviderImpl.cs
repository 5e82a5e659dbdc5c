/*
 * Resolves storage objects on connected servers, either by a distinguished-name UID or by names
 * filtered to requested interface types. A name lookup starts one thread per connection. Each
 * thread fetches whole object lists per type and context from the server, keeps them in the shared
 * _obnCache, and then filters them by name. Results and errors are collected under locks in shared
 * lists, and the calling thread waits on one event per connection. It then passes the collected
 * VimExceptions to the error service and rethrows the first other exception. CreateObjectCache
 * must run before any name lookup, because GetObjectsByName locks on the cache field, and locking
 * on null throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Interop.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Implements both provider interfaces. ConfigureViObnProvider turns the listed storage types
   /// off in the core provider, and ResetViObnProviderConfiguration turns them back on.
   /// </summary>
   internal class StorageObjectInteropCoreServiceProviderImpl : ObjectInteropCoreServiceProvider, ObjectInteropCoreServiceProvider2
   {
      /// <summary>
      /// Shared by every connection thread of a name lookup and guarded by the lock in
      /// GetObjectsByName. It is null until CreateObjectCache runs, and DestroyObjectCache sets it
      /// back to null.
      /// </summary>
      private ViCore.Util10.ObnCache _obnCache;

      /// <summary>
      /// Replaces any existing cache with an empty one, so lists fetched earlier are dropped and
      /// the next lookup goes back to the server.
      /// </summary>
      public void CreateObjectCache()
      {
         lock (this)
         {
            _obnCache = new ViCore.Util10.ObnCache();
         }
      }

      /// <summary>
      /// After this, name lookups throw ArgumentNullException at the lock in GetObjectsByName until
      /// CreateObjectCache is called again.
      /// </summary>
      public void DestroyObjectCache()
      {
         _obnCache = null;
      }

      /// <summary>
      /// Forwards to the five-argument overload with a null relation name.
      /// </summary>
      public List<Sdk.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, 
         IList<Type> objectInterfaceTypeList, IList<object> contextList)
      {
         return GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
      }

      /// <summary>
      ///   Gets an NgVIObject based on its UID.
      /// </summary>
      /// <param name="uid">(Client) The UID</param>
      /// <returns>Returns the object with the specified UID if it doesn't exist it should return null</returns>
      public VIObjectCore GetObjectById(string uid)
      {
         VIObjectCore obj = null;
         // Only UIDs on a VIServer connection are handled; any other UID returns null.
         if (DistinguishedName.IsOnConnection(uid, "VIServer", null))
         {
            // An unknown connection yields null here, and the method then returns null.
            var connectInterop = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(DistinguishedName.GetConnectionDn(uid));
            if (connectInterop != null)
            {
               // The RDN key selects the object kind, and the RDN value is the server-side id
               // passed to the matching service.
               var objectId = DistinguishedName.GetRdnValue(uid);
               var rdnKey = DistinguishedName.GetRdnKey(uid);
               var client = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(connectInterop.ConnectionId);

               // Each case asks for a single id and takes the first returned element if there is
               // one; keys not listed leave obj null.
               switch (rdnKey)
               {
                  case "SpbmStoragePolicy":
                     var storagePolicies = client.SpbmProfileService.GetStoragePolicyById(new string[] { objectId }).CollectStreamToArray();
                     if (!storagePolicies.IsEmpty())
                     {
                        obj = storagePolicies[0];
                     }
                     break;
                  case "SpbmCapability":
                     var capabilities = client.SpbmProfileService.GetSpbmCapability(new string[] { objectId }, null, null).CollectStreamToArray();
                     if (!capabilities.IsEmpty())
                     {
                        obj = capabilities[0];
                     }
                     break;
                  // The id may name a VM or a datastore. The VM lookup runs first, and datastores
                  // are queried only when no VM matches.
                  case "SpbmEntityConfiguration":
                     var vms = client.VIClient.InventoryService.GetVMStream(new string[] { objectId })
                        .CollectStreamToArray();

                     if (!vms.IsEmpty())
                     {
                        var vm = vms[0];
                        // Built with the same fixed arguments as the VM entries in
                        // GetObjectListFromServer.
                        obj = new SpbmVMConfigurationImpl(client, false, null, SpbmComplianceStatusType.nonCompliant, vm, null);

                     }
                     else
                     {
                        var datastores = client.VIClient.StorageService.GetDatastoreStream(null, null, new string[]
                           { objectId }, true).CollectStreamToArray();

                        if (!datastores.IsEmpty())
                        {
                           var datastore = datastores[0];
                           obj = new SpbmDatastoreConfigurationImpl(client, datastore, null);
                        }
                     }
                     break;
                  case "VasaProvider":
                     var vasaProviders = client.SmsStorageService.GetVasaProviderById(new string[] { objectId }, false).CollectStreamToArray();
                     if (!vasaProviders.IsEmpty())
                     {
                        obj = vasaProviders[0];
                     }
                     break;
                  case "VasaStorageArray":
                     var vasaStorageArrays = client.SmsStorageService.GetVasaStorageArrayById(new string[] { objectId }, false).CollectStreamToArray();
                     if (!vasaStorageArrays.IsEmpty())
                     {
                        obj = vasaStorageArrays[0];
                     }
                     break;
                  case "VvolStorageContainer":
                     var vasaStorageContainers = client.SmsStorageService.GetVvolStorageContainerById(new string[] { objectId }).CollectStreamToArray();
                     if (!vasaStorageContainers.IsEmpty())
                     {
                        obj = vasaStorageContainers[0];
                     }
                     break;
                  case "VsanClusterConfiguration":
                     var clusters = client.VIClient.InventoryService.GetClusterStream(new string[] { objectId }).CollectStreamToArray();
                     if (!clusters.IsEmpty())
                     {
                        var cluster = clusters[0];
                        // The cast throws InvalidCastException if the returned item is not a
                        // Cluster.
                        obj = new VsanClusterConfigurationImpl(client, (Cluster)cluster);
                     }
                     break;
                  case "VsanFaultDomain":
                     var vsanFaultDomains = client.VsanService.GetVsanFaultDomainById(new string[] { objectId }).CollectStreamToArray();
                     if (!vsanFaultDomains.IsEmpty())
                     {
                        obj = vsanFaultDomains[0];
                     }
                     break;
                  case "VsanIscsiTarget":
                     var vsanIscsiTargets = client.VsanService.GetVsanIscsiTargetById(new string[] { objectId }).CollectStreamToArray();
                     if (!vsanIscsiTargets.IsEmpty())
                     {
                        obj = vsanIscsiTargets[0];
                     }
                     break;
                  case "VsanIscsiInitiatorGroup":
                     var vsanIscsiInitiatorGroups = client.VsanService.GetVsanIscsiInitiatorGroupById(new string[] { objectId }).CollectStreamToArray();
                     if (!vsanIscsiInitiatorGroups.IsEmpty())
                     {
                        obj = vsanIscsiInitiatorGroups[0];
                     }
                     break;
                  case "SpbmFaultDomain":
                     var faultDomains = client.SpbmReplicationService.GetSpbmFaultDomainById(new string[] { objectId }).CollectStreamToArray();
                     if (!faultDomains.IsEmpty())
                     {
                        obj = faultDomains[0];
                     }
                     break;
                  case "SpbmReplicationGroup":
                     var replicationGroups = client.SpbmReplicationService.GetSpbmReplicationGroupById(new string[] { objectId }).CollectStreamToArray();
                     if (!replicationGroups.IsEmpty())
                     {
                        obj = replicationGroups[0];
                     }
                     break;
                  case "VDisk":
                     var vDisks = client.VDiskService.GetVDiskById(new string[] { objectId }).CollectStreamToArray();
                     if (!vDisks.IsEmpty())
                     {
                        obj = vDisks[0];
                     }
                     break;
                  case "KeyManagementServer":
                     var kmsServers = client.EncryptionService.GetKeyManagementServerById(new string[] { objectId }).CollectStreamToArray();
                     if (!kmsServers.IsEmpty())
                     {
                        obj = kmsServers[0];
                     }
                     break;
                  case "KeyProvider":
                     // Only the part after the first hyphen is sent, so "abc-key-one" becomes
                     // "key-one". An id with no hyphen makes index 1 throw
                     // IndexOutOfRangeException.
                     var keyProviderId = objectId.Split(new[] { '-' }, 2)[1];
                     var keyProviders = client.EncryptionService.GetKeyProviderById(new[] { keyProviderId }).CollectStreamToArray();
                     if (!keyProviders.IsEmpty())
                     {
                        obj = keyProviders[0];
                     }
                     break;
                  case "CnsVolume":
                     var cnsVolumes = client.CnsService.GetCnsVolumeById(new string[] { objectId }).CollectStreamToArray();
                     if (!cnsVolumes.IsEmpty())
                     {
                        obj = cnsVolumes[0];
                     }
                     break;
               }
            }
         }

         return obj;
      }

      /// <summary>
      /// Gets the NgVIObjects (NamedObject and their children) that have names in the provided list and can be assigned to types in the passed list
      /// </summary>
      /// <param name="connectionIdList">The server connections on which to search for objects</param>
      /// <param name="objectNameList">List of names to search for</param>
      /// <param name="objectInterfaceTypeList">List of types used for filtering</param>
      /// <param name="contextList">List of relationship context entities</param>
      /// <param name="contextRelationName"> Name of the expected relation between the provided context and the returned object</param>
      /// <returns>list of found NgVIObjects</returns>
      public List<Sdk.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, 
         IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName)
      {
         // Filled by several threads at once, so every AddRange on it is done under lock (result).
         var result = new List<ViCore.Interop.V1.NamedObjectInterop>();

         // Connections are queried only when at least one requested type is a storage type handled
         // here. Otherwise the method returns an empty list without contacting any server.
         if (objectInterfaceTypeList.Contains(typeof(KeyManagementServer)) ||
             objectInterfaceTypeList.Contains(typeof(KeyProvider)) ||
             objectInterfaceTypeList.Contains(typeof(ViCore.Types.V1.Security.KmsCluster)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmCapability)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmEntityConfiguration)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmFaultDomain)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmReplicationGroup)) ||
             objectInterfaceTypeList.Contains(typeof(SpbmStoragePolicy)) ||
             objectInterfaceTypeList.Contains(typeof(VAIOFilter)) ||
             objectInterfaceTypeList.Contains(typeof(VasaProvider)) ||
             objectInterfaceTypeList.Contains(typeof(VasaStorageArray)) ||
             objectInterfaceTypeList.Contains(typeof(VvolStorageContainer)) ||
             objectInterfaceTypeList.Contains(typeof(VsanClusterConfiguration)) ||
             objectInterfaceTypeList.Contains(typeof(VsanFaultDomain)) ||
             objectInterfaceTypeList.Contains(typeof(VsanIscsiInitiatorGroup)) ||
             objectInterfaceTypeList.Contains(typeof(VsanIscsiTarget)) ||
             objectInterfaceTypeList.Contains(typeof(VsanFileServiceDomain)) ||
             objectInterfaceTypeList.Contains(typeof(VsanFileShare)) ||
             objectInterfaceTypeList.Contains(typeof(VsanFileShareSnapshot)) ||
             objectInterfaceTypeList.Contains(typeof(CnsVolume))
            )
         {
            // exceptionList gathers VimExceptions, both those reported through the error callback
            // and those thrown. otherExceptionList gathers every other exception. completedEvents
            // holds one event for each thread started.
            var exceptionList = new List<Sdk.Types.V1.ErrorHandling.VimException.VimException>();
            var otherExceptionList = new List<Exception>();
            var completedEvents = new List<WaitHandle>();

            foreach (var connectionID in connectionIdList)
            {
               // Connections that yield no client start no thread and add no event, so the wait
               // below never blocks on them.
               var connectInterop = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connectionID);
               if (connectInterop != null)
               {
                  // client is declared inside the loop body, so each thread's closure captures its
                  // own connection's client rather than the last one.
                  var client = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(connectInterop.ConnectionId);
                  // Starts unsignalled; the thread sets it in its finally block, so the wait ends
                  // even if the lookup throws.
                  var completedEvent = new AutoResetEvent(false);
                  completedEvents.Add(completedEvent);

                  // use a background thread to make the call
                  // Passing a value for thread.stacksize parameter in the Thread constructor does not have any effect on windows PowerShell
                  // so resorting to overloaded constructor
                  // https://devblogs.microsoft.com/powershell/configuring-thread-stack-size-on-non-windows-based-platforms/
                  var backgroundCallThread = new Thread(() =>
                  {
                     // use a local callback
                     var localErrorCallback = new Sdk.Util10.ErrorHandling.StandardErrorCallback().SetCollectedType(typeof(Exception));
                     // The outer try/finally guarantees the signal; the inner try sorts failures
                     // into the two exception lists.
                     try
                     {
                        try
                        {
                           // While the scope is open, errors reported through the error callback
                           // go to localErrorCallback instead of the caller's callback. Its
                           // CollectedErrors are merged into exceptionList afterwards.
                           using (new Sdk.Util10.ErrorHandling.ErrorCallbackScope(localErrorCallback))
                           {
                              var namedObjectInteropList = GetObjectsByName(client, objectNameList, objectInterfaceTypeList, contextList);
                              // List<T> is not thread-safe, so concurrent threads must append
                              // under this lock.
                              lock (result)
                              {
                                 result.AddRange(namedObjectInteropList);
                              }
                           }

                           // The null check skips the merge when the callback holds no collected
                           // list.
                           if (localErrorCallback.CollectedErrors != null)
                           {
                              lock (exceptionList)
                              {
                                 exceptionList.AddRange(localErrorCallback.CollectedErrors);
                              }
                           }
                        }
                        catch (Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
                        {
                           lock (exceptionList)
                           {
                              exceptionList.Add(ex);
                           }
                        }
                        catch (Exception ex)
                        {
                           // Kept aside rather than rethrown on the worker thread, where it could
                           // not reach the caller. The calling thread rethrows it after the wait.
                           lock (otherExceptionList)
                           {
                              otherExceptionList.Add(ex);
                           }
                        }
                     }
                     finally
                     {
                        completedEvent.Set();
                     }

                  }, 1024 * 1024);

                  // The thread is created with a maximum stack size of 1024 * 1024 = 1,048,576
                  // bytes. The lookup for this connection runs concurrently with the other
                  // connections.
                  backgroundCallThread.Start();
               }
            }

            // No events means no thread was started, so there is nothing to wait for.
            if (completedEvents.Count > 0)
            {
               if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
               {
                  // WaitHandle.WaitAll() on several handles is not supported on an STA thread,
                  // so wait for each handle separately.
                  foreach (var h in completedEvents)
                  {
                     // Each AutoResetEvent stays signalled until a waiter consumes it, and nothing
                     // else waits on these events. Waiting on them one by one in any order
                     // therefore returns only after every thread has finished.
                     WaitHandle.WaitAny(new[] { h });
                  }
               }
               else
               {
                  WaitHandle.WaitAll(completedEvents.ToArray());
               }
            }

            // Errors are forwarded only after all threads finish, and they are processed on the
            // calling thread in the order the threads added them.
            if (exceptionList.Count > 0)
            {
               // pass all the exceptions to the error service, so if there are multiple connections the user reads them all
               foreach (var error in exceptionList)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               }
            }

            if (otherExceptionList.Count > 0)
            {
               // Only the first collected non-VIM exception is rethrown; ExceptionDispatchInfo
               // keeps its original stack trace. Which one comes first depends on thread
               // completion order, and the gathered results are not returned in this case.
               System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(otherExceptionList[0]).Throw();
            }
         }

         // Converts the list to the Sdk NamedObjectInterop element type that the interface
         // signature expects.
         return CommonUtil.UpcastList<ViCore.Interop.V1.NamedObjectInterop, 
            Sdk.Interop.V1.NamedObjectInterop>(result);
      }

      /// <summary>
      /// Keeps objects whose Name matches any matcher built from nameList. Input order and
      /// duplicates are preserved, and each object is tested once against the whole matcher list.
      /// </summary>
      private static List<ViCore.Interop.V1.NamedObjectInterop> FilterCollection(
         IEnumerable<ViCore.Interop.V1.NamedObjectInterop> nonFilteredCollection, IList<string> nameList)
      {
         var filteredCollection = new List<ViCore.Interop.V1.NamedObjectInterop>();

         var viObjectNameMatcherList = Sdk.Util10Ps.CommonUtil.CreateMatcher(nameList);

         // Filter out all VIObjects whose names don't match the filter criteria
         foreach (var viObject in nonFilteredCollection)
         {
            if (Sdk.Util10Ps.CommonUtil.MatchAny(viObjectNameMatcherList, viObject.Name))
            {
               filteredCollection.Add(viObject);
            }
         }
         return filteredCollection;
      }

      private List<object> GetDefaultContextByType(StorageClient client, Type interfaceType)
      {
         // A one-element list holding null makes the context loop in GetObjectsByName run exactly
         // once, with a null context. The result is the same for every client and type.
         return new List<object> { null };
      }

      /// <summary>
      /// Gets NgVIObjects by name from a given server.
      /// </summary>
      /// <param name="client">The server on which to search for objects</param>
      /// <param name="nameList">List of names to search for</param>
      /// <param name="interfaceTypeList">List used for filtering</param>
      /// <param name="contextList">List of relationship context entities</param>
      /// <returns>List of found NgVIObject entities</returns>
      protected virtual List<ViCore.Interop.V1.NamedObjectInterop> GetObjectsByName(StorageClient client,
         IList<string> nameList, IList<Type> interfaceTypeList, IList<object> contextList)
      {
         // Gathers objects for every requested type and context pair, from the cache or the
         // server, and applies the name filter once at the end. For example, two types with a null
         // contextList give two cache lookups, each with a null context.
         var result = new List<ViCore.Interop.V1.NamedObjectInterop>();

         foreach (var interfaceType in interfaceTypeList)
         {
            if (contextList == null)
            {
               // Once replaced, contextList is no longer null, so the remaining types reuse this
               // default list.
               contextList = GetDefaultContextByType(client, interfaceType);
            }

            foreach (var context in contextList)
            {
               List<ViCore.Interop.V1.NamedObjectInterop> foundObjects;

               // The lock covers both the cache lookup and the server fetch. A list is inserted
               // only once per key, but fetches from different connection threads therefore run
               // one at a time.
               lock (_obnCache)
               {
                  // The cache key is the VI client, the interface type and the context. Different
                  // connections or contexts therefore never share a list.
                  bool listFound = _obnCache.TryGetObjectList(client.VIClient, interfaceType, context, out foundObjects);
                  if (!listFound)
                  {
                     foundObjects = GetObjectListFromServer(client, interfaceType, context);
                     _obnCache.InsertObjectList(client.VIClient, interfaceType, context, foundObjects);
                  }
               }
               
               // Lists for several types or contexts are concatenated, so an object matching more
               // than one requested type can appear more than once.
               result.AddRange(foundObjects);
            }
         }

         return FilterCollection(result, nameList);
      }

      private List<ViCore.Interop.V1.NamedObjectInterop> GetObjectListFromServer(StorageClient client, Type type, object contextEntity)
      {
         // The connection is checked before any service call is made for this type.
         client.VIClient.ConnectivityService.TryVerifyIsConnected();

         var objects = new List<ViCore.Interop.V1.NamedObjectInterop>();

         // Matching uses IsAssignableFrom, so a requested base type selects the first branch whose
         // concrete type derives from it, and only that branch runs. Branch order therefore
         // decides the result for shared base types, and a type matching no branch yields an empty
         // list.
         if (type.IsAssignableFrom(typeof(SpbmStoragePolicy)))
         {
            objects.AddRange(client.SpbmProfileService.GetStoragePolicy().UpcastStream<SpbmStoragePolicyInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(SpbmCapability)))
         {
            objects.AddRange(client.SpbmProfileService.GetSpbmCapability().UpcastStream<SpbmCapabilityInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(SpbmEntityConfiguration)))
         {
            var spbmVMConfigurationEntities = new List<SpbmEntityConfigurationInterop>();

            // VM entries are added before datastore entries, so the returned list holds every VM
            // first, then every datastore.
            var vmStream = client.VIClient.InventoryService.GetVMStream(null, null, true, null);
            var vmIdsList = new List<string>();
            foreach (var vm in vmStream)
            {
               var vmConfig = new SpbmVMConfigurationImpl(client, false, null, SpbmComplianceStatusType.nonCompliant, vm, null);
               spbmVMConfigurationEntities.Add(vmConfig);
               vmIdsList.Add(vm.Uid);
            }

            var datastores = client.VIClient.StorageService.GetDatastoreStream(null, null, (string[])null, true);

            foreach (var ds in datastores)
            {
               var spbmDsConfig = new SpbmDatastoreConfigurationImpl(client, ds, null);
               spbmVMConfigurationEntities.Add(spbmDsConfig);
            }

            objects.AddRange(spbmVMConfigurationEntities.UpcastStream<SpbmEntityConfigurationInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VAIOFilter)))
         {
            objects.AddRange(client.IOFilterService.GetIOFilter().UpcastStream<VAIOFilterInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VasaProvider)))
         {
            objects.AddRange(client.SmsStorageService.GetVasaProviderByName().UpcastStream<VasaProviderInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VasaStorageArray)))
         {
            objects.AddRange(client.SmsStorageService.GetVasaStorageArray().UpcastStream<VasaStorageArrayInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VvolStorageContainer)))
         {
            objects.AddRange(client.SmsStorageService.GetVvolStorageContainer().UpcastStream<VvolStorageContainerInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanClusterConfiguration)))
         {
            objects.AddRange(client.VsanService.GetVsanClusterConfiguration().UpcastStream<VsanClusterConfigurationInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanFaultDomain)))
         {
            // A VsanClusterConfiguration context limits the query to that configuration's cluster;
            // any other context, including null, queries all fault domains.
            if (contextEntity is VsanClusterConfiguration)
            {
               var cluster = (contextEntity as VsanClusterConfiguration).Cluster;
               // The as-cast yields null inside the array if the cluster is not a ClusterInterop.
               objects.AddRange(client.VsanService.GetVsanFaultDomain(new[] { cluster as ClusterInterop }).UpcastList<VsanFaultDomainInterop, ViCore.Interop.V1.NamedObjectInterop>());
            }
            else
            {
               objects.AddRange(client.VsanService.GetVsanFaultDomain().UpcastStream<VsanFaultDomainInterop, ViCore.Interop.V1.NamedObjectInterop>());
            }
         }
         else if (type.IsAssignableFrom(typeof(VsanIscsiTarget)))
         {
            objects.AddRange(client.VsanService.GetVsanIscsiTarget().UpcastStream<VsanIscsiTargetInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanIscsiInitiatorGroup)))
         {
            objects.AddRange(client.VsanService.GetVsanIscsiInitiatorGroup().UpcastStream<VsanIscsiInitiatorGroupInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanFileServiceDomain)))
         {
            objects.AddRange(client.VsanService.GetVsanFileServiceDomain(null, null).UpcastStream<VsanFileServiceDomainInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanFileShare)))
         {
            objects.AddRange(client.VsanService.GetVsanFileShare(null, null, null).UpcastStream<VsanFileShareInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(VsanFileShareSnapshot)))
         {
            objects.AddRange(client.VsanService.GetVsanFileShareSnapshot(null, null, null, null).UpcastStream<VsanFileShareSnapshotInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(SpbmFaultDomain)))
         {
            objects.AddRange(client.SpbmReplicationService.GetSpbmFaultDomain().UpcastStream<SpbmFaultDomainInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(SpbmReplicationGroup)))
         {
            objects.AddRange(client.SpbmReplicationService.GetSpbmReplicationGroup().UpcastStream<SpbmReplicationGroupInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(KeyManagementServer)))
         {
            objects.AddRange(client.EncryptionService.GetKeyManagementServer().UpcastStream<KeyManagementServerInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(KeyProvider)))
         {
            objects.AddRange(client.EncryptionService.GetKeyProvider().UpcastStream<KeyProviderInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(ViCore.Types.V1.Security.KmsCluster)))
         {
            // KmsCluster comes from the ViCore security types but is served here through the
            // encryption service.
            objects.AddRange(client.EncryptionService.GetKmsCluster(null).UpcastStream<KmsClusterInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }
         else if (type.IsAssignableFrom(typeof(CnsVolume)))
         {
            objects.AddRange(client.CnsService.GetCnsVolume().UpcastStream<CnsVolumeInterop, ViCore.Interop.V1.NamedObjectInterop>());
         }

         return objects;
      }

      /// <summary>
      /// Disables the listed storage types in the core provider, so that provider stops handling
      /// them.
      /// </summary>
      public void ConfigureViObnProvider(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         obnProvider.DisableObjectTypeSupport(new[] { typeof(KeyManagementServer),
            typeof(KeyProvider),
            typeof(SpbmCapability),
            typeof(SpbmEntityConfiguration),
            typeof(SpbmFaultDomain),
            typeof(SpbmReplicationGroup),
            typeof(SpbmStoragePolicy),
            typeof(VAIOFilter),
            typeof(VasaProvider),
            typeof(VasaStorageArray),
            typeof(VvolStorageContainer),
            typeof(VsanClusterConfiguration),
            typeof(VsanFaultDomain),
            typeof(VsanIscsiInitiatorGroup),
            typeof(VsanIscsiTarget), 
            typeof(CnsVolume) });
      }

      /// <summary>
      /// Undoes ConfigureViObnProvider by clearing the core provider's set of disabled types.
      /// </summary>
      public void ResetViObnProviderConfiguration(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         obnProvider.ResetDisabledTypeSupport();
      }
   }
}
