/*
 * Converts between ids, server views and wrapper objects for one client. GetMoById first checks
 * the cache service by the reference's string form, then reads the view through the client's
 * VimClient and picks a wrapper by the view's type. Server faults of type VimException are turned
 * into the error service's converted error. The remaining members map uids to references,
 * implementation classes to their interfaces, and escaped names to plain ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Managed objects of one server by id: the binding's views, and the objects the parts are given.
   /// </summary>
   public class MoServiceImpl : MoServiceBase
   {
      private readonly VIAutomationImpl _client;

      public MoServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      /// <summary>
      /// Read through the client on every use, so it always follows the client's current connection
      /// object.
      /// </summary>
      private VimClient Vim => _client.Connectivity.ViNetClient;

      /// <summary>
      /// The object for a view, by the view's type; null for a type that has no object here.
      /// </summary>
      internal VIObjectInterop Wrap(ViewBase view)
      {
         // Cases are tested in order, so a vApp view reaches the VirtualApp case before the
         // ResourcePool case and gives null. A null view or an unlisted type also gives null.
         switch (view)
         {
            case ClusterComputeResource cluster:
               return new ClusterImpl(_client, cluster);
            case HostSystem host:
               return new VMHostImpl(_client, host);
            case EvteTo.Vim.Datastore datastore:
               return new DatastoreImpl(_client, datastore);
            case EvteTo.Vim.VirtualMachine vm:
               return new VirtualMachineImpl(_client, vm);
            case EvteTo.Vim.Datacenter datacenter:
               return new DatacenterImpl(_client, datacenter);
            case EvteTo.Vim.Folder folder:
               return new FolderImpl(_client, folder);
            case EvteTo.Vim.VirtualApp _:
               return null;
            case EvteTo.Vim.ResourcePool pool:
               return new ResourcePoolImpl(_client, pool);
            case EvteTo.Vim.Network network:
               return new NetworkImpl(_client, network);
            default:
               return null;
         }
      }

      /// <summary>
      /// Takes an object id ("Type-value") or its uid.
      /// </summary>
      private static ManagedObjectReference ToMoRef(string id)
      {
         // A distinguished-name uid is reduced to its RDN value before the reference is built; any
         // other string is used as it is.
         return new ManagedObjectReference(DistinguishedName.IsDistinguishedName(id) ? DistinguishedName.GetRdnValue(id) : id);
      }

      /// <summary>
      /// The cast throws InvalidCastException when the object is not a T; a null result passes.
      /// </summary>
      public override T GetMoById<T>(string id, bool retrieveFromCacheIfAvailable) => (T)GetMoById(id, retrieveFromCacheIfAvailable);

      public override T GetSmartLazyMo<T>(string uid) => (T)GetMoById(uid, true);

      public override VIObjectInterop GetMoById(string id) => GetMoById(id, true);

      /// <summary>
      /// Reads the object from the server, unless the cache holds it and the caller allows that.
      /// </summary>
      public override VIObjectInterop GetMoById(string id, bool retrieveFromCacheIfAvailable)
      {
         var moRef = ToMoRef(id);
         // Nothing in this class adds cache entries, so a hit depends on the cache service having
         // been filled elsewhere. Passing false always forces a server read.
         if (retrieveFromCacheIfAvailable && _client.MoCacheService.GetFromCache(moRef.ToString()) is VIObjectInterop cached)
         {
            return cached;
         }
         try
         {
            // A view type with no wrapper gives null instead of an error.
            return Wrap(Vim.GetView(moRef, null));
         }
         catch (EvteTo.Vim.VimException ex)
         {
            // Only VimException is converted; any other exception propagates unchanged.
            throw _client.ErrorService.ConvertRawServerException("ViCore_MoServiceImpl_GetMoById_Failed", ex);
         }
      }

      public override bool IsMoExisting(string id, out Exception ex)
      {
         ex = null;
         try
         {
            // The view itself is discarded; only whether GetView throws matters. Exceptions other
            // than VimException propagate instead of producing false.
            Vim.GetView(ToMoRef(id), null);
            return true;
         }
         catch (EvteTo.Vim.VimException e)
         {
            ex = _client.ErrorService.ConvertRawServerException("ViCore_MoServiceImpl_IsMoExisting_NotFound", e);
            return false;
         }
      }

      /// <summary>
      /// The raw view is cast to T; a view of another type throws InvalidCastException.
      /// </summary>
      public override T GetViNetView<T>(string id, string[] propertyList) => (T)Vim.GetView(ToMoRef(id), propertyList);

      public override IList<ViewBase> GetViNetView(IEnumerable<string> idList, string[] propertyList)
      {
         // Ids are converted one at a time as GetViews enumerates them. A null idList throws
         // ArgumentNullException from Select.
         return Vim.GetViews(idList.Select(ToMoRef), propertyList);
      }

      /// <summary>
      /// The ViCore.Types interface an object class implements: ClusterImpl gives Cluster.
      /// </summary>
      public override Type GetInterfaceType(Type implementationType)
      {
         // Example: for ClusterImpl the interface must be named Cluster and lie in a namespace
         // starting with EvteTo.VimAutomation.ViCore.Types.. The first such interface in
         // GetInterfaces order wins, and null comes back when none fits.
         return implementationType.GetInterfaces().FirstOrDefault(i => i.Namespace.StartsWith("EvteTo.VimAutomation.ViCore.Types.") &&
                                                                       i.Name + "Impl" == implementationType.Name);
      }

      public override string MoRefToUid(ManagedObjectReference moRef, string dnKey)
      {
         // The uid is built from the client's connection id, the given key and the reference's
         // string form.
         return DistinguishedName.AppendRdn(_client.ConnectionId, dnKey, moRef.ToString());
      }

      /// <summary>
      /// The server keeps '%', '/' and '\' of names escaped.
      /// </summary>
      public override string DecodeMoName(string name)
      {
         // "%25" is decoded last so that an escaped percent cannot form a new escape. Example:
         // "a%252fb" contains no "%2f", so only the last step changes it, giving "a%2fb" rather
         // than "a/b". A null name stays null.
         return name?.Replace("%2f", "/").Replace("%2F", "/").Replace("%5c", "\\").Replace("%5C", "\\").Replace("%25", "%");
      }
   }
}
