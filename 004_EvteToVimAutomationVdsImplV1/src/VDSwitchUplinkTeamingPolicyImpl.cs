/*
 * Ties an uplink teaming policy to a distributed switch. All settings are forwarded unchanged to
 * UplinkTeamingPolicyImpl, which holds them read-only, and this class adds only the owning
 * VDSwitch.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// VDSwitch teaming policy implementation.
   /// </summary>
   public class VDSwitchUplinkTeamingPolicyImpl : UplinkTeamingPolicyImpl, VDSwitchUplinkTeamingPolicy
   {
      /// <summary>
      /// Assigned once in the constructor and never changed afterwards.
      /// </summary>
      private readonly VDSwitch _vdSwitch;

      /// <summary>
      /// Creates a new VDSwitchUplinkTeamingPolicyImpl.
      /// </summary>
      public VDSwitchUplinkTeamingPolicyImpl(string id, string distinguishedNameKey,
         string connectionId, string[] activeUplinkPort, bool failBack, bool failBackInherited,
         NetworkFailoverDetectionPolicy failoverDetectionPolicy, bool failoverDetectionPolicyInherited,
         LoadBalancingPolicy loadBalancingPolicy, bool loadBalancingPolicyInherited, bool notifySwitches,
         bool notifySwitchesInherited, string[] standbyUplinkPort, string[] unusedUplinkPort,
         bool uplinkPortOrderInherited, VDSwitch vdSwitch)
         : base(id, distinguishedNameKey, connectionId, activeUplinkPort, failBack, failBackInherited,
         failoverDetectionPolicy, failoverDetectionPolicyInherited, loadBalancingPolicy, loadBalancingPolicyInherited,
         notifySwitches, notifySwitchesInherited, standbyUplinkPort, unusedUplinkPort, uplinkPortOrderInherited)
      {
         // The switch is not checked, so a null value is stored and later returned as null.
         _vdSwitch = vdSwitch;
      }

      /// <summary>
      /// Gets the VDSwitch on which the UplinkTeamingPolicy applies.
      /// </summary>
      public VDSwitch VDSwitch
      {
         // Returns the same instance given at construction, with no lookup through the client.
         get { return _vdSwitch; }
      }
   }
}
