#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents pre-check issue that query host properties failed during firmware upgrade.
    /// </summary>
    public class VsanHostPropertyRetrieveIssue : EvteTo.Vim.VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// Lists the hosts whose properties could not be queried.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference[] Hosts { get; set; }
    }
}
