/*
 * Health system version check: the cluster version string, per-host versions and an IssueFound
 * flag.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHealthSystemVersionResult
   {
      VsanHostHealthSystemVersionResult[] HostResult { get; }
      bool IssueFound { get; }
      string VsanVersion { get; }
   }
}
