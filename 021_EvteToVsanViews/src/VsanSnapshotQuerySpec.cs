namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// Filter for a snapshot query. A null nullable field means no filter on it. SnapshotTagMask is
    /// an int bit mask, and ObjectUuids may be null or empty.
    /// </summary>
    public class VsanSnapshotQuerySpec : DynamicData
    {
        /// <summary>
        /// get/set DatastoreUuid property.
        /// </summary>
        public  string DatastoreUuid { get; set; }
        /// <summary>
        /// get/set ObjectUuids property.
        /// </summary>
        public  string[] ObjectUuids { get; set; }
        /// <summary>
        /// get/set SnapshotType property.
        /// </summary>
        public  string SnapshotType { get; set; }
        /// <summary>
        /// get/set Creator property.
        /// </summary>
        public  string Creator { get; set; }
        /// <summary>
        /// get/set IncludeDescriptorPath property.
        /// </summary>
        public  System.Nullable<bool> IncludeDescriptorPath { get; set; }
        /// <summary>
        /// get/set SnapshotTagMask property.
        /// </summary>
        public  System.Nullable<int> SnapshotTagMask { get; set; }
    }
}
