/*
 * Keeps a portgroup's blocked state as an immutable record. The constructor forwards id,
 * distinguishedNameKey and connectionId to VDObjectCoreImpl, then stores the portgroup, the
 * blocked flag and its inherited flag in readonly fields. Unlike the port-level blocked policy,
 * this class is public.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   public class VDPortgroupBlockedPolicyImpl : VDObjectCoreImpl,
                                               VDPortgroupBlockedPolicy
   {
      private readonly VDPortgroup _portgroup;
      private readonly bool _blocked;
      private readonly bool _blockedInherited;

      /// <summary>
      /// No argument is validated. A null portgroup is stored and later returned as is by the
      /// VDPortgroup getter, and both flags are kept independently.
      /// </summary>
      protected internal VDPortgroupBlockedPolicyImpl(string id,
                                                      string distinguishedNameKey,
                                                      string connectionId,
                                                      VDPortgroup portgroup,
                                                      bool blocked,
                                                      bool blockedInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _portgroup = portgroup;
         _blocked = blocked;
         _blockedInherited = blockedInherited;
      }

      public VDPortgroup VDPortgroup
      {
         get { return _portgroup; }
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
