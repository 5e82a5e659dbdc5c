/*
 * Data object that extends VsanHealthActionBase with one VsanClusterHealthAction, so it can fill
 * VsanHealthTroubleshooting step arrays.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanHealthApiBasedAction : VsanHealthActionBase
    {
        /// <summary>
        /// get/set ApiAction property.
        /// </summary>
        public  VsanClusterHealthAction ApiAction { get; set; }
    }
}
