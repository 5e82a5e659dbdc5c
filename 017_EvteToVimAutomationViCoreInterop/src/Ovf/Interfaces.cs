/*
 * Interop faces for OVF configuration and properties; neither declares members.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Ovf
{
   public interface OvfConfigurationInterop
   {
   }

   public interface OvfPropertyInterop
   {
   }
}
