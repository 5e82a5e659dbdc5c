namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Steps of a cluster power operation. The shutdown steps are listed first, then the reverse
    /// steps for power-on, so the order is meaningful and should not be rearranged.
    /// </summary>
    public enum ClusterPowerStatusType
    {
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
        HostsInfraVMsPoweredon
    }
}
