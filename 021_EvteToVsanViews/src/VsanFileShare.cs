namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// A file share is made of its Uuid, its Config and its Runtime state, any of which may be
    /// null.
    /// </summary>
    public class VsanFileShare : DynamicData
    {
        /// <summary>
        /// get/set Uuid property.
        /// </summary>
        public  string Uuid { get; set; }
        /// <summary>
        /// get/set Config property.
        /// </summary>
        public  VsanFileShareConfig Config { get; set; }
        /// <summary>
        /// get/set Runtime property.
        /// </summary>
        public  VsanFileShareRuntimeInfo Runtime { get; set; }
    }
}
