using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;
using NamedObjectInterop = EvteTo.VimAutomation.ViCore.Interop.V1.NamedObjectInterop;
using Res = EvteTo.VimAutomation.Vds.Impl.Resources.Strings;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   /// <summary>
   /// Resolves distributed switches and port groups by name or by distinguished name for the core
   /// lookup, and keeps a per-provider name cache that must be created before any name lookup runs.
   /// </summary>
   internal class VDCoreObjectInteropCoreServiceProviderImpl
      : ObjectInteropCoreServiceProvider
         , ObjectInteropCoreServiceProvider2
         , ObjectInteropCoreServiceProvider3
   {
      #region ObjectInteropCoreServiceProvider members

      private const string _vds_connection_type = "VIServer";

      /// <summary>
      /// Null until CreateObjectCache runs and again after DestroyObjectCache; GetObjectsByName
      /// locks on it, so a name lookup while it is null throws.
      /// </summary>
      private ObnCache _obnCache;

      public void CreateObjectCache()
      {
         lock (this)
         {
            this._obnCache = new ObnCache();
         }
      }

      public void DestroyObjectCache()
      {
         // This assignment takes no lock, unlike creation, so a lookup already holding the old
         // cache finishes against that old instance.
         this._obnCache = null;
      }

      public List<Sdk.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList,
                                             IList<string> objectNameList,
                                             IList<Type> objectInterfaceTypeList,
                                             IList<object> contextList)
      {
         return this.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
      }

      ///<inheritdoc/>
      public VIObjectCore GetObjectById(string uid)
      {
         VIObjectCore obj = null;

         // Check that the Distinguished Name refers to a VIServer entity.
         if (DistinguishedName.IsOnConnection(uid, _vds_connection_type))
         {
            ObjectRetrievalInfo objectInfo = ParseObjectRetrievalInfo(uid, true);
            if (objectInfo != null)
            {
               // Attempt to get the requested object.
               obj = GetObjectStreamForType(
                        new VDClientImpl(objectInfo.Client),
                        objectInfo.DnKey,
                        new string[] { objectInfo.Id })
                     .SingleOrDefault();
            }
         }

         // If the supplied UID doesn't correspond to a VIObjectCore, the provider will attempt to retrieve it.
         // If the provider does not solve the UID the core ObjectFactory throws a generic error and finishes the operation.
         // Throwing an IndexOutOfRangeException here will cause the ObjectFactory to call the next provider.
         if (obj == null)
         {
            // The core factory moves on to the next provider only for this exception type, so any
            // other failure here would end the whole lookup with a generic error.
            throw new IndexOutOfRangeException();
         }

         return obj;
      }

      public List<Sdk.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList,
                                             IList<string> objectNameList,
                                             IList<Type> objectInterfaceTypeList,
                                             IList<object> contextList,
                                             string contextRelationName)
      {
         var nameList = new List<NamedObjectInterop>();
         var exceptionList = new List<VimException>();

         // One worker per connection that resolves, so servers are queried in parallel; unknown
         // connection ids are skipped silently.
         var workerList = new List<ThreadWorker<List<NamedObjectInterop>>>(connectionIdList.Count);

         foreach (string id in connectionIdList)
         {
            VIAutomation connection1 = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(id);
            if (connection1 != null)
            {
               VDClient client = new VDClientImpl(connection1);
               var thread = new BasicThreadWorker<List<NamedObjectInterop>>(
                   () =>
                   {
                      // Each worker reads the same caller lists through read-only wrappers, so no
                      // worker can change the names, types or contexts another is using.
                      return GetObjectsByName(client,
                         objectNameList.AsReadOnly<string>(),
                         objectInterfaceTypeList.AsReadOnly<Type>(),
                         contextList.AsReadOnly<object>());
                   },
                   String.Format("OBN for connection id: {0}", id));
               workerList.Add(thread);

               thread.Start();
            }
         }

         if (workerList.Count > 0)
         {
            foreach (var thread in workerList)
            {
               // Results are joined in connection order, not completion order, so the output order
               // is stable across runs.
               thread.Wait();
               nameList.AddRange(thread.Result);
               exceptionList.AddRange(thread.ExceptionList);
            }
         }

         // Errors from all connections are reported only after every worker has finished, so one
         // failing server never hides results from the others.
         if (exceptionList.Count > 0)
         {
            foreach (VimException ex in exceptionList)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         return nameList.UpcastList<NamedObjectInterop, Sdk.Interop.V1.NamedObjectInterop>();
      }

      public IEnumerable<VIObjectCore> GetObjectStreamById(params string[] uid)
      {
         // Ids are grouped by connection and object type so each group costs one server request;
         // unsupported or unparsable ids are dropped rather than failing the batch.
         return
            from objectInfo in
            (
               from objectUid in uid
               where IsIdForSupportedObjectType(objectUid)
               let objectInfo = ParseObjectRetrievalInfo(objectUid)
               where objectInfo != null
               select objectInfo
            )
            group objectInfo by new { objectInfo.Client, Type = objectInfo.DnKey }
               into objectGroup
                  from obj in GetObjectStreamForType(new VDClientImpl(objectGroup.Key.Client), objectGroup.Key.Type, objectGroup.Select(objectInfo => objectInfo.Id))
                  select obj;
      }

      public bool IsIdForSupportedObjectType(string uid)
      {
         // Stays false for a null uid, so null ids are reported as unsupported instead of
         // throwing.
         bool? isType = false;

         if (uid != null)
         {
            try
            {
               isType =
                  DistinguishedName.IsOnConnection(uid, _vds_connection_type) &&
                  IsSupportedVdsType(DistinguishedName.GetRdnKey(uid));
            }
            catch(Exception ex)
            {
               // Malformed distinguished names count as unsupported; any other exception is
               // unexpected and is rethrown.
               if (ex is FormatException || ex is IndexOutOfRangeException)
               {
                  isType = false;
               }
               else
               {
                  throw;
               }
            }
         }

         return (bool)isType;
      }

      #endregion

      #region Supported Types

      /// <summary>
      /// Wrapper for an object retrieval's metadata.
      /// </summary>
      private sealed class ObjectRetrievalInfo
      {
         /// <summary>
         /// The vi connection containing the request for an object.
         /// </summary>
         public VIAutomation Client;
         /// <summary>
         /// Distinguished name type of the requested object.
         /// </summary>
         public string DnKey;
         /// <summary>
         /// Unquie identifier of the requested object.
         /// </summary>
         public string Id;
      }

      /// <summary>
      /// Retrieves a batch of VI objects from VIM and returns them as a stream.
      /// </summary>
      /// <param name="vdClient">VDClient used for conducting requests to VI inventory.</param>
      /// <param name="type">Distinguished name type of the given ids.</param>
      /// <param name="ids">Unquie identifiers (MOID) of requested objects.</param>
      /// <returns>Stream of VI objects from one request type.</returns>
      private static IEnumerable<VIObjectCore> GetObjectStreamForType(VDClient vdClient, string type, IEnumerable<string> ids)
      {
         // Unknown types yield nothing, so callers must filter with IsSupportedVdsType first if
         // they want every id to be answered.
         switch (type)
         {
            case "DistributedSwitch":
               foreach (var obj in vdClient.VDSwitchService.GetVDSwitchById(ids))
               {
                  yield return obj;
               }

               break;

            case "DistributedPortgroup":
               // The whole id sequence is materialized here because the port group service takes
               // an array.
               foreach (var obj in vdClient.VDPortgroupService.GetVDPortgroup(ids.ToArray()))
               {
                  yield return obj;
               }

               break;
         }
      }

      /// <summary>
      /// The types of VDS mos being supported.
      /// </summary>
      private static bool IsSupportedVdsType(string type)
      {
         return type == "DistributedSwitch" ||
                type == "DistributedPortgroup";
      }

      /// <summary>
      /// Creates a wrapper of metadata that can be extracded from an Id of an intended mo.
      /// If throwOnFailure is false and the information cannot be retrieved the error will be handled by the error
      /// service and then it is sent back with the wrapper being null. If throwOnFailure is true the handling is
      /// transfered to the caller (exceptions will be thrown on parsing failure).
      /// </summary>
      /// <param name="uid">Distinguished name of the requested mo.</param>
      /// <param name="throwOnFailure">
      /// True throws exceptions on parsing failure, false sends a managable error to the error servie.
      /// </param>
      /// <returns>
      /// Wrapper widrh the metadata of the mo request or null if the metadata cannot be retrived from the Id.
      /// </returns>
      private static ObjectRetrievalInfo ParseObjectRetrievalInfo(string uid, bool throwOnFailure = false)
      {
         ObjectRetrievalInfo objectInfo;

         try
         {
            string connectionDn = DistinguishedName.GetConnectionDn(uid);
            objectInfo = new ObjectRetrievalInfo
            {
               Client = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connectionDn), 
               DnKey = DistinguishedName.GetRdnKey(uid),
               Id = DistinguishedName.GetRdnValue(uid)
            };
         }
         catch(Exception ex)
         {
            // Only parse errors are softened into a reported error; other exceptions always
            // propagate, whatever throwOnFailure says.
            if ((ex is IndexOutOfRangeException || ex is FormatException) && !throwOnFailure)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(new VimException("Vds_Impl_VDCoreObjectInteropCoreServiceProviderImpl_ParseObjectRetrievalInfo_Error", ErrorCategory.InvalidArgument, Res.Vds_Impl_VDCoreObjectInteropCoreServiceProviderImpl_ParseObjectRetrievalInfo_Error, VimExceptionSeverity.Recoverable, uid, ex));
               objectInfo = null;
            } else
            {
               throw;
            }
         }

         return objectInfo;
      }
      #endregion

      #region Helper Methods

      private static List<NamedObjectInterop> FilterCollection(IEnumerable<NamedObjectInterop> nonFilteredCollection, IList<string> nameList)
      {
         var resultList = new List<NamedObjectInterop>();
         // Patterns are built once per call, not once per item; an item is kept if its name
         // matches any pattern.
         var patterns = Sdk.Util10Ps.CommonUtil.CreateMatcher(nameList);
         foreach (var item in nonFilteredCollection)
         {
            if (Sdk.Util10Ps.CommonUtil.MatchAny(patterns, ((NamedObject)item).Name))
            {
               resultList.Add(item);
            }
         }
         return resultList;
      }

      /// <summary>
      /// A single null context means "no scoping entity", which GetObjectListFromServer reads as
      /// all port groups on the server.
      /// </summary>
      private List<object> GetDefaultContextByType(VDClient client, Type interfaceType)
      {
         return new List<object>()
            {
                  (object)null
            };
      }

      #endregion

      #region Virtalization Retrieval

      /// <summary>
      /// Returns all distributed switch and port group NamedObjects that have an interface assignable from the given type and match the given names.
      /// </summary>
      protected virtual List<NamedObjectInterop> GetObjectsByName(VDClient client,
                                                                 ReadOnlyCollection<string> nameList,
                                                                 ReadOnlyCollection<Type> interfaceTypeList,
                                                                 ReadOnlyCollection<object> contextList)
      {
         var resultList = new List<NamedObjectInterop>();
         foreach (Type objectInterfaceType in interfaceTypeList)
         {
            // Once a default is substituted, it is reused for every later interface type in the
            // same call.
            if (contextList == null)
               contextList = this.GetDefaultContextByType(client, objectInterfaceType).AsReadOnly();
            foreach (object context in (IEnumerable)contextList)
            {
               List<NamedObjectInterop> objectListFromCache = null;
               // Checking and filling the cache under one lock keeps concurrent workers from
               // fetching and inserting the same list twice, but it also serializes server fetches
               // across connections.
               lock (this._obnCache)
               {
                  if (!this._obnCache.TryGetObjectList(client.VIClient, objectInterfaceType, context, out objectListFromCache))
                  {
                     objectListFromCache = this.GetObjectListFromServer(client, objectInterfaceType, context);
                     this._obnCache.InsertObjectList(client.VIClient, objectInterfaceType, context, objectListFromCache);
                  }
               }
               resultList.AddRange(objectListFromCache);
            }
         }
         // Name filtering runs after caching, so the cache holds unfiltered lists that later
         // lookups with other names can reuse.
         return FilterCollection(resultList, nameList);
      }

      private List<NamedObjectInterop> GetObjectListFromServer(VDClient client, Type type, object contextEntity)
      {
         // The result is ignored; a disconnected client surfaces as errors from the service calls
         // below.
         client.VIClient.ConnectivityService.TryVerifyIsConnected();
         var resultList = new List<NamedObjectInterop>();

         //Distributed Switch requested
         if (type.IsAssignableFrom(typeof(VDSwitch)))
         {
            resultList.AddRange(client.VDSwitchService.GetVDSwitch(null, null, null, null).UpcastStream<VDSwitchInterop, NamedObjectInterop>());
         }
         //Distributed portgroup requested
         else if (type.IsAssignableFrom(typeof(VDPortgroup)))
         {
            // A context that is not a VDSwitchInterop produces an empty list, not an error.
            if (contextEntity != null)
            {
               //Entity is VDSwitch
               if (contextEntity is VDSwitchInterop)
               {
                  resultList.AddRange(client.VDPortgroupService.GetVDPortgroup(null, (NetworkAdapterInterop[])null, new VDSwitchInterop[] { (VDSwitchInterop)contextEntity }, null).
                      UpcastStream<VDPortgroupInterop, NamedObjectInterop>());
               }
            }
            else
            {
               resultList.AddRange(client.VDPortgroupService.GetVDPortgroup(null, (NetworkAdapterInterop[])null, (VDSwitchInterop[])null, null).
                        UpcastStream<VDPortgroupInterop, NamedObjectInterop>());
            }
         }
         return resultList;
      }
      #endregion

      #region Interop 3

      #region ViInteropObnProvider

      ///<inheritdoc/>
      public void ConfigureViObnProvider(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         // Turns off the core provider's handling of these types so that name lookups do not
         // return duplicate results from two providers.
         obnProvider.DisableObjectTypeSupport(new[] {
            typeof(DistributedPortGroup),
            typeof(DistributedSwitch) });
      }

      ///<inheritdoc/>
      public void ResetViObnProviderConfiguration(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         obnProvider.ResetDisabledTypeSupport();
      }

      #endregion

      #endregion
   }
}
