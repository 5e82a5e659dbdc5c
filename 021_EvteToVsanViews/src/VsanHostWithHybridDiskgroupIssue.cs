/*
 * Preflight check issue subtype carrying affected host references, where sibling issue types carry
 * UUID strings.
 */
namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;

    public class VsanHostWithHybridDiskgroupIssue : VsanUpgradeSystemPreflightCheckIssue
    {
        /// <summary>
        /// get/set Hosts property.
        /// </summary>
        public  ManagedObjectReference[] Hosts { get; set; }
    }
}
