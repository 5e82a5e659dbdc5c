#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents pre-check issue that cluster contains unsupported high disk versions.
    /// </summary>
    public class VsanUnsupportedHighDiskVersionIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// Lists the hosts whose disk versions are higher than supported.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
    }
}
