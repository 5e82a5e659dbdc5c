/*
 * Enumerates vSAN stretched cluster configuration issues, each numbered implicitly from 0 in
 * declaration order.
 */
namespace EvteTo.Vsan.Views {
	using System;

	/// <summary>Enum for vSAN Stretched Cluster configuration issues.</summary>
	public enum VimClusterVSANStretchedClusterConfigIssueEnum {
		ClusterWithoutOneWitnessHost,
		ClusterWithoutTwoDataFaultDomains,
		ClusterWithMultipleUnicastAgents,
		WitnessPreferredFaultDomainInvalid,
		WitnessPreferredFaultDomainNotExist,
		WitnessInsideVcCluster,
		WitnessFaultDomainInvalid,
		HostUnicastAgentUnset,
		WitnessWithNoDiskMapping,
		HostWithNoStretchedClusterSupport,
		HostWithInvalidUnicastAgent,
		SharedWitnessClusterDataHostNumExceed,
		SharedWitnessComponentLimitScaledDown,
		/// <summary>
		/// Sits last at value 13, so any issue inserted above it shifts its number and the numbers
		/// of every member after the insertion point.
		/// </summary>
		VSANStretchedClusterConfigIssueEnum_Unknown
	} // VimClusterVSANStretchedClusterConfigIssueEnum

} // EvteTo.Vsan.Views
