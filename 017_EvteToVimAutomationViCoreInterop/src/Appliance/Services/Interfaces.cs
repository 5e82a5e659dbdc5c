/*
 * Interop face for appliance service info, joining object interop and the public type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Appliance.Services
{
   public interface ViApplianceServiceInfoInterop : V1.VIObjectInterop, Types.V1.Appliance.Services.ViApplianceServiceInfo
   {
   }
}
