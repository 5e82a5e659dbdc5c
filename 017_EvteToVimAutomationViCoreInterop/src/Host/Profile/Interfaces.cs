/*
 * Interop face for host profiles, adding nothing to object interop.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Profile
{
   public interface VMHostProfileInterop : V1.VIObjectInterop
   {
   }
}
