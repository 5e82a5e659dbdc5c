namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Result of repairing system objects. IssueFound is a plain bool. The two arrays may be null
    /// when nothing was queued or nothing failed.
    /// </summary>
    public class VsanClusterHealthSystemObjectsRepairResult : DynamicData
    {
        /// <summary>
        /// get/set InRepairingQueueObjects property.
        /// </summary>
        public  string[] InRepairingQueueObjects { get; set; }
        /// <summary>
        /// get/set FailedRepairObjects property.
        /// </summary>
        public  VsanFailedRepairObjectResult[] FailedRepairObjects { get; set; }
        /// <summary>
        /// get/set IssueFound property.
        /// </summary>
        public  bool IssueFound { get; set; }
    }
}
