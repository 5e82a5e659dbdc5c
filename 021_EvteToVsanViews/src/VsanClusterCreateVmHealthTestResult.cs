namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Cluster-level test result together with the results for each host.
    /// </summary>
    public class VsanClusterCreateVmHealthTestResult : DynamicData
    {
        /// <summary>
        /// get/set ClusterResult property.
        /// </summary>
        public  VsanClusterProactiveTestResult ClusterResult { get; set; }
        /// <summary>
        /// get/set HostResults property.
        /// </summary>
        public  VsanHostCreateVmHealthTestResult[] HostResults { get; set; }
    }
}
