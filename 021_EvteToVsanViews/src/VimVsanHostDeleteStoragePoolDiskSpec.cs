/*
 * Names disks by UUID, with a host maintenance spec alongside them.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VimVsanHostDeleteStoragePoolDiskSpec : DynamicData
    {
        public string[] DiskUuids { get; set; }
        public HostMaintenanceSpec MaintenanceSpec { get; set; }
    }

}
