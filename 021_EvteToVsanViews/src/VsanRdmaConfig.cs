namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// RdmaEnabled is a plain bool, so it defaults to false.
    /// </summary>
    public class VsanRdmaConfig : DynamicData
    {
        /// <summary>
        /// get/set RdmaEnabled property.
        /// </summary>
        public  bool RdmaEnabled { get; set; }
    }
}
