/*
 * Holds a read-only pair of strings for a mesh datastore source: the host value and the link type.
 * Both are set in the constructor and kept unchanged, because the setters are private.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using StorageType = EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
    public class VsanHCIMeshDatastoreSourceImpl : VsanHCIMeshDatastoreSourceInterop, StorageType.VsanHCIMeshDatastoreSource
    {
        public VsanHCIMeshDatastoreSourceImpl(string vCHost, string linkType)
        {
            VCHost = vCHost;
            LinkType = linkType;
        }

        public string VCHost
        {
            get; private set;
        }

        public string LinkType
        {
            get;
            private set;
        }
    }
}
