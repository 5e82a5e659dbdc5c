/*
 * Describes an appliance service as a VIObject with a description and a state.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Appliance.Services
{
   public enum ApplianceServiceState
   {
   }

   public interface ViApplianceServiceInfo : VIObject, V1.ExtensionData
   {
      string Description { get; }

      ApplianceServiceState State { get; }
   }
}
