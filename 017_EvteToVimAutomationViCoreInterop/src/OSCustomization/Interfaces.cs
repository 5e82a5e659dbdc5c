/*
 * Interop face for OS customization specs, adding nothing to object interop.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization
{
   public interface OSCustomizationSpecInterop : V1.VIObjectInterop
   {
   }
}
