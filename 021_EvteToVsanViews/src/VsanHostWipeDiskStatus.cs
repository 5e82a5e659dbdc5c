/*
 * Status of one disk in a wipe task: eligibility with reasons when it is ineligible, wipe state,
 * optional percentage and estimated time, and nullable start and completion timestamps.
 */
using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents status the disk which is performing wipe disk task.
    /// </summary>
    public class VsanHostWipeDiskStatus : EvteTo.Vim.DynamicData
    {
        public string Disk { get; set; }
        /// <summary>
        /// Eligibility is held as a string, not a bool.
        /// </summary>
        public string Eligible { get; set; }
        public EvteTo.Vim.LocalizableMessage[] IneligibleReason { get; set; }
        public string WipeState { get; set; }
        public Nullable<int> PercentageCompleted { get; set; }
        public Nullable<long> EstimatedTime { get; set; }
        public DateTime? WipeStartTime { get; set; }
        public DateTime? WipeCompleteTime { get; set; }
    }
}
