namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Balance health as a status string with a text Description.
    /// </summary>
    public class VsanFileServiceBalanceHealth : DynamicData
    {
        /// <summary>
        /// get/set Health property.
        /// </summary>
        public  string Health { get; set; }
        /// <summary>
        /// get/set Description property.
        /// </summary>
        public  string Description { get; set; }
    }
}
