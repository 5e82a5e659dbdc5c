using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
   /// <summary>
   /// The hosts of a set of host views, read through the connection that holds them.
   /// </summary>
   public class VMHostRelatedObjectWrapper : VMHostRelatedObject
   {
      private readonly HostSystem[] _hosts;
      private readonly VIAutomation _client;

      public VMHostRelatedObjectWrapper(HostSystem[] hosts, VIAutomation client)
      {
         _hosts = hosts;
         _client = client;
      }

      public VMHostInterop[] GetRelatedVMHostInterop()
      {
         // No ids would match every host, so no views give no hosts.
         return _hosts.Length == 0 ? new VMHostInterop[0] :
            _client.InventoryService.GetVMHost(_hosts.Select(h => h.MoRef.ToString()).ToList(), null, null, true).ToArray();
      }

      public IEnumerable<VMHost> ToVMHost()
      {
         return GetRelatedVMHostInterop();
      }
   }
}
