#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Represents a constraint with a common release that all the disks (from all the hosts in the cluster) should support.
    /// </summary>
    public class VsanHclReleaseConstraint : EvteTo.Vim.DynamicData
    {
        /// <summary>
        /// All devices listed here must support the single named release.
        /// </summary>
        public EvteTo.Vim.ManagedObjectReference Cluster { get; set; }
        public string Release { get; set; }
        public EvteTo.Vsan.Views.VsanHostDeviceInfo[] HostDevices { get; set; }
        public EvteTo.Vsan.Views.VsanHclDeviceConstraint[] Constraints { get; set; }
    }
}
