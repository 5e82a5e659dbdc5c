/*
 * Identifies one component by UUID and state string, and records its host name, node UUID, fault
 * domain UUID and name, and its cache and capacity disk details.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanComponentBasicInfo : DynamicData
   {
      public string Uuid { get; set; }
      public string ComponentState { get; set; }
      public string HostName { get; set; }
      public string HostNodeUuid { get; set; }
      public string FaultDomainUuid { get; set; }
      public string FaultDomainName { get; set; }
      public DiskInfo CacheDiskInfo { get; set; }
      public DiskInfo CapacityDiskInfo { get; set; }
   }
}
