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
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Util10;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// This cmdlets allows the user to retrieve the storage resources that are compatible with a storage policy
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmCompatibleStorage", DefaultParameterSetName = "StoragePolicyFilter", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(StorageResource))]
   public class GetSpbmCompatibleStorage : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters

      /// <summary>
      /// Storage policy that the storage resources are tested against
      /// </summary>
      [ObnArgumentTransformation(typeof (SpbmStoragePolicy),Critical = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ViParameter(Mandatory = true)]
      [Parameter(ValueFromPipeline = true)]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      /// <summary>
      /// A list of storage resources to filter storage resources that are compatible with a storage policy
      /// </summary>
      [ObnArgumentTransformation(typeof(Datastore), typeof(DatastoreCluster), Critical = true)]
      [ValidateNotNullOrEmpty]
      [Parameter(ValueFromPipeline = true)]
      public StorageResource[] CandidateStorage { get; set; }


      /// <summary>
      /// A list of servers to run the query against
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter]
      public VIServer[] Server { get; set; }

      #endregion

      #region BaseCmdlet implementations

      /// <summary>
      /// Builds the moList dynamically for applying filters using common routine
      /// </summary>
      /// <param name="moList"></param>
      /// <param name="parameterName"></param>
      /// <param name="isServerParameterObnOnly"></param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // Puts the candidate storage, if any, and the policy into one list so the base class can
         // route each object to its connection. The worker then splits them apart again by type.
         var vmoList = new List<VIObjectCoreInterop>();
         moList = null;
         var args = new List<string>();
         if (!CommonUtil.IsEmpty(CandidateStorage))
         {
            // Candidates are converted to their interop form here. This lets the worker recognise
            // them as StorageResourceInterop.
            vmoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(CandidateStorage).ToArray());
            args.Add("CandidateStorage");
         }

         // The policy is always added, and it comes after the candidates. Its position does not
         // matter, because the worker finds it by type, not by index.
         vmoList.Add(StoragePolicy as VIObjectCoreInterop);
         args.Add("StoragePolicy");

         // The policy entry is always added, so the count is at least one whenever this line is
         // reached.
         if (vmoList.Count != 0)
         {
            moList = vmoList.ToArray();
         }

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
         throw new System.NotImplementedException("The cmdlet logic is implemented in GetSpbmCompatibleStorageWorker class");
      }

      /// <summary>
      /// To create an instance of the worker that will do the actual business logic
      /// </summary>
      /// <param name="outputSink">Buffer configuration for the cmdlet</param>
      /// <param name="connectionId">ConnectionId associated with the cmdlet run</param>
      /// <param name="moList">moList to process the work logic against</param>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // The original CandidateStorage array is handed over as well. It lets the worker tell "no
         // candidates given" (null) apart from "none of the given candidates belong to this
         // connection".
         return new GetSpbmCompatibleStorageWorker( moList, connectionId, outputSink, CandidateStorage);
      }

      /// <summary>
      /// No not-found reporting is done for this cmdlet after processing.
      /// </summary>
      protected override void EndProcessingErrorHandled() { }

      #endregion

      #region Worker Declaration

      /// <summary>
      /// A worker class to handle sharding the job per VC/SMS connection. Not that different than
      /// StorageCmdletWorker except the work logic is simpler.
      /// </summary>
      public class GetSpbmCompatibleStorageWorker : StorageCmdletWorker
      {
         /// <summary>
         /// VI Storage resources that are to be tested for compatibility wth SPBM storage policy
         /// </summary>
         private readonly StorageResource[] _candidateStorage;

         /// <summary>
         /// To create an instance of the worker that finds the compatible storage resources
         /// </summary>
         public GetSpbmCompatibleStorageWorker(List<VIObjectCoreInterop> moList, string connectionId, ThreadSafeList outputSink,
            StorageResource[] candidateStorage)
            : base(outputSink, connectionId, moList)
         {
            _candidateStorage = candidateStorage;
         }

         /// <summary>
         /// Implements the work function for Get operation from Policy Cmdlets. Calls the GetMatchingHub to retrieve the
         /// matching hub
         /// </summary>
         /// <param name="moList">storage managed objects to apply the logic on</param>

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            var candidateStorageList = new List<StorageResourceInterop>();
            SpbmStoragePolicyInterop policyInterop = null;

            // Separates the objects for this connection into the policy and the candidate storage
            // resources. If more than one policy is present, the last one wins. Objects of any
            // other type are ignored.
            foreach (var vimObject in moList)
            {
               if (vimObject is SpbmStoragePolicyInterop)
               {
                  policyInterop = vimObject as SpbmStoragePolicyInterop;
               }
               else if (vimObject is StorageResourceInterop)
               {
                  candidateStorageList.Add(vimObject as StorageResourceInterop);
               }
            }

            // A connection that received no policy object has nothing to test, so it produces no
            // output.
            if (policyInterop != null)
            {
               // The query runs in two cases: this connection has at least one candidate, or no
               // candidates were given at all. If candidates were given but none belong to this
               // connection, the query is skipped. Otherwise an empty candidate array would be
               // sent, which is the same call as the unfiltered case.
               if (candidateStorageList.Count > 0 || _candidateStorage == null)
               {
                  try
                  {
                     // The query uses only the policy Id; the policy object itself is not sent. A
                     // null result means no output.
                     var matchingHubList = Client.SpbmPlacementSolverService.GetMatchingHub(candidateStorageList.ToArray(), policyInterop.Id);
                     if (matchingHubList != null)
                     {
                        foreach (StorageResourceInterop hub in matchingHubList)
                        {
                           WriteOutput(hub);
                        }
                     }
                  }
                  catch (VimException vimException)
                  {
                     // A server error is routed to the error service instead of propagating, so
                     // this connection's worker still returns normally.
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                  }
               }
            }

            return null;
         }
      }
      #endregion
   }

}
