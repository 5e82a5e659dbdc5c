using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents the fault domain information in preflight check report.
    /// </summary>
    public class LifecycleFaultDomainDetails : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Null when it is unknown whether this fault domain is the preferred one.
        /// </summary>
        public Nullable<bool> IsPreferredFaultDomain { get; set; }
        public string Name { get; set; }
        public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
    }
}
