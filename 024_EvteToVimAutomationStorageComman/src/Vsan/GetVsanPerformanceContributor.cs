/*
 * Queries vSAN performance contributors for one cluster over a start/end time window, for a chosen
 * entity type and metric, and writes each result to the pipeline. The cmdlet binds the parameters,
 * and GetMoListFromCmdletParameter turns the single Cluster into the managed-object list. Through
 * the ParallelConnectionExecutor interface, CreateWorker receives an output sink and a connection
 * id and copies every parameter value into a GetVsanPerformanceContributorWorker. The worker's
 * DoWork makes one call to Client.VsanService.GetVsanPerformanceContributor and writes each
 * returned item through WriteOutput.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;

   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps;
   using EvteTo.VimAutomation.Storage.Commands.Util;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
   using ViInterop = EvteTo.VimAutomation.ViCore.Interop.V1;
   using ViTypes = EvteTo.VimAutomation.ViCore.Types.V1;
   using CommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;

   /// <summary>
   /// Cmdlet to Query Performance Metrics of VsanObjects.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VsanPerformanceContributor", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VsanPerformanceContributor))]
   public class GetVsanPerformanceContributor : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      #region Private Members

      /// <summary>
      /// Only one parameter set is declared, and each parameter except Server is tied to it by
      /// name.
      /// </summary>
      private const string DefaultParameterSet = "Default";
      /// <summary>
      /// Nullable backing field, so "not given" (null) can be told apart from an explicit 0 when
      /// the limit is passed to the service.
      /// </summary>
      private int? _entityCountLimits;

      #endregion

      #region Cmdlet Parameters

      /// <summary>
      /// The Cluster parameter.
      /// </summary>
      [Parameter(
         ValueFromPipeline = true,
         ParameterSetName = DefaultParameterSet,
         Position = 0)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      [ObnArgumentTransformation(typeof(ViTypes.Inventory.Cluster), Critical = true)]
      public ViTypes.Inventory.Cluster Cluster { get; set; }

      /// <summary>
      /// The StartTime parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [Parameter(Mandatory = true)]
      public DateTime StartTime { get; set; }

      /// <summary>
      /// The Entity parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [Parameter(Mandatory = true)]
      public VsanPerfContributorEntityType Entity { get; set; }

      /// <summary>
      /// The EndTime parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [Parameter(Mandatory = true)]
      public DateTime EndTime { get; set; }

      /// <summary>
      /// The MetricId parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public VsanPerfContributorMetricIdType MetricId { get; set; }

      /// <summary>
      /// The optional EntityCountLimit parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      public int EntityCountLimit
      {
         // Reading the property of an unset limit yields 0, but the worker receives the raw
         // nullable field, not this value.
         get { return _entityCountLimits.GetValueOrDefault(); }
         // Any bound value, including 0, makes the field non-null.
         set { _entityCountLimits = value; }
      }

      /// <summary>
      /// The optional Server Parameter.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty()]
      [ObnArgumentTransformation(typeof(ViTypes.VIServer), Critical = true)]
      public ViTypes.VIServer[] Server { get; set; }

      #endregion

      #region Output and ParallelConnectionExecutor Members

      /// <summary>
      /// The cmdlet-level DoWork is not where the query runs; it throws if called, and the work
      /// happens in the worker built by CreateWorker.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException(
            "The cmdlet logic is implemented in GetVsanObjectWorker class.");
      }

      /// <summary>
      /// Resolve all objects or containers resolved from cmdlet specific parameters.
      /// </summary>
      /// <param name="moList">The output array of managed objects or containers.</param>
      /// <param name="parameterName">The output parameter name through which we resolved the output.</param>
      /// <param name="isServerParameterObnOnly">Only 'Server' parameter specified.</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         // At most one object is ever added, because Cluster is a single value rather than an
         // array.
         List<VIObjectCoreInterop> returnObject = new List<VIObjectCoreInterop>();

         // With no Cluster, the list stays empty and no parameter name is reported.
         if (Cluster != null)
         {
            // The cluster is converted to the interop version before it is added to the list.
            returnObject.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            parameterName = "Cluster";
         }
         else
         {
            parameterName = null;
         }

         // moList is always a non-null list here, empty when Cluster is null.
         moList = returnObject;
         // The flag is set to true whether or not Cluster was given.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Forwards worker output to PowerShell's WriteObject on the cmdlet.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// A null moList is replaced with an empty list before downcasting, so the worker constructor
      /// never receives null.
      /// </summary>
      public CmdletWorker CreateWorker(
         EvteTo.VimAutomation.Sdk.Util10.ThreadSafeList outputSink,
         string connectionId,
         List<VIObjectCoreInterop> moList)
      {
         // _entityCountLimits is passed instead of EntityCountLimit, so an omitted limit stays
         // null rather than becoming 0.
         return new GetVsanPerformanceContributorWorker(
            outputSink,
            connectionId,
            CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()),
            Cluster,
            StartTime,
            Entity,
            EndTime,
            MetricId,
            _entityCountLimits,
            Server);
      }

      #endregion
   }

   /// <summary>
   /// Holds a snapshot of the cmdlet's parameter values so the query can run without reading the
   /// cmdlet's properties.
   /// </summary>
   public class GetVsanPerformanceContributorWorker : StorageCmdletWorker
   {
      /// <summary>
      /// Only stores values; no validation or service calls happen at construction.
      /// </summary>
      public GetVsanPerformanceContributorWorker(
         EvteTo.VimAutomation.Sdk.Util10.ThreadSafeList outputSink,
         string connectionId,
         List<VIObjectCoreInterop> moList,
         ViTypes.Inventory.Cluster cluster,
         DateTime startTime,
         VsanPerfContributorEntityType entity,
         DateTime endTime,
         VsanPerfContributorMetricIdType metricId,
         int? entityCountLimits,
         EvteTo.VimAutomation.ViCore.Types.V1.VIServer[] server)
         : base(outputSink, connectionId, moList)
      {
         _cluster = cluster;
         _startTime = startTime;
         _entity = entity;
         _endTime = endTime;
         _metricId = metricId;
         // Null here means the caller gave no entity count limit.
         _entityCountLimit = entityCountLimits;
         _server = server;
      }

      /// <summary>
      /// Implementes the work functionality of the cmdlet
      /// </summary>
      /// <param name="moList">The mos passed to the worker for processing</param>
      /// <returns>List of all the tasks triggered until work done</returns>
      protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
      {
         // The argument order here is start, end, entity, metric, limit, which differs from the
         // constructor's order of start, entity, end, metric.
         var voList = Client.VsanService.GetVsanPerformanceContributor(
             _cluster,
             _startTime,
             _endTime,
             _entity,
             _metricId,
             _entityCountLimit);

         // Results are streamed one by one rather than written as a single collection.
         foreach (var vo in voList)
         {
            WriteOutput(vo);
         }

         // Returns null because the query starts no tasks to track.
         return null;
      }

      /// <summary>
      /// These fields hold the raw parameter values copied in the constructor.
      /// </summary>
      private EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster _cluster;
      private DateTime _startTime;
      private VsanPerfContributorEntityType _entity;
      private DateTime _endTime;
      private VsanPerfContributorMetricIdType _metricId;
      private int? _entityCountLimit;
      private EvteTo.VimAutomation.ViCore.Types.V1.VIServer[] _server;
   }
}
