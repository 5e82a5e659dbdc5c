/*
 * Extends VmConfigFault with the names of the VM and host involved.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class FtVmHostRuleViolation : VmConfigFault
    {
        public string VmName { get; set; }
        public string HostName { get; set; }
    }

}
