/*
 * Holds six independent booleans for a portgroup as a read-only object: block, security, VLAN,
 * traffic shaping and uplink teaming override-allowed flags, plus ResetPortConfigAtDisconnect.
 * Unlike every other policy class here, none of these flags has an inherited companion. The
 * constructor hands the identity strings to VDObjectCoreImpl and copies the rest into readonly
 * fields, which the getters return.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDPortgroupOverridePolicyImpl : VDObjectCoreImpl,
                                                  VDPortgroupOverridePolicy
   {
      /// <summary>
      /// All fields are readonly, so an instance never changes after construction. A different
      /// combination of flags needs a new instance.
      /// </summary>
      private readonly VDPortgroup _vdPortgroup;
      private readonly bool _blockOverrideAllowed;
      private readonly bool _securityOverrideAllowed;
      private readonly bool _vlanOverrideAllowed;
      private readonly bool _trafficShapingOverrideAllowed;
      private readonly bool _uplinkTeamingOverrideAllowed;
      private readonly bool _resetPortConfigAtDisconnect;

      /// <summary>
      /// The six flags are all positional bools, so swapping two arguments still compiles. Keep
      /// call sites in exactly this order: block, security, VLAN, traffic shaping, uplink teaming,
      /// reset.
      /// </summary>
      protected internal VDPortgroupOverridePolicyImpl(string id,
                                                       string distinguishedNameKey,
                                                       string connectionId,
                                                       VDPortgroup vdPortgroup,
                                                       bool blockOverrideAllowed,
                                                       bool securityOverrideAllowed,
                                                       bool vlanOverrideAllowed,
                                                       bool trafficShapingOverrideAllowed,
                                                       bool uplinkTeamingOverrideAllowed,
                                                       bool resetPortConfigAtDisconnect)
         : base(id, distinguishedNameKey, connectionId)
      {
         _vdPortgroup = vdPortgroup;
         _blockOverrideAllowed = blockOverrideAllowed;
         _securityOverrideAllowed = securityOverrideAllowed;
         _vlanOverrideAllowed = vlanOverrideAllowed;
         _trafficShapingOverrideAllowed = trafficShapingOverrideAllowed;
         _uplinkTeamingOverrideAllowed = uplinkTeamingOverrideAllowed;
         _resetPortConfigAtDisconnect = resetPortConfigAtDisconnect;
      }

      public VDPortgroup VDPortgroup
      {
         get { return _vdPortgroup; }
      }

      public bool BlockOverrideAllowed
      {
         get { return _blockOverrideAllowed; }
      }

      public bool SecurityOverrideAllowed
      {
         get { return _securityOverrideAllowed; }
      }

      public bool VlanOverrideAllowed
      {
         get { return _vlanOverrideAllowed; }
      }

      public bool TrafficShapingOverrideAllowed
      {
         get { return _trafficShapingOverrideAllowed; }
      }

      public bool UplinkTeamingOverrideAllowed
      {
         get { return _uplinkTeamingOverrideAllowed; }
      }

      /// <summary>
      /// This flag is stored and returned like the others, and nothing in this class acts on it.
      /// </summary>
      public bool ResetPortConfigAtDisconnect
      {
         get { return _resetPortConfigAtDisconnect; }
      }
   }
}
