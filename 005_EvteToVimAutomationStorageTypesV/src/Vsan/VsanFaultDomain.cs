using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    /// <summary>
    /// Types for Vsan management objects
    /// </summary>
    public interface VsanFaultDomain : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject, VMHostRelatedObject, VMHostRelatedObjectBase
    {
        /// <summary>
        /// The cluster associated with this fault domain.
        /// </summary>
        Cluster Cluster
        {
            get;
        }

    }
}
