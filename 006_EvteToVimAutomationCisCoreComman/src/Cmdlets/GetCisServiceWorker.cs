using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets
{
   /// <summary>
   /// Provides a method to get the specified CisService.
   /// </summary>
   public class GetCisServiceWorker : CmdletWorker
   {
      private readonly string[] _name; 

      /// <summary>
      /// Constructs the worker.
      /// </summary>
      /// <param name="outputSink">The sink object to store output in.</param>
      /// <param name="connectionId">The connection id to use when querying for the object.</param>
      /// <param name="moList">The objects the worker operates on.</param>
      /// <param name="name">The filter criteria for calling get_CisService.</param>
      public GetCisServiceWorker(ThreadSafeList outputSink, string connectionId, List<CisObjectInterop> moList, string[] name) :
         base(outputSink, connectionId, moList.UpcastList<CisObjectInterop, VIObjectCoreInterop>())
      {
         // Null or empty is passed through unchanged to GetCisService as the filter.
         _name = name;
      }

      /// <summary>
      /// Executes the logic of the worker.
      /// Calls the 'GetCisService' method of the CoreService interface and outputs the result. 
      /// </summary>
      protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
      {
         // The client is resolved per connection id, so each worker queries only the server it was
         // built for.
         IEnumerable<PSObject> services =
            CisServiceFactory.CisCoreService.ClientManager.GetClientByConnectionId(ConnectionId).CoreService.GetCisService(_name);

         // sendAsOnlyItem is off so each service is written separately instead of passing the
         // whole result as one output item.
         WriteOutput(services, sendAsOnlyItem: false);
            
         // No task objects are produced; the work completes synchronously within this call.
         return null;
      }
   }
}
