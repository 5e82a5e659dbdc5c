/*
 * Lists 18 cluster power states and gives each one an upper-case alias with the same numeric
 * value.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum ClusterPowerStatusType
    {
        /// <summary>
        /// Members are numbered implicitly from 0 in declaration order, so ClusterPoweredOn is 0
        /// and HostsInfraVMsPoweredon is 17; inserting a member renumbers everything after it and
        /// every alias pointing there.
        /// </summary>
        ClusterPoweredOn,
        HaDisabled,
        SupportedVMsPoweredOff,
        VcVMPoweredOff,
        VsanMemberShipUpdateDisabled,
        VsanDOMPauseAllCCPsSet,
        HostsInMM,
        HostsPoweredOff,
        ClusterPoweredOff,
        HostsOutOfMM,
        VsanMemberShipUpdateEnabled,
        VsanDOMPauseAllCCPsUnset,
        VcVMPoweredOn,
        SupportedVMsPoweredOn,
        HaEnabled,
        InfraVMsRecorded,
        HostsInfraVMsPoweredoff,
        HostsInfraVMsPoweredon,

        // Other names the callers use for the same values.
        CLUSTER_POWERED_ON = ClusterPoweredOn, HA_DISABLED = HaDisabled,
        HOSTS_INFRA_VMS_POWERED_OFF = SupportedVMsPoweredOff,
        HOST_INFRA_VMS_POWERED_OFF = VcVMPoweredOff,
        HOST_MEMBERSHIP_UPDATE_DISABLED = VsanMemberShipUpdateDisabled,
        HOST_POWER_OPS_DISABLED = VsanDOMPauseAllCCPsSet, HOSTS_IN_MM = HostsInMM,
        HOSTS_POWERED_OFF = HostsPoweredOff, CLUSTER_POWERED_OFF = ClusterPoweredOff,
        /// <summary>
        /// Aliases do not always echo their target's name: HOSTS_POWERED_ON equals HostsOutOfMM
        /// (9), so Enum.Parse on either name gives 9, and ToString on a shared value may return
        /// either name.
        /// </summary>
        HOSTS_POWERED_ON = HostsOutOfMM,
        HOST_MEMBERSHIP_UPDATE_ENABLED = VsanMemberShipUpdateEnabled,
        HOST_POWER_OPS_ENABLED = VsanDOMPauseAllCCPsUnset, HOST_INFRA_VMS_POWERED_ON = VcVMPoweredOn,
        HOSTS_INFRA_VMS_POWERED_ON = SupportedVMsPoweredOn, HA_ENABLED = HaEnabled,
        INFRA_VMS_RECORDED = InfraVMsRecorded,
        HOSTS_RECORDED_INFRA_VM_POWERED_OFF = HostsInfraVMsPoweredoff,
        HOSTS_RECORDED_INFRA_VMS_POWERED_ON = HostsInfraVMsPoweredon
    }
}
