/*
 * Manages vSAN iSCSI initiator groups, cluster data-at-rest encryption, object repair runs and
 * default storage policy lookup for this partial vSAN service. Most public operations first check
 * server support, either the "iscsitargets" capability or vSAN API 6.6, and then turn the cluster
 * into a view whose MoRef is passed to a vSAN managed object: the iSCSI target system, the cluster
 * config service or the health service. Server faults are converted to ViError objects.
 * Single-object operations throw them, while batch operations pass them to the error service and
 * go on with the remaining items. Changed initiator groups are read back from the server with
 * GetVsanIscsiInitiatorGroup. Encryption changes are returned as server tasks without waiting, but
 * repair runs are waited on here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using VimVsan = EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using ViCoreInventory = EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using ViCoreInteropInventory = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using VimStorage = EvteTo.VimAutomation.Storage.Interop.V1;
using SpbmStorage = EvteTo.Spbm.Views;
using ViVsanView = EvteTo.Vsan.Views;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// VsanService is used to manage the vSAN cluster level operations
   /// </summary>
   internal partial class VsanServiceImpl : VsanService
   {
      /// <summary>
      /// Creates a VsanIscsiInitiatorGroup object for a given cluster
      /// </summary>
      ///
      /// <param name="cluster">
      /// vSAN enabled cluster to which the IscsiInitiatorGroup object belongs.
      /// </param>
      /// <param name="initiatorGroupName">
      /// Name for the Initiator Group
      /// </param>
      ///
      /// <returns>
      /// A VsanIscsiInitiatorGroup object
      /// </returns>
      public VsanIscsiInitiatorGroupInterop NewVsanIscsiInitiatorGroup(ViCoreInteropInventory.ClusterInterop cluster, 
         string initiatorGroupName)
      {
         // The capability check runs before any server call, so an unsupported server gets a
         // NotSupported client-side error instead of a fault.
         VerifyIscsiTargetSupported();

         // The cluster view supplies the managed object reference that identifies the cluster to
         // the iSCSI target system.
         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterMoRef = clusterView.MoRef;

         try
         {
            // The new group is identified only by its name within the cluster.
            this._iscsiTargetSystem.VsanVitAddIscsiInitiatorGroup(clusterMoRef, initiatorGroupName);
         }
         catch (FaultException serverException)
         {
            // The fault is turned into a ViError that carries the cluster and a resource key, and
            // it is rethrown, so no group object is returned when creation fails.
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorCreatingIscsiInitiatorGroup", this._client.VIClient.ConnectionId);
            throw viException;
         }

         // The group is read back from the server instead of being built locally, so the caller
         // sees the server's state; FirstOrDefault yields null if the lookup returns nothing.
         return GetVsanIscsiInitiatorGroup(new ViCoreInteropInventory.ClusterInterop[] { cluster }, new string[] { initiatorGroupName }).FirstOrDefault();
      }

      /// <summary>
      /// Creates a VsanIscsiTargetVirtualIPConfig object to represent the vSAN iSCSI target service virtual IP.
      /// </summary>
      ///
      /// <param name="IscsiVipEnabled">
      /// Expect true to enable virtual IP feature of vSAN service target. Otherwise set it fasle.
      /// </param>
      /// <param name="IPv4Address">
      /// IPv4 address of the virtual IP.
      /// </param>
      /// <param name="IPv4Gateway">
      /// IPv4 gateway address of the virtual IP subnet.
      /// </param>
      /// <param name="IPv4Subnet">
      /// IPv4 subnet of the virtual IP.
      /// </param>
      /// <param name="IPv6Address">
      /// IPv6 address of the virtual IP.
      /// </param>
      /// <param name="IPv6Gateway">
      /// IPv6 gateway address of the virtual IP subnet.
      /// </param>
      /// <param name="IPv6Subnet">
      /// IPv6 subnet of the virtual IP.
      /// </param>
      /// <param name="VSwitchConfigVlanId">
      /// VLAN ID of the virtual IP.
      /// </param>
      /// <param name="VSwitchConfigVSwitchName">
      /// VSwitch name of the virtual IP.
      /// </param>
      /// <param name="DVSwitchUuid">
      /// DVSwitch UUID of the virtual IP.
      /// </param>
      /// <param name="DVSwitchConfigPortGroup">
      /// DVS port group of the virtual IP.
      /// </param>
      ///
      /// <returns>
      /// A VsanIscsiTargetVirtualIPConfig object
      /// </returns>
      public VsanIscsiVipConfigInterop NewVsanIscsiVipConfig(bool IscsiVipEnabled,
         string IPv4Address,
         string IPv4Gateway,
         string IPv4Subnet,
         string IPv6Address,
         string IPv6Gateway,
         string IPv6Subnet,
         int? VSwitchConfigVlanId,
         string VSwitchConfigVSwitchName,
         string DVSwitchUuid,
         string DVSwitchConfigPortGroup) 
      {
         // Only builds a local value object: nothing is sent to the server and no capability is
         // checked, so the config can be built before it is applied elsewhere.
         var viVsanIscsiVipConfigInterop = new VsanIscsiVipConfigImpl(IscsiVipEnabled, IPv4Address, IPv4Gateway, IPv4Subnet,
            IPv6Address, IPv6Gateway, IPv6Subnet, VSwitchConfigVlanId, VSwitchConfigVSwitchName, DVSwitchUuid, DVSwitchConfigPortGroup);

         return viVsanIscsiVipConfigInterop;
      }

      /// <summary>
      /// Removes a VsanIscsiInitiatorGroup object from vSAN enabled cluster
      /// </summary>
      ///
      /// <param name="iscsiInitiatorGroup">
      /// VsanIscsiInitiatorGroup object to remove
      /// </param>
      public void RemoveVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop iscsiInitiatorGroup)
      {
         // Same capability gate as creation, checked before any server call.
         VerifyIscsiTargetSupported();

         // The cluster is taken from the group object itself, so the caller only needs the group.
         var clusterView = ValidateClusterAndGetView(iscsiInitiatorGroup.Cluster);
         var clusterMoRef = clusterView.MoRef;

         try
         {
            // The server finds the group by cluster reference and Name; other properties of the
            // passed object are ignored.
            this._iscsiTargetSystem.VsanVitRemoveIscsiInitiatorGroup(clusterMoRef, iscsiInitiatorGroup.Name);
         }
         catch (FaultException serverException)
         {
            // A removal fault is thrown, so a failed removal ends the call.
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException, iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiInitiatorGroup", this._client.VIClient.ConnectionId);
            throw viException;
         }
      }

      /// <summary>
      /// Adds and then removes the given initiator names on each group. Groups are bucketed by
      /// cluster so each cluster is resolved once, a failure on one group is reported without
      /// stopping the others, and only groups whose calls all succeeded are read back and returned.
      /// </summary>
      public IEnumerable<VsanIscsiInitiatorGroupInterop> SetVsanIscsiInitiatorGroup(VsanIscsiInitiatorGroupInterop[] initiatorGroups,
         string[] addInitiators, string[] removeInitiators)
      {
         VerifyIscsiTargetSupported();

         // Group the VsanIscsiInitiatorGroup objects by cluster. 
         var clusterGroup = new Dictionary<ViCoreInventory.Cluster, List<VsanIscsiInitiatorGroupInterop>>();
         // Builds the cluster-to-groups buckets; the dictionary key is the group's Cluster object,
         // so bucketing relies on that type's equality.
         foreach (var iscsiInitiatorGroup in initiatorGroups) 
         {
            List<VsanIscsiInitiatorGroupInterop> initiatorGroupSet = null;
            // The first group seen for a cluster creates its list; later groups of the same
            // cluster are appended to it.
            if (!clusterGroup.TryGetValue(iscsiInitiatorGroup.Cluster, out initiatorGroupSet)) {
               initiatorGroupSet = new List<VsanIscsiInitiatorGroupInterop>();
               clusterGroup.Add(iscsiInitiatorGroup.Cluster, initiatorGroupSet);
            }

            initiatorGroupSet.Add(iscsiInitiatorGroup);
         }

         var setGroups = new List<VsanIscsiInitiatorGroupInterop>();

         foreach (var clusterInitiatorGroups in clusterGroup) 
         {
            var cluster = clusterInitiatorGroups.Key;
            // Each distinct cluster is resolved once, and its MoRef is reused for every group in
            // its bucket.
            var clusterView = ValidateClusterAndGetView(cluster);
            var clusterMoRef = clusterView.MoRef;

            var clusterInitiatorGroupList = clusterInitiatorGroups.Value;

            var successIscsiInitiatorGroupNames = new List<string>();
            foreach (var iscsiInitiatorGroup in clusterInitiatorGroupList) 
            {
               // Starts as true, so a group with both lists null or empty counts as successful and
               // is still read back and returned unchanged.
               var isSuccesstSet = true;
               // A null or empty add list skips the add call completely.
               if (addInitiators != null && addInitiators.Length != 0) 
               {
                  // Compound &= always evaluates its right side, so the removal below is still
                  // tried after a failed add; the group just stops counting as successful.
                  isSuccesstSet &= AddIscsiInitiatorToGroup(iscsiInitiatorGroup, clusterMoRef, addInitiators);
               }
               if (removeInitiators != null && removeInitiators.Length != 0)
               {
                  isSuccesstSet &= RemoveIscsiInitiatorFromGroup(iscsiInitiatorGroup, clusterMoRef, removeInitiators);
               }

               // Failed groups were already reported by the helpers and are left out of the
               // read-back list.
               if (isSuccesstSet) {
                  successIscsiInitiatorGroupNames.Add(iscsiInitiatorGroup.Name);
               }
            }

            // Re-reads only the successful names for this cluster. For example, with groups A and
            // B in one cluster and a failed add on B, only A is fetched and returned.
            setGroups.AddRange(
               GetVsanIscsiInitiatorGroup(new ViCoreInteropInventory.ClusterInterop[] { cluster as ViCoreInteropInventory.ClusterInterop },
               successIscsiInitiatorGroupNames.ToArray()));
         }

         // May hold fewer groups than were passed in, or none if every group failed.
         return setGroups;
      }
      
      /// <summary>
      /// Adds a given set of iSCSI initiators to an existing iSCSI initiator group
      /// </summary>
      ///
      /// <param name="iscsiInitiatorGroup">
      /// VsanIscsiInitiatorGroup object representing the group that is being updated and whose
      /// Name property is used to identify the group.
      /// </param>
      /// <param name="clusterMoRef">
      /// vSAN enabled cluster to which the IscsiInitiatorGroup object belongs.
      /// </param>
      /// <param name="initiatorNames">
      /// Array of iSCSI initiator names to be added to the VsanIscsiInitiatorGroup
      /// </param>
      ///
      /// <returns>
      /// true if all the targets are successfully added to the groups
      /// </returns>
      private bool AddIscsiInitiatorToGroup(VimVsan.Iscsi.VsanIscsiInitiatorGroup iscsiInitiatorGroup,
         ManagedObjectReference clusterMoRef, string[] initiatorNames)
      {
         // A fault is reported as a non-terminating error and false is returned, so the caller can
         // carry on with other groups.
         try
         {
            // All names are sent in one call, so the add succeeds or faults for the whole array.
            this._iscsiTargetSystem.VsanVitAddIscsiInitiatorsToGroup(clusterMoRef, iscsiInitiatorGroup.Name, initiatorNames);
         }
         catch (FaultException serverException)
         {
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException, iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorAddingIscsiInitiatorToGroup", this._client.VIClient.ConnectionId);

            // The error goes to the error service instead of being thrown here, which lets
            // SetVsanIscsiInitiatorGroup keep processing.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);

            return false;
         }

         return true;
      }
      
      /// <summary>
      /// Removes a given set of iSCSI initiators to an existing iSCSI initiator group
      /// </summary>
      ///
      /// <param name="iscsiInitiatorGroup">
      /// VsanIscsiInitiatorGroup object representing the group that is being updated and whose
      /// Name property is used to identify the group.
      /// </param>
      /// <param name="clusterMoRef">
      /// vSAN enabled cluster to which the IscsiInitiatorGroup object belongs.
      /// </param>
      /// <param name="initiatorNames">
      /// Array of iSCSI initiator names to be removed to the VsanIscsiInitiatorGroup
      /// </param>
      ///
      /// <returns>
      /// true if the specified targets are successfully remvoed from the groups, false otherwise.
      /// </returns>
      private bool RemoveIscsiInitiatorFromGroup(VsanIscsiInitiatorGroupInterop iscsiInitiatorGroup,
         ManagedObjectReference clusterMoRef, string[] initiatorNames)
      {
         // Mirrors the add helper: a fault is reported and turned into a false result instead of
         // an exception.
         try
         { 
            // All names are removed in one server call for the group named by Name.
            this._iscsiTargetSystem.VsanVitRemoveIscsiInitiatorsFromGroup(clusterMoRef, iscsiInitiatorGroup.Name, initiatorNames);
         }
         catch (FaultException serverException)
         {
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException, iscsiInitiatorGroup.Cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRemovingIscsiInitiatorFromGroup", this._client.VIClient.ConnectionId);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);

            return false;
         }

         return true;
      }

      /// <summary>
      /// Verifies that the PowerCLI related feature: Iscsi is supported on the server
      /// </summary>
      private void VerifyIscsiTargetSupported()
      {
         // Queries the "iscsitargets" vSAN capability through the view service; every iSCSI
         // initiator group operation in this file except building a VIP config goes through this
         // gate.
         if (!_client.VsanViewService.IsVsanCapabilitySupported("iscsitargets"))
         {
            throw ExceptionHelper.CreateClientSideException(
               "Storage_VsanServiceImpl_IscsiTargetCmdletsNotSupported",
               ErrorCategory.InvalidArgument,
               null,
               null,
               typeof(EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling.NotSupported),
               ResourceHelper.ResourceService,
               _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Merges the given encryption settings with the cluster's current vSAN configuration, then
      /// starts a reconfigure task. Parameters left null keep their current values, and the task is
      /// returned without waiting.
      /// </summary>
      public TaskInterop ConfigureEncryption(ViCoreInventory.Cluster cluster, bool? enableEncryption,
         bool? eraseDisksBeforeUse, bool? allowReducedRedundancy, EvteTo.VimAutomation.ViCore.Types.V1.Security.KeyProvider keyProvider)
      {
         // Encryption needs vSAN API 6.6 or later; older servers get an InvalidOperation error
         // naming the feature and the version.
         if (!_client.VsanViewService.IsVsanApiVersionSupported(6, 6, null, false))
         {
            throw new ViError(
               "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
               ErrorCategory.InvalidOperation,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "vSAN Encryption", "6.6"),
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);
         }

         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterMoRef = clusterView.MoRef;

         // PowerCLI cmdlet is called without parameters
         if (enableEncryption == null && eraseDisksBeforeUse == null &&
            keyProvider == null)
            return null;

         // Get the cluster config to get back parameters
         // not specified in the PowerCLI cmdlet
         var clusterConfig = GetUpdatedVsanClusterConfiguration(cluster);
         // Reached only when at least one of enableEncryption, eraseDisksBeforeUse or keyProvider
         // was given, because allowReducedRedundancy alone leads to the earlier null return with
         // no task. A null configuration is treated as vSAN not being enabled on the cluster.
         if (clusterConfig == null)
            throw new ViError("Storage_Impl_VsanServiceImpl_VsanNotEnabled", ErrorCategory.InvalidArgument,
               Strings.Storage_Impl_VsanServiceImpl_ClusterConfigVsanNotEnabled, VimExceptionSeverity.Error, null, null, null, _client.VIClient.ConnectionId);
         
         // An unspecified enable flag keeps the current state, so passing only a key provider to
         // an encrypted cluster keeps encryption on.
         if (enableEncryption == null)
            enableEncryption = clusterConfig.EncryptionEnabled;

         // When encryption ends up off, whether by an explicit false or by the inherited state, an
         // explicit erase flag or key provider is rejected. For example, enableEncryption false
         // with a keyProvider throws EncryptionNotEnabled.
         if (enableEncryption != true)
         {
            if (eraseDisksBeforeUse != null || keyProvider != null)
            {
               var message = string.Format(Strings.StorageImpl_VsanServiceImpl_EncryptionNotEnabled,
                  cluster.Name);
               throw new ViError(
                  "StorageImpl_VsanServiceImpl_EncryptionNotEnabled",
                  ErrorCategory.InvalidOperation,
                  message,
                  VimExceptionSeverity.Error,
                  null,
                  null,
                  null,
                  _client.VIClient.ConnectionId);
            }
         }

         // Current values are filled in only after the check above, so inherited settings never
         // trigger the not-enabled error.
         if (eraseDisksBeforeUse == null)
            eraseDisksBeforeUse = clusterConfig.EraseDiskBeforeUse;

         // On an encrypted cluster this keeps the existing provider when none is given.
         if (keyProvider == null)
            keyProvider = clusterConfig.KeyProvider;
         
         try 
         { 
            // A null enable flag at this point becomes false in the spec.
            var encryptionConfig = new ViVsanView.VsanDataEncryptionConfig()
            {
               EncryptionEnabled = enableEncryption.GetValueOrDefault(false),
               EraseDisksBeforeUse = eraseDisksBeforeUse,
            };

            // Turning encryption on needs a key provider, either passed in or inherited. Without
            // one a KeyProviderNotSpecified error is thrown, which the FaultException handler
            // below does not catch.
            if (enableEncryption.GetValueOrDefault(false))
            {   
               if (keyProvider != null)
               {
                  // Only the provider's Id is sent to the server.
                  encryptionConfig.KmsProviderId = new KeyProviderId()
                  {
                     Id = keyProvider.Id
                  };
               }
               else
               {
                  var message = string.Format(Strings.StorageImpl_VsanServiceImpl_KeyProviderNotSpecified,
                     cluster.Name);
                  throw new ViError(
                     "StorageImpl_VsanServiceImpl_KeyProviderNotSpecified",
                     ErrorCategory.InvalidOperation,
                     message,
                     VimExceptionSeverity.Error,
                     null,
                     null,
                     null,
                     _client.VIClient.ConnectionId);
               }
            }

            // Modify marks this as a change to the existing configuration; allowReducedRedundancy
            // is passed through as given, even when null.
            var reconfigSpec = new ViVsanView.VimVsanReconfigSpec()
            {
               Modify = true,
               DataEncryptionConfig = encryptionConfig,
               AllowReducedRedundancy = allowReducedRedundancy
            };

            // Starts the reconfiguration on the server and gets back a task reference.
            var configTask = this._clusterConfigService.VsanClusterReconfig(clusterMoRef, reconfigSpec);

            // Wraps the server task for the client, and the info provider tags it with the
            // cluster; the method returns without waiting for completion.
            return Utilities.GetServerTask(_client.VIClient, configTask,
               new CmdletTaskInfoProvider(task =>
               {
                  return new ConfigureEncryptionTaskInfo(cluster);
               }));
         }
         catch (FaultException serverException)
         {
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException,
               cluster, "Storage_Impl_VsanServiceImpl_ErrorConfiguringEncryption", _client.VIClient.ConnectionId);
            throw viException;
         }
      }

      /// <summary>
      /// Starts a rekey of an encrypted vSAN cluster, a deep one if deepRekey is set, and returns
      /// the server task without waiting.
      /// </summary>
      public TaskInterop RekeyVsanClusterEncryption(ViCoreInventory.Cluster cluster, bool deepRekey,
         bool? allowReducedRedundancy)
      {
         // Same vSAN 6.6 gate as ConfigureEncryption.
         if (!_client.VsanViewService.IsVsanApiVersionSupported(6, 6, null, false))
         {
            throw new ViError(
               "Storage_Impl_VsanServiceImpl_FeatureNotSupported",
               ErrorCategory.InvalidOperation,
               string.Format(Strings.Storage_Impl_VsanServiceImpl_FeatureNotSupported, "vSAN Encryption", "6.6"),
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);
         }

         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterMoRef = clusterView.MoRef;

         // The null-conditional yields null when there is no vSAN configuration, and null != true,
         // so clusters that are unconfigured or unencrypted are both rejected.
         if (GetUpdatedVsanClusterConfiguration(cluster)?.EncryptionEnabled != true)
         {
            var message = string.Format(Strings.StorageImpl_VsanServiceImpl_EncryptionNotEnabled,
               cluster.Name);
            throw new ViError(
               "StorageImpl_VsanServiceImpl_EncryptionNotEnabled",
               ErrorCategory.InvalidOperation,
               message,
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);
         }
         try
         {
            // Both flags go straight to the server rekey call.
            var configTask = this._clusterConfigService.VsanEncryptedClusterRekey_Task(clusterMoRef, deepRekey,
                  allowReducedRedundancy);

            return Utilities.GetServerTask(_client.VIClient, configTask,
               new CmdletTaskInfoProvider(task =>
               {
                  return new RekeyVsanClusterTaskInfo(cluster);
               }));
         }
         catch (FaultException serverException)
         {
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException,
               cluster, "Storage_Impl_VsanServiceImpl_ErrorRekeyVsanCluster", _client.VIClient.ConnectionId);
            throw viException;
         }
      }

      /// <summary>
      /// Runs an immediate repair of all objects in one cluster, passing no object list. The task
      /// is waited on here, and failures are reported, not thrown.
      /// </summary>
      public void AddVsanObjectToRepairQueue(ViCoreInventory.Cluster cluster)
      {
         var clusterView = ValidateClusterAndGetView(cluster);
         var clusterMoRef = clusterView.MoRef;
         try
         {
            //Calls the vSAN API Repair to start Scan and fix all discovered issues in repair queue immediately
            var task = this._healthService.VsanHealthRepairClusterObjectsImmediate(clusterMoRef,null);
            string errorMessage;
            // A failed task leads to a ViError built from the returned message and reported
            // through the error service; the method returns normally either way.
            if (!WaitForTask(task, out errorMessage, cluster))
            {
               var viException = new ViError(
                   "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
                   ErrorCategory.InvalidOperation,
                   errorMessage,
                   VimExceptionSeverity.Error,
                   null,
                   null,
                   null,
                   _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
            }
         }
         catch (FaultException serverException)
         {
            // Faults from starting the repair are also reported, not thrown.
            var viException = VsanProxyObjectHelper.ConvertFaultExceptionToViError(serverException, cluster,
               "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask", _client.VIClient.ConnectionId);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
         }
      }

      /// <summary>
      /// Maps each cluster MoRef to the given vSAN object UUIDs that the server finds in that
      /// cluster. Wildcard and unknown UUIDs are reported as non-terminating errors, and the
      /// remaining input is still processed.
      /// </summary>
      private Dictionary<ManagedObjectReference, string[]> CreateClusterToObjectUuidsMap(string[] vsanUuids, IEnumerable<ClusterComputeResource> clusterViews)
      {
         // Null input is the only case that throws here; every other bad input is reported and
         // skipped.
         if (vsanUuids == null)
         {
            throw new ArgumentNullException("vsanUuids");
         }

         var clusterToObjectUuidsMap = new Dictionary<ManagedObjectReference, string[]>();

         // Wildcards are not allowed in UUIDs: they are all listed in one reported error and then
         // filtered out below.
         var wildCardVsanUuids = vsanUuids.Where(p => WildcardPattern.ContainsWildcardCharacters(p));
         if (wildCardVsanUuids.Any())
         {
            var viException = new ViError(
               "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
               ErrorCategory.InvalidArgument,
               Strings.StorageImpl_VsanServiceImpl_InvalidVsanUuidInput + string.Join(", ", wildCardVsanUuids.ToArray()),
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
         }

         var inputWhenMap = vsanUuids.Where(p => !WildcardPattern.ContainsWildcardCharacters(p));
         // When the input is empty or only wildcards, the empty map is returned and no cluster is
         // queried.
         if (!inputWhenMap.Any())
         {
            // No input uuid that no need to do anything
            return clusterToObjectUuidsMap;
         }

         // Collects every UUID confirmed on any cluster, for the not-found check after the loop.
         var verifiedUuidSet = new HashSet<string>();
         foreach (var cluster in clusterViews)
         {
            var clusterMoRef = cluster.MoRef;

            // Each cluster is queried with the full UUID list; the identities it returns become
            // that cluster's entry, and a cluster with no identities gets no entry.
            var clusts = GetVsanObjectIdentities(cluster.MoRef, inputWhenMap.ToArray(), null);
            if (clusts?.Identities != null)
            {
               var ids = clusts.Identities.Select(p => p.Uuid).ToArray();
               // The map stores the UUIDs as the server returned them, and these become the repair
               // list for that cluster.
               clusterToObjectUuidsMap[clusterMoRef] = ids;
               verifiedUuidSet.UnionWith(ids);
            }
         }

         // Verify all vSAN Uuids exist
         var remaining = inputWhenMap.Where(p => !verifiedUuidSet.Contains(p));
         // Unmatched UUIDs go into one reported error; matching is exact and case-sensitive. For
         // example, input {a, b*, c} with a found on C1 reports b* as a wildcard and c as not
         // found, and returns {C1: [a]}.
         if (remaining.Any())
         {
            var viException = new ViError(
               "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
               ErrorCategory.InvalidArgument,
               Strings.StorageImpl_VsanServiceImpl_InvalidVsanUuidInput + string.Join(", ", remaining.ToArray()),
               VimExceptionSeverity.Error,
               null,
               null,
               null,
               _client.VIClient.ConnectionId);

            CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
         }

         return clusterToObjectUuidsMap;
      }

      /// <summary>
      /// Runs an immediate repair of specific objects on every vSAN-enabled cluster that holds any
      /// of them, waiting for each cluster's task in turn.
      /// </summary>
      public void AddVsanObjectToRepairQueueByIds(string[] ids)
      {
         // The same cluster list is used both to build the UUID map and to drive the repair loop
         // below.
         var clusterViewList = GetAllVsanEnableClusterViews(null);

         // Get mapping between cluster and Uuid
         var clusterToObjectUuidsMap = CreateClusterToObjectUuidsMap(ids, clusterViewList);

         foreach (var cluster in clusterViewList)
         {
            var clusterMoRef = cluster.MoRef;
            // Clusters with no matched UUIDs get no repair call, so a wrong UUID never starts a
            // repair of a whole cluster.
            if (clusterToObjectUuidsMap.ContainsKey(clusterMoRef))
            {
               try
               {
                  //Calls the vSAN API Repair with specifing uuid list to start Scan and fix all discovered issues in repair queue immediately
                  var task = this._healthService.VsanHealthRepairClusterObjectsImmediate(clusterMoRef, clusterToObjectUuidsMap[clusterMoRef]);
                  string errorMessage;
                  // Unlike the single-cluster repair, no cluster is passed to WaitForTask here.
                  if (!WaitForTask(task, out errorMessage, null))
                  {
                     var viException = new ViError(
                         "Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask",
                         ErrorCategory.InvalidOperation,
                         errorMessage,
                         VimExceptionSeverity.Error,
                         null,
                         null,
                         null,
                         _client.VIClient.ConnectionId);

                     CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
                  }
               }
               catch (FaultException serverException)
               {
                  // Faults are converted without attaching a cluster and then reported, so one
                  // failing cluster does not stop repairs on the others.
                  var viException = _client.VIClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanServiceImpl_ErrorRepairClusterObjectTask", serverException);

                  CoreServiceFactory.CoreService.ErrorService.ProcessError(viException);
               }
            }
         }
      }

      /// <summary>
      /// Finds the cluster's vSAN datastore and returns its default storage policy from SPBM, or
      /// null when it cannot be found.
      /// </summary>
      internal VimStorage.Spbm.SpbmStoragePolicyInterop GetDefaultVsanStoragePolicy(ViCoreInventory.Cluster cluster)
      {
         try
         {
            // Get datastore of the cluster.
            List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> clusters = new List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop>();
            clusters.Add(cluster as ViCoreInteropInventory.ClusterInterop);
            // First throws when the cluster has no datastore of type "vsan"; the catch below turns
            // that into a null result.
            EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement.DatastoreInterop datastore = this._client.VIClient.StorageService.GetDatastoreStream(clusters, null, true, null).
               First(ds => ds.Type == "vsan");
            
            // The default policy is taken from the vSAN datastore, not from the cluster.
            return this._client.SpbmProfileService.GetDatastoreDefaultStoragePolicy(datastore);
         }
         catch (Exception serverException)
         {
            // Any exception, not only server faults, is converted just to get a message. The
            // message is written to the console and null is returned, so callers must handle a
            // missing policy.
            var viException = this._client.VIClient.ErrorService.ConvertRawServerException(
                 "Storage_Impl_VsanServiceImpl_ErrorGetVsanDefaultStoragePolicy", serverException);
            //Not found vSAN default storage policy, vSAN cluster may not get configured.
            Console.WriteLine("Not found vSAN default storage policy, vSAN cluster may not get configured. {0}", viException.Message);
            return null;
         }
      }
   }
}
