/*
 * Holds one private VLAN entry of a distributed switch: its primary and secondary VLAN ids, its
 * type and the owning switch. The constructor sets all of these, they stay publicly settable, and
 * there is no lazy loading. The identity fields go to the base object.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.Vds.Impl.V1.Service;
using EvteTo.VimAutomation.Vds.Impl.V1.Util;
using EvteTo.VimAutomation.Vds.Interop.V1;
using EvteTo.VimAutomation.Vds.Types.V1;

namespace EvteTo.VimAutomation.Vds.Impl.V1
{
	using EvteTo.VimAutomation.Vds.Types.V1;
	using EvteTo.Vim;

	#region VDSwitchPrivateVlanImpl

	public class VDSwitchPrivateVlanImpl : VDObjectImpl, VDSwitchPrivateVlanInterop
	{
		#region constructor
		public VDSwitchPrivateVlanImpl(
			string id,
			string name,
			string distinguishedNameKey,
			string connectionId,
			int primaryVlanId,
			PrivateVlanType privateVlanType,
			int secondaryVlanId,
			VDSwitch vdSwitch) : base(id, name, distinguishedNameKey, connectionId)
		{
			PrimaryVlanId = primaryVlanId;
			PrivateVlanType = privateVlanType;
			SecondaryVlanId = secondaryVlanId;
			VdSwitch = vdSwitch;
		}
		#endregion



		#region VDSwitchPrivateVlanImpl Members
		public int PrimaryVlanId { get; set; }

		public PrivateVlanType PrivateVlanType { get; set; }

		public int SecondaryVlanId { get; set; }

		public VDSwitch VdSwitch { get; set; }
		#endregion
	}
	#endregion
}
