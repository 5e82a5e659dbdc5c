// Stand-in for the maker's VMC bindings: the service clients. StubFactory builds the class IStub
// beside each interface I; the stub checks the caller's access token with the CSP stand-in and
// answers from the in-memory VMC service, so no socket is needed.
using System;
using System.Collections.Generic;
using evteto.vapi.bindings;
using evteto.vapi.bindings.type;
using evteto.vapi.core;
using evteto.vapi.security;
using evteto.vmc.model;
using evteto.vmc.standin;

namespace evteto.vmc
{
   public abstract class VmcStub : IService
   {
      protected readonly VmcService Service = VmcService.Instance;
      protected readonly string User;

      /// <param name="converter">The runtime's type converter; the stand-in needs none.</param>
      protected VmcStub(IApiProvider apiProvider, object converter, IStubConfiguration config)
      {
         User = VmcServer.Verify(config?.GetSecurityContext()?.GetProperty(OAuthSecurityContext.ACCESS_TOKEN) as string).User;
      }
   }

   public interface Orgs : IService
   {
      Organization Get(string org);
      List<Organization> List();
   }

   public class OrgsStub : VmcStub, Orgs
   {
      public OrgsStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Organization Get(string org) => Service.Locked(() => Service.Org(org));
      public List<Organization> List() => Service.ListOrgs();
   }
}

namespace evteto.vmc.orgs
{
   /// <summary>The binding types of the operations the module invokes by hand.</summary>
   public static class SddcsDefinitions
   {
      public static readonly Lazy<IType> createOutput = new Lazy<IType>(() => BindingsUtil.ExtractBindingType(typeof(Task)));
   }

   public interface Sddcs : IService
   {
      Sddc Get(string org, string sddc);
      List<Sddc> List(string org, bool? includeDeleted);
      Task Delete(string org, string sddc, bool? retainConfiguration, string templateName, bool? force);
      Sddc Patch(string org, string sddc, SddcPatchRequest sddcPatchRequest);
   }

   public class SddcsStub : VmcStub, Sddcs
   {
      public SddcsStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Sddc Get(string org, string sddc) => Service.Locked(() => Service.Sddc(org, sddc));
      public List<Sddc> List(string org, bool? includeDeleted) => Service.ListSddcs(org, includeDeleted == true);
      /// <summary>
      /// Unlike the bindings it imitates, which send every parameter with the request, this stub
      /// ignores retainConfiguration, templateName and force, so a delete acts the same whatever
      /// they hold.
      /// </summary>
      public Task Delete(string org, string sddc, bool? retainConfiguration, string templateName, bool? force) => Service.DeleteSddc(org, sddc, User);
      public Sddc Patch(string org, string sddc, SddcPatchRequest sddcPatchRequest) => Service.RenameSddc(org, sddc, sddcPatchRequest.name, User);
   }

   public interface Tasks : IService
   {
      List<Task> List(string org, string filter);
      Task Update(string org, string task, string action);
   }

   public class TasksStub : VmcStub, Tasks
   {
      public TasksStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public List<Task> List(string org, string filter) => Service.ListTasks<Task>(org, TaskKind.Inventory, filter);

      public Task Update(string org, string task, string action) =>
         action == "cancel" ? Service.CancelTask(org, task) : throw new ArgumentException($"Unknown task action '{action}'.");
   }
}

namespace evteto.vmc.orgs.sddcs
{
   public static class ClustersDefinitions
   {
      public static readonly Lazy<IType> createOutput = new Lazy<IType>(() => BindingsUtil.ExtractBindingType(typeof(Task)));
   }

   public interface Clusters : IService
   {
      Task Delete(string org, string sddc, string cluster);
   }

   public class ClustersStub : VmcStub, Clusters
   {
      public ClustersStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Task Delete(string org, string sddc, string cluster) => Service.DeleteCluster(org, sddc, cluster, User);
   }

   public interface Esxs : IService
   {
      Task Create(string org, string sddc, EsxConfig esxConfig, string action);
   }

   public class EsxsStub : VmcStub, Esxs
   {
      public EsxsStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Task Create(string org, string sddc, EsxConfig esxConfig, string action) => Service.AddRemoveHosts(org, sddc, esxConfig, action, User);
   }
}

namespace evteto.vmc.orgs.account_link
{
   public interface ConnectedAccounts : IService
   {
      List<AwsCustomerConnectedAccount> Get(string org, string provider);
   }

   public class ConnectedAccountsStub : VmcStub, ConnectedAccounts
   {
      public ConnectedAccountsStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      /// <summary>
      /// Unlike the binding, which sends the provider argument with the request, this stub ignores
      /// it and lists the organization's accounts for any provider.
      /// </summary>
      public List<AwsCustomerConnectedAccount> Get(string org, string provider) => Service.ListAccounts(org);
   }

