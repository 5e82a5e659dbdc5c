using System;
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
using VIServer = EvteTo.VimAutomation.ViCore.Types.V1.VIServer;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Returns direct vSAN disks from a specific cluster.</para>
   /// <para type="description">The Get-VsanDirectDisk cmdlet returns direct devices that are in use by vSAN from a specified ESX host or a vCenter cluster.</para>
   /// </summary>
   /// <example>
   ///   <para>Example 1</para>
   ///   <para>PS C:\> Get-VsanDirectDisk -Cluster $cluster -DiskCanonicalName "t10.ATA     WDC WD1600ABYZ-00SFB0_WD-WCASY3007403"</para>
   ///   <para>Returns the filtered direct disk of the specified cluster.</para>
   /// </example>
   /// <example>
   ///   <para>Example 2</para>
   ///   <para>PS C:\> Get-VsanDirectDisk -VMHost $host -Id $directDisk.Id</para>
   ///   <para>Returns in use by vSAN direct disk for specified Id.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanDirectDisk", DefaultParameterSetName = BYDEFAULT_PARAMETER_SET, SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VsanDirectDisk))]
   public class GetVsanDirectDisk : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Worker

      /// <summary>
      /// Per-connection worker. The cmdlet's own DoWork only throws, so all retrieval runs here, in
      /// the instance that CreateWorker builds for each connection.
      /// </summary>
      public class GetVsanDirectDiskWorker : StorageCmdletWorker
      {
         private readonly ClusterInterop[] _cluster;
         private readonly VMHostInterop[] _vmHost;
         private readonly string[] _id;
         private readonly string[] _diskCanonicalName;
         private readonly string _parameterSetName;

         public GetVsanDirectDiskWorker(
            ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList,
            string[] id,
            string[] diskCanonicalName,
            string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _parameterSetName = parameterSetName;
            // Splits the managed objects by interop type. The ByDefault set reads _cluster and the
            // ByHost set reads _vmHost. Entries of any other type are dropped, and a type with no
            // entries gives an empty array, not null.
            _vmHost = moList.FindAll(mo => mo is VMHostInterop)
               .ConvertAll(mo => mo as VMHostInterop).ToArray();
            _cluster = moList.FindAll(mo => mo is ClusterInterop)
               .ConvertAll(mo => mo as ClusterInterop).ToArray();
            _id = id;
            _diskCanonicalName = diskCanonicalName;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanDirectDiskInterop> result;
            // The cases must use the same constants as the Parameter attributes. A set name that
            // matches no case falls to default with a null result.
            switch (_parameterSetName)
            {
               case BYDEFAULT_PARAMETER_SET:
                  // _diskCanonicalName is null when DiskCanonicalName was not given, so the
                  // service call receives the clusters unfiltered by name.
                  result = Client.VsanService.GetVsanDirectDisk(_cluster, _diskCanonicalName);
                  break;

               case BYHOST_PARAMETER_SET:
                  result = Client.VsanService.GetVsanDirectDisk(_vmHost, _diskCanonicalName);
                  break;

               case BYID_PARAMETER_SET:
                  // ById uses only the ids. The managed object list and canonical names play no
                  // part here.
                  result = Client.VsanService.GetVsanDirectDiskById(_id);
                  break;

               default:
                  result = null;
                  break;
            }

            WriteOutput(result, true);
            // Only a query is made here and no task is started, so there are no tasks to hand
            // back.
            return null;
         }
      }

      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// These strings become ParameterSetName at runtime and are the switch keys in the worker.
      /// Renaming one means changing both the attributes and the matching case.
      /// </summary>
      private const string BYDEFAULT_PARAMETER_SET = "ByDefault";
      private const string BYHOST_PARAMETER_SET = "ByHost";
      private const string BYID_PARAMETER_SET = "ById";

      /// <summary>
      /// <para type="description">Specifies the cluster in which direct vSAN disks have to be retrieved.</para>
      /// </summary>
      [Parameter(ValueFromPipeline = true, ParameterSetName = BYDEFAULT_PARAMETER_SET)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">Specifies the host in which direct vSAN disks have to be retrieved.</para>
      /// </summary>
      [Parameter(ValueFromPipeline = true, ParameterSetName = BYHOST_PARAMETER_SET)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [ViParameter(Mandatory = true)]
      public VMHost[] VMHost { get; set; }

      /// <summary>
      /// <para type="description">Specifies the direct vSAN disks ids that have to be retrieved.</para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = BYID_PARAMETER_SET)]      
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// <para type="description">Specifies the direct vSAN disk canonical names that have to be retrieved.</para>
      /// </summary>
      [Parameter(ParameterSetName = BYDEFAULT_PARAMETER_SET)]
      [Parameter(ParameterSetName = BYHOST_PARAMETER_SET)]
      public string[] DiskCanonicalName { get; set; }
      

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems.</para>
      /// </summary>
      [Parameter(ParameterSetName = BYDEFAULT_PARAMETER_SET)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      #endregion

      /// <summary>
      /// Retrieval goes through the worker from CreateWorker, so this override only throws.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanDirectDiskWorker class");
      }

      /// <summary>
      /// Collects Cluster and VMHost input as managed objects. parameterName lists the parameters
      /// present, joined by commas, for example "Cluster" or "Cluster,VMHost". With neither given,
      /// as in ById, both outputs are null.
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

      public void WriteOutput(object obj)
      {
         this.WriteObject(obj);
      }

      protected override void EndProcessingErrorHandled()
      {
         // Runs at end of processing. It reports requested Id and DiskCanonicalName values against
         // VIObject properties of the same name, then hands on to the base handling.
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));         
         _outputHelper.ReportErrorIfNotFound(DiskCanonicalName, typeof(VIObject).GetProperty("DiskCanonicalName"));
         base.EndProcessingErrorHandled();
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null list, such as the one GetMoListFromCmdletParameter gives for ById, becomes an
         // empty list. Without this, the worker's FindAll calls would throw a
         // NullReferenceException.
         return new GetVsanDirectDiskWorker(
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            Id,
            DiskCanonicalName,
            ParameterSetName);
      }
   }
}
