/*
 * A network config issue naming a host, a vSwitch name, a distributed switch reference and the
 * speeds listed in SpeedsMb.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanNetworkConfigPnicSpeedInconsistencyIssue : VsanNetworkConfigBaseIssue
   {
      public ManagedObjectReference Host { get; set; }
      public string VswitchName { get; set; }
      public ManagedObjectReference Vds { get; set; }
      public long[] SpeedsMb { get; set; }
   }
}
