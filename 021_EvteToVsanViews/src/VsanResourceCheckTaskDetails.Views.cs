/*
 * Links a resource check task to its host, by reference and by UUID, and to a maintenance spec.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanResourceCheckTaskDetails : DynamicData
   {
      public ManagedObjectReference Task { get; set; }
      public ManagedObjectReference Host { get; set; }
      public string HostUuid { get; set; }
      public HostMaintenanceSpec MaintenanceSpec { get; set; }
   }
}
