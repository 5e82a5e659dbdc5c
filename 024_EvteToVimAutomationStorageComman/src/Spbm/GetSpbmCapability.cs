using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// This cmdlets allows the user to retrieve the SpbmCapability objects from the Datastore
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmCapability", DefaultParameterSetName = "CapabilityFilter", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(SpbmCapability))]
   public class GetSpbmCapability : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters

      /// <summary>
      /// A list of capability names that will bw used to query the datastore
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Alias("Namespace")]
      [Parameter(Position = 0)]
      public string[] Name { get; set; }

      /// <summary>
      /// A list of capability categories that will be used to query the datastore
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter]
      public string[] Category { get; set; }

      /// <summary>
      /// A list of SPBM line of services
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Alias("LineOfServiceType")]
      [Parameter]
      public SpbmLineOfServiceType[] SpbmLineOfServiceType { get; set; }

      /// <summary>
      /// A list of servers to run the query against
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter(ValueFromPipeline = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region BaseCmdlet implementations
      /// <summary>
      /// Builds the managed-object list for the base cmdlet. This cmdlet takes no objects to filter
      /// on, so nothing is added: moList stays null and parameterName has no parameter names in it.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var vmoList = new List<VIObjectCoreInterop>();
         moList = null;
         var args = new List<string>();

         if (vmoList.Count != 0)
         {
            moList = vmoList.ToArray();
         }

         // The names of the parameters that supplied objects, comma-joined, for example
         // "VM,HardDisk". Here the list is empty.
         parameterName = String.Join(",", args.ToArray());
         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Implementation of the interface method from ParallelConnectionExecutor to write the output
      /// </summary>
      /// <param name="obj">object to be written as the output</param>
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// This cmdlet does not implement the DoWork business logic since this method
      /// calls vSphere API via the storage client class
      /// </summary>
      /// <param name="client">To call vSphere API</param>
      /// <param name="moList"> vCenter managed objects to apply the logic on</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The base-class entry point is never used for this cmdlet. Each connection's work runs
         // through the worker returned by CreateWorker.
         throw new System.NotImplementedException("The cmdlet logic is implemented in GetSpbmCapability class");
      }

      /// <summary>
      /// To create an instance of the worker that will do the actual business logic
      /// </summary>
      /// <param name="outputSink">Buffer configuration for the cmdlet</param>
      /// <param name="connectionId">ConnectionId associated with the cmdlet run</param>
      /// <param name="moList">moList to process the work logic against</param>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // The worker keeps references to the parameter arrays as they stand now. A null filter is
         // passed through unchanged and means that filter was not given.
         return new GetSpbmCapabilityWorker(Name, Category, SpbmLineOfServiceType, moList, connectionId, outputSink);
      }

      /// <summary>
      /// Runs after all connections have finished. Any requested Name or Category that matched no
      /// returned capability is reported as not found. SpbmLineOfServiceType values get no such
      /// check.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if (Name != null)
         {
            _outputHelper.ReportErrorIfNotFound(Name,
               typeof(SpbmCapability).GetProperty("Name"));
         }

         if (Category != null)
         {
            _outputHelper.ReportErrorIfNotFound(Category,
               typeof(SpbmCapability).GetProperty("Category"));
         }
      }

      #endregion

      #region Worker Declaration

      /// <summary>
      /// A worker class to handle sharding the job per VC/SMS connection. Not that different than
      /// StorageCmdletWorker except the work logic is simpler.
      /// </summary>
      public class GetSpbmCapabilityWorker : StorageCmdletWorker
      {
         /// <summary>
         /// A list of capability names that will bw used to query the datastore
         /// </summary>
         private readonly string[] _name;


         /// <summary>
         /// A list of capability categories that will be used to query the datastore
         /// </summary>
         private readonly string[] _category;

         /// <summary>
         /// A list of SPBM line of services
         /// </summary>
         private readonly SpbmLineOfServiceType[] _lineOfService;

         /// <summary>
         /// Stores the filters for one connection. Any of them may be null when the matching
         /// parameter was omitted.
         /// </summary>
         public GetSpbmCapabilityWorker(string[] name, string[] category, SpbmLineOfServiceType[] lineOfService, List<VIObjectCoreInterop> moList, string connectionId, ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            _name = name;
            _category = category;
            _lineOfService = lineOfService;
         }

         /// <summary>
         /// Implements the work function for SpbmCapability attributes from Policy Cmdlets. Calls the GetSpbmCapability to retrieve the
         /// SPBM capabilities
         /// </summary>
         /// <param name="moList">storage managed objects to apply the logic on</param>

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               // All three filters go to the server in a single query, and a null filter stays
               // null. The call may return null, which produces no output.
               var capabilities =  Client.SpbmProfileService.GetSpbmCapability(_name, _category, _lineOfService);
                if (capabilities != null)
                {
                    foreach (SpbmCapabilityInterop capability in capabilities)
                    {
                        WriteOutput(capability);
                    }
                }
            }
            catch (VimException vimException)
            {
               // A server error is passed to the error service instead of escaping DoWork, so a
               // failure on one connection is handled within this worker.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }

            // This query starts no tasks, so there is nothing to return for task tracking.
            return null;
         }
      }
      #endregion
   }
}
