/*
 * Recovery states of the SRM API, numbered implicitly from zero in declaration order.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmApiRecoveryState
    {
        Uninitialized,
        Running,
        Cancelled,
        Paused,
        Prompting,
        Completed,
        Error
    }
}
