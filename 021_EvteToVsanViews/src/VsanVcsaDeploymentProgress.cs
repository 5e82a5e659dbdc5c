#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// This data object type contains information about VCSA deployment progress.
    /// </summary>
    public class VsanVcsaDeploymentProgress : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Progress is a percentage; UpdateCounter increases with each update.
        /// </summary>
        public string Phase { get; set; }
        public long ProgressPct { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public EvteTo.Vim.LocalizedMethodFault Error { get; set; }
        public long UpdateCounter { get; set; }
        public string TaskId { get; set; }
        public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
    }
}
