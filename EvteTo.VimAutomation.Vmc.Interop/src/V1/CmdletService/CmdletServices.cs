/*
 * Contracts for the cmdlet services. VmcCmdletClient bundles the services with a connection id,
 * default organization, server name and token; CmdletService lists those clients; and
 * CmdletServiceFactory loads the implementation by reflection. Most queries return sequences of
 * interop types, and most changes return a TaskInterop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService
{
   /// <summary>
   /// The services of one VMC connection, as the cmdlets use them.
   /// </summary>
   public interface VmcCmdletClient
   {
      VmcCisClient ViewCisClient { get; }
      SddcService SddcService { get; }
      OrganizationService OrganizationService { get; }
      TaskService TaskService { get; }
      AwsAccountService AwsAccountService { get; }
      ISddcClusterService SddcClusterService { get; }
      IEdrsPolicyService EdrsPolicyService { get; }
      ISiteRecoveryService SiteRecoveryService { get; }
      SddcGroupService SddcGroupService { get; }
      OutpostService OutpostService { get; }
      string ConnectionId { get; }
      string DefaultOrganization { get; }
      string ServerName { get; }
      SecureString AccessToken { get; }

      /// <summary>
      /// The constraint limits T to IService types at compile time.
      /// </summary>
      T GetStub<T>() where T : evteto.vapi.bindings.IService;
   }

   public interface CmdletService
   {
      IList<VmcCmdletClient> ClientList { get; }
   }

   /// <summary>
   /// Creates the cmdlet service from the implementation assembly, so this assembly never references it.
   /// </summary>
   public static class CmdletServiceFactory
   {
      /// <summary>
      /// Both names must match the implementation exactly, namespace included; a rename there still
      /// compiles here but fails at run time.
      /// </summary>
      private const string ImplAssemblyName = "EvteTo.VimAutomation.Vmc.Impl";
      private const string CmdletServiceImplType = "EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService.CmdletServiceImpl";

      /// <summary>
      /// Runs once per application domain, when the static property is first needed. GetType with
      /// true throws if the type is missing, CreateInstance needs a public parameterless
      /// constructor, and the cast fails unless the type implements CmdletService. Any of these
      /// failures surfaces as TypeInitializationException, and every later access throws the same
      /// way.
      /// </summary>
      public static CmdletService CmdletService { get; } = (CmdletService)Activator.CreateInstance(
         AssemblyHelper.GetAssembly(ImplAssemblyName).GetType(CmdletServiceImplType, true));
   }

   public interface SddcService
   {
      /// <summary>
      /// The two-argument form takes ids and the others take names. A null third argument picks the
      /// VmcSddcGroup form, since null cannot convert to bool.
      /// </summary>
      IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> ids);
      IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> names, VmcSddcGroup group);
      IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> names, bool isIncludingDeletedSddcs);
      TaskInterop RemoveVmcSddc(VmcSddcInterop sddc, bool force);
      /// <summary>
      /// Only this overload returns the updated object instead of a task. The bool means enable in
      /// the string form, disable in the bool? form and upsize in the two-argument form.
      /// SetVmcSddc(sddc, true, null) is ambiguous and will not compile, so cast the null.
      /// </summary>
      VmcSddcInterop SetVmcSddc(VmcSddcInterop sddc, string name);
      TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool enableSiteRecovery, string srmExtensionSuffix);
      TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool disableSiteRecovery, bool? force);
      TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool upsize);
      TaskInterop NewVmcSddc(string mgmtSubnetCidr, SddcType type, int hostCount, string name, VmcProvider provider, string region,
         AwsAccount awsAccount, AwsVpcSubnet[] awsVpcSubnets, VmcHostTypeEnum? hostType, VmcSddcSizeEnum sddcSize, bool stretchedCluster, string outpostId);
      TaskInterop NewVmcSddcHost(VmcSddcInterop sddc, int numberOfHosts, VmcSddcCluster cluster);
      /// <summary>
      /// The cluster may be omitted here but not in NewVmcSddcHost.
      /// </summary>
      TaskInterop RemoveVmcSddcHost(VmcSddcInterop sddc, int numberOfHosts, VmcSddcCluster cluster = null);
   }

   public interface OrganizationService
   {
      IEnumerable<VmcOrganizationInterop> GetVmcOrganizationById(IList<string> ids);
      IEnumerable<VmcOrganizationInterop> GetVmcOrganizationByName(IList<string> nameList, bool listAvailable);
   }

   public interface TaskService
   {
      /// <summary>
      /// GetTasks(null) does not compile because null fits both array types; cast it.
      /// </summary>
      IEnumerable<TaskInterop> GetTasks(string[] idList);
      IEnumerable<TaskInterop> GetTasks(TaskInterop[] tasks);
      void CancelTask(string id);
   }

   public interface AwsAccountService
   {
      IEnumerable<AwsAccountInterop> GetAwsAccountById(IList<string> idList);
      IEnumerable<AwsAccountInterop> GetAwsAccountByAccountNumber(IList<string> accountNumbers);
      IEnumerable<AwsAccountInterop> GetAwsAccount();
      IEnumerable<AwsVpcSubnetInterop> GetAwsVpcSubnet(AwsAccount awsAccount, string region);
   }

   public interface ISddcClusterService
   {
      TaskInterop NewVmcSddcCluster(VmcSddc sddc, int hostCount, int? hostCpuCoresCount, VmcHostTypeEnum? hostType);
      /// <summary>
      /// Here organization comes after the names, but first in GetVmcSddcClusterById.
      /// </summary>
      IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(string[] name, string organization);
      IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(VmcSddc sddc, string[] name, string organization);
      IEnumerable<VmcSddcClusterInterop> GetVmcSddcClusterById(string organization, string[] clusterId);
      TaskInterop RemoveVmcSddcCluster(VmcSddcCluster cluster, string organizationId);
   }

   public interface IEdrsPolicyService
   {
      IEnumerable<IVmcEdrsPolicy> GetVmcEdrsPolicyByCluster(VmcSddcCluster[] cluster);
      /// <summary>
      /// maxHostCount precedes minHostCount, and both are int, so swapped positional values compile
      /// silently: (c, type, 16, 3, null) means at most 16 and at least 3.
      /// </summary>
      TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, string edrsPolicyType, int maxHostCount, int minHostCount, int? scaleUpHostIncrement);
      TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, bool disable);
   }

   public interface ISiteRecoveryService
   {
      IEnumerable<IVmcSddcSiteRecovery> GetVmcSddcSiteRecovery(string organizationId, VmcSddc sddc);
      IEnumerable<IVmcSddcSiteRecoveryInstance> GetVmcSddcSiteRecoveryInstance(string organizationId, VmcSddc sddc);
      TaskInterop AddVmcSddcSrmNode(string organizationId, VmcSddc sddc, string srmExtensionSuffix);
      TaskInterop RemoveVmcSddcSrmNode(string organizationId, IVmcSddcSrmInstance srmNode);
   }

   public interface SddcGroupService
   {
      IEnumerable<VmcSddcGroupInterop> GetSddcGroup(string organizationId, IList<string> names, bool includeDeletedGroups);
      VmcSddcGroupInterop GetSddcGroup(string organizationId, VmcSddc sddc);
      /// <summary>
      /// Both status queries return nullable enums, so a null result must be handled apart from
      /// every status value.
      /// </summary>
      VmcSddcGroupMemberConnectivityStatus? GetSddcGroupMemberConnectivityStatus(string organizationId, VmcSddc sddc, VmcSddcGroup group);
      VCenterLinkingStatus? GetSddcGroupMemberVCenterLinkingStatus(string organizationId, VmcSddc sddc, VmcSddcGroup group);
      IEnumerable<VmcSddcGroupInterop> GetSddcGroupById(string[] id);
      IEnumerable<VmcSddcGroupInterop> GetSddcGroup(string[] name, bool includeDeletedSddcGroups);
   }

   public interface OutpostService
   {
      IEnumerable<VmcOutpostInterop> GetVmcOutpost(IList<string> name);
      IEnumerable<VmcOutpostInterop> GetVmcOutpostById(IList<string> ids);
      /// <summary>
      /// This single-id overload returns a plain VmcOutpost, not the interop type.
      /// GetVmcOutpostById(null) is ambiguous because null fits both string and
      /// IList&lt;string&gt;.
      /// </summary>
      VmcOutpost GetVmcOutpostById(string outpostId);
   }
}
