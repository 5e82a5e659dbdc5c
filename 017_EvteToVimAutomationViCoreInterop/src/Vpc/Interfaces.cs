/*
 * Interop faces for VPCs and projects; neither declares members.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Vpc
{
   public interface VpcInterop
   {
   }

   public interface ProjectInterop
   {
   }
}
