#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// A data object representing the status of a lifecycle pre-check test.
    /// </summary>
    public class LifecyclePreCheckResult : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Description and Reason are localizable messages, while Type and Status are plain
        /// strings.
        /// </summary>
        public string Type { get; set; }
        public EvteTo.Vim.LocalizableMessage Description { get; set; }
        public string Status { get; set; }
        public EvteTo.Vim.LocalizableMessage Reason { get; set; }
    }
}
