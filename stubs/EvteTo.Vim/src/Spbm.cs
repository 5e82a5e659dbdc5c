// Stand-in for the VI server's storage policy (SPBM) service: the wire types of its calls. They are internal because the
// program's SPBM views declare public types of the same names; VIConvert and the views convert between the two by name.
using System;

namespace EvteTo.Vim
{
   /// <summary>
   /// Declares the storage policy wire types as plain settable properties over DynamicData, with no
   /// checks or logic. A capability profile's constraints nest as sub-profiles, then capability
   /// instances, then constraint instances, then property instances. The property Value, the range
   /// Min and Max, and the discrete set Values are all typed as object.
   /// </summary>
   internal class PbmManagedObject : ViewBase { public PbmManagedObject(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { } }
   internal class ResourceInUse : VimFault { public string Name { get; set; } }

   internal class PbmServiceInstanceContent : DynamicData
   {
      public ManagedObjectReference SessionManager { get; set; }
      public ManagedObjectReference ProfileManager { get; set; }
      public ManagedObjectReference ComplianceManager { get; set; }
      public ManagedObjectReference PlacementSolver { get; set; }
      public ManagedObjectReference ReplicationManager { get; set; }
   }

   internal class PbmProfileResourceType : DynamicData { public string ResourceType { get; set; } }
   internal class PbmProfileId : DynamicData { public string UniqueId { get; set; } }

   internal class PbmProfile : DynamicData
   {
      public PbmProfileId ProfileId { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public DateTime CreationTime { get; set; }
      public string CreatedBy { get; set; }
      public DateTime LastUpdatedTime { get; set; }
      public string LastUpdatedBy { get; set; }
   }

   internal class PbmCapabilityProfile : PbmProfile
   {
      public string ProfileCategory { get; set; }
      public PbmProfileResourceType ResourceType { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
      public long? GenerationId { get; set; }
   }

   internal class PbmCapabilityProfileCreateSpec : DynamicData
   {
      public string Name { get; set; }
      public string Description { get; set; }
      public string Category { get; set; }
      public PbmProfileResourceType ResourceType { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
   }

   internal class PbmCapabilityProfileUpdateSpec : DynamicData
   {
      public string Name { get; set; }
      public string Description { get; set; }
      public PbmCapabilityConstraints Constraints { get; set; }
   }

   internal class PbmCapabilityConstraints : DynamicData { }
   internal class PbmCapabilitySubProfileConstraints : PbmCapabilityConstraints { public PbmCapabilitySubProfile[] SubProfiles { get; set; } }

   internal class PbmCapabilitySubProfile : DynamicData
   {
      public string Name { get; set; }
      public PbmCapabilityInstance[] Capability { get; set; }
      public bool? ForceProvision { get; set; }
   }

   internal class PbmCapabilityInstance : DynamicData
   {
      public PbmCapabilityMetadataUniqueId Id { get; set; }
      public PbmCapabilityConstraintInstance[] Constraint { get; set; }
   }

   internal class PbmCapabilityMetadataUniqueId : DynamicData
   {
      public string Namespace { get; set; }
      public string Id { get; set; }
   }

   internal class PbmCapabilityConstraintInstance : DynamicData { public PbmCapabilityPropertyInstance[] PropertyInstance { get; set; } }

   internal class PbmCapabilityPropertyInstance : DynamicData
   {
      public string Id { get; set; }
      public string Operator { get; set; }
      public object Value { get; set; }
   }

   internal class PbmCapabilityRange : DynamicData
   {
      public object Min { get; set; }
      public object Max { get; set; }
   }

   internal class PbmCapabilityDiscreteSet : DynamicData { public object[] Values { get; set; } }

   internal class PbmProfileOperationOutcome : DynamicData
   {
      public PbmProfileId ProfileId { get; set; }
      public LocalizedMethodFault Fault { get; set; }
   }

   internal class PbmServerObjectRef : DynamicData
   {
      public string ObjectType { get; set; }
      public string Key { get; set; }
      public string ServerUuid { get; set; }
   }

