using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1;
using ConfirmImpact = System.Management.Automation.ConfirmImpact;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   /// <summary>
   /// <para type="synopsis">Gets existing point-in-time replica.</para>
   /// <para type="description">Gets existing point-in-time replicas for a given vSphere entity.</para>
   /// </summary>
   ///<example>
   /// <code>PS C:\>Get-SpbmPointInTimeReplica</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1"</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -VasaProvider $p1</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -ReplicationGroup $r1</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -FromDate $dt1</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -ToDate $dt1</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -Count 2</code>
   /// <code>Get-SpbmPointInTimeReplica -Name "my-pitr-1" -VasaTag "tag1"</code>
   /// <para></para>
   /// <para>The first will retrieve all available point-in-time replicas</para>
   /// <para>The second retrieves point-in-time replicas with the given name</para>
   /// <para>The third will retrieve all available point-in-time replica with the given name and a given VASA provider.</para>
   /// <para>The fourth will retrieve all point-in-time replica with the given name and associated replication group.</para>
   /// <para>The fifth will retrieve all point-in-time replica with the given name and creation date not earlier than the given date.</para>
   /// <para>The sixth will retrieve all point-in-time replica with the given name and creation date not later than the given date.</para>
   /// <para>The seventh will retrieve given number of point-in-time replica with the given name.</para>
   /// <para>The eighth will retrieve all point-in-time replica with the given name and VASA tag.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "SpbmPointInTimeReplica", DefaultParameterSetName = DefaultParamSet, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(SpbmFaultDomain))]
   public class GetSpbmPointInTimeReplica : StorageCmdletBase, ParallelConnectionExecutor
   {
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      /// <summary>
      /// Nullable backing fields record whether the user gave the parameter at all, which the plain
      /// DateTime and int properties cannot show.
      /// </summary>
      private DateTime? _fromDate;
      private DateTime? _toDate;
      private int? _count;

      #region Parameters

      /// <summary>
      /// <para type="description">Point-in-time replica name.</para> 
      /// </summary>
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// The ReplicationGroup(s) whose point-in-time replicas should be retrieved. Multiple objects are supported.
      /// You can pass a single object or an array of objects as the -ReplicationGroup
      /// parameter value.
      /// You cannot combine a single object with an array of objects - only single objects with
      /// a single object and an array with an array.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(SpbmReplicationGroup), Critical = true)]
      [ValidateNotNullOrEmpty]
      public SpbmReplicationGroup[] ReplicationGroup { get; set; }

      /// <summary>
      /// <para type="description">The VasaTag specifies user defined attribute.</para> 
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] VasaTag { get; set; }

      /// <summary>
      /// <para type="description">
      /// The VASA provider(s) whose point-in-time replicas should be retrieved. Multiple objects are supported.
      /// You can pass a single VASA provider or an array of VASA provider as the -VasaProvider
      /// parameter value.
      /// You cannot combine a single VASA provider with an array of VASA providers - only single objects with
      /// a single object and an array with an array.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VasaProvider), Critical = true)]
      [Alias("Provider")]
      public VasaProvider[] VasaProvider { get; set; }

      /// <summary>
      /// <para type="description">Request point-in-time replica instances created after a specified date.</para> 
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      public DateTime FromDate
      {
         // The getter returns default(DateTime) when the date was not given, so code that needs to
         // know if it was set must read _fromDate.
         [DebuggerStepThrough]
         get { return _fromDate.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _fromDate = value; }
      }

      /// <summary>
      /// <para type="description">Request point-in-time replica instances created before a specified date.</para> 
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      public DateTime ToDate
      {
         [DebuggerStepThrough]
         get { return _toDate.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _toDate = value; }
      }

      /// <summary>
      /// <para type="description">The number of replicas to retrieve.</para> 
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      public int Count
      {
         // The getter gives 0 when unset; the worker gets _count instead, so an unset count
         // reaches the service as null, not 0.
         [DebuggerStepThrough]
         get { return _count.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _count = value; }
      }

      /// <summary>
      /// <para type="description">Point-in-time replica Id.</para> 
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// Server parameter
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion
      #region Methods

      /// <summary>
      /// Runs on each record before any server call.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // The check applies only when both dates are given; equal dates are rejected too, for
         // example From 10:00 and To 10:00.
         if (_fromDate.HasValue && _toDate.HasValue && _fromDate >= _toDate)
         {
            throw new ParameterBindingException(Strings.Spbm_GetSpbmPointInTimeReplica_FromDateIsAfterToDate);
         }
         return true;
      }

      /// <summary>
      /// Providers and replication groups both go into one list; the worker splits them again by
      /// type.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListLocal = new List<VIObjectCoreInterop>();
         moList = null;
         var moParamNameList = new List<string>();

         if (CommonUtil.HasValue(VasaProvider))
         {
            moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VasaProvider).ToArray());
            moParamNameList.Add("VasaProvider");
         }

         if (CommonUtil.HasValue(ReplicationGroup))
         {
            moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup).ToArray());
            moParamNameList.Add("ReplicationGroup");
         }
         // Stays null when neither filter was given.
         if (moListLocal.Count != 0)
         {
            moList = moListLocal.ToArray();
         }
         parameterName = string.Join(",", moParamNameList.ToArray());
         isServerParameterObnOnly = false;
      }



      public void WriteOutput(Object obj)
      {
         base.WriteObject(obj);
      }

      /// <summary>
      /// Never called for this cmdlet; the per-connection worker does the lookup.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is not implemented in GetSpbmPointInTimeReplica class");
      }

      #endregion

      /// <summary>
      /// The nullable fields are passed instead of the properties so that unset dates and count
      /// stay null in the worker.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetSpbmPointInTimeReplicaWorker(ParameterSetName, Name, _fromDate, _toDate, _count, VasaTag, Id, moList, connectionId, outputSink);
      }

      /// <summary>
      /// Runs once after all connections, so a name or id is reported only if none of them returned
      /// it.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // Report not found objects.
         if (Name != null)
         {
            _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         }
         if (Id != null)
         {
            _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         }
      }

      public class GetSpbmPointInTimeReplicaWorker : StorageCmdletWorker
      {
         #region Fields

         private readonly string[] _name;
         private readonly string[] _tag;
         private readonly string[] _id;
         private readonly DateTime? _fromDate;
         private readonly DateTime? _toDate;
         private readonly int? _count;
         private readonly string _parameterSetName;

         #endregion

         #region Constructors

         /// <summary>
         /// Stores copies of the filters so the worker does not depend on cmdlet state while it
         /// runs on its own thread.
         /// </summary>
         public GetSpbmPointInTimeReplicaWorker(string parameterSetName, string[] name, DateTime? fromDate, DateTime ? toDate, int? count, string[] tag, string[] id, List<VIObjectCoreInterop> moList,string connectionId, ThreadSafeList outputSink) : base (outputSink, connectionId, moList)
         {
            _name = name;
            _fromDate = fromDate;
            _toDate = toDate;
            _count = count;
            _tag = tag;
            _id = id;
            _parameterSetName = parameterSetName;
         }

         #endregion

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<SpbmPointInTimeReplica> pointInTimeReplicaInterop;
               switch (_parameterSetName)
               {
                  case DefaultParamSet:
                     var vasaProviders = new List<VasaProvider>();
                     var replicationGroups = new List<SpbmReplicationGroup>();

                     if (moList != null)
                     {
                        foreach (var mo in moList)
                        {
                           // Each object is put in its own list by type; other types are skipped.
                           if (mo is VasaProvider)
                           {
                              vasaProviders.Add(mo as VasaProvider);
                           }
                           else if (mo is SpbmReplicationGroup)
                           {
                              replicationGroups.Add(mo as SpbmReplicationGroup);
                           }
                        }
                     }
                     // An empty filter list is sent as null, so the service sees no filter instead
                     // of an empty one; unset dates and count are also null.
                     pointInTimeReplicaInterop = Client.SpbmReplicationService.GetPointInTimeReplica(_name,
                        (vasaProviders.Count > 0) ? vasaProviders.ToArray() : null,
                        (replicationGroups.Count > 0) ? replicationGroups.ToArray() : null, 
                        _fromDate, _toDate,_count,_tag);
                     break;
                  case IdParamSet:
                     pointInTimeReplicaInterop = Client.SpbmReplicationService.GetPointInTimeReplicaById(_id);
                     break;
                  // An unknown parameter set gives a null result and writes nothing.
                  default:
                     pointInTimeReplicaInterop = null;
                     break;
               }

               if (pointInTimeReplicaInterop != null)
               {
                  foreach (SpbmPointInTimeReplica pointInTimeReplica in pointInTimeReplicaInterop)
                  {
                     WriteOutput(pointInTimeReplica);
                  }
               }
            }
            catch (VimException e)
            {
               // The error is reported for this connection only, and results already written stay
               // in the output.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
            return null;
         }
      }
   }
}
