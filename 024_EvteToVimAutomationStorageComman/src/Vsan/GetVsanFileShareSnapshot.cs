/*
 * Implements the Get-VsanFileShareSnapshot cmdlet, which lists snapshots of vSAN file shares,
 * optionally narrowed by snapshot name and a start/end time window. File shares from the pipeline
 * become the managed-object list. CreateWorker passes that list, Name and the raw nullable start
 * and end times to a nested worker. The worker's DoWork makes one service call and writes every
 * result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.Get, "VsanFileShareSnapshot", DefaultParameterSetName = "Default")]
   [OutputType(new[]
   {
      typeof(VsanFileShare)
   })]
   public class GetVsanFileShareSnapshot : StorageCmdletBase, ParallelConnectionExecutor
   {
      // These nullable backing fields record whether StartTime or EndTime were actually bound; the
      // public properties only expose non-null DateTime values.
      private DateTime? _endTime;
      private DateTime? _startTime;

      #region Cmdlet parameters

      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(new[] { typeof(VsanFileShare) })]
      [ValidateNotNullOrEmpty]
      public VsanFileShare[] FileShare { get; set; }

      [Parameter(Position = 0)]
      public string[] Name { get; set; }

      [Parameter]
      public DateTime EndTime
      {
         // Reading the property when it is unset returns DateTime.MinValue through
         // GetValueOrDefault, so code that must know whether a time was given has to read
         // _endTime, not EndTime.
         [DebuggerStepThrough]
         get { return _endTime.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _endTime = value; }
      }

      [Parameter]
      public DateTime StartTime
      {
         [DebuggerStepThrough]
         get { return _startTime.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _startTime = value; }
      }

      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      #endregion

      #region ParallelConnectionExecutor implementation

      // Throws instead of doing the work; the snapshot query runs in the nested worker's DoWork.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanFileShareSnapshotWorker class");
      }
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListRes = new List<VIObjectCoreInterop>();
         var paramNameRes = new List<string>();
         if (FileShare.HasValue())
         {
            paramNameRes.Add("FileShare");
            moListRes.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileShare));
         }

         // Without FileShare, moList and parameterName are both null, so no object parameter
         // drives the query.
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
         // Passes the nullable fields, not the properties: if -StartTime is omitted the worker
         // receives null instead of DateTime.MinValue, so the service call can tell an omitted
         // bound from a given one.
         return new GetVsanFileShareSnapshotWorker(outputSink, connectionId, (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(), Name, _startTime, _endTime);
      }

      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
      #endregion

      #region Worker Implementation

      public class GetVsanFileShareSnapshotWorker : StorageCmdletWorker
      {
         private readonly string[] _names;
         private readonly DateTime? _startTime;
         private readonly DateTime? _endTime;
         private readonly VsanFileShareInterop[] _fileShares;

         public GetVsanFileShareSnapshotWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList, string[] names, DateTime? startTime, DateTime? endTime)
            : base(outputSink, connectionId, moList)
         {
            _names = names;
            _endTime = endTime;
            _startTime = startTime;
            // Keeps only VsanFileShareInterop objects from the list; with no FileShare input the
            // array is empty.
            _fileShares = moList.FindAll(mo => mo is VsanFileShareInterop).ConvertAll(mo => mo as VsanFileShareInterop).ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // A single call covers all shares, names and the time window for this connection. Each
            // item in the returned sequence is written to output, and null is returned because no
            // tasks are produced.
            var fileShares = Client.VsanService.GetVsanFileShareSnapshot(_fileShares, _names, _startTime, _endTime);
            foreach (var fileShare in fileShares)
            {
               WriteOutput(fileShare);
            }

            return null;
         }
      }

      #endregion
   }
}
