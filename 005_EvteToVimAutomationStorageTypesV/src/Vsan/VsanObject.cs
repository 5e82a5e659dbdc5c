/*
 * One vSAN object: UUID, check time, compliance, policy, health, cluster, type and linked VMs. It
 * extends StorageObjectCore and VIObjectCore only, not NamedObject.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public interface VsanObject : StorageObjectCore, VIObjectCore
    {
        string VsanUuid
        {
            get;
        }

        System.Nullable<System.DateTime> TimeOfCheck
        {
            get;
        }

        string ComplianceStatus
        {
            get;
        }

        /// <summary>
        /// Spbm resolves against the enclosing namespace, giving Storage.Types.V1.Spbm.
        /// </summary>
        Spbm.SpbmStoragePolicy StoragePolicy
        {
            get;
        }

        string VsanHealth
        {
            get;
        }

        Cluster Cluster
        {
            get;
        }

        VsanObjectType Type
        {
            get;
        }

        /// <summary>
        /// VM holds one machine and VMs an array, so an object can link to one VM or to several.
        /// </summary>
        VirtualMachine VM
        {
            get;
        }

        VirtualMachine[] VMs
        {
            get;
        }

        string Id
        {
            get;
        }
    }
}
