/*
 * Modes a recovery plan can run in; Migrate is tagged as supported since API version 3.0.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmRecoveryPlanRecoveryMode
    {
        Failover,
        Test,
        CleanupTest,
        Reprotect,
        Revert,
        [SupportedSinceApiVersion("3.0")]
        Migrate
    }
}
