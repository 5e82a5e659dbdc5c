namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Best-practice health for a cluster. The two flags are plain bools, so a missing value reads
    /// as false. Issues may be null.
    /// </summary>
    public class VsanGenericClusterBestPracticeHealth : DynamicData
    {
        /// <summary>
        /// get/set DrsEnabled property.
        /// </summary>
        public  bool DrsEnabled { get; set; }
        /// <summary>
        /// get/set HaEnabled property.
        /// </summary>
        public  bool HaEnabled { get; set; }
        /// <summary>
        /// get/set Issues property.
        /// </summary>
        public  VsanGenericClusterBaseIssue[] Issues { get; set; }
    }
}
