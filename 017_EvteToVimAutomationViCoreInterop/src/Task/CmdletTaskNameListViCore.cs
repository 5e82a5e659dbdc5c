/*
 * Defines a fixed catalog of ViCore task names: each public static readonly field holds one
 * CmdletTaskName built from a dotted string, usually verb.noun with an optional further qualifier.
 * The fields are created once, when the class's static fields are first initialized. Callers share
 * those instances by reading the field rather than constructing their own. The class has no
 * methods and no instance state; it only groups these constants under one type.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Task {
   /// <summary>
   /// All available ViCore task names.
   /// </summary>
   public class CmdletTaskNameListViCore {
      /// <summary>
      /// Each initializer runs once, in declaration order, when the static fields are first
      /// initialized. Because the fields are readonly, the reference stored here cannot be replaced
      /// later, so every caller that reads ADD_VIRTUAL_SWITCH gets the same CmdletTaskName
      /// instance.
      /// </summary>
      public static readonly CmdletTaskName ADD_VIRTUAL_SWITCH = new CmdletTaskName("Add.VirtualSwitch");
      /// <summary>
      /// A third segment separates variants that share a verb and noun. Add.VmHost.Standalone and
      /// Add.VmHost.ToCluster both split on dots into Add and VmHost, and differ only in the last
      /// part. The same two qualifiers recur below for Move.VmHost.
      /// </summary>
      public static readonly CmdletTaskName ADD_VM_HOST_STANDALONE = new CmdletTaskName("Add.VmHost.Standalone");
      public static readonly CmdletTaskName ADD_VM_HOST_TO_CLUSTER = new CmdletTaskName("Add.VmHost.ToCluster");
      /// <summary>
      /// Not every name puts the subject in its own segment. Here VmHostProfile is a single token,
      /// while the host names below write VmHost as a separate segment, as in
      /// Set.VmHost.UserAccount.
      /// </summary>
      public static readonly CmdletTaskName APPLY_VMHOST_PROFILE = new CmdletTaskName("Apply.VmHostProfile");
      public static readonly CmdletTaskName ASSIGN_USER_TO_GROUP = new CmdletTaskName("Assign.UserToGroup");
      public static readonly CmdletTaskName CLONE_VAPP = new CmdletTaskName("Clone.VApp");
      /// <summary>
      /// Datastore items have their own copy, delete and move names. These are kept apart from the
      /// names that act on a whole datastore, such as Move.Datastore and Remove.Datastore.
      /// </summary>
      public static readonly CmdletTaskName COPY_DATASTORE_ITEM = new CmdletTaskName("Copy.DatastoreItem");
      public static readonly CmdletTaskName COPY_VIRTUALHARDDISK = new CmdletTaskName("Copy.VirtualHardDisk");
      public static readonly CmdletTaskName DELETE_DATASTORE_ITEM = new CmdletTaskName("Delete.DatastoreItem");
      public static readonly CmdletTaskName EXTEND_VIRTUALHARDDISK = new CmdletTaskName("Extend.VirtualHardDisk");
      /// <summary>
      /// Only a few Get names appear in the catalog, here and among the Lcm entries further down.
      /// Reads that are not listed have no task name of their own in this class.
      /// </summary>
      public static readonly CmdletTaskName GET_LOG_BUNDLE = new CmdletTaskName("Get.LogBundle");
      public static readonly CmdletTaskName GET_VM_HOST_SERVICE = new CmdletTaskName("Get.VMHostService");
      public static readonly CmdletTaskName INFLATE_VIRTUALHARDDISK = new CmdletTaskName("Inflate.VirtualHardDisk");
      public static readonly CmdletTaskName MOUNT_TOOLS_INSTALLER = new CmdletTaskName("Mount.ToolsInstaller");
      /// <summary>
      /// Move names run one per object kind, from inventory containers such as Cluster, Datacenter
      /// and Folder down to a single VirtualHardDisk. Each is a plain two-segment verb.noun string.
      /// </summary>
      public static readonly CmdletTaskName MOVE_CLUSTER = new CmdletTaskName("Move.Cluster");
      public static readonly CmdletTaskName MOVE_DATACENTER = new CmdletTaskName("Move.Datacenter");
      public static readonly CmdletTaskName MOVE_DATASTORE = new CmdletTaskName("Move.Datastore");
      public static readonly CmdletTaskName MOVE_DATASTORE_ITEM = new CmdletTaskName("Move.DatastoreItem");
      public static readonly CmdletTaskName MOVE_FOLDER = new CmdletTaskName("Move.Folder");
      public static readonly CmdletTaskName MOVE_TEMPLATE = new CmdletTaskName("Move.Template");
      public static readonly CmdletTaskName MOVE_VAPP = new CmdletTaskName("Move.VApp");
      public static readonly CmdletTaskName MOVE_VIRTUALHARDDISK = new CmdletTaskName("Move.VirtualHardDisk");
      public static readonly CmdletTaskName MOVE_VM = new CmdletTaskName("Move.Vm");
      /// <summary>
      /// These two mirror the Add.VmHost pair above, with the same Standalone and ToCluster
      /// qualifiers after Move.VmHost.
      /// </summary>
      public static readonly CmdletTaskName MOVE_VM_HOST_STANDALONE = new CmdletTaskName("Move.VmHost.Standalone");
      public static readonly CmdletTaskName MOVE_VM_HOST_TO_CLUSTER = new CmdletTaskName("Move.VmHost.ToCluster");
      /// <summary>
      /// New names cover devices added to a virtual machine, such as CdDrive, FloppyDrive,
      /// HardDisk, NetworkAdapter and ScsiController. They also cover inventory objects such as
      /// snapshots, templates and DRS rules.
      /// </summary>
      public static readonly CmdletTaskName NEW_CD_DRIVE = new CmdletTaskName("New.CdDrive");
      public static readonly CmdletTaskName NEW_DRSRULE = new CmdletTaskName("New.DrsRule");
      public static readonly CmdletTaskName NEW_DRS_CLUSTER_GROUP = new CmdletTaskName("New.DrsClusterGroup");
      public static readonly CmdletTaskName NEW_FLOPPY_DRIVE = new CmdletTaskName("New.FloppyDrive");
      public static readonly CmdletTaskName NEW_HARD_DISK = new CmdletTaskName("New.HardDisk");
      public static readonly CmdletTaskName NEW_NETWORK_ADAPTER = new CmdletTaskName("New.NetworkAdapter");
      public static readonly CmdletTaskName NEW_OS_CUSTOMIZATION_SPEC = new CmdletTaskName("New.OsCustomizationSpec");
      public static readonly CmdletTaskName NEW_SCSI_CONTROLLER = new CmdletTaskName("New.ScsiController");
      public static readonly CmdletTaskName NEW_SNAPSHOT = new CmdletTaskName("New.Snapshot");
      public static readonly CmdletTaskName NEW_TEMPLATE = new CmdletTaskName("New.Template");
      public static readonly CmdletTaskName NEW_VM = new CmdletTaskName("New.Vm");
      /// <summary>
      /// New.Vm.Customization extends New.Vm with a third segment rather than a new noun, so the
      /// two are distinct names that share a prefix. Update.Vm and Update.Vm.Customization below
      /// follow the same pattern.
      /// </summary>
      public static readonly CmdletTaskName NEW_VM_CUSTOMIZATION = new CmdletTaskName("New.Vm.Customization");
      public static readonly CmdletTaskName NEW_VM_HOST_GROUP_ACCOUNT = new CmdletTaskName("New.VmHost.GroupAccount");
      public static readonly CmdletTaskName NEW_VM_HOST_PORT_GROUP = new CmdletTaskName("New.VmHost.PortGroup");
      public static readonly CmdletTaskName NEW_VM_HOST_USER_ACCOUNT = new CmdletTaskName("New.VmHost.UserAccount");
      /// <summary>
      /// Declaration order is not strictly grouped by noun. This DRS host rule name follows the
      /// host account entries, and its Remove and Set partners sit later in their own verb groups.
      /// </summary>
      public static readonly CmdletTaskName NEW_DRSVMHOSTRULE = new CmdletTaskName("New.DrsVMHostRule");
      public static readonly CmdletTaskName RECONFIGURE_AUTOSTART = new CmdletTaskName("Reconfigure.Autostart");
      public static readonly CmdletTaskName REFRESH_STORAGE_SYSTEM = new CmdletTaskName("Refresh.StorageSystem");
      public static readonly CmdletTaskName REGISTER_TEMPLATE = new CmdletTaskName("Register.Template");
      public static readonly CmdletTaskName REGISTER_VM = new CmdletTaskName("Register.Vm");
      /// <summary>
      /// Most Remove names share their noun with a New, Add or Register name above, such as
      /// Remove.Snapshot with New.Snapshot. Remove.ViObject and Remove.VirtualDevice use broader
      /// nouns instead.
      /// </summary>
      public static readonly CmdletTaskName REMOVE_CLUSTER = new CmdletTaskName("Remove.Cluster");
      public static readonly CmdletTaskName REMOVE_DATACENTER = new CmdletTaskName("Remove.Datacenter");
      public static readonly CmdletTaskName REMOVE_DATASTORE = new CmdletTaskName("Remove.Datastore");
      public static readonly CmdletTaskName REMOVE_DRSRULE = new CmdletTaskName("Remove.DrsRule");
      public static readonly CmdletTaskName REMOVE_DRS_CLUSTER_GROUP = new CmdletTaskName("Remove.DrsClusterGroup");
      public static readonly CmdletTaskName REMOVE_FOLDER = new CmdletTaskName("Remove.Folder");
      public static readonly CmdletTaskName REMOVE_OS_CUSTOMIZATION_SPEC = new CmdletTaskName("Remove.OsCustomizationSpec");
      public static readonly CmdletTaskName REMOVE_RESOURCE_POOL = new CmdletTaskName("Remove.ResourcePool");
      public static readonly CmdletTaskName REMOVE_SNAPSHOT = new CmdletTaskName("Remove.Snapshot");
      public static readonly CmdletTaskName REMOVE_TEMPLATE = new CmdletTaskName("Remove.Template");
      public static readonly CmdletTaskName REMOVE_VIRTUAL_DEVICE = new CmdletTaskName("Remove.VirtualDevice");
      public static readonly CmdletTaskName REMOVE_VI_OBJECT = new CmdletTaskName("Remove.ViObject");
      public static readonly CmdletTaskName REMOVE_VIRTUAL_SWITCH = new CmdletTaskName("Remove.VirtualSwitch");
      public static readonly CmdletTaskName REMOVE_VAPP = new CmdletTaskName("Remove.VApp");
      public static readonly CmdletTaskName REMOVE_VM = new CmdletTaskName("Remove.Vm");
      public static readonly CmdletTaskName REMOVE_VM_HOST = new CmdletTaskName("Remove.VmHost");
      public static readonly CmdletTaskName REMOVE_VM_HOST_PORT_GROUP = new CmdletTaskName("Remove.VmHost.PortGroup");
      /// <summary>
      /// This name splits into four segments: Remove, VmHost, Network and Adapter. The Set entries
      /// for host adapters below use three segments, with PhysicalNetworkAdapter or
      /// VirtualNetworkAdapter as one token.
      /// </summary>
      public static readonly CmdletTaskName REMOVE_VMHOST_NETWORK_ADAPTER = new CmdletTaskName("Remove.VmHost.Network.Adapter");
      public static readonly CmdletTaskName REMOVE_VM_START_POLICY = new CmdletTaskName("Remove.Vm.StartPolicy");
      public static readonly CmdletTaskName REMOVE_DRSVMHOSTRULE = new CmdletTaskName("Remove.DrsVMHostRule");
      /// <summary>
      /// Acronyms keep their upper case in these strings, as in AllHBA and VMFS.
      /// </summary>
      public static readonly CmdletTaskName RESCAN_ALL_HBA = new CmdletTaskName("Rescan.AllHBA");
      public static readonly CmdletTaskName RESCAN_VMFS = new CmdletTaskName("Rescan.VMFS");
      /// <summary>
      /// Casing of the virtual machine noun varies across strings: Restart.VM and Restart.VMGuest
      /// here, Start.Vm and Stop.Vm below. Anything comparing text with these names must use the
      /// exact string held by the field.
      /// </summary>
      public static readonly CmdletTaskName RESTART_VM = new CmdletTaskName("Restart.VM");
      public static readonly CmdletTaskName RESTART_VM_GUEST = new CmdletTaskName("Restart.VMGuest");
      public static readonly CmdletTaskName RESTART_VM_HOST_SERVICE = new CmdletTaskName("Restart.VmHost.Service");
      public static readonly CmdletTaskName SEARCH_DATASTORE = new CmdletTaskName("Search.Datastore");
      /// <summary>
      /// Set names form the largest group. Many take a third segment that names the specific
      /// change, so one noun can map to several task names.
      /// </summary>
      public static readonly CmdletTaskName SET_CD_DRIVE = new CmdletTaskName("Set.CdDrive");
      public static readonly CmdletTaskName SET_CLUSTER = new CmdletTaskName("Set.Cluster");
      /// <summary>
      /// Rename and Remediate are two of the Set.Cluster variants. Together with Set.Cluster and
      /// Set.Cluster.EVCMode near the end, they give four names under one prefix.
      /// </summary>
      public static readonly CmdletTaskName SET_CLUSTER_RENAME = new CmdletTaskName("Set.Cluster.Rename");
      public static readonly CmdletTaskName SET_CLUSTER_REMEDIATE = new CmdletTaskName("Set.Cluster.Remediate");
      /// <summary>
      /// These four Lcm names sit inside the Set group rather than under their own verbs. Each uses
      /// a single long noun token after the verb; for example,
      /// Get.LcmClusterDesiredStateRecommendations has just two segments.
      /// </summary>
      public static readonly CmdletTaskName TEST_LCM_CLUSTER_COMPLIANCE = new CmdletTaskName("Test.LcmClusterCompliance");
      public static readonly CmdletTaskName IMPORT_LCM_CLUSTER_DESIRED_STATE = new CmdletTaskName("Import.LcmClusterDesiredState");
      public static readonly CmdletTaskName GET_LCM_CLUSTER_DESIRED_STATE_RECOMMENDATIONS = new CmdletTaskName("Get.LcmClusterDesiredStateRecommendations");
      public static readonly CmdletTaskName GET_LCM_HARDWARE_COMPATIBILITY = new CmdletTaskName("Get.LcmHardwareCompatibility");
      public static readonly CmdletTaskName SET_DATACENTER = new CmdletTaskName("Set.Datacenter");
      public static readonly CmdletTaskName SET_DATASTORE = new CmdletTaskName("Set.Datastore");
      /// <summary>
      /// Maintenance mode is expressed as an Enter and Exit pair under Set, not with separate
      /// verbs. Set.VmHost.EnterMaintenanceMode and its exit partner below follow the same form.
      /// </summary>
      public static readonly CmdletTaskName SET_DATASTORE_ENTER_MAINTENANCE_MODE = new CmdletTaskName("Set.Datastore.EnterMaintenanceMode");
      public static readonly CmdletTaskName SET_DATASTORE_EXIT_MAINTENANCE_MODE = new CmdletTaskName("Set.Datastore.ExitMaintenanceMode");
      public static readonly CmdletTaskName SET_DRSRULE = new CmdletTaskName("Set.DsrRule");
      public static readonly CmdletTaskName SET_DRSVMHOSTRULE = new CmdletTaskName("Set.DrsVMHostRule");
      public static readonly CmdletTaskName SET_FLOPPY_DRIVE = new CmdletTaskName("Set.FloppyDrive");
      public static readonly CmdletTaskName SET_HARD_DISK = new CmdletTaskName("Set.HardDisk");
      public static readonly CmdletTaskName SET_FOLDER = new CmdletTaskName("Set.Folder");
      public static readonly CmdletTaskName SET_NETWORK_ADAPTER = new CmdletTaskName("Set.NetworkAdapter");
      public static readonly CmdletTaskName SET_OS_CUSTOMIZATION_SPEC = new CmdletTaskName("Set.OsCustomizationSpec");
      public static readonly CmdletTaskName SET_SCSI_CONTROLLER = new CmdletTaskName("Set.ScsiController");
      /// <summary>
      /// Set.ScsiLun and Set.ScsiLunPath are separate names. The multipath switches add a further
      /// segment to Set.ScsiLunPath.
      /// </summary>
      public static readonly CmdletTaskName SET_SCSI_LUN = new CmdletTaskName("Set.ScsiLun");
      public static readonly CmdletTaskName SET_SCSI_LUN_PATH = new CmdletTaskName("Set.ScsiLunPath");
      public static readonly CmdletTaskName SET_SCSI_LUN_PATH_DISABLE_MULTIPATH = new CmdletTaskName("Set.ScsiLunPath.DisableMultipath");
      public static readonly CmdletTaskName SET_SCSI_LUN_PATH_ENABLE_MULTIPATH = new CmdletTaskName("Set.ScsiLunPath.EnableMultipath");
      public static readonly CmdletTaskName SET_TEMPLATE = new CmdletTaskName("Set.Template");
      /// <summary>
      /// Conversion from template to virtual machine is a variant of Set.Template rather than a
      /// verb of its own.
      /// </summary>
      public static readonly CmdletTaskName SET_TEMPLATE_CONVERT_TO_VM = new CmdletTaskName("Set.Template.ConvertToVm");
      public static readonly CmdletTaskName SET_VIRTUAL_PORT_GROUP = new CmdletTaskName("SetVirtualPortGroup");
      public static readonly CmdletTaskName SET_VIRTUAL_SWITCH = new CmdletTaskName("Set.VirtualSwitch");
      /// <summary>
      /// Host settings use the VmHost segment followed by the setting. Authentication joins
      /// VmHostAuthentication into one token and adds JoinDomain or LeaveDomain as the third
      /// segment.
      /// </summary>
      public static readonly CmdletTaskName SET_VM_HOST_ADVANCED_CONFIGURATION = new CmdletTaskName("Set.VmHost.AdvancedConfiguration");
      public static readonly CmdletTaskName SET_VM_HOST_DESIRED_STATE = new CmdletTaskName("Set.VmHost.DesiredState");
      public static readonly CmdletTaskName SET_VM_HOST_AUTHENTICATION_JOINDOMAIN = new CmdletTaskName("Set.VmHostAuthentication.JoinDomain");
      public static readonly CmdletTaskName SET_VM_HOST_AUTHENTICATION_LEAVEDOMAIN = new CmdletTaskName("Set.VmHostAuthentication.LeaveDomain");
      public static readonly CmdletTaskName SET_VM_HOST_DIAGNOSTIC_PARTITION = new CmdletTaskName("Set.VmHost.DiagnosticPartition");
      /// <summary>
      /// Disconnect and Reconnect are both Set.VmHost variants, but Reconnect is declared after the
      /// adapter entries, so paired names are not always adjacent.
      /// </summary>
      public static readonly CmdletTaskName SET_VM_HOST_DISCONNECT = new CmdletTaskName("Set.VmHost.Disconnect");
      public static readonly CmdletTaskName SET_VM_HOST_ENTER_MAINTENANCE_MODE = new CmdletTaskName("Set.VmHost.EnterMaintenanceMode");
      public static readonly CmdletTaskName SET_VM_HOST_EXIT_MAINTENANCE_MODE = new CmdletTaskName("Set.VmHost.ExitMaintenanceMode");
      /// <summary>
      /// The field names order the words as NETWORK_ADAPTER_PHYSICAL and NETWORK_ADAPTER_VIRTUAL,
      /// while the strings read PhysicalNetworkAdapter and VirtualNetworkAdapter. The string is
      /// what the instance carries.
      /// </summary>
      public static readonly CmdletTaskName SET_VM_HOST_NETWORK_ADAPTER_PHYSICAL = new CmdletTaskName("Set.VmHost.PhysicalNetworkAdapter");
      public static readonly CmdletTaskName SET_VM_HOST_NETWORK_ADAPTER_VIRTUAL = new CmdletTaskName("Set.VmHost.VirtualNetworkAdapter");
      public static readonly CmdletTaskName SET_VM_HOST_RECONNECT = new CmdletTaskName("Set.VmHost.Reconnect");
      public static readonly CmdletTaskName SET_VM_HOST_USER_ACCOUNT = new CmdletTaskName("Set.VmHost.UserAccount");
      public static readonly CmdletTaskName SET_VM_RESOURCE_CONFIGURATION = new CmdletTaskName("Set.Vm.ResourceConfiguration");
      /// <summary>
      /// Guest-level actions use the VMGuest noun (Shutdown, Restart, Suspend). They are distinct
      /// names from the power actions on Vm, such as Stop.Vm and Suspend.Vm.
      /// </summary>
      public static readonly CmdletTaskName SHUTDOWN_VM_GUEST = new CmdletTaskName("Shutdown.VMGuest");
      /// <summary>
      /// Start and Stop each come in three forms, for VApp, Vm and VmHost.Service, giving six
      /// matching names.
      /// </summary>
      public static readonly CmdletTaskName START_VAPP = new CmdletTaskName("Start.VApp");
      public static readonly CmdletTaskName START_VM = new CmdletTaskName("Start.Vm");
      public static readonly CmdletTaskName START_VM_HOST_SERVICE = new CmdletTaskName("Start.VmHost.Service");
      public static readonly CmdletTaskName STOP_VAPP = new CmdletTaskName("Stop.VApp");
      public static readonly CmdletTaskName STOP_VM = new CmdletTaskName("Stop.Vm");
      public static readonly CmdletTaskName STOP_VM_HOST_SERVICE = new CmdletTaskName("Stop.VmHost.Service");
      public static readonly CmdletTaskName SUSPEND_VM = new CmdletTaskName("Suspend.Vm");
      public static readonly CmdletTaskName SUSPEND_VM_GUEST = new CmdletTaskName("Suspend.VMGuest");
      /// <summary>
      /// Unassign.UserFromGroup pairs with Assign.UserToGroup near the top, and
      /// Unmount.ToolsInstaller pairs with Mount.ToolsInstaller.
      /// </summary>
      public static readonly CmdletTaskName UNASSIGN_USER_FROM_GROUP = new CmdletTaskName("Unassign.UserFromGroup");
      public static readonly CmdletTaskName UNMOUNT_TOOLS_INSTALLER = new CmdletTaskName("Unmount.ToolsInstaller");
      public static readonly CmdletTaskName UPDATE_VM = new CmdletTaskName("Update.Vm");
      /// <summary>
      /// Promote.Vm is declared among the Update entries, another case where position in the class
      /// follows neither alphabetical nor verb order.
      /// </summary>
      public static readonly CmdletTaskName PROMOTE_VM = new CmdletTaskName("Promote.Vm");
      public static readonly CmdletTaskName UPDATE_VM_CUSTOMIZATION = new CmdletTaskName("Update.Vm.Customization");
      public static readonly CmdletTaskName UPDATE_VM_DRS_AND_DAS_CONFIG = new CmdletTaskName("Update.Vm.DrsAndDasConfig");
      public static readonly CmdletTaskName UPGRADE_TOOLS = new CmdletTaskName("Upgrade.Tools");
      /// <summary>
      /// New.Lcm.Offline.Depot gives Lcm its own segment and uses four segments, unlike the
      /// single-token Lcm names declared among the Set entries.
      /// </summary>
      public static readonly CmdletTaskName NEW_LCM_OFFLINE_DEPOT = new CmdletTaskName("New.Lcm.Offline.Depot");
      public static readonly CmdletTaskName SET_CLUSTER_EVCMODE = new CmdletTaskName("Set.Cluster.EVCMode");
      /// <summary>
      /// The field name says RECONFIG, but the string names Encryption, so code that logs or
      /// compares the task name sees Set.Vm.Encryption. SET_HARDDISK_RECONFIG below follows the
      /// same pattern with Set.HardDisk.Encryption.
      /// </summary>
      public static readonly CmdletTaskName SET_VM_RECONFIG = new CmdletTaskName("Set.Vm.Encryption");
      public static readonly CmdletTaskName SET_HARDDISK_RECONFIG = new CmdletTaskName("Set.HardDisk.Encryption");
   }
}
