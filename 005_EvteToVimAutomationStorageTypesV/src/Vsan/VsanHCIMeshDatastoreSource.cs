/*
 * Describes a remote datastore source: the vCenter host and a link type string.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanHCIMeshDatastoreSource
    {
        string VCHost
        {
            get;
        }

        string LinkType
        {
            get;
        }
    }
}
