/*
 * Validates and stores hint paths for the extension properties of client-side types, and looks
 * them up again for a type together with the interfaces it implements. The static constructor
 * first records which types in the assembly holding ServiceInstance derive directly from each base
 * type. It then maps each client-side type to one or more VIM API types. Registration splits each
 * dotted hint, walks it through the properties of those API types and their subclasses, fixes its
 * casing, and stores the result; any invalid hint throws and nothing is stored. Lookups merge the
 * registrations of the interfaces and the type, and for each property the more derived
 * registration wins.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Alarm;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Profile;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.VMStartPolicy;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Types.V1.PermissionManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Stat;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.VM;
using EvteTo.VimAutomation.ViCore.Types.V1.VM.Guest;
using Cluster = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
using Datacenter = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Datacenter;
using AccountHostAccount = EvteTo.VimAutomation.ViCore.Types.V1.Host.Account.HostAccount;
using AccountHostGroupAccount = EvteTo.VimAutomation.ViCore.Types.V1.Host.Account.HostGroupAccount;
using AccountHostUserAccount = EvteTo.VimAutomation.ViCore.Types.V1.Host.Account.HostUserAccount;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using Folder = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Folder;
using VMHost = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VMHost;
using ResourcePool = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.ResourcePool;
using VApp = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VApp;
using IScsiStaticTarget = EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.IScsiHbaStaticTarget;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using IScsiSendTarget = EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.IScsiHbaSendTarget;
using ViVirtualPortGroup = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.VirtualPortGroup;
using Permission = EvteTo.VimAutomation.ViCore.Types.V1.PermissionManagement.Permission;
using HostVirtualNic = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic.HostVirtualNic;
using PhysicalNic = EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic.PhysicalNic;
using ScsiLun = EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi.ScsiLun;
using HostService = EvteTo.VimAutomation.ViCore.Types.V1.Host.HostService;
using VirtualDevice = EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.VirtualDevice;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   /// <summary>
   /// All state is static and shared by every caller. The hint map is guarded by locking on itself,
   /// while the two type maps are written only during static construction.
   /// </summary>
   public class CustomizationMetadataHelper
   {
      #region Extension Field Hints

      /// <summary>
      /// Static map for looking up hint paths using a type and its extended property
      /// </summary>
      private static readonly Dictionary<Type, Dictionary<string, List<string>>> _hintPathMap = new Dictionary<Type, Dictionary<string, List<string>>>();
      /// <summary>
      /// Static map with the mapping from the Client component types to the equivalent VI API Types
      /// </summary>
      private static readonly Dictionary<Type, Type[]> _extensionDataTypeMapping = new Dictionary<Type, Type[]>();
      /// <summary>Static map with the VI API Types inheritance</summary>
      private static readonly Dictionary<Type, List<Type>> _apiTypeInheritanceMap = new Dictionary<Type, List<Type>>();

      /// <summary>
      /// static constructor, populates the map of the VIM Extension data types
      /// </summary>
      static CustomizationMetadataHelper()
      {
         // This must run before any registration, because hint validation descends into subclasses
         // through this map. It records only direct bases, so deeper subclasses are reached by
         // repeated lookups.
         InitializeApiTypeInheritanceMap();

         // Keys are the client-side types that callers register hints against. Registering a
         // non-empty hint list for a type missing here makes the dictionary indexer in hint
         // validation throw KeyNotFoundException. Several client types share one API type, as
         // Template and VirtualMachine both do here.
         _extensionDataTypeMapping[typeof(VirtualMachine)] = new[] { typeof(Vim.VirtualMachine) };
         _extensionDataTypeMapping[typeof(VMHost)] = new[] { typeof(HostSystem) };
         _extensionDataTypeMapping[typeof(Cluster)] = new[] { typeof(ClusterComputeResource) };
         _extensionDataTypeMapping[typeof(Folder)] = new[] { typeof(Vim.Folder) };
         _extensionDataTypeMapping[typeof(ResourcePool)] = new[] { typeof(Vim.ResourcePool) };
         _extensionDataTypeMapping[typeof(VApp)] = new[] { typeof(VirtualApp) };
         _extensionDataTypeMapping[typeof(Template)] = new[] { typeof(Vim.VirtualMachine) };
         _extensionDataTypeMapping[typeof(Datacenter)] = new[] { typeof(Vim.Datacenter) };
         _extensionDataTypeMapping[typeof(NetworkAdapter)] = new[] { typeof(VirtualEthernetCard) };
         _extensionDataTypeMapping[typeof(Snapshot)] = new[] { typeof(VirtualMachineSnapshotTree) };
         _extensionDataTypeMapping[typeof(OSCustomizationNicMapping)] = new[] { typeof(CustomizationAdapterMapping) };
         _extensionDataTypeMapping[typeof(AccountHostGroupAccount)] = new [] { typeof(Vim.UserSearchResult) };
         _extensionDataTypeMapping[typeof(IScsiStaticTarget)] = new[] { typeof(HostInternetScsiHbaStaticTarget) };
         _extensionDataTypeMapping[typeof(Datastore)] = new[] { typeof(Vim.Datastore) };
         _extensionDataTypeMapping[typeof(Permission)] = new [] { typeof(Vim.Permission) };
         _extensionDataTypeMapping[typeof(VMHostProfile)] = new[] { typeof(HostProfile) };
         _extensionDataTypeMapping[typeof(Hba)] = new [] { typeof(HostHostBusAdapter) };
         _extensionDataTypeMapping[typeof(FibreChannelHba)] = new[] { typeof(HostFibreChannelHba) };
         _extensionDataTypeMapping[typeof(ScsiLunPath)] = new[] { typeof(Vim.HostMultipathInfoPath) };
         _extensionDataTypeMapping[typeof(StatInterval)] = new[] { typeof(Vim.PerfInterval) };
         _extensionDataTypeMapping[typeof(HostVirtualNic)] = new[] { typeof(Vim.HostVirtualNic) };
         _extensionDataTypeMapping[typeof(VMHostFirewallException)] = new[] { typeof(HostFirewallRuleset) };
         _extensionDataTypeMapping[typeof(VirtualSwitch)] = new[] { typeof(HostVirtualSwitch) };
         _extensionDataTypeMapping[typeof(AccountHostUserAccount)] = new [] { typeof(Vim.UserSearchResult) };
         _extensionDataTypeMapping[typeof(DrsRecommendation)] = new[] { typeof(ClusterRecommendation) };
         _extensionDataTypeMapping[typeof(VMHostStorageInfo)] = new[] { typeof(Vim.HostStorageSystem) };
         _extensionDataTypeMapping[typeof(VMHostStartPolicy)] = new[] { typeof(Vim.HostAutoStartManager) };
         _extensionDataTypeMapping[typeof(HardDisk)] = new[] { typeof(Vim.VirtualDisk) };
         _extensionDataTypeMapping[typeof(Role)] = new[] { typeof(Vim.AuthorizationRole) };
         _extensionDataTypeMapping[typeof(PrivilegeItem)] = new[] { typeof(Vim.AuthorizationPrivilege) };
         _extensionDataTypeMapping[typeof(DrsVMAffinityRule)] = new[] { typeof(ClusterAffinityRuleSpec) };
         _extensionDataTypeMapping[typeof(DrsVMAntiAffinityRule)] = new[] { typeof(ClusterAntiAffinityRuleSpec) };
         _extensionDataTypeMapping[typeof(DrsVMHostAffinityRule)] = new[] { typeof(ClusterVmHostRuleInfo) };
         _extensionDataTypeMapping[typeof(LogDescriptor)] = new[] { typeof(Vim.DiagnosticManagerLogDescriptor) };
         _extensionDataTypeMapping[typeof(VMHostProfileIncompliance)] = new[] { typeof(ComplianceResult) };
         _extensionDataTypeMapping[typeof(VMGuest)] = new [] { typeof(GuestInfo) };
         _extensionDataTypeMapping[typeof(OSCustomizationSpec)] = new[] { typeof(CustomizationSpecItem) };
         _extensionDataTypeMapping[typeof(ScsiPassthroughDevice)] = new [] { typeof(Vim.VirtualMachineScsiPassthroughInfo) };
         _extensionDataTypeMapping[typeof(VIServer)] = new[] { typeof(ServiceInstance) };
         _extensionDataTypeMapping[typeof(ViCore.Types.V1.Task)] = new [] { typeof(Vim.Task) };
         _extensionDataTypeMapping[typeof(VMQuestion)] = new[] { typeof(VirtualMachineQuestionInfo) };
         _extensionDataTypeMapping[typeof(VMHostFirewallDefaultPolicy)] = new [] { typeof(Vim.HostFirewallDefaultPolicy) };
         _extensionDataTypeMapping[typeof(IScsiHba)] = new[] { typeof(Vim.HostInternetScsiHba) };
         _extensionDataTypeMapping[typeof(HostFirmware)] = new[] { typeof(Vim.HostFirmwareSystem) };
         _extensionDataTypeMapping[typeof(VMHostPatch)] = new[] { typeof(Vim.HostPatchManagerStatus) };
         _extensionDataTypeMapping[typeof(VMHostPatchResult)] = new[] { typeof(Vim.HostPatchManagerStatus) };
         _extensionDataTypeMapping[typeof(HostService)] = new[] { typeof(Vim.HostService) };
         _extensionDataTypeMapping[typeof(PrivilegeGroup)] = new[] { typeof(ElementDescription) };
         _extensionDataTypeMapping[typeof(VmHostSnmp)] = new[] { typeof(Vim.HostSnmpSystem) };
         _extensionDataTypeMapping[typeof(ViVirtualPortGroup)] = new[] { typeof(Vim.HostPortGroup) };
         _extensionDataTypeMapping[typeof(PhysicalNic)] = new[] { typeof(Vim.PhysicalNic) };
         _extensionDataTypeMapping[typeof(CDDrive)] = new[] { typeof(Vim.VirtualCdrom) };
         _extensionDataTypeMapping[typeof(VMHostNetworkInfo)] = new[] { typeof(Vim.HostNetworkInfo) };
         _extensionDataTypeMapping[typeof(VMHostDiagnosticPartition)] = new[] { typeof(Vim.HostDiagnosticPartition) };
         _extensionDataTypeMapping[typeof(NicTeamingPolicy)] = new[] { typeof(Vim.HostNicTeamingPolicy) };
         _extensionDataTypeMapping[typeof(PciPassthroughDevice)] = new[] { typeof(Vim.VirtualMachinePciPassthroughInfo) };
         _extensionDataTypeMapping[typeof(VMStartPolicy)] = new[] { typeof(AutoStartPowerInfo) };
         _extensionDataTypeMapping[typeof(ScsiLun)] = new[] { typeof(Vim.ScsiLun) };
         _extensionDataTypeMapping[typeof(AccountHostAccount)] = new [] { typeof(Vim.UserSearchResult) };
         _extensionDataTypeMapping[typeof(IScsiSendTarget)] = new[] { typeof(HostInternetScsiHbaSendTarget) };
         _extensionDataTypeMapping[typeof(UsbDevice)] = new[] { typeof(Vim.VirtualUSB) };
         _extensionDataTypeMapping[typeof(VMHostRoute)] = new[] { typeof(HostIpRouteEntry) };
         _extensionDataTypeMapping[typeof(FlatHardDisk)] = new[] { typeof(Vim.VirtualDisk) };
         _extensionDataTypeMapping[typeof(FloppyDrive)] = new[] { typeof(Vim.VirtualFloppy) };
         _extensionDataTypeMapping[typeof(HostConsoleVirtualNic)] = new[] { typeof(Vim.HostVirtualNic) };
         // Entries with several API types let any of them satisfy a hint. Validation tries them in
         // array order and keeps the first one that accepts the hint.
         _extensionDataTypeMapping[typeof(HostNic)] = new[] { typeof(Vim.HostVirtualNic), typeof(Vim.PhysicalNic) };
         _extensionDataTypeMapping[typeof(HostVMKernelVirtualNic)] = new[] { typeof(Vim.HostVirtualNic) };
         _extensionDataTypeMapping[typeof(InventoryItem)] = new[] { typeof(ClusterComputeResource), typeof (Vim.Datacenter), typeof(Vim.Folder), typeof (Vim.VirtualMachine), typeof (HostSystem), typeof (Vim.ResourcePool), typeof (VirtualApp) };
         _extensionDataTypeMapping[typeof(IScsiHbaTarget)] = new[] { typeof(HostInternetScsiHbaStaticTarget), typeof(HostInternetScsiHbaSendTarget) };
         _extensionDataTypeMapping[typeof(NicTeamingVirtualPortGroupPolicy)] = new[] { typeof(Vim.HostNicTeamingPolicy) };
         _extensionDataTypeMapping[typeof(NicTeamingVirtualSwitchPolicy)] = new[] { typeof(Vim.HostNicTeamingPolicy) };
         _extensionDataTypeMapping[typeof(PassThroughDevice)] = new[] { typeof(Vim.VirtualMachinePciPassthroughInfo), typeof(Vim.VirtualMachineScsiPassthroughInfo) };
         _extensionDataTypeMapping[typeof(Privilege)] = new[] { typeof(ElementDescription), typeof(Vim.AuthorizationPrivilege) };
         _extensionDataTypeMapping[typeof(RawHardDisk)] = new[] { typeof(Vim.VirtualDisk) };
         _extensionDataTypeMapping[typeof(StartPolicy)] = new[] { typeof(Vim.HostAutoStartManager), typeof(AutoStartPowerInfo) };
         _extensionDataTypeMapping[typeof(VIContainer)] = new[] { typeof(ClusterComputeResource), typeof(Vim.Datacenter), typeof(Vim.Folder), typeof(HostSystem), typeof(Vim.ResourcePool), typeof(VirtualApp) };
         _extensionDataTypeMapping[typeof(VirtualDevice)] = new[] { typeof(Vim.VirtualDevice) };
         _extensionDataTypeMapping[typeof(VMHostAuthentication)] = new [] { typeof(Vim.HostAuthenticationManager) };
         _extensionDataTypeMapping[typeof(AlarmDefinition)] = new[] { typeof(Vim.Alarm) };
      }

      /// <summary>Stores hint paths for particular type's extension properties</summary>
      /// <param name="type">Type to store the hints for.</param>
      /// <param name="extendedProperty">The extended property.</param>
      /// <param name="hintPath">The hint path.</param>
      public static void RegisterHintPathForExtensionProperty(Type type, string extendedProperty, IList<string> hintPath)
      {
         // A null or empty hint list is ignored, and any earlier registration for the property
         // stays in place.
         if (hintPath != null && hintPath.Count > 0)
         {
            // This throws on the first hint that fails validation, so a partly invalid list stores
            // nothing.
            List<string> internalHintPath = TryValidateHintPathList(type, hintPath);

            if (internalHintPath != null && internalHintPath.Count > 0)
            {
               // All reads and writes of this map happen inside this lock, both here and in
               // removal and lookup.
               lock (_hintPathMap)
               {
                  if (!_hintPathMap.ContainsKey(type))
                  {
                     _hintPathMap[type] = new Dictionary<string, List<string>>();
                  }

                  // This replaces any list registered earlier for the same property instead of
                  // appending to it.
                  _hintPathMap[type][extendedProperty] = new List<string>(internalHintPath);
               }
            }
         }
      }

      /// <summary>Removes hint paths for particular type's extension property</summary>
      /// <param name="type">The type.</param>
      /// <param name="extendedProperty">The extended property.</param>
      public static void RemoveHintPathFromExtensionProperty(Type type, string extendedProperty)
      {
         lock (_hintPathMap)
         {
            if (_hintPathMap.ContainsKey(type))
            {
               if (_hintPathMap[type].ContainsKey(extendedProperty))
               {
                  _hintPathMap[type].Remove(extendedProperty);
               }

               // Dropping the emptied inner map keeps the outer map holding only types that have
               // at least one registered property.
               if (_hintPathMap[type].Count == 0)
               {
                  _hintPathMap.Remove(type);
               }
            }
         }
      }

      /// <summary>Gets the hint path for all given type properties.</summary>
      public static List<string> GetHintPathForType(Type type)
      {
         List<string> hintPaths = new List<string>();

         // Lists are merged across properties in the order the merged map yields them, with
         // duplicates dropped. For example, ["a","b"] and ["b","c"] give ["a","b","c"].
         foreach (List<string> hintPathList in GetHintPathMap(type).Values)
         {
            foreach (string hint in hintPathList)
            {
               if (!hintPaths.Contains(hint))
               {
                  hintPaths.Add(hint);
               }
            }
         }

         // This returns null rather than an empty list, and AreHintsDefinedForType relies on that.
         return hintPaths.Count > 0 ? hintPaths : null;
      }

      /// <summary>Gets the hint path for all given type properties.</summary>
      private static Dictionary<string, List<string>> GetHintPathMap(Type type)
      {
         var result = new Dictionary<string, List<string>>();

         // Interfaces come first and the type itself comes last. A registration on the concrete
         // type is therefore scanned after those on its interfaces and can override them.
         var typeList = new List<Type>(type.GetInterfaces());
         typeList.Add(type);
         var resultHintTypeMap = new Dictionary<string, Type>();

         lock (_hintPathMap)
         {
            foreach (Type currentType in typeList) {
               if (_hintPathMap.ContainsKey(currentType)) {
                  foreach (KeyValuePair<string, List<string>> extendedPropertyMap in _hintPathMap[currentType]) {
                     // The first type that supplies a property becomes its owner for the rest of
                     // the scan.
                     if (!resultHintTypeMap.ContainsKey(extendedPropertyMap.Key)) {
                        resultHintTypeMap[extendedPropertyMap.Key] = currentType;
                     }

                     if (currentType == resultHintTypeMap[extendedPropertyMap.Key] ||
                         (currentType.GetInterface(resultHintTypeMap[extendedPropertyMap.Key].FullName) != null)) {
                        // this mean that the currenttype is extension of the same
                        // interface from a previous iteration
                        result[extendedPropertyMap.Key] = extendedPropertyMap.Value;
                        resultHintTypeMap[extendedPropertyMap.Key] = currentType;
                     }
                  }
               }
            }
         }

         // The lists in the result are the registered list objects themselves, not copies.
         return result;
      }

      /// <summary>Gets the hint path for the given type property.</summary>
      public static List<string> GetHintPathForTypeAndProperty(Type type, string propertyName)
      {
         List<string> hintPath = null;

         // The merged map is rebuilt on every call and never cached, so a registration or removal
         // shows up on the next lookup.
         var hintPathMap = GetHintPathMap(type);

         // The result is null when neither the type nor any of its interfaces registered the
         // property. The name is matched exactly here, unlike the case-insensitive matching done
         // during validation.
         if (hintPathMap.ContainsKey(propertyName))
         {
            hintPath = hintPathMap[propertyName];
         }

         return hintPath;
      }

      /// <summary>Checks if hints exist for a type</summary>
      public static Boolean AreHintsDefinedForType(Type type)
      {
         // This builds the full merged list only to test it for null.
         return GetHintPathForType(type) != null;
      }

      /// <summary>Checks if hint exist for a type's property</summary>
      public static Boolean AreHintsDefinedForTypeAndProperty(Type type, string propertyName)
      {
         return GetHintPathForTypeAndProperty(type, propertyName) != null;
      }

      /// <summary>Initialize the inheritance map of the VI API classes</summary>
      private static void InitializeApiTypeInheritanceMap()
      {
         // Keys are direct base types only. If C derives from B and B derives from A, then A lists
         // B and B lists C, but A does not list C.
         foreach (Type apiType in typeof(ServiceInstance).Assembly.GetTypes())
         {
            // Interfaces have no base type and are skipped, so no interface ever gets an entry of
            // subclasses here.
            if (apiType.BaseType == null)
               continue;

            if (!_apiTypeInheritanceMap.ContainsKey(apiType.BaseType))
            {
               _apiTypeInheritanceMap[apiType.BaseType] = new List<Type>();
            }

            _apiTypeInheritanceMap[apiType.BaseType].Add(apiType);
         }
      }

      /// <summary>
      /// Try to validate the hint path lists
      /// </summary>
      /// <param name="interfaceType">The POSH interface type to validate the hints against</param>
      /// <param name="hintPathList">The list of hints to validate</param>
      /// <returns>The list of valid hints</returns>
      private static List<string> TryValidateHintPathList(Type interfaceType, IList<string> hintPathList)
      {
         var result = new List<string>();
         foreach (var hint in hintPathList)
         {
            // Each hint gets a fresh copy of the mapped types, because TryValidateHintPath removes
            // and inserts types in the list it is given.
            var validHint = TryValidateHintPath(
               new List<Type>(_extensionDataTypeMapping[interfaceType]),
               hint);
            if (!String.IsNullOrEmpty(validHint))
            {
               result.Add(validHint);
            }
            else
            {
               // The error names the rejected hint and the comma-joined names of the API types it
               // was checked against. For HostNic these are HostVirtualNic and PhysicalNic.
               List<string> api_list = new List<string>();
               foreach (Type api_type in _extensionDataTypeMapping[interfaceType])
               {
                  api_list.Add(api_type.Name);
               }
               var api_string = String.Join(", ", api_list.ToArray());
               throw ExceptionHelper.NewInvalidArgument(
                   "ViCore_Util10_CustomizationMetadataHelper_TryValidateHintPathList_InvalidHintPath", "hintPath",
                   ResourceHelper.ResourceService, new[] { hint, api_string });
            }
         }
         // The result holds the normalized forms of the hints, not the caller's strings, in the
         // caller's order.
         return result;
      }

      /// <summary>
      /// Try to validate the hint path
      /// </summary>
      /// <param name="vimTypeList">The list of types for validation</param>
      /// <param name="hintPath">The hint path to validate</param>
      /// <returns>The valid hint path or null if it is not valid</returns>
      private static string TryValidateHintPath(List<Type> vimTypeList, string hintPath)
      {
         string outputHint = null;
         // The list works as a queue of candidate types. A null or empty queue means every
         // candidate failed, and the result is null.
         if (vimTypeList != null && vimTypeList.Count > 0)
         {
            string firstElement, remainingPath;
            SplitHintPath(hintPath, out firstElement, out remainingPath);
            // The head of the queue is removed before it is tried, so each recursive call works on
            // a shorter queue or on subclasses.
            Type type = vimTypeList[0];
            vimTypeList.Remove(type);
            // Only the first path segment is matched, ignoring case. The output uses the declared
            // property name with its first letter lowered, so the hint CONFIG on a property
            // declared Config becomes config.
            var property = type.GetProperty(firstElement, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // An array-typed property ends the walk even if segments remain. For a hint a.b where
            // a is an array, the result is just a, and b is dropped without being checked.
            if (property != null)
            {
               // found a property from the type 
               if (property.PropertyType.IsArray || String.IsNullOrEmpty(remainingPath))
               {
                  // the property is a collection or the last element of the path
                  outputHint = String.Format("{0}{1}", char.ToLowerInvariant(property.Name[0]), property.Name.Substring(1));
               }
               else
               {
                  // This descends into the declared property type with the rest of the path. That
                  // call may also expand into subclasses of the property type.
                  var remain = TryValidateHintPath(new List<Type> { property.PropertyType }, remainingPath);
                  if (remain != null)
                  {
                     outputHint = String.Format("{0}{1}.{2}", char.ToLowerInvariant(property.Name[0]), property.Name.Substring(1), remain);
                  }
                  else
                  {
                     // If the rest of the path fails under this type, the whole hint is retried on
                     // the types still queued, without trying subclasses of this type.
                     outputHint = TryValidateHintPath(vimTypeList, hintPath);
                  }
               }
            }
            else
            {
               // may be property of a derived type so try the next one
               if (_apiTypeInheritanceMap.ContainsKey(type))
               {
                  // Subclasses go to the front of the queue, so the search goes depth-first
                  // through the inheritance tree before moving on to the next mapped API type.
                  // Example: with queue [A, X], A lacks the segment and B derives from A, so the
                  // queue becomes [B, X].
                  vimTypeList.InsertRange(0, _apiTypeInheritanceMap[type]);
               }
               outputHint = TryValidateHintPath(vimTypeList, hintPath);
            }
         }
         return outputHint;
      }

      /// <summary>
      /// Splits the hint path into first element and remaining path (if any)
      /// </summary>
      /// <param name="hintPath">The hint path to split</param>
      /// <param name="firstElement">The first element of the path</param>
      /// <param name="remainingPath">The remaining path</param>
      private static void SplitHintPath(string hintPath, out string firstElement, out string remainingPath)
      {
         // The path is split only at the first dot: a.b.c gives a and b.c. A single segment a
         // gives a and a null remainder, which the caller treats as the last segment.
         var parts = hintPath.Split(new[] { '.' }, 2);
         firstElement = parts[0];
         if (parts.Length > 1)
         {
            remainingPath = parts[1];
         }
         else
         {
            remainingPath = null;
         }
      }

      #endregion
   }
}
