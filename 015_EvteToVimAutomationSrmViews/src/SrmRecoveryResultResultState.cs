/*
 * Outcomes a recovery result can report: Success, Warnings, Errors or Cancelled.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmRecoveryResultResultState
    {
        Success,
        Warnings,
        Errors,
        Cancelled
    }
}
