// Stand-in for the maker's VI API binding: the storage, vSAN, key management and property collector views the callers use.
namespace EvteTo.Vim
{
   /// <summary>
   /// Each view forwards its calls by wire name through ViewBase.Invoke and casts the reply.
   /// Methods whose own names lack the _Task suffix but invoke a _Task operation pass the returned
   /// task reference to Client.WaitForTask and give back its result. Methods named with _Task
   /// return the task reference without waiting.
   /// </summary>
   public class PropertyCollector : ViewBase
   {
      public PropertyCollector(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public RetrieveResult RetrievePropertiesEx(PropertyFilterSpec[] specSet, RetrieveOptions options) => (RetrieveResult)Invoke("RetrievePropertiesEx", specSet, options);
      /// <summary>
      /// Unlike the API's RetrieveProperties, which returns every matching object, this makes one
      /// RetrievePropertiesEx call with empty options and returns only that reply's Objects. It
      /// drops any Token, so a caller cannot fetch later pages through it, and a null reply gives
      /// null.
      /// </summary>
      public ObjectContent[] RetrieveProperties(PropertyFilterSpec[] specSet) => RetrievePropertiesEx(specSet, new RetrieveOptions())?.Objects;
      public RetrieveResult ContinueRetrievePropertiesEx(string token) => (RetrieveResult)Invoke("ContinueRetrievePropertiesEx", token);
   }

   public class EnvironmentBrowser : ViewBase
   {
      public EnvironmentBrowser(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ConfigTarget QueryConfigTarget(ManagedObjectReference host) => (ConfigTarget)Invoke("QueryConfigTarget", host);
   }

   public class TaskManager : ViewBase
   {
      public TaskManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference[] RecentTask { get; set; }
      public ManagedObjectReference CreateCollectorForTasks(TaskFilterSpec filter) => (ManagedObjectReference)Invoke("CreateCollectorForTasks", filter);
   }

   public class TaskHistoryCollector : ViewBase
   {
      public TaskHistoryCollector(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public TaskInfo[] LatestPage { get; set; }
      public void DestroyCollector() => Invoke("DestroyCollector");
   }

   public class HostVsanSystem : ViewBase
   {
      public HostVsanSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public VsanHostConfigInfo Config { get; set; }
      public VsanHostDiskResult[] QueryDisksForVsan(string[] canonicalName) => (VsanHostDiskResult[])Invoke("QueryDisksForVsan", (object)canonicalName);
      public ManagedObjectReference InitializeDisks_Task(VsanHostDiskMapping[] mapping) => (ManagedObjectReference)Invoke("InitializeDisks_Task", (object)mapping);
      public ManagedObjectReference RemoveDisk_Task(HostScsiDisk[] disk, HostMaintenanceSpec spec, int? timeout) => (ManagedObjectReference)Invoke("RemoveDisk_Task", disk, spec, timeout);
      public ManagedObjectReference RemoveDiskMapping_Task(VsanHostDiskMapping[] mapping, HostMaintenanceSpec spec, int? timeout) => (ManagedObjectReference)Invoke("RemoveDiskMapping_Task", mapping, spec, timeout);
   }

   public class HostVsanInternalSystem : ViewBase
   {
      public HostVsanInternalSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public VsanHostDiskMapping[] QueryDisksForVsan(string[] canonicalName) => (VsanHostDiskMapping[])Invoke("QueryDiskMappingsForVsan", (object)canonicalName);
      public string QueryPhysicalVsanDisks(string[] props) => (string)Invoke("QueryPhysicalVsanDisks", (object)props);
      public string QueryObjectsOnPhysicalVsanDisk(string[] disks) => (string)Invoke("QueryObjectsOnPhysicalVsanDisk", (object)disks);
      public string QueryVsanObjects(string[] uuids) => (string)Invoke("QueryVsanObjects", (object)uuids);
      public string QuerySyncingVsanObjects(string[] uuids) => (string)Invoke("QuerySyncingVsanObjects", (object)uuids);
   }

   public class IoFilterManager : ViewBase
   {
      public IoFilterManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ClusterIoFilterInfo InstallIoFilter(string vibUrl, ManagedObjectReference compRes) => (ClusterIoFilterInfo)Client.WaitForTask((ManagedObjectReference)Invoke("InstallIoFilter_Task", vibUrl, compRes));
      public ClusterIoFilterInfo UpgradeIoFilter(string filterId, ManagedObjectReference compRes, string vibUrl) => (ClusterIoFilterInfo)Client.WaitForTask((ManagedObjectReference)Invoke("UpgradeIoFilter_Task", filterId, compRes, vibUrl));
      public void UninstallIoFilter(string filterId, ManagedObjectReference compRes) => Client.WaitForTask((ManagedObjectReference)Invoke("UninstallIoFilter_Task", filterId, compRes));
      public ClusterIoFilterInfo[] QueryIoFilterInfo(ManagedObjectReference compRes) => (ClusterIoFilterInfo[])Invoke("QueryIoFilterInfo", compRes);
      public IoFilterQueryIssueResult QueryIoFilterIssues(string filterId, ManagedObjectReference compRes) => (IoFilterQueryIssueResult)Invoke("QueryIoFilterIssues", filterId, compRes);
   }

   public class VStorageObjectManagerBase : ViewBase
   {
      public VStorageObjectManagerBase(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
   }

   public class VcenterVStorageObjectManager : VStorageObjectManagerBase
   {
      public VcenterVStorageObjectManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public VStorageObject CreateDisk(VslmCreateSpec spec) => (VStorageObject)Client.WaitForTask((ManagedObjectReference)Invoke("CreateDisk_Task", spec));
      public VStorageObject RegisterDisk(string path, string name) => (VStorageObject)Invoke("RegisterDisk", path, name);
      public ManagedObjectReference CloneVStorageObject_Task(ID id, ManagedObjectReference datastore, VslmCloneSpec spec) => (ManagedObjectReference)Invoke("CloneVStorageObject_Task", id, datastore, spec);
      public ManagedObjectReference RelocateVStorageObject_Task(ID id, ManagedObjectReference datastore, VslmRelocateSpec spec) => (ManagedObjectReference)Invoke("RelocateVStorageObject_Task", id, datastore, spec);
      public void DeleteVStorageObject(ID id, ManagedObjectReference datastore) => Client.WaitForTask((ManagedObjectReference)Invoke("DeleteVStorageObject_Task", id, datastore));
      public void RenameVStorageObject(ID id, ManagedObjectReference datastore, string name) => Invoke("RenameVStorageObject", id, datastore, name);
      public void InflateDisk(ID id, ManagedObjectReference datastore) => Client.WaitForTask((ManagedObjectReference)Invoke("InflateDisk_Task", id, datastore));
      public void ExtendDisk(ID id, ManagedObjectReference datastore, long newCapacityInMB) => Client.WaitForTask((ManagedObjectReference)Invoke("ExtendDisk_Task", id, datastore, newCapacityInMB));
      public VStorageObject RetrieveVStorageObject(ID id, ManagedObjectReference datastore, string[] diskInfoFlags) => (VStorageObject)Invoke("RetrieveVStorageObject", id, datastore, diskInfoFlags);
      public ID[] ListVStorageObject(ManagedObjectReference datastore) => (ID[])Invoke("ListVStorageObject", datastore);
   }
}
