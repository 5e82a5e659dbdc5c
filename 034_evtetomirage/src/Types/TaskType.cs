/*
 * Task kinds numbered 0 to 10; Others is the zero default.
 */
namespace EvteTo.Mirage.Types
{
    public enum TaskType
    {
        Others = 0,
        BaseLayerAssignment = 1,
        Migration = 2,
        DeviceProvision = 3,
        /// <summary>
        /// AssignmentType uses 6 for AppLayerAssignment, so convert between the two by name, not by
        /// cast.
        /// </summary>
        AppLayerAssignment = 4,
        DownloadOnlyMigration = 5,
        DownloadOnlyBaseLayerAssignment = 6,
        DownloadOnlyAppLayerAssignment = 7,
        ApplyLayers = 8,
        Enforce = 9,
        DownloadOnlyDeviceProvisioning = 10
    }
}
