/*
 * Lists the cluster flavors a container cluster can report; Unknown is value 0, so it is the
 * default of an unset field.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    public enum CnsClusterFlavor
    {
      Unknown,
      Guest,
      Vanilla,
      Workload,
    }
}
