/*
 * Declares the contract for an inventory back end covering lookup, creation, moving, renaming and
 * removal of folders, datacenters, clusters, resource pools, vApps, VMs, hosts and templates, as
 * well as events, custom attributes, roles, privileges, permissions and privilege-check recording.
 * Most lookups come as a List-returning method paired with an IEnumerable stream method, and
 * further overloads add a tag filter. Every Move, Remove and Set call for folders, datacenters and
 * inventory items returns a TaskInterop and takes an isRequestedAsync flag. Several overloads have
 * default values or are marked Obsolete, so the member a call binds to depends on how many
 * arguments it passes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.PermissionManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Network;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using FolderType = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.FolderType;
using NetworkType = EvteTo.VimAutomation.ViCore.Types.V1.Network.NetworkType;
using EventCategory = EvteTo.VimAutomation.ViCore.Types.V1.EventCategory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;

using V1PermissionManagement = EvteTo.VimAutomation.ViCore.Interop.V1.PermissionManagement;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// Implementations must provide every member below. Callers choose between overloads by argument
   /// count and static argument types, so adding an overload here can change which existing call
   /// sites bind to which member.
   /// </summary>
   public interface InventoryService
   {
      /// <summary>
      /// The tag-filtered stream overloads below take lists of TagInterop, which comes from the
      /// tagging namespace this property's service type belongs to.
      /// </summary>
      TaggingService TaggingService
      { get; }

      /// <summary>
      /// Matches folders by id, name and parent containers, and recurse is passed through with
      /// them. This overload has no folder type filter; the next one adds it as a fifth argument.
      /// </summary>
      List<FolderInterop> GetFolder(string[] id, string[] name, List<VIContainerInterop> containers, bool recurse);

      List<FolderInterop> GetFolder(string[] id,
                                     string[] name,
                                     List<VIContainerInterop> containers,
                                     bool recurse,
                                     FolderType[] folderTypeFilter);

      /// <summary>
      /// Takes the same filters as the filtered GetFolder overload but returns an IEnumerable
      /// instead of a List. Callers should not assume it can be indexed or counted without
      /// enumerating it.
      /// </summary>
      IEnumerable<FolderInterop> GetFolderStream(string[] id,
                                                  string[] name,
                                                  List<VIContainerInterop> containers,
                                                  bool recurse,
                                                  FolderType[] folderTypeFilter);

      /// <summary>
      /// Identical to the previous stream overload, plus a trailing tag list for narrowing the
      /// results by tag.
      /// </summary>
      IEnumerable<FolderInterop> GetFolderStream(string[] id,
                                                   string[] name,
                                                   List<VIContainerInterop> containers,
                                                   bool recurse,
                                                   FolderType[] folderTypeFilter,
                                                   List<TagInterop> tagList);

      /// <summary>
      /// Returns a TaskInterop, like every Move, Remove and Set call in this interface, and
      /// isRequestedAsync is passed with the request.
      /// </summary>
      TaskInterop MoveFolder(FolderInterop folder,
                              VIContainerInterop destination,
                              bool isRequestedAsync);

      /// <summary>
      /// Unlike the Move, Remove and Set calls, this returns the created FolderInterop directly and
      /// takes no async flag.
      /// </summary>
      FolderInterop NewFolder(VIContainerInterop parentContainer, string name);

      /// <summary>
      /// Besides the async flag, takes a deleteFromDisk switch that none of the other remove calls
      /// here accept.
      /// </summary>
      TaskInterop RemoveFolder(FolderInterop folder, bool deleteFromDisk, bool isRequestedAsync);

      TaskInterop SetFolder(FolderInterop folder,
                             string newName,
                             bool isRequestedAsync);

      /// <summary>
      /// Resource pool lookups take an array of VMs as a further filter, after the usual id, name,
      /// container and recurse arguments.
      /// </summary>
      List<ResourcePoolInterop> GetResourcePool(string[] id,
                                                 string[] name,
                                                 List<VIContainerInterop> containers,
                                                 bool recurse,
                                                 VirtualMachineInterop[] vmList);

      IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id,
                                                              string[] name,
                                                              List<VIContainerInterop> containers,
                                                              bool recurse,
                                                              VirtualMachineInterop[] vmList);

      /// <summary>
      /// There is no List-returning counterpart, and the networkType filter sits before containers.
      /// That is a different position from the other lookups, so positional calls copied from them
      /// will not compile against this one.
      /// </summary>
      IEnumerable<NetworkInterop> GetVirtualNetworkStream(string[] id,
                                                           string[] name,
                                                           NetworkType[] networkType,
                                                           List<VIContainerInterop> containers,
                                                           bool recurse);

      /// <summary>
      /// The resource pool stream overload with a trailing tag list. Otherwise it has the same
      /// parameters as the one above.
      /// </summary>
      IEnumerable<ResourcePoolInterop> GetResourcePoolStream(string[] id,
                                                              string[] name,
                                                              List<VIContainerInterop> containers,
                                                              bool recurse,
                                                              VirtualMachineInterop[] vmList,
                                                              List<TagInterop> tagList);

      /// <summary>
      /// vApp lookups take only the common id, name, container and recurse filters, with no extra
      /// object lists.
      /// </summary>
      List<VAppInterop> GetVApp(string[] id,
                                 string[] name,
                                 List<VIContainerInterop> containers,
                                 bool recurse);

      IEnumerable<VAppInterop> GetVAppStream(string[] id,
                                              string[] name,
                                              List<VIContainerInterop> containers,
                                              bool recurse);

      IEnumerable<VAppInterop> GetVAppStream(string[] id,
                                              string[] name,
                                              List<VIContainerInterop> containers,
                                              bool recurse,
                                              List<TagInterop> tagList);

      /// <summary>
      /// The two overloads differ only in whether a name is supplied alongside the id.
      /// </summary>
      VirtualMachineInterop CreateLazyVM(string id, string name);

      VirtualMachineInterop CreateLazyVM(string id);

      /// <summary>
      /// Every parameter after id has a default. For example, GetVM(ids) binds here with name null
      /// and recurse true. A call passing exactly six positional arguments binds to the Obsolete
      /// six-parameter overload instead, because C# prefers a candidate that needs no default
      /// values. Pass the distributed switch list or use named arguments to reach this one.
      /// </summary>
      List<VirtualMachineInterop> GetVM(string[] id,
                                         string[] persistentId = null,
                                         string[] name = null,
                                         List<VIContainerInterop> containers = null,
                                         bool recurse = true,
                                         DatastoreInterop[] datastoreList = null,
                                         List<DistributedSwitchInterop> distributedSwitchList = null);

      /// <summary>
      /// Kept alongside the newer overload and marked Obsolete, so calls that bind here compile
      /// with a warning.
      /// </summary>
      [Obsolete("This overload of GetVM is deprecated and will be removed in future release")]
      List<VirtualMachineInterop> GetVM(string[] id,
                                         string[] persistentId,
                                         string[] name,
                                         List<VIContainerInterop> containers,
                                         bool recurse,
                                         DatastoreInterop[] datastoreList);

      /// <summary>
      /// Its containers are VIObjectInterop, not the VIContainerInterop used by GetVM. A call with
      /// no arguments binds to the parameterless GetVMStream below rather than this one, since id
      /// has no default.
      /// </summary>
      IEnumerable<VirtualMachineInterop> GetVMStream(string[] id,
                                                      string[] persistentId = null,
                                                      string[] name = null,
                                                      List<VIObjectInterop> containers = null,
                                                      bool recurse = true);

      /// <summary>
      /// Has no id parameter; filters by name, containers and recurse, with a tag list at the end.
      /// </summary>
      IEnumerable<VirtualMachineInterop> GetVMStream(string[] name,
                                                      List<VIObjectInterop> containers,
                                                      bool recurse,
                                                      IList<TagInterop> tagList);

      /// <summary>
      /// Filters by name together with project and VPC sequences, with no container or recurse
      /// arguments.
      /// </summary>
      IEnumerable<VirtualMachineInterop> GetVMStream(string[] name,
                                                      IEnumerable<ViCore.Interop.V1.Vpc.ProjectInterop> projects,
                                                      IEnumerable<ViCore.Interop.V1.Vpc.VpcInterop> vpcs);

      /// <summary>
      /// Takes only a name filter, as its single parameter.
      /// </summary>
      IEnumerable<VirtualMachineInterop> GetVMStreamByName(string[] name);

      /// <summary>
      /// Retrieves a stream of VMs from the server
      /// </summary>
      /// <returns>The VM's present in the server.</returns>
      IEnumerable<VirtualMachineInterop> GetVMStream();

      /// <summary>
      /// Same pairing as CreateLazyVM: one overload takes an id and a name, the other takes the id
      /// alone.
      /// </summary>
      VMHostInterop CreateLazyVMHost(string id, string name);
      VMHostInterop CreateLazyVMHost(string id);

      /// <summary>
      /// Marked Obsolete. A call with eight positional arguments binds here rather than to the
      /// nine-parameter overload below, for the same reason given at GetVM, and compiles with a
      /// warning.
      /// </summary>
      [Obsolete("This overload of GetVMHost is deprecated and will be removed in future release")]
      List<VMHostInterop> GetVMHost(IList<string> id,
                                     IList<string> name,
                                     IList<VIContainerInterop> containers,
                                     bool recurse,
                                     IList<DatastoreInterop> datastoreList,
                                     IList<Types.V1.Host.VMHostState> hostStateList,
                                     IList<ResourcePoolInterop> poolList,
                                     IList<VirtualMachineInterop> vmList);

      /// <summary>
      /// The trailing five lists default to null, so GetVMHost(ids, names, containers, true) binds
      /// here. Adding the distributed switch list as a ninth argument also forces this overload.
      /// </summary>
      List<VMHostInterop> GetVMHost(IList<string> id,
                                     IList<string> name,
                                     IList<VIContainerInterop> containers,
                                     bool recurse,
                                     IList<DatastoreInterop> datastoreList = null,
                                     IList<Types.V1.Host.VMHostState> hostStateList = null,
                                     IList<ResourcePoolInterop> poolList = null,
                                     IList<VirtualMachineInterop> vmList = null,
                                     List<DistributedSwitchInterop> distributedSwitchList = null);

      /// <summary>
      /// Marked Obsolete and takes a DatastoreInterop list. Whether a call binds here or to the
      /// next overload depends on the static type of the datastore list passed.
      /// </summary>
      [Obsolete("This overload of GetVMHostStream is deprecated and will be removed in future release")]
      IEnumerable<VMHostInterop> GetVMHostStream(IList<string> id,
                                                  IList<string> name,
                                                  IList<VIObjectInterop> containers,
                                                  bool recurse,
                                                  IList<DatastoreInterop> datastoreList,
                                                  IList<Types.V1.Host.VMHostState> hostStateList,
                                                  IList<ResourcePoolInterop> poolList,
                                                  IList<VirtualMachineInterop> vmList);

      /// <summary>
      /// The same filters as the Obsolete stream overload, but the datastore list is typed as
      /// StorageResourceInterop.
      /// </summary>
      IEnumerable<VMHostInterop> GetVMHostStream(IList<string> id,
                                                  IList<string> name,
                                                  IList<VIObjectInterop> containers,
                                                  bool recurse,
                                                  IList<StorageResourceInterop> datastoreList,
                                                  IList<Types.V1.Host.VMHostState> hostStateList,
                                                  IList<ResourcePoolInterop> poolList,
                                                  IList<VirtualMachineInterop> vmList);

      /// <summary>
      /// Drops the id filter and appends a tag list, so it has the same argument count as the two
      /// overloads above but a different parameter order.
      /// </summary>
      IEnumerable<VMHostInterop> GetVMHostStream(
            IList<string> name,
            IList<VIObjectInterop> containers,
            bool recurse,
            IList<StorageResourceInterop> datastoreList,
            IList<Types.V1.Host.VMHostState> hostStateList,
            IList<ResourcePoolInterop> poolList,
            IList<VirtualMachineInterop> vmList,
            IList<TagInterop> tagList);

      /// <summary>
      /// Datacenter lookups can be narrowed by arrays of clusters, VMs and hosts, in that order,
      /// after the common filters.
      /// </summary>
      List<DatacenterInterop> GetDatacenter(string[] id,
                                            string[] name,
                                            List<VIContainerInterop> containers,
                                            bool recurse,
                                            ClusterInterop[] clusterList,
                                            VirtualMachineInterop[] vmList,
                                            VMHostInterop[] hostList);

      /// <summary>
      /// A stream counterpart of GetDatacenter with an identical parameter list.
      /// </summary>
      IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id,
                                                          string[] name,
                                                          List<VIContainerInterop> containers,
                                                          bool recurse,
                                                          ClusterInterop[] clusterList,
                                                          VirtualMachineInterop[] vmList,
                                                          VMHostInterop[] hostList);

      /// <summary>
      /// The same as the previous stream overload, plus a trailing tag list.
      /// </summary>
      IEnumerable<DatacenterInterop> GetDatacenterStream(string[] id,
                                                          string[] name,
                                                          List<VIContainerInterop> containers,
                                                          bool recurse,
                                                          ClusterInterop[] clusterList,
                                                          VirtualMachineInterop[] vmList,
                                                          VMHostInterop[] hostList,
                                                          IList<TagInterop> tagList);

      /// <summary>
      /// Follows the same pattern as MoveFolder, with a datacenter as the item moved.
      /// </summary>
      TaskInterop MoveDatacenter(DatacenterInterop datacenter,
                              VIContainerInterop destination,
                                 bool isRequestedAsync);

      /// <summary>
      /// Like NewFolder, this returns the created object directly instead of a task.
      /// </summary>
      DatacenterInterop NewDatacenter(VIContainerInterop parentContainer, string name);

      /// <summary>
      /// Unlike RemoveFolder, it has no deleteFromDisk option.
      /// </summary>
      TaskInterop RemoveDatacenter(DatacenterInterop datacenter,
                                   bool isRequestedAsync);

      /// <summary>
      /// A rename call that takes the new name and the async flag, parallel to SetFolder.
      /// </summary>
      TaskInterop SetDatacenter(DatacenterInterop datacenter,
                                 string newName,
                                 bool isRequestedAsync);

      /// <summary>
      /// The same id-only and id-plus-name pair as the other CreateLazy methods.
      /// </summary>
      ClusterInterop CreateLazyCluster(string id, string name);

      ClusterInterop CreateLazyCluster(string id);

      /// <summary>
      /// Cluster lookups can be narrowed by host and VM arrays after the common filters.
      /// </summary>
      List<ClusterInterop> GetCluster(string[] id,
                                       string[] name,
                                       List<VIContainerInterop> containers,
                                       bool recurse,
                                       VMHostInterop[] host,
                                       VirtualMachineInterop[] vmList);

      /// <summary>
      /// All parameters after id have defaults, so GetClusterStream(ids) binds here with recurse
      /// true and the other filters null.
      /// </summary>
      IEnumerable<ClusterInterop> GetClusterStream(string[] id,
                                                    string[] name = null,
                                                    List<VIContainerInterop> containers = null,
                                                    bool recurse = true,
                                                    VMHostInterop[] host = null,
                                                    VirtualMachineInterop[] vmList = null);

      /// <summary>
      /// The only cluster stream overload with a tag list. It has no defaults, so all seven
      /// arguments must be passed.
      /// </summary>
      IEnumerable<ClusterInterop> GetClusterStream(string[] id,
                                                    string[] name,
                                                    List<VIContainerInterop> containers,
                                                    bool recurse,
                                                    VMHostInterop[] host,
                                                    VirtualMachineInterop[] vmList,
                                                    IList<TagInterop> tagList);

      /// <summary>
      /// This takes the common filters only.
      /// </summary>
      List<TemplateInterop> GetTemplate(string[] id,
                                         string[] name,
                                         List<VIContainerInterop> containers,
                                         bool recurse);

      /// <summary>
      /// Adds a datastore list placed before recurse, which the List-returning GetTemplate does not
      /// offer.
      /// </summary>
      IEnumerable<TemplateInterop> GetTemplateStream(string[] id,
                                                      string[] name,
                                                      List<VIContainerInterop> containers,
                                                      List<StorageResourceInterop> datastores,
                                                      bool recurse);

      /// <summary>
      /// The entity is a single VIObjectInterop even though the parameter is named entityList. The
      /// start time, finish time and sample limit are nullable, so callers can pass null for them.
      /// Results come back as a List of object, and a callback is passed as well.
      /// </summary>
      List<object> GetEvent(VIObjectInterop entityList,
                             DateTime? startTime,
                             DateTime? finishTime,
                             string username,
                             int? maxSamples,
                             IEnumerable<EventCategory> categoryList,
                             EventDataAvailableCallback dataCallback);

      /// <summary>
      /// Takes an entity and a message and returns nothing.
      /// </summary>
      void LogUserEvent(VIObjectInterop entity, string message);

      /// <summary>
      /// Returns all the objects of type VIObject that matches any
      /// of the ids/names in the list.
      /// </summary>
      List<VIObjectInterop> GetInventory(
                              string[] idList,
                              string[] nameList,
                              List<VIContainerInterop> containerList,
                              bool recurse);

      IEnumerable<VIObjectInterop> GetInventoryStream(
                              string[] idList,
                              string[] nameList,
                              List<VIContainerInterop> containerList,
                              bool recurse);

      /// <summary>
      /// T must be a class implementing VIObjectInterop. Unlike the non-generic overloads, this one
      /// returns an IEnumerable rather than a List.
      /// </summary>
      IEnumerable<T> GetInventory<T>(
                              string[] idList,
                              string[] nameList,
                              List<VIContainerInterop> containerList,
                              bool recurse) where T : class, VIObjectInterop;

      /// <summary>
      /// Filters by a runtime Type instead of ids or names.
      /// </summary>
      IEnumerable<VIObjectInterop> GetInventory(
                              Type type,
                              List<VIContainerInterop> containerList,
                              bool recurse);

      /// <summary>
      /// A multi-type version of the previous overload, taking a sequence of Types with the same
      /// containers and recurse arguments.
      /// </summary>
      IEnumerable<VIObjectInterop> GetInventory(
                              IEnumerable<Type> typeList,
                              List<VIContainerInterop> containerList,
                              bool recurse);

      /// <summary>
      /// A general move for any inventory item.
      /// </summary>
      TaskInterop MoveInventory(InventoryItemInterop item,
                                 VIContainerInterop destination,
                                 bool isRequestedAsync);

      /// <summary>
      /// Extends MoveInventory with a destination SSL thumbprint, passed together with a bool that
      /// marks whether that thumbprint is specified.
      /// </summary>
      TaskInterop MoveInventory(InventoryItemInterop item, VIContainerInterop destination, bool isRequestedAsync, string destinationSslThumbprint, bool destinationSslThumbprintSpecified);

      /// <summary>
      /// It has no deleteFromDisk option, unlike RemoveFolder.
      /// </summary>
      TaskInterop RemoveInventory(InventoryItemInterop item, bool isRequestedAsync);

      /// <summary>
      /// Returns the item's inventory path as a string.
      /// </summary>
      string GetInventoryPath(InventoryItemInterop item);

      /// <summary>
      /// Takes a name and an array of target types, and returns an array of custom attributes
      /// rather than a single one.
      /// </summary>
      CustomAttributeInterop[] NewAnnotation(string name,
                                              CustomAttributeTargetType[] customAttributeTargetType);

      void RemoveAnnotation(CustomAttributeInterop customAttribute);

      /// <summary>
      /// Filters by names, ids and target types. The global flag is passed with them.
      /// </summary>
      IEnumerable<CustomAttributeInterop> GetAnnotation(string[] name,
                                                        string[] idFilter,
                                                        CustomAttributeTargetType[] targetType,
                                                        bool global);

      /// <summary>
      /// Returns a CustomAttributeInterop after applying the given name to the custom attribute
      /// passed in.
      /// </summary>
      CustomAttributeInterop SetAnnotation(CustomAttributeInterop customAttribute, string name);

      /// <summary>
      /// Reads values for the given names on an Annotatable entity. reportErrorIfNotFound is passed
      /// in with the request.
      /// </summary>
      IEnumerable<AnnotationInterop> GetAnnotationValue(string[] name, Annotatable entity, bool reportErrorIfNotFound);

      /// <summary>
      /// Writes one named value on the entity and returns a sequence of AnnotationInterop.
      /// </summary>
      IEnumerable<AnnotationInterop> SetAnnotationValue(Annotatable entity, string name, string value);

      /// <summary>
      /// Returns partial inventory objects for all VIObjects
      /// </summary>
      IEnumerable<PartialObject> RetrievePartialObjectsOfType(
                              IEnumerable<Type> typeList);

      /// <summary>
      /// Returns the complete objects from the partial ones passed in by the caller
      /// </summary>
      IEnumerable<VIObjectInterop> RetrieveFullDataForPartialObjects(ICollection<PartialObject> partialObjectList);

      /// <summary>
      /// Filters roles by name and id, and returns an array rather than a List.
      /// </summary>
      V1PermissionManagement.RoleInterop[] GetRole(string[] name,
                                                           string[] idFilter);

      /// <summary>
      /// Selects privileges with two flags, one for groups and one for items, combined with name
      /// and id filters.
      /// </summary>
      V1PermissionManagement.PrivilegeInterop[] GetPrivilege(bool collectGroups,
                                                              bool collectItems,
                                                              string[] name,
                                                              string[] id);

      /// <summary>
      /// Limits the privilege search to a single privilege group.
      /// </summary>
      V1PermissionManagement.PrivilegeInterop[] GetPrivilege(V1PermissionManagement.PrivilegeGroupInterop group,
                                                              string[] name,
                                                              string[] id);

      /// <summary>
      /// Limits the privilege search to the privileges of a single role.
      /// </summary>
      V1PermissionManagement.PrivilegeInterop[] GetPrivilege(V1PermissionManagement.RoleInterop role,
                                                              string[] name,
                                                              string[] id);

      /// <summary>
      /// Creates a role from a name and a list of privileges.
      /// </summary>
      V1PermissionManagement.RoleInterop NewRole(string name,
                                                  IList<V1PermissionManagement.PrivilegeInterop> privilegeList);

      /// <summary>
      /// Takes separate lists of privileges to add and to remove, together with a name.
      /// </summary>
      V1PermissionManagement.RoleInterop SetRole(V1PermissionManagement.RoleInterop role,
                                                 string name,
                                                 IList<V1PermissionManagement.PrivilegeInterop> addPrivilege,
                                                 IList<V1PermissionManagement.PrivilegeInterop> removePrivilege);

      /// <summary>
      /// The force flag is passed through with the role to remove.
      /// </summary>
      void RemoveRole(V1PermissionManagement.RoleInterop role, bool force);

      /// <summary>
      /// Takes a list of entities and a sequence of principals, and returns a List of permissions.
      /// </summary>
      List<V1PermissionManagement.PermissionInterop> GetPermission(
                                                      IList<VIObjectInterop> entity,
                                                      IEnumerable<V1PermissionManagement.VIAccountInterop> principal);

      /// <summary>
      /// This overload identifies the principal by an account object.
      /// </summary>
      V1PermissionManagement.PermissionInterop NewPermission(VIObjectInterop entity,
                                                            V1PermissionManagement.VIAccountInterop principal,
                                                            V1PermissionManagement.RoleInterop role,
                                                            bool propagate);

      /// <summary>
      /// This overload identifies the principal by name plus an isGroup flag instead of an account
      /// object.
      /// </summary>
      V1PermissionManagement.PermissionInterop NewPermission(VIObjectInterop entity,
                                                        string principalName,
                                                        bool isGroup,
                                                        V1PermissionManagement.RoleInterop role,
                                                        bool propagate);

      /// <summary>
      /// propagate is nullable here, whereas NewPermission takes a plain bool, so a caller can pass
      /// null for it.
      /// </summary>
      V1PermissionManagement.PermissionInterop SetPermission(V1PermissionManagement.PermissionInterop permission,
                                                V1PermissionManagement.RoleInterop role,
                                                bool? propagate);

      void RemovePermission(V1PermissionManagement.PermissionInterop permission);

      /// <summary>
      /// Takes interop clusters and returns VMHost objects from the types namespace rather than
      /// VMHostInterop.
      /// </summary>
      IEnumerable<VMHost> GetHAPrimaryVMHostStream(ClusterInterop[] clusters);

      /// <summary>
      /// Takes a single Cluster from Types.V1.Inventory, not a ClusterInterop, and returns an
      /// array.
      /// </summary>
      VMHost[] GetHAPrimaryVMHost(Types.V1.Inventory.Cluster cluster);

      /// <summary>
      /// T must be a class implementing InventoryItemInterop. One type name is required, and
      /// further names can be passed through the params array.
      /// </summary>
      T GetNearestParentOfType<T>(InventoryItemInterop sourceItem, string typeName, params string[] additionalTypeNameList)
         where
            T : class, InventoryItemInterop;

      /// <summary>
      /// Returns a string, the same type as the markers GetPrivilegeChecks takes.
      /// </summary>
      string GetLatestPrivilegeChecks();

      /// <summary>
      /// The page size is a long and defaults to 10 when omitted.
      /// </summary>
      List<PrivilegeCheckInterop> GetPrivilegeChecks(string startMarker, string endMarker, long PageSize = 10);

      /// <summary>
      /// Starts privilege recording and takes no arguments; StopPrivRecorder is its counterpart.
      /// </summary>
      void StartPrivRecorder();

      void StopPrivRecorder();
   }
}
