// SRM WSDL types and members the views (015) read and the project lacks, in the generated style, written from their callers.
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer writes and reads each enum member by its name, so every name must match the
    /// wire text exactly, and an incoming value not listed here makes deserialization throw. The
    /// implicit numeric values follow declaration order (queued = 0 through error = 3), so
    /// reordering members changes any numeric use without changing the XML.
    /// </summary>
    [XmlType(Namespace="urn:vim25")] public enum TaskInfoState { queued, running, success, error }
    /// <summary>
    /// This enum is typed in urn:vim25, not urn:srm0 like the SRM enums. The names are the
    /// serialized values, so poweredOff must keep its exact casing to round-trip.
    /// </summary>
    [XmlType(Namespace="urn:vim25")] public enum VirtualMachinePowerState { poweredOff, poweredOn, suspended }
    /// <summary>
    /// The seven names are written verbatim on the wire. Implicit values run uninitialized = 0,
    /// running = 1, cancelled = 2, paused = 3, prompting = 4, completed = 5, error = 6, so
    /// inserting a member shifts every later value.
    /// </summary>
    [XmlType(Namespace="urn:srm0")] public enum SrmApiRecoveryState { uninitialized, running, cancelled, paused, prompting, completed, error }

    [XmlType(Namespace="urn:srm0")] public partial class DeviceGroupId : DynamicData {
        /// <summary>
        /// The identifier travels as a child element of its own typed wrapper, which lets
        /// ReplicationGroupId hold it as deviceGroupId. A null id is omitted from the XML rather
        /// than written as an empty element.
        /// </summary>
        [XmlElement(Order=0)] public string id;
    }
    [XmlType(Namespace="urn:srm0")] public partial class FaultDomainId : DynamicData {
        /// <summary>
        /// This wrapper has the same shape as DeviceGroupId. It is referenced by
        /// SrmVvolDomainInfo.id, SrmVvolGroupDetails.domain, ReplicationGroupId.faultDomainId and
        /// GetUnprotectedVmsRequestType.domains.
        /// </summary>
        [XmlElement(Order=0)] public string id;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmArrayInfo : DynamicData {
        [XmlElement(Order=0)] public string key;
        [XmlElement(Order=1)] public string name;
        /// <summary>
        /// Because this is XmlElement on an array, each entry is written as a sibling peerArray
        /// element with no wrapping element. A null or empty array therefore writes nothing at all.
        /// </summary>
        [XmlElement("peerArray", Order=2)] public SrmArrayInfoPeerArrayInfo[] peerArray;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmArrayInfoPeerArrayInfo : DynamicData {
        /// <summary>
        /// A peer entry carries only a key string; any further details about that peer array are
        /// not held here.
        /// </summary>
        [XmlElement(Order=0)] public string key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmArrayManagerArrayDiscoveryStatus : DynamicData {
        /// <summary>
        /// A null fault is left out of the XML, so readers should test it for null rather than
        /// expect an empty element.
        /// </summary>
        [XmlElement(Order=0)] public LocalizedMethodFault fault;
        /// <summary>
        /// This field has no Specified companion, so it is always written. An unset value goes out
        /// as DateTime.MinValue rather than being omitted.
        /// </summary>
        [XmlElement(Order=1)] public DateTime startTimestamp;
        /// <summary>
        /// XmlSerializer pairs this flag with completeTimestamp by name. When the flag is false
        /// that element is not written, and reading sets it true only when the element is present.
        /// Check it before using completeTimestamp, which otherwise holds its default DateTime.
        /// </summary>
        [XmlIgnore] public bool completeTimestampSpecified;
        [XmlElement(Order=2)] public DateTime completeTimestamp;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmArrayManagerArrayManagerInfo : DynamicData {
        [XmlElement(Order=0)] public string name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmCallout : DynamicData {
        [XmlElement(Order=0)] public string description;
        [XmlElement(Order=1)] public string uuid;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmCommand : SrmCallout {
        [XmlElement(Order=2)] public string command;
        /// <summary>
        /// runInRecoveredVm and timeout are value types with no Specified flag, so both are always
        /// sent. A default timeout goes out as &lt;timeout&gt;0&lt;/timeout&gt;, not as a missing
        /// element.
        /// </summary>
        [XmlElement(Order=3)] public bool runInRecoveredVm;
        [XmlElement(Order=4)] public long timeout;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmDataPrompt : DynamicData {
        [XmlElement(Order=0)] public string key;
        /// <summary>
        /// name and hint are SrmLocalizableString objects (key plus text) rather than plain
        /// strings, so callers read .text for display and may get null if the element was absent.
        /// </summary>
        [XmlElement(Order=1)] public SrmLocalizableString name;
        [XmlElement(Order=2)] public SrmLocalizableString hint;
        /// <summary>
        /// value is the only plain string of the prompt. SrmOpaquePrompt extends this class and
        /// adds its optional flag after this field.
        /// </summary>
        [XmlElement(Order=3)] public string value;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultAlreadyExists : RuntimeFault {
        /// <summary>
        /// Like every fault type here, this class derives from RuntimeFault and adds only its
        /// detail elements. The fault name itself comes from the type, and this field holds the
        /// conflicting name.
        /// </summary>
        [XmlElement(Order=0)] public string name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultArrayManagerInUse : RuntimeFault {
        [XmlElement(Order=0)] public string name;
        /// <summary>
        /// arrayManager is a ManagedObjectReference, so it identifies the object by reference. The
        /// display name is carried separately in name.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference arrayManager;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultArrayNotFound : RuntimeFault {
        /// <summary>
        /// The three strings are written in the order id, siteName, siteUuid. Code that maps this
        /// fault to SrmFaultPeerArrayNotFound must go by field name, since that type orders its
        /// site fields the other way round.
        /// </summary>
        [XmlElement(Order=0)] public string id;
        [XmlElement(Order=1)] public string siteName;
        [XmlElement(Order=2)] public string siteUuid;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultArrayPairInUse : RuntimeFault {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string id;
        [XmlElement(Order=2)] public string peerId;
        [XmlElement(Order=3)] public string peerName;
        /// <summary>
        /// The pair is reported both by strings (name, id, peerId, peerName) and by reference in
        /// arrayPair. SrmFaultArrayPairNotFound has exactly the same layout.
        /// </summary>
        [XmlElement(Order=4)] public ManagedObjectReference arrayPair;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultArrayPairNotFound : RuntimeFault {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string id;
        [XmlElement(Order=2)] public string peerId;
        [XmlElement(Order=3)] public string peerName;
        [XmlElement(Order=4)] public ManagedObjectReference arrayPair;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultCannotMapDvsUplinkPortgroup : RuntimeFault {
        /// <summary>
        /// The fault carries only the reference to the network that could not be mapped.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference network;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultCannotProtectFTSecondaryVm : RuntimeFault {
        /// <summary>
        /// Each VM-level fault in this file pairs a vm reference with a vmName string, so a view
        /// can show the name without resolving the reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultCannotProtectVm : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultCommandFailed : RuntimeFault {
        [XmlElement(Order=0)] public string commandName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDeviceBackingConflict : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
        /// <summary>
        /// unresolvedDevice holds VirtualDevice entries, written as repeated unresolvedDevice
        /// elements. Their extra members (backing, connectable, controllerKey and so on) come from
        /// the VirtualDevice part near the end of this file.
        /// </summary>
        [XmlElement("unresolvedDevice", Order=2)] public VirtualDevice[] unresolvedDevice;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDevicesNotResolved : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
        /// <summary>
        /// This field set is the same as in SrmFaultDeviceBackingConflict, so code formatting one
        /// fault can format the other.
        /// </summary>
        [XmlElement("unresolvedDevice", Order=2)] public VirtualDevice[] unresolvedDevice;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDuplicateArray : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference arrayManager;
        /// <summary>
        /// Two manager references are reported, the one being configured and anotherArrayManager,
        /// together with the adapter's localizable name, its uuid and the array id.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference anotherArrayManager;
        [XmlElement(Order=2)] public SrmLocalizableString sraName;
        [XmlElement(Order=3)] public string sraUuid;
        [XmlElement(Order=4)] public string arrayId;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultHbrProviderFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInsufficientLicensesFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidAdapterConnectionSpec : RuntimeFault {
        /// <summary>
        /// The key string identifies the rejected entry of the connection spec.
        /// </summary>
        [XmlElement(Order=0)] public string key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidFolder : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference target;
        /// <summary>
        /// target is a reference while folderName is plain text. Either can be null and is then
        /// omitted.
        /// </summary>
        [XmlElement(Order=1)] public string folderName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultMissingInventoryMapping : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultMultipleFault : RuntimeFault {
        /// <summary>
        /// A single fault object carries a list of nested LocalizedMethodFault entries, each
        /// written as its own faults element. An empty list writes none.
        /// </summary>
        [XmlElement("faults", Order=0)] public LocalizedMethodFault[] faults;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultNotEmpty : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultNotSuitablePlaceholderDatastore : RuntimeFault {
        /// <summary>
        /// datastore is the reference and name its display string.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference datastore;
        [XmlElement(Order=1)] public string name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultPeerArrayNotFound : RuntimeFault {
        /// <summary>
        /// The write order is id, peerId, siteUuid, siteName. Note that siteUuid precedes siteName
        /// here.
        /// </summary>
        [XmlElement(Order=0)] public string id;
        [XmlElement(Order=1)] public string peerId;
        [XmlElement(Order=2)] public string siteUuid;
        [XmlElement(Order=3)] public string siteName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultProductionVmDeleted : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultProtectionIssue : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRemoteSiteNotInitialized : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultReplicatedArrayPairAlreadyExists : RuntimeFault {
        /// <summary>
        /// The three strings name the adapter (sraUuid) and both ends of the existing pair
        /// (arrayId, peerArrayId).
        /// </summary>
        [XmlElement(Order=0)] public string sraUuid;
        [XmlElement(Order=1)] public string arrayId;
        [XmlElement(Order=2)] public string peerArrayId;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultStorageMatchingFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnableToFindPlaceholderDatastore : RuntimeFault {
        /// <summary>
        /// hostOrCluster is one reference field that may point at either kind of object. Callers
        /// must inspect the reference's type to tell which.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference hostOrCluster;
        [XmlElement(Order=1)] public string name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultVmAlreadyProtected : RuntimeFault {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public string vmName;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultVmNotSupported : RuntimeFault {
        /// <summary>
        /// operation names the attempted action as text. The VM is given both as vmName and as the
        /// vmRef reference.
        /// </summary>
        [XmlElement(Order=0)] public string operation;
        [XmlElement(Order=1)] public string vmName;
        [XmlElement(Order=2)] public ManagedObjectReference vmRef;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmInventoryMappingFolderMapping : DynamicData {
        /// <summary>
        /// The folder, network and resource-pool mappings all pair primaryObject with
        /// secondaryObject. Both are references and may be null independently.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference primaryObject;
        [XmlElement(Order=1)] public ManagedObjectReference secondaryObject;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmInventoryMappingNetworkMapping : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference primaryObject;
        [XmlElement(Order=1)] public ManagedObjectReference secondaryObject;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmInventoryMappingResourcePoolMapping : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference primaryObject;
        [XmlElement(Order=1)] public ManagedObjectReference secondaryObject;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmInventoryMappingTestNetworkMapping : DynamicData {
        /// <summary>
        /// The test-network mapping breaks the primary/secondary pattern: key is the source network
        /// reference and testNetwork its target.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference key;
        [XmlElement(Order=1)] public ManagedObjectReference testNetwork;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmIpSubnetMapperIPSubnetMapping : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference primaryObject;
        [XmlElement(Order=1)] public ManagedObjectReference secondaryObject;
        /// <summary>
        /// Besides the primary and secondary references, each mapping carries an SrmIPMapping in
        /// ipMapping.
        /// </summary>
        [XmlElement(Order=2)] public SrmIPMapping ipMapping;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmLicenseInfo : DynamicData {
        [XmlElement(Order=0)] public string productName;
        [XmlElement(Order=1)] public string productVersion;
        /// <summary>
        /// expiryDays and expiryDate each have a Specified flag, so a license may report either,
        /// both or neither. An unflagged 0 or DateTime default does not mean expiry.
        /// </summary>
        [XmlIgnore] public bool expiryDaysSpecified;
        [XmlElement(Order=2)] public int expiryDays;
        [XmlIgnore] public bool expiryDateSpecified;
        [XmlElement(Order=3)] public DateTime expiryDate;
        /// <summary>
        /// inUseFeatures is written as repeated inUseFeatures elements.
        /// </summary>
        [XmlElement("inUseFeatures", Order=4)] public string[] inUseFeatures;
        [XmlElement(Order=5)] public string editionKey;
        [XmlElement(Order=6)] public string costUnit;
        /// <summary>
        /// total and used are ints with no Specified flag, so they are always written, as 0 when
        /// unset.
        /// </summary>
        [XmlElement(Order=7)] public int total;
        [XmlElement(Order=8)] public int used;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmLocalSiteInfo : DynamicData {
        /// <summary>
        /// All four site fields are strings, and a null value is omitted.
        /// </summary>
        [XmlElement(Order=0)] public string lkpUrl;
        [XmlElement(Order=1)] public string siteName;
        [XmlElement(Order=2)] public string siteUuid;
        [XmlElement(Order=3)] public string vcUrl;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmLocalizableString : DynamicData {
        /// <summary>
        /// key and text are separate elements; text may be null when only a key was sent.
        /// </summary>
        [XmlElement(Order=0)] public string key;
        [XmlElement(Order=1)] public string text;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmOpaquePrompt : SrmDataPrompt {
        /// <summary>
        /// optional follows the four inherited SrmDataPrompt elements (Orders 0 to 3). As a bool
        /// with no Specified flag it is always written.
        /// </summary>
        [XmlElement(Order=4)] public bool optional;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerAddDatastoreResult : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference key;
        /// <summary>
        /// Despite the singular name, fault is an array written as repeated fault elements, one per
        /// failure for the datastore in key.
        /// </summary>
        [XmlElement("fault", Order=1)] public LocalizedMethodFault[] fault;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerComputeResourceInfo : SrmPlaceholderDatastoreManagerObjectInfo {
        /// <summary>
        /// The inherited name and status take Orders 0 and 1, and key continues at 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerDatastoreInfo : SrmPlaceholderDatastoreManagerObjectInfo {
        [XmlElement(Order=2)] public ManagedObjectReference key;
        /// <summary>
        /// capacity and freeSpace are longs that are always written. reservedSpace is sent only
        /// when reservedSpaceSpecified is true, so a 0 there with the flag false means not
        /// reported.
        /// </summary>
        [XmlElement(Order=3)] public long capacity;
        [XmlElement(Order=4)] public long freeSpace;
        [XmlIgnore] public bool reservedSpaceSpecified;
        [XmlElement(Order=5)] public long reservedSpace;
        [XmlElement(Order=6)] public string type;
        /// <summary>
        /// visibleTo lists ComputeResourceInfo entries, each with its own name, status and key.
        /// </summary>
        [XmlElement("visibleTo", Order=7)] public SrmPlaceholderDatastoreManagerComputeResourceInfo[] visibleTo;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerObjectInfo : DynamicData {
        [XmlElement(Order=0)] public string name;
        /// <summary>
        /// status is free text, not an enum, so any value the server sends is kept as is.
        /// </summary>
        [XmlElement(Order=1)] public string status;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo : SrmPlaceholderDatastoreManagerDatastoreInfo {
        /// <summary>
        /// Inherited DatastoreInfo elements are written first, so this fault array follows
        /// visibleTo in the XML even though its Order is 6.
        /// </summary>
        [XmlElement("fault", Order=6)] public LocalizedMethodFault[] fault;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPlaceholderDatastoreManagerRemoveDatastoreResult : DynamicData {
        /// <summary>
        /// Only the references that were not configured are returned; a null array means none.
        /// </summary>
        [XmlElement("notConfigured", Order=0)] public ManagedObjectReference[] notConfigured;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmPrompt : SrmCallout {
        /// <summary>
        /// The prompt adds promptText after the inherited description and uuid.
        /// </summary>
        [XmlElement(Order=2)] public string promptText;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmProtectionGroupDetails : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmProtectionGroupDeviceInfo : DynamicData {
        /// <summary>
        /// The device key is an int, so a default of 0 is always written.
        /// </summary>
        [XmlElement(Order=0)] public int key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmProtectionGroupNetworkDeviceInfo : SrmProtectionGroupDeviceInfo {
        /// <summary>
        /// The network device info adds the network reference after the inherited key.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference network;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmProtectionGroupPlaceholderVmInfo : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        [XmlElement(Order=1)] public ManagedObjectReference folder;
        [XmlElement(Order=2)] public ManagedObjectReference computeResource;
        [XmlElement(Order=3)] public ManagedObjectReference resourcePool;
        [XmlElement(Order=4)] public ManagedObjectReference host;
        [XmlElement(Order=5)] public ManagedObjectReference datacenter;
        /// <summary>
        /// placeholderCreationFault is omitted when null.
        /// </summary>
        [XmlElement(Order=6)] public LocalizedMethodFault placeholderCreationFault;
        /// <summary>
        /// repairNeeded has no Specified flag, so it is always sent and false is indistinguishable
        /// from unset.
        /// </summary>
        [XmlElement(Order=7)] public bool repairNeeded;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmRemoteSite : DynamicData {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string uuid;
        [XmlElement(Order=2)] public string vcHost;
        /// <summary>
        /// vcPort is always written; the reference fields beside it are omitted when null.
        /// </summary>
        [XmlElement(Order=3)] public int vcPort;
        [XmlElement(Order=4)] public string vcInstanceUuid;
        [XmlElement(Order=5)] public string lkpUrl;
        [XmlElement(Order=6)] public string vcUrl;
        /// <summary>
        /// connected is written only when this flag is true, and reading sets it true only if the
        /// element was present. When the flag is false, connected's value says nothing about the
        /// site.
        /// </summary>
        [XmlIgnore] public bool connectedSpecified;
        [XmlElement(Order=7)] public bool connected;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmReplicatedArrayPairDeviceDiscoveryStatus : DynamicData {
        [XmlElement(Order=0)] public LocalizedMethodFault fault;
        /// <summary>
        /// Apart from the peerMatchingFault array, this status has the same layout as
        /// SrmArrayManagerArrayDiscoveryStatus, with completeTimestamp again guarded by its
        /// Specified flag.
        /// </summary>
        [XmlElement("peerMatchingFault", Order=1)] public LocalizedMethodFault[] peerMatchingFault;
        [XmlElement(Order=2)] public DateTime startTimestamp;
        [XmlIgnore] public bool completeTimestampSpecified;
        [XmlElement(Order=3)] public DateTime completeTimestamp;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmReplicatedArrayPairReplicatedRdmInfo : DynamicData {
        [XmlElement(Order=0)] public string key;
        [XmlElement(Order=1)] public string device;
        [XmlElement(Order=2)] public string deviceGroup;
        [XmlElement(Order=3)] public bool stretchedStorage;
        /// <summary>
        /// The Specified flags here are declared after their fields. XmlSerializer matches them to
        /// stretchedStorage and sitePreference by name, not by position, so the declaration order
        /// does not matter.
        /// </summary>
        [XmlIgnore] public bool stretchedStorageSpecified;
        [XmlElement(Order=4)] public bool sitePreference;
        [XmlIgnore] public bool sitePreferenceSpecified;
        [XmlElement(Order=5)] public ManagedObjectReference vm;
        /// <summary>
        /// deviceKey is always written, and an unset value goes out as 0.
        /// </summary>
        [XmlElement(Order=6)] public int deviceKey;
        [XmlElement(Order=7)] public string lunUuid;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmReplicatedDatastore : SrmStorageItemBase {
        /// <summary>
        /// The inherited StorageItemBase elements (stretchedStorage at Order 0,
        /// staticSitePreference at Order 1) precede datastore at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference datastore;
        [XmlElement("extent", Order=3)] public SrmStorageDevicePartition[] extent;
        /// <summary>
        /// sitePreference goes out only when this flag is true.
        /// </summary>
        [XmlIgnore] public bool sitePreferenceSpecified;
        [XmlElement(Order=4)] public bool sitePreference;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteConnectionSpec : DynamicData {
        [XmlElement(Order=0)] public string host;
        /// <summary>
        /// When portSpecified is false, port is not sent at all, so leaving the flag unset drops a
        /// non-zero port.
        /// </summary>
        [XmlIgnore] public bool portSpecified;
        [XmlElement(Order=1)] public int port;
        [XmlElement(Order=2)] public string vcHost;
        /// <summary>
        /// Each thumbprint entry pairs a host with a thumbprint string and is written as its own
        /// thumbprints element.
        /// </summary>
        [XmlElement("thumbprints", Order=3)] public SrmSiteHostThumbprintInfo[] thumbprints;
        /// <summary>
        /// creds is nested as a complete SrmSiteCredentials element, and its user and password are
        /// plain string elements.
        /// </summary>
        [XmlElement(Order=4)] public SrmSiteCredentials creds;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteCredentials : DynamicData {
        [XmlElement(Order=0)] public string user;
        [XmlElement(Order=1)] public string password;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteFaultPairOperationInProgress : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteFaultProtectionStillActive : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteFaultSuOperationInProgress : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteHostThumbprintInfo : DynamicData {
        [XmlElement(Order=0)] public string host;
        [XmlElement(Order=1)] public string thumbprint;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSolutionUserInfo : DynamicData {
        /// <summary>
        /// This type maps a site uuid to a user name.
        /// </summary>
        [XmlElement(Order=0)] public string siteUuid;
        [XmlElement(Order=1)] public string username;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageAdapterInfo : DynamicData {
        [XmlElement(Order=0)] public string uuid;
        [XmlElement(Order=1)] public string installPath;
        /// <summary>
        /// name and vendor are localizable strings, while uuid, installPath, version and helpUrl
        /// are plain text.
        /// </summary>
        [XmlElement(Order=2)] public SrmLocalizableString name;
        [XmlElement(Order=3)] public string version;
        [XmlElement(Order=4)] public SrmLocalizableString vendor;
        [XmlElement(Order=5)] public string helpUrl;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageDevice : SrmStorageDeviceGroupBase {
        /// <summary>
        /// SrmStorageDevice sits two levels down (SrmStorageItemBase, then
        /// SrmStorageDeviceGroupBase), and the inherited elements are written first. The group
        /// fields name the group the device belongs to.
        /// </summary>
        [XmlElement(Order=6)] public string groupId;
        [XmlElement(Order=7)] public string groupName;
        [XmlElement("details", Order=8)] public SrmStorageDeviceDeviceProperty[] details;
        /// <summary>
        /// queryDetailsFault is kept beside details, so a device may carry partial details together
        /// with the fault from querying them.
        /// </summary>
        [XmlElement(Order=9)] public LocalizedMethodFault queryDetailsFault;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageDeviceDeviceProperty : DynamicData {
        /// <summary>
        /// Each device property holds only a localizable name here.
        /// </summary>
        [XmlElement(Order=0)] public SrmLocalizableString name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageDeviceGroup : SrmStorageDeviceGroupBase {
        /// <summary>
        /// devices holds device ids as strings, written as repeated devices elements.
        /// </summary>
        [XmlElement("devices", Order=6)] public string[] devices;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageDeviceGroupBase : SrmStorageItemBase {
        /// <summary>
        /// SrmStorageDevice and SrmStorageDeviceGroup both share these members after the
        /// StorageItemBase flags.
        /// </summary>
        [XmlElement(Order=2)] public string id;
        [XmlElement(Order=3)] public string name;
        [XmlElement(Order=4)] public string role;
        [XmlElement(Order=5)] public string targetKey;
        [XmlElement(Order=6)] public string replicationSettings;
        /// <summary>
        /// A replication-settings query failure is reported here instead of being thrown, so
        /// replicationSettings may be null while this fault is set.
        /// </summary>
        [XmlElement(Order=7)] public LocalizedMethodFault queryReplicationSettingsFault;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageDevicePartition : DynamicData {
        [XmlElement(Order=0)] public string device;
        [XmlElement(Order=1)] public string deviceGroup;
        /// <summary>
        /// partition is an int that is always written.
        /// </summary>
        [XmlElement(Order=2)] public int partition;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageItemBase : DynamicData {
        /// <summary>
        /// Both storage flags are optional. Each bool is sent only when its Specified flag is true,
        /// and subclasses inherit this pairing.
        /// </summary>
        [XmlIgnore] public bool stretchedStorageSpecified;
        [XmlElement(Order=0)] public bool stretchedStorage;
        [XmlIgnore] public bool staticSitePreferenceSpecified;
        [XmlElement(Order=1)] public bool staticSitePreference;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmStorageProviderGroupDetails : SrmProtectionGroupDetails {
        /// <summary>
        /// The storage-provider details add arrayPair after the inherited key.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference arrayPair;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomization : DynamicData {
        /// <summary>
        /// useIpSubnetMapping is written only when its Specified flag is true.
        /// ipCustomizationMappings is a repeated element that holds one spec per site.
        /// </summary>
        [XmlElement("ipCustomizationMappings", Order=0)] public SrmVmIpCustomizationIpCustomizationSpecMapping[] ipCustomizationMappings;
        [XmlIgnore] public bool useIpSubnetMappingSpecified;
        [XmlElement(Order=1)] public bool useIpSubnetMapping;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpAddressInfo : DynamicData {
        [XmlElement(Order=0)] public string address;
        /// <summary>
        /// gateways is shared by the IPv4 and IPv6 address info through this base, and subclasses
        /// add their mask or prefix at Order 2.
        /// </summary>
        [XmlElement("gateways", Order=1)] public string[] gateways;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpCustomizationSpec : DynamicData {
        [XmlElement("dnsSuffixes", Order=0)] public string[] dnsSuffixes;
        [XmlElement(Order=1)] public string hostName;
        /// <summary>
        /// nicCustomizationSpecs may hold the Windows subclass, which adds domainName, netBios and
        /// wins.
        /// </summary>
        [XmlElement("nicCustomizationSpecs", Order=2)] public SrmVmIpCustomizationNicCustomizationSpec[] nicCustomizationSpecs;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpCustomizationSpecMapping : DynamicData {
        [XmlElement(Order=0)] public SrmVmIpCustomizationIpCustomizationSpec ipCustomizationSpec;
        /// <summary>
        /// siteUuid selects which site the paired ipCustomizationSpec applies to.
        /// </summary>
        [XmlElement(Order=1)] public string siteUuid;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpV4AddressInfo : SrmVmIpCustomizationIpAddressInfo {
        /// <summary>
        /// The IPv4 mask is a string, unlike the IPv6 prefix, which is an int.
        /// </summary>
        [XmlElement(Order=2)] public string subnetMask;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpV4AddressSpec : DynamicData {
        [XmlElement(Order=0)] public SrmVmIpCustomizationIpV4AddressInfo staticAddressInfo;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpV6AddressInfo : SrmVmIpCustomizationIpAddressInfo {
        /// <summary>
        /// subnetPrefixLength has no Specified flag, so 0 is written when it is unset.
        /// </summary>
        [XmlElement(Order=2)] public int subnetPrefixLength;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationIpV6AddressSpec : DynamicData {
        [XmlElement(Order=0)] public SrmVmIpCustomizationIpV6AddressInfo staticAddressInfo;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationNicCustomizationSpec : DynamicData {
        /// <summary>
        /// deviceId is always written. The DNS list and the IPv4 and IPv6 spec arrays are each
        /// repeated elements that disappear when null.
        /// </summary>
        [XmlElement(Order=0)] public int deviceId;
        [XmlElement("dnsServerList", Order=1)] public string[] dnsServerList;
        [XmlElement("ipV4AddressSpecs", Order=2)] public SrmVmIpCustomizationIpV4AddressSpec[] ipV4AddressSpecs;
        [XmlElement("ipV6AddressSpecs", Order=3)] public SrmVmIpCustomizationIpV6AddressSpec[] ipV6AddressSpecs;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVmIpCustomizationWindowsNicCustomizationSpec : SrmVmIpCustomizationNicCustomizationSpec {
        [XmlElement(Order=4)] public string domainName;
        [XmlElement(Order=5)] public string netBios;
        /// <summary>
        /// wins is a repeated string element that is written after the inherited NIC members.
        /// </summary>
        [XmlElement("wins", Order=6)] public string[] wins;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolDomainInfo : DynamicData {
        /// <summary>
        /// id is a FaultDomainId wrapper rather than a bare string. The vasaProvider strings
        /// describe the provider for display.
        /// </summary>
        [XmlElement(Order=0)] public FaultDomainId id;
        [XmlElement(Order=1)] public string name;
        [XmlElement(Order=2)] public string description;
        [XmlElement(Order=3)] public string vasaProviderUid;
        [XmlElement(Order=4)] public string vasaProviderVendor;
        [XmlElement(Order=5)] public string vasaProviderModel;
        [XmlElement(Order=6)] public string vasaProviderVersion;
        [XmlElement("sourceReplicationGroups", Order=7)] public SrmVvolReplicationGroupInfo[] sourceReplicationGroups;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolFaultInfo : RuntimeFault {
        /// <summary>
        /// One fault object can carry warnings and errors at the same time as separate repeated
        /// elements.
        /// </summary>
        [XmlElement("warnings", Order=0)] public LocalizedMethodFault[] warnings;
        [XmlElement("errors", Order=1)] public LocalizedMethodFault[] errors;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolFaultVvolProviderFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolGroupDetails : DynamicData {
        [XmlElement(Order=0)] public FaultDomainId domain;
        [XmlElement("replicationGroups", Order=1)] public SrmVvolReplicationGroupInfo[] replicationGroups;
        [XmlElement("protectedVms", Order=2)] public SrmVvolVmInfo[] protectedVms;
        [XmlElement("unprotectedVms", Order=3)] public SrmVvolVmInfo[] unprotectedVms;
        /// <summary>
        /// primary is always written. faults is an SrmVvolFaultInfo and is omitted when null.
        /// </summary>
        [XmlElement(Order=4)] public bool primary;
        [XmlElement(Order=5)] public SrmVvolFaultInfo faults;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolReplicationGroupInfo : DynamicData {
        /// <summary>
        /// replicationGroup uses ReplicationGroupId, which also carries faultDomainId and
        /// deviceGroupId.
        /// </summary>
        [XmlElement(Order=0)] public ReplicationGroupId replicationGroup;
        [XmlElement(Order=1)] public string name;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolUnprotectedVmInfo : DynamicData {
        [XmlElement(Order=0)] public SrmVvolReplicationGroupInfo replicationGroup;
        [XmlElement(Order=1)] public ManagedObjectReference protectionGroup;
        /// <summary>
        /// The unprotected VMs are grouped per replication group and protection group.
        /// </summary>
        [XmlElement("unprotectedVms", Order=2)] public SrmVvolVmInfo[] unprotectedVms;
    }
    [XmlType(Namespace="urn:srm0")] public partial class SrmVvolVmInfo : DynamicData {
        [XmlElement("replicationGroups", Order=0)] public SrmVvolReplicationGroupInfo[] replicationGroups;
        [XmlElement(Order=1)] public string name;
        [XmlElement(Order=2)] public ManagedObjectReference key;
    }
    [XmlType(Namespace="urn:srm0")] public partial class VirtualDiskId : DynamicData {
        /// <summary>
        /// diskId is an int that is always written, and vm identifies the owning VM by reference.
        /// </summary>
        [XmlElement(Order=0)] public int diskId;
        [XmlElement(Order=1)] public ManagedObjectReference vm;
    }
    [XmlType(Namespace="urn:vim25")] public partial class Description : DynamicData {
        /// <summary>
        /// label and summary are both optional strings.
        /// </summary>
        [XmlElement(Order=0)] public string label;
        [XmlElement(Order=1)] public string summary;
    }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualDeviceConnectInfo : DynamicData {
        [XmlElement(Order=0)] public string migrateConnect;
        /// <summary>
        /// The three bools are always written, while the string fields are dropped when null.
        /// </summary>
        [XmlElement(Order=1)] public bool startConnected;
        [XmlElement(Order=2)] public bool allowGuestControl;
        [XmlElement(Order=3)] public bool connected;
        [XmlElement(Order=4)] public string status;
    }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualDeviceBackingInfo : DynamicData { }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualDeviceBusSlotInfo : DynamicData { }
    public partial class SrmProtectionInventoryMappingInfo {
        /// <summary>
        /// XmlSerializer requires Order on every serialized member once any member of the class
        /// uses it. Any field added to these partial classes must therefore carry an Order, or
        /// building the serializer throws.
        /// </summary>
        [XmlElement("pools", Order=3)] public ManagedObjectReference[] pools;
        [XmlElement("folders", Order=4)] public ManagedObjectReference[] folders;
        [XmlElement("networks", Order=5)] public ManagedObjectReference[] networks;
        [XmlElement("testNetworks", Order=6)] public ManagedObjectReference[] testNetworks;
    }
    public partial class GetUnprotectedVmsRequestType {
        /// <summary>
        /// domains is written as repeated domains elements after any member with Order 0.
        /// </summary>
        [XmlElement("domains", Order=1)] public FaultDomainId[] domains;
    }
    public partial class ReplicationGroupId {
        /// <summary>
        /// These two wrapper fields extend ReplicationGroupId with Orders 2 and 3.
        /// </summary>
        [XmlElement(Order=2)] public FaultDomainId faultDomainId;
        [XmlElement(Order=3)] public DeviceGroupId deviceGroupId;
    }
    public partial class SrmFaultStorageAdapterNotFound {
        /// <summary>
        /// The uuid string is the only detail this fault gives about the adapter that was not
        /// found.
        /// </summary>
        [XmlElement(Order=0)] public string uuid;
    }
    public partial class SrmSiteFaultSitePairingFault {
        /// <summary>
        /// name and uuid identify the site involved in the pairing fault.
        /// </summary>
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string uuid;
    }
    public partial class SrmFolder_CreateFolderRequestType {
        /// <summary>
        /// Every request type here starts its own members at Order 1, so they are written after any
        /// Order 0 member of the class.
        /// </summary>
        [XmlElement(Order=1)] public string folderName;
    }
    public partial class MoveFolderRequestType {
        /// <summary>
        /// The move destination is a reference to the target object.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference destination;
    }
    public partial class RenameFolderRequestType {
        /// <summary>
        /// newName is sent as plain text and is omitted if null.
        /// </summary>
        [XmlElement(Order=1)] public string newName;
    }
    public partial class SrmFaultConnectionLimitReached {
        /// <summary>
        /// connectionLimit is always written, as 0 when unset.
        /// </summary>
        [XmlElement(Order=0)] public int connectionLimit;
    }
    public partial class SrmFaultInternalError {
        [XmlElement(Order=0)] public string reason;
    }
    public partial class AddDatastoresRequestType {
        /// <summary>
        /// Add and remove take the same shape: a repeated datastores element of references.
        /// </summary>
        [XmlElement("datastores", Order=1)] public ManagedObjectReference[] datastores;
    }
    public partial class RemoveDatastoresRequestType {
        [XmlElement("datastores", Order=1)] public ManagedObjectReference[] datastores;
    }
    public partial class ReconfigureVvolProtectionGroupRequestType {
        [XmlElement(Order=1)] public string name;
        [XmlElement(Order=2)] public string description;
        /// <summary>
        /// replicationGroups is written as repeated elements after name and description.
        /// </summary>
        [XmlElement("replicationGroups", Order=3)] public ReplicationGroupId[] replicationGroups;
    }
    public partial class MoveProtectionGroupRequestType {
        [XmlElement(Order=1)] public ManagedObjectReference destination;
    }
    public partial class GetPlaceholderVmInfoRequestType {
        /// <summary>
        /// Several requests here identify the VM through an SrmProtectionGroupProtectedVm rather
        /// than a bare reference.
        /// </summary>
        [XmlElement(Order=1)] public SrmProtectionGroupProtectedVm protectedVm;
    }
    public partial class RecreatePlaceholderRequestType {
        [XmlElement(Order=1)] public SrmProtectionGroupPlaceholderVmLocation placeholderVmLocation;
        /// <summary>
        /// The location is written before the VM because of its lower Order.
        /// </summary>
        [XmlElement(Order=2)] public SrmProtectionGroupProtectedVm protectedVm;
    }
    public partial class GetRecoveryLocationSettingsRequestType {
        [XmlElement(Order=1)] public SrmProtectionGroupProtectedVm protectedVm;
    }
    public partial class ReconfigureRecoveryLocationSettingsRequestType {
        [XmlElement(Order=1)] public SrmProtectionGroupRecoveryLocationSettings recoveryLocationSettings;
        /// <summary>
        /// The settings element precedes the protected VM, matching
        /// RecreatePlaceholderRequestType's layout.
        /// </summary>
        [XmlElement(Order=2)] public SrmProtectionGroupProtectedVm protectedVm;
    }
    public partial class MovePlanRequestType {
        [XmlElement(Order=1)] public ManagedObjectReference recoveryPlan;
        /// <summary>
        /// recoveryPlan and destination are both references, written in that order.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference destination;
    }
    public partial class StartExRequestType {
        [XmlElement(Order=1)] public SrmRecoveryPlanRecoveryMode mode;
        /// <summary>
        /// mode precedes options, and either is omitted when null.
        /// </summary>
        [XmlElement(Order=2)] public SrmRecoveryOptions options;
    }
    public partial class ProbeSslRequestType {
        [XmlElement(Order=1)] public string host;
        [XmlElement(Order=2)] public int port;
        /// <summary>
        /// port is sent only when portSpecified is true.
        /// </summary>
        [XmlIgnore] public bool portSpecified;
        [XmlElement(Order=3)] public string vcHost;
    }
    public partial class PairSrmRequestType {
        /// <summary>
        /// Pairing and reconnecting both send a full SrmSiteConnectionSpec, including creds and
        /// thumbprints.
        /// </summary>
        [XmlElement(Order=1)] public SrmSiteConnectionSpec spec;
    }
    public partial class BreakPairingRequestType {
        [XmlElement(Order=1)] public SrmRemoteSite site;
    }
    public partial class ReconfigureConnectionRequestType {
        [XmlElement(Order=1)] public SrmSiteConnectionSpec spec;
        /// <summary>
        /// spec precedes site, so the new connection settings come before the site they apply to.
        /// </summary>
        [XmlElement(Order=2)] public SrmRemoteSite site;
    }
    public partial class CreateArrayManagerRequestType {
        [XmlElement(Order=1)] public string name;
        [XmlElement(Order=2)] public string uuid;
        /// <summary>
        /// connectionSpec is an array written as repeated connectionSpec elements. Each entry may
        /// carry opaque prompts through the SrmAdapterConnectionSpec part at the end of this file.
        /// </summary>
        [XmlElement("connectionSpec", Order=3)] public SrmAdapterConnectionSpec[] connectionSpec;
    }
    public partial class RemoveArrayManagerRequestType {
        /// <summary>
        /// The manager to remove is given by reference.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference arrayManager;
    }
    public partial class VirtualDevice {
        /// <summary>
        /// backing is typed as the empty VirtualDeviceBackingInfo, so this field offers only the
        /// base type's members unless a subtype instance is present.
        /// </summary>
        [XmlElement(Order=12)] public VirtualDeviceBackingInfo backing;
        [XmlElement(Order=13)] public Description deviceInfo;
        [XmlElement(Order=14)] public VirtualDeviceConnectInfo connectable;
        /// <summary>
        /// controllerKey and unitNumber are each written only when their Specified flag is true, so
        /// an unflagged 0 is not a real key or unit.
        /// </summary>
        [XmlIgnore] public bool controllerKeySpecified;
        [XmlElement(Order=15)] public int controllerKey;
        [XmlElement(Order=16)] public VirtualDeviceBusSlotInfo slotInfo;
        [XmlIgnore] public bool unitNumberSpecified;
        [XmlElement(Order=17)] public int unitNumber;
    }
    public partial class SrmFaultInvalidPrimaryFolder {
        [XmlElement(Order=0)] public ManagedObjectReference folder;
    }
    public partial class SrmFaultInvalidPrimaryNetwork {
        [XmlElement(Order=0)] public ManagedObjectReference network;
    }
    public partial class SrmFaultInvalidSecondaryFolder {
        [XmlElement(Order=0)] public ManagedObjectReference folder;
        [XmlElement(Order=1)] public SrmRemoteSite site;
    }
    public partial class SrmFaultInvalidSecondaryNetwork {
        [XmlElement(Order=0)] public ManagedObjectReference network;
        [XmlElement(Order=1)] public SrmRemoteSite site;
    }
    public partial class SrmFaultNoPermission {
        /// <summary>
        /// The @ prefix only escapes the C# keyword; XmlSerializer still names the element object.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference @object;
        [XmlElement(Order=1)] public string privilegeId;
    }
    public partial class SrmFaultPromptNotFound {
        [XmlElement(Order=0)] public string key;
    }
    public partial class SrmFaultRecoveryResultNotFound {
        /// <summary>
        /// runKey is a long that is always written.
        /// </summary>
        [XmlElement(Order=0)] public long runKey;
    }
    public partial class SrmFaultReplicationProviderFault {
        /// <summary>
        /// The provider's own failure is nested here as a LocalizedMethodFault.
        /// </summary>
        [XmlElement(Order=0)] public LocalizedMethodFault fault;
    }
    public partial class SrmFaultStringArgumentTooLong {
        [XmlElement(Order=0)] public string invalidProperty;
        /// <summary>
        /// maxSize is always written, as 0 when unset. invalidProperty names the property that
        /// exceeded it.
        /// </summary>
        [XmlElement(Order=1)] public int maxSize;
    }
    public partial class SrmFaultUnknownPrimaryFolder {
        [XmlElement(Order=0)] public ManagedObjectReference folder;
    }
    public partial class SrmFaultUnknownPrimaryNetwork {
        [XmlElement(Order=0)] public ManagedObjectReference network;
    }
    public partial class SrmFaultUnknownPrimaryResourcePool {
        [XmlElement(Order=0)] public ManagedObjectReference pool;
    }
    public partial class SrmFaultUnknownSecondaryFolder {
        [XmlElement(Order=0)] public ManagedObjectReference folder;
        /// <summary>
        /// primaryObjects lists the primary references tied to the unknown secondary folder, with
        /// site naming the remote site.
        /// </summary>
        [XmlElement("primaryObjects", Order=1)] public ManagedObjectReference[] primaryObjects;
        [XmlElement(Order=2)] public SrmRemoteSite site;
    }
    public partial class SrmFaultUnknownSecondaryNetwork {
        [XmlElement(Order=0)] public ManagedObjectReference network;
        [XmlElement("primaryObjects", Order=1)] public ManagedObjectReference[] primaryObjects;
        [XmlElement(Order=2)] public SrmRemoteSite site;
    }
    public partial class SrmFaultUnknownSecondaryResourcePool {
        [XmlElement(Order=0)] public ManagedObjectReference pool;
        /// <summary>
        /// This type has the same layout as the folder and network variants, with pool in place of
        /// folder or network.
        /// </summary>
        [XmlElement("primaryObjects", Order=1)] public ManagedObjectReference[] primaryObjects;
        [XmlElement(Order=2)] public SrmRemoteSite site;
    }
    public partial class SrmFaultIpMappingFault {
        [XmlElement(Order=0)] public string name;
        /// <summary>
        /// name and param are both plain strings, and a null value is omitted.
        /// </summary>
        [XmlElement(Order=1)] public string param;
    }
    public partial class SrmFaultNetworkNotFound {
        /// <summary>
        /// The missing network is given by name only.
        /// </summary>
        [XmlElement(Order=0)] public string name;
    }
    public partial class SrmRecoverySettings {
        /// <summary>
        /// vmIpCustomizationData is a nested element and is omitted when null.
        /// </summary>
        [XmlElement(Order=5)] public SrmVmIpCustomization vmIpCustomizationData;
        /// <summary>
        /// Each of the three timing ints is sent only when its Specified flag is true. Otherwise
        /// the value is not sent at all, even when it is non-zero.
        /// </summary>
        [XmlIgnore] public bool powerOnTimeoutSecondsSpecified;
        [XmlElement(Order=6)] public int powerOnTimeoutSeconds;
        [XmlIgnore] public bool powerOnDelaySecondsSpecified;
        [XmlElement(Order=7)] public int powerOnDelaySeconds;
        [XmlIgnore] public bool powerOffTimeoutSecondsSpecified;
        [XmlElement(Order=8)] public int powerOffTimeoutSeconds;
        /// <summary>
        /// The two fault-tolerance bools have no Specified flag, so both are always written.
        /// </summary>
        [XmlElement(Order=9)] public bool localFaultToleranceState;
        [XmlElement(Order=10)] public bool remoteFaultToleranceState;
        /// <summary>
        /// Callout arrays are typed as the base SrmCallout, which SrmCommand and SrmPrompt both
        /// extend.
        /// </summary>
        [XmlElement("prePowerOnCallouts", Order=11)] public SrmCallout[] prePowerOnCallouts;
        [XmlElement("postPowerOnCallouts", Order=12)] public SrmCallout[] postPowerOnCallouts;
        /// <summary>
        /// dependentVmIds holds strings written as repeated dependentVmIds elements.
        /// </summary>
        [XmlElement("dependentVmIds", Order=13)] public string[] dependentVmIds;
    }
    public partial class SrmAdapterConnectionSpec {
        /// <summary>
        /// opaque holds SrmOpaquePrompt entries, each a data prompt with an always-written optional
        /// flag.
        /// </summary>
        [XmlElement("opaque", Order=4)] public SrmOpaquePrompt[] opaque;
    }
}
