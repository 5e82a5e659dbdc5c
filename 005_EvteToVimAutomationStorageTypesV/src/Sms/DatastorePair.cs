namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

    /// <summary>
    /// Represents datastore pair object
    /// </summary>
    public interface DatastorePair
    {
        /// <summary>
        /// Source datastore
        /// </summary>
        Datastore Datastore1 { get; }

        /// <summary>
        /// Destination datastore
        /// </summary>
        Datastore Datastore2 { get; }
    }
}
