/*
 * Retrieves vSAN disk groups in one of three ways: by cluster with optional name filters, by host
 * with optional disk canonical names, or by ID. GetMoListFromCmdletParameter gathers the bound
 * Cluster and VMHost objects into one list. CreateWorker passes that list, the filter arrays and
 * the active parameter set name to a GetVsanDiskGroupWorker. The worker's DoWork calls the
 * matching VsanService method and writes each returned group. The cmdlet's own DoWork only throws,
 * and EndProcessingErrorHandled runs afterwards to report requested values that matched nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using System;
using VIServer = EvteTo.VimAutomation.ViCore.Types.V1.VIServer;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Returns vSAN disk groups on an ESXi hosts.</para>
   /// <para type="description">The Get-VsanDiskGroup cmdlet returns vSAN disk groups on vCenter Server systems.</para>
   /// </summary>
   /// <example>
   ///   <para>Example 1</para>
   ///   <para>PS C:\> Get-VsanDiskGroup -VMHost "VMHost01"</para>
   ///   <para>Returns vSAN disk groups from the host "VMHost01" using the default server connection.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanDiskGroup", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanDiskGroup))]   
   public class GetVsanDiskGroup : StorageCmdletBase, ParallelConnectionExecutor
   {       
      #region Worker
      /// <summary>
      /// Holds a snapshot of the cmdlet's parameters, taken at construction, so DoWork reads only
      /// these fields and never the cmdlet's properties.
      /// </summary>
      public class GetVsanDiskGroupWorker : StorageCmdletWorker
      {
         /// <summary>
         /// Comes from Name and is used only by the Default parameter set.
         /// </summary>
         private readonly string[] _nameFilters;

         private readonly string[] _id;

         /// <summary>
         /// Comes from DiskCanonicalName and is used only by the ByHost parameter set.
         /// </summary>
         private readonly string[] _canonicalName;

         /// <summary>
         /// Selects which service call DoWork makes, so it must equal one of the three parameter
         /// set constants.
         /// </summary>
         private readonly string _parameterSetName;

         private readonly ClusterInterop[] _cluster;

         private readonly VMHostInterop[] _vmhost;

         public GetVsanDiskGroupWorker(
            ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList,
            string[] nameFilters,
            string[] id,
            string[] canonicalName,
            string parameterSetName)
            : base(
               outputSink,
               connectionId,
               moList)
         {
            _nameFilters = nameFilters;
            _id = id;
            _canonicalName = canonicalName;
            _parameterSetName = parameterSetName;
            // Splits moList by runtime type, and objects of any other type are dropped. A list of
            // two clusters and one host gives _cluster a length of 2 and _vmhost a length of 1. An
            // empty list gives two empty arrays, not null ones.
            _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
            _vmhost = moList.FindAll(mo => mo is VMHostInterop).ConvertAll(mo => mo as VMHostInterop).ToArray();
         }

         /// <summary>
         /// The moList argument is ignored in favour of the arrays built in the constructor.
         /// Returning null means no tasks are handed back.
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanDiskGroupInterop> result;
            switch (_parameterSetName)
            {         
               case IdParamSet:
                  result = Client.VsanService.GetVsanDiskGroupById(_id);
                  break;
               case DefaultParamSet:
                  result = Client.VsanService.GetVsanDiskGroup(_cluster, _nameFilters);
                  break;
               case HostParamSet:
                  result = Client.VsanService.GetVsanDiskGroupByVMHost(_vmhost, _canonicalName);
                  break;
               // Reached only for a parameter set name other than the three constants.
               default:
                  result = null;
                  break;
            }
            // Writes each disk group as a separate pipeline object.
            foreach (var dg in result)
            {
               WriteOutput(dg);
            }

            return null;
         }
      }   
      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// These strings bind the Parameter attributes to the switch cases in DoWork, so renaming one
      /// without the other sends the worker to the default branch.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "ById";
      private const string HostParamSet = "ByHost";

      /// <summary>
      /// <para type="description">Specifies the cluster from which vSAN disk groups have to be retrieved.</para>
      /// <para type="description">Only Cluster or host has to be entered and not both.</para>
      /// </summary>      
      [Parameter(ValueFromPipeline = true, ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(typeof(Cluster))]
      public Cluster[] Cluster { get; set; }
      
      /// <summary>
      /// <para type="description">Specifies the name of the disk groups to filter</para>
      /// </summary> 
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">Specifies the IDs of the vSAN disk groups that needs be retrieved.</para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = IdParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }
      
      /// <summary>
      /// <para type="description">Specifies the host or hosts from which vSAN disk groups have to be retrieved.</para>
      /// <para type="description">Only Cluster or host has to be entered and not both.</para>
      /// </summary>      
      [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = HostParamSet)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [ViParameter(Mandatory = true)]
      public VMHost[] VMHost { get; set; }

      /// <summary>
      /// Bound only in the ByHost set, where it reaches the worker as the canonical name filter.
      /// </summary>
      [Parameter(ParameterSetName = HostParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] DiskCanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies vCenter Server systems for which to perform the operation.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      /// Must not be called, because the work runs in the worker returned by CreateWorker.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanDiskGroupWorker class");
      }

      /// <summary>
      /// Because the sets differ, usually only one of Cluster or VMHost is bound. Two bound
      /// clusters give a two-item moList and the parameterName "Cluster".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var returnObjects = new List<VIObjectCoreInterop>();
         var parameters = new List<string>();
         if (CommonUtil.HasValue(Cluster))
         {
            parameters.Add("Cluster");
            returnObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }
         if (CommonUtil.HasValue(VMHost))
         {
            parameters.Add("VMHost");
            returnObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
         }
         // With neither parameter bound, as in the ById set, both outputs are null rather than
         // empty.
         if (returnObjects.Count > 0)
         {
            moList = returnObjects;
            parameterName = string.Join(",", parameters.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Reports Id and Name values that produced no result. DiskCanonicalName is not checked here.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {       
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));         
         _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         base.EndProcessingErrorHandled();
      }

      /// <summary>
      /// A null moList becomes an empty list so that the worker constructor's FindAll calls have a
      /// list to run on.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVsanDiskGroupWorker(
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            Name,
            Id,
            DiskCanonicalName,
            ParameterSetName);
      }

      /// <summary>
      /// Passes output from the worker to the cmdlet's WriteObject.
      /// </summary>
      public void WriteOutput(object obj)
      {
         this.WriteObject(obj);
      }
   }
}
