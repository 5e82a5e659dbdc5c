// SRM WSDL types the client uses and the project lacks, in the generated style, written from their callers: the data
// objects, enumerations and faults of urn:srm0 and the urn:vim25 types they build on.
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:vim25")]
    public partial class DynamicData {
        /// <summary>
        /// XmlSerializer writes base-class members before those a subclass declares, so this and
        /// dynamicProperty come first in every derived element. That is why each subclass starts
        /// its own Order numbers again at 0. A null value writes no element.
        /// </summary>
        [XmlElement(Order=0)] public string dynamicType;
        /// <summary>
        /// The array is flattened: each item becomes its own dynamicProperty element directly under
        /// the parent, with no wrapping element. A null or empty array writes none.
        /// </summary>
        [XmlElement("dynamicProperty", Order=1)] public DynamicProperty[] dynamicProperty;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class DynamicProperty {
        [XmlElement(Order=0)] public string name;
        /// <summary>
        /// Typed object, so the serializer writes an xsi:type naming the runtime type. A runtime
        /// type the serializer does not know makes serializing throw InvalidOperationException.
        /// Content whose type it cannot resolve is read back as an XmlNode array rather than a
        /// typed value.
        /// </summary>
        [XmlElement(Order=1)] public object val;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class ManagedObjectReference {
        /// <summary>
        /// Written as an attribute, while Value below becomes the element's text. A reference
        /// therefore serializes as one element carrying a type attribute, with the identifier as
        /// its content.
        /// </summary>
        [XmlAttribute] public string type;
        [XmlText] public string Value;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class KeyValue : DynamicData {
        [XmlElement(Order=0)] public string key;
        /// <summary>
        /// Both fields here are strings, so a null value drops its element instead of writing an
        /// empty one.
        /// </summary>
        [XmlElement(Order=1)] public string value;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class KeyAnyValue : DynamicData {
        [XmlElement(Order=0)] public string key;
        /// <summary>
        /// Unlike KeyValue.value this is typed object, so it carries an xsi:type attribute and can
        /// hold any serializable value, not only text.
        /// </summary>
        [XmlElement(Order=1)] public object value;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class LocalizableMessage : DynamicData {
        [XmlElement(Order=0)] public string key;
        /// <summary>
        /// Flattened into repeated arg elements, each a KeyAnyValue. Order places them after key
        /// and before message.
        /// </summary>
        [XmlElement("arg", Order=1)] public KeyAnyValue[] arg;
        [XmlElement(Order=2)] public string message;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class LocalizedMethodFault : DynamicData {
        /// <summary>
        /// Declared as the MethodFault base. When a fault element is read through
        /// Read1_MethodFault, the part of xsi:type after the colon is looked up as a class in this
        /// namespace. So srm0:SrmFaultInvalidState becomes SrmFaultInvalidState, while a name with
        /// no matching class falls back to plain MethodFault and loses elements only a subclass
        /// declares.
        /// </summary>
        [XmlElement(Order=0)] public MethodFault fault;
        [XmlElement(Order=1)] public string localizedMessage;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class AboutInfo : DynamicData {
        /// <summary>
        /// All fifteen fields are strings, so each is left out when null and read back exactly as
        /// sent. version and build are not parsed into numbers.
        /// </summary>
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string fullName;
        [XmlElement(Order=2)] public string vendor;
        [XmlElement(Order=3)] public string version;
        [XmlElement(Order=4)] public string patchLevel;
        [XmlElement(Order=5)] public string build;
        [XmlElement(Order=6)] public string localeVersion;
        [XmlElement(Order=7)] public string localeBuild;
        [XmlElement(Order=8)] public string osType;
        [XmlElement(Order=9)] public string productLineId;
        [XmlElement(Order=10)] public string apiType;
        [XmlElement(Order=11)] public string apiVersion;
        [XmlElement(Order=12)] public string instanceUuid;
        [XmlElement(Order=13)] public string licenseProductName;
        [XmlElement(Order=14)] public string licenseProductVersion;
    }

    [XmlType(Namespace="urn:vim25")]
    public partial class TaskInfo : DynamicData {
        [XmlElement(Order=0)] public string key;
        [XmlElement(Order=1)] public ManagedObjectReference task;
        [XmlElement(Order=2)] public LocalizableMessage description;
        [XmlElement(Order=3)] public string name;
        [XmlElement(Order=4)] public string descriptionId;
        [XmlElement(Order=5)] public ManagedObjectReference entity;
        [XmlElement(Order=6)] public string entityName;
        /// <summary>
        /// Flattened: every locked reference becomes a sibling locked element, with no wrapper.
        /// </summary>
        [XmlElement("locked", Order=7)] public ManagedObjectReference[] locked;
        /// <summary>
        /// A non-nullable enum with no matching Specified flag. It is always written, and when the
        /// element is absent on input it keeps the default value 0.
        /// </summary>
        [XmlElement(Order=8)] public TaskInfoState state;
        /// <summary>
        /// cancelled and cancelable have no Specified partner, so both are always written and read
        /// back as false when missing.
        /// </summary>
        [XmlElement(Order=9)] public bool cancelled;
        [XmlElement(Order=10)] public bool cancelable;
        [XmlElement(Order=11)] public LocalizedMethodFault error;
        /// <summary>
        /// An object field like DynamicProperty.val: an xsi:type is written for the runtime type,
        /// and unresolved content arrives as an XmlNode array.
        /// </summary>
        [XmlElement(Order=12)] public object result;
        /// <summary>
        /// Paired with progressSpecified. A progress of 50 is written only while that flag is true,
        /// and reading sets the flag whenever a progress element appears.
        /// </summary>
        [XmlElement(Order=13)] public int progress;
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; the serializer consults it only by its
        /// name pattern.
        /// </summary>
        [XmlIgnore] public bool progressSpecified;
        /// <summary>
        /// No Specified flag exists for queueTime, so an unset value is still written, as
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=14)] public DateTime queueTime;
        /// <summary>
        /// Written only when startTimeSpecified is true; completeTime below follows the same rule
        /// with completeTimeSpecified.
        /// </summary>
        [XmlElement(Order=15)] public DateTime startTime;
        [XmlIgnore] public bool startTimeSpecified;
        [XmlElement(Order=16)] public DateTime completeTime;
        [XmlIgnore] public bool completeTimeSpecified;
        /// <summary>
        /// Always written, so an unset value goes out as 0.
        /// </summary>
        [XmlElement(Order=17)] public int eventChainId;
        [XmlElement(Order=18)] public string changeTag;
        [XmlElement(Order=19)] public string parentTaskKey;
        /// <summary>
        /// Like parentTaskKey, a plain string that is omitted when null.
        /// </summary>
        [XmlElement(Order=20)] public string rootTaskKey;
    }

    [XmlType(Namespace="urn:vim25")] public partial class InheritablePolicy : DynamicData { [XmlElement(Order=0)] public bool inherited; }
    [XmlType(Namespace="urn:vim25")] public partial class ElementDescription : DynamicData { [XmlElement(Order=0)] public string label; [XmlElement(Order=1)] public string summary; [XmlElement(Order=2)] public string key; }
    [XmlType(Namespace="urn:vim25")] public partial class HostFeatureMask : DynamicData { [XmlElement(Order=0)] public string key; [XmlElement(Order=1)] public string featureName; [XmlElement(Order=2)] public string value; }
    [XmlType(Namespace="urn:vim25")] public partial class HostFeatureCapability : DynamicData { [XmlElement(Order=0)] public string key; [XmlElement(Order=1)] public string featureName; [XmlElement(Order=2)] public string value; }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualMachineFeatureRequirement : DynamicData { [XmlElement(Order=0)] public string key; [XmlElement(Order=1)] public string featureName; [XmlElement(Order=2)] public string value; }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualMachineProfileSpec : DynamicData { }
    [XmlType(Namespace="urn:vim25")] public partial class VirtualDevice : DynamicData { [XmlElement(Order=0)] public int key; }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmServiceInstanceContent : DynamicData {
        [XmlElement(Order=0)] public AboutInfo about;
        /// <summary>
        /// This and every reference down to autoprotectManager serialize as element text plus a
        /// type attribute, and each is left out when null.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference srmApi;
        [XmlElement(Order=2)] public ManagedObjectReference protection;
        [XmlElement(Order=3)] public ManagedObjectReference recovery;
        [XmlElement(Order=4)] public ManagedObjectReference inventoryMapping;
        [XmlElement(Order=5)] public ManagedObjectReference ipSubnetMapper;
        [XmlElement(Order=6)] public ManagedObjectReference placeholderDatastoreManager;
        [XmlElement(Order=7)] public ManagedObjectReference propertyCollector;
        [XmlElement(Order=8)] public ManagedObjectReference storage;
        [XmlElement(Order=9)] public ManagedObjectReference vvolReplication;
        [XmlElement(Order=10)] public ManagedObjectReference autoprotectManager;
        /// <summary>
        /// Last in Order, so it follows all the references on the wire.
        /// </summary>
        [XmlElement(Order=11)] public string apiVersion;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionGroupInfo : DynamicData {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string description;
        /// <summary>
        /// Kept as a plain string rather than an enum, so any value the server sends reads back
        /// without failing.
        /// </summary>
        [XmlElement(Order=2)] public string type;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionGroupPeer : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference group;
        /// <summary>
        /// Has no Specified flag, unlike SrmRecoveryPlanPeer.state. It is always written, and an
        /// absent element leaves the first member, ready.
        /// </summary>
        [XmlElement(Order=1)] public SrmProtectionGroupProtectionState state;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmRecoveryPlanInfo : DynamicData {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string description;
        [XmlElement(Order=2)] public SrmRecoveryPlanRecoveryState state;
        /// <summary>
        /// Flattened into repeated protectionGroups elements.
        /// </summary>
        [XmlElement("protectionGroups", Order=3)] public ManagedObjectReference[] protectionGroups;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmRecoveryPlanPeer : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference plan;
        [XmlElement(Order=1)] public SrmRecoveryPlanRecoveryState state;
        /// <summary>
        /// The state is written only when this flag is true, and reading sets the flag when the
        /// element appears. A false flag means no state arrived, even though state itself then
        /// reads as ready.
        /// </summary>
        [XmlIgnore] public bool stateSpecified;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionGroupVmProtectionSpec : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference vm;
        /// <summary>
        /// A nested data object. Its four references below are each dropped when null, so a partly
        /// filled location serializes only the filled parts.
        /// </summary>
        [XmlElement(Order=1)] public SrmProtectionGroupPlaceholderVmLocation placeholderVmLocation;
        [XmlElement(Order=2)] public SrmProtectionGroupVmRecoverySpec recoverySpec;
        [XmlElement(Order=3)] public SrmProtectionGroupRecoveryLocationSettings recoveryLocationSettings;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionGroupPlaceholderVmLocation : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference folder;
        [XmlElement(Order=1)] public ManagedObjectReference resourcePool;
        [XmlElement(Order=2)] public ManagedObjectReference hostSystem;
        [XmlElement(Order=3)] public ManagedObjectReference placeholderDatastore;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionGroupRecoveryLocationSettings : DynamicData {
        /// <summary>
        /// A string here, whereas SrmRecoverySettings.changeVersion is a long with its own
        /// Specified flag.
        /// </summary>
        [XmlElement(Order=0)] public string changeVersion;
        [XmlElement("protectedDevices", Order=1)] public SrmProtectionGroupDeviceInfo[] protectedDevices;
        /// <summary>
        /// protectedDevices and excludedDevices use separate element names, so items of the two
        /// flattened arrays stay apart when read back.
        /// </summary>
        [XmlElement("excludedDevices", Order=2)] public SrmProtectionGroupDeviceInfo[] excludedDevices;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmProtectionInventoryMappingInfo : DynamicData {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string description;
        [XmlElement(Order=2)] public string type;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmRecoveryOptions : DynamicData {
        [XmlElement(Order=0)] public bool syncData;
        /// <summary>
        /// syncData goes out only while this flag is true. With syncData true but the flag false,
        /// nothing is written.
        /// </summary>
        [XmlIgnore] public bool syncDataSpecified;
        [XmlElement(Order=1)] public bool ignoreErrors;
        /// <summary>
        /// The same Specified rule applies to ignoreErrors.
        /// </summary>
        [XmlIgnore] public bool ignoreErrorsSpecified;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmRecoverySettings : DynamicData {
        [XmlElement(Order=0)] public long changeVersion;
        /// <summary>
        /// Guards the long above: 0 with the flag false writes no element, while 0 with the flag
        /// true writes a zero.
        /// </summary>
        [XmlIgnore] public bool changeVersionSpecified;
        [XmlElement(Order=1)] public string recoveryPriority;
        /// <summary>
        /// No Specified flag, so it is always written and reads back false when missing.
        /// </summary>
        [XmlElement(Order=2)] public bool skipGuestShutdown;
        /// <summary>
        /// A non-nullable enum without a Specified flag. It is always written, and it keeps the
        /// member numbered 0 when absent.
        /// </summary>
        [XmlElement(Order=3)] public VirtualMachinePowerState finalPowerState;
        [XmlElement(Order=4)] public string status;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmRecoveryTestNetworkMapping : DynamicData {
        [XmlElement(Order=0)] public ManagedObjectReference key;
        /// <summary>
        /// Each mapping pairs the key reference with the testNetwork reference; either one is
        /// omitted when null.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference testNetwork;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmAdapterConnectionSpec : DynamicData {
        [XmlElement(Order=0)] public SrmDataPrompt key;
        /// <summary>
        /// Flattened into repeated address elements; a null or empty array writes none.
        /// </summary>
        [XmlElement("address", Order=1)] public SrmDataPrompt[] address;
        [XmlElement(Order=2)] public string username;
        [XmlElement(Order=3)] public string password;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmApiSettings : DynamicData {
        [XmlElement(Order=0)] public string name;
        [XmlElement(Order=1)] public string description;
        [XmlElement(Order=2)] public string uuid;
        [XmlElement(Order=3)] public SrmApiRecoveryState state;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmDiscoverDevicesTaskDiscoverDevicesFailure : DynamicData {
        [XmlElement(Order=0)] public string name;
        /// <summary>
        /// Carries the failure as a LocalizedMethodFault, next to the name at Order 0.
        /// </summary>
        [XmlElement(Order=1)] public LocalizedMethodFault fault;
    }

    [XmlType(Namespace="urn:srm0")] public partial class ReplicationGroupId : DynamicData { [XmlElement(Order=0)] public string id; }

    /// <summary>
    /// Enums serialize by member name, so the spelling here must match the text on the wire, for
    /// example failedOver. Text that matches no member makes deserialization fail, and an unset
    /// field holds the first member, ready.
    /// </summary>
    [XmlType(Namespace="urn:srm0")] public enum SrmProtectionGroupProtectionState { ready, failedOver, partiallyRecovered, recovering, recovered, testing, shadowing }
    /// <summary>
    /// Eleven members; a non-nullable field of this type that is missing on input reads as ready.
    /// </summary>
    [XmlType(Namespace="urn:srm0")] public enum SrmRecoveryPlanRecoveryState { ready, protecting, running, cancelling, prompting, failedOver, needsCleanup, needsFailover, needsRollback, needsReprotect, error }
    /// <summary>
    /// Written by name, so renaming a member changes what is sent.
    /// </summary>
    [XmlType(Namespace="urn:srm0")] public enum SrmRecoveryPlanRecoveryMode { failover, test, cleanupTest, reprotect, revert, migrate }
    [XmlType(Namespace="urn:srm0")] public enum SrmApiRecoveryMode { recovery, test, migration }
    [XmlType(Namespace="urn:srm0")] public enum SrmRecoveryResultResultState { success, warnings, errors, cancelled }
    /// <summary>
    /// isProtected is the first member and so the default of any unset field of this type.
    /// </summary>
    [XmlType(Namespace="urn:srm0")] public enum SrmProtectionGroupVmProtectionInfoProtectionStatus { isProtected, canBeProtected, canNotBeProtected, needsConfiguration }

    [XmlType(Namespace="urn:vim25")]
    public partial class MethodFault : DynamicData {
        /// <summary>
        /// MethodFault contains a LocalizedMethodFault, which itself holds a MethodFault. A cause
        /// can therefore nest to any depth, and each level is read as its own fault element.
        /// </summary>
        [XmlElement(Order=0)] public LocalizedMethodFault faultCause;
        /// <summary>
        /// Flattened into repeated faultMessage elements after faultCause.
        /// </summary>
        [XmlElement("faultMessage", Order=1)] public LocalizableMessage[] faultMessage;
    }

    [XmlType(Namespace="urn:vim25")] public partial class RuntimeFault : MethodFault { }
    [XmlType(Namespace="urn:vim25")] public partial class VimFault : MethodFault { }
    [XmlType(Namespace="urn:vim25")] public partial class NotSupported : RuntimeFault { }
    [XmlType(Namespace="urn:vim25")] public partial class InvalidType : RuntimeFault { [XmlElement(Order=0)] public string argument; }
    [XmlType(Namespace="urn:vim25")] public partial class NotAuthenticated : RuntimeFault { [XmlElement(Order=0)] public object @object; [XmlElement(Order=1)] public string privilegeId; }
    [XmlType(Namespace="urn:vim25")] public partial class InvalidLogin : VimFault { }
    [XmlType(Namespace="urn:vim25")] public partial class InvalidLocale : VimFault { }
    [XmlType(Namespace="urn:vim25")] public partial class ConcurrentAccess : VimFault { }
    [XmlType(Namespace="urn:vim25")] public partial class ManagedObjectNotFound : RuntimeFault { [XmlElement(Order=0)] public ManagedObjectReference obj; }
    [XmlType(Namespace="urn:vim25")] public partial class TaskInProgress : VimFault { [XmlElement(Order=0)] public ManagedObjectReference task; }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultAlreadyLoggedInFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultConnectionDownFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultConnectionLimitReached : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDependencyConflict : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDirectionError : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultDuplicateName : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInternalError : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidArgument : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidLogin : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidPrimaryFolder : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidPrimaryNetwork : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidSecondaryFolder : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidSecondaryNetwork : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultInvalidState : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultIpMappingFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultNetworkNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultNoPermission : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultNotAuthenticated : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultPromptNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultProtectionGroupNotEmpty : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultProtectionGroupNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRecoveryPlanLocked : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRecoveryPlanNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRecoveryResultNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRemoteSiteNotAuthenticated : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultRemoteSiteNotEnabled : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultReplicationProviderFault : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultStorageAdapterNotFound : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultStringArgumentTooLong : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownPrimaryFolder : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownPrimaryNetwork : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownPrimaryResourcePool : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownSecondaryFolder : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownSecondaryNetwork : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultUnknownSecondaryResourcePool : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultVersionConflict : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmFaultVmNotFoundInRecoveryPlan : RuntimeFault { }
    [XmlType(Namespace="urn:srm0")] public partial class SrmSiteFaultSitePairingFault : RuntimeFault { }
}
