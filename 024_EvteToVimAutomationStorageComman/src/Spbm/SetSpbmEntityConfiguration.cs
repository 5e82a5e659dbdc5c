/*
 * Applies storage-policy and replication-group settings to the SPBM configurations of datastores,
 * VMs and VM hard disks. The property setters record whether StoragePolicy or ReplicationGroup was
 * bound at all, even to null, so an explicit null policy can mean "remove the policy" rather than
 * "leave it alone". The validation step rejects conflicting switch and parameter combinations
 * before any work is done. DoWork sorts each confirmed configuration into one of two buckets by
 * type. It then makes at most one datastore call and one VM/disk call on the compliance service,
 * writing every returned result to the pipeline.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   using System.Collections.Generic;
   using System.Linq;
   using System.Management.Automation;
   using EvteTo.VimAutomation.Storage.Commands.Framework;
   using EvteTo.VimAutomation.Storage.Commands.Resources;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
   using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
   using V1 = EvteTo.VimAutomation.Sdk.Interop.V1;

   /// <summary>
   /// The Set-SpbmEntityConfiguration cmdlet associates a storage policy with the set of configurations obtained from
   /// the output of Get-SpbmEntityConfiguration
   /// </summary>
   /// <include file='cmdletdoc.xml' path='doc/cmdlets/cmdlet[@name="Set-SpbmEntityConfiguration"]/*'/>
   /// <example>
   /// <code>Get-SpbmEntityConfiguration ds1 | Set-SpbmEntityConfiguration -StoragePolicy spbmpolicy </code>  
   /// </example>
   /// <example>
   /// <code>Get-SpbmEntityConfiguration vm1 | Set-SpbmEntityConfiguration</code>  
   /// </example>
   [Cmdlet(VerbsCommon.Set, "SpbmEntityConfiguration", DefaultParameterSetName = "Entities", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(SpbmEntityConfiguration))]
   public class SetSpbmEntityConfiguration : StorageCmdletBase
   {
      #region private Variables
      /// <summary>
      /// Backing field for StoragePolicy; may hold null even when the parameter was bound.
      /// </summary>
      private SpbmStoragePolicy _storagePolicy;
      /// <summary>
      /// Set to true by the StoragePolicy setter whenever the parameter is bound, including to
      /// null. This separates an explicit null (reset the configuration) from an omitted parameter.
      /// </summary>
      private bool _storagePolicySpecified;

      /// <summary>
      /// Backing field for ReplicationGroup; null when the parameter was omitted or bound to null.
      /// </summary>
      private SpbmReplicationGroup _replicationGroup;
      /// <summary>
      /// Set to true by the ReplicationGroup setter on any binding. Validation and the DoWork
      /// branches use this flag rather than a null check on the group.
      /// </summary>
      private bool _replicationGroupSpecified;
      #endregion

      #region parameters
      /// <summary>
      /// The list of configurations for which the storage policy policy
      /// should be associated
      /// </summary>
      [ValidateNotNullOrEmpty]
      [EntityConfigurationTransformation] // To avoid when the argument is an empty array
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(SpbmEntityConfiguration), Critical = false)]
      public SpbmEntityConfiguration[] Configuration { get; set; }

      /// <summary>
      /// The specific storagePolicy to be applied to the given configuration list.  If this is not specified during the invocation
      /// of the cmdlet, the existing storage policy for that configuration is simply removed. 
      /// </summary>
      [Parameter()]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      public SpbmStoragePolicy StoragePolicy { get { return _storagePolicy; } set { _storagePolicy = value; _storagePolicySpecified = true; } }

      /// <summary>
      /// Adds a virtual machine to a compliant replication group.
      /// </summary>
      [Parameter()]
      public SwitchParameter AutoReplicationGroup { get; set; }

      /// <summary>
      /// A partial or complete name of the replication group to be applied to the given configuration list in storage policy
      /// Based replication environment
      /// </summary>
      [Parameter()]
      public SpbmReplicationGroup ReplicationGroup { get { return _replicationGroup; } set { _replicationGroup = value; _replicationGroupSpecified = true; } }
      #endregion

      #region Common parameters

      /// <summary>
      /// vCenter Server Instance on which to run the cmdlet. If not specified, the cmdlet will run on the
      /// default vCenter Server Instance.
      /// </summary>
      [Parameter()]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region ParentClass Methods
      /// <summary>
      /// Gathers the configurations plus any single policy and group into one list for the base
      /// class. It also builds a comma-joined list of the contributing parameter names; for
      /// example, Configuration and StoragePolicy together give "Configuration,StoragePolicy".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListToReturn = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         // Configuration
         if (CommonUtil.HasValue(Configuration))
         {
            parameterNameList.Add("Configuration");
            // Configuration is an array, so its items are appended as a range, while the policy
            // and the group are each added as one object.
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Configuration));
         }

         // StoragePolicy
         if (StoragePolicy != null)
         {
            parameterNameList.Add("StoragePolicy");
            moListToReturn.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
         }
         // ReplicationGroup
         if (ReplicationGroup != null)
         {
            parameterNameList.Add("ReplicationGroup");
            moListToReturn.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(ReplicationGroup));

         }

         // When nothing was supplied, both outputs are null instead of an empty list and an empty
         // name.
         if (moListToReturn.Count > 0)
         {
            moList = moListToReturn;
            parameterName = string.Join(",", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = true;
      }
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Rejects parameter combinations that have no single meaning, throwing before DoWork runs.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // AutoReplicationGroup is rejected together with ReplicationGroup even if the group was
         // bound to null, because the check uses the bound flag.
         if (AutoReplicationGroup && _replicationGroupSpecified)
         {
            throw new ParameterBindingException(Strings.Spbm_SetSpbmEntityConfiguration_AutoRgError);
         }
         // An explicitly null policy means reset. A reset cannot be combined with choosing a
         // replication group, whether automatically or by name.
         if (_storagePolicySpecified && _storagePolicy == null)
         {
            if (AutoReplicationGroup || _replicationGroupSpecified)
            {
               throw new ParameterBindingException(
                  Strings.Spbm_SetSpbmEntityConfiguration_NullPolicyRGNotSupported);
            }
         }
         // Any other combination is accepted, including no policy and no group at all.
         return true;
      }

      /// <summary>
      /// Associate the given storage policy to the entities specifed in the configuration.
      /// </summary>
      /// <param name="client">The client that should be used for the operation</param>
      /// <param name="moList">The list of configurations for whose entities storage policy should be associated</param>
      /// <returns>Returns 0 if the operation completes successfully else returns appropriate error code.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // Datastore configurations go to the first list. VM and hard-disk configurations share
            // the second list, despite its name, and are sent to the reset, auto-group or set call
            // chosen below.
            var compliantConfigurations = new List<SpbmEntityConfiguration>();
            var replicationGroupConfigurations = new List<SpbmEntityConfiguration>();
            foreach (var mo in moList)
            {                              
               // A datastore is queued only when StoragePolicy was bound. Otherwise it is skipped
               // without a prompt, an output or an error.
               if (mo is SpbmDatastoreConfiguration)
               {
                  var datastoreConfiguration = mo as SpbmDatastoreConfiguration;
                  string verb;
                  string target = datastoreConfiguration.Entity.Name;
                  if (_storagePolicySpecified)
                  {
                     // An explicit null policy gives the disassociating message; otherwise the
                     // message names the policy being associated.
                     verb = _storagePolicy == null ? string.Format(Strings.Spbm_SetSpbmEntityConfiguration_DisassociatingAction) : string.Format(Strings.Spbm_SetSpbmEntityConfiguration_AssociatingAction, StoragePolicy.Name);
                     if (ShouldProcess(target, verb))
                     {
                        compliantConfigurations.Add(datastoreConfiguration);
                     }
                  }
               }
               else if (mo is SpbmVMConfiguration)
               {
                  var vmConfiguration = mo as SpbmVMConfiguration;
                  string verb;
                  string target = vmConfiguration.Entity.Name;
                  // For VMs, the order of precedence is: the policy, then the replication group,
                  // then a generic "set configuration" prompt when neither was bound.
                  if (_storagePolicySpecified)
                  {
                     verb = _storagePolicy == null ? string.Format(Strings.Spbm_SetSpbmEntityConfiguration_DisassociatingAction) : string.Format(Strings.Spbm_SetSpbmEntityConfiguration_AssociatingAction, StoragePolicy.Name);
                     if (ShouldProcess(target, verb))
                     {
                        // Queued for the reset, auto-group or set call chosen after the loop.
                        replicationGroupConfigurations.Add(vmConfiguration);
                     }
                  }
                  else if (_replicationGroupSpecified)
                  {
                     verb = string.Format(Strings.Spbm_SetSpbmEntityConfiguration_ReplicationGroupAction, ReplicationGroup.Name);
                     if (ShouldProcess(target, verb))
                     {
                        replicationGroupConfigurations.Add(vmConfiguration);
                     }
                  }
                  else if (ShouldProcess(target, Strings.Spbm_SetSpbmEntityConfiguration_SetConfiguration))
                  {
                     // Reached when neither parameter was bound; the configuration is queued only
                     // so it can be echoed back or used by the auto-group call.
                     replicationGroupConfigurations.Add(vmConfiguration);
                  }
               }
               else if (mo is SpbmHardDiskConfiguration)
               {
                  var hardDiskConfiguration = mo as SpbmHardDiskConfiguration;
                  // Only hard disks that belong to a VM can be changed. Any other parent is
                  // reported as unsupported.
                  var hardDisk = hardDiskConfiguration.Entity as HardDisk;
                  if (hardDisk.Parent is VirtualMachine)
                  {
                     var parentVM = hardDisk.Parent as VirtualMachine;
                     string verb;
                     // Builds a readable target, for example "Hard disk 'Hard disk 1' of VM
                     // 'vm1'".
                     var target = string.Format("Hard disk '{0}' of VM '{1}'", hardDisk.Name, parentVM.Name);
                     if (_storagePolicySpecified)
                     {
                        verb = _storagePolicy == null ? string.Format(Strings.Spbm_SetSpbmEntityConfiguration_DisassociatingAction) : string.Format(Strings.Spbm_SetSpbmEntityConfiguration_AssociatingAction, StoragePolicy.Name);
                        if (ShouldProcess(target, verb))
                        {
                           replicationGroupConfigurations.Add(hardDiskConfiguration);
                        }
                     }
                     else if (_replicationGroupSpecified)
                     {
                        verb = string.Format(Strings.Spbm_SetSpbmEntityConfiguration_ReplicationGroupAction, ReplicationGroup.Name);
                        if (ShouldProcess(target, verb))
                        {
                           replicationGroupConfigurations.Add(hardDiskConfiguration);
                        }
                     }
                     else if (ShouldProcess(target, Strings.Spbm_SetSpbmEntityConfiguration_SetConfiguration))
                     {
                        replicationGroupConfigurations.Add(hardDiskConfiguration);
                     }
                  }
                  else
                  {
                     // Reported through the error service rather than thrown, so the loop
                     // continues with the remaining configurations.
                     var verb = Strings.Spbm_SetSpbmEntityconfiguration_TemplateNotSupported;
                     var vimex = new Sdk.Types.V1.ErrorHandling.VimException.VimException("Spbm_SetSpbmEntityconfiguration_TemplateNotSupported", Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, 
                        verb, Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error);
                     V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vimex);
                  }
               }
               else if (mo is SpbmTemplateConfiguration)
               {
                  // Template configurations are never queued; each one produces a non-terminating
                  // error and the loop goes on.
                  var verb = Strings.Spbm_SetSpbmEntityconfiguration_TemplateNotSupported;
                  var vimex = new Sdk.Types.V1.ErrorHandling.VimException.VimException("Spbm_SetSpbmEntityconfiguration_TemplateNotSupported", Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                     verb, Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error);
                  V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vimex);
               }
            }
            // The datastore call is made only when at least one datastore was confirmed. It passes
            // _storagePolicy, which may be null.
            if (compliantConfigurations.Count > 0 && _storagePolicySpecified)
            {
               var response = client.SpbmComplianceService.SetDatastoreConfiguration(compliantConfigurations.ToArray(), _storagePolicy);
               if (response != null)
               {
                  foreach (var profileResult in response)
                  {
                     this.WriteOutput(profileResult);
                  }
               }
            }
            // Exactly one VM/disk action runs, checked in this order: reset on an explicit null
            // policy, then the automatic replication group, then an explicit policy or group, then
            // a plain echo. The reset call does not check whether the list is empty.
            if (_storagePolicySpecified && _storagePolicy == null)
            {
               var response = client.SpbmComplianceService.ResetEntityConfiguration(replicationGroupConfigurations.ToArray());
               if (response != null)
               {
                  foreach (var profileResult in response)
                  {
                     this.WriteOutput(profileResult);
                  }
               }
            }
            else if (AutoReplicationGroup)
            {
               // The policy may be null here if StoragePolicy was not bound; validation has
               // already excluded an explicit null together with this switch.
               var response = client.SpbmComplianceService.SetEntityConfigurationForAutoRg(replicationGroupConfigurations.ToArray(), _storagePolicy);
               if (response != null)
               {
                  foreach (var profileResult in response)
                  {
                     this.WriteOutput(profileResult);
                  }
               }
            }

            else if (_storagePolicySpecified || _replicationGroupSpecified)
            {
               // An explicit null policy was already handled above, so a null here means only a
               // replication group was given. Policies whose category is not REQUIREMENT are
               // refused.
               if (_storagePolicy == null || _storagePolicy.PolicyCategory == SpbmStoragePolicyCategoryType.REQUIREMENT)
               {
                  // Sends the policy and the replication group together; either may be null.
                  var response = client.SpbmComplianceService.SetEntityConfiguration(replicationGroupConfigurations.ToArray(), _storagePolicy, _replicationGroup);
                  if (response != null)
                  {
                     foreach (var profileResult in response)
                     {
                        this.WriteOutput(profileResult);
                     }
                  }
               }
               else
               {
                  // The error carries the policy name and the connection id of the client, so it
                  // can be traced to the server that was targeted.
                  var vimex = new Sdk.Types.V1.ErrorHandling.VimException.VimException("Spbm_SetSpbmStoragePolicy_ResourcePolicyType",
                     Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, string.Format(
                        Strings.Spbm_SetSpbmStoragePolicy_ResourcePolicyType, StoragePolicy.Name),
                     Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error, null, null, null,
                     client.VIClient.ConnectionId);
                  // The error is reported without ending the cmdlet; no configurations are changed
                  // for this record.
                  V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vimex);
               }
               //Error Resouce policy not supported

            }
            else
            {
               // To follow the exception path and log the error in a convenient way, the object that 
               // were not processed since the user chose to be prompted, they are handled here.
               foreach (var configuration in replicationGroupConfigurations)
               {
                  // With no policy, no group and no auto switch, the confirmed configurations are
                  // written back unchanged.
                  this.WriteOutput(configuration);
               }
            }
         }
         catch (VimException vimException)
         {
             // A VimException from any service call stops the remaining steps for this record. The
             // error is reported here rather than propagated to the caller.
             V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         // Returning null means there are no tasks to poll; all results have already been written
         // directly.
         return null;
      }
      #endregion ParentClass Methods
   }
}
