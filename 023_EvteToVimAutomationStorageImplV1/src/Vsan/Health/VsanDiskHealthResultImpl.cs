/*
 * Carries the health figures of one disk as a read-only record that satisfies both the interop and
 * the public disk health interface. The caller supplies all 26 values to the constructor, which
 * copies them into readonly fields. Apart from KmsCluster, each property returns its field with no
 * conversion. KmsCluster calls the shared obsolete-warning helper and then returns the same key
 * provider that KeyProvider exposes. Because the class implements VsanDiskHealthResult, its
 * instances fit the disk arrays held by the host disk health and host encryption health results.
 */
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

using InteropDiskHealthResult = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanDiskHealthResultInterop;
using PublicDiskHealthResult = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanDiskHealthResult;
using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    internal class VsanDiskHealthResultImpl :
        InteropDiskHealthResult,
        PublicDiskHealthResult
    {
        /// <summary>
        /// _disk ties the other values to one disk, and it is not checked for null.
        /// </summary>
        private readonly VsanDisk _disk;
        /// <summary>
        /// The nullable value fields accept null from the caller and return it unchanged, so code
        /// that reads CapacityGB, CongestionValue and the other nullable properties must handle a
        /// missing value.
        /// </summary>
        private readonly decimal? _capacityGB;
        private readonly string _capacityHealth;
        private readonly string _compLimitHealth;
        private readonly string _congestionArea;
        private readonly string _congestionHealth;
        private readonly int? _congestionValue;
        private readonly VsanDedupScope? _dedupScope;
        private readonly string _dedupUsageHealth;
        private readonly int? _diskFormatVersion;
        /// <summary>
        /// _inCmmds and _inVsi are plain bool, unlike the nullable flags around them, so the
        /// constructor needs a definite true or false for each and a reader can never see them as
        /// missing.
        /// </summary>
        private readonly bool _inCmmds;
        private readonly bool _inVsi;
        private readonly bool? _isAllFlash;
        private readonly long? _maxComponents;
        private readonly string _metadataHealth;
        private readonly string _operationalHealth;
        private readonly string _operationalHealthDescription;
        private readonly long? _reservedCapacityBytes;
        /// <summary>
        /// Capacity is named in mixed units: _capacityGB is a decimal named in gigabytes, while
        /// reserved and used capacity are long values named in bytes. Converting to one unit is
        /// needed before comparing them.
        /// </summary>
        private readonly long? _usedCapacityBytes;
        private readonly long? _usedComponents;
        private readonly string _kekId;
        private readonly long? _dekGenerationId;
        private readonly bool? _encryptedUnlocked;
        private readonly bool? _encryptionEnabled;
        private readonly KeyProvider _keyProvider;
        /// <summary>
        /// The issue array is stored and returned by reference. A change made to it after
        /// construction, by the caller or by a reader of EncryptionIssue, shows through this
        /// object.
        /// </summary>
        private readonly VsanEncryptionIssueType[] _encryptionIssue;

        /// <summary>
        /// No argument is validated, so nulls, empty strings and empty arrays are all accepted and
        /// stored as given.
        /// </summary>
        public VsanDiskHealthResultImpl(
            VsanDisk disk,
            decimal? capacityGB,
            string capacityHealth,
            string compLimitHealth,
            string congestionArea,
            string congestionHealth,
            int? congestionValue,
            VsanDedupScope? dedupScope,
            string dedupUsageHealth,
            int? diskFormatVersion,
            bool inCmmds,
            bool inVsi,
            bool? isAllFlash,
            long? maxComponents,
            string metadataHealth,
            string operationalHealth,
            string operationalHealthDescription,
            long? reservedCapacityBytes,
            long? usedCapacityBytes,
            long? usedComponents,
            string kekId,
            long? dekGenerationId,
            bool? encryptedUnlocked,
            bool? encryptionEnabled,
            KeyProvider keyProvider,
            VsanEncryptionIssueType[] encryptionIssue)
        {
            _disk = disk;
            _capacityGB = capacityGB;
            _capacityHealth = capacityHealth;
            _compLimitHealth = compLimitHealth;
            _congestionArea = congestionArea;
            _congestionHealth = congestionHealth;
            _congestionValue = congestionValue;
            _dedupScope = dedupScope;
            _dedupUsageHealth = dedupUsageHealth;
            _diskFormatVersion = diskFormatVersion;
            _inCmmds = inCmmds;
            _inVsi = inVsi;
            _isAllFlash = isAllFlash;
            _maxComponents = maxComponents;
            _metadataHealth = metadataHealth;
            _operationalHealth = operationalHealth;
            _operationalHealthDescription = operationalHealthDescription;
            _reservedCapacityBytes = reservedCapacityBytes;
            _usedCapacityBytes = usedCapacityBytes;
            _usedComponents = usedComponents;
            _kekId = kekId;
            _dekGenerationId = dekGenerationId;
            _encryptedUnlocked = encryptedUnlocked;
            _encryptionEnabled = encryptionEnabled;
            _keyProvider = keyProvider;
            _encryptionIssue = encryptionIssue;
        }

        #region VsanDiskHealthResult Members

        public VsanDisk Disk
        {
            get
            {
                return _disk;
            }
        }

        public decimal? CapacityGB
        {
            get
            {
                return _capacityGB;
            }
        }

        public string CapacityHealth
        {
            get
            {
                return _capacityHealth;
            }
        }

        /// <summary>
        /// Returns the value passed to the constructor as compLimitHealth; the property name
        /// differs from the parameter name.
        /// </summary>
        public string ComponentLimitHealth
        {
            get
            {
                return _compLimitHealth;
            }
        }

        public string CongestionArea
        {
            get
            {
                return _congestionArea;
            }
        }

        public string CongestionHealth
        {
            get
            {
                return _congestionHealth;
            }
        }

        public int? CongestionValue
        {
            get
            {
                return _congestionValue;
            }
        }

        public VsanDedupScope? DedupScope
        {
            get
            {
                return _dedupScope;
            }
        }

        public string DedupUsageHealth
        {
            get
            {
                return _dedupUsageHealth;
            }
        }

        public int? DiskFormatVersion
        {
            get
            {
                return _diskFormatVersion;
            }
        }

        public bool InCmmds
        {
            get
            {
                return _inCmmds;
            }
        }

        public bool InVsi
        {
            get
            {
                return _inVsi;
            }
        }

        public bool? IsAllFlash
        {
            get
            {
                return _isAllFlash;
            }
        }

        public long? MaxComponents
        {
            get
            {
                return _maxComponents;
            }
        }

        public string MetadataHealth
        {
            get
            {
                return _metadataHealth;
            }
        }

        public string OperationalHealth
        {
            get
            {
                return _operationalHealth;
            }
        }

        public string OperationalHealthDescription
        {
            get
            {
                return _operationalHealthDescription;
            }
        }

        public long? ReservedCapacityBytes
        {
            get
            {
                return _reservedCapacityBytes;
            }
        }

        public long? UsedCapacityBytes
        {
            get
            {
                return _usedCapacityBytes;
            }
        }

        /// <summary>
        /// Returns the value passed as usedComponents. Like MaxComponents it is nullable, and
        /// either one can be null on its own.
        /// </summary>
        public long? NumUsedComponents
        {
            get 
            {
                return _usedComponents;
            }
        }

        public string KekId
        {
            get
            {
                return _kekId;
            }
        }

        public long? DekGenerationId
        {
            get
            {
                return _dekGenerationId;
            }
        }

        public bool? EncryptedUnlocked
        {
            get
            {
                return _encryptedUnlocked;
            }
        }

        public bool? EncryptionEnabled
        {
            get
            {
                return _encryptionEnabled;
            }
        }

        /// <summary>
        /// Each read calls the obsolete-warning helper with the KmsCluster resource message and
        /// true before it returns _keyProvider. This getter therefore has a side effect that
        /// KeyProvider lacks, and any code that reads every property triggers that side effect.
        /// </summary>
        public KeyProvider KmsCluster
        {
            get
            {
                // The call comes before the return, so the helper runs even when _keyProvider is
                // null.
                BaseCmdlet.MessageHelper.WriteObsoleteWarning(Strings.VsanImpl_VsanDiskHealthResultImpl_KmsCluster_Obsolete, true);
                return _keyProvider;
            }
        }

        /// <summary>
        /// Returns the same object as KmsCluster but skips the warning call.
        /// </summary>
        public KeyProvider KeyProvider
        {
            get
            {
                return _keyProvider;
            }
        }

        public VsanEncryptionIssueType[] EncryptionIssue
        {
            get
            {
                return _encryptionIssue;
            }
        }

        #endregion
    }
}
