/*
 * Declares a component service that looks up appliance service info objects by ID, or by names and
 * a state, and starts, stops or restarts a given service.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Appliance.Services;
using EvteTo.VimAutomation.ViCore.Types.V1.Appliance.Services;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Appliance
{
   public interface ServicesService : ComponentServiceInterop
   {
      IEnumerable<ViApplianceServiceInfoInterop> Get(string[] ids);

      /// <summary>
      /// Overload taking names plus a nullable state, so a caller can pass null for the state.
      /// </summary>
      IEnumerable<ViApplianceServiceInfoInterop> Get(
         string[] name,
         ApplianceServiceState? state);

      ViApplianceServiceInfoInterop Restart(ViApplianceServiceInfoInterop applianceService);

      ViApplianceServiceInfoInterop Start(ViApplianceServiceInfoInterop applianceService);

      ViApplianceServiceInfoInterop Stop(ViApplianceServiceInfoInterop applianceService);
   }
}
