using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Types.V1;
using System;
using EvteTo.VimAutomation.Vds.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
   /// <summary>
   /// Base UplinkTeamingPolicy Implementation. Contains common properties for the other UplinkTeamingPolicy Implementations.
   /// </summary>
   public class UplinkTeamingPolicyImpl : VDObjectCoreImpl, UplinkTeamingPolicy
   {
      /// <summary>
      /// Port arrays are stored by reference as given; callers that change the array they passed
      /// also change this policy.
      /// </summary>
      private readonly string[] _activeUplinkPort; // all uplinks in the team

      private readonly bool _failback; // failback enabled

      private readonly bool _failbackInherited; // policy is  inherited

      private readonly NetworkFailoverDetectionPolicy _failoverDetectionPolicy; // beacon probing or link status

      private readonly bool _failoverDetectionPolicyInherited; // policy is inherited

      private readonly LoadBalancingPolicy _loadBalancingPolicy;

      private readonly bool _loadBalancingPolicyInherited;

      /// <summary>
      /// Each Inherited flag tells whether the matching setting comes from the parent policy rather
      /// than being set at this level.
      /// </summary>
      private readonly bool _notifySwitches;

      private readonly bool _notifySwitchesInherited;

      private readonly string[] _standbyUplinkPort;

      private readonly string[] _unusedUplinkPort;

      private readonly bool _uplinkPortOrderInherited;

      /// <summary>
      /// Creates a new UplinkTeamingPolicyImpl
      /// </summary>
      protected UplinkTeamingPolicyImpl(string id, string distinguishedNameKey,
         string connectionId, string[] activeUplinkPort, bool failback, bool failBackInherited,
         NetworkFailoverDetectionPolicy failoverDetectionPolicy, bool failoverDetectionPolicyInherited,
         LoadBalancingPolicy loadBalancingPolicy, bool loadBalancingPolicyInherited, bool notifySwitches,
         bool notifySwitchesInherited, string[] standbyUplinkPort, string[] unusedUplinkPort,
         bool uplinkPortOrderInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         // All values are fixed at construction; the object is a read-only snapshot of the policy.
         _activeUplinkPort = activeUplinkPort;
         _failback = failback;
         _failbackInherited = failBackInherited;
         _failoverDetectionPolicy = failoverDetectionPolicy;
         _failoverDetectionPolicyInherited = failoverDetectionPolicyInherited;
         _loadBalancingPolicy = loadBalancingPolicy;
         _loadBalancingPolicyInherited = loadBalancingPolicyInherited;
         _notifySwitches = notifySwitches;
         _notifySwitchesInherited = notifySwitchesInherited;
         _standbyUplinkPort = standbyUplinkPort;
         _unusedUplinkPort = unusedUplinkPort;
         _uplinkPortOrderInherited = uplinkPortOrderInherited;
      }

      /// <summary>
      ///  Gets an indication whether Distributed Virtual Switch notifies the physical switch if the traffic is rerouted due to
      ///  an Uplink Port failover.
      /// </summary>
      public bool NotifySwitches
      {
         get { return _notifySwitches; }
      }

      /// <summary>
      /// Gets an indication whether the notify switch policy is inherited from a parent policy.
      /// </summary>
      public bool NotifySwitchesInherited
      {
         get { return _notifySwitchesInherited; }
      }

      /// <summary>
      /// Gets the load balancing policy for the Distributed Port or Distributed Port Group.
      /// </summary>
      public LoadBalancingPolicy LoadBalancingPolicy
      {
         get { return _loadBalancingPolicy; }
      }

      /// <summary>
      /// Gets an indication whether the load balancing policy is inherited from a parent policy.
      /// </summary>
      public bool LoadBalancingPolicyInherited
      {
         get { return _loadBalancingPolicyInherited; }
      }

      /// <summary>
      /// Gets the failover detection policy.
      /// </summary>
      public NetworkFailoverDetectionPolicy FailoverDetectionPolicy
      {
         get { return _failoverDetectionPolicy; }
      }

      /// <summary>
      /// Gets the list of active uplink ports used for load balancing.
      /// </summary>
      public string[] ActiveUplinkPort
      {
         get { return _activeUplinkPort; }
      }

      /// <summary>
      /// Gets the list of standby uplink ports.
      /// </summary>
      public string[] StandbyUplinkPort
      {
         get { return _standbyUplinkPort; }
      }

      /// <summary>
      /// Gets an indication whether the failback policy is inherited from a parent policy.
      /// </summary>
      public bool UplinkPortOrderInherited
      {
         get { return _uplinkPortOrderInherited; }
      }

      /// <summary>
      /// Gets the failback flag (true, the standby uplink port which failed now works on function until the user changes,
      /// false, the restored uplink port is used again).
      /// </summary>
      [System.Obsolete("Use EnableFailback instead")]
      public bool Failback
      {
         // Kept for older scripts: reports the inverse of EnableFailback, so an enabled failback
         // reads as false here.
         get
         {
            // Writes the obsolete warning on every read before returning the value.
            BaseCmdlet.MessageHelper.WriteObsoleteWarning(Strings.Vds_UplinkTeamingPolicyImpl_Failback_Obsolete, true);
            return !_failback;
         }
      }

      /// <summary>
      /// Gets an indication whether the failback policy is enabled.
      /// </summary>
      public bool EnableFailback
      {
         get { return _failback; }
      }

      /// <summary>
      /// Gets an inidcation whether the failback policy is inherited from a parent policy.
      /// </summary>
      public bool FailbackInherited
      {
         get { return _failbackInherited; }
      }

      /// <summary>
      /// Gets the list of uplink ports not used actively for load balancing or during failover.
      /// </summary>
      public string[] UnusedUplinkPort
      {
         get { return _unusedUplinkPort; }
      }

      /// <summary>
      /// Gets an indication whether the network failback detection policy is inherited from a parent policy.
      /// </summary>
      public bool FailoverDetectionPolicyInherited
      {
         get { return _failoverDetectionPolicyInherited; }
      }
   }
}
