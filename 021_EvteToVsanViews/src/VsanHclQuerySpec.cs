using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents the spec structure which defines the entity(cluster or host) for retrieving HCL(Hardware Component List) info.
    /// </summary>
    public class VsanHclQuerySpec : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Either Cluster or Hosts selects the entities to query; the nullable filters are not sent
        /// when null.
        /// </summary>
        public Nullable<bool> IncludeOnlyVsanControllers { get; set; }
        public EvteTo.Vim.ManagedObjectReference Cluster { get; set; }
        public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
        public System.Nullable<bool> VsanStoragePoolEligibleDisksOnly { get; set; }
    }
}
