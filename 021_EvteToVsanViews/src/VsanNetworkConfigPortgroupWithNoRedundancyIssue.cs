namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Issue reported for a port group on a host. NumPnics is a 64-bit count, and the Host, Vds and
    /// Pg references may each be null when not sent.
    /// </summary>
    public class VsanNetworkConfigPortgroupWithNoRedundancyIssue : VsanNetworkConfigBaseIssue
    {
        /// <summary>
        /// get/set Host property.
        /// </summary>
        public  ManagedObjectReference Host { get; set; }
        /// <summary>
        /// get/set PortgroupName property.
        /// </summary>
        public  string PortgroupName { get; set; }
        /// <summary>
        /// get/set Vds property.
        /// </summary>
        public  ManagedObjectReference Vds { get; set; }
        /// <summary>
        /// get/set Pg property.
        /// </summary>
        public  ManagedObjectReference Pg { get; set; }
        /// <summary>
        /// get/set NumPnics property.
        /// </summary>
        public  long NumPnics { get; set; }
    }
}
