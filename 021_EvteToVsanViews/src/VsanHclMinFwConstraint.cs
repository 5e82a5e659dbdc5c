namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Minimum firmware constraint taken from a compatibility list entry. VcgId is a non-nullable
    /// int, so a missing id reads as zero. Every other field is a string and may be null.
    /// </summary>
    public class VsanHclMinFwConstraint : DynamicData
    {
        /// <summary>
        /// get/set VcgId property.
        /// </summary>
        public  int VcgId { get; set; }
        /// <summary>
        /// get/set VcgLink property.
        /// </summary>
        public  string VcgLink { get; set; }
        /// <summary>
        /// get/set Model property.
        /// </summary>
        public  string Model { get; set; }
        /// <summary>
        /// get/set Partner property.
        /// </summary>
        public  string Partner { get; set; }
        /// <summary>
        /// get/set PartNumber property.
        /// </summary>
        public  string PartNumber { get; set; }
        /// <summary>
        /// get/set Release property.
        /// </summary>
        public  string Release { get; set; }
        /// <summary>
        /// get/set Firmware property.
        /// </summary>
        public  string Firmware { get; set; }
    }
}
