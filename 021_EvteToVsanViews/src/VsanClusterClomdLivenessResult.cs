#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VSAN cluster level CLOMD liveness check result.
    /// </summary>
    public class VsanClusterClomdLivenessResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// IssueFound summarises the per-host liveness results in a single flag.
        /// </summary>
        public EvteTo.Vsan.Views.VsanHostClomdLivenessResult[] ClomdLivenessResult { get; set; }
        public bool IssueFound { get; set; }
    }
}
