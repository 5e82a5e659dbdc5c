namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// DedupEnabled is a plain bool and always carries a value. CompressionEnabled is nullable, so
    /// null means not specified.
    /// </summary>
    public class VsanDataEfficiencyConfig : DynamicData
    {
        /// <summary>
        /// get/set DedupEnabled property.
        /// </summary>
        public  bool DedupEnabled { get; set; }
        /// <summary>
        /// get/set CompressionEnabled property.
        /// </summary>
        public  System.Nullable<bool> CompressionEnabled { get; set; }
    }
}
