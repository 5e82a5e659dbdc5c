/*
 * States a recovery plan can report, from Ready and Running through the Needs states to Error.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmRecoveryPlanRecoveryState
    {
        Ready,
        Protecting,
        Running,
        Cancelling,
        Prompting,
        FailedOver,
        NeedsCleanup,
        NeedsFailover,
        NeedsRollback,
        NeedsReprotect,
        Error
    }
}
