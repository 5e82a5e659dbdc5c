namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Represent drs migration capability result object
    /// </summary>
    public interface DrsMigrationCapabilityResult
    {
        /// <summary>
        /// Recommended datastore pair list for storage DRS
        /// </summary>
        DatastorePair[] RecommendedDatastorePair { get; }

        /// <summary>
        /// Not recommended datastore pair list for storage DRS
        /// </summary>
        DatastorePair[] NonRecommendedDatastorePair { get; }
    }
}
