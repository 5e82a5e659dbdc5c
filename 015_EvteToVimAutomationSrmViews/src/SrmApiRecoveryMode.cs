/*
 * SRM API recovery modes; Migration is tagged as supported since API version 3.0.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmApiRecoveryMode
    {
        Recovery,
        Test,
        [SupportedSinceApiVersion("3.0")]
        Migration
    }
}
