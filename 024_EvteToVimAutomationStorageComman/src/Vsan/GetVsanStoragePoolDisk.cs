using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;           
using EvteTo.VimAutomation.Sdk.Util10;             
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Util10Ps;           
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Gets Virtual SAN storage pool disks on the specified VMHost or Cluster.</para>
   ///
   /// <para type="description">The Get-VsanStoragePoolDisk cmdlet gets Virtual SAN Storage pool disks on the specified VMHost or Cluster.</para>
   ///
   /// </summary>
   [Cmdlet("Get", "VsanStoragePoolDisk", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VsanStoragePoolDisk))]
   public class GetVsanStoragePoolDisk : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// These names are matched against ParameterSetName in the worker to choose between the host
      /// and cluster service calls.
      /// </summary>
      private const string BYHOST_PARAMETER_SET = "ByHost";
      private const string BYCLUSTER_PARAMETER_SET = "ByCluster";

      /// <summary>
      /// <para type="description">Specifies the VMHost for which the Virtual SAN storage pool disks are to be retrieved</para>
      /// </summary>
      [Parameter(ParameterSetName = BYHOST_PARAMETER_SET, Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(
         new Type[] { typeof(ViCore.Types.V1.Inventory.VMHost) }, Critical = true)]
      public ViCore.Types.V1.Inventory.VMHost[] VMHost { get; set; }

      /// <summary>
      /// <para type="description">Specifies the disk canonical names of the devices for which storage pool disk is to be retrieved. </para>
      /// <para type="description">If this parameter is not set then cmdlet will attempt to retrieve the vsan storage pool disks for all disks.</para>
      /// </summary>
      [Parameter(ParameterSetName = BYHOST_PARAMETER_SET, Position = 0)]
      [Parameter(ParameterSetName = BYCLUSTER_PARAMETER_SET)]
      public string[] DiskCanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the type of the disk for which storage pool disk is to be retrieved. </para>
      /// </summary>
      [Parameter(ParameterSetName = BYHOST_PARAMETER_SET)]
      [Parameter(ParameterSetName = BYCLUSTER_PARAMETER_SET)]
      public VsanStoragePoolDiskType VsanStoragePoolDiskType { get; set; }

      /// <summary>
      /// <para type="description">Specifies the Cluster for which the Virtual SAN storage pool disks are to be retrieved</para>
      /// </summary>
      [Parameter(ParameterSetName = BYCLUSTER_PARAMETER_SET, Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(
             new Type[] { typeof(ViCore.Types.V1.Inventory.Cluster) }, Critical = true)]
      public ViCore.Types.V1.Inventory.Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// The vCenter Servers on which you want to run the cmdlet,
      /// </para>
      /// <para type="description">
      /// If no value is given to this parameter, the cmdlet runs on the default servers.
      /// For more information about default servers, see the description of Connect-VIServer.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(
         new Type[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      #region Overridden methods

      // This is NOT used. The logic is implemented in GetVsanStoragePoolDiskWorker
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanStoragePoolDiskWorker class");
      }

      /// <summary>
      /// Gets the list of VI objects to be acted upon
      /// </summary>
      /// <param name="moList">List of managed objects to be sent to cmdlet worker class</param>
      /// <param name="parameterName">Name of parameter for getting mo list</param>
      /// <param name="isServerParameterObnOnly">Whether the server parameter is obn only or not</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                          out string parameterName,
                                                          out bool isServerParameterObnOnly)
      {
         var combinedMoList = new List<VIObjectCoreInterop>();
         var validParametersPassed = new List<string>();

         // Cluster and VMHost belong to different parameter sets, so in practice at most one of
         // these blocks adds objects.
         if (CommonUtil.HasValue(Cluster))
         {
            validParametersPassed.Add("Cluster");
            combinedMoList.AddRange((IEnumerable<VIObjectCoreInterop>)MoHelper.ConvertToVersion<VIObjectCoreInterop>(
                                    Cluster));
         }

         if (CommonUtil.HasValue(VMHost))
         {
            validParametersPassed.Add("VMHost");
            combinedMoList.AddRange((IEnumerable<VIObjectCoreInterop>)MoHelper.ConvertToVersion<VIObjectCoreInterop>(
                                    VMHost));
         }

         if (combinedMoList.Count > 0)
         {
            moList = combinedMoList;
            // Joined without a space after the comma, unlike Get-VsanStat, which joins with ", ".
            parameterName = String.Join(",", validParametersPassed.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // False here means Server is used for more than name-only resolution of objects, in
         // contrast with Get-VsanStat.
         isServerParameterObnOnly = false;
      }
      
      #endregion

      #region BaseCmdlet.ParallelConnectionExecutor implementation
      /// <summary>
      /// Acts as a sink for the cmdlet output, in order to avoid garbling caused by users piping this cmdlet's output to Get-Member
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      protected override void EndProcessingErrorHandled()
      {
         // After all workers finish, each requested canonical name with no matching output is
         // reported as not found; a null DiskCanonicalName is passed straight through.
         _outputHelper.ReportErrorIfNotFound(
                                             DiskCanonicalName,
                                             typeof(VsanStoragePoolDisk).GetProperty("DiskCanonicalName"));
         base.EndProcessingErrorHandled();
      }

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // VsanStoragePoolDiskType is a non-nullable property, so the worker receives null here
         // when the parameter is not bound.
         return new GetVsanStoragePoolDiskWorker(outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()), DiskCanonicalName, 
                MyInvocation.BoundParameters.ContainsKey("VsanStoragePoolDiskType") ? (VsanStoragePoolDiskType?)VsanStoragePoolDiskType : null,
                this.ParameterSetName);
      }

      #endregion
      public class GetVsanStoragePoolDiskWorker : StorageCmdletWorker
      {
         string[] _canonicalName;
         string _parameterSetName;
         VsanStoragePoolDiskType? _vsanStoragePoolDiskType;
         VMHostInterop[] _vmhost;
         ClusterInterop[] _cluster;

         public GetVsanStoragePoolDiskWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList, 
                                             string[] canonicalName, VsanStoragePoolDiskType? vsanStoragePoolDiskType, 
                                             string parameterSetName) : base(outputSink, connectionId, moList)
         {
            _canonicalName = canonicalName;
            _parameterSetName = parameterSetName;
            _vsanStoragePoolDiskType = vsanStoragePoolDiskType;
            // A single List holds both hosts and clusters, so they are split by runtime type; the
            // parameter set then decides which array is sent.
            _vmhost = moList.FindAll(  // these are the MoRefs that will be used to retrieve storage pool disks from the vsan service proxy
                               (mo) =>
                               mo is VMHostInterop).ConvertAll(
                               mo =>
                               mo as VMHostInterop).ToArray();
            _cluster = moList.FindAll( // these are the MoRefs that will be used to retrieve storage pool disks from the vsan service proxy
                               (mo) =>
                               mo is ClusterInterop).ConvertAll(
                               mo =>
                               mo as ClusterInterop).ToArray();
         }
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanStoragePoolDiskInterop> result;

            switch (_parameterSetName)
            {
               case BYCLUSTER_PARAMETER_SET:
                  // The cluster call and the host call use the same service method and differ only
                  // in the type of the first argument.
                  result = Client.VsanService.GetVsanStoragePoolDisk(_cluster, _canonicalName, _vsanStoragePoolDiskType);
                  break;
               case BYHOST_PARAMETER_SET:
                  result = Client.VsanService.GetVsanStoragePoolDisk(_vmhost, _canonicalName, _vsanStoragePoolDiskType);
                  break;
               default:
                  // An unmatched parameter set leaves result null, and the foreach below then
                  // throws NullReferenceException.
                  result = null;
                  break;
            }

            // Each VsanStoragePoolDiskInterop is cast to VsanStoragePoolDisk by the foreach; an
            // element that is not of that type throws InvalidCastException.
            foreach (VsanStoragePoolDisk rs in result)
            {
               WriteOutput(rs);
            }

            return null;
         }
      }
   }
}
