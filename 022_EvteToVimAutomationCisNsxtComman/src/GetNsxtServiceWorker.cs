using System.Collections.Generic;
using System.Linq;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands
{
   /// <summary>
   /// Lists CIS services from one connection, keeping only those whose Name sits under the
   /// configured namespace.
   /// </summary>
   public class GetNsxtServiceWorker : GetCisServiceWorker
   {
      private readonly string _servicesNamespace;

      #region Constructors

      public GetNsxtServiceWorker(
         Sdk.Util10.ThreadSafeList outputSink,
         string connectionId,
         List<CisObjectInterop> moList,
         string[] name,
         CisClientManagerBase clientManager,
         string servicesNamespace
      ) : base(outputSink, connectionId, moList, name, clientManager)
      {
         // The trailing dot limits matches to children of the namespace. With "com.evteto.nsx"
         // the prefix becomes "com.evteto.nsx.", so "com.evteto.nsx_policy.x" is excluded
         // while "com.evteto.nsx.x" is kept.
         _servicesNamespace = servicesNamespace + ".";
      }

      #endregion

      #region Overrides

      protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
      {
         // Name holds the wildcard patterns from the cmdlet; the namespace filter is applied only
         // after they have been matched.
         var services = ClientManager.GetBaseClientByConnectionId(ConnectionId).CoreService.GetCisService(Name);

         // Filter out Nsx policy services. This is done in order to avoid duplication of Nsx policy services by
         // cmdlets Get-NsxtService and Get-NsxtPolicyService.
         services = services.Where(x => x.Properties["Name"].Value.ToString().StartsWith(_servicesNamespace));

         // The filtered sequence is written out directly. Returning null tells the caller there
         // are no tasks to follow.
         WriteOutput(services, true);
         return null;
      }

      #endregion
   }
}
