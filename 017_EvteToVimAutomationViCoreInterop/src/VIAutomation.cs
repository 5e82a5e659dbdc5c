/*
 * Describes one server connection: its identity strings, its error service, and one accessor for
 * each service reached through it, split into REST and SOAP groups. Every member is read-only
 * except RefCount, which callers set directly, because the interface offers no increment or
 * decrement of its own.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public interface VIAutomation
    {
        ErrorService ErrorService { get; }

        string ConnectionId { get; }

        int RefCount { get; set; }

        string ServerUri { get; }

        /// <summary>
        /// Where a long operation names the step it is on.
        /// </summary>
        ProgressReporter ProgressReporter { get; }

        #region - REST Services -

        ComputeResourceService ComputeResourceService { get; }

        InventoryService InventoryService { get; }

        IdentityBrokerService IdentityBrokerService { get; }

        #endregion - REST Services -

        #region - SOAP Services -

        MoCacheService MoCacheService { get; }

        MoService MoService { get; }

        TaskService TaskService { get; }

        VmService VmService { get; }

        VappService VappService { get; }

        VmGuestService VmGuestService { get; }

        DatastoreService DatastoreService { get; }

        RuntimeDataService RuntimeDataService { get; }

        StorageService StorageService { get; }

        SystemManagementService SystemManagementService { get; }

        ConnectivityService ConnectivityService { get; }

        VirtualDeviceService VirtualDeviceService { get; }

        VirtualNetworkService VirtualNetworkService { get; }

        #endregion SOAP Services
    }

    /// <summary>
    /// A single read-write Activity string; the interface holds no other progress data, such as a
    /// count or a percentage.
    /// </summary>
    public interface ProgressReporter
    {
        string Activity { get; set; }
    }
}
