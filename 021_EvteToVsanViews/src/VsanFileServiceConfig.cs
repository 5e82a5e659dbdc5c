namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// File service settings. Enabled always has a value, while the resource sizes are nullable
    /// longs, where null means not specified. Units come from the names: MB for memory, MHz for
    /// CPU.
    /// </summary>
    public class VsanFileServiceConfig : DynamicData
    {
        /// <summary>
        /// get/set Enabled property.
        /// </summary>
        public  bool Enabled { get; set; }
        /// <summary>
        /// get/set FileServerMemoryMB property.
        /// </summary>
        public  System.Nullable<long> FileServerMemoryMB { get; set; }
        /// <summary>
        /// get/set FileServerCPUMhz property.
        /// </summary>
        public  System.Nullable<long> FileServerCPUMhz { get; set; }
        /// <summary>
        /// get/set FsvmMemoryMB property.
        /// </summary>
        public  System.Nullable<long> FsvmMemoryMB { get; set; }
        /// <summary>
        /// get/set FsvmCPU property.
        /// </summary>
        public  System.Nullable<long> FsvmCPU { get; set; }
        /// <summary>
        /// get/set Network property.
        /// </summary>
        public  ManagedObjectReference Network { get; set; }
        /// <summary>
        /// get/set Domains property.
        /// </summary>
        public  VsanFileServiceDomainConfig[] Domains { get; set; }
        /// <summary>
        /// get/set FileAnalyticsEnabled property.
        /// </summary>
        public  System.Nullable<bool> FileAnalyticsEnabled { get; set; }
    }
}
