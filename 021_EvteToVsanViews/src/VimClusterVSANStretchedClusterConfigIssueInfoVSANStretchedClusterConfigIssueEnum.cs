/*
 * Lists stretched cluster configuration issue kinds as enum members numbered from 0 in declaration
 * order, with the unknown member placed among them rather than first.
 */
namespace EvteTo.Vsan.Views
{
   //// VimClusterVSANStretchedClusterConfigIssueInfoVSANStretchedClusterConfigIssueEnum enum
   // Code generator version: 0

   public enum VimClusterVSANStretchedClusterConfigIssueInfoVSANStretchedClusterConfigIssueEnum
   {
      /// <summary>
      /// The unknown member is 4, so a default value is ClusterWithoutTwoDataFaultDomains at 0, and
      /// inserting or moving members shifts every later value.
      /// </summary>
      ClusterWithoutTwoDataFaultDomains, ClusterWithMultipleUnicastAgents, HostUnicastAgentUnset, WitnessPreferredFaultDomainInvalid, VSANStretchedClusterConfigIssueEnum_Unknown, WitnessInsideVcCluster, SharedWitnessClusterDataHostNumExceed, ClusterWithoutOneWitnessHost, WitnessFaultDomainInvalid, WitnessPreferredFaultDomainNotExist, WitnessWithNoDiskMapping, SharedWitnessComponentLimitScaledDown, HostWithInvalidUnicastAgent, HostWithNoStretchedClusterSupport,
}
}
