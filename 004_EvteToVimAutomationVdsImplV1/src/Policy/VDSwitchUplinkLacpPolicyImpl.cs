/*
 * Stores the LACP uplink settings of a distributed switch: an enabled flag and an UplinkLacpMode,
 * each with its own inherited flag, next to the switch reference. The identity strings go to
 * VDObjectCoreImpl first. The constructor then fills five readonly fields that the getters only
 * return.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDSwitchUplinkLacpPolicyImpl : VDObjectCoreImpl,
                                                 VDSwitchUplinkLacpPolicy
   {
      /// <summary>
      /// Readonly fields fix these values once the constructor finishes. No member of the class
      /// changes them, so different settings need a new instance.
      /// </summary>
      private readonly VDSwitch _vdSwitch;
      private readonly bool _enabled;
      private readonly bool _enabledInherited;
      private readonly UplinkLacpMode _mode;
      private readonly bool _modeInherited;

      /// <summary>
      /// The mode is stored even when enabled is false, because the class does not relate them. No
      /// argument is checked.
      /// </summary>
      protected internal VDSwitchUplinkLacpPolicyImpl(string id,
                                                      string distinguishedNameKey,
                                                      string connectionId,
                                                      VDSwitch vdSwitch,
                                                      bool enabled,
                                                      bool enabledInherited,
                                                      UplinkLacpMode mode,
                                                      bool modeInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _vdSwitch = vdSwitch;
         _enabled = enabled;
         _enabledInherited = enabledInherited;
         _mode = mode;
         _modeInherited = modeInherited;
      }

      public VDSwitch VDSwitch
      {
         get { return _vdSwitch; }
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
