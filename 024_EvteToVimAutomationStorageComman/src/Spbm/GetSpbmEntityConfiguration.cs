using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Util10;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VimExceptionSeverity = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// This cmdlets allows the user to retrieve the SPBM entity configuration of VMs, hard disks and datastores
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmEntityConfiguration", DefaultParameterSetName = "GetByPolicy", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(SpbmEntityConfiguration))]
   public class GetSpbmEntityConfiguration : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters

      /// <summary>
      /// VM or Datastore for which entity configuration object is required
      /// </summary>
      [ObnArgumentTransformation(typeof(VirtualMachine), typeof(Datastore))]
      [ValidateNotNullOrEmpty]
      [Parameter(ParameterSetName = "GetByEntity", ValueFromPipeline = true, Position = 0)]
      public VIObject[] VM { get; set; }

      /// <summary>
      /// Disk for which entity configuration object is required
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Alias("Disk")]
      [Parameter(ParameterSetName = "GetByEntity")]
      public HardDisk[] HardDisk { get; set; }

      /// <summary>
      /// Datastore for which entity configuration object is required
      /// </summary>
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(Datastore))]
      [Parameter(ParameterSetName = "GetByEntity")]
      public Datastore[] Datastore { get; set; }


      /// <summary>
      /// Storage policies whose associated entity configurations are required
      /// </summary>
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [Parameter(ParameterSetName = "GetByPolicy", ValueFromPipeline = true)]
      public SpbmStoragePolicy[] StoragePolicy { get; set; }


      /// <summary>
      /// Include VM entity configurations only
      /// </summary>
      [Parameter(ParameterSetName = "GetByPolicy")]
      public SwitchParameter VMsOnly { get; set; }


      /// <summary>
      /// Include hard disk entity configurations only
      /// </summary>
      [Parameter(ParameterSetName = "GetByPolicy")]
      public SwitchParameter HardDisksOnly { get; set; }

      /// <summary>
      /// Check the compliance of the entities now
      /// </summary>
      [Parameter]
      public SwitchParameter CheckComplianceNow { get; set; }

      /// <summary>
      /// A list of servers to run the query against
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter]
      public VIServer[] Server { get; set; }
      #endregion

      #region BaseCmdlet implementations

      /// <summary>
      /// Collects every entity or policy argument into one list so the base class can split the
      /// work per connection. Only one parameter set is active, so in practice either entities or
      /// policies end up in the list. If nothing is given, moList stays null, and in the
      /// GetByPolicy set the worker then queries without a policy filter.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var vmoList = new List<VIObjectCoreInterop>();
         moList = null;
         var args = new List<string>();
         
         if (!CommonUtil.IsEmpty(VM))
         {
            // VM accepts both virtual machines and datastores. The worker sorts out the accepted
            // types later.
            vmoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VM).ToArray());
            args.Add("VM");
         }
         if (!CommonUtil.IsEmpty(HardDisk))
         {
            vmoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(HardDisk).ToArray());
            args.Add("HardDisk");
         }
         if (!CommonUtil.IsEmpty(Datastore))
         {
            vmoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Datastore).ToArray());
            args.Add("Datastore");
         }
         if (!CommonUtil.IsEmpty(StoragePolicy))
         {
            vmoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy).ToArray());
            args.Add("StoragePolicy");
         }

         if (vmoList.Count != 0)
         {
            moList = vmoList.ToArray();
         }
         
         // Records which parameters supplied objects, for example "VM,Datastore", for the base
         // class.
         parameterName = string.Join(",", args.ToArray());
         isServerParameterObnOnly = false;
      }


      /// <summary>
      /// Implementation of the interface method from ParallelConnectionExecutor to write the output
      /// </summary>
      /// <param name="obj">object to be written as the output</param>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// This cmdlet does not implement the DoWork business logic since this method
      /// calls vSphere API via the storage client class
      /// </summary>
      /// <param name="client">To call vSphere API</param>
      /// <param name="moList"> vCenter managed objects to apply the logic on</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new System.NotImplementedException("The cmdlet logic is implemented in GetSpbmEntityConfiguration class");
      }

      /// <summary>
      /// To create an instance of the worker that will do the actual business logic
      /// </summary>
      /// <param name="outputSink">Buffer configuration for the cmdlet</param>
      /// <param name="connectionId">ConnectionId associated with the cmdlet run</param>
      /// <param name="moList">moList to process the work logic against</param>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // The switches become plain booleans here. ParameterSetName is passed so the worker,
         // which has no access to the cmdlet, can choose between the entity query and the policy
         // query.
         return new GetSpbmEntityConfigurationWorker(CheckComplianceNow.IsPresent, VMsOnly.IsPresent,
            HardDisksOnly.IsPresent, ParameterSetName, moList, connectionId, _messageHelper, outputSink);
      }

      /// <summary>
      /// No not-found reporting is done for this cmdlet after processing.
      /// </summary>
      protected override void EndProcessingErrorHandled() { }

      #endregion

      #region Worker Declaration

      /// <summary>
      /// A worker class to handle sharding the job per VC/SMS connection. Not that different than
      /// StorageCmdletWorker except the work logic is simpler.
      /// </summary>
      public class GetSpbmEntityConfigurationWorker : StorageCmdletWorker
      {
         #region Fields

         /// <summary>
         /// Is it require to check compliance now
         /// </summary>
         private readonly bool _checkNow;

         /// <summary>
         /// Include VM entity configuration status only
         /// </summary>
         private readonly bool _vmsOnly;

         /// <summary>
         /// Include Disks entity configuration status only
         /// </summary>
         private readonly bool _hardDisksOnly;

         /// <summary>
         /// Parameter Set Name
         /// </summary>
         private readonly string _parameterSetName;

         /// <summary>
         /// To report the error results in the ps format
         /// </summary>
         private readonly MessageHelper _messageHelper;

         #endregion

         #region ctor

         /// <summary>
         /// To create an instance of the worker to retrieve the entity configurations in parallel
         /// </summary>
         public GetSpbmEntityConfigurationWorker(bool checkNow, bool vmsOnly, bool hardDisksOnly, string parameterSetName, List<VIObjectCoreInterop> moList, 
               string connectionId, MessageHelper messageHelper, ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            _checkNow = checkNow;
            _vmsOnly = vmsOnly;
            _hardDisksOnly = hardDisksOnly;
            _parameterSetName = parameterSetName;
            _messageHelper = messageHelper;
         }

         #endregion



         /// <summary>
         /// Runs once per connection. moList holds only the objects that belong to that connection,
         /// and it may be null.
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<SpbmEntityConfigurationInterop> entityConfigurations = null;
               // Entities and policies use different service overloads. The set name decides which
               // one runs, not the types found in moList.
               if (_parameterSetName == "GetByEntity")
               {
                  var vimObjectsToCheck = new List<VIObject>();

                  if (moList != null)
                  {
                     foreach (var vimObject in moList)
                     {
                        // Only VMs, templates, hard disks and datastores are accepted. Anything
                        // else is reported as an invalid argument instead of being sent to the
                        // service.
                        if (vimObject is VirtualMachine || vimObject is Template
                            || vimObject is HardDisk || vimObject is Datastore)
                        {
                           vimObjectsToCheck.Add(vimObject as VIObject);
                        }
                        else
                        {
                           var message = Strings.Spbm_GetSpbmEntityconfiguration_UnsupportedEntity;
                           var e = new VimException(
                              "Spbm_GetSpbmEntityconfiguration_UnsupportedEntity",
                              ErrorCategory.InvalidArgument,
                              string.Format(message, vimObject.GetType().Name), 
                              VimExceptionSeverity.Terminating);
                              
                           // The error goes through the error service and is not thrown from here.
                           // If processing returns, the loop goes on, and the remaining valid
                           // entities are still queried.
                           CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                        }
                     }
                  }

                  // This call runs even when no entity was accepted, in which case an empty array
                  // is sent.
                  entityConfigurations = Client.SpbmComplianceService.GetEntityConfiguration(vimObjectsToCheck.ToArray(), _checkNow);

               }
               else
               {
                  var storagePolicies = new List<SpbmStoragePolicy>();

                  if (moList != null)
                  {
                     foreach (var vimObject in moList)
                     {
                        if (vimObject is SpbmStoragePolicy)
                        {
                           var policy = vimObject as SpbmStoragePolicy;
                           // Only requirement policies are queried. Resource policies are reported
                           // as invalid arguments and left out.
                           if (policy.PolicyCategory == SpbmStoragePolicyCategoryType.REQUIREMENT)
                           {
                              storagePolicies.Add(policy);
                           }
                           else
                           {
                              var message = Strings.Spbm_SetSpbmStoragePolicy_ResourcePolicyType;
                              var e = new VimException(
                                 "Spbm_SetSpbmStoragePolicy_ResourcePolicyType",
                                 ErrorCategory.InvalidArgument,
                                 string.Format(message, policy.Name), 
                                 VimExceptionSeverity.Terminating);

                              CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                           }
                        }
                     }
                  }
                  // If no policy was given at all, the query runs with an empty array and no
                  // policy filter. If policies were given but all of them were rejected, the query
                  // is skipped, so an unfiltered result is not returned by mistake.
                  if (CommonUtil.IsEmpty(moList) || storagePolicies.Count > 0)
                  {
                     // The VMs-only and hard-disks-only switches apply only in this branch. They
                     // belong to the GetByPolicy set.
                     entityConfigurations = Client.SpbmComplianceService.GetEntityConfiguration(storagePolicies.ToArray(), _checkNow, _vmsOnly, _hardDisksOnly);
                  }
               }


               if (entityConfigurations != null)
               {
                  foreach (SpbmEntityConfigurationInterop entityConfiguration in entityConfigurations)
                  {
                     // Null entries in the service result are skipped, so the pipeline never
                     // receives a null object.
                     if (entityConfiguration != null)
                     {
                        WriteOutput(entityConfiguration);
                     }
                  }
               }
            }
            catch (VimException vimException)
            {
               // A server error is handed to the error service instead of escaping, which keeps
               // the failure within this connection's worker.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }

            // No tasks are started, so nothing is returned for tracking.
            return null;
         }
      }
      #endregion
   }

}
