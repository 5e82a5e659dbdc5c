#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object combines a local VSAN datastore to a remote VSAN datastore using HCI mesh.
    /// </summary>
    public class VsanHciMeshDatastoreSource : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Refers to the remote vCenter through its connection info.
        /// </summary>
        public EvteTo.Vsan.Views.VsanRemoteVcInfo VcInfo { get; set; }
    }
}
