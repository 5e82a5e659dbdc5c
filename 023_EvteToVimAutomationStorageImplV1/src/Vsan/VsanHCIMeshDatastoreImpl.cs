/*
 * Holds a read-only pair of strings for a mesh datastore: its managed object id and the owner
 * address. Both are set in the constructor and have private setters, so they never change
 * afterwards.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanHCIMeshDatastoreImpl : VsanHCIMeshDatastoreInterop, StorageType.VsanHCIMeshDatastore
    {
        public VsanHCIMeshDatastoreImpl(string datastoreMoID, string ownerVcAddress)
        {
            DatastoreMoID = datastoreMoID;
            OwnerVcAddress = ownerVcAddress;
        }

        public string DatastoreMoID
        {
            get;
            private set;
        }

        public string OwnerVcAddress
        {
            get;
            private set;
        }
    }
}
