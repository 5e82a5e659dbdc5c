/*
 * Extends EntityResourceCheckDetails with per-disk results for a storage pool.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanStoragePoolResourceCheckResult : EntityResourceCheckDetails {
      public VsanStoragePoolDiskResourceCheckResult[] Disks { get; set; }
   }
}
