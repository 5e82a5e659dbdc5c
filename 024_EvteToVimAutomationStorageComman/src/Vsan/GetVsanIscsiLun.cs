/*
 * Implements a PowerShell Get cmdlet that returns vSAN iSCSI LUNs, found either by target,
 * cluster, name and LUN number, or directly by Id. Cluster and VsanIscsiTarget values feed one
 * managed-object list in GetMoListFromCmdletParameter. CreateWorker passes that list, the Name,
 * LunId and Id filters and the parameter set name to the nested worker, which splits the list by
 * type and calls VsanService. Each LUN returned is written out, and EndProcessingErrorHandled then
 * reports Name or Id values that matched nothing. The outer DoWork only throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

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
   EvteTo.VimAutomation.Storage.Commands.Utils.NounsInfo.VsanIscsiLun,
   DefaultParameterSetName = DefaultParamSet
   )]
   [OutputType(typeof(VsanIscsiLun))]
   public class GetVsanIscsiLun : StorageCmdletBase, ParallelConnectionExecutor
   {

      #region Parameters

      /// <summary>
      /// These two values must match the ParameterSetName strings below and the case labels of the
      /// worker's switch. If one changes without the others, no case matches.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      /// <summary>
      /// Can also be bound as -Target. Both this parameter and Cluster accept pipeline input in the
      /// Default set, so a piped object binds by its type.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VsanIscsiTarget), Critical = true)]
      [Alias("Target")]
      public VsanIscsiTarget[] VsanIscsiTarget { get; set; }
      
      /// <summary>
      /// Can also be bound as -Alias. In the Default set these strings reach the service unchanged
      /// as name filters.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [ValidateNotNullOrEmpty()]
      [Alias("Alias")]
      public String[] Name {get; set;}

      /// <summary>
      /// Integer LUN numbers, passed through as _lunIdFilters in the Default branch. They never
      /// enter the managed-object list.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty()]
      public Int32[] LunId {get; set;}

      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster[] Cluster {get; set;}

      /// <summary>
      /// Mandatory only inside GetById, so giving Id selects that set and rules out the target,
      /// cluster, name and LUN filters.
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public String[] Id {get; set;}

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
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanIscsiLunWorker class");
      }

      /// <summary>
      /// Cluster entries go in before target entries, so with both bound, parameterName is
      /// "Cluster,VsanIscsiTarget". With neither bound, both outputs are null. Name and LunId stay
      /// out of this list and travel to the worker as separate filters. isServerParameterObnOnly is
      /// always false.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, 
                                                           out String parameterName, 
                                                           out Boolean isServerParameterObnOnly)
      {
         var moListFromParams = new List<VIObjectCoreInterop>();
         var matchedParams = new List<String>();
         // Process cluster to iscsi target group to be retrieved
         if (CommonUtil.HasValue(Cluster))
         {
            matchedParams.Add("Cluster");
            moListFromParams.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }
         
         // Process VSAN iSCSI targets to retrieve iSCSI luns for
         if (CommonUtil.HasValue(VsanIscsiTarget))
         {
            matchedParams.Add("VsanIscsiTarget");
            moListFromParams.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanIscsiTarget));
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

      /// <summary>
      /// Only Name, matched through VIObject's Name property, and Id, matched through its Id
      /// property, are checked; LunId values that matched nothing are not reported. The base
      /// implementation runs last.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // Validate that each name or ID provided has a matching object
         _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         base.EndProcessingErrorHandled();
      }

      /// <summary>
      /// A null moList becomes an empty list, so the worker's FindAll calls always have a list and
      /// both typed arrays start out empty rather than null.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
                                       String connectionId,
                                       List<VIObjectCoreInterop> moList)
      {
         return new GetVsanIscsiLunWorker(
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
                Name,
                LunId,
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
      /// Holds every filter the cmdlet could supply. Which of them are used depends on the
      /// parameter set name captured here.
      /// </summary>
      public class GetVsanIscsiLunWorker : EvteTo.VimAutomation.Storage.Commands.Util.StorageCmdletWorker
      {
         private readonly String[] _nameFilters;
         private readonly Int32[] _lunIdFilters;
         private readonly String[] _idFilters;
         private readonly String _parameterSetName;
         private readonly ClusterInterop[] _cluster;
         private readonly VsanIscsiTargetInterop[] _iscsiTarget;
         public GetVsanIscsiLunWorker(ThreadSafeList outputSink, 
                                        String connectionId,
                                        List<VIObjectCoreInterop> moList,
                                        String[] nameFilters,
                                        Int32[] lunIdFilters,
                                        String[] idFilters,
                                        String parameterSetName)
            : base(outputSink, connectionId, moList)
         {
             _nameFilters = nameFilters;
             _lunIdFilters = lunIdFilters;
             _idFilters = idFilters;
             _parameterSetName = parameterSetName;

            // Splits the one list by runtime type into clusters and targets; entries of any other
            // type are dropped. In the GetById set neither array is read, because that branch
            // queries by Id alone.
            _cluster = moList
                         .FindAll(mo => mo is ClusterInterop)
                         .ConvertAll(mo => mo as ClusterInterop)
                         .ToArray();
            _iscsiTarget = moList
                         .FindAll(mo => mo is VsanIscsiTargetInterop)
                         .ConvertAll(mo => mo as VsanIscsiTargetInterop)
                         .ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanIscsiLunInterop> result = null;
            // Default sends four filters in one call: the target array, the cluster array, the
            // names and the LUN numbers. Empty arrays go through as empty, and Name or LunId are
            // null when they were not bound. GetById sends only the Id strings. LUNs are written
            // one at a time as the result is enumerated.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  result = Client.VsanService.GetVsanIscsiLun(_iscsiTarget,
                                                              _cluster,
                                                              _nameFilters,
                                                              _lunIdFilters);
                  break;
               case IdParamSet:
                  result = Client.VsanService.GetVsanIscsiLunById(_idFilters);
                  break;
           }
               foreach (VsanIscsiLunInterop lun in result)
               {
                   WriteOutput(lun);
               }
          return null;
         }
      }

      #endregion CmdletWorker nested class
   }
}
