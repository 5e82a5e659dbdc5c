/*
 * Root file system health: a health string, a description and a nullable Created flag.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanFileServiceRootFsHealth
   {
      string Health { get; }
      string Description { get; }
      bool? Created { get; }
   }
}
