using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents cluster-level DIT encryption health for entities in the cluster.
    /// </summary>
    public class VsanClusterDitEncryptionHealthSummary : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Cluster roll-up; Enabled is null when the service leaves it out.
        /// </summary>
        public string OverallHealth { get; set; }
        public Nullable<bool> Enabled { get; set; }
        public VsanDitEncryptionHealthSummary[] HostResults { get; set; }
    }
}
