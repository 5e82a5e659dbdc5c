/*
 * Names a target host by reference and lists the cache and capacity disks to map, with the
 * creation type given as a string.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class VimVsanHostDiskMappingCreationSpec : DynamicData
   {
      public ManagedObjectReference Host { get; set; } 

      public HostScsiDisk[] CacheDisks { get; set; } 

      public HostScsiDisk[] CapacityDisks { get; set; } 

      public string CreationType { get; set; } 

   }
}
