/*
 * Binds two vSAN performance types to interop interfaces that add no members.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance
{
   public interface VsanPerformanceContributorInterop : Types.V1.Vsan.Performance.VsanPerformanceContributor
   {
   }

   public interface VsanStatSampleInterop : Types.V1.Vsan.Performance.VsanStatSample
   {
   }
}
