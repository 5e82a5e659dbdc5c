namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    /// <summary>
    /// Preflight issue that lists the UUIDs found by an unknown scan.
    /// </summary>
    public class VsanUnknownScanIssue : VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// get/set Uuids property.
        /// </summary>
        public  string[] Uuids { get; set; }
    }
}
