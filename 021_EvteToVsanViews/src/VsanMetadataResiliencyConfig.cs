/*
 * Holds a DdpRatio value, stored as a string rather than a number.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanMetadataResiliencyConfig : DynamicData
    {
        public string DdpRatio { get; set; }
    }

}
