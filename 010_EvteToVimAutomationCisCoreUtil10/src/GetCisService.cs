/*
 * Builds a cmdlet that fetches CIS service objects for each connection by handing the work to a
 * per-connection worker. CreateWorker downcasts the connection's object list and passes it, with
 * the cmdlet's Name filter, to the abstract CreateCmdletWorker, which a subclass implements. A
 * GetCisServiceWorker resolves the client for its connection id and asks the client's core service
 * for the named services. It writes the results to the shared thread-safe output sink. At the end,
 * the requested names go to the output helper's not-found check.
 */
using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   public abstract class GetCisServiceBase : BaseCmdlet, ParallelConnectionExecutor
   {
      /// <summary>
      /// The same array is given to every worker as its filter, and it is checked again in
      /// EndProcessingErrorHandled.
      /// </summary>
      public abstract string[] Name { get; set; }

      protected abstract CmdletWorker CreateCmdletWorker(
        ThreadSafeList outputSink,
        string connectionId,
        List<CisObjectInterop> moList, string[] name);

      /// <summary>
      /// Per-connection work runs through CreateWorker and the worker's DoWork instead, so this
      /// override only throws.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         VIConnection connection,
         List<VIObjectCoreInterop> moList)
      {
         throw new System.NotImplementedException(
            "The cmdlet logic is implemented in GetCisServiceWorker class");
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
         string connectionId, List<VIObjectCoreInterop> moList)
      {
         // The list is downcast to CisObjectInterop to fit the abstract factory; the worker's base
         // constructor upcasts it back.
         return CreateCmdletWorker(outputSink, connectionId,
                                   moList.DowncastList<VIObjectCoreInterop, CisObjectInterop>(),
                                   this.Name);
      }

      // Interface ParallelConnectionExecutor implementation

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      protected override void EndProcessingErrorHandled()
      {
         // No property info is supplied, so null is passed, and the check runs before the base
         // end-processing step.
         _outputHelper.ReportErrorIfNotFound((IList<string>)Name, (PropertyInfo)null);
         base.EndProcessingErrorHandled();
      }
   }

   public class GetCisServiceWorker : CmdletWorker
   {
      private readonly string[] _name;

      public GetCisServiceWorker(ThreadSafeList outputSink,
                          string connectionId,
                          List<CisObjectInterop> moList, string[] name, CisClientManagerBase clientManager)
       : base(outputSink, connectionId, moList.UpcastList<CisObjectInterop, VIObjectCoreInterop>())
      {
         this._name = name;
         this.ClientManager = clientManager;
      }

      public CisClientManagerBase ClientManager { get; }

      public string[] Name => this._name;

      protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
      {
         // The client is resolved per call from this worker's own connection id, so each worker
         // queries only its connection.
         var serviceObjects = this.ClientManager.GetBaseClientByConnectionId(this.ConnectionId)
          .CoreService.GetCisService(this.Name);

         WriteOutput(serviceObjects, true);

         // No tasks are produced; results go only through the output sink.
         return null;
      }
   }
}
