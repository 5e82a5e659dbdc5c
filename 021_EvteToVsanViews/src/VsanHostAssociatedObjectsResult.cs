namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// One page of host-associated objects. Offset and Limit are plain ints, so they default to
    /// zero when missing.
    /// </summary>
    public class VsanHostAssociatedObjectsResult : DynamicData
    {
        /// <summary>
        /// get/set Data property.
        /// </summary>
        public  VsanHostAssociatedObjects[] Data { get; set; }
        /// <summary>
        /// get/set Offset property.
        /// </summary>
        public  int Offset { get; set; }
        /// <summary>
        /// get/set Limit property.
        /// </summary>
        public  int Limit { get; set; }
    }
}
