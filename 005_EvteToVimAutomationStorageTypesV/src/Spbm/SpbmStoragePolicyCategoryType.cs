namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    /// <summary>
    /// REQUIREMENT policies set demands on storage, and RESOURCE policies describe what it has.
    /// </summary>
    public enum SpbmStoragePolicyCategoryType
    {
        REQUIREMENT,
        RESOURCE,
        Unknown,

        // Other names the callers use for the same values.
        STORAGE = REQUIREMENT, REPLICATION = RESOURCE
    }
}
