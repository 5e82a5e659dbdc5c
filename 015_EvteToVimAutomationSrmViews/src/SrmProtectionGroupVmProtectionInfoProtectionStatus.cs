/*
 * Protection status values for a Vm within a protection group.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmProtectionGroupVmProtectionInfoProtectionStatus
    {
        IsProtected,
        CanBeProtected,
        CanNotBeProtected,
        NeedsConfiguration
    }
}
