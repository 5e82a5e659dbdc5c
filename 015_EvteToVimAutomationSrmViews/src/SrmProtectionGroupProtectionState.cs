/*
 * States a protection group can report, such as Ready, Testing or Shadowing.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmProtectionGroupProtectionState
    {
        Ready,
        FailedOver,
        PartiallyRecovered,
        Recovering,
        Recovered,
        Testing,
        Shadowing
    }
}
