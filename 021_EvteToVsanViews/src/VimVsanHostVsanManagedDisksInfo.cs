/*
 * Groups a host's managed storage views: direct-storage disks, disk map entries and storage pools
 * as arrays, plus one PMem info object. Any array left unset stays null.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VimVsanHostVsanManagedDisksInfo : DynamicData {
      public VimVsanHostVsanDirectStorage[] VSANDirectDisks { get; set; }
      public VimVsanHostDiskMapInfoEx[] VSANDiskMapInfo { get; set; }
      public VimVsanHostVsanManagedPMemInfo VSANPMemInfo { get; set; }
      public VimVsanHostStoragePoolInfo[] StoragePools { get; set; }
   }
}
