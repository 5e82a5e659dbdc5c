namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Objects associated with a storage policy id. The generation number is a plain int, so it
    /// defaults to zero.
    /// </summary>
    public class VsanHostAssociatedObjects : DynamicData
    {
        /// <summary>
        /// get/set SpbmProfileId property.
        /// </summary>
        public  string SpbmProfileId { get; set; }
        /// <summary>
        /// get/set SpbmProfileGenerationNum property.
        /// </summary>
        public  int SpbmProfileGenerationNum { get; set; }
        /// <summary>
        /// get/set VsanObjects property.
        /// </summary>
        public  string[] VsanObjects { get; set; }
    }
}
