namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Membership snapshot. MemberUuid lists member UUIDs and may be null or empty.
    /// </summary>
    public class VsanClusterMembershipInfo : DynamicData
    {
        /// <summary>
        /// get/set ClusterUuid property.
        /// </summary>
        public  string ClusterUuid { get; set; }
        /// <summary>
        /// get/set Health property.
        /// </summary>
        public  string Health { get; set; }
        /// <summary>
        /// get/set MembershipUuid property.
        /// </summary>
        public  string MembershipUuid { get; set; }
        /// <summary>
        /// get/set MemberUuid property.
        /// </summary>
        public  string[] MemberUuid { get; set; }
    }
}
