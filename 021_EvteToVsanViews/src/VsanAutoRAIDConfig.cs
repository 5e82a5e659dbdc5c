#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// VsanAutoRAID ESA configuration details.
    /// </summary>
    public class VsanAutoRAIDConfig : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// A single required flag, so an unset value reads as false.
        /// </summary>
        public bool AssumeAutoManagedRAID { get; set; }
    }
}
