namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Space use in bytes. TotalCapacityB always has a value, while FreeCapacityB and UncommittedB
    /// are nullable. For example, a total of 1000 with 400 free leaves 600 used.
    /// </summary>
    public class VsanSpaceUsage : DynamicData
    {
        /// <summary>
        /// get/set TotalCapacityB property.
        /// </summary>
        public  long TotalCapacityB { get; set; }
        /// <summary>
        /// get/set FreeCapacityB property.
        /// </summary>
        public  System.Nullable<long> FreeCapacityB { get; set; }
        /// <summary>
        /// get/set SpaceOverview property.
        /// </summary>
        public  VsanObjectSpaceSummary SpaceOverview { get; set; }
        /// <summary>
        /// get/set SpaceDetail property.
        /// </summary>
        public  VsanSpaceUsageDetailResult SpaceDetail { get; set; }
        /// <summary>
        /// get/set EfficientCapacity property.
        /// </summary>
        public  VimVsanDataEfficiencyCapacityState EfficientCapacity { get; set; }
        /// <summary>
        /// get/set WhatifCapacities property.
        /// </summary>
        public  VsanWhatifCapacity[] WhatifCapacities { get; set; }
        /// <summary>
        /// get/set UncommittedB property.
        /// </summary>
        public  System.Nullable<long> UncommittedB { get; set; }
        /// <summary>
        /// get/set CapacityHealthThreshold property.
        /// </summary>
        public  VsanHealthThreshold CapacityHealthThreshold { get; set; }
        /// <summary>
        /// get/set SpaceEfficiencyRatio property.
        /// </summary>
        public  VsanSpaceEfficiencyRatio SpaceEfficiencyRatio { get; set; }
        /// <summary>
        /// get/set EffectiveSpaceUsage property.
        /// </summary>
        public  VsanEffectiveSpaceUsage EffectiveSpaceUsage { get; set; }
    }
}
