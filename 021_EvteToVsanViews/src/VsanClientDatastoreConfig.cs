#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Describes a vSAN client datastore configuration.
    /// </summary>
    public class VsanClientDatastoreConfig : VsanDatastoreSpec
    {
        /// <summary>
        /// Extends the datastore spec with the clusters it applies to.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference[] Clusters { get; set; }
    }
}
