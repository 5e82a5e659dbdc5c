/*
 * Names a host and the VsanStoragePoolDisk entries to add on it.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanAddStoragePoolDiskSpec : DynamicData {
      public EvteTo.Vim.ManagedObjectReference Host { get; set; }
      public VsanStoragePoolDisk[] Disks { get; set; }
   }
}
