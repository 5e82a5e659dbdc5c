/*
 * Extends VsanIscsiTargetServiceConfig with a storage policy spec for the home object.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanIscsiTargetServiceSpec : VsanIscsiTargetServiceConfig {
      public EvteTo.Vim.VirtualMachineProfileSpec HomeObjectStoragePolicy { get; set; }
   }
}
