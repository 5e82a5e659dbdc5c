/*
 * Implements two read-only cmdlets, Get-VsanHCIMeshDatastore and Get-VsanHCIMeshDatastoreSource,
 * each made of a cmdlet class and a nested worker. Neither cmdlet draws managed objects from its
 * parameters: GetMoListFromCmdletParameter returns a null list and sets isServerParameterObnOnly
 * to true. CreateWorker copies the one mandatory array parameter (datastore sources or VC host
 * names) into the worker. The worker's DoWork makes one vSAN service call and routes any
 * VimException to the shared error service. It then writes whatever collection it holds, which
 * stays empty when the call fails.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   #region Get-VsanHCIMeshDatastore

   [Cmdlet(VerbsCommon.Get, "VsanHCIMeshDatastore", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VsanHCIMeshDatastore))]
   public class GetVsanHCIMeshDatastore : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters

      /// <summary>
      /// This cmdlet supports multiple parameter sets. The following parameter
      /// ensures that the parameter sets are mutually exclusive.
      /// </summary>
      private const string BYDATASTRORESOURCE_PARAMETER_SET = "ByDatastoreSource";

      /// <summary>
      /// Mandatory in its only named parameter set, so the cmdlet cannot run without a source;
      /// ValidateNotNullOrEmpty also rejects an empty array.
      /// </summary>
      [Parameter(ParameterSetName = BYDATASTRORESOURCE_PARAMETER_SET, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanHCIMeshDatastoreSource[] VsanHCIMeshDatastoreSource { get; set; }
      #endregion Cmdlet parameters

      #region ParallelConnectionExecutor implementation
      /// <summary>
      /// Server belongs to no named parameter set, so it can be combined with
      /// VsanHCIMeshDatastoreSource.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// Always throws; the query is carried out by the nested worker's DoWork.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanDirectDiskWorker class");
      }
      /// <summary>
      /// Reports no managed objects from parameters; the worker's only inputs are the source array
      /// and its connection.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }
      protected override void EndProcessingErrorHandled()
      {
         base.EndProcessingErrorHandled();
      }
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // Hands the bound source array to a new worker for the given connection id.
         return new GetVsanHCIMeshDatastoreWorker(outputSink, connectionId,
            moList.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(), VsanHCIMeshDatastoreSource);
      }

      #endregion ParallelConnectionExecutor implementation

      #region GetVsanHCIMeshDatastoreWorker

      public class GetVsanHCIMeshDatastoreWorker :
         Util.StorageCmdletWorker
      {
         private readonly VsanHCIMeshDatastoreSource[] _VsanHCIMeshDatastoreSource;

         public GetVsanHCIMeshDatastoreWorker(ThreadSafeList outputSink, string connectionId,
            List<VIObjectCoreInterop> moList, VsanHCIMeshDatastoreSource[] VsanHCIMeshDatastoreSource)
            : base(outputSink, connectionId, moList)
         {
            _VsanHCIMeshDatastoreSource = VsanHCIMeshDatastoreSource;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(
             List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // Starts as an empty list, so a failed service call still leaves a non-null collection
            // for the output step, which then writes nothing.
            IEnumerable<VsanHCIMeshDatastoreInterop> VsanDirectStorageAttributes = new List<VsanHCIMeshDatastoreInterop>();
            try
            {
               VsanDirectStorageAttributes =
               Client.VsanService.GetVsanHCIMeshDatastore(_VsanHCIMeshDatastoreSource);
            }
            catch (VimException ex)
            {
               // A VimException goes to the error service and is not rethrown here, so execution
               // continues to the output step with the empty list.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            WriteOutput(VsanDirectStorageAttributes, true);
            return null;
         }
      }
      #endregion GetVsanHCIMeshDatastoreWorker
   }
   #endregion Get-VsanHCIMeshDatastore

   #region Get-VsanHCIMeshDatastoreSource

   [Cmdlet(VerbsCommon.Get, "VsanHCIMeshDatastoreSource", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VsanHCIMeshDatastoreSource))]
   public class GetVsanHCIMeshDatastoreSource : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters

      /// <summary>
      /// This cmdlet supports multiple parameter sets. The following parameter
      /// ensures that the parameter sets are mutually exclusive.
      /// </summary>
      private const string BYVCHOST_PARAMETER_SET = "ByVCHost";

      /// <summary>
      /// Mandatory in its only named set; each entry is a host name string passed unchanged to the
      /// service call.
      /// </summary>
      [Parameter(ParameterSetName = BYVCHOST_PARAMETER_SET, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public String[] VCHost { get; set; }
      #endregion Cmdlet parameters

      #region ParallelConnectionExecutor implementation
      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanDirectDiskWorker class");
      }
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }
      protected override void EndProcessingErrorHandled()
      {
         base.EndProcessingErrorHandled();
      }
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // Copies the bound VCHost array into a new worker for this connection.
         return new GetVsanHCIMeshDatastoreSourceWorker(outputSink, connectionId,
            moList.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(), VCHost);
      }

      #endregion ParallelConnectionExecutor implementation

      #region GetVsanHCIMeshDatastoreSourceWorker

      public class GetVsanHCIMeshDatastoreSourceWorker :
         Util.StorageCmdletWorker
      {
         private readonly String[] _vcHost;

         public GetVsanHCIMeshDatastoreSourceWorker(ThreadSafeList outputSink, string connectionId,
            List<VIObjectCoreInterop> moList, String[] vcHost)
            : base(outputSink, connectionId, moList)
         {
            _vcHost = vcHost;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(
             List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // Follows the same pattern as the datastore worker: if the call throws VimException,
            // this empty default is what gets written.
            IEnumerable<VsanHCIMeshDatastoreSourceInterop> VsanDirectStorageAttributes = new List<VsanHCIMeshDatastoreSourceInterop>();
            try
            {
             VsanDirectStorageAttributes =
             Client.VsanService.GetVsanHCIMeshDatastoreSource(_vcHost );
            }
            catch (VimException ex)
            {
               // The catch reports the error through the shared error service and does not
               // rethrow, so DoWork still reaches the output step.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            WriteOutput(VsanDirectStorageAttributes, true);
            // Returns null because no tasks are created; results were written directly.
            return null;
         }
      }
      #endregion GetVsanHCIMeshDatastoreSourceWorker
   }
   #endregion Get-VsanHCIMeshDatastoreSource
}
