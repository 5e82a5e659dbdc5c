/*
 * Captures the security settings of one distributed port as an immutable object. It holds three
 * booleans (AllowPromiscuous, ForgedTransmits, MacChanges), each with its own inherited flag, plus
 * the port they describe. The constructor forwards id, distinguishedNameKey and connectionId to
 * VDObjectCoreImpl and fills the private-set properties. Nothing in the class changes them
 * afterwards.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   public class VDPortSecurityPolicyImpl : VDObjectCoreImpl,
                                           VDPortSecurityPolicy
   {
      /// <summary>
      /// Parameters come in promiscuous, forged-transmits, MAC-changes order, but the body assigns
      /// MAC changes first. The order has no effect because each target is an independent
      /// auto-property with no setter logic.
      /// </summary>
      protected internal VDPortSecurityPolicyImpl(string id,
                                                  string distinguishedNameKey,
                                                  string connectionId,
                                                  VDPort vdPort,
                                                  bool allowPromiscuous,
                                                  bool allowPromiscuousInherited,
                                                  bool forgedTransmits,
                                                  bool forgedTransmitsInherited,
                                                  bool macChanges,
                                                  bool macChangesInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         VDPort = vdPort;
         MacChanges = macChanges;
         MacChangesInherited = macChangesInherited;
         ForgedTransmits = forgedTransmits;
         ForgedTransmitsInherited = forgedTransmitsInherited;
         AllowPromiscuous = allowPromiscuous;
         AllowPromiscuousInherited = allowPromiscuousInherited;
      }

      public VDPort VDPort { get; private set; }

      public bool AllowPromiscuous { get; private set; }
      public bool AllowPromiscuousInherited { get; private set; }

      public bool ForgedTransmits { get; private set; }
      public bool ForgedTransmitsInherited { get; private set; }

      public bool MacChanges { get; private set; }
      public bool MacChangesInherited { get; private set; }
   }
}
