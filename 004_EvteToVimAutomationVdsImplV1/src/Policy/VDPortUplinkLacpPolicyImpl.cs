/*
 * Stores the LACP uplink settings of a distributed port: an enabled flag and an UplinkLacpMode,
 * each with its own inherited flag, kept next to the port itself. The identity strings go to
 * VDObjectCoreImpl first. The constructor then puts all five values into readonly fields, and the
 * getters only return them.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDPortUplinkLacpPolicyImpl : VDObjectCoreImpl,
                                               VDPortUplinkLacpPolicy
   {
      /// <summary>
      /// Readonly fields fix these values at construction, and no member changes them later. A
      /// different setting needs a new instance.
      /// </summary>
      private readonly VDPort _vdPort;
      private readonly bool _enabled;
      private readonly bool _enabledInherited;
      private readonly UplinkLacpMode _mode;
      private readonly bool _modeInherited;

      /// <summary>
      /// The mode is stored even when enabled is false, because the class does not relate the two
      /// values. No argument is checked, including a null port.
      /// </summary>
      protected internal VDPortUplinkLacpPolicyImpl(string id,
                                                    string distinguishedNameKey,
                                                    string connectionId,
                                                    VDPort vdPort,
                                                    bool enabled,
                                                    bool enabledInherited,
                                                    UplinkLacpMode mode,
                                                    bool modeInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         _vdPort = vdPort;
         _enabled = enabled;
         _enabledInherited = enabledInherited;
         _mode = mode;
         _modeInherited = modeInherited;
      }

      public VDPort VDPort
      {
         get { return _vdPort; }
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
