using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using NamedObjectInterop = EvteTo.VimAutomation.Sdk.Interop.V1.NamedObjectInterop;
using ViCoreNamedObjectInterop = EvteTo.VimAutomation.ViCore.Interop.V1.NamedObjectInterop;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   /// <summary>
   /// Base class for all Vi ObjectInteropCoreServiceProviders
   /// </summary>
   public abstract class BaseObjectInteropCoreServiceProvider : ObjectInteropCoreServiceProvider, ObjectInteropCoreServiceProvider2
   {
      #region Members

      /// <summary>
      /// Shared by all worker threads of a lookup; each access in GetObjectsByName is made under a
      /// lock on this instance, so server fetches for different connections run one at a time.
      /// </summary>
      private ObnCache _obnCache;

      /// <summary>
      /// The collection of supported types
      /// </summary>
      protected abstract Type[] SupportedTypes { get; }

      #endregion

      /// <summary>
      /// Replaces any existing cache, so earlier results are dropped and the next lookups go back
      /// to the server.
      /// </summary>
      public void CreateObjectCache()
      {
         lock (this)
         {
            this._obnCache = new ObnCache();
         }
      }

      /// <summary>
      /// GetObjectsByName locks on the cache, so lookups after this call and before
      /// CreateObjectCache throw rather than run uncached.
      /// </summary>
      public void DestroyObjectCache()
      {
         this._obnCache = null;
      }

      public virtual List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList,
                                             IList<Type> objectInterfaceTypeList, IList<object> contextList)
      {
         return this.GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
      }

      public VIObjectCore GetObjectById(string uid)
      {
         VIObjectCore obj = null;

         if (DistinguishedName.IsOnConnection(uid, "VIServer"))
         {
            var rdnValue = DistinguishedName.GetRdnValue(uid);
            var rdnKey = DistinguishedName.GetRdnKey(uid);
            var connectionId = DistinguishedName.GetConnectionDn(uid);
            var client = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connectionId);
            if (client != null)
               obj = this.GetObjectById(rdnValue, rdnKey, client);
         }
         return obj;
      }

      /// <summary>
      /// Returns an empty list when none of the requested types is in SupportedTypes, without
      /// contacting any connection.
      /// </summary>
      public List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList,
                                             IList<Type> objectInterfaceTypeList, IList<object> contextList,
                                             string contextRelationName)
      {
         var returnObjectCollection = new List<ViCoreNamedObjectInterop>();

         if (objectInterfaceTypeList.Intersect(this.SupportedTypes).Any())
         {
            var exceptionList = new List<VimException>();
            var workerHandleLIst = new List<WaitHandle>();

            foreach (var connectionId in connectionIdList)
            {
               // Connections whose id yields no client are skipped, adding neither a worker nor an
               // error.
               var client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connectionId);
               if (client != null)
               {
                  //Locally defined completeEvent, so one worker will not depend on the others
                  var completedEvent = new AutoResetEvent(false);

                  //Add the wait handle to the list of handles
                  workerHandleLIst.Add(completedEvent);

                  // One thread per connection with a 1 MB stack; the shared result and error lists
                  // are each locked before they are appended to.
                  Thread obnExecutorThread = new Thread(() =>
                  {
                     // Errors of any Exception type reported during the lookup are collected here
                     // rather than raised, then merged into exceptionList after the scope ends.
                     var errorCallback = new StandardErrorCallback().SetCollectedType(typeof (Exception));

                     try
                     {
                        using (new ErrorCallbackScope(errorCallback))
                        {
                           var obnList =
                              this.GetObjectsByName(client, objectNameList,
                                                    objectInterfaceTypeList, contextList);
                           lock (returnObjectCollection)
                           {
                              returnObjectCollection.AddRange(obnList);
                           }
                        }
                        if (errorCallback.CollectedErrors != null)
                        {
                           lock (exceptionList)
                           {
                              exceptionList.AddRange(errorCallback.CollectedErrors);
                           }
                        }
                     }
                     catch (VimException vimException)
                     {
                        lock (exceptionList)
                        {
                           exceptionList.Add(vimException);
                        }
                     }
                     finally
                     {
                        // Must run on every path, since the calling thread waits on this event.
                        completedEvent.Set();
                     }
                  }, 1048576); //1MB

                  obnExecutorThread.Start();
               }
            }

            //wait until the threads are finished and go on
            if (workerHandleLIst.Count > 0)
            {
               // WaitHandle.WaitAll throws on an STA thread when given more than one handle, so
               // there each handle is waited on alone; the order does not matter because every
               // handle has to be signalled before the loop ends.
               switch (Thread.CurrentThread.GetApartmentState())
               {
                  case ApartmentState.STA:
                     foreach (var workerHandle in workerHandleLIst)
                     {
                        WaitHandle.WaitAny(new[] { workerHandle });
                     }
                     break;
                  default:
                     WaitHandle.WaitAll(workerHandleLIst.ToArray());
                     break;
               }
            }

            //Call the error message
            if (exceptionList.Count > 0)
            {
               // Errors are passed on only after all workers finish, so they are reported from the
               // calling thread, not from the workers.
               foreach (var vimException in exceptionList)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
               }
            }
         }
         // Order follows worker completion, not the order of connectionIdList.
         return returnObjectCollection.UpcastList<ViCoreNamedObjectInterop, NamedObjectInterop>();
      }

      /// <summary>
      /// Filter the Object List
      /// </summary>
      /// <param name="nonFilteredCollection"></param>
      /// <param name="nameList"></param>
      /// <returns>Filtered collection of objects.</returns>
      private static List<ViCoreNamedObjectInterop> FilterCollection(IEnumerable<ViCoreNamedObjectInterop> nonFilteredCollection, IList<string> nameList)
      {
         // Objects whose Name matches none of the patterns in nameList are dropped; those matching
         // several patterns are kept only once.
         var filteredCollection = new List<ViCoreNamedObjectInterop>();
         var wildcardList = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.CreateMatcher(nameList);
         foreach (var uObj in nonFilteredCollection)
         {
            if (EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil.MatchAny(wildcardList, uObj.Name))
            {
               filteredCollection.Add(uObj);
            }
         }
         return filteredCollection;
      }

      /// <summary>
      /// A single null entry makes GetObjectsByName run one lookup per type with no context.
      /// </summary>
      private List<object> GetDefaultContextByType(Type interfaceType)
      {
         return new List<object> { null };
      }

      /// <summary>
      /// Searches and retrieves collections of objects of a specific type from a server.
      /// </summary>
      /// <param name="client">The server, where the objects are searched.</param>
      /// <param name="nameList">The list of object names in VI SE.</param>
      /// <param name="interfaceTypeList">The list of object types in VI SE.</param>
      /// <param name="contextList">The context - for which context will be searched.</param>
      /// <returns>A collection of retrieved objects.</returns>
      protected virtual List<ViCoreNamedObjectInterop> GetObjectsByName(VIAutomation client, IList<string> nameList,
                                                                         IList<Type> interfaceTypeList,
                                                                         IList<object> contextList)
      {
         var returnObjectCollection = new List<ViCoreNamedObjectInterop>();
         foreach (var interfaceType in interfaceTypeList)
         {
            // The default context list is assigned only once and kept for every later type in the
            // list, since the parameter itself is overwritten.
            if (contextList == null)
            {
               contextList = this.GetDefaultContextByType(interfaceType);
            }
            foreach (var context in contextList)
            {
               // Check cache
               List<ViCoreNamedObjectInterop> nonFilteredCollection;
               // Checking and inserting under a single lock stops two workers from fetching and
               // inserting the same client, type and context at the same time.
               lock (this._obnCache)
               {
                  if (!this._obnCache.TryGetObjectList(client, interfaceType, context,
                                                      out nonFilteredCollection))
                  {
                     nonFilteredCollection = this.GetObjectListFromServer(client, interfaceType, context);
                     this._obnCache.InsertObjectList(client, interfaceType, context, nonFilteredCollection);
                  }
               }
               // Cached lists are added to the result, not copied; FilterCollection builds a new
               // list, so the cached entries themselves are never changed.
               returnObjectCollection.AddRange(nonFilteredCollection);
            }
         }
         // Filtering by name runs on the combined result of all types and contexts, so the cache
         // always keeps the full unfiltered lists.
         var filteredResult = FilterCollection(returnObjectCollection, nameList);
         return filteredResult;
      }

      protected abstract VIObjectCore GetObjectById(string id, string dnType, VIAutomation client);

      protected abstract List<ViCoreNamedObjectInterop> GetObjectListFromServer(VIAutomation client, Type type,
                                                                                object contextEntity);

      /// <summary>
      /// Disables all the types managed (which means:
      ///   supported, serviced by this ViObnCoreServiceProvider) by this Provider in the ViObnCoreServiceProvider received as a parameter.
      /// </summary>
      /// <param name="obnProvider">The provider used to query VI SE objects in a default way.</param>
      public void ConfigureViObnProvider(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         obnProvider.DisableObjectTypeSupport(this.SupportedTypes);
      }

      /// <summary>
      /// Resets previously disabled types: (removes all the types managed (which means: 
      ///   supported, serviced by this ViObnCoreServiceProvider) by this Provider from the ViObnCoreServiceProvider received as a parameter.
      /// </summary>
      /// <param name="obnProvider">The provider used to query VI SE objects in a default way.</param>
      public void ResetViObnProviderConfiguration(ViCoreObjectInteropCoreServiceProvider obnProvider)
      {
         obnProvider.ResetDisabledTypeSupport();
      }
   }
}
