/*
 * Holds a read-only blocked setting for one distributed port. The constructor takes the port, a
 * blocked flag and a separate inherited flag, and passes id, distinguishedNameKey and connectionId
 * to the VDObjectCoreImpl constructor. The three getters return the stored values unchanged.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDPortBlockedPolicyImpl : VDObjectCoreImpl,
                                             VDPortBlockedPolicy
   {
      private readonly VDPort _port;
      private readonly bool _blocked;
      private readonly bool _blockedInherited;

      /// <summary>
      /// Any combination of the two flags is accepted, and a null port is stored without a check.
      /// Protected internal limits construction to this assembly or to subclasses.
      /// </summary>
      protected internal VDPortBlockedPolicyImpl(string id,
                                                 string distinguishedNameKey,
                                                 string connectionId,
                                                 VDPort port,
                                                 bool blocked,
                                                 bool blockedInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _port = port;
         _blocked = blocked;
         _blockedInherited = blockedInherited;
      }

      public VDPort VDPort
      {
         get { return _port; }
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
