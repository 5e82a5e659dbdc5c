/*
 * Plain property classes describing storage policies and related results; each derives, directly
 * or through a base here, from DynamicData. A policy is a tree: PbmCapabilityProfile.Constraints
 * holds a PbmCapabilitySubProfileConstraints, whose SubProfiles each list PbmCapabilityInstance
 * entries, whose Constraint entries list PbmCapabilityPropertyInstance values. A parallel schema
 * tree, from PbmCapabilitySchema down to PbmCapabilityPropertyMetadata, describes which
 * capabilities and property ids exist and which values they accept. The remaining classes carry
 * results: compliance checks, placement compatibility, replication groups and per-profile
 * operation outcomes.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Spbm.Views
{
   public class PbmServiceInstanceContent : DynamicData
   {
      /// <summary>
      /// References only; the managers' own data is not held here.
      /// </summary>
      public ManagedObjectReference SessionManager { get; set; }
      public ManagedObjectReference ProfileManager { get; set; }
      public ManagedObjectReference ComplianceManager { get; set; }
      public ManagedObjectReference PlacementSolver { get; set; }
      public ManagedObjectReference ReplicationManager { get; set; }
   }

   public class PbmProfileResourceType : DynamicData
   {
      public string ResourceType { get; set; }
   }

   public class PbmProfileId : DynamicData
   {
      public string UniqueId { get; set; }
   }

   public class PbmProfile : DynamicData
   {
      public PbmProfileId ProfileId { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      /// <summary>
      /// DateTime is not nullable, so an unset time reads as default(DateTime) rather than null.
      /// </summary>
      public DateTime CreationTime { get; set; }
      public string CreatedBy { get; set; }
      public DateTime LastUpdatedTime { get; set; }
      public string LastUpdatedBy { get; set; }
   }

   /// <summary>
   /// A storage policy: its category (REQUIREMENT, RESOURCE, DATA_SERVICE_POLICY, ...) and its
   /// rules, held in Constraints.
   /// </summary>
   public class PbmCapabilityProfile : PbmProfile
   {
      public string ProfileCategory { get; set; }
      public PbmProfileResourceType ResourceType { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
      /// <summary>
      /// Null when no generation was set; unlike the DateTime fields, an absent value can be told
      /// apart here.
      /// </summary>
      public long? GenerationId { get; set; }
   }

   public class PbmCapabilityProfileCreateSpec : DynamicData
   {
      public string Name { get; set; }
      public string Description { get; set; }
      public string Category { get; set; }
      public PbmProfileResourceType ResourceType { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
   }

   public class PbmCapabilityProfileUpdateSpec : DynamicData
   {
      /// <summary>
      /// An update carries no Category or ResourceType, so among these specs those can be given
      /// only at creation, through PbmCapabilityProfileCreateSpec.
      /// </summary>
      public string Name { get; set; }
      public string Description { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
   }

   /// <summary>
   /// Empty base; a reader must check the runtime type of Constraints, such as
   /// PbmCapabilitySubProfileConstraints, to reach any rules.
   /// </summary>
   public class PbmCapabilityConstraints : DynamicData { }

   /// <summary>
   /// Rule sets of a policy: a placement satisfies the policy when it satisfies one sub-profile.
   /// </summary>
   public class PbmCapabilitySubProfileConstraints : PbmCapabilityConstraints
   {
      public PbmCapabilitySubProfile[] SubProfiles { get; set; }
   }

   /// <summary>
   /// One rule set: every capability instance in it must be satisfied.
   /// </summary>
   public class PbmCapabilitySubProfile : DynamicData
   {
      public string Name { get; set; }
      public PbmCapabilityInstance[] Capability { get; set; }
      /// <summary>
      /// Nullable, so an unset flag can be told apart from false.
      /// </summary>
      public bool? ForceProvision { get; set; }
   }

   public class PbmCapabilityInstance : DynamicData
   {
      /// <summary>
      /// Uses the same PbmCapabilityMetadataUniqueId type, Namespace plus Id, as
      /// PbmCapabilityMetadata.Id in the schema tree.
      /// </summary>
      public PbmCapabilityMetadataUniqueId Id { get; set; }
      /// <summary>
      /// Each entry is one PbmCapabilityConstraintInstance, itself a list of property values.
      /// </summary>
      public PbmCapabilityConstraintInstance[] Constraint { get; set; }
   }

   public class PbmCapabilityMetadataUniqueId : DynamicData
   {
      public string Namespace { get; set; }
      public string Id { get; set; }
   }

   public class PbmCapabilityConstraintInstance : DynamicData
   {
      public PbmCapabilityPropertyInstance[] PropertyInstance { get; set; }
   }

   /// <summary>
   /// One property of a rule; Value is a plain value or a PbmCapabilityRange,
   /// PbmCapabilityDiscreteSet or PbmCapabilityTimeSpan.
   /// </summary>
   public class PbmCapabilityPropertyInstance : DynamicData
   {
      public string Id { get; set; }
      public string Operator { get; set; }
      /// <summary>
      /// Typed object, so a reader must test its runtime type; for example, it may hold a
      /// PbmCapabilityRange with Min 1 and Max 5 instead of a plain number.
      /// </summary>
      public object Value { get; set; }
   }

   public class PbmCapabilityRange : DynamicData
   {
      /// <summary>
      /// Min and Max are typed object and are not checked against each other here.
      /// </summary>
      public object Min { get; set; }
      public object Max { get; set; }
   }

   public class PbmCapabilityDiscreteSet : DynamicData
   {
      /// <summary>
      /// Each element can have its own runtime type, and nothing here keeps the set free of
      /// duplicates.
      /// </summary>
      public object[] Values { get; set; }
   }

   public class PbmCapabilityTimeSpan : DynamicData
   {
      /// <summary>
      /// An int paired with the Unit string; this class defines no unit values.
      /// </summary>
      public int Value { get; set; }
      public string Unit { get; set; }
   }

   public class PbmProfileOperationOutcome : DynamicData
   {
      public PbmProfileId ProfileId { get; set; }
      /// <summary>
      /// Pairs a profile id with a fault tied to an operation on that profile.
      /// </summary>
      public LocalizedMethodFault Fault { get; set; }
   }

   /// <summary>
   /// A server object: ObjectType is one of virtualMachine, virtualMachineAndDisks,
   /// virtualDiskId, virtualDiskUUID, datastore, fileShareId; Key is its id on that server.
   /// </summary>
   public class PbmServerObjectRef : DynamicData
   {
      public string ObjectType { get; set; }
      public string Key { get; set; }
      /// <summary>
      /// Two refs with equal Key but different ServerUuid denote objects on different servers.
      /// </summary>
      public string ServerUuid { get; set; }
   }

   public class PbmExtendedElementDescription : DynamicData
   {
      public string Label { get; set; }
      public string Summary { get; set; }
      public string Key { get; set; }
   }

   public class PbmCapabilitySchemaVendorInfo : DynamicData
   {
      public string VendorUuid { get; set; }
      public PbmExtendedElementDescription Info { get; set; }
   }

   public class PbmCapabilityNamespaceInfo : DynamicData
   {
      public string Version { get; set; }
      public string Namespace { get; set; }
      public PbmExtendedElementDescription Info { get; set; }
   }

   public class PbmLineOfServiceInfo : DynamicData
   {
      public string LineOfService { get; set; }
      public PbmExtendedElementDescription Name { get; set; }
      public PbmExtendedElementDescription Description { get; set; }
   }

   public class PbmCapabilitySchema : DynamicData
   {
      public PbmCapabilitySchemaVendorInfo VendorInfo { get; set; }
      public PbmCapabilityNamespaceInfo NamespaceInfo { get; set; }
      public PbmLineOfServiceInfo LineOfService { get; set; }
      /// <summary>
      /// Groups capability metadata by SubCategory; each PbmCapabilityMetadata lists its properties
      /// in PropertyMetadata.
      /// </summary>
      public PbmCapabilityMetadataPerCategory[] CapabilityMetadataPerCategory { get; set; }
   }

   public class PbmCapabilityMetadataPerCategory : DynamicData
   {
      public string SubCategory { get; set; }
      public PbmCapabilityMetadata[] CapabilityMetadata { get; set; }
   }

   public class PbmCapabilityMetadata : DynamicData
   {
      public PbmCapabilityMetadataUniqueId Id { get; set; }
      public PbmExtendedElementDescription Summary { get; set; }
      /// <summary>
      /// Nullable here, while PbmCapabilityPropertyMetadata.Mandatory is a plain bool that reads
      /// false when unset.
      /// </summary>
      public bool? Mandatory { get; set; }
      public string KeyId { get; set; }
      public bool? AllowMultipleConstraints { get; set; }
      public PbmCapabilityPropertyMetadata[] PropertyMetadata { get; set; }
   }

   /// <summary>
   /// Type.TypeName is the value type of the property (XSD_INT, XSD_BOOLEAN, XSD_STRING, ...);
   /// AllowedValue is a PbmCapabilityRange or PbmCapabilityDiscreteSet when the values are bounded.
   /// </summary>
   public class PbmCapabilityPropertyMetadata : DynamicData
   {
      public string Id { get; set; }
      public PbmExtendedElementDescription Summary { get; set; }
      public bool Mandatory { get; set; }
      public PbmCapabilityTypeInfo Type { get; set; }
      /// <summary>
      /// DefaultValue and AllowedValue are typed object, so their runtime types must be tested
      /// before use.
      /// </summary>
      public object DefaultValue { get; set; }
      public object AllowedValue { get; set; }
   }

   public class PbmCapabilityTypeInfo : DynamicData
   {
      public string TypeName { get; set; }
   }

   public class PbmCapabilityVendorResourceTypeInfo : DynamicData
   {
      public string ResourceType { get; set; }
      /// <summary>
      /// Lists, for one ResourceType, the vendor and namespace pairs it carries.
      /// </summary>
      public PbmCapabilityVendorNamespaceInfo[] VendorNamespaceInfo { get; set; }
   }

   public class PbmCapabilityVendorNamespaceInfo : DynamicData
   {
      public PbmCapabilitySchemaVendorInfo VendorInfo { get; set; }
      public PbmCapabilityNamespaceInfo NamespaceInfo { get; set; }
   }

   /// <summary>
   /// A placement target: HubType is the managed object type (Datastore, StoragePod, ...),
   /// HubId its value.
   /// </summary>
   public class PbmPlacementHub : DynamicData
   {
      public string HubType { get; set; }
      public string HubId { get; set; }
   }

   public class PbmDefaultProfileInfo : DynamicData
   {
      /// <summary>
      /// Several placement hubs share the one DefaultProfile given alongside them.
      /// </summary>
      public PbmPlacementHub[] Datastores { get; set; }
      public PbmProfile DefaultProfile { get; set; }
   }

   public class PbmComplianceResult : DynamicData
   {
      public DateTime CheckTime { get; set; }
      public PbmServerObjectRef Entity { get; set; }
      public PbmProfileId Profile { get; set; }
      /// <summary>
      /// CheckTime is a non-nullable DateTime, and ComplianceStatus is kept as a string, not an
      /// enum.
      /// </summary>
      public string ComplianceStatus { get; set; }
      public bool Mismatch { get; set; }
      /// <summary>
      /// May hold several faults for one entity, and is null when not set.
      /// </summary>
      public LocalizedMethodFault[] ErrorCause { get; set; }
   }

   public class PbmPlacementCompatibilityResult : DynamicData
   {
      public PbmPlacementHub Hub { get; set; }
      /// <summary>
      /// Entries are PbmPlacementMatchingResources or a subclass such as
      /// PbmPlacementMatchingReplicationResources, so their runtime type decides what they carry.
      /// </summary>
      public PbmPlacementMatchingResources[] MatchingResources { get; set; }
      public LocalizedMethodFault[] Error { get; set; }
   }

   /// <summary>
   /// Empty base; replication groups are held only by the subclass below.
   /// </summary>
   public class PbmPlacementMatchingResources : DynamicData { }

   public class PbmPlacementMatchingReplicationResources : PbmPlacementMatchingResources
   {
      public ReplicationGroupId[] ReplicationGroup { get; set; }
   }

   public class PbmQueryReplicationGroupResult : DynamicData
   {
      public PbmServerObjectRef Object { get; set; }
      public ReplicationGroupId ReplicationGroupId { get; set; }
      /// <summary>
      /// A result for one server object: its replication group id and a fault field for that
      /// object.
      /// </summary>
      public LocalizedMethodFault Fault { get; set; }
   }
}
