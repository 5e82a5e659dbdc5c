namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Power state of a cluster. OrderedClusterPowerStatus keeps its order as received.
    /// LastErrorMessage and LastErrorMOs describe the most recent failure and may be null.
    /// </summary>
    public class ClusterPowerContext : DynamicData
    {
        /// <summary>
        /// get/set CurrentClusterPowerStatus property.
        /// </summary>
        public  string CurrentClusterPowerStatus { get; set; }
        /// <summary>
        /// get/set OrderedClusterPowerStatus property.
        /// </summary>
        public  string[] OrderedClusterPowerStatus { get; set; }
        /// <summary>
        /// get/set TrackingTask property.
        /// </summary>
        public  ManagedObjectReference TrackingTask { get; set; }
        /// <summary>
        /// get/set LastErrorMessage property.
        /// </summary>
        public  LocalizableMessage LastErrorMessage { get; set; }
        /// <summary>
        /// get/set LastErrorMOs property.
        /// </summary>
        public  ManagedObjectReference[] LastErrorMOs { get; set; }
    }
}
