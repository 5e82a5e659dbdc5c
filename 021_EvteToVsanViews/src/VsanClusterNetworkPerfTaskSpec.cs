/*
 * Spec for a cluster network performance task: a cluster reference, an optional duration in
 * seconds and an OwnerVc string.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Cluster-level network performance task specification.
    /// </summary>
    public class VsanClusterNetworkPerfTaskSpec : EvteTo.Vim.DynamicData
    {
        public EvteTo.Vim.ManagedObjectReference Cluster { get; set; }
        public Nullable<int> DurationSec { get; set; }
        public string OwnerVc { get; set; }
    }
}
