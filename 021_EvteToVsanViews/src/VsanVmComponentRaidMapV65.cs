namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// A component of a VM's object in the RAID tree of the 6.5 stats: its uuid and state, and the
    /// hosts and disks it lies on.
    /// </summary>
    public class VsanVmComponentRaidMapV65 : DynamicData
    {
        /// <summary>
        /// get/set ComponentUuid property.
        /// </summary>
        public  string ComponentUuid { get; set; }
        /// <summary>
        /// get/set ComponentState property.
        /// </summary>
        public  string ComponentState { get; set; }
        /// <summary>
        /// get/set Hosts property.
        /// </summary>
        public  string[] Hosts { get; set; }
        /// <summary>
        /// get/set Disks property.
        /// </summary>
        public  string[] Disks { get; set; }
    }
}
