namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Preflight issue that lists the UUIDs of inaccessible objects.
    /// </summary>
    public class VsanObjectInaccessibleIssue : VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// get/set Uuids property.
        /// </summary>
        public  string[] Uuids { get; set; }
    }
}
