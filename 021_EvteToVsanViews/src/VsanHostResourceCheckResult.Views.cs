/*
 * Adds the host reference and per disk group and per storage pool results to the entity resource
 * check details.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanHostResourceCheckResult : EntityResourceCheckDetails
   {
      public ManagedObjectReference Host { get; set; }
      public VsanDiskGroupResourceCheckResult[] DiskGroups { get; set; }
      public VsanStoragePoolResourceCheckResult[] StoragePools { get; set; }
   }
}
