/*
 * Lists the hard disks of VMs as HardDiskImpl objects and forms device ids from a parent id and a
 * device key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Impl.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// The devices of VMs; a device's Id is the VM's Id and the device key.
   /// </summary>
   public class VirtualDeviceServiceImpl : VirtualDeviceServiceBase
   {
      private readonly VIAutomationImpl _client;

      public VirtualDeviceServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      /// <summary>
      /// For example, parent "P" and key "2000" give "P/2000".
      /// </summary>
      public override string GetDeviceId(string parentId, string deviceKey) => parentId + "/" + deviceKey;

      /// <summary>
      /// The disks of the VMs of parentUidList (every VM when null) that have any of the uids,
      /// ids, datastores, file paths and name patterns given.
      /// </summary>
      public override IEnumerable<HardDiskInterop> GetVirtualHardDisk(IEnumerable<string> parentUidList, IEnumerable<string> dnFilterList,
         string[] idFilterList, IList<DatastoreInterop> datastore, IList<string> datastorePath, IList<DatastoreItemInterop> datastoreItem,
         IList<DiskType> diskTypeFilterList, string[] nameFilter)
      {
         // With no uid list it searches every VM in the inventory. Otherwise it resolves each uid
         // through MoService, and the cast throws if the object is not a VirtualMachineImpl.
         var vms = parentUidList == null
            ? _client.Inventory.Find<EvteTo.Vim.VirtualMachine, VirtualMachineImpl>(null, null, null, true)
            : parentUidList.Select(uid => (VirtualMachineImpl)_client.MoService.GetMoById(uid, false));
         // Only VIObjectImpl entries count toward the datastore filter. If none of them are
         // VIObjectImpl, the list is empty and that filter is off.
         var datastores = datastore?.OfType<VIObjectImpl>().Select(d => d.MoRef).ToList();
         // Each VirtualDisk among a VM's configured devices becomes one disk. Every filter that is
         // null or empty is skipped. The filters that are given must all match, while any one
         // value within a filter is enough; name patterns are wildcards compared
         // case-insensitively. ToList reads everything at once.
         return vms.SelectMany(vm => vm.View.Config.Hardware.Device.OfType<VirtualDisk>().Select(d => new HardDiskImpl(_client, vm, d)))
            .Where(d => dnFilterList == null || !dnFilterList.Any() || dnFilterList.Contains(d.Uid))
            .Where(d => idFilterList == null || idFilterList.Length == 0 || idFilterList.Contains(d.Id))
            .Where(d => datastores == null || datastores.Count == 0 || datastores.Contains(d.Backing?.Datastore))
            .Where(d => datastorePath == null || datastorePath.Count == 0 || datastorePath.Contains(d.Backing?.FileName))
            .Where(d => nameFilter == null || nameFilter.Length == 0 ||
                        nameFilter.Any(p => new WildcardPattern(p, WildcardOptions.IgnoreCase).IsMatch(d.Name)))
            .ToList();
      }
   }
}
