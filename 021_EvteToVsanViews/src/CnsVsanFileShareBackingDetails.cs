namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// File-share backing details for CNS, with access points and network permissions.
    /// </summary>
    public class CnsVsanFileShareBackingDetails : CnsFileBackingDetails
    {
        /// <summary>
        /// get/set Name property.
        /// </summary>
        public  string Name { get; set; }
        /// <summary>
        /// get/set AccessPoints property.
        /// </summary>
        public  KeyValue[] AccessPoints { get; set; }
        /// <summary>
        /// get/set Permission property.
        /// </summary>
        public  VsanFileShareNetPermission[] Permission { get; set; }
    }
}
