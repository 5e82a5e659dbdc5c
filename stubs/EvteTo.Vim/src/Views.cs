// Stand-in for the maker's VI API binding: the managed object views the callers use.
namespace EvteTo.Vim
{
   /// <summary>
   /// These views hold only the few properties and operations listed here, whereas the binding's
   /// view classes carry the full property set and method list of each managed object type; reading
   /// or calling anything else is not possible against this stub.
   /// </summary>
   public class ManagedEntity : EntityViewBase
   {
      public ManagedEntity(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public string Name { get; set; }
      public ManagedObjectReference Parent { get; set; }
      public ManagedObjectReference Destroy_Task() => (ManagedObjectReference)Invoke("Destroy_Task");
   }

   public class ComputeResource : ManagedEntity
   {
      public ComputeResource(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference[] Host { get; set; }
      public ManagedObjectReference[] Datastore { get; set; }
      public ManagedObjectReference ResourcePool { get; set; }
      public ComputeResourceConfigInfo ConfigurationEx { get; set; }
      public ManagedObjectReference EnvironmentBrowser { get; set; }
      public ManagedObjectReference ReconfigureComputeResource_Task(ComputeResourceConfigSpec spec, bool modify) => (ManagedObjectReference)Invoke("ReconfigureComputeResource_Task", spec, modify);
   }

   public class ClusterComputeResource : ComputeResource
   {
      public ClusterComputeResource(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
   }

   public class HostSystem : ManagedEntity
   {
      public HostSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public HostRuntimeInfo Runtime { get; set; }
      public HostConfigInfo Config { get; set; }
      public HostConfigManager ConfigManager { get; set; }
      public ManagedObjectReference[] Datastore { get; set; }
      public ManagedObjectReference[] Vm { get; set; }
   }

   public class Datacenter : ManagedEntity
   {
      public Datacenter(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference VmFolder { get; set; }
      public ManagedObjectReference HostFolder { get; set; }
      public ManagedObjectReference DatastoreFolder { get; set; }
      public ManagedObjectReference NetworkFolder { get; set; }
      public ManagedObjectReference[] Datastore { get; set; }
   }

   public class Datastore : ManagedEntity
   {
      public Datastore(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public DatastoreSummary Summary { get; set; }
      public DatastoreInfo Info { get; set; }
      public DatastoreHostMount[] Host { get; set; }
      public ManagedObjectReference UpdateVVolVirtualMachineFiles_Task(DatastoreVVolContainerFailoverPair[] failoverPair) => (ManagedObjectReference)Invoke("UpdateVVolVirtualMachineFiles_Task", (object)failoverPair);
      public VVolVmConfigFileUpdateResult UpdateVVolVirtualMachineFiles(DatastoreVVolContainerFailoverPair[] failoverPair) => (VVolVmConfigFileUpdateResult)Client.WaitForTask(UpdateVVolVirtualMachineFiles_Task(failoverPair));
      public ManagedObjectReference[] Vm { get; set; }
   }

   public class Folder : ManagedEntity
   {
      public Folder(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference[] ChildEntity { get; set; }
      public ManagedObjectReference CreateDVS_Task(DVSCreateSpec spec) => (ManagedObjectReference)Invoke("CreateDVS_Task", spec);
   }

   public class ResourcePool : ManagedEntity
   {
      public ResourcePool(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference Owner { get; set; }
      public ManagedObjectReference[] Vm { get; set; }
   }

   public class VirtualApp : ResourcePool
   {
      public VirtualApp(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
   }

   public class Network : ManagedEntity
   {
      public Network(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public ManagedObjectReference[] Host { get; set; }
      public ManagedObjectReference[] Vm { get; set; }
   }

   public class VirtualMachine : ManagedEntity
   {
      public VirtualMachine(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public VirtualMachineConfigInfo Config { get; set; }
      public VirtualMachineRuntimeInfo Runtime { get; set; }
      public VirtualMachineFileLayoutEx LayoutEx { get; set; }
      public ManagedObjectReference ReconfigVM_Task(VirtualMachineConfigSpec spec) => (ManagedObjectReference)Invoke("ReconfigVM_Task", spec);
      public ManagedObjectReference[] Datastore { get; set; }
      public ManagedObjectReference ResourcePool { get; set; }
   }

   public class Task : ViewBase
   {
      public Task(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public TaskInfo Info { get; set; }
   }

