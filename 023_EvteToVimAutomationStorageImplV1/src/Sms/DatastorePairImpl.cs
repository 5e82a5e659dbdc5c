/*
 * Holds two datastores as one pair behind the DatastorePair interface and the interop base. Both
 * values are set once at construction and exposed only through read-only getters, so the pair does
 * not change after it is built.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class DatastorePairImpl : Interop.V1.Sms.DatastorePairInterop, DatastorePair
    {
        private ViCore.Types.V1.DatastoreManagement.Datastore _datastore1;
        private ViCore.Types.V1.DatastoreManagement.Datastore _datastore2;

        /// <summary>
        /// Stores both arguments exactly as given, with no null check, so either getter can return
        /// null.
        /// </summary>
        internal DatastorePairImpl(ViCore.Types.V1.DatastoreManagement.Datastore datastore1,
                                   ViCore.Types.V1.DatastoreManagement.Datastore datastore2)
        {
            _datastore1 = datastore1;
            _datastore2 = datastore2;
        }

        public ViCore.Types.V1.DatastoreManagement.Datastore Datastore1
        {
            get { return _datastore1; }
        }

        public ViCore.Types.V1.DatastoreManagement.Datastore Datastore2
        {
            get { return _datastore2; }
        }
    }
}
