/*
 * Converts CNS volume data between the storage module's own types and the Vsan view objects.
 * Paired methods map each enum to the server's type string and back, and any string they do not
 * recognise falls back to the enum's unknown member. ConvertCnsVolumeMetadataToView builds view
 * metadata from module metadata. ConvertViewToCnsVolume goes the other way: it rebuilds interop
 * metadata from a view volume, then looks up the backing virtual disk or file share through the
 * client's services and picks a datastore from the caller's list. It returns null when a required
 * lookup fails.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.Vsan.Views;
using CnsClusterFlavor = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsClusterFlavor;
using CnsClusterType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsClusterType;
using CnsKubernetesEntityType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsKubernetesEntityType;
using CnsVolumeType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsVolumeType;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
    /// <summary>
    /// Has only static members and holds no state, so its methods can be called in any order and
    /// from several callers at once.
    /// </summary>
    class CnsProxyObjectHelper
    {
        /// <summary>
        /// Maps a flavor to the server string, for example Guest to "GUEST_CLUSTER"; an enum value
        /// not covered by the four cases leaves retStr null.
        /// </summary>
        internal static string GetClusterFlavorString(CnsClusterFlavor flavor)
        {
            string retStr = null;
            switch (flavor)
            {
                case CnsClusterFlavor.Guest:
                    retStr = "GUEST_CLUSTER";
                    break;
                case CnsClusterFlavor.Vanilla:
                    retStr = "VANILLA";
                    break;
                case CnsClusterFlavor.Workload:
                    retStr = "WORKLOAD";
                    break;
                case CnsClusterFlavor.Unknown:
                    // GetClusterFlavor has no case for this literal, so it keeps its default and
                    // still reads it back as Unknown.
                    retStr = "ClusterFlavor_Unknown\t";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Inverse of GetClusterFlavorString; matching is exact and case-sensitive, and null or any
        /// unmatched string, such as "guest_cluster", returns Unknown.
        /// </summary>
        internal static CnsClusterFlavor GetClusterFlavor(string flavorString)
        {
            CnsClusterFlavor flavor = CnsClusterFlavor.Unknown;
            switch (flavorString)
            {
                case "GUEST_CLUSTER":
                    flavor = CnsClusterFlavor.Guest;
                    break;
                case "VANILLA":
                    flavor = CnsClusterFlavor.Vanilla;
                    break;
                case "WORKLOAD":
                    flavor = CnsClusterFlavor.Workload;
                    break;
            }
            return flavor;
        }

        /// <summary>
        /// Only Kubernetes and CLUSTERTYPE_UNKNOWN have strings; any other value returns null.
        /// </summary>
        internal static string GetClusterTypeString(CnsClusterType flavor)
        {
            string retStr = null;
            switch (flavor)
            {
                case CnsClusterType.Kubernetes:
                    retStr = "KUBERNETES";
                    break;
                case CnsClusterType.CLUSTERTYPE_UNKNOWN:
                    retStr = "ClusterType_Unknown";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison, so "kubernetes" or null yields
        /// CLUSTERTYPE_UNKNOWN.
        /// </summary>
        internal static CnsClusterType GetClusterType(string typeStirng)
        {
            CnsClusterType cnsClusterType = CnsClusterType.CLUSTERTYPE_UNKNOWN;
            if (typeStirng == "KUBERNETES")
            {
                cnsClusterType = CnsClusterType.Kubernetes;
            }
            return cnsClusterType;
        }

        /// <summary>
        /// PVC, PV and Pod map to the server's entity type names; a value outside the four cases
        /// returns null.
        /// </summary>
        internal static string GetKubernetesEntityTypeString(CnsKubernetesEntityType flavor)
        {
            string retStr = null;
            switch (flavor)
            {
                case CnsKubernetesEntityType.PVC:
                    retStr = "PERSISTENT_VOLUME_CLAIM";
                    break;
                case CnsKubernetesEntityType.PV:
                    retStr = "PERSISTENT_VOLUME";
                    break;
                case CnsKubernetesEntityType.Pod:
                    retStr = "POD";
                    break;
                case CnsKubernetesEntityType.Unknown:
                    retStr = "KubernetesEntityType_Unknown";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Inverse of GetKubernetesEntityTypeString; "KubernetesEntityType_Unknown", null and any
        /// other unmatched string all give Unknown.
        /// </summary>
        internal static CnsKubernetesEntityType GetKubernetesEntityType(string typeString)
        {
            CnsKubernetesEntityType flavor = CnsKubernetesEntityType.Unknown;
            switch (typeString)
            {
                case "PERSISTENT_VOLUME_CLAIM":
                    flavor = CnsKubernetesEntityType.PVC;
                    break;
                case "PERSISTENT_VOLUME":
                    flavor = CnsKubernetesEntityType.PV;
                    break;
                case "POD":
                    flavor = CnsKubernetesEntityType.Pod;
                    break;
            }
            return flavor;
        }

        /// <summary>
        /// The returned strings are the server's volume type names; GetVolumeType reads them back.
        /// </summary>
        internal static string GetVolumeTypeString(CnsVolumeType cnsVolumeType)
        {
            string retStr = null;
            switch (cnsVolumeType)
            {
                case CnsVolumeType.Block:
                    retStr = "BLOCK";
                    break;
                case CnsVolumeType.File:
                    retStr = "FILE";
                    break;
                // GetVolumeType has no case for this literal, so it maps back to
                // VOLUMETYPE_UNKNOWN through that method's default.
                case CnsVolumeType.VOLUMETYPE_UNKNOWN:
                    retStr = "VolumeType_Unknown";
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Null or an unmatched string leaves VOLUMETYPE_UNKNOWN.
        /// </summary>
        internal static CnsVolumeType GetVolumeType(string typeStirng)
        {
            CnsVolumeType cnsVolumeType = CnsVolumeType.VOLUMETYPE_UNKNOWN;
            switch (typeStirng)
            {
                case "BLOCK":
                    cnsVolumeType = CnsVolumeType.Block;
                    break;
                case "FILE":
                    cnsVolumeType = CnsVolumeType.File;
                    break;
            }
            return cnsVolumeType;
        }

        /// <summary>
        /// Null input returns null and an empty Hashtable gives an empty array. Every key and value
        /// is cast to string, so a non-string entry throws InvalidCastException. The array order
        /// follows Hashtable enumeration, which is not insertion order.
        /// </summary>
        internal static KeyValue[] ConvertHashtableToKeyValue(Hashtable tab)
        {
            if (tab == null)
            {
                return null;
            }
            // The array is sized from Count, so the counter fills each slot exactly once during
            // the single pass.
            KeyValue[] keyValuePair = new KeyValue[tab.Count];
            int count = 0;
            foreach (DictionaryEntry entry in tab)
            {
                KeyValue kvPair = new KeyValue();
                kvPair.Key = (string)entry.Key;
                kvPair.Value = (string)entry.Value;
                keyValuePair[count] = kvPair;
                count++;
            }
            return keyValuePair;
        }

        /// <summary>
        /// Expects ContainerCluster to hold at least one element, because element 0 is read before
        /// any loop runs, and expects CnsEntityMetadata to be non-null.
        /// </summary>
        internal static EvteTo.Vsan.Views.CnsVolumeMetadata ConvertCnsVolumeMetadataToView(EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsVolumeMetadata cnsVolumeMetadata)
        {
            // The first cluster goes into the singular ContainerCluster field. With clusters A and
            // B, this field gets a copy of A while ContainerClusterArray gets separate copies of A
            // and B.
            EvteTo.Vsan.Views.CnsContainerCluster viewCluster = new EvteTo.Vsan.Views.CnsContainerCluster
            {
                ClusterFlavor = GetClusterFlavorString(cnsVolumeMetadata.ContainerCluster[0].ClusterFlavor),
                ClusterId = cnsVolumeMetadata.ContainerCluster[0].KubernetesClusterId,
                ClusterType = GetClusterTypeString(cnsVolumeMetadata.ContainerCluster[0].ClusterType),
                VSphereUser = cnsVolumeMetadata.ContainerCluster[0].VSphereUser
            };

            List<EvteTo.Vsan.Views.CnsContainerCluster> viewClusters
                = new List<EvteTo.Vsan.Views.CnsContainerCluster>();
            foreach (var cluster in cnsVolumeMetadata.ContainerCluster)
            {
                viewClusters.Add(
                    new EvteTo.Vsan.Views.CnsContainerCluster
                    {
                        ClusterFlavor = GetClusterFlavorString(cluster.ClusterFlavor),
                        ClusterId = cluster.KubernetesClusterId,
                        ClusterType = GetClusterTypeString(cluster.ClusterType),
                        VSphereUser = cluster.VSphereUser
                    });
            }

            List<EvteTo.Vsan.Views.CnsKubernetesEntityMetadata> viewMetadata
                = new List<EvteTo.Vsan.Views.CnsKubernetesEntityMetadata>();
            // Every entry must be a CnsKubernetesEntityMetadataImpl, since its members are read
            // through the result of the as-cast.
            foreach (var entity in cnsVolumeMetadata.CnsEntityMetadata)
            {
                var entityImpl = entity as CnsKubernetesEntityMetadataImpl;
                List<EvteTo.Vsan.Views.CnsKubernetesEntityReference> refedEntities
                    = new List<EvteTo.Vsan.Views.CnsKubernetesEntityReference>();
                // A null ReferredEntity becomes an empty array in the view rather than null.
                if (entityImpl.ReferredEntity != null)
                {
                    foreach (var refedEntity in entityImpl.ReferredEntity)
                    {
                        refedEntities.Add(new EvteTo.Vsan.Views.CnsKubernetesEntityReference
                        {
                            ClusterId = refedEntity.KubernetesClusterId,
                            EntityName = refedEntity.EntityName,
                            EntityType = GetKubernetesEntityTypeString(refedEntity.EntityType),
                            Namespace = refedEntity.Namespace
                        });
                    }
                }

                // Labels come from ConvertHashtableToKeyValue, so a null Label stays null here
                // while an empty one gives an empty array.
                viewMetadata.Add(new EvteTo.Vsan.Views.CnsKubernetesEntityMetadata
                {
                    EntityType = GetKubernetesEntityTypeString(entityImpl.EntityType),
                    Namespace = entityImpl.Namespace,
                    ReferredEntity = refedEntities.ToArray(),
                    ClusterId = entityImpl.KubernetesClusterId,
                    EntityName = entityImpl.EntityName,
                    Labels = ConvertHashtableToKeyValue(entityImpl.Label),
                });
            }

            EvteTo.Vsan.Views.CnsVolumeMetadata viewCnsVolumeMetadata = new EvteTo.Vsan.Views.CnsVolumeMetadata
            {
                ContainerCluster = viewCluster,
                ContainerClusterArray = viewClusters.ToArray(),
                EntityMetadata = viewMetadata.ToArray(),
            };

            return viewCnsVolumeMetadata;
        }

        /// <summary>
        /// Rebuilds interop metadata and compliance status, then branches on volume type to resolve
        /// the backing object. It returns null when no datastore URL matches for a block volume,
        /// when the vdisk or file share is not found, or when the file id is missing. The last
        /// three cases also write a line to the console.
        /// </summary>
        internal static CnsVolumeInterop ConvertViewToCnsVolume(
            EvteTo.Vsan.Views.CnsVolume volume, StorageClientImpl _client, EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore[] datastores)
        {
            List<EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns.CnsEntityMetadataInterop> entityMetadatas
                = new List<EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns.CnsEntityMetadataInterop>();
            // Mirrors the entity loop in ConvertCnsVolumeMetadataToView, turning entity type
            // strings back into enum values.
            foreach (EvteTo.Vsan.Views.CnsKubernetesEntityMetadata entity in volume.Metadata.EntityMetadata)
            {
                List<CnsKubernetesEntityReferenceInterop> refedEntities
                    = new List<CnsKubernetesEntityReferenceInterop>();
                // A null ReferredEntity in the view gives an empty reference array here as well.
                if (entity.ReferredEntity != null)
                {
                    foreach (var refedEntity in entity.ReferredEntity)
                    {
                        refedEntities.Add(
                            new CnsKubernetesEntityReferenceImpl(
                                refedEntity.ClusterId,
                                refedEntity.EntityName,
                                GetKubernetesEntityType(refedEntity.EntityType),
                                refedEntity.Namespace
                                )
                            );
                    }
                }
                entityMetadatas.Add(
                    new CnsKubernetesEntityMetadataImpl(
                        entity.EntityName,
                        GetKubernetesEntityType(entity.EntityType),
                        entity.Namespace,
                        refedEntities.ToArray(),
                        entity.ClusterId,
                        VsanProxyObjectHelper.ConvertKeyValueToHashtable(entity.Labels)
                        )
                    );
            }

            List<CnsContainerClusterInterop> containerClusters
                = new List<CnsContainerClusterInterop>();

            // Only ContainerClusterArray is read; the singular ContainerCluster field is ignored.
            // Unrecognised flavor or type strings become their unknown enum members.
            foreach (var entity in volume.Metadata.ContainerClusterArray)
            {
                containerClusters.Add(
                    new CnsContainerClusterImpl(
                        entity.ClusterId,
                        GetClusterFlavor(entity.ClusterFlavor),
                        GetClusterType(entity.ClusterType),
                        entity.VSphereUser
                        )
                    );
            }

            var cnsVolumeMetadata
                = new CnsVolumeMetadataImpl(entityMetadatas.ToArray(), containerClusters.ToArray());

            // Stays null when the view carries no compliance status.
            SpbmComplianceStatusType? complianceStatus = null;

            if (volume.ComplianceStatus != null)
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException for a name
                // matching no SpbmComplianceStatusType member.
                complianceStatus
                    = (SpbmComplianceStatusType)System.Enum.Parse(
                        typeof(SpbmComplianceStatusType), volume.ComplianceStatus);
            }

            // Block volumes are recognised by the type string "BLOCK" (the enum's name for the value
            // is Block); any other volume type string, including an unrecognised one, takes the
            // file-share branch and its backing details cast.
            if (GetVolumeType(volume.VolumeType) == CnsVolumeType.Block)
            {
                // For a block volume the details must be CnsBlockBackingDetails; the direct cast
                // throws InvalidCastException otherwise.
                var blockBackingDetails = (CnsBlockBackingDetails)volume.BackingObjectDetails;
                // The datastore is chosen by comparing its Info.Url with the volume's
                // DatastoreUrl; a volume on none of the given datastores yields null.
                var ds = datastores.Where(dsView => (dsView.ExtensionData as EvteTo.Vim.Datastore).Info.Url == volume.DatastoreUrl)
                    .FirstOrDefault();
                // Returns null without writing any message when no datastore matches.
                if (ds == null)
                {
                    return null;
                }

                // VDisk id: MoId:DiskUuid
                string[] id = new string[1];
                id[0] = Utilities.ConvertToStringId((ds.ExtensionData as EvteTo.Vim.Datastore).MoRef) +
                          ":" + blockBackingDetails.BackingDiskId;

                // The service takes an array of ids, so the single id is wrapped, and only the
                // first result is used.
                VDiskInterop[] vdisk = _client.VDiskService.GetVDiskById(id).ToArray();
                if (vdisk == null || vdisk.Length == 0)
                {
                    // The failure is reported on the console instead of thrown, and the caller
                    // only sees null.
                    System.Console.WriteLine("VDisk with specified id "+ id[0]+ " does not exist");
                    return null;
                }
                // Capacity comes from the view's backing details and the volume id from
                // VolumeId.Id. The view volume itself is also passed along with the client.
                return new VDiskCnsVolumeImpl(
                    volume.VolumeId.Id,
                    volume.Name,
                    vdisk[0],
                    ds,
                    volume.HealthStatus,
                    complianceStatus,
                    volume.BackingObjectDetails.CapacityInMb,
                    cnsVolumeMetadata,
                    _client,
                    volume);
            }
            else
            {
                // Reached for every type string other than "BLOCK"; the details must then be
                // CnsVsanFileShareBackingDetails, or the cast throws.
                var fileShareDetails = (CnsVsanFileShareBackingDetails)volume.BackingObjectDetails;

                string[] id = new string[1];
                id[0] = fileShareDetails.BackingFileId;

                // A null or empty file id returns null before any service call is made.
                if (id[0] == null || id[0].Length == 0)
                {
                    System.Console.WriteLine(string.Format("Volume {0} BackingObjectDetails BackingFileId does not exist.",volume));
                    return null;
                }

                // Looks up the share with a one-element id array and keeps only the first match.
                var fileShare = _client.VsanService.GetVsanFileShareById(id).ToArray();
                if (fileShare == null || fileShare.Length == 0)
                {
                    System.Console.WriteLine("File share with specified id "+ id[0]+ " does not exist.");
                    return null;
                }
                // The datastore is picked differently from the block branch: the first whose
                // Summary.Type is "vsan", with no URL comparison. If none matches, ds is null and
                // is still passed on, since this branch has no early return for it.
                var ds = datastores.Where(
                    dsView => (dsView.ExtensionData as EvteTo.Vim.Datastore).Summary.Type == "vsan")
                    .FirstOrDefault();

                // Built from the same arguments as the block case, with the file share in place of
                // the vdisk.
                return new FileShareCnsVolumeImpl(
                    volume.VolumeId.Id,
                    volume.Name,
                    fileShare[0],
                    ds,
                    volume.HealthStatus,
                    complianceStatus,
                    volume.BackingObjectDetails.CapacityInMb,
                    cnsVolumeMetadata,
                    _client,
                    volume);
            }
        }
    }
}
