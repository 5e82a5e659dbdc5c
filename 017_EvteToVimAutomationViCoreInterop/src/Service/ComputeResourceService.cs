/*
 * Declares the operations for creating, moving, updating and removing resource pools, hosts and
 * clusters, and for reading and changing DRS rules, groups and recommendations. Each method takes
 * or returns interop wrappers. Many state-changing calls return a TaskInterop and accept an
 * isRequestedAsync flag. The others return the affected wrapper instead, such as a resource pool,
 * cluster or host. Cluster creation and update have grown through overloads. The older overloads
 * carry Obsolete and point callers to fuller signatures or to SetClusterParameters.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Profile;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Lcm;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service.Parameters;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using CryptoMode = EvteTo.VimAutomation.ViCore.Types.V1.Security.CryptoMode;

#pragma warning disable 1591

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Every member is implicitly public and abstract. An implementation must still supply each
   /// overload, including those marked Obsolete, because the attribute does not remove a member
   /// from the contract.
   /// </summary>
   public interface ComputeResourceService
   {
      #region ResourcPool Operations

      /// <summary>
      /// Each share count, reservation, limit, expandable flag and share level is Nullable, so a
      /// caller can pass null for any one setting independently. Reservations and limits are long
      /// while share counts are int.
      /// </summary>
      ResourcePoolInterop NewResourcePool(
         VIContainerInterop destination, 
         string name, 
         Nullable<int> numCpuShares, 
         Nullable<long> cpuReservationMhz, 
         Nullable<bool> cpuExpandableReservation, 
         Nullable<long> cpuLimitMhz,
         Nullable<SharesLevel> cpuSharesLevel, 
         Nullable<int> numMemShares, 
         Nullable<long> memReservationMB, 
         Nullable<bool> memExpandableReservation, 
         Nullable<long> memLimitMB, 
         Nullable<SharesLevel> memSharesLevel);

      /// <summary>
      /// Returns a TaskInterop rather than the moved pool, so a caller that needs the pool
      /// afterwards must obtain it separately.
      /// </summary>
      TaskInterop MoveResourcePool(ResourcePoolInterop resPool, VIContainerInterop destination, bool isRequestedAsync);

      TaskInterop RemoveResourcePool(ResourcePoolInterop resourcePoolList, bool isRequestedAsync);
      
      /// <summary>
      /// Mirrors NewResourcePool's Nullable settings in the same order, with the existing pool
      /// taking the place of the destination container. Like creation, it returns the pool wrapper
      /// rather than a task.
      /// </summary>
      ResourcePoolInterop UpdateResourcePool(
         ResourcePoolInterop target, 
         string name, 
         Nullable<int> numCpuShares, 
         Nullable<long> cpuReservationMhz, 
         Nullable<bool> cpuExpandableReservation, 
         Nullable<long> cpuLimitMhz, 
         Nullable<SharesLevel> cpuSharesLevel, 
         Nullable<int> numMemShares, 
         Nullable<long> memReservationMB, 
         Nullable<bool> memExpandableReservation, 
         Nullable<long> memLimitMB, 
         Nullable<SharesLevel> memSharesLevel);

      #endregion
      
      #region Host Operations      

      /// <summary>
      /// Identifies the host by an id string rather than a VMHostInterop, as do the two version
      /// checks that follow.
      /// </summary>
      string GetVMHostVersion(string hostId);

      /// <summary>
      /// Returns true if the VMHost is of version major.minor or newer.
      /// </summary>
      /// <param name="hostId">Id of the VMHostInterop</param>
      /// <param name="major">Major version</param>
      /// <param name="minor">Minor version</param>
      /// <returns>
      /// true if the VMHost is of version major.minor or newer.
      /// Throws an InvalidOperationException if the VMHost's version cannot be determined.
      /// Otherwise, returns false.
      /// </returns>
      bool IsVMHostVersionSupported(string hostId, int major, Nullable<int> minor);

      /// <summary>
      /// Takes the same arguments as IsVMHostVersionSupported but returns void, so no result can be
      /// read from a return value.
      /// </summary>
      void TryValidateVMHostVersionSupported(string hostId, int major, Nullable<int> minor);
      
      /// <summary>
      /// The port is Nullable while force is a plain bool, so the port is the only connection
      /// setting a caller can leave out as null.
      /// </summary>
      TaskInterop AddVmHost(VIContainerInterop location, string hostName, Nullable<int> port, string userName, 
         string password, bool force, bool isRequestedAsync);

      TaskInterop MoveVMHost(VIContainerInterop Destination, VMHostInterop hostToMove, bool isRequestedAsync);

      /// <summary>
      /// vsanDataMigrationMode defaults to null, so callers can omit it. profileSpecified is a
      /// separate flag beside profile, so a null profile can arrive with the flag either true or
      /// false, giving the implementation two distinct inputs.
      /// </summary>
      TaskInterop UpdateVmHost(
         VMHostInterop host,
         Nullable<VMHostState> state,
         bool isRequestedAsync,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         string vmSwapfileDatastoreId,
         VMHostProfileInterop profile,
         bool profileSpecified,
         bool evacuate,
         VMHostTimeZoneInterop timeZone,
         string licenseKey,
         Nullable<VsanDataMigrationMode> vsanDataMigrationMode = null);

      /// <summary>
      /// Carries the same kind of update in one UpdateVMHostParameters argument, matching the
      /// parameters-object form that SetCluster also offers.
      /// </summary>
      TaskInterop UpdateVmHost(UpdateVMHostParameters parameters);

      /// <summary>
      /// Unlike the power operations below, removal takes an isRequestedAsync flag.
      /// </summary>
      TaskInterop RemoveVmHost(VMHostInterop vmHostList, bool isRequestedAsync);

      /// <summary>
      /// Restart, shutdown, suspend and start take no isRequestedAsync flag, unlike add, move and
      /// remove. Restart pairs force with evacuate.
      /// </summary>
      TaskInterop RestartVmHost(VMHostInterop host, bool force, bool evacuate);
      
      /// <summary>
      /// Shutdown takes force but no evacuate flag, unlike restart and suspend.
      /// </summary>
      TaskInterop ShutdownVmHost(VMHostInterop host, bool force);

      /// <summary>
      /// Suspend takes a timeout in seconds together with evacuate.
      /// </summary>
      TaskInterop SuspendVmHost(VMHostInterop host, int timeoutSeconds, bool evacuate);

      /// <summary>
      /// Start takes only a timeout in seconds.
      /// </summary>
      TaskInterop StartVmHost(VMHostInterop host, int timeoutSeconds);

      /// <summary>
      /// Answers with a plain bool rather than a collection, so callers learn only whether hosts
      /// exist, not which ones.
      /// </summary>
      bool ClusterContainsVmHosts(ClusterInterop cluster);

      /// <summary>
      /// Returns the host wrapper rather than a TaskInterop, so the call offers no task handle to
      /// wait on.
      /// </summary>
      VMHostInterop SetCryptoKeyToVmHost(VMHostInterop host, KeyProviderInterop keyProvider);

      /// <summary>
      /// Also returns the host wrapper, with no key provider argument.
      /// </summary>
      VMHostInterop DisableCryptoSafe(VMHostInterop host);
      
      #endregion

      #region Cluster Operations

      /// <summary>
      /// Returns a task rather than the moved cluster, like the resource pool and host moves.
      /// </summary>
      TaskInterop MoveCluster(ClusterInterop toMove, VIContainerInterop destination, bool isRequestedAsync);

      /// <summary>
      /// Removal returns a TaskInterop and takes isRequestedAsync, like the other remove
      /// operations.
      /// </summary>
      TaskInterop RemoveCluster(ClusterInterop clusterToRemove, bool isRequestedAsync);
      
      /// <summary>
      /// This is the shortest NewCluster overload. Obsolete without the error flag lets calls still
      /// compile but raises a compiler warning. Every later overload keeps these ten parameters
      /// first and in this order.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy);

      /// <summary>
      /// Adds the three vSAN settings after vmSwapfilePolicy.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> vsanDiskClaimMode);

      /// <summary>
      /// Adds evcMode and crytoMode after the vSAN settings. This is the last overload marked
      /// Obsolete.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> vsanDiskClaimMode,
         string evcMode,
         Nullable<CryptoMode> crytoMode);
         
      /// <summary>
      /// This is the first NewCluster overload without Obsolete. It adds baseImage and addOn after
      /// the crypto mode.
      /// </summary>
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> vsanDiskClaimMode,
         string evcMode,
         Nullable<CryptoMode> crytoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn);

      /// <summary>
      /// Appends softwareSpec after addOn.
      /// </summary>
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> vsanDiskClaimMode,
         string evcMode,
         Nullable<CryptoMode> crytoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn,
         LcmSoftwareSpecificationInterop softwareSpec);

      /// <summary>
      /// Inserts components and removedComponents ahead of softwareSpec, so argument positions
      /// after addOn differ from the previous overload. Components is an array here, whereas
      /// SetCluster takes IEnumerable&lt;ComponentInterop&gt;.
      /// </summary>
      ClusterInterop NewCluster(
         string name,
         VIContainerInterop location,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<bool> drsEnabled,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.DrsAutomationLevel> drsAutomationLevel,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HARestartPriority> haRestartPriority,
         Nullable<EvteTo.VimAutomation.ViCore.Types.V1.Cluster.HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> vsanDiskClaimMode,
         string evcMode,
         Nullable<CryptoMode> crytoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn,
         ComponentInterop[] components,
         string[] removedComponents,
         LcmSoftwareSpecificationInterop softwareSpec);
      
      /// <summary>
      /// SetCluster orders its settings differently from NewCluster: restart priority, isolation
      /// response and swapfile policy come before the DRS settings, so arguments cannot be copied
      /// positionally between the two. Here isRequestedAsync is the last parameter.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         bool isRequestedAsync);

      /// <summary>
      /// Appends the vSAN settings after isRequestedAsync, which stays in the middle of the list.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         bool isRequestedAsync,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> diskClaimMode);

      /// <summary>
      /// This overload has no isRequestedAsync parameter at all. Overloads from here on add
      /// evcModeSpecified as its own bool beside the string evcMode, so a null evcMode can be
      /// passed with the flag either true or false.
      /// </summary>
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> diskClaimMode,
         bool evcModeSpecified,
         string evcMode,
         Nullable<CryptoMode> cryptoMode);

      /// <summary>
      /// Extends the previous overload with baseImage, addOn and components as an IEnumerable.
      /// </summary>
      [Obsolete("Use the overload with more parameters.")]
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> diskClaimMode,
         bool evcModeSpecified,
         string evcMode,
         Nullable<CryptoMode> cryptoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn,
         IEnumerable<ComponentInterop> components);

      /// <summary>
      /// Adds package. From here the Obsolete message points to the parameters-object overload
      /// rather than to a longer one.
      /// </summary>
      [Obsolete("Use the overload with a parameters object.")]
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> diskClaimMode,
         bool evcModeSpecified,
         string evcMode,
         Nullable<CryptoMode> cryptoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn,
         IEnumerable<ComponentInterop> components,
         PackageInterop package);
      
      /// <summary>
      /// Adds depotOverrides with its own specified flag. Unlike evcModeSpecified, this flag comes
      /// after the value it accompanies.
      /// </summary>
      [Obsolete("Use the overload with a parameters object.")]
      TaskInterop SetCluster(
         ClusterInterop clusterToUpdate,
         string name,
         Nullable<bool> haEnabled,
         Nullable<bool> haAdmissionControlEnabled,
         Nullable<int> haFailoverLevel,
         Nullable<HARestartPriority> haRestartPriority,
         Nullable<HAIsolationResponse> haIsolationResponse,
         Nullable<VMSwapfilePolicy> vmSwapfilePolicy,
         Nullable<bool> drsEnabled,
         Nullable<DrsAutomationLevel> drsAutomationLevel,
         Nullable<bool> vsanEnabled,
         Nullable<bool> vsanEsaEnabled,
         Nullable<VsanDiskClaimMode> diskClaimMode,
         bool evcModeSpecified,
         string evcMode,
         Nullable<CryptoMode> cryptoMode,
         BaseImageInterop baseImage,
         AddOnInterop addOn,
         IEnumerable<ComponentInterop> components,
         PackageInterop package,
         string[] depotOverrides,
         bool depotOverridesSpecified);
      
      /// <summary>
      /// This is the overload that both parameters-object Obsolete messages direct callers to.
      /// </summary>
      TaskInterop SetCluster(SetClusterParameters parameters);
      #endregion

      #region Drs Operations

      /// <summary>
      /// Takes a list of integer priorities and a refresh flag, and returns a List rather than a
      /// task.
      /// </summary>
      List<DrsRecommendationInterop> GetDrsRecommendation(ClusterInterop cluster, IList<int> priorityList, bool refresh);

      /// <summary>
      /// The host filter is typed VMHost[] rather than an interop wrapper, unlike the other
      /// filters. The rule type is an array, so several types can be requested in one call.
      /// </summary>
      List<DrsRuleInterop> GetDrsRule(ClusterInterop cluster, string[] nameList, IEnumerable<VirtualMachineInterop> vmList, VMHost[] host, ResourceSchedulingRuleType[] type);

      /// <summary>
      /// Returns IEnumerable rather than List, unlike the other DRS getters. Group filters are
      /// passed as typed lists of VM groups and host groups.
      /// </summary>
      IEnumerable<DrsVMHostRuleInterop> GetDrsVMHostRule(ClusterInterop cluster, string[] nameList, IList<DrsClusterVMGroupInterop> vmGroups, IList<DrsClusterVMHostGroupInterop> vmHostGroups, DrsVMHostRuleType[] type);

      /// <summary>
      /// The name array comes before the cluster here. The group type is a single Nullable value
      /// rather than an array.
      /// </summary>
      List<DrsClusterGroupInterop> GetDrsClusterGroup(string[] name, ClusterInterop cluster, Nullable<DrsClusterGroupType> type, IList<InventoryItemInterop> inventoryList);

      /// <summary>
      /// Takes no group type parameter, unlike GetDrsClusterGroup.
      /// </summary>
      TaskInterop NewDrsClusterGroup(string name, ClusterInterop cluster, IList<InventoryItemInterop> inventoryList, bool isRequestedAsync);

      /// <summary>
      /// The operation value selects how inventoryList is applied to the existing group's
      /// membership.
      /// </summary>
      TaskInterop SetDrsClusterGroup(DrsClusterGroupInterop drsClusterGroup, IList<InventoryItemInterop> inventoryList, SetDrsClusterGroupOperationType operation, bool isRequestedAsync);

      /// <summary>
      /// Takes a list of groups and returns a single TaskInterop for all of them.
      /// </summary>
      TaskInterop RemoveDrsClusterGroup(IList<DrsClusterGroupInterop> groupsOnSingleCluster, bool isRequestedAsync);

      /// <summary>
      /// Here enabled is Nullable, whereas NewDrsRule takes a plain bool, so an update can pass
      /// null for enabled.
      /// </summary>
      TaskInterop SetDrsRule(DrsRuleInterop rule, string name, Nullable<bool> enabled, IEnumerable<VirtualMachineInterop> vmList, bool isRequestedAsync);

      /// <summary>
      /// keepTogether is a plain bool set at creation; SetDrsRule has no parameter for it.
      /// </summary>
      TaskInterop NewDrsRule(ClusterInterop cluster, string name, bool enabled, bool keepTogether, IEnumerable<VirtualMachineInterop> vmList, bool isRequestedAsync);

      /// <summary>
      /// Takes no cluster argument, only the VM group and host group the rule links, unlike
      /// NewDrsRule.
      /// </summary>
      TaskInterop NewDrsVMHostRule(string name, bool enabled, DrsVMHostRuleType type, DrsClusterVMGroupInterop vmGroup, DrsClusterVMHostGroupInterop vmHostGroup, bool isRequestedAsync);

      /// <summary>
      /// Removes a single rule and returns a task; the VM-host variant below takes a list.
      /// </summary>
      TaskInterop RemoveDrsRule(DrsRuleInterop rule, bool isRequestedAsync);

      /// <summary>
      /// Applies one recommendation per call, as obtained from GetDrsRecommendation.
      /// </summary>
      TaskInterop ApplyDrsRecommendation(DrsRecommendationInterop recommendation, bool isRequestedAsync);

      /// <summary>
      /// Accepts a List of rules and returns one TaskInterop for the whole list.
      /// </summary>
      TaskInterop RemoveDrsVMHostRule(List<DrsVMHostRuleInterop> rule, bool isRequestedAsync);

      /// <summary>
      /// Applies the same enabled, name, type and group values to every rule in the list. Each of
      /// these can be null, since enabled and type are Nullable and the rest are reference types.
      /// </summary>
      TaskInterop SetDrsVMHostRule(List<DrsVMHostRuleInterop> rule, Nullable<bool> enabled, string name, 
        Nullable<DrsVMHostRuleType> type, DrsClusterVMGroupInterop vmGroup, DrsClusterVMHostGroupInterop vmHostGroup, bool isRequestedAsync);      
      
      #endregion

   }
}
