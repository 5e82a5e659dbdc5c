/*
 * Finds the datastores that given inventory objects use, and lists one host's SCSI devices with
 * optional filters. GetDatastoreStream splits its input into folders, which become the roots of
 * the inventory search, and other objects, whose datastore references Datastores gathers into a
 * membership filter. When there are no non-folder objects, every datastore found passes. The tag
 * overload builds the same stream and passes it to the tagging service only when tags are given.
 * GetScsiLun reads the host afresh and applies its key, name-pattern and LUN-type filters, each
 * skipped when null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// Datastores and the SCSI devices of hosts.
   /// </summary>
   public class StorageServiceImpl : StorageServiceBase
   {
      private readonly VIAutomationImpl _client;

      public StorageServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      public override DatastoreInterop[] GetDatastore(IList<VIObjectCoreInterop> objectList, IList<string> nameList, string[] idList, bool refresh)
      {
         return GetDatastoreStream(objectList, nameList, idList, refresh).ToArray();
      }

      /// <summary>
      /// Datastores that any object of objectList uses: a host's or a cluster's mounted ones, a VM's,
      /// a disk's backing, a datacenter's, those under a folder. Each is read afresh, so refresh
      /// changes nothing.
      /// </summary>
      public override IEnumerable<DatastoreInterop> GetDatastoreStream(IList<VIObjectCoreInterop> objectList, IList<string> nameList,
         string[] idList, bool refresh)
      {
         var objects = objectList ?? new List<VIObjectCoreInterop>();
         // Folders are left out here because they scope the search rather than filter it. For
         // example, objects [folder F, host H] search under F and keep only H's datastores.
         var related = objects.Where(o => !(o is FolderImpl)).ToList();
         var datastores = related.SelectMany(Datastores).ToList();
         // The filter checks related.Count, not datastores.Count. So objects that yield no
         // references still exclude every datastore.
         return _client.Inventory.Find<EvteTo.Vim.Datastore, DatastoreInterop>(idList, nameList, objects.OfType<FolderImpl>(), true,
            d => related.Count == 0 || datastores.Contains(d.MoRef));
      }

      public override IEnumerable<DatastoreInterop> GetDatastoreStream(IList<VIObjectCoreInterop> objectList, IList<string> nameList,
         bool refresh, IList<TagInterop> tagList)
      {
         if (tagList != null && tagList.Count > 0)
         {
            // The tag filter wraps the whole unfiltered stream.
            return _client.InventoryService.TaggingService.FilterStreamByTag(GetDatastoreStream(objectList, nameList, null, refresh), tagList);
         }
         return GetDatastoreStream(objectList, nameList, null, refresh);
      }

      private static IEnumerable<ManagedObjectReference> Datastores(VIObjectCoreInterop item)
      {
         switch (item)
         {
            case ClusterImpl cluster:
               return cluster.View.Datastore;
            case VMHostImpl host:
               return host.View.Datastore;
            case VirtualMachineImpl vm:
               return vm.View.Datastore;
            case DatacenterImpl datacenter:
               return datacenter.View.Datastore;
            case DatastoreImpl datastore:
               return new[] { datastore.MoRef };
            case HardDiskImpl disk:
               // A disk with no backing contributes a null reference rather than nothing.
               return new[] { disk.Backing?.Datastore };
            default:
               // Any other type adds no reference but still counts in related. For example,
               // objectList holding only such an object yields no datastores.
               return new ManagedObjectReference[0];
         }
      }

      /// <summary>
      /// The host's SCSI devices with any of the keys, canonical name patterns and LUN types given.
      /// </summary>
      public override ScsiLunInterop[] GetScsiLun(VMHostInterop host, string[] key, string[] canonicalName, string[] lunType)
      {
         var view = _client.Mo.GetViNetView<HostSystem>(host.Id, null);
         // A host with no config or storage device gives an empty result. Patterns match
         // case-insensitively, so "naa*" matches "NAA01".
         return (view.Config?.StorageDevice?.ScsiLun ?? new ScsiLun[0])
            .Where(l => key == null || key.Length == 0 || key.Contains(l.Key))
            .Where(l => canonicalName == null || canonicalName.Length == 0 ||
                        canonicalName.Any(p => new WildcardPattern(p, WildcardOptions.IgnoreCase).IsMatch(l.CanonicalName)))
            .Where(l => lunType == null || lunType.Length == 0 || lunType.Contains(l.LunType))
            .Select(l => (ScsiLunInterop)new ScsiLunImpl(_client, (VMHostImpl)_client.Mo.Wrap(view), l)).ToArray();
      }
   }
}
