/*
 * Holds a cluster type string plus fault-domain and witness-host detail arrays, which stay null
 * until assigned because nothing initializes them.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   using VimService        = EvteTo.Vim.VimService;

   public class LifecycleConfigDetails : DynamicData
   {
      public string ClusterType { get; set; } 

      public LifecycleFaultDomainDetails[] FaultDomainsDetails { get; set; } 

      public LifecycleWitnessDetails[] WitnessHostsDetails { get; set; } 

   }
}
