/*
 * Lists the disk UUIDs to remove, together with a HostMaintenanceSpec.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanDeleteStoragePoolDiskSpec : DynamicData {
      public System.String[] DiskUuids { get; set; }
      public EvteTo.Vim.HostMaintenanceSpec MaintenanceSpec { get; set; }
   }
}
