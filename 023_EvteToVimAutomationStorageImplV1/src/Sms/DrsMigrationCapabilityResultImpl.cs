/*
 * Carries the result of a migration capability check as two arrays of datastore pairs, one
 * recommended and one non-recommended. Both arrays are set once by the internal constructor and
 * read through getters.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class DrsMigrationCapabilityResultImpl : Interop.V1.Sms.DrsMigrationCapabilityResultInterop, DrsMigrationCapabilityResult
    {
        private DatastorePair[] _nonRecommendedDatastorePair;
        private DatastorePair[] _recommendedDatastorePair;

        /// <summary>
        /// Keeps the caller's arrays by reference without copying them, so element changes made by
        /// the caller or through a getter appear in both places. Null or empty arrays are stored as
        /// they are.
        /// </summary>
        internal DrsMigrationCapabilityResultImpl(DatastorePair[] nonRecommendedDatastorePair, DatastorePair[] recommendedDatastorePair)
        {
            _nonRecommendedDatastorePair = nonRecommendedDatastorePair;
            _recommendedDatastorePair = recommendedDatastorePair;
        }

        public DatastorePair[] NonRecommendedDatastorePair
        {
            get { return _nonRecommendedDatastorePair; }
        }

        public DatastorePair[] RecommendedDatastorePair
        {
            get { return _recommendedDatastorePair; }
        }
    }
}