   /// <summary>
   /// These views have no properties or methods of their own in this stub, unlike the binding's
   /// classes, which expose the object's properties and server operations.
   /// </summary>
   public class ServiceInstance : ViewBase { public ServiceInstance(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class CryptoManager : ViewBase { public CryptoManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class CryptoManagerKmip : CryptoManager
   {
      public CryptoManagerKmip(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public KmipClusterInfo[] ListKmsClusters(bool? includeKmsServers = null, int? managementTypeFilter = null, int? statusFilter = null) => (KmipClusterInfo[])Invoke("ListKmsClusters", includeKmsServers, managementTypeFilter, statusFilter);
      public KmipClusterInfo[] ListKmipServers(int? limit = null) => (KmipClusterInfo[])Invoke("ListKmipServers", limit);
      public CryptoKeyResult GenerateKey(KeyProviderId keyProvider) => (CryptoKeyResult)Invoke("GenerateKey", keyProvider);
      public void RegisterKmipServer(KmipServerSpec server) => Invoke("RegisterKmipServer", server);
      public void UpdateKmipServer(KmipServerSpec server) => Invoke("UpdateKmipServer", server);
      public void RemoveKmipServer(KeyProviderId clusterId, string serverName) => Invoke("RemoveKmipServer", clusterId, serverName);
      public void MarkDefault(KeyProviderId clusterId) => Invoke("MarkDefault", clusterId);
      public void SetDefaultKmsCluster(ManagedObjectReference entity, KeyProviderId clusterId) => Invoke("SetDefaultKmsCluster", entity, clusterId);
      public bool IsKmsClusterActive(KeyProviderId cluster) => (bool)Invoke("IsKmsClusterActive", cluster);
      public CryptoManagerKmipClusterStatus[] RetrieveKmipServersStatus(KmipClusterInfo[] clusters) => (CryptoManagerKmipClusterStatus[])Invoke("RetrieveKmipServersStatus", (object)clusters);
      public CryptoManagerKmipServerCertInfo RetrieveKmipServerCert(KeyProviderId keyProvider, KmipServerInfo server) => (CryptoManagerKmipServerCertInfo)Invoke("RetrieveKmipServerCert", keyProvider, server);
      public void UploadKmipServerCert(KeyProviderId cluster, string certificate) => Invoke("UploadKmipServerCert", cluster, certificate);
      public string RetrieveClientCert(KeyProviderId cluster) => (string)Invoke("RetrieveClientCert", cluster);
      public void UploadClientCert(KeyProviderId cluster, string certificate, string privateKey) => Invoke("UploadClientCert", cluster, certificate, privateKey);
      public string GenerateClientCsr(KeyProviderId cluster) => (string)Invoke("GenerateClientCsr", cluster);
      public string RetrieveClientCsr(KeyProviderId cluster) => (string)Invoke("RetrieveClientCsr", cluster);
      public string GenerateSelfSignedClientCert(KeyProviderId cluster) => (string)Invoke("GenerateSelfSignedClientCert", cluster);
      public string RetrieveSelfSignedClientCert(KeyProviderId cluster) => (string)Invoke("RetrieveSelfSignedClientCert", cluster);
      public void UpdateSelfSignedClientCert(KeyProviderId cluster, string certificate) => Invoke("UpdateSelfSignedClientCert", cluster, certificate);
      public void UpdateKmsSignedCsrClientCert(KeyProviderId cluster, string certificate) => Invoke("UpdateKmsSignedCsrClientCert", cluster, certificate);
   }
   public class HostStorageSystem : ViewBase
   {
      public HostStorageSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public HostNasVolumeUserInfo QueryNFSUser() => (HostNasVolumeUserInfo)Invoke("QueryNFSUser");
      public void SetNFSUser(string user, string password) => Invoke("SetNFSUser", user, password);
      public void ChangeNFSUserPassword(string password) => Invoke("ChangeNFSUserPassword", password);
      public void ClearNFSUser() => Invoke("ClearNFSUser");
   }
   public class HostAutoStartManager : ViewBase { public HostAutoStartManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class HostFirmwareSystem : ViewBase { public HostFirmwareSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class HostSnmpSystem : ViewBase { public HostSnmpSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class HostAuthenticationManager : ViewBase { public HostAuthenticationManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class Alarm : ViewBase { public Alarm(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   public class HostProfile : ViewBase { public HostProfile(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }

   public class DistributedVirtualSwitch : ManagedEntity
   {
      public DistributedVirtualSwitch(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public string Uuid { get; set; }
      public DVSSummary Summary { get; set; }
      public DVSConfigInfo Config { get; set; }
      public DVSNetworkResourcePool[] NetworkResourcePool { get; set; }
      public ManagedObjectReference[] Portgroup { get; set; }
      public DistributedVirtualSwitch_LinkedView LinkedView { get; set; }
      public ManagedObjectReference ReconfigureDvs_Task(DVSConfigSpec spec) => (ManagedObjectReference)Invoke("ReconfigureDvs_Task", spec);
      public void ReconfigureDvs(DVSConfigSpec spec) => Client.WaitForTask(ReconfigureDvs_Task(spec));
      public void PerformDvsProductSpecOperation(string operation, DistributedVirtualSwitchProductSpec productSpec) => Client.WaitForTask((ManagedObjectReference)Invoke("PerformDvsProductSpecOperation_Task", operation, productSpec));
      /// <summary>
      /// This stub sends a single spec to the server as AddDVPortgroup_Task wrapped in a
      /// one-element array, while the server API has its own CreateDVPortgroup_Task method for one
      /// spec.
      /// </summary>
      public ManagedObjectReference CreateDVPortgroup_Task(DVPortgroupConfigSpec spec) => AddDVPortgroup_Task(new[] { spec });
      public ManagedObjectReference AddDVPortgroup_Task(DVPortgroupConfigSpec[] spec) => (ManagedObjectReference)Invoke("AddDVPortgroup_Task", (object)spec);
      public DistributedVirtualPort[] FetchDVPorts(DistributedVirtualSwitchPortCriteria criteria) => (DistributedVirtualPort[])Invoke("FetchDVPorts", criteria);
      public void ReconfigureDVPort(DVPortConfigSpec[] port) => Client.WaitForTask((ManagedObjectReference)Invoke("ReconfigureDVPort_Task", (object)port));
      public DVSConfigSpec DVSRollback(EntityBackupConfig entityBackup) => (DVSConfigSpec)Client.WaitForTask((ManagedObjectReference)Invoke("DVSRollback_Task", entityBackup));
   }

   public class DistributedVirtualSwitch_LinkedView
   {
      public DistributedVirtualPortgroup[] Portgroup { get; set; }
   }

   public class EvtetoDistributedVirtualSwitch : DistributedVirtualSwitch
   {
      public EvtetoDistributedVirtualSwitch(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
   }

   public class DistributedVirtualPortgroup : Network
   {
      public DistributedVirtualPortgroup(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public string Key { get; set; }
      public DVPortgroupConfigInfo Config { get; set; }
      public string[] PortKeys { get; set; }
      public ManagedObjectReference ReconfigureDVPortgroup_Task(DVPortgroupConfigSpec spec) => (ManagedObjectReference)Invoke("ReconfigureDVPortgroup_Task", spec);
      public void ReconfigureDVPortgroup(DVPortgroupConfigSpec spec) => Client.WaitForTask(ReconfigureDVPortgroup_Task(spec));
      public DVPortgroupConfigSpec DVPortgroupRollback(EntityBackupConfig entityBackup) => (DVPortgroupConfigSpec)Client.WaitForTask((ManagedObjectReference)Invoke("DVPortgroupRollback_Task", entityBackup));
   }

   public class DVPortgroupConfigInfo_LinkedView
   {
      public DistributedVirtualSwitch DistributedVirtualSwitch { get; set; }
   }

   public class DistributedVirtualSwitchManager : ViewBase
   {
      public DistributedVirtualSwitchManager(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public DistributedVirtualSwitchProductSpec[] QueryAvailableDvsSpec(bool? recommended) => (DistributedVirtualSwitchProductSpec[])Invoke("QueryAvailableDvsSpec", recommended);
      public ManagedObjectReference QueryDvsByUuid(string uuid) => (ManagedObjectReference)Invoke("QueryDvsByUuid", uuid);
      public EntityBackupConfig[] DVSManagerExportEntity(SelectionSet[] selectionSet) => (EntityBackupConfig[])Client.WaitForTask((ManagedObjectReference)Invoke("DVSManagerExportEntity_Task", (object)selectionSet));
      public DistributedVirtualSwitchManagerImportResult DVSManagerImportEntity(EntityBackupConfig[] entityBackup, string importType) => (DistributedVirtualSwitchManagerImportResult)Client.WaitForTask((ManagedObjectReference)Invoke("DVSManagerImportEntity_Task", entityBackup, importType));
   }

   public class HostNetworkSystem : ViewBase
   {
      public HostNetworkSystem(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }
      public HostNetworkInfo NetworkInfo { get; set; }
      public HostNetworkConfigResult UpdateNetworkConfig(HostNetworkConfig config, string changeMode) => (HostNetworkConfigResult)Invoke("UpdateNetworkConfig", config, changeMode);
   }
}
