/*
 * Identifies a remote datastore by its managed object ID and the address of its owning vCenter.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHCIMeshDatastore
    {
        string DatastoreMoID
        {
            get;
        }

        string OwnerVcAddress
        {
            get;
        }
    }
}
