/*
 * Implements a PowerShell Get cmdlet that returns vSAN iSCSI initiator groups, either filtered by
 * cluster and name or looked up by Id. GetMoListFromCmdletParameter turns bound or piped Cluster
 * values into a managed-object list. CreateWorker packs that list, the Name and Id filters and the
 * active parameter set name into the nested worker. The worker's DoWork queries the storage
 * client's VsanService and writes each group it gets back. The outer DoWork only throws, and
 * EndProcessingErrorHandled checks the Name and Id filters against what was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Impl.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;


namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(EvteTo.VimAutomation.Storage.Commands.Utils.VerbsInfo.Get,
   EvteTo.VimAutomation.Storage.Commands.Utils.NounsInfo.VsanIscsiInitiatorGroup,
   DefaultParameterSetName = DefaultParamSet
   )]
   [OutputType(typeof(VsanIscsiInitiatorGroup))]
   public class GetVsanIscsiInitiatorGroup : StorageCmdletBase, ParallelConnectionExecutor
   {

      #region Parameters

      /// <summary>
      /// These two values must match the ParameterSetName strings on the parameters below. The
      /// worker's switch also compares against them, so changing one without the other leaves no
      /// case matching.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";
      
      /// <summary>
      /// Applies only in the Default set, where the values reach the service call unchanged as
      /// _nameFilters, together with the cluster array.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [ValidateNotNullOrEmpty()]
      public string[] Name {get; set;}

      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster[] Cluster {get; set;}

      /// <summary>
      /// Mandatory only inside GetById, so giving Id selects that set and rules out Name and
      /// Cluster in the same call. Server belongs to every set.
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public string[] Id {get; set;}

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      #endregion Parameters


      #region Public, non-attributed property and method overrides

      /// <summary>
      /// The query is carried out by the nested worker built in CreateWorker; reaching this
      /// override raises NotImplementedException with this message.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, 
                                                  List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanIscsiInitiatorGroupWorker class");
      }

      /// <summary>
      /// Only Cluster contributes objects here, converted to interop form. With two clusters bound,
      /// moList holds both and parameterName is "Cluster"; with none, both outputs are null.
      /// isServerParameterObnOnly is false on every path.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, 
                                                           out String parameterName, 
                                                           out Boolean isServerParameterObnOnly)
      {
         var moListFromParams = new List<VIObjectCoreInterop>();
         var matchedParams = new List<String>();
         // Process cluster to initiator group associations to be retrieved
         if (CommonUtil.HasValue(Cluster))
         {
            matchedParams.Add("Cluster");
            moListFromParams.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }
         
         // Check if any parameter values were provided; otherwise, pass null
         // to BaseCmdlet to get the list from the Server parameter
         if (moListFromParams.Count > 0)
         {
            moList = moListFromParams;
            parameterName = String.Join(",", matchedParams.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      protected override void EndProcessingErrorHandled()
      {
         // Validate that each name or ID provided has a matching object
         _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         // Name is matched against VIObject's Name property and Id against its Id property. The
         // base implementation runs only after both checks.
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         base.EndProcessingErrorHandled();
      }

      /// <summary>
      /// A null moList, which is what GetMoListFromCmdletParameter hands on when no Cluster was
      /// given, becomes an empty list. That way the worker constructor's FindAll always has a list
      /// to scan.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
                                       String connectionId,
                                       List<VIObjectCoreInterop> moList)
      {
         return new GetVsanIscsiInitiatorGroupWorker(
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
                Name,
                Id,
                ParameterSetName
         );
      }

       public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
#endregion Public, non-attributed property and method overrides

      #region CmdletWorker nested class

      /// <summary>
      /// Captures the filters at creation and runs the real query through Client.VsanService for
      /// its connection.
      /// </summary>
      public class GetVsanIscsiInitiatorGroupWorker : EvteTo.VimAutomation.Storage.Commands.Util.StorageCmdletWorker
      {
         private readonly String[] _nameFilters;
         private readonly String[] _idFilters;
         private readonly String _parameterSetName;
         private readonly ClusterInterop[] _cluster;
         public GetVsanIscsiInitiatorGroupWorker(ThreadSafeList outputSink, 
                                        String connectionId,
                                        List<VIObjectCoreInterop> moList,
                                        String[] nameFilters,
                                        String[] idFilters,
                                        String parameterSetName)
            : base(outputSink, connectionId, moList)
         {
             _nameFilters = nameFilters;
             _idFilters = idFilters;
             _parameterSetName = parameterSetName;

            // Keeps only ClusterInterop entries and drops anything else. An empty moList yields an
            // empty array, not null, and that empty array is what the Default branch sends to the
            // service.
            _cluster = moList
                         .FindAll(mo => mo is ClusterInterop)
                         .ConvertAll(mo => mo as ClusterInterop)
                         .ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanIscsiInitiatorGroupInterop> result = null;
            // Default searches by the cluster array plus the name filters, while GetById sends
            // only the Id strings. Groups are written one at a time as the result is enumerated.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  result = Client.VsanService.GetVsanIscsiInitiatorGroup(_cluster,
                                                                         _nameFilters);
                  break;
               case IdParamSet:
                  result = Client.VsanService.GetVsanIscsiInitiatorGroupById(_idFilters);
                  break;
           }
               foreach (VsanIscsiInitiatorGroupInterop group in result)
               {
                   WriteOutput(group);
               }
          return null;
         }
      }

      #endregion CmdletWorker nested class
   }
}