   public interface CompatibleSubnets : IService
   {
      AwsCompatibleSubnets Get(string org, string linkedAccountId, string region, string sddc, bool? forceRefresh, string instanceType, string sddcType, long? numOfHosts);
   }

   public class CompatibleSubnetsStub : VmcStub, CompatibleSubnets
   {
      public CompatibleSubnetsStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }

      /// <summary>
      /// Unlike the binding, which passes every argument to the service, this stub uses only org,
      /// linkedAccountId and region; sddc, forceRefresh, instanceType, sddcType and numOfHosts do
      /// not change the answer.
      /// </summary>
      public AwsCompatibleSubnets Get(string org, string linkedAccountId, string region, string sddc, bool? forceRefresh, string instanceType, string sddcType, long? numOfHosts) =>
         Service.CompatibleSubnets(org, linkedAccountId, region);
   }
}

namespace evteto.vmc.draas
{
   using Model = evteto.vmc.draas.model;

   public interface SiteRecovery : IService
   {
      Model.SiteRecovery Get(string org, string sddc);
      Model.Task Post(string org, string sddc, Model.ActivateSiteRecoveryConfig activateSiteRecoveryConfig);
      Model.Task Delete(string org, string sddc, bool? force, bool? deactivateHcx);
   }

   public class SiteRecoveryStub : VmcStub, SiteRecovery
   {
      public SiteRecoveryStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Model.SiteRecovery Get(string org, string sddc) => Service.GetSiteRecovery(org, sddc);
      public Model.Task Post(string org, string sddc, Model.ActivateSiteRecoveryConfig activateSiteRecoveryConfig) => Service.Activate(org, sddc, activateSiteRecoveryConfig?.srm_extension_key_suffix, User);
      /// <summary>
      /// Unlike the binding, which sends force and deactivateHcx with the request, this stub
      /// ignores both flags and always deactivates the same way.
      /// </summary>
      public Model.Task Delete(string org, string sddc, bool? force, bool? deactivateHcx) => Service.Deactivate(org, sddc, User);
   }

   public interface SiteRecoverySrmNodes : IService
   {
      Model.Task Post(string org, string sddc, Model.ProvisionSrmConfig provisionSrmConfig);
      Model.Task Delete(string org, string sddc, string srmNode);
   }

   public class SiteRecoverySrmNodesStub : VmcStub, SiteRecoverySrmNodes
   {
      public SiteRecoverySrmNodesStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public Model.Task Post(string org, string sddc, Model.ProvisionSrmConfig provisionSrmConfig) => Service.AddSrmNode(org, sddc, provisionSrmConfig?.srm_extension_key_suffix, User);
      public Model.Task Delete(string org, string sddc, string srmNode) => Service.RemoveSrmNode(org, sddc, srmNode, User);
   }

   public interface Task : IService
   {
      List<Model.Task> List(string org, string filter);
   }

   public class TaskStub : VmcStub, Task
   {
      public TaskStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public List<Model.Task> List(string org, string filter) => Service.ListTasks<Model.Task>(org, TaskKind.Draas, filter);
   }
}

namespace evteto.api
{
   public interface Autoscaler : IService
   {
      evteto.model.Task Get(string org, string task);
   }

   public class AutoscalerStub : vmc.VmcStub, Autoscaler
   {
      public AutoscalerStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public evteto.model.Task Get(string org, string task) => Service.GetTask(org, task);
   }
}

namespace evteto.api.orgs.sddcs
{
   public interface ScaleSddcSize : IService
   {
      evteto.model.Task Post(string org, string sddc);
   }

   public class ScaleSddcSizeStub : vmc.VmcStub, ScaleSddcSize
   {
      public ScaleSddcSizeStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public evteto.model.Task Post(string org, string sddc) => Service.ScaleUp(org, sddc, User);
   }
}

namespace evteto.api.orgs.sddcs.clusters
{
   public interface EdrsPolicy : IService
   {
      evteto.model.EdrsPolicy Get(string org, string sddc, string cluster);
      evteto.model.Task Post(string org, string sddc, string cluster, evteto.model.EdrsPolicy edrsPolicy);
   }

   public class EdrsPolicyStub : vmc.VmcStub, EdrsPolicy
   {
      public EdrsPolicyStub(IApiProvider apiProvider, object converter, IStubConfiguration config) : base(apiProvider, converter, config) { }
      public evteto.model.EdrsPolicy Get(string org, string sddc, string cluster) => Service.GetEdrsPolicy(org, sddc, cluster);
      public evteto.model.Task Post(string org, string sddc, string cluster, evteto.model.EdrsPolicy edrsPolicy) => Service.SetEdrsPolicy(org, sddc, cluster, edrsPolicy, User);
   }
}
