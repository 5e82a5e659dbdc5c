namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// NoRecommendation means no update baseline is suggested.
    /// </summary>
    public enum VsanBaselinePreferenceType
    {
        LatestPatch,
        LatestRelease,
        NoRecommendation,

        // Other names the callers use for the same values.
        LATEST_PATCH = LatestPatch, LATEST_RELEASE = LatestRelease
    }
}
