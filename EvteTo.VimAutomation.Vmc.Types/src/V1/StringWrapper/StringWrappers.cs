/*
 * Provides name-only implementations of VmcServer, VmcSddc, VmcSddcGroup, AwsAccount and
 * VmcOutpost that carry just the string given in a parameter; the string goes to the base
 * constructor, StringWrapperCisServer for the server and StringWrapperImpl for the rest. Every
 * member declared here throws NotImplementedException, including Id, Uid and Name on the four
 * non-server types, so code holding one of these objects can use only what its base class provides
 * until it is resolved to a real object. The server wrapper declares only OrganizationId and
 * GetAccessToken, so its CisServer members come from StringWrapperCisServer.
 */
using System;
using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Types.V1.StringWrapper;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Types.V1.StringWrapper
{
   /// <summary>
   /// Stands for a VmcServer given by name in a parameter until it is resolved.
   /// </summary>
   public class StringWrapperVmcServer : StringWrapperCisServer, VmcServer
   {
      /// <summary>
      /// str goes to the base unchanged; no null or empty check is made here.
      /// </summary>
      public StringWrapperVmcServer(string str) : base(str)
      {
      }

      /// <summary>
      /// Both throw, so a name-only server holds neither an organization nor a token; code must
      /// swap it for an open connection before asking for either.
      /// </summary>
      public string OrganizationId => throw new NotImplementedException();

      public SecureString GetAccessToken() => throw new NotImplementedException();
   }

   /// <summary>
   /// Stands for a VmcSddc given by name in a parameter until it is resolved.
   /// </summary>
   public class StringWrapperVmcSddc : StringWrapperImpl, VmcSddc
   {
      /// <summary>
      /// The name is passed to StringWrapperImpl as is; nothing about the SDDC is looked up here.
      /// </summary>
      public StringWrapperVmcSddc(string str) : base(str)
      {
      }

      /// <summary>
      /// Value-type, nullable and object members throw alike; any code that reads every property,
      /// for example by reflection to print or serialize the object, gets the exception too.
      /// </summary>
      public VmcSddcAccessState AccessState => throw new NotImplementedException();
      public VmcAccountLinkState? AccountLinkState => throw new NotImplementedException();
      public DateTime CreatedTime => throw new NotImplementedException();
      public VmcUser CreatedByUser => throw new NotImplementedException();
      public DateTime? ExpirationTime => throw new NotImplementedException();
      public DateTime LastModifiedTime => throw new NotImplementedException();
      public VmcUser LastModifiedByUser => throw new NotImplementedException();
      public VmcProvider Provider => throw new NotImplementedException();
      public SddcType SddcType => throw new NotImplementedException();
      public VmcSddcDeploymentState DeploymentState => throw new NotImplementedException();
      public string VCenterUrl => throw new NotImplementedException();
      public VmcRegion Region => throw new NotImplementedException();
      public int HostCount => throw new NotImplementedException();
      public string Version => throw new NotImplementedException();
      public PSCredential VCenterCredentials => throw new NotImplementedException();
      public string VCenterHostName => throw new NotImplementedException();
      public bool IsStretchedCluster => throw new NotImplementedException();
      public VmcSddcSizeEnum AppliancesSize => throw new NotImplementedException();
      public bool IsSiteRecoveryEnabled => throw new NotImplementedException();
      public string NsxApiPublicEndpointUrl => throw new NotImplementedException();
      public VCenterLinkingStatus? VCenterLinkingStatus => throw new NotImplementedException();
      public VmcSddcGroupMemberConnectivityStatus? SddcGroupMemberConnectivityStatus => throw new NotImplementedException();
      public VmcSddcGroup SddcGroup => throw new NotImplementedException();
      public VmcOutpost Outpost => throw new NotImplementedException();
      /// <summary>
      /// Id, Uid and Name throw as well, even though the wrapper was built from a name; the wrapped
      /// text is not returned through Name here.
      /// </summary>
      public string Id => throw new NotImplementedException();
      public string Uid => throw new NotImplementedException();
      public string Name => throw new NotImplementedException();
   }

   /// <summary>
   /// Stands for a VmcSddcGroup given by name in a parameter until it is resolved.
   /// </summary>
   public class StringWrapperVmcSddcGroup : StringWrapperImpl, VmcSddcGroup
   {
      /// <summary>
      /// Same pattern as the SDDC wrapper: only the string reaches the base.
      /// </summary>
      public StringWrapperVmcSddcGroup(string str) : base(str)
      {
      }

      public DateTime CreatedTime => throw new NotImplementedException();
      public VmcUser CreatedByUser => throw new NotImplementedException();
      public DateTime LastModifiedTime => throw new NotImplementedException();
      public VmcUser LastModifiedByUser => throw new NotImplementedException();
      public bool IsVCenterLinkingEnabled => throw new NotImplementedException();
      public string Description => throw new NotImplementedException();
      public VmcSddcGroupState State => throw new NotImplementedException();
      public VmcSddcGroupConnectivityState ConnectivityState => throw new NotImplementedException();
      public string NetworkConnectivityConfigId => throw new NotImplementedException();
      /// <summary>
      /// Throws rather than giving an empty array, so a caller cannot loop over the gateways of an
      /// unresolved group.
      /// </summary>
      public VmcSddcGroupTransitGateway[] TransitGateway => throw new NotImplementedException();
      /// <summary>
      /// Id, Uid and Name throw here too.
      /// </summary>
      public string Id => throw new NotImplementedException();
      public string Uid => throw new NotImplementedException();
      public string Name => throw new NotImplementedException();
   }

   /// <summary>
   /// Stands for a AwsAccount given by name in a parameter until it is resolved.
   /// </summary>
   public class StringWrapperAwsAccount : StringWrapperImpl, AwsAccount
   {
      /// <summary>
      /// The account name is stored by StringWrapperImpl; the account number and other details are
      /// not known until the name is resolved.
      /// </summary>
      public StringWrapperAwsAccount(string str) : base(str)
      {
      }

      public string AccountNumber => throw new NotImplementedException();
      public string Username => throw new NotImplementedException();
      public string CFStackName => throw new NotImplementedException();
      public string State => throw new NotImplementedException();
      /// <summary>
      /// Id, Uid and Name throw here too.
      /// </summary>
      public string Id => throw new NotImplementedException();
      public string Uid => throw new NotImplementedException();
      public string Name => throw new NotImplementedException();
   }

   /// <summary>
   /// Stands for a VmcOutpost given by name in a parameter until it is resolved.
   /// </summary>
   public class StringWrapperVmcOutpost : StringWrapperImpl, VmcOutpost
   {
      /// <summary>
      /// Same pattern for outposts.
      /// </summary>
      public StringWrapperVmcOutpost(string str) : base(str)
      {
      }

      public AwsConnectionStatus AwsConnectionState => throw new NotImplementedException();
      public VmcOutpostReadiness ReadinessState => throw new NotImplementedException();
      public VmcRegion Region => throw new NotImplementedException();
      public DateTime CreatedTime => throw new NotImplementedException();
      public int HostsCount => throw new NotImplementedException();
      /// <summary>
      /// The capacity figures throw too, rather than reading as zero.
      /// </summary>
      public double CpuCapacityGHz => throw new NotImplementedException();
      public double MemoryCapacityGiB => throw new NotImplementedException();
      public double StorageCapacityGiB => throw new NotImplementedException();
      /// <summary>
      /// Id, Uid and Name throw here too.
      /// </summary>
      public string Id => throw new NotImplementedException();
      public string Uid => throw new NotImplementedException();
      public string Name => throw new NotImplementedException();
   }
}
