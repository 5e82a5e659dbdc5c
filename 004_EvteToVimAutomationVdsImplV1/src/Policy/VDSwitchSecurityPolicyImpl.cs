/*
 * Captures the security settings of a distributed switch as an immutable object. It holds
 * AllowPromiscuous, ForgedTransmits and MacChanges, each paired with its own inherited flag, plus
 * the switch reference. The constructor forwards the identity strings to VDObjectCoreImpl and
 * fills private-set properties that nothing in the class changes later.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDSwitchSecurityPolicyImpl : VDObjectCoreImpl,
                                               VDSwitchSecurityPolicy
   {
      /// <summary>
      /// Assignments follow the parameter order. Because all six booleans are positional, swapping
      /// two of them at a call site compiles without error and silently stores values under the
      /// wrong properties.
      /// </summary>
      protected internal VDSwitchSecurityPolicyImpl(string id,
                                                    string distinguishedNameKey,
                                                    string connectionId,
                                                    VDSwitch vdSwitch,
                                                    bool allowPromiscuous,
                                                    bool allowPromiscuousInherited,
                                                    bool forgedTransmits,
                                                    bool forgedTransmitsInherited,
                                                    bool macChanges,
                                                    bool macChangesInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         VDSwitch = vdSwitch;
         AllowPromiscuous = allowPromiscuous;
         AllowPromiscuousInherited = allowPromiscuousInherited;
         ForgedTransmits = forgedTransmits;
         ForgedTransmitsInherited = forgedTransmitsInherited;
         MacChanges = macChanges;
         MacChangesInherited = macChangesInherited;
      }

      public VDSwitch VDSwitch { get; private set; }

      public bool AllowPromiscuous { get; private set; }
      public bool AllowPromiscuousInherited { get; private set; }

      public bool ForgedTransmits { get; private set; }
      public bool ForgedTransmitsInherited { get; private set; }

      public bool MacChanges { get; private set; }
      public bool MacChangesInherited { get; private set; }
   }
}
