/*
 * Per-host usage result: a host name, threshold, current usage and exceeded flag, plus a
 * LocalizedMethodFault error.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanHostDatastoreUsageResult : DynamicData
    {
        public string Hostname { get; set; }
        /// <summary>
        /// Unlike VsanDatastoreUsageResult, these three values are nullable.
        /// </summary>
        public System.Nullable<int> ConfiguredUsageThresholdOnHost { get; set; }
        public System.Nullable<float> CurrentUsage { get; set; }
        public System.Nullable<bool> ThresholdExceeded { get; set; }
        public LocalizedMethodFault Error { get; set; }
    }

}
