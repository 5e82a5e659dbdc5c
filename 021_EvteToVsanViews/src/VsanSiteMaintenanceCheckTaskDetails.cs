namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Resource-check details for putting a site into maintenance, scoped to a Cluster.
    /// </summary>
    public class VsanSiteMaintenanceCheckTaskDetails : VsanResourceCheckTaskDetails
    {
        /// <summary>
        /// get/set Cluster property.
        /// </summary>
        public  ManagedObjectReference Cluster { get; set; }
        /// <summary>
        /// get/set SiteMaintenanceSpec property.
        /// </summary>
        public  VsanSiteMaintenanceSpec SiteMaintenanceSpec { get; set; }
    }
}
