namespace EvteTo.Mirage.Types
{
    /// <summary>
    /// Each value pairs a layer kind with assign, remove or download-only; only the explicit
    /// numbers identify a value, so new entries must take unused numbers rather than renumber.
    /// </summary>
    public enum AssignmentType
    {
        /// The type is not specified.
        Others = 0,

        /// The assignment is for one or more Base Layers that cannot be configured as an Immutable Assignment.
        BaseLayerAssignment = 1,

        /// The assignment is removal one or more Base Layers that cannot be configured as an Immutable Assignment.
        BaseLayerRemove = 2,
        /// Client downloads Single Base Layer for only assignment.
        DownloadOnlyBaseLayerAssignment = 3,

        /// The assignment is pushed as part of  a Device Provision operation.
        DeviceProvisionBaseLayer = 4,

        /// The assignment is removal of one or more Base Layers that ware configured as an Immutable Assignment.
        DownloadOnlyBaseLayerRemove = 5,

        /// The assignment is for one or more ApplicationSets.
        AppLayerAssignment = 6,

        /// The assignment is removal of one or more ApplicationSets.
        AppLayerRemove = 7,

        /// The type of the assignment result is downloading ApplicationSets for only.
        DownloadOnlyAppLayerAssignment = 8,

        /// The assignment is pushed as part of  a Device Provision operation.
        DeviceProvisionAppLayer = 9,

        /// The assignment is removal of one or more AppLayers that ware configured as an Immutable Assignment.
        DownloadOnlyAppLayerRemove = 10,

        /// The assignment is for a new Base Layer during migration.
        MigrationBaseLayer = 11,

        /// The assignment is for a new application set during migration.
        MigrationAppLayer = 12,

        /// downloading a new Base Layer for migration.
        DownloadOnlyMigrationBaseLayer = 13,

        /// downloading a new application set for migration.
        DownloadOnlyMigrationAppLayer = 14,

        /// Device Provisioning of a Base Layer with only download option.
        DeviceProvisioningBaseLayerDownloadOnly = 15,

        /// Device Provisioning of an App Layer with only download option.
        DeviceProvisioningAppLayerDownloadOnly = 16,
    }
}
