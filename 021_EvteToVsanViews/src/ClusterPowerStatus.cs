/*
 * Lists the power status values of a cluster. Each member takes an implicit integer from 0 in
 * declaration order, so ClusterPowerStatus_Unknown, the last, is 18.
 */
namespace EvteTo.Vsan.Views {
	/// <summary>PowerStatus of a cluster</summary>
	public enum ClusterPowerStatus {
		clusterPoweredOn,
		haDisabled,
		supportedVMsPoweredOff,
		vcVMPoweredOff,
		vsanMemberShipUpdateDisabled,
		vsanDOMPauseAllCCPsSet,
		hostsInMM,
		hostsPoweredOff,
		clusterPoweredOff,
		hostsOutOfMM,
		vsanMemberShipUpdateEnabled,
		vsanDOMPauseAllCCPsUnset,
		vcVMPoweredOn,
		supportedVMsPoweredOn,
		haEnabled,
		infraVMsRecorded,
		hostsInfraVMsPoweredoff,
		hostsInfraVMsPoweredon,
		ClusterPowerStatus_Unknown
	} // ClusterPowerStatus

} // EvteTo.Vsan.Views
