/*
 * Describes a trunk VLAN setting. Its type is always Trunk, and its range list is whatever the
 * constructor received, returned unchanged.
 */
using System.Diagnostics;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
    #region VlanTrunkConfigurationImpl

    class VlanTrunkConfigurationImpl : VlanTrunkConfigurationInterop
    {
        private readonly VlanRangeList _ranges;

        public VlanTrunkConfigurationImpl(VlanRangeList ranges)
        {
            _ranges = ranges;
        }

        #region IVlanTrunkConfiguration members

        public VlanType VlanType
        {
            [DebuggerStepThrough]
            get { return VlanType.Trunk; }
        }

        public VlanRangeList Ranges
        {
            [DebuggerStepThrough]
            get { return _ranges; }
        }
        #endregion

        public override string ToString()
        {
            // The text inside the brackets is the range list's own ToString, and a null list
            // leaves the brackets empty.
            return string.Format("VLAN Trunk [{0}]", _ranges);
        }
    }

    #endregion
}
