using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents HCI mesh DIT capable clusters uuid and health summary.
    /// </summary>
    public class VsanHostHciMeshDitEncryptionHealthSummary : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Per-host summary; ClusterHealths holds one entry for each DIT-capable cluster the host
        /// reports.
        /// </summary>
        public string Hostname { get; set; }
        public string ClusterUuid { get; set; }
        public string ClusterName { get; set; }
        public string OwnerVc { get; set; }
        public Nullable<bool> IsLocalOwnerVc { get; set; }
        public Nullable<bool> Capable { get; set; }
        public VsanHostHciMeshDitEncryptionHealth[] ClusterHealths { get; set; }
    }
}
