/*
 * Holds a monitored and a preemptible VM reference, plus an optional key.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class ClusterDasVmPreemptiblePairInfo : DynamicData
    {
        /// <summary>
        /// Nullable, so the key can be left null.
        /// </summary>
        public System.Nullable<int> Key { get; set; }
        public ManagedObjectReference MonitoredVm { get; set; }
        public ManagedObjectReference PreemptibleVm { get; set; }
    }

}
