namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Identifies the site by its fault domain name.
    /// </summary>
    public class VsanSiteMaintenanceSpec : DynamicData
    {
        /// <summary>
        /// get/set FaultDomainName property.
        /// </summary>
        public  string FaultDomainName { get; set; }
    }
}
