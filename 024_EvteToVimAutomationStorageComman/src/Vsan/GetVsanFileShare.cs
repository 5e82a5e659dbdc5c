/*
 * Implements the Get-VsanFileShare cmdlet, which reads vSAN file shares either through filters
 * (clusters, name patterns, file service domains) or by id. GetMoListFromCmdletParameter merges
 * pipeline-bound Cluster and FileServiceDomain objects into one managed-object list. CreateWorker
 * hands that list, plus Name, Id and the active parameter set name, to a nested worker. The worker
 * splits the list back apart by runtime type. Its DoWork then makes one vSAN service call for the
 * chosen parameter set and writes each returned share to output.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.Get, "VsanFileShare", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(new[]
   {
      typeof(VsanFileShare)
   })]
   public class GetVsanFileShare : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet Parameters

      // Accepts clusters from the pipeline; they are merged with FileServiceDomain values into a
      // single managed-object list, so both can be supplied together.
      [Parameter(ValueFromPipeline = true, ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(new[] { typeof(Cluster) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public Cluster[] Cluster { get; set; }

      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      [Parameter(ValueFromPipeline = true, ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(new[] { typeof(VsanFileServiceDomain) }, Critical = true)]
      public VsanFileServiceDomain[] FileServiceDomain { get; set; }

      // Belongs only to the GetById set, so it cannot be combined with Cluster, Name or
      // FileServiceDomain; the worker then passes only the ids to the service.
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      #endregion

      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      #region ParallelConnectionExecutor implementation

      // Throws instead of doing the work; the query runs in the nested worker's DoWork.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanFileShareWorker class");
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListRes = new List<VIObjectCoreInterop>();
         var paramNameRes = new List<string>();

         // Each non-empty parameter adds its name and its objects, so the names stay in the same
         // order as the objects they contributed.
         if (Cluster.HasValue())
         {
            paramNameRes.Add("Cluster");
            moListRes.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }

         if (FileServiceDomain.HasValue())
         {
            paramNameRes.Add("FileServiceDomain ");
            moListRes.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileServiceDomain));
         }

         // For example, two clusters and one domain yield a three-item list and both parameter
         // names joined by a comma; with neither parameter given, both outputs are null rather
         // than empty.
         if (moListRes.Count > 0)
         {
            moList = moListRes;
            parameterName = string.Join(",", paramNameRes.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = false;
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null list is replaced by an empty one so that the FindAll calls in the worker
         // constructor have a list to search when no object parameters were given.
         return new GetVsanFileShareWorker(outputSink, connectionId, (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(), Name, Id, ParameterSetName);
      }

      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Worker Implementation

      public class GetVsanFileShareWorker : StorageCmdletWorker
      {
         private readonly string[] _nameFilters;
         private readonly string[] _id;
         private readonly string _parameterSetName;
         private readonly ClusterInterop[] _cluster;
         private readonly VsanFileServiceDomainInterop[] _domain;

         public GetVsanFileShareWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList, string[] nameFilters, string[] idFilters, string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _nameFilters = nameFilters;
            _id = idFilters;
            _parameterSetName = parameterSetName;
            // Partitions the mixed list by runtime type; objects of any other type are dropped,
            // and an absent parameter yields an empty array rather than null.
            _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
            _domain = moList.FindAll(mo => mo is VsanFileServiceDomainInterop).ConvertAll(mo => mo as VsanFileServiceDomainInterop).ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanFileShareInterop> res;
            // The parameter set PowerShell bound decides the service call: Default passes
            // clusters, name filters and domains together, while GetById passes only the ids.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  res = Client.VsanService.GetVsanFileShare(_cluster, _nameFilters, _domain);
                  break;
               case IdParamSet:
                  res = Client.VsanService.GetVsanFileShareById(_id);
                  break;
               default:
                  res = null;
                  break;
            }
            foreach (var fileShare in res)
            {
               WriteOutput(fileShare);
            }

            // Results are written directly to output, so no task list is returned.
            return null;
         }
      }

      #endregion
   }
}
