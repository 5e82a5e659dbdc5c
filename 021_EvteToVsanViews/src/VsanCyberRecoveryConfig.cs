#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanCyberRecovery configuration details.
    /// </summary>
    public class VsanCyberRecoveryConfig : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// A required flag, so an unset value means disabled.
        /// </summary>
        public bool Enabled { get; set; }
    }
}
