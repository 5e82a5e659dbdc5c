/*
 * Ties an uplink teaming policy to a single distributed port. Every policy value is passed
 * unchanged to UplinkTeamingPolicyImpl, which keeps them in read-only fields, and this class adds
 * only the owning VDPort.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// VDPort Uplink Teaming Policy implementation.
   /// </summary>
   public class VDPortUplinkTeamingPolicyImpl : UplinkTeamingPolicyImpl, VDPortUplinkTeamingPolicy
   {
      /// <summary>
      /// Assigned once in the constructor and never changed afterwards.
      /// </summary>
      private readonly VDPort _vdPort;

      /// <summary>
      /// Creates a new VDPortUplinkTeamingPolicyImpl.
      /// </summary>
      public VDPortUplinkTeamingPolicyImpl(string id, string distinguishedNameKey,
         string connectionId, string[] activeUplinkPort, bool failBack, bool failBackInherited,
         NetworkFailoverDetectionPolicy failoverDetectionPolicy, bool failoverDetectionPolicyInherited,
         LoadBalancingPolicy loadBalancingPolicy, bool loadBalancingPolicyInherited, bool notifySwitches,
         bool notifySwitchesInherited, string[] standbyUplinkPort, string[] unusedUplinkPort,
         bool uplinkPortOrderInherited,
         VDPort vdPort)
         : base(id, distinguishedNameKey, connectionId, activeUplinkPort, failBack, failBackInherited,
         failoverDetectionPolicy, failoverDetectionPolicyInherited, loadBalancingPolicy, loadBalancingPolicyInherited,
         notifySwitches, notifySwitchesInherited, standbyUplinkPort, unusedUplinkPort, uplinkPortOrderInherited)
      {
         // The port is not checked, so a null value is stored and later returned as null.
         _vdPort = vdPort;
      }

      /// <summary>
      /// Gets the VDPort on which the UplinkTeamingPolicy applies.
      /// </summary>
      public VDPort VDPort
      {
         // Returns the same instance given at construction, so the policy and the port refer to
         // one object.
         get { return _vdPort; }
      }
   }
}