   internal class PbmExtendedElementDescription : DynamicData
   {
      public string Label { get; set; }
      public string Summary { get; set; }
      public string Key { get; set; }
   }

   internal class PbmCapabilitySchemaVendorInfo : DynamicData
   {
      public string VendorUuid { get; set; }
      public PbmExtendedElementDescription Info { get; set; }
   }

   internal class PbmCapabilityNamespaceInfo : DynamicData
   {
      public string Version { get; set; }
      public string Namespace { get; set; }
      public PbmExtendedElementDescription Info { get; set; }
   }

   internal class PbmLineOfServiceInfo : DynamicData
   {
      public string LineOfService { get; set; }
      public PbmExtendedElementDescription Name { get; set; }
   }

   internal class PbmCapabilitySchema : DynamicData
   {
      public PbmCapabilitySchemaVendorInfo VendorInfo { get; set; }
      public PbmCapabilityNamespaceInfo NamespaceInfo { get; set; }
      public PbmLineOfServiceInfo LineOfService { get; set; }
      public PbmCapabilityMetadataPerCategory[] CapabilityMetadataPerCategory { get; set; }
   }

   internal class PbmCapabilityMetadataPerCategory : DynamicData
   {
      public string SubCategory { get; set; }
      public PbmCapabilityMetadata[] CapabilityMetadata { get; set; }
   }

   internal class PbmCapabilityMetadata : DynamicData
   {
      public PbmCapabilityMetadataUniqueId Id { get; set; }
      public PbmExtendedElementDescription Summary { get; set; }
      public bool? Mandatory { get; set; }
      public bool? AllowMultipleConstraints { get; set; }
      public PbmCapabilityPropertyMetadata[] PropertyMetadata { get; set; }
   }

   internal class PbmCapabilityPropertyMetadata : DynamicData
   {
      public string Id { get; set; }
      public PbmExtendedElementDescription Summary { get; set; }
      public bool Mandatory { get; set; }
      public PbmCapabilityTypeInfo Type { get; set; }
      public object DefaultValue { get; set; }
      public object AllowedValue { get; set; }
   }

   internal class PbmCapabilityTypeInfo : DynamicData { public string TypeName { get; set; } }

   internal class PbmCapabilityVendorResourceTypeInfo : DynamicData
   {
      public string ResourceType { get; set; }
      public PbmCapabilityVendorNamespaceInfo[] VendorNamespaceInfo { get; set; }
   }

   internal class PbmCapabilityVendorNamespaceInfo : DynamicData
   {
      public PbmCapabilitySchemaVendorInfo VendorInfo { get; set; }
      public PbmCapabilityNamespaceInfo NamespaceInfo { get; set; }
   }

   internal class PbmPlacementHub : DynamicData
   {
      public string HubType { get; set; }
      public string HubId { get; set; }
   }

   internal class PbmDefaultProfileInfo : DynamicData
   {
      public PbmPlacementHub[] Datastores { get; set; }
      public PbmProfile DefaultProfile { get; set; }
   }

   internal class PbmComplianceResult : DynamicData
   {
      public DateTime CheckTime { get; set; }
      public PbmServerObjectRef Entity { get; set; }
      public PbmProfileId Profile { get; set; }
      public string ComplianceStatus { get; set; }
      public bool Mismatch { get; set; }
      public LocalizedMethodFault[] ErrorCause { get; set; }
   }

   internal class PbmPlacementCompatibilityResult : DynamicData
   {
      public PbmPlacementHub Hub { get; set; }
      public PbmPlacementMatchingResources[] MatchingResources { get; set; }
      public LocalizedMethodFault[] Error { get; set; }
   }

   internal class PbmPlacementMatchingResources : DynamicData { }
   internal class PbmPlacementMatchingReplicationResources : PbmPlacementMatchingResources { public ReplicationGroupId[] ReplicationGroup { get; set; } }

   internal class PbmQueryReplicationGroupResult : DynamicData
   {
      public PbmServerObjectRef Object { get; set; }
      public ReplicationGroupId ReplicationGroupId { get; set; }
      public LocalizedMethodFault Fault { get; set; }
   }
}
