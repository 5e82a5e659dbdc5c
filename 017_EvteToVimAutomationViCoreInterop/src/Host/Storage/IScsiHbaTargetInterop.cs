using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage
{
    /// <summary>
    /// iSCSI HBA target contract extended with the ids of its host and of that host's storage
    /// system.
    /// </summary>
    public interface IScsiHbaTargetInterop : VIObjectCoreInterop, IScsiHbaTarget, NamedObjectInterop
    {
        /// <summary>
        /// Host ID of the associated VMHost.
        /// </summary>
        string VmHostId { get; }

        /// <summary>
        /// ID of the associated host storage system.
        /// </summary>
        string HostStorageSystemId { get; }
    }
}
