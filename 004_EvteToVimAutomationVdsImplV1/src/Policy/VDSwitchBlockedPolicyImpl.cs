/*
 * Keeps a distributed switch's blocked state as an immutable record. The constructor forwards id,
 * distinguishedNameKey and connectionId to VDObjectCoreImpl, then stores the switch, the blocked
 * flag and its inherited flag in readonly fields. The getters only return those fields.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDSwitchBlockedPolicyImpl : VDObjectCoreImpl,
                                               VDSwitchBlockedPolicy
   {
      private readonly VDSwitch _vdSwitch;
      private readonly bool _blocked;
      private readonly bool _blockedInherited;

      /// <summary>
      /// Both flags are stored independently with no check between them. A null switch is accepted
      /// and returned as is.
      /// </summary>
      protected internal VDSwitchBlockedPolicyImpl(string id,
                                                   string distinguishedNameKey,
                                                   string connectionId,
                                                   VDSwitch vdSwitch,
                                                   bool blocked,
                                                   bool blockedInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _vdSwitch = vdSwitch;
         _blocked = blocked;
         _blockedInherited = blockedInherited;
      }

      public VDSwitch VDSwitch
      {
         get { return _vdSwitch; }
      }

      public bool Blocked
      {
         get { return _blocked; }
      }

      public bool BlockedInherited
      {
         get { return _blockedInherited; }
      }
   }
}
