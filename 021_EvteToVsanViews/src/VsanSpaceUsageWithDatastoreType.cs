#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents VSAN cluster space usage plus the datastore type.
    /// </summary>
    public class VsanSpaceUsageWithDatastoreType : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// Pairs the space usage with the type of datastore it belongs to.
        /// </summary>
        public EvteTo.Vsan.Views.VsanSpaceUsage SpaceUsage { get; set; }
        public string DatastoreType { get; set; }
    }
}
