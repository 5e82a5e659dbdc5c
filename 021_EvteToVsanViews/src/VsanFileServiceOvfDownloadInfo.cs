namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// A file service OVF the server offers: who provides it, its version and where to download it.
    /// </summary>
    public class VsanFileServiceOvfDownloadInfo : DynamicData
    {
        /// <summary>
        /// get/set Provider property.
        /// </summary>
        public  string Provider { get; set; }
        /// <summary>
        /// get/set Version property.
        /// </summary>
        public  string Version { get; set; }
        /// <summary>
        /// get/set DownloadUrl property.
        /// </summary>
        public  string DownloadUrl { get; set; }
    }
}
