/*
 * Ties an uplink teaming policy to a distributed portgroup. All policy settings go unchanged to
 * UplinkTeamingPolicyImpl, which exposes them read-only, and this class adds only the owning
 * VDPortgroup.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Portgroup Uplink Teaming Policy implementation.
   /// </summary>
   public class VDPortgroupUplinkTeamingPolicyImpl : UplinkTeamingPolicyImpl, VDPortgroupUplinkTeamingPolicy
   {
      /// <summary>
      /// Assigned once in the constructor and never changed afterwards.
      /// </summary>
      private readonly VDPortgroup _vdPortgroup;

      /// <summary>
      /// Creates a new VDPortgroupUplinkTeamingPolicyImpl.
      /// </summary>
      public VDPortgroupUplinkTeamingPolicyImpl(string id, string distinguishedNameKey,
         string connectionId, string[] activeUplinkPort, bool failBack, bool failBackInherited,
         NetworkFailoverDetectionPolicy failoverDetectionPolicy, bool failoverDetectionPolicyInherited,
         LoadBalancingPolicy loadBalancingPolicy, bool loadBalancingPolicyInherited, bool notifySwitches,
         bool notifySwitchesInherited, string[] standbyUplinkPort, string[] unusedUplinkPort,
         bool uplinkPortOrderInherited,
         VDPortgroup vdPortgroup)
         : base(id, distinguishedNameKey, connectionId, activeUplinkPort, failBack, failBackInherited,
         failoverDetectionPolicy, failoverDetectionPolicyInherited, loadBalancingPolicy, loadBalancingPolicyInherited,
         notifySwitches, notifySwitchesInherited, standbyUplinkPort, unusedUplinkPort, uplinkPortOrderInherited)
      {
         // The portgroup is not checked, so a null value is stored and later returned as null.
         _vdPortgroup = vdPortgroup;
      }

      /// <summary>
      /// Gets the Portgroup on which the UplinkTeamingPolicy applies.
      /// </summary>
      public VDPortgroup VDPortgroup
      {
         // Returns the same instance given at construction, with no lookup through the client.
         get { return _vdPortgroup; }
      }
   }
}
