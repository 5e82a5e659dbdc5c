using System;
using System.Management.Automation;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Gets the vsan wipe disk status.</para>
   /// <para type="description">The Get-VsanWipeDiskStatus cmdlet gets the vsan wipe disk status.</para>
   /// <para type="link">Get-VsanWipeDiskStatus</para>
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VsanWipeDiskStatus", DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanWipeDiskStatus[]))]
   public class GetVsanWipeDiskStatus : StorageCmdletBase, ParallelConnectionExecutor
   {
      /// <summary>
      /// The vmHost parameter of type VMHost.
      /// </summary>
      [Parameter(ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      public VMHost VMHost { get; set; }

      /// <summary>
      /// The canonicalName parameter of type string[].
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [Alias("Disk")]
      public string[] CanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet.
      /// If no value is passed to this parameter, the command runs on the default servers. For more information about the
      /// default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// Get the target object from cmdlet parameter.
      /// </summary>
      /// <param name="moList">The managed object list.</param>
      /// <param name="parameterName">The parameter name.</param>
      /// <param name="isServerParameterObnOnly">Whether the server parameter is obn only.</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // Only the VMHost parameter feeds the target list; CanonicalName is handed to the worker
         // separately and never becomes a managed object here.
         var moListTemp = new List<VIObjectCoreInterop>();
         if (VMHost != null)
         {
            // The host is converted to the interop form the base class resolves; a null VMHost
            // leaves the list empty.
            moListTemp.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
            parameterName = "VMHost";
         }
         else
         {
            parameterName = null;
         }

         moList = moListTemp;
         // Server values are taken as names only, so hosts are resolved through the given or
         // default connections.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// The actual work logic when executing the cmdlet.
      /// </summary>
      /// <param name="client">The <see cref="StorageClient"/> instance.</param>
      /// <param name="moList">The managed object list.</param>
      /// <returns>The generated tasks of this cmdlet.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // This cmdlet runs through the parallel connection executor, so work goes to the worker
         // created by CreateWorker and this override must never be reached.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanWipeDiskStatusWorker class");
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // One worker is made per connection; the disk names are shared by every worker and not
         // filtered per host.
         return new GetVsanWipeDiskStatusWorker(outputSink, connectionId, CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList), CanonicalName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      private class GetVsanWipeDiskStatusWorker : StorageCmdletWorker
      {
         private readonly VMHost _vmHost;
         private readonly string[] _canonicalName;

         #region ParallelCmdletWorker

         public GetVsanWipeDiskStatusWorker(ThreadSafeList outputSink, String connectionId, List<VIObjectCoreInterop> moList, string[] canonicalName)
            : base(outputSink, connectionId, moList)
         {
            // Find returns the first VMHost in the list, so if several hosts land on one
            // connection only that first one is queried; with none, _vmHost is null.
            _vmHost = moList.Find(mo => mo is VMHost) as VMHost;
            _canonicalName = canonicalName;
         }

         protected override List<EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> DoWork(List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // All requested disk names go in one service call for the single host found above.
            var wipeDiskStatusList = Client.VsanService.GetVsanWipeDiskStatus((VMHostInterop)_vmHost, _canonicalName);

            foreach (var wipeDiskStatus in wipeDiskStatusList)
            {
               // Each status is written on its own rather than as one array.
               WriteOutput(wipeDiskStatus);
            }

            // Nothing here starts a server task, so there is no task list for the base class to
            // track.
            return null;
         }

         #endregion
      }
   }
}
