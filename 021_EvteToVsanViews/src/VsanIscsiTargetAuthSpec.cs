namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// iSCSI target authentication. The secrets are plain strings. The initiator fields apply to
    /// the initiator side of authentication.
    /// </summary>
    public class VsanIscsiTargetAuthSpec : DynamicData
    {
        /// <summary>
        /// get/set AuthType property.
        /// </summary>
        public  string AuthType { get; set; }
        /// <summary>
        /// get/set UserNameAttachToTarget property.
        /// </summary>
        public  string UserNameAttachToTarget { get; set; }
        /// <summary>
        /// get/set UserSecretAttachToTarget property.
        /// </summary>
        public  string UserSecretAttachToTarget { get; set; }
        /// <summary>
        /// get/set UserNameAttachToInitiator property.
        /// </summary>
        public  string UserNameAttachToInitiator { get; set; }
        /// <summary>
        /// get/set UserSecretAttachToInitiator property.
        /// </summary>
        public  string UserSecretAttachToInitiator { get; set; }
    }
}
