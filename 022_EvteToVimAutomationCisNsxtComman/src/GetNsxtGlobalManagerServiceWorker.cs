using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;

using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Commands.Resources;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands
{
   internal class GetNsxtGlobalManagerServiceWorker : GetNsxtServiceWorker
   {
      #region Constructors

      public GetNsxtGlobalManagerServiceWorker(
         Sdk.Util10.ThreadSafeList outputSink,
         string connectionId,
         List<CisObjectInterop> moList,
         string[] name,
         CisClientManagerBase clientManager,
         string servicesNamespace
      ) : base(outputSink, connectionId, moList, name, clientManager, servicesNamespace)
      {
      }

      #endregion

      #region Overrides

      protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
      {
         var client = ClientManager.GetBaseClientByConnectionId(ConnectionId) as NsxtClient;

         // Check if the appliance is a Global Manager and its version is supported
         if (
            (client.NsxtApplianceType != NsxtApplianceType.GLOBALMANAGER) ||
            (client.NsxtVersion.ProductVersion.StartsWith("3.0.") ||
            client.NsxtVersion.ProductVersion.StartsWith("3.1.0."))
         )
         {
            // Throwing here ends DoWork before anything is written, so a refused connection yields
            // no services.
            throw new ApplicationException(Strings.GetNsxtGlobalManagerService_NotSupported);
         }

         // The base lists services whose names start with the given namespace plus a dot.
         return base.DoWork(moList);
      }

      #endregion
   }
}
