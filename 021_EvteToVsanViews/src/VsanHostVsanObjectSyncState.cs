namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Sync state of one object, given by its components.
    /// </summary>
    public class VsanHostVsanObjectSyncState : DynamicData
    {
        /// <summary>
        /// get/set Uuid property.
        /// </summary>
        public  string Uuid { get; set; }
        /// <summary>
        /// get/set Components property.
        /// </summary>
        public  VsanHostComponentSyncState[] Components { get; set; }
    }
}
