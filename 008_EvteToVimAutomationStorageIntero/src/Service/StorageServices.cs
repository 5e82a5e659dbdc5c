/*
 * Declares the storage service contracts for CNS volumes, encryption key servers and providers,
 * NFS users, VASA storage objects, and SPBM compliance, placement and profiles. As interfaces they
 * hold no state. Methods take plain data objects from the Types layer, such as KeyManagementServer
 * or SpbmStoragePolicy, and most return Interop wrappers that extend those same types. A result
 * from one call can therefore be passed straight into another: a policy from GetStoragePolicy can
 * go into SetEntityConfiguration, or into NewCnsBlockVolume as an SpbmStoragePolicyInterop. CNS
 * create, update, remove, attach and detach calls return task handles, and CnsTaskResultConverter
 * is the declared hook for mapping a task and its TaskInfo to a result object.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Nfs;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;


namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    /// <summary>
    /// CNS vSphere Client interface
    /// </summary>
    public interface CnsService
    {
        /// <summary>
        /// Create a contrainer cluster
        /// </summary>
        CnsContainerClusterInterop NewCnsContainerCluster(string KubernetesClusterId,
            CnsClusterFlavor clusterFlavor,
            CnsClusterType clusterType,
            string vSphereUser);

        /// <summary>
        /// Create an entity reference for a Kubernetes object
        /// </summary>
        CnsKubernetesEntityReferenceInterop NewCnsKubernetesEntityReference(string KubernetesClusterId,
            string entityName, CnsKubernetesEntityType entityType, string cnsNamespace);

        /// <summary>
        /// Create metadata for a Kubernetes object
        /// </summary>
        CnsEntityMetadataInterop NewCnsKubernetesEntityMetadata(string entityName, CnsKubernetesEntityType entityType,
            string entityNamespace,
            string KubernetesClusterId,
            CnsKubernetesEntityReference[] cnsKubernetesEntityReference,
            Hashtable label);

        /// <summary>
        /// Create metadata for the volume
        /// </summary>
        CnsVolumeMetadata NewCnsVolumeMetadata(CnsContainerCluster[] ContainerCluster,
            CnsEntityMetadata[] CnsEntityMetadata);

        /// <summary>
        /// Create a new CNS File Share Volume
        /// </summary>
        TaskInterop NewCnsFileShareVolume(string name, VsanFileShare fileshare, CnsVolumeMetadata cnsVolumeMetadata);

        /// <summary>
        /// Create a new CNS File Share Volume
        /// </summary>
        TaskInterop NewCnsFileShareVolume(string name,
            CnsVolumeMetadata cnsVolumeMetadata,
            Datastore[] datastores,
            VsanFileShareNetworkPermission[] permissions,
            Spbm.SpbmStoragePolicyInterop storagePolicy,
            decimal? softQuotaGB,
            long CapacityMB);

        /// <summary>
        /// Create a new CNS Block Volume
        /// </summary>
        TaskInterop NewCnsBlockVolume(string Name,
            ViCore.Types.V1.Storage.VDisk.VDisk vDisk,
            CnsVolumeMetadata CnsVolumeMetadata);

        /// <summary>
        /// Create a new CNS Block Volume
        /// </summary>
        TaskInterop NewCnsBlockVolume(string Name,
            CnsVolumeMetadata CnsVolumeMetadata,
            Datastore[] datastores,
            Spbm.SpbmStoragePolicyInterop storagePolicy,
            long CapacityMB);

        /// <summary>
        /// This method uses the task type from the ViCore interop namespace, named in full, rather
        /// than the TaskInterop that the create methods above return. The bool result paired with
        /// the out parameter lets a caller tell whether convertedResult holds a value. C# requires
        /// every implementation to assign convertedResult on each path that returns.
        /// </summary>
        bool CnsTaskResultConverter(ViCore.Interop.V1.Task.TaskInterop task, TaskInfo taskInfo,
            out object convertedResult);

        /// <summary>
        /// Get a CNS volume
        /// </summary>
        IEnumerable<CnsVolumeInterop> GetCnsVolume(string[] names = null,
            CnsVolumeType[] cnsVolumeType = null,
            Datastore[] datastore = null);

        /// <summary>
        /// Get a CNS volume by its Id
        /// </summary>
        IEnumerable<CnsVolumeInterop> GetCnsVolumeById(string[] ids);

        /// <summary>
        /// Update the metadata inforamtion for a CNS volume
        /// </summary>
        List<TaskInterop> SetCnsVolume(CnsVolume[] cnsVolume,
            CnsVolumeMetadata CnsVolumeMetadata);

        /// <summary>
        /// Remove a CNS Volume
        /// </summary>
        TaskInterop RemoveCnsVolume(CnsVolume[] cnsVolume);

        /// <summary>
        /// Attach a CNS Volume to a VM
        /// </summary>
        TaskInterop AttachCnsVolume(CnsVolume cnsVolume, VirtualMachine vm);

        /// <summary>
        /// Detach a CNS Volume from a VM
        /// </summary>
        TaskInterop DetachCnsVolume(CnsVolume cnsVolume, VirtualMachine vm);
    }


    /// <summary>
    /// Groups the key management server, key provider and KMS cluster operations. Lookups come in
    /// name-filtered and by-Id forms. The Set and Remove methods take plain Types objects while the
    /// Get methods return Interop wrappers extending those types, so objects from a Get can be
    /// passed back in.
    /// </summary>
    public interface EncryptionService
    {
        #region PowerCLI command support methods

        /// <summary>
        /// port is a required int, while proxyPort is int? and may be null. The password arrives as
        /// a SecureString rather than a plain string.
        /// </summary>
        KeyManagementServerInterop AddKeyManagementServer(string name,
            string keyProvider,
            string address,
            int port,
            bool trustKMServer,
            string proxyAddress,
            int? proxyPort,
            string username,
            SecureString password);

        /// <summary>
        /// It takes an array, so several servers can be removed in one call, and it returns nothing
        /// to report which ones were removed.
        /// </summary>
        void RemoveKeyManagementServer(KeyManagementServer[] kmServers);

        /// <summary>
        /// Each filter defaults to null, so a call with no arguments is valid. The keyProvider
        /// filter takes KeyProvider objects from the ViCore types layer.
        /// </summary>
        IEnumerable<KeyManagementServerInterop> GetKeyManagementServer(string[] name = null,
            string[] address = null,
            ViCore.Types.V1.Security.KeyProvider[] keyProvider = null);

        /// <summary>
        /// kmServer is required, but every other setting is nullable or a reference type, so each
        /// one can independently be passed as null.
        /// </summary>
        IEnumerable<KeyManagementServerInterop> SetKeyManagementServer(KeyManagementServer[] kmServer,
            string address, int? port,
            bool? trustKMServer, string proxyAddress,
            int? proxyPort, string username, SecureString password);

        /// <summary>
        /// This is the by-Id counterpart of GetKeyManagementServer, and the id array has no
        /// default.
        /// </summary>
        IEnumerable<KeyManagementServerInterop> GetKeyManagementServerById(string[] id);

        /// <summary>
        /// name defaults to null, so this can be called with no arguments. GetKeyProviderEx adds a
        /// type filter and has no defaults.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProvider(string[] name = null);

        /// <summary>
        /// Both parameters are required, so a caller wanting only a type filter must still supply a
        /// name argument.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProviderEx(string[] name,
            ViCore.Types.V1.Security.KeyProviderType[] type);

        IEnumerable<ViCore.Interop.V1.Security.KeyProviderInterop> GetKeyProviderById(string[] id);

        /// <summary>
        /// Unlike GetKeyProvider, name has no default here and must always be supplied.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KmsClusterInterop> GetKmsCluster(string[] name);

        IEnumerable<ViCore.Interop.V1.Security.KmsClusterInterop> GetKmsClusterById(string[] id);

        /// <summary>
        /// The client certificate variant is chosen by overload and by name. This overload takes a
        /// self-signed certificate string, SetKmsClusterKmsSignedCert takes a KMS-signed one, and
        /// the four-argument overload takes a KMS-provided certificate with its private key.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KmsClusterInterop> SetKmsCluster(ViCore.Types.V1.Security.KmsCluster[] kmsClusters,
            bool markDefault,
            string selfSignedClientCertificate);

        /// <summary>
        /// Its parameter types (KmsCluster[], bool, string) match the three-argument SetKmsCluster,
        /// so C# cannot declare it as another overload and it carries its own name instead.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KmsClusterInterop> SetKmsClusterKmsSignedCert(ViCore.Types.V1.Security.KmsCluster[] kmsClusters,
            bool markDefault,
            string kmsSignedClientCertificate);

        /// <summary>
        /// The extra SecureString parameter tells this apart from the three-argument overload and
        /// keeps the private key out of a plain string.
        /// </summary>
        IEnumerable<ViCore.Interop.V1.Security.KmsClusterInterop> SetKmsCluster(ViCore.Types.V1.Security.KmsCluster[] kmsClusters,
            bool markDefault,
            string kmsProvidedClientCertificate,
            SecureString clientCertificatePrivateKey);

        /// <summary>
        /// This is the single-provider counterpart of SetKmsCluster. markDefault is bool? here,
        /// unlike the plain bool there, so a caller may pass null. The KMS-signed variant again
        /// needs a separate name because its parameter types match this overload.
        /// </summary>
        ViCore.Interop.V1.Security.KeyProviderInterop SetKeyProvider(ViCore.Types.V1.Security.KeyProvider keyProvider,
            bool? markDefault,
            string selfSignedClientCertificate);

        /// <summary>
        /// Create a new Key provider
        /// </summary>
        ViCore.Interop.V1.Security.BaseNativeKeyProviderInterop NewKeyProviderForDryRun(Guid keyId,
            string providerName,
            bool? tpmRequired,
            ViCore.Types.V1.Security.KeyProviderType type);

        /// <summary>
        /// Sets New key provider by signing client certificate in kms
        /// </summary>
        ViCore.Interop.V1.Security.KeyProviderInterop
            SetKeyProviderKmsSignedCert(ViCore.Types.V1.Security.KeyProvider keyProvider,
            bool? markDefault,
            string kmsSignedClientCertificate);

        /// <summary>
        /// Sets new key provider using KMS provided client certificate and it's private key
        /// </summary>
        ViCore.Interop.V1.Security.KeyProviderInterop SetKeyProvider(ViCore.Types.V1.Security.KeyProvider keyProvider,
            bool? markDefault,
            string kmsProvidedClientCertificate,
            SecureString clientCertificatePrivateKey);

        /// <summary>
        /// It takes a key identifier Guid with the provider and returns the native provider wrapper
        /// type rather than the general KeyProviderInterop.
        /// </summary>
        ViCore.Interop.V1.Security.NativeKeyProviderInterop SetNativeKeyProvider(
            ViCore.Types.V1.Security.KeyProvider keyProvider, Guid keyId);

        /// <summary>
        /// Its parameter list is identical to GetKmipClientCertificate, so the two differ only by
        /// name. The result comes back as a string.
        /// </summary>
        string NewKmipClientCertificate(ViCore.Types.V1.Security.KeyProvider keyProvider, bool isCsr,
            string certificateFilePath);

        string GetKmipClientCertificate(ViCore.Types.V1.Security.KeyProvider keyProvider, bool isCsr,
            string certificateFilePath);

        /// <summary>
        /// entities are typed as the SDK base VIObject, so any object derived from it can be
        /// passed.
        /// </summary>
        ViCore.Interop.V1.Security.KeyProviderInterop AddEntityDefaultKeyProvider(
            ViCore.Types.V1.Security.KeyProvider keyProvider, Sdk.Types.V1.VIObject[] entities);

        /// <summary>
        /// It takes only the entities and no provider argument, unlike AddEntityDefaultKeyProvider.
        /// </summary>
        void RemoveEntityDefaultKeyProvider(Sdk.Types.V1.VIObject[] entities);

        #endregion PowerCLI command support methods
    }

    /// <summary>
    /// Manages NFS users on hosts. NfsUserInterop derives from the SDK VersionedObjectInterop
    /// rather than StorageObjectInterop.
    /// </summary>
    public interface NfsService
    {
        /// <summary>
        /// This creates one user on one host. force has no default, so callers must always state
        /// it.
        /// </summary>
        NfsUserInterop NewNfsUser(string Username,
            SecureString password,
            VMHostInterop host,
            bool force);

        /// <summary>
        /// Besides the users, the only value this takes is a single password, which is passed for
        /// the whole array.
        /// </summary>
        IEnumerable<NfsUserInterop> SetNfsUser(NfsUserInterop[] nfsUsers,
            SecureString password);

        /// <summary>
        /// Neither filter has a default, so both must be supplied, unlike the optional filters of
        /// the SMS and SPBM lookups.
        /// </summary>
        IEnumerable<NfsUserInterop> GetNfsUser(string[] Username,
            VMHostInterop[] host);

        void RemoveNfsUser(NfsUserInterop[] nfsUsers);
    }

    /// <summary>
    /// Declares lookups of VASA providers, storage arrays and vVol storage containers, plus
    /// provider registration. Most of these lookups accept a refresh flag.
    /// </summary>
    public interface SmsStorageService
    {
        /// <summary>
        /// refresh has no default in the by-Id and by-LUN forms, while the name-based lookups
        /// default it to false.
        /// </summary>
        IEnumerable<VasaStorageArrayInterop> GetVasaStorageArrayById(string[] id,
            bool refresh);

        /// <summary>
        /// The filter is typed as the ViCore ScsiLun, so arrays can be looked up from host storage
        /// LUN objects.
        /// </summary>
        IEnumerable<VasaStorageArrayInterop> GetVasaStorageArrayByLun(ViCore.Types.V1.Host.Storage.Scsi.ScsiLun[] lun,
            bool refresh);

        /// <summary>
        /// All four parameters are optional, so a call with none is valid, and the provider and
        /// storage container filters can be combined.
        /// </summary>
        IEnumerable<VasaStorageArrayInterop> GetVasaStorageArray(string[] name = null,
            VasaProvider[] provider = null,
            VvolStorageContainer[] storageContainer = null,
            bool refresh = false);

        IEnumerable<VasaProviderInterop> GetVasaProviderById(string[] id,
            bool refresh);

        IEnumerable<VasaProviderInterop> GetVasaProviderByName(string[] name = null,
            VvolStorageContainer[] storageContainer = null,
            bool refresh = false);

        /// <summary>
        /// force has no default, and the password is passed as a SecureString alongside the URL,
        /// username and certificate string.
        /// </summary>
        VasaProviderInterop RegisterVasaProvider(string name,
            string description,
            string certificate,
            string url,
            string username,
            SecureString password,
            bool force);

        /// <summary>
        /// It takes one provider, unlike every Remove method in this file, each of which takes an
        /// array.
        /// </summary>
        void UnregisterVasaProvider(VasaProvider vasaProvider);

        /// <summary>
        /// It has no refresh flag, unlike the VASA provider and array lookups.
        /// </summary>
        IEnumerable<VvolStorageContainerInterop> GetVvolStorageContainer(string[] name = null,
            VasaProvider[] providers = null,
            VasaStorageArray[] storageArrays = null);

        IEnumerable<VvolStorageContainerInterop> GetVvolStorageContainerById(string[] Id);
    }

    /// <summary>
    /// Declares compliance checks and storage policy assignment for entities. The Check and Get
    /// operations have overloads keyed by VIObject entities and by SpbmStoragePolicy. The Set and
    /// Reset methods take SpbmEntityConfiguration objects, which is the kind of object the Get
    /// methods here return.
    /// </summary>
    public interface SpbmComplianceService
    {
        IEnumerable<SpbmEntityConfigurationInterop> CheckCompliance(Sdk.Types.V1.VIObject[] entities);

        /// <summary>
        /// This is the policy-keyed overload of CheckCompliance, and it returns the same
        /// configuration wrapper type as the entity overload.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> CheckCompliance(SpbmStoragePolicy[] policy);

        /// <summary>
        /// It takes only entities; unlike CheckCompliance, there is no policy overload.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> FetchComplianceResult(Sdk.Types.V1.VIObject[] entities);

        IEnumerable<SpbmEntityConfigurationInterop> GetEntityConfiguration(
            Sdk.Types.V1.VIObject[] entities,
            bool checkNow);

        /// <summary>
        /// Only this policy-keyed overload takes the vmsOnly and hardDisksOnly flags; the entity
        /// overload has neither, and checkNow has no default in either.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> GetEntityConfiguration(
            SpbmStoragePolicy[] policy,
            bool checkNow,
            bool vmsOnly,
            bool hardDisksOnly);

        /// <summary>
        /// This is the datastore variant, and unlike SetEntityConfiguration it takes no replication
        /// group.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> SetDatastoreConfiguration(
            SpbmEntityConfiguration[] configuration,
            SpbmStoragePolicy storagePolicy);

        /// <summary>
        /// replicationGroup defaults to null, so it can be omitted.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> SetEntityConfiguration(
            SpbmEntityConfiguration[] configuration,
            SpbmStoragePolicy storagePolicy,
            SpbmReplicationGroup replicationGroup = null);

        /// <summary>
        /// It takes only the configurations, with no policy argument.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> ResetEntityConfiguration(SpbmEntityConfiguration[] configuration);

        /// <summary>
        /// This is the singular form: one entity goes in and one configuration wrapper comes out,
        /// rather than an enumerable.
        /// </summary>
        SpbmEntityConfigurationInterop GetConfigurationObjectForEntity(Sdk.Types.V1.VIObject entity);

        /// <summary>
        /// Its inputs are the same as SetEntityConfiguration except that there is no replication
        /// group.
        /// </summary>
        IEnumerable<SpbmEntityConfigurationInterop> SetEntityConfigurationForAutoRg(
            SpbmEntityConfiguration[] spbmEntityConfiguration,
            SpbmStoragePolicy storagePolicy);
    }

    /// <summary>
    /// Declares placement queries over a caller-supplied set of storage hubs. hubsToSearch is
    /// required in both methods.
    /// </summary>
    public interface SpbmPlacementSolverService
    {
        IEnumerable<StorageResourceInterop> GetMatchingHub(
            StorageResourceInterop[] hubsToSearch,
            string profileId);

        /// <summary>
        /// It takes rule sets and optional common rules in place of a profile Id, the same rule
        /// types that NewSpbmStoragePolicy accepts.
        /// </summary>
        IEnumerable<StorageResourceInterop> GetMatchingHubWithSpec(
            StorageResourceInterop[] hubsToSearch,
            SpbmRuleSet[] ruleSets,
            SpbmRule[] commonRule = null);
    }

    /// <summary>
    /// Declares lookup, construction, editing, removal, import and export of storage policies.
    /// Rules come from NewSpbmRule and are grouped by NewSpbmRuleSet, and their wrappers extend
    /// SpbmRule and SpbmRuleSet. They can therefore be passed into NewSpbmStoragePolicy or
    /// SetSpbmStoragePolicy, whose returned policy wrappers can in turn be passed back wherever a
    /// SpbmStoragePolicy is expected.
    /// </summary>
    public interface SpbmProfileService
    {
        IEnumerable<SpbmStoragePolicyInterop> GetStoragePolicyById(
            string[] policyIdList);

        /// <summary>
        /// All six filters are optional. requirement and resource default to false rather than
        /// null, and tagList takes ViCore Tag objects.
        /// </summary>
        IEnumerable<SpbmStoragePolicyInterop> GetStoragePolicy(
            bool requirement = false,
            bool resource = false,
            string[] nameList = null,
            string[] namespaceList = null,
            SpbmCapability[] capabilityList = null,
            ViCore.Types.V1.Tagging.Tag[] tagList = null);

        /// <summary>
        /// profileCategory is nullable but has no default, so a caller must pass it, possibly as
        /// null. It returns bare identifier strings rather than policy objects.
        /// </summary>
        IEnumerable<string> GetStoragePolicyId(
        SpbmStoragePolicyCategoryType? profileCategory);

        /// <summary>
        /// value is typed object, so the interface places no constraint on its type.
        /// </summary>
        SpbmRuleInterop NewSpbmRule(
            SpbmCapability spbmCapability,
            object value);

        /// <summary>
        /// This tag-based overload combines a tag array with an operator instead of a capability
        /// and value.
        /// </summary>
        SpbmRuleInterop NewSpbmRule(
            ViCore.Types.V1.Tagging.Tag[] tags,
            SpbmOperatorType spbmOperator);

        SpbmRuleSetInterop NewSpbmRuleSet(
            SpbmRule[] rules,
            string name);

        /// <summary>
        /// entityType is a plain string rather than an enum.
        /// </summary>
        IEnumerable<VIObjectInterop> GetAssociatedEntity(
            string profileId,
            string entityType);

        SpbmStoragePolicyInterop NewSpbmStoragePolicy(string name,
            string description,
            SpbmRuleSet[] ruleSets,
            SpbmRule[] commonRule);

        /// <summary>
        /// It takes the existing policy plus the same name, description, rule set and common rule
        /// parameters as NewSpbmStoragePolicy.
        /// </summary>
        SpbmStoragePolicyInterop SetSpbmStoragePolicy(SpbmStoragePolicy policy,
            string name,
            string description,
            SpbmRuleSet[] ruleSets,
            SpbmRule[] commonRule);

        /// <summary>
        /// Outcomes come back as SpbmProfileOperationResultInterop objects rather than as the
        /// removed policies.
        /// </summary>
        IEnumerable<SpbmProfileOperationResultInterop> RemoveSpbmStoragePolicy(SpbmStoragePolicy[] policy);

        IEnumerable<SpbmCapabilityInterop> GetSpbmCapability(
            string[] nameList = null,
            string[] categoryList = null,
            SpbmLineOfServiceType[] lineOfService = null);

        /// <summary>
        /// One entity goes in and one policy wrapper comes out.
        /// </summary>
        SpbmStoragePolicyInterop GetAssociatedStoragePolicy(
            Sdk.Types.V1.VIObject entity);


        /// <summary>
        /// It returns a System.IO.FileInfo, and force has no default.
        /// </summary>
        FileInfo ExportStoragePolicy(string filePath, SpbmStoragePolicy storagePolicy, bool force);

        /// <summary>
        /// Unlike ExportStoragePolicy, it takes no force flag; a name and a description accompany
        /// the file path.
        /// </summary>
        SpbmStoragePolicyInterop ImportStoragePolicy(string filePath, string name, string description);

        IEnumerable<SpbmStoragePolicyInterop> GetDefaultStoragePolicy(StorageResourceInterop[] placementHubs);

        /// <summary>
        /// This is the setter counterpart of GetDefaultStoragePolicy: a single policy is given for
        /// every hub in the array.
        /// </summary>
        void SetDatastoreDefaultStoragePolicy(SpbmStoragePolicyInterop storagePolicy,
            StorageResourceInterop[] placementHubs);
    }
}
