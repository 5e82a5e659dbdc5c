/*
 * Typed wrappers for the SPBM managed objects: the service instance, profile manager, compliance
 * manager, placement solver, session manager and replication manager. Each method passes its
 * server method name and arguments to SpbmView.InvokeMethod. InvokeMethod converts each argument
 * with VIConvert.ToVim, invokes the method on the managed object held by ViewBase, and converts
 * the answer with Convert.ToView; the wrapper then casts that answer to its return type. The
 * wrappers keep no state of their own: the client and moRef given to each constructor go to the
 * base view.
 */
using EvteTo.Vim;

namespace EvteTo.Spbm.Views
{
   public class PbmServiceInstance : SpbmView
   {
      public PbmServiceInstance(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
      public PbmServiceInstanceContent PbmRetrieveServiceContent() => (PbmServiceInstanceContent)InvokeMethod("PbmRetrieveServiceContent");
   }

   public class PbmProfileProfileManager : SpbmView
   {
      public PbmProfileProfileManager(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
      public PbmProfileId[] PbmQueryProfile(PbmProfileResourceType resourceType, string profileCategory) => (PbmProfileId[])InvokeMethod("PbmQueryProfile", resourceType, profileCategory);
      /// <summary>
      /// The (object) cast matters here. Without it, a PbmProfileId[] converts to object[] and
      /// becomes the params array itself, so each id would be sent as a separate argument. With the
      /// cast, the whole array is one argument: three ids give an args array of length 1, not 3.
      /// </summary>
      public PbmProfile[] PbmRetrieveContent(PbmProfileId[] profileIds) => (PbmProfile[])InvokeMethod("PbmRetrieveContent", (object)profileIds);
      public PbmProfileId PbmCreate(PbmCapabilityProfileCreateSpec createSpec) => (PbmProfileId)InvokeMethod("PbmCreate", createSpec);
      /// <summary>
      /// Returns nothing, so whatever InvokeMethod converts is dropped.
      /// </summary>
      public void PbmUpdate(PbmProfileId profileId, PbmCapabilityProfileUpdateSpec updateSpec) => InvokeMethod("PbmUpdate", profileId, updateSpec);
      /// <summary>
      /// Uses the same (object) cast as PbmRetrieveContent, so the id array is sent as a single
      /// argument. A null answer stays null, because Convert.ToView returns null for null.
      /// </summary>
      public PbmProfileOperationOutcome[] PbmDelete(PbmProfileId[] profileId) => (PbmProfileOperationOutcome[])InvokeMethod("PbmDelete", (object)profileId);
      public PbmServerObjectRef[] PbmQueryAssociatedEntity(PbmProfileId profile, string entityType) => (PbmServerObjectRef[])InvokeMethod("PbmQueryAssociatedEntity", profile, entityType);
      public PbmProfileId[] PbmQueryAssociatedProfile(PbmServerObjectRef entity) => (PbmProfileId[])InvokeMethod("PbmQueryAssociatedProfile", entity);
      public PbmCapabilitySchema[] PbmFetchCapabilitySchema(string vendorUuid, string[] lineOfService) => (PbmCapabilitySchema[])InvokeMethod("PbmFetchCapabilitySchema", vendorUuid, lineOfService);
      public PbmCapabilityMetadataPerCategory[] PbmFetchCapabilityMetadata(PbmProfileResourceType resourceType, string vendorUuid) => (PbmCapabilityMetadataPerCategory[])InvokeMethod("PbmFetchCapabilityMetadata", resourceType, vendorUuid);
      public PbmCapabilityVendorResourceTypeInfo[] PbmFetchVendorInfo(PbmProfileResourceType resourceType) => (PbmCapabilityVendorResourceTypeInfo[])InvokeMethod("PbmFetchVendorInfo", resourceType);
      public PbmProfileId PbmQueryDefaultRequirementProfile(PbmPlacementHub hub) => (PbmProfileId)InvokeMethod("PbmQueryDefaultRequirementProfile", hub);
      /// <summary>
      /// The (object) cast keeps the hub array as one argument, as in PbmRetrieveContent.
      /// </summary>
      public PbmDefaultProfileInfo[] PbmQueryDefaultRequirementProfiles(PbmPlacementHub[] datastores) => (PbmDefaultProfileInfo[])InvokeMethod("PbmQueryDefaultRequirementProfiles", (object)datastores);
      /// <summary>
      /// No cast is needed here. With two arguments the compiler builds a new params array, so
      /// datastores stays a single element of it.
      /// </summary>
      public void PbmAssignDefaultRequirementProfile(PbmProfileId profile, PbmPlacementHub[] datastores) => InvokeMethod("PbmAssignDefaultRequirementProfile", profile, datastores);
   }

   public class PbmComplianceManager : SpbmView
   {
      public PbmComplianceManager(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
      /// <summary>
      /// There are two arguments, so entities travels as one element without a cast. Note that
      /// profile is a server object reference here, not a PbmProfileId.
      /// </summary>
      public PbmComplianceResult[] PbmCheckCompliance(PbmServerObjectRef[] entities, PbmServerObjectRef profile) => (PbmComplianceResult[])InvokeMethod("PbmCheckCompliance", entities, profile);
      public PbmComplianceResult[] PbmFetchComplianceResult(PbmServerObjectRef[] entities, PbmServerObjectRef profile) => (PbmComplianceResult[])InvokeMethod("PbmFetchComplianceResult", entities, profile);
   }

   public class PbmPlacementSolver : SpbmView
   {
      public PbmPlacementSolver(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
      public PbmPlacementHub[] PbmQueryMatchingHub(PbmPlacementHub[] hubsToSearch, PbmProfileId profile) => (PbmPlacementHub[])InvokeMethod("PbmQueryMatchingHub", hubsToSearch, profile);
      public PbmPlacementHub[] PbmQueryMatchingHubWithSpec(PbmPlacementHub[] hubsToSearch, PbmCapabilityProfileCreateSpec createSpec) => (PbmPlacementHub[])InvokeMethod("PbmQueryMatchingHubWithSpec", hubsToSearch, createSpec);
      public PbmPlacementCompatibilityResult[] PbmCheckCompatibility(PbmPlacementHub[] hubsToSearch, PbmProfileId profile) => (PbmPlacementCompatibilityResult[])InvokeMethod("PbmCheckCompatibility", hubsToSearch, profile);
   }

   public class PbmSessionManager : SpbmView
   {
      /// <summary>
      /// Has no operations of its own; it only binds the client and managed object reference to the
      /// base view.
      /// </summary>
      public PbmSessionManager(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
   }

   public class PbmReplicationManager : SpbmView
   {
      public PbmReplicationManager(SpbmClient spbmClient, ManagedObjectReference moRef) : base(spbmClient, moRef) { }
      /// <summary>
      /// A single array argument, so the (object) cast keeps entities whole, as in
      /// PbmRetrieveContent.
      /// </summary>
      public PbmQueryReplicationGroupResult[] PbmQueryReplicationGroups(PbmServerObjectRef[] entities) => (PbmQueryReplicationGroupResult[])InvokeMethod("PbmQueryReplicationGroups", (object)entities);
   }
}
