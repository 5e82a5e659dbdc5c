/*
 * Lists vSAN component states; FIRST is 0 and LAST is 13, the lowest and highest values.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum VsanComponentStatus
    {
      FIRST,
      NONE,
      NEED_CONFIG,
      INITIALIZE,
      INITIALIZED,
      ACTIVE,
      ABSENT,
      STALE,
      RESYNCHING,
      DEGRADED,
      RECONFIGURING,
      CLEANUP,
      TRANSIENT,
      LAST,
    }
}
