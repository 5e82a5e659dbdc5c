/*
 * Adds a check before the service listing that GetNsxtServiceWorker does. DoWork looks up the
 * NsxtClient for its connection and throws for any Global Manager appliance, whatever its version.
 * It also throws for product versions starting with "2.2." or "2.3.". For example, a non-Global
 * Manager on "2.3.1" is refused, while one on "2.4.0" passes.
 */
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
   internal class GetNsxtPolicyServiceWorker : GetNsxtServiceWorker
   {
      #region Constructors

      public GetNsxtPolicyServiceWorker(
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

         // Check if the appliance is not a Global Manager and its version is supported
         if (
            (client.NsxtApplianceType == NsxtApplianceType.GLOBALMANAGER) ||
            (client.NsxtVersion.ProductVersion.StartsWith("2.2.") ||
            client.NsxtVersion.ProductVersion.StartsWith("2.3."))
         )
         {
            // Throwing here ends DoWork before the base lists anything, so a refused connection
            // produces no output.
            throw new ApplicationException(Strings.GetNsxtPolicyService_NotSupported);
         }

         // Only supported appliances reach the base listing, which filters by the namespace
         // prefix.
         return base.DoWork(moList);
      }

      #endregion
   }
}
