/*
 * Declares the read-only shapes of the objects the VMC cmdlets return, all rooted in VmcObject.
 * The objects link to one another rather than holding ids: an SDDC points to its region, group,
 * outpost and users, a cluster and a site-recovery record to their SDDC, and an EDRS policy to its
 * cluster. Members typed as nullable (int?, DateTime?, enum?) may be absent; the others always
 * have a value. The string wrappers implement several of these interfaces so that a name can stand
 * in for the object in a parameter.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject
{
   /// <summary>
   /// Base of every object the VMC cmdlets return: an id and a uid that names its connection.
   /// </summary>
   public interface VmcObject : VIObjectCore
   {
   }

   /// <summary>
   /// Derived from by the user, organization, SDDC, cluster, group, outpost and AWS account types;
   /// region, VPC, subnet, transit gateway, EDRS policy and site-recovery types derive from
   /// VmcObject alone.
   /// </summary>
   public interface VmcNamedObject : VmcObject, VIObject
   {
   }

   public interface VmcUser : VmcNamedObject
   {
   }

   public interface VmcRegion : VmcObject
   {
   }

   public interface VmcOrganization : VmcNamedObject
   {
      /// <summary>
      /// The limits are int? and may be null; the dates, users and IsActive are not nullable, so
      /// every organization object has them.
      /// </summary>
      int? MinHostsPerSddc { get; }
      int? MaxHostsPerSddc { get; }
      int? MaxClustersPerSddc { get; }
      int? SddcLimit { get; }
      int? HostLimit { get; }
      DateTime CreatedDate { get; }
      DateTime UpdatedDate { get; }
      VmcUser CreatedBy { get; }
      VmcUser UpdatedBy { get; }
      bool IsActive { get; }
   }

   public interface VmcSddc : VmcNamedObject
   {
      /// <summary>
      /// AccountLinkState, ExpirationTime, VCenterLinkingStatus and
      /// SddcGroupMemberConnectivityStatus are nullable and may be missing; SddcGroup and Outpost
      /// are full objects, so one SDDC leads to its group's and outpost's details.
      /// </summary>
      VmcSddcAccessState AccessState { get; }
      VmcAccountLinkState? AccountLinkState { get; }
      DateTime CreatedTime { get; }
      VmcUser CreatedByUser { get; }
      DateTime? ExpirationTime { get; }
      DateTime LastModifiedTime { get; }
      VmcUser LastModifiedByUser { get; }
      VmcProvider Provider { get; }
      /// <summary>
      /// SddcType names SINGLE_NODE and MULTI_NODE are aliases of OneNode and Default, so either
      /// spelling gives the same value.
      /// </summary>
      SddcType SddcType { get; }
      VmcSddcDeploymentState DeploymentState { get; }
      string VCenterUrl { get; }
      VmcRegion Region { get; }
      int HostCount { get; }
      string Version { get; }
      PSCredential VCenterCredentials { get; }
      string VCenterHostName { get; }
      bool IsStretchedCluster { get; }
      /// <summary>
      /// MEDIUM and LARGE in VmcSddcSizeEnum share the values of Medium and Large.
      /// </summary>
      VmcSddcSizeEnum AppliancesSize { get; }
      bool IsSiteRecoveryEnabled { get; }
      string NsxApiPublicEndpointUrl { get; }
      VCenterLinkingStatus? VCenterLinkingStatus { get; }
      VmcSddcGroupMemberConnectivityStatus? SddcGroupMemberConnectivityStatus { get; }
      VmcSddcGroup SddcGroup { get; }
      VmcOutpost Outpost { get; }
   }

   public interface VmcSddcCluster : VmcNamedObject
   {
      /// <summary>
      /// A plain string, unlike the enum-typed states of the SDDC, group and outpost.
      /// </summary>
      string State { get; }
      int HostCpuCoresCount { get; }
      int HostCount { get; }
      VmcSddc Sddc { get; }
   }

   public interface VmcSddcGroup : VmcNamedObject
   {
      DateTime CreatedTime { get; }
      VmcUser CreatedByUser { get; }
      DateTime LastModifiedTime { get; }
      VmcUser LastModifiedByUser { get; }
      bool IsVCenterLinkingEnabled { get; }
      string Description { get; }
      VmcSddcGroupState State { get; }
      VmcSddcGroupConnectivityState ConnectivityState { get; }
      string NetworkConnectivityConfigId { get; }
      /// <summary>
      /// Each gateway adds only a Region to VmcObject.
      /// </summary>
      VmcSddcGroupTransitGateway[] TransitGateway { get; }
   }

   public interface VmcSddcGroupTransitGateway : VmcObject
   {
      VmcRegion Region { get; }
   }

   public interface VmcOutpost : VmcNamedObject
   {
      AwsConnectionStatus AwsConnectionState { get; }
      VmcOutpostReadiness ReadinessState { get; }
      VmcRegion Region { get; }
      DateTime CreatedTime { get; }
      int HostsCount { get; }
      double CpuCapacityGHz { get; }
      double MemoryCapacityGiB { get; }
      double StorageCapacityGiB { get; }
   }

   public interface AwsAccount : VmcNamedObject
   {
      string AccountNumber { get; }
      string Username { get; }
      string CFStackName { get; }
      string State { get; }
   }

   public interface AwsVpc : VmcObject
   {
      string Description { get; }
      string CidrBlock { get; }
   }

   public interface AwsVpcSubnet : VmcObject
   {
      AwsVpc AwsVpc { get; }
      string CidrBlock { get; }
      /// <summary>
      /// Nullable, so a subnet can carry no compatibility answer at all.
      /// </summary>
      bool? IsCompatible { get; }
   }

   public interface IVmcEdrsPolicy : VmcObject
   {
      VmcSddcCluster Cluster { get; }
      string EdrsType { get; }
      /// <summary>
      /// Host bounds and the scale-up step are int? and may be null; IsEnabled always has a value.
      /// </summary>
      int? MaxHostCount { get; }
      int? MinHostCount { get; }
      bool IsEnabled { get; }
      int? ScaleUpHostIncrement { get; }
   }

   /// <summary>
   /// Two steady states and the two transitions between them; the default value zero is
   /// Deactivated.
   /// </summary>
   public enum VmcSiteRecoveryState
   {
      Deactivated,
      Activating,
      Activated,
      Deactivating
   }

   public enum VmcSiteRecoveryInstanceType
   {
      Srm,
      Vrms
   }

   public enum VmcSiteRecoveryInstanceState
   {
      Deploying,
      Ready,
      Deleting
   }

   public interface IVmcSddcSiteRecovery : VmcObject
   {
      VmcUser CreatedByUser { get; }
      DateTime CreatedTime { get; }
      VmcUser LastModifiedByUser { get; }
      DateTime LastModifiedTime { get; }
      long Version { get; }
      VmcSiteRecoveryState SiteRecoveryState { get; }
      Uri HealthUrl { get; }
      VmcSddc Sddc { get; }
      /// <summary>
      /// Typed as the VR instance; the SRM instance type below adds the extension key and its
      /// suffix to the shared instance members.
      /// </summary>
      IVmcSddcVRInstance VRInstance { get; }
   }

   public interface IVmcSddcSiteRecoveryInstance : VmcObject
   {
      string IpAddress { get; }
      string Hostname { get; }
      VmcSiteRecoveryInstanceType Type { get; }
      string VmId { get; }
      VmcSiteRecoveryInstanceState State { get; }
      VmcSddc Sddc { get; }
   }

   /// <summary>
   /// Adds no members to IVmcSddcSiteRecoveryInstance; it only marks the VR kind.
   /// </summary>
   public interface IVmcSddcVRInstance : IVmcSddcSiteRecoveryInstance
   {
   }

   public interface IVmcSddcSrmInstance : IVmcSddcSiteRecoveryInstance
   {
      string SrmExtensionKey { get; }
      string SrmExtensionKeySuffix { get; }
   }
}
