/*
 * Data object whose only member is an array of VsanIOTripAnalyzerRecurrence entries, held as
 * given.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanIOTripAnalyzerConfig : DynamicData
    {
        /// <summary>
        /// get/set Recurrences property.
        /// </summary>
        public  VsanIOTripAnalyzerRecurrence[] Recurrences { get; set; }
    }
}
