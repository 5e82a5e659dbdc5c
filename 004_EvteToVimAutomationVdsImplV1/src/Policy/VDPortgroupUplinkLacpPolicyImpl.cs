/*
 * Stores the LACP uplink settings of a portgroup: an enabled flag and an UplinkLacpMode, each with
 * its own inherited flag, next to the portgroup reference. The identity strings go to
 * VDObjectCoreImpl first. The constructor then fills five readonly fields that the getters return
 * without change.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDPortgroupUplinkLacpPolicyImpl : VDObjectCoreImpl,
                                                    VDPortgroupUplinkLacpPolicy
   {
      /// <summary>
      /// Because these fields are readonly, the values cannot change after construction. Callers
      /// needing other values create a new instance.
      /// </summary>
      private readonly VDPortgroup _vdPortgroup;
      private readonly bool _enabled;
      private readonly bool _enabledInherited;
      private readonly UplinkLacpMode _mode;
      private readonly bool _modeInherited;

      /// <summary>
      /// Mode is kept even when enabled is false, since the class does not relate the two. No
      /// argument is validated, and a null portgroup is stored as is.
      /// </summary>
      protected internal VDPortgroupUplinkLacpPolicyImpl(string id,
                                                         string distinguishedNameKey,
                                                         string connectionId,
                                                         VDPortgroup vdPortgroup,
                                                         bool enabled,
                                                         bool enabledInherited,
                                                         UplinkLacpMode mode,
                                                         bool modeInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _vdPortgroup = vdPortgroup;
         _enabled = enabled;
         _enabledInherited = enabledInherited;
         _mode = mode;
         _modeInherited = modeInherited;
      }

      public VDPortgroup VDPortgroup
      {
         get { return _vdPortgroup; }
      }

      public bool Enabled
      {
         get { return _enabled; }
      }

      public bool EnabledInherited
      {
         get { return _enabledInherited; }
      }

      public UplinkLacpMode Mode
      {
         get { return _mode; }
      }

      public bool ModeInherited
      {
         get { return _modeInherited; }
      }
   }
}
