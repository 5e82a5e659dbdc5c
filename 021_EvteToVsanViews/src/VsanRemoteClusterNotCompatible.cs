#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents that remote vSAN cluster is not compatible for HCIMesh.
    /// </summary>
    public class VsanRemoteClusterNotCompatible : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// Explains the remote cluster incompatibility as key-value pairs.
        /// </summary>
        public EvteTo.Vim.KeyAnyValue[] CompatibilityInfo { get; set; }
    }
}
