namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Profile kinds a storage provider can support. Unknown comes last, for values not listed
    /// here.
    /// </summary>
    public enum VasaProviderProfileType
    {
        ProfileBasedManagementProfile,
        ReplicationProfile,
        ObjectStorageProfile,
        Unknown,

        // Other names the callers use for the same values.
        PROFILE_BASED_MANAGEMENT_PROFILE = ProfileBasedManagementProfile,
        REPLICATION_PROFILE = ReplicationProfile, ReplicationGroup = ReplicationProfile,
        OBJECT_STORAGE_PROFILE = ObjectStorageProfile
    }
}
