/*
 * Health of one file share, identified by ShareName and ShareUuid within a domain.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanFileServiceShareHealthSummary
   {
      string Description { get; }
      string DomainName { get; }
      string OverallHealth { get; }
      string ShareName { get; }
      string ShareUuid { get; }
   }
}
