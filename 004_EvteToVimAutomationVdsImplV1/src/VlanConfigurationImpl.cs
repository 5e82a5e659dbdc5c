/*
 * Carries only a VLAN type, set once in the constructor and read-only from outside.
 */
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
	using EvteTo.VimAutomation.Vds.Types.V1;

    #region VlanConfigurationImpl

    class VlanConfigurationImpl
	{
		public VlanType VlanType { get; private set; }

		public VlanConfigurationImpl(VlanType vlanType)
		{
			VlanType = vlanType;
		}
    }
    #endregion
}
