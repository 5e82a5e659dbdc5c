/*
 * Implements the SDDC cmdlet service by pairing each operation with an action object from the SDDC
 * actions layer and a private contract class that adapts the connection's API stubs to the
 * interface that action expects. The constructor resolves the Sddcs, Esxs, SiteRecovery and
 * ScaleSddcSize stubs from the connection service once. Every public method then builds a new
 * action around a new contract. It hands the contract only the stubs that operation uses. Apart
 * from the lookups, which take an organization argument, the methods pass the client's default
 * organization. The contracts turn server task models into TaskInterop objects tagged with the
 * connection id. SDDC creation goes around the typed stub and invokes the create operation by
 * name, so that a host instance type can be added to the request.
 */
namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;
   using evteto.api.orgs.sddcs;
   using evteto.vmc.draas;
   using evteto.vmc.model;
   using evteto.vmc.orgs;
   using evteto.vmc.orgs.sddcs;
   using Task = evteto.vmc.model.Task;
   using EvteTo.VimAutomation.Common.Util10.Action;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
   using EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions;
   using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
   using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
   using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
   using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
   using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
   using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
   using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
   using EvteTo.VimAutomation.Vmc.Types.V1;

   public class SddcServiceImpl : SddcService
   {
      /// <summary>
      /// Stubs are resolved once per service instance and shared by every contract this service
      /// creates.
      /// </summary>
      private readonly Esxs _esxsApi;
      private readonly Sddcs _sddcsApi;
      private readonly SiteRecovery _srmApi;
      private readonly ScaleSddcSize _scaleSddcApi;
      private readonly VmcCmdletClientImpl _cmdletClient;
      private readonly Api.SddcGroupClient _sddcGroupClient;
      public SddcServiceImpl(VmcCmdletClientImpl cmdletClient)
      {
         _cmdletClient = cmdletClient;
         _sddcsApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<Sddcs>();
         _esxsApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<Esxs>();
         _srmApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<SiteRecovery>();
         _scaleSddcApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<ScaleSddcSize>();
         // The group client is built here but passed only to the contract used for group-filtered
         // lookups.
         _sddcGroupClient = new Api.SddcGroupClient(cmdletClient);
      }

      /// <summary>
      /// Each constructor sets only the stubs it receives and leaves the other protected stub
      /// fields null. A derived contract must therefore only be asked for operations backed by the
      /// stub it was built with.
      /// </summary>
      private class VmcSddcActionContractBase
      {
         protected readonly Sddcs _api;
         protected readonly SiteRecovery _srmApi;
         protected readonly ScaleSddcSize _scaleSddcApi;
         protected readonly VmcCmdletClientImpl _cmdletClient;

         protected VmcSddcActionContractBase(Sddcs api, VmcCmdletClientImpl cmdletClient)
         {
            _api = api;
            _cmdletClient = cmdletClient;
         }

         protected VmcSddcActionContractBase(SiteRecovery srmApi, VmcCmdletClientImpl cmdletClient)
         {
            _srmApi = srmApi;
            _cmdletClient = cmdletClient;
         }

         protected VmcSddcActionContractBase(Sddcs api, SiteRecovery srmApi, VmcCmdletClientImpl cmdletClient)
         {
            _api = api;
            _srmApi = srmApi;
            _cmdletClient = cmdletClient;
         }

         protected VmcSddcActionContractBase(ScaleSddcSize scaleSddcApi, VmcCmdletClientImpl cmdletClient)
         {
            _scaleSddcApi = scaleSddcApi;
            _cmdletClient = cmdletClient;
         }
      }

      /// <summary>
      /// Besides reading SDDCs and their site recovery state, this contract wraps views into cmdlet
      /// objects and routes per-item errors to the shared error service.
      /// </summary>
      private class GetVmcSddcActionContract : VmcSddcActionContractBase, GetVmcSddcAction.IGetVmcSddcActionContract, IReportNonTerminatingError
      {
         /// <summary>
         /// Stays null when the three-argument constructor is used, so GetSddcGroupMembers needs an
         /// instance built with the four-argument one.
         /// </summary>
         protected readonly Api.SddcGroupClient _sddcGroupClient;
            
         public GetVmcSddcActionContract(Sddcs api, SiteRecovery srmApi, VmcCmdletClientImpl cmdletClient)
            : base(api, srmApi, cmdletClient) {}

         public GetVmcSddcActionContract(Sddcs api, SiteRecovery srmApi, VmcCmdletClientImpl cmdletClient, Api.SddcGroupClient sddcGroupClient)
             : base(api, srmApi, cmdletClient)
         {
             _sddcGroupClient = sddcGroupClient;
         }
         
         public Sddc Get(string organization, string id)
         {
            return _api.Get(organization, id);
         }

         /// <summary>
         /// The includeDeleted flag is forwarded to List unchanged, and the server applies the
         /// filter.
         /// </summary>
         public List<Sddc> Get(string organization, bool includeDeleted)
         {
            return _api.List(organization, includeDeleted);
         }

         public evteto.vmc.draas.model.SiteRecovery GetSiteRecovery(string organization, string id)
         {
            return _srmApi.Get(organization, id);
         }

         public List<SddcGroupMemberResponse> GetSddcGroupMembers(string organizationId, string groupId)
         {
             return _sddcGroupClient.GetSddcGroupMembers(organizationId, groupId);
         }

         /// <summary>
         /// The three factory overloads differ only in the site recovery information attached to
         /// the wrapper: none, a full site recovery view, or just an enabled flag.
         /// </summary>
         public VmcSddcInterop CreateVmcSddcInstance(Sddc view)
         {
            return new VmcSddcImpl(view, _cmdletClient.ConnectionId);
         }

         public VmcSddcInterop CreateVmcSddcInstance(Sddc view, evteto.vmc.draas.model.SiteRecovery srmView)
         {
            return new VmcSddcImpl(view, _cmdletClient.ConnectionId, srmView);
         }

         public VmcSddcInterop CreateVmcSddcInstance(Sddc view, bool isSiteRecoveryEnabled)
         {
            return new VmcSddcImpl(view, _cmdletClient.ConnectionId, isSiteRecoveryEnabled);
         }

         /// <summary>
         /// Errors are handed to the core error service instead of being thrown, so the action can
         /// report a failure for one item and continue with the rest.
         /// </summary>
         public void ReportNonTerminatingError(Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }
      }

      private class RemoveVmcSddcActionContract :
         VmcSddcActionContractBase, RemoveVmcSddcAction.IRemoveVmcSddcActionContract, IVmcTaskConverter
      {
         public RemoveVmcSddcActionContract(Sddcs api, VmcCmdletClientImpl cmdletClient)
            : base(api, cmdletClient) {}

         /// <summary>
         /// The two nulls leave the optional Delete arguments between id and force unset, and force
         /// is forwarded as given.
         /// </summary>
         public Task RemoveVmcSddc(string organization, string id, bool force)
         {
            return _api.Delete(organization, id, null, null, force);
         }

         public TaskInterop ToVmcTask(Task taskView)
         {
            // A null task maps to null rather than throwing, and the same holds for every
            // converter in this file.
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId);
         }

         /// <summary>
         /// As an explicit interface implementation, this overload is reachable only through an
         /// IVmcTaskConverter reference, while the public one above serves callers of the class.
         /// </summary>
         TaskInterop IVmcTaskConverter.ToVmcTask(Task taskView, string description)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
      }

      /// <summary>
      /// Implements two task converters because site recovery calls return draas task models and
      /// scaling calls return a separate task model type. Which stub is set depends on the
      /// constructor, so each instance supports only the matching SetVmcSddc overloads.
      /// </summary>
      private class SetVmcSddcActionContract :
         VmcSddcActionContractBase,
         SetVmcSddcAction.ISetVmcSddcActionContract,
         IVmcDraasTaskConverter,
         IVmcAutoscalerTaskConverter
      {
         public SetVmcSddcActionContract(Sddcs api, VmcCmdletClientImpl cmdletClient)
            : base(api, cmdletClient) {}

         public SetVmcSddcActionContract(SiteRecovery srmApi, VmcCmdletClientImpl cmdletClient) : base(srmApi, cmdletClient)
         {
         }

         public SetVmcSddcActionContract(ScaleSddcSize scaleSddcApi, VmcCmdletClientImpl cmdletClient) : base(
            scaleSddcApi, cmdletClient)
         {
         }

         public Sddc SetVmcSddc(string organization, string id, SddcPatchRequest patchRequest)
         {
            return _api.Patch(organization, id, patchRequest);
         }

         public VmcSddcInterop CreateVmcSddcInstance(Sddc view)
         {
            return new VmcSddcImpl(view, _cmdletClient.ConnectionId);
         }

         /// <summary>
         /// Posting a site recovery configuration activates site recovery on the SDDC; the delete
         /// overload below deactivates it, forwarding the nullable force flag.
         /// </summary>
         public evteto.vmc.draas.model.Task SetVmcSddc(string organization, string id, evteto.vmc.draas.model.ActivateSiteRecoveryConfig srmConfig)
         {
            return _srmApi.Post(organization, id, srmConfig);
         }

         public evteto.vmc.draas.model.Task SetVmcSddc(string organization, string id, bool? force)
         {
            return _srmApi.Delete(organization, id, force, null);
         }

         public TaskInterop ToVmcTask(evteto.vmc.draas.model.Task taskView, string description)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }

         /// <summary>
         /// Sends a scale request for the SDDC with no body beyond the organization and SDDC id.
         /// </summary>
         public evteto.model.Task SetVmcSddc(string organization, string sddcId)
         {
            return _scaleSddcApi.Post(organization, sddcId);
         }

         public TaskInterop ToVmcTask(evteto.model.Task taskView, string description)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
      }

      private class NewVmcSddcActionContract :
         VmcSddcActionContractBase,
         NewVmcSddcAction.INewVmcSddcActionContract,
         IVmcTaskConverter
      {
         /// <summary>
         /// Used only to resolve outpost ids during creation.
         /// </summary>
         private readonly Api.OutpostClient _apiClient;
         public NewVmcSddcActionContract(Sddcs api, VmcCmdletClientImpl cmdletClient)
            : base(api, cmdletClient)
         {
            _apiClient = new Api.OutpostClient(cmdletClient);
         }

         public string GetAwsOutpostId(string outpostId)
         {
            // Queries under the client's default organization, not under an organization passed by
            // the caller.
            return _apiClient.GetOutpostsCoreSummary(_cmdletClient.DefaultOrganization, outpostId).AwsOutpostId;
         }

         public Task NewVmcSddc(string organization, AwsSddcConfig config, string hostType)
         {
            // The typed config is turned into its raw data struct so that host_instance_type can
            // be set even though the typed config does not carry it. When hostType is null, the
            // field is left as the config produced it.
            var sddcConfigVal = config._GetDataValue();
            if(hostType != null)
               sddcConfigVal.SetField("host_instance_type", hostType);

            var methodOutputVal = new evteto.vapi.data.StructValue("operation-input");
            // The org field comes from the connection service's organization id. The organization
            // parameter is used only as the error target below.
            methodOutputVal.SetField("org", _cmdletClient.ViewCisClient.ConnectionService.OrganizationId);
            methodOutputVal.SetField("sddc_config", sddcConfigVal);

            // The security context from the stub configuration keeps the dynamic call
            // authenticated like the typed stub calls.
            var executionContext = new evteto.vapi.core.ExecutionContext(
               null,
               _cmdletClient.ViewCisClient.ConnectionService.ApiStubConfiguration.GetSecurityContext());

            // Invokes the create operation of the SDDC service by interface and method name, then
            // waits on Result, so this call blocks until the server responds.
            var methodResult = _cmdletClient.ViewCisClient.ConnectionService.ApiProvider.InvokeAsync(
               "com.evteto.vmc.orgs.sddcs",
               "create",
               methodOutputVal,
               executionContext,
               null).Result;
            
            // A generic message is the fallback. It is replaced by the first entry of
            // data.error_messages when the error struct carries one. For example, error_messages
            // ["Quota exceeded", "Retry later"] yields "Quota exceeded", and the other entries are
            // dropped.
            if (!methodResult.Success)
            {
               var errorMessage = $"Could not create SDDC.";
               var errData = methodResult.Error;
               if (errData.HasField("data"))
               {
                  var data = (evteto.vapi.data.StructValue) errData.GetFieldValue("data");
                  if (data.HasField("error_messages"))
                  {
                     errorMessage = ((evteto.vapi.data.StringValue) data
                                        .GetList("error_messages").Values.First.Value).Value;
                  }
               }

               // The failure is raised as a non-terminating VimException targeting the
               // organization and tagged with the connection id.
               throw new Sdk.Types.V1.ErrorHandling.VimException.VimException("NewVmcSddc_ServerError", Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotSpecified, errorMessage, Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.NonTerminating, organization, null, null, _cmdletClient.ConnectionId);
            }

            // The raw output struct is converted back to the typed task model using the create
            // operation's declared output type, just as the typed stub would return it.
            return evteto.vapi.inner.protocol.RestProtocol.Instance.GetTypeConverter(
                  _cmdletClient.ViewCisClient.ConnectionService.ApiStubConfiguration)
                .ConvertToCSharp<evteto.vmc.model.Task>(methodResult.Output, SddcsDefinitions.createOutput.Value);
         }
         
         public TaskInterop ToVmcTask(Task taskView, string description)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
      }

      /// <summary>
      /// Does not derive from the shared base because it needs only the Esxs stub, which that base
      /// does not hold.
      /// </summary>
      private class AddRemoveVmcSddcHostActionContract : AddRemoveVmcSddcHostAction.INewVmcSddcHostActionContract,
         IVmcTaskConverter
      {
         private readonly Esxs _api;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public AddRemoveVmcSddcHostActionContract(Esxs api, VmcCmdletClientImpl cmdletClient)
         {
            _api = api;
            _cmdletClient = cmdletClient;
         }

         public Task AddRemoveVmcSddcHost(string organization, string id, EsxConfig config, string action)
         {
            // The action string is forwarded unchanged; the action object chooses it when it calls
            // this method.
            return _api.Create(organization, id, config, action);
         }

         public TaskInterop ToVmcTask(Task taskView)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId);
         }

         TaskInterop IVmcTaskConverter.ToVmcTask(Task taskView, string description)
         {
            if (taskView == null)
               return null;

            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
      }

      public IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> ids)
      {
         // This contract has no group client, so these lookups cannot query group membership.
         var c = new GetVmcSddcAction(new GetVmcSddcActionContract(_sddcsApi, _srmApi, _cmdletClient));
         return c.GetVmcSddcById(organization, ids);
      }

      public IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> names, VmcSddcGroup group)
      {
         // Reads group.Id, so a null group throws before any request is sent.
         var action = new GetVmcSddcAction(new GetVmcSddcActionContract(_sddcsApi, _srmApi, _cmdletClient, _sddcGroupClient));
         return action.GetVmcSddcByNameAndSddcGroup(organization, names, group.Id);
      }

      public IEnumerable<VmcSddcInterop> GetSddc(string organization, IList<string> names, bool isIncludingDeletedSddcs)
      {
         var c = new GetVmcSddcAction(new GetVmcSddcActionContract(_sddcsApi, _srmApi, _cmdletClient));
         return c.GetVmcSddcByName(organization, names, isIncludingDeletedSddcs);
      }

      public TaskInterop RemoveVmcSddc(VmcSddcInterop sddc, bool force)
      {
         // Removal always targets the client's default organization, not the organization the SDDC
         // object came from.
         var c = new RemoveVmcSddcAction(new RemoveVmcSddcActionContract(_sddcsApi, _cmdletClient));
         return c.RemoveVmcSddc(_cmdletClient.DefaultOrganization, sddc, force);
      }

      public VmcSddcInterop SetVmcSddc(VmcSddcInterop sddc, string name)
      {
         var c = new SetVmcSddcAction(new SetVmcSddcActionContract(_sddcsApi, _cmdletClient));
         return c.SetVmcSddc(_cmdletClient.DefaultOrganization, sddc.Id, name);
      }

      /// <summary>
      /// The enableSiteRecovery flag is never read; the bool parameters here and in the next two
      /// overloads only make the signatures distinct. The action's overload is chosen by its other
      /// arguments.
      /// </summary>
      public TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool enableSiteRecovery, string srmExtensionSuffix)
      {
         var c = new SetVmcSddcAction(new SetVmcSddcActionContract(_srmApi, _cmdletClient));
         return c.SetVmcSddc(_cmdletClient.DefaultOrganization, sddc, srmExtensionSuffix);
      }
      
      public TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool disableSiteRecovery, bool? force)
      {
         var c = new SetVmcSddcAction(new SetVmcSddcActionContract(_srmApi, _cmdletClient));
         return c.SetVmcSddc(_cmdletClient.DefaultOrganization, sddc, force);
      }

      /// <summary>
      /// The upsize flag is likewise unread, and the scaling contract carries only the
      /// ScaleSddcSize stub.
      /// </summary>
      public TaskInterop SetVmcSddc(VmcSddcInterop sddc, bool upsize)
      {
         var c = new SetVmcSddcAction(new SetVmcSddcActionContract(_scaleSddcApi, _cmdletClient));
         return c.SetVmcSddc(_cmdletClient.DefaultOrganization, sddc);
      }

      public TaskInterop NewVmcSddc(string managementSubnetCidr, SddcType sddcType, int hostCount,
         string name, VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet[] awsVpcSubnet,
         VmcHostTypeEnum? hostType, VmcSddcSizeEnum sddcAppliancesSize, bool isStrechCluster, string outpostId)
      {
         var c = new NewVmcSddcAction(new NewVmcSddcActionContract(_sddcsApi, _cmdletClient));
         return c.NewVmcSddc(_cmdletClient.DefaultOrganization, managementSubnetCidr,
            sddcType, hostCount, name, provider, region, awsAccount, awsVpcSubnet, hostType, sddcAppliancesSize, isStrechCluster, outpostId);
      }

      [Obsolete("Use the overload that includes OutpostId")]
      public TaskInterop NewVmcSddc(string managementSubnetCidr, SddcType sddcType, int hostCount,
         string name, VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet[] awsVpcSubnet,
         VmcHostTypeEnum? hostType, VmcSddcSizeEnum sddcAppliancesSize, bool isStrechCluster)
      {
         // Forwards to the same action overload as the current method, with a null outpost id.
         var c = new NewVmcSddcAction(new NewVmcSddcActionContract(_sddcsApi, _cmdletClient));
         return c.NewVmcSddc(_cmdletClient.DefaultOrganization, managementSubnetCidr,
            sddcType, hostCount, name, provider, region, awsAccount, awsVpcSubnet, hostType, sddcAppliancesSize, isStrechCluster, null);
      }

      [Obsolete("Use the overload that accepts sddcAppliancesSize and isStrechCluster")]
      public TaskInterop NewVmcSddc(string managementSubnetCidr, SddcType sddcType, int hostCount,
         string name, VmcProvider provider, string region, AwsAccount awsAccount, AwsVpcSubnet awsVpcSubnet,
         VmcHostTypeEnum? hostType)
      {
         // Takes a single subnet rather than an array and calls an older action overload without
         // appliance size, stretch cluster or outpost arguments.
         var c = new NewVmcSddcAction(new NewVmcSddcActionContract(_sddcsApi, _cmdletClient));
         return c.NewVmcSddc(_cmdletClient.DefaultOrganization, managementSubnetCidr,
            sddcType, hostCount, name, provider, region, awsAccount, awsVpcSubnet, hostType);
      }

      public TaskInterop NewVmcSddcHost(VmcSddcInterop sddc, int numberOfHosts, VmcSddcCluster cluster)
      {
         var c = new AddRemoveVmcSddcHostAction(new AddRemoveVmcSddcHostActionContract(_esxsApi, _cmdletClient));
         // The cast requires the passed object to be a VmcSddc; any other VmcSddcInterop
         // implementation throws InvalidCastException.
         return c.AddRemoveHost(_cmdletClient.DefaultOrganization, (VmcSddc)sddc, numberOfHosts, cluster);
      }

      public TaskInterop RemoveVmcSddcHost(VmcSddcInterop sddc, int numberOfHosts, VmcSddcCluster cluster)
      {
         var c = new AddRemoveVmcSddcHostAction(new AddRemoveVmcSddcHostActionContract(_esxsApi, _cmdletClient));
         // The host count is negated so one action handles both directions. For example, removing
         // 2 hosts passes -2, and adding 2 passes 2.
         return c.AddRemoveHost(_cmdletClient.DefaultOrganization, (VmcSddc)sddc, -numberOfHosts, cluster);
      }
   }
}
