/*
 * Lists the VM references whose physical placement is queried.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanQueryPhysicalPlacementSpecs : DynamicData {
      public EvteTo.Vim.ManagedObjectReference[] Vms { get; set; }
   }
}
