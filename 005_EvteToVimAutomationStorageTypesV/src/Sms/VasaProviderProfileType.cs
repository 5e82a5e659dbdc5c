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
        Unknown
    }
}
