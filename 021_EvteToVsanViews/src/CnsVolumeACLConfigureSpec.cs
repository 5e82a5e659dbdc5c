namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// ACL specs to apply to a single volume.
    /// </summary>
    public class CnsVolumeACLConfigureSpec : DynamicData
    {
        /// <summary>
        /// get/set VolumeId property.
        /// </summary>
        public  CnsVolumeId VolumeId { get; set; }
        /// <summary>
        /// get/set AccessControlSpecList property.
        /// </summary>
        public  CnsAccessControlSpec[] AccessControlSpecList { get; set; }
    }
}
