/*
 * Data object whose only content is an array of SSDEnduranceThresholdSpec entries for health
 * customization.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanHealthCustomizationSpec : DynamicData
    {
        /// <summary>
        /// get/set SsdEnduranceSpec property.
        /// </summary>
        public  SSDEnduranceThresholdSpec[] SsdEnduranceSpec { get; set; }
    }
}
