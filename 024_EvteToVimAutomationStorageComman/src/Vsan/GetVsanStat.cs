using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.Sdk.Types.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Gets vsan performance and health metrics.</para>
   ///
   /// <para type="description">
   /// The Get-VsanStat cmdlet gets the performance and health metrics of a 
   /// vsan component for a specified time range. 
   /// </para>
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VsanStat", DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanStatSample))]
   public class GetVsanStat : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
   {

      /// <summary>
      /// Names the parameter set chosen by PredefinedTimeRange; the worker compares
      /// ParameterSetName against this constant, so both must stay identical.
      /// </summary>
      private const string PredefinedTimeRangeParamSet = "ByPredefinedTimeRange";

      /// <summary>
      /// <para type="description">Name of the vSAN metric that we want to get statistics for. These names
      /// can be obtained by running the Get-VsanView -Id ClusterVsanHealthSystem-vsan-cluster-health-system cmdlet.
      /// Any parameter passed with wildcards will be ignored.
      /// </para>
      /// </summary>
      [Parameter(Position = 0)]
      [Alias("Metric")]
      [ValidateNotNullOrEmpty]
      public string[] Name
      {
         get { return _name; }
         set { _name = value; }
      }
      /// <summary>
      /// Defaults to a single "*" so that omitting Name still passes a non-empty array to the
      /// service; ValidateNotNullOrEmpty only checks values the user binds.
      /// </summary>
      private string[] _name = new string[] { "*" };

      /// <summary>
      /// <para type="description">The entity for which the stats are being retrived for. Vsan performance 
      /// stats can be obtained for the following entities :
      /// Cluster, VMHost, VirtualMachine and VsanIscsiTarget</para>
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(
        new Type[] { typeof(ViCore.Types.V1.Inventory.Cluster), typeof(ViCore.Types.V1.Inventory.VirtualMachine), typeof(ViCore.Types.V1.Inventory.VMHost), typeof(VsanIscsiTarget) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIObjectCore[] Entity { get; set; }

      /// <summary>
      /// <para type="description">The start time of the vSAN metric duration to fetch the stats for.
      /// DateTime format mentioned below:
      /// MM/DD/YYYY
      /// MM/DD/YYYY HH:MM
      /// MM-DD-YYYY
      /// MM-DD-YYYY HH:MM
      /// MMM-DD-YYYY
      /// MMMM-DD-YYYY
      /// MMMM-DD-YYYY HH:MM
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public DateTime StartTime
      {
         // The default start is computed lazily from EndTime, so it follows a user-supplied
         // EndTime: EndTime 01-02 10:00 gives StartTime 01-01 10:00.
         get
         {
            if (!_startTime.HasValue)
            {
               // Reading StartTime reads EndTime, which fixes EndTime to Now on first access if it
               // is unset; once cached, neither value changes for the rest of the run.
               _startTime = EndTime.AddDays(-1);
            }
            return _startTime.Value;
         }
         set
         {
            _startTime = value;
         }
      }
      private DateTime? _startTime;

      /// <summary>
      /// <para type="description">The end time of the vSAN metric duration to fetch the stats for.
      /// DateTime format mentioned below:
      /// MM/DD/YYYY
      /// MM/DD/YYYY HH:MM
      /// MM-DD-YYYY
      /// MM-DD-YYYY HH:MM
      /// MMM-DD-YYYY
      /// MMMM-DD-YYYY
      /// MMMM-DD-YYYY HH:MM
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public DateTime EndTime
      {
         get
         {
            if (!_endTime.HasValue)
            {
               // The current local time is cached on first read, so later reads within this cmdlet
               // instance all return the same instant.
               _endTime = DateTime.Now;
            }
            return _endTime.Value;
         }
         set
         {
            _endTime = value;
         }
      }
      private DateTime? _endTime;

      /// <summary>
      /// <para type="description">The predefined time range which has the following possible values:
      /// Past5Minutes
      /// Past15Minutes
      /// Past30Minutes
      /// PastHour
      /// PastDay
      /// PastWeek
      /// The obtained vSAN metrics will from the value of EndTime you provide for up to the specified
      /// time range e.g. if you specify end date as '01-01-2016' and range as past 1 day then you will
      /// get metrics from '12-31-2015' to '01-01-2016'
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = PredefinedTimeRangeParamSet)]
      [Alias("TimeRange")]
      [ValidateNotNullOrEmpty]
      public VsanPredefinedTimeRange PredefinedTimeRange { get; set; }

      /// <summary>
      /// <para type="description">
      /// The vCenter Server systems on which you want to run the cmdlet,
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

      /// <summary>
      /// The comparison reads both getters, so unset values are resolved to their defaults here,
      /// before any worker is created.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Defaults are EndTime = Now and StartTime is EndTime - 1 day
         if (StartTime > EndTime)
         {
            // Equal start and end times pass; only a start strictly later than the end is
            // rejected.
            throw new ParameterBindingException(Strings.Vsan_GetVsanPerformanceMetrics_StartTimeIsAfterEndTime);
         }

         return true;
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

         if (Entity != null)
         {
            // Only Entity contributes objects; with no Entity the list stays empty and null is
            // reported instead.
            combinedMoList.AddRange((IEnumerable<VIObjectCoreInterop>)MoHelper.ConvertToVersion<VIObjectCoreInterop>(Entity));
            validParametersPassed.Add("Entity");
         }

         if (combinedMoList.Count > 0)
         {
            moList = combinedMoList;
            parameterName = String.Join(", ", validParametersPassed.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         // True marks Server as name-only for object resolution here, whereas the other Vsan
         // cmdlets pass false.
         isServerParameterObnOnly = true;
      }

      #endregion

      #region BaseCmdlet.ParallelConnectionExecutor implementation

      // This is NOT used. The logic is implemented in GetVsanStatWorker
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanStatWorker class");
      }

      /// <summary>
      /// Acts as a sink for the cmdlet output, in order to avoid garbling caused by users piping this cmdlet's output to Get-Member
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // StartTime and EndTime are read here even for the predefined range set, which fixes
         // their cached defaults; the worker ignores them in that set.
         return new GetVsanStatWorker(Name, StartTime, EndTime, PredefinedTimeRange, outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()), this.ParameterSetName);
      }

      #endregion

      public class GetVsanStatWorker : Util.StorageCmdletWorker
      {
         private readonly VIObjectCore[] _entity;
         private readonly string[] _name;
         private readonly DateTime _startTime;
         private readonly DateTime _endTime;
         private readonly VsanPredefinedTimeRange _predefineTimeRange;
         private readonly string _parameterSetName;
         public GetVsanStatWorker(string[] name, DateTime startTime, DateTime endTime, VsanPredefinedTimeRange PredefinedTimeRange, ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList, string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            // Every element of a List<VIObjectCoreInterop> already passes the type test, so this
            // filter keeps all objects and only copies them into an array.
            var entity = moList.FindAll(
                                                   (mo) =>
                                                   mo is VIObjectCoreInterop).ConvertAll(
                                                   mo =>
                                                   mo as VIObjectCoreInterop).ToArray();
            _entity = entity;
            _name = name;
            _startTime = startTime;
            _endTime = endTime;
            _predefineTimeRange = PredefinedTimeRange;
            _parameterSetName = parameterSetName;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanStatSample> result = null;
            try
            {
               var now = DateTime.Now;
               // If the parameter set name matches neither case, start and end are both Now,
               // giving a zero-length range.
               DateTime startTime = now;
               switch (_parameterSetName)
               {
                  case "Default":
                     startTime = _startTime;
                     // In the Default set the variable named now holds the user or defaulted
                     // EndTime, not the current time.
                     now = _endTime;
                     break;
                  case PredefinedTimeRangeParamSet:
                     // The predefined range always ends at the worker's current time; no EndTime
                     // applies in this set. PastHour at 10:00 queries 09:00 to 10:00.
                     startTime = GetStartTimeFromTimeRange(_predefineTimeRange, now);
                     break;
               }
               result = Client.VsanService.GetVsanStat(_entity, _name, startTime, now);

               if(result != null)
               {
                  foreach (VsanStatSample rs in result)
                  {
                     WriteOutput(rs);
                  }                  
               }
            }
            catch (VimException.VimException e)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }


            return null;
         }

         private DateTime GetStartTimeFromTimeRange(VsanPredefinedTimeRange timeRange, DateTime endTime)
         {
            switch (timeRange)
            {
               case VsanPredefinedTimeRange.Last5Minutes:
                  return endTime.AddMinutes(-5);
               case VsanPredefinedTimeRange.Last15Minutes:
                  return endTime.AddMinutes(-15);
               case VsanPredefinedTimeRange.Last30Minutes:
                  return endTime.AddMinutes(-30);
               case VsanPredefinedTimeRange.LastHour:
                  return endTime.AddHours(-1);
               case VsanPredefinedTimeRange.Last24Hours:
                  return endTime.AddDays(-1);
               case VsanPredefinedTimeRange.LastWeek:
                  return endTime.AddDays(-7);
               default:
                  // An unlisted enum value yields a zero-length range ending at endTime.
                  return endTime;
            }
         }
      }
   }


}
