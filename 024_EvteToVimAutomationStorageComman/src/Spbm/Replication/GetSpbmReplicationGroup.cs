/*
 * Returns SPBM replication groups through one of four parameter sets: Default (name, fault domain,
 * VASA provider, failed-over flag), GetByEntity (VMs, templates, hard disks), GetByPolicy (storage
 * policy, optional names and datastores) and GetById. GetMoListFromCmdletParameter gathers every
 * object-valued parameter into one list, and CreateWorker builds one worker per connection. That
 * worker holds copies of the parameter set name, names, IDs and the FailedOver flag. The worker
 * sorts the objects by type, reports any object of the wrong type as an InvalidArgument error and
 * calls the matching SpbmReplicationService query. It writes each non-null group back through the
 * cmdlet's WriteOutput. After processing, EndProcessingErrorHandled passes any given Name or Id
 * values to _outputHelper.ReportErrorIfNotFound.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using VersionedVMObjectCore = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using VirtualDisk = EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.HardDisk;
using Template = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Template;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   /// <summary>
   /// When the bound parameters do not single out a set, PowerShell falls back to Default.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmReplicationGroup",
      ConfirmImpact = ConfirmImpact.None,
      DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(SpbmReplicationGroup))]
   public class GetSpbmReplicationGroup : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Parameters

      /// <summary>
      /// The worker compares ParameterSetName against these same constants to choose its query, so
      /// a set name here drives both parameter binding and the branch taken in the worker's DoWork.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string EntityParamSet = "GetByEntity";
      private const string PolicyParamSet = "GetByPolicy";
      private const string IdParamSet = "GetById";

      /// <summary>
      /// Name can be bound only in the Default and GetByPolicy sets; in the other sets the worker
      /// receives null for it.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [Parameter(ParameterSetName = PolicyParamSet, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// GetById has no object-valued parameters, so moList stays null there and the worker reads
      /// only _id.
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }
      
      /// <summary>
      /// FaultDomain does not reach the worker as a field; it travels inside moList and is
      /// recovered by a type check in the worker's Default branch.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(new[] { typeof(SpbmFaultDomain) }, Critical = true)]
      public SpbmFaultDomain[] FaultDomain { get; set; }
      
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(new[] { typeof(VasaProvider) }, Critical = true)]
      [Alias(new string[] { "Provider" })]
      public VasaProvider[] VasaProvider { get; set; }
      
      /// <summary>
      /// Only the boolean IsPresent value of this switch is copied into the worker.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      public SwitchParameter FailedOver { get; set; }
      
      /// <summary>
      /// Although typed as VIObject[], VM values are accepted by the worker only if they are
      /// VirtualMachine or Template objects; any other type is reported as an unsupported entity.
      /// </summary>
      [Parameter(ParameterSetName = EntityParamSet,
         ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(new[] {
         typeof(VirtualMachine) })]
      public VIObject[] VM { get; set; }

      [Parameter(ParameterSetName = EntityParamSet)]
      [ValidateNotNullOrEmpty]
      [Alias("Disk")]
      public VirtualDisk[] HardDisk { get; set; }

      /// <summary>
      /// StoragePolicy is a single value, unlike the array parameters, so at most one policy is
      /// added to moList.
      /// </summary>
      [Parameter(ParameterSetName = PolicyParamSet,
         ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ObnArgumentTransformation(new[] { typeof(SpbmStoragePolicy) })]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      [Parameter(ParameterSetName = PolicyParamSet,
         ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(new[] { typeof(Datastore) }, Critical = true)]
      public Datastore[] Datastore { get; set; }

      /// <summary>
      /// Server is in every parameter set.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(
         new[] { typeof(VIServer) },
         Critical = true)]
      public VIServer[] Server { get; set; }


      #endregion

      #region StorageCmdletBase methods
      /// <summary>
      /// Builds one combined list from every object-valued parameter that has a value, in a fixed
      /// order, and joins the matching parameter names with commas. Example: with FaultDomain and
      /// VasaProvider set, moList holds the domains followed by the providers and parameterName is
      /// "FaultDomain,VasaProvider". With no such parameter set, moList stays null and
      /// parameterName is an empty string.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VersionedVMObjectCore> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var versionedMoList = new List<VersionedVMObjectCore>();
         moList = null;
         var parameterNames = new List<string>();

         if(CommonUtil.HasValue(FaultDomain))
         {
            versionedMoList.AddRange(
               MoHelper.ConvertToVersion<VersionedVMObjectCore>(
                  FaultDomain).ToArray());
            parameterNames.Add("FaultDomain");
         }

         if (CommonUtil.HasValue(VM))
         {
            versionedMoList.AddRange(
               MoHelper.ConvertToVersion<VersionedVMObjectCore>(
                  VM).ToArray());
            parameterNames.Add("VM");
         }

         if (CommonUtil.HasValue(VasaProvider))
         {
            versionedMoList.AddRange(
               MoHelper.ConvertToVersion<VersionedVMObjectCore>(
                  VasaProvider).ToArray());
            parameterNames.Add("VasaProvider");
         }

         if (CommonUtil.HasValue(HardDisk))
         {
            versionedMoList.AddRange(
               MoHelper.ConvertToVersion<VersionedVMObjectCore>(
                  HardDisk).ToArray());
            parameterNames.Add("HardDisk");
         }

         if (CommonUtil.HasValue(Datastore))
         {
            versionedMoList.AddRange(
               MoHelper.ConvertToVersion<VersionedVMObjectCore>(
                  Datastore).ToArray());
            parameterNames.Add("Datastore");
         }

         // The policy is added directly with an as cast rather than through
         // MoHelper.ConvertToVersion like the array parameters.
         if (StoragePolicy != null)
         {
            versionedMoList.Add(
              StoragePolicy as VersionedVMObjectCore);
            parameterNames.Add("StoragePolicy");
         }

         // An empty collection is reported as null rather than as an empty array.
         if (versionedMoList.Count != 0)
         {
            moList = versionedMoList.ToArray();
         }

         parameterName = string.Join(",",parameterNames.ToArray());
         isServerParameterObnOnly = false;
      }
      
      /// <summary>
      /// Used internally by the cmdlet write the output
      /// in the byte stream format
      /// </summary>
      /// <param name="obj"></param>
      public void WriteOutput(object obj)
      {
         // Workers call this for each replication group they return.
         WriteObject(obj);
      }

      /// <summary>
      /// <see cref="StorageCmdletBase.DoWork"/>
      /// </summary>
      protected override List<TaskInterop> DoWork(
              StorageClient client,
              List<VersionedVMObjectCore> moList)
      {
         // This override only throws; the query runs in the nested worker's DoWork.
         throw new System.NotImplementedException("The cmdlet logic is implemented in GetSpbmRelicationGroup class");
      }

      /// <summary>
      /// <see cref="ParallelConnectionExecutor.CreateWorker"/>
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
              string connectionId, List<VersionedVMObjectCore> moList)
      {
         // Object-valued parameters reach the worker through moList, while the plain values are
         // copied into the constructor here.
         return new GetSpbmReplicationGroupWorker(ParameterSetName,
            moList,
            Name,
            Id,
            FailedOver.IsPresent,
            connectionId,
            outputSink);
      }

      /// <summary>
      /// Each check runs only for a parameter that was actually given, matching Name against the
      /// VIObject.Name property and Id against VIObject.Id.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if(Name != null)
            _outputHelper
               .ReportErrorIfNotFound(Name, typeof(VIObject)
               .GetProperty("Name"));
         if(Id != null)
            _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject)
               .GetProperty("Id"));
      }

      #endregion

      /// <summary>
      /// Runs the replication group query for one connection, using the cmdlet values captured when
      /// CreateWorker built it.
      /// </summary>
      public class GetSpbmReplicationGroupWorker :
         Util.StorageCmdletWorker
      {
         /// <summary>
         /// These fields are set once in the constructor; DoWork reads them and moList, never the
         /// cmdlet's properties.
         /// </summary>
         private readonly string _parameterSetName;
         private readonly string[] _name;
         private readonly string[] _id;
         private readonly bool _failedOver;

         public GetSpbmReplicationGroupWorker(string parameterSetName,
            List<VersionedVMObjectCore> moList,
            string[] name,
            string[] id,
            bool failedOver,
            string connectionId,
            ThreadSafeList outputSink) : base(outputSink, connectionId, moList)
         {
            this._name = name;
            this._id = id;
            this._failedOver = failedOver;
            this._parameterSetName = parameterSetName;
         }

         /// <summary>
         /// Dispatches on _parameterSetName to one of four service queries, then writes each
         /// non-null result. It returns null in every path, because no tasks are produced.
         /// </summary>
         protected override List<EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> DoWork(List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<SpbmReplicationGroup> output = null;

               if (_parameterSetName == DefaultParamSet)
               {
                  var inputFaultDomain = new List<SpbmFaultDomain>();
                  var inputVasaProvider = new List<VasaProvider>();
                  // In the Default set moList is null when neither FaultDomain nor VasaProvider
                  // was given. The query then still runs, with empty arrays; for example, a call
                  // with only a name gives GetSpbmReplicationGroup(names, [], [], false).
                  if (moList != null)
                  {
                     foreach (var entity in moList)
                     {
                        if (entity is SpbmFaultDomain)
                        {
                           inputFaultDomain.Add(entity as SpbmFaultDomain);
                        }
                        else if (entity is VasaProvider)
                        {
                           inputVasaProvider.Add(entity as VasaProvider);
                        }
                        else
                        {
                           // An unsupported entity is reported and then skipped, so the loop goes
                           // on to the next entity unless ProcessError throws.
                           var errorMessageFormatString = Strings
                              .Spbm_GetSpbmReplicationGroup_UnsupportedEntity;

                           var ex = new VimException(
                              "Spbm_GetSpbmReplicationGroup_UnsupportedEntity",
                              ErrorCategory.InvalidArgument,
                              string.Format(errorMessageFormatString,
                                 entity.GetType().Name,
                                 _parameterSetName));
                           CoreServiceFactory
                              .CoreService
                              .ErrorService
                              .ProcessError(ex);
                        }
                     }
                  }

                  // _name and _failedOver come from the constructor, while the two arrays hold
                  // only the objects sorted out of moList.
                  output = Client.SpbmReplicationService
                     .GetSpbmReplicationGroup(_name,
                        inputFaultDomain.ToArray(),
                        inputVasaProvider.ToArray(),
                        _failedOver);
               }
               else if(_parameterSetName == EntityParamSet)
               {
                  var inputObjs = new List<VIObject>();
                  // VM and HardDisk values arrive mixed in moList and are merged into one VIObject
                  // array, so the service cannot tell which parameter supplied them.
                  foreach (var entity in moList)
                  {
                     if (entity is VirtualMachine || entity is Template
                        || entity is VirtualDisk)
                     {
                        inputObjs.Add(entity as VIObject);
                     }
                     else
                     {
                        var errorMessageFormatString = Strings
                           .Spbm_GetSpbmReplicationGroup_UnsupportedEntity;
                        var ex = new VimException(
                           "Spbm_GetSpbmReplicationGroup_UnsupportedEntity",
                           ErrorCategory.InvalidArgument,
                           string.Format(errorMessageFormatString,
                              entity.GetType().Name,
                              _parameterSetName));
                        CoreServiceFactory
                           .CoreService
                           .ErrorService
                           .ProcessError(ex);
                     }
                  }

                  output = Client.SpbmReplicationService
                     .GetSpbmReplicationGroupByEntity(inputObjs.ToArray());
               }
               else if (_parameterSetName == PolicyParamSet)
               {
                  // Datastores are collected into an array, but only one policy is kept; a later
                  // policy entry would replace an earlier one.
                  var inputDatastores = new List<DatastoreInterop>();
                  SpbmStoragePolicyInterop inputPolicy = null;

                  foreach (var entity in moList)
                  {
                     if (entity is DatastoreInterop)
                     {
                        inputDatastores.Add(entity as DatastoreInterop);
                     }
                     else if (entity is SpbmStoragePolicyInterop)
                     {
                        inputPolicy = entity as SpbmStoragePolicyInterop;
                     }
                     else
                     {
                        var errorMessageFormatString = Strings
                           .Spbm_GetSpbmReplicationGroup_UnsupportedEntity;
                           var ex = new VimException(
                              "Spbm_GetSpbmReplicationGroup_UnsupportedEntity",
                              ErrorCategory.InvalidArgument,
                              string.Format(errorMessageFormatString,
                                 entity.GetType().Name,
                                 _parameterSetName));
                           CoreServiceFactory
                              .CoreService
                              .ErrorService
                              .ProcessError(ex);
                     }
                  }

                  output = Client.SpbmReplicationService
                     .GetSpbmReplicationGroupByPolicy(
                        _name,
                        inputDatastores.ToArray(),
                        inputPolicy);
               }
               else if (_parameterSetName == IdParamSet)
               {
                  // The Id branch ignores moList and queries only by the captured IDs.
                  output = Client.SpbmReplicationService
                     .GetSpbmReplicationGroupById(_id);
               }

               // A null result, or null items inside it, is skipped instead of being written.
               if (output != null)
               {
                  foreach(var group in output)
                  {
                     if (group != null)
                        WriteOutput(group);
                  }
               }
            }
            catch(VimException vex)
            {
               // Only VimException is caught and routed to the error service; any other exception
               // propagates out of the worker.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vex);
            }

            // No tasks are created, so null is returned in every case.
            return null;
         }
      }
   }
}
