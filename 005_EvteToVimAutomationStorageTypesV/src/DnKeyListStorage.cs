/*
 * Holds a fixed list of storage type names as string constants, each value spelled exactly like
 * its constant's name, many of them matching interface names used in this document such as
 * KeyManagementServer, VasaProvider and SpbmStoragePolicy. Nothing is computed; callers read the
 * fields directly.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1
{
    /// <summary>
    /// The members are const, so their values are copied into every assembly that uses them at
    /// compile time, and changing a value here needs those callers rebuilt. The strings are literal
    /// text rather than nameof, so renaming a constant leaves its value unchanged.
    /// </summary>
    public static class DnKeyListStorage
    {
        public const string CnsVolume = "CnsVolume";
        public const string KeyManagementServer = "KeyManagementServer";
        public const string KeyProvider = "KeyProvider";
        public const string SmsTask = "SmsTask";
        public const string SpbmCapability = "SpbmCapability";
        public const string SpbmEntityConfiguration = "SpbmEntityConfiguration";
        public const string SpbmFaultDomain = "SpbmFaultDomain";
        public const string SpbmPointInTimeReplica = "SpbmPointInTimeReplica";
        public const string SpbmReplicationGroup = "SpbmReplicationGroup";
        public const string SpbmStoragePolicy = "SpbmStoragePolicy";
        public const string SpbmStoragePolicyComponent = "SpbmStoragePolicyComponent";
        public const string VAIOFilter = "VAIOFilter";
        public const string VasaProvider = "VasaProvider";
        public const string VasaStorageArray = "VasaStorageArray";
        public const string VDisk = "VDisk";
        public const string VsanClusterConfiguration = "VsanClusterConfiguration";
        public const string VsanComponent = "VsanComponent";
        public const string VsanDisk = "VsanDisk";
        public const string VsanStoragePoolDisk = "VsanStoragePoolDisk";
        public const string VsanDirectDisk = "VsanDirectDisk";
        public const string VsanDiskGroup = "VsanDiskGroup";
        public const string VsanFaultDomain = "VsanFaultDomain";
        public const string VsanFileServiceDomain = "VsanFileServiceDomain";
        public const string VsanFileShare = "VsanFileShare";
        public const string VsanFileShareSnapshot = "VsanFileShareSnapshot";
        public const string VsanIscsiInitiatorGroup = "VsanIscsiInitiatorGroup";
        public const string VsanIscsiInitiatorGroupTargetAssociation = "VsanIscsiInitiatorGroupTargetAssociation";
        public const string VsanIscsiLun = "VsanIscsiLun";
        public const string VsanIscsiTarget = "VsanIscsiTarget";
        public const string VsanObject = "VsanObject";
        public const string VsanRestorePoint = "VsanRestorePoint";
        public const string VvolStorageContainer = "VvolStorageContainer";
    }
}
