namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Base type for health links. It carries only a Label.
    /// </summary>
    public class VsanClusterHealthLinkBase : DynamicData
    {
        /// <summary>
        /// get/set Label property.
        /// </summary>
        public  string Label { get; set; }
    }
}
