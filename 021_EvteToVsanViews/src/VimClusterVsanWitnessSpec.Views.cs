/*
 * Describes a witness host by reference and preferred fault domain name, plus a disk mapping and a
 * storage pool spec, any of which may stay null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VimClusterVsanWitnessSpec : DynamicData
   {
      public ManagedObjectReference Host { get; set; }
      public string PreferredFaultDomainName { get; set; }
      public VsanHostDiskMapping DiskMapping { get; set; }
      public VsanAddStoragePoolDiskSpec StoragePoolSpec { get; set; }
   }
}
