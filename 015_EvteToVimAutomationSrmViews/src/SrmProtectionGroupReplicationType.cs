/*
 * Replication types a protection group can use: San or Vr.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
    public enum SrmProtectionGroupReplicationType
    {
        San,
        Vr
    }
}
