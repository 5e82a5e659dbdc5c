/*
 * Exposes SDDC cluster operations (create, list, get by id, remove) by building a fresh action
 * object per call and handing it a private contract class that does the backend work. The
 * constructor resolves the Clusters and Sddcs API stubs once, and every contract built afterwards
 * reuses them together with the cmdlet client. Create and remove return the backend task converted
 * to a TaskInterop, while the get calls return cluster interop objects built by the get contract.
 * The only shared state is the readonly fields set in the constructor, so calls need no particular
 * order.
 */
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcClusterActions;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using evteto.vapi.data;
using evteto.vapi.inner.protocol;
using evteto.vmc.model;
using evteto.vmc.orgs;
using evteto.vmc.orgs.sddcs;
using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   public class SddcClusterService : ISddcClusterService
   {
      private readonly VmcCmdletClientImpl _cmdletClient;
      private readonly Clusters _clustersApi;
      private readonly Sddcs _sddcsApi;

      /// <summary>
      /// Initializes the service with specified client.
      /// </summary>
      /// <param name="cmdletClient">
      /// The cmdlet client of type <see cref="EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService.VmcCmdletClientImpl"/>.
      /// This client provides services needed by cmdlets to do complete their actions.
      /// </param>
      public SddcClusterService(VmcCmdletClientImpl cmdletClient)
      {
         _cmdletClient = cmdletClient;
         // Both stubs come from the same connection service, so all contracts created by this
         // instance talk over that one connection.
         _clustersApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<Clusters>();
         _sddcsApi = _cmdletClient.ViewCisClient.ConnectionService.GetService<Sddcs>();
      }

      #region ISddcClusterService Members

      /// <summary>
      /// The organization always comes from the client's DefaultOrganization rather than from the
      /// caller, and the whole VmcSddc is handed to the action along with the optional host type.
      /// </summary>
      public TaskInterop NewVmcSddcCluster(VmcSddc sddc, int hostCount, int? hostCpuCoresCount, VmcHostTypeEnum? hostType)
      {
         var action = new NewVmcSddcClusterAction(new NewVmcSddcClusterContract(_clustersApi, _cmdletClient));

         return action.NewVmcSddcCluster(hostCount, hostCpuCoresCount, hostType, _cmdletClient.DefaultOrganization, sddc);
      }

      /// <summary>
      /// Unlike the overload above, this one passes only sddc.Id and no host type, so a null sddc
      /// throws before the action runs.
      /// </summary>
      [Obsolete("Use the other method that includes host type")]
      public TaskInterop NewVmcSddcCluster(VmcSddc sddc, int hostCount, int? hostCpuCoresCount)
      {
         var action = new NewVmcSddcClusterAction(new NewVmcSddcClusterContract(_clustersApi, _cmdletClient));

         return action.NewVmcSddcCluster(hostCount, hostCpuCoresCount, _cmdletClient.DefaultOrganization, sddc.Id);
      }

      /// <summary>
      /// Searches by cluster name within the given organization without naming an SDDC; the three
      /// get methods all share the same contract type backed by the Sddcs API.
      /// </summary>
      public IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(string[] name, string organization)
      {
         var action = new GetVmcSddcClusterAction(new GetVmcSddcClusterContract(_sddcsApi, _cmdletClient));

         return action.GetVmcSddcCluster(name, organization);
      }

      public IEnumerable<VmcSddcClusterInterop> GetVmcSddcCluster(VmcSddc sddc, string[] name, string organization)
      {
         var action = new GetVmcSddcClusterAction(new GetVmcSddcClusterContract(_sddcsApi, _cmdletClient));

         return action.GetVmcSddcCluster(sddc, name, organization);
      }

      /// <summary>
      /// Looks clusters up by id inside the given organization; how the ids are matched is left to
      /// the action.
      /// </summary>
      public IEnumerable<VmcSddcClusterInterop> GetVmcSddcClusterById(string organization, string[] clusterId)
      {
         var action = new GetVmcSddcClusterAction(new GetVmcSddcClusterContract(_sddcsApi, _cmdletClient));

         return action.GetVmcSddcClusterById(organization, clusterId);
      }

      /// <summary>
      /// The organization is the caller's argument here, not DefaultOrganization as in the create
      /// methods.
      /// </summary>
      public TaskInterop RemoveVmcSddcCluster(VmcSddcCluster cluster, string organizationId)
      {
         var action = new RemoveVmcSddcClusterAction(new RemoveVmcSddcClusterContract(_clustersApi, _cmdletClient));

         return action.RemoveVmcSddcCluster(cluster, organizationId);
      }

      #endregion


      #region NewVmcSddcClusterContract

      /// <summary>
      /// Backs cluster creation by calling the raw "create" operation on the clusters service, so
      /// the optional host type can be injected into the request.
      /// </summary>
      private class NewVmcSddcClusterContract : NewVmcSddcClusterAction.INewVmcSddcClusterAction
      {
         private readonly Clusters _clustersApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public NewVmcSddcClusterContract(Clusters clustersApi, VmcCmdletClientImpl cmdletClient)
         {
            _clustersApi = clustersApi;
            _cmdletClient = cmdletClient;
         }

         /// <summary>
         /// A null task yields null instead of calling the conversion extension; the overload below
         /// behaves the same but attaches a description.
         /// </summary>
         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId);
         }

         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView, string description)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }

         /// <summary>
         /// Returns the created backend task, or throws a VimException when the call reports
         /// failure.
         /// </summary>
         public evteto.vmc.model.Task NewVmcSddcCluster(string organizationId, string sddcId, evteto.vmc.model.ClusterConfig config, string hostType)
         {
            // The typed config is converted into a generic data value so an extra field can be
            // added to it.
            var configValue = config._GetDataValue();
            // With a null host type the field is not set at all, so the request carries only what
            // config already holds.
            if (hostType != null)
            {
               configValue.SetField("host_instance_type", hostType);
            }

            // The org field comes from the connection service's OrganizationId; the organizationId
            // argument is used only as the target of the exception below.
            var input = new StructValue("operation-input");
            input.SetField("org", _cmdletClient.ViewCisClient.ConnectionService.OrganizationId);
            input.SetField("sddc", sddcId);
            input.SetField("cluster_config", configValue);

            // Result blocks until the asynchronous call finishes, making this method synchronous
            // for the action that calls it.
            var result = _cmdletClient.ViewCisClient.ConnectionService.ApiProvider.InvokeAsync("com.evteto.vmc.orgs.sddcs.clusters",
                                                                                               "create",
                                                                                               input,
                                                                                               new evteto.vapi.core.ExecutionContext(null, _cmdletClient.ViewCisClient.ConnectionService.ApiStubConfiguration.GetSecurityContext()),
                                                                                               null).Result;

            // The default message is kept unless the error has a data structure that contains an
            // error_messages list.
            if (!result.Success)
            {
               string errorMessage = "Could not create SDDC.";
               ErrorValue createClustervmcError = result.Error;
               if (createClustervmcError.HasField("data"))
               {
                  StructValue dataField = (StructValue)createClustervmcError.GetFieldValue("data");
                  if (dataField.HasField("error_messages"))
                  {
                     // Only the first entry of error_messages is used as the message.
                     errorMessage = ((StringValue)dataField.GetList("error_messages").Values.First.Value).Value;
                  }
               }

               // The error is raised with CommandError severity, so cluster creation stops here
               // instead of returning a task.
               throw new VimException("NewVmcSddc_ServerError",
                                      ErrorCategory.NotSpecified,
                                      errorMessage,
                                      VimExceptionSeverity.CommandError,
                                      organizationId,
                                      connectionId:_cmdletClient.ConnectionId);
            }

            // The raw output is turned back into a typed Task using the converter for the current
            // stub configuration and the create operation's output definition.
            var converter = RestProtocol.Instance.GetTypeConverter(_cmdletClient.ViewCisClient.ConnectionService.ApiStubConfiguration);
            return converter.ConvertToCSharp<evteto.vmc.model.Task>(result.Output, ClustersDefinitions.createOutput.Value);
         }
      }
      #endregion

      #region GetVmcSddcClusterContract
      /// <summary>
      /// Supplies the get action with SDDC lookups, builders for the SDDC and cluster interop
      /// objects, task conversion and non-terminating error reporting.
      /// </summary>
      private class GetVmcSddcClusterContract : GetVmcSddcClusterAction.IGetVmcSddcClusterAction, IVmcTaskConverter, IReportNonTerminatingError
      {
         private readonly Sddcs                _sddcsApi;
         private readonly VmcCmdletClientImpl              _cmdletClient;

         public GetVmcSddcClusterContract(Sddcs sddcsApi, VmcCmdletClientImpl cmdletClient)
         {
            _sddcsApi          = sddcsApi;
            _cmdletClient       = cmdletClient;
         }

         public VmcSddcClusterInterop CreateVmcSddcClusterInstance(VmcSddc view, evteto.vmc.model.Cluster cluster)
         {
            // Every built object is stamped with this client's ConnectionId.
            return new VmcSddcClusterImpl(view, cluster, _cmdletClient.ConnectionId);
         }

         public VmcSddcInterop CreateVmcSddcInstance(evteto.vmc.model.Sddc view)
         {
            return new VmcSddcImpl(view, _cmdletClient.ConnectionId);
         }

         /// <summary>
         /// Lists every SDDC in the organization through the Sddcs API; the false flag is passed
         /// through unchanged.
         /// </summary>
         public IEnumerable<evteto.vmc.model.Sddc> ListSddc(string organization)
         {
            return _sddcsApi.List(organization, false);
         }

         public evteto.vmc.model.Sddc GetSddc(string organization, string id)
         {
            return _sddcsApi.Get(organization, id);
         }

         #region IReportNonTerminatingError Members

         /// <summary>
         /// Errors reported here go to the core error service and do not throw, so the action can
         /// carry on with the remaining items.
         /// </summary>
         public void ReportNonTerminatingError(VimException exception)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }

         #endregion

         #region IVmcTaskConverter Members

         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId);
         }

         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView, string description)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }

         #endregion
      }
      #endregion

      #region RemoveVmcSddcClusterContract
      /// <summary>
      /// Backs cluster removal with a direct Delete call on the Clusters API and converts the
      /// returned task.
      /// </summary>
      private class RemoveVmcSddcClusterContract : RemoveVmcSddcClusterAction.IRemoveVmcSddcClusterAction
      {
         private readonly Clusters _clustersApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public RemoveVmcSddcClusterContract(Clusters clustersApi, VmcCmdletClientImpl cmdletClient)
         {
            _clustersApi = clustersApi;
            _cmdletClient = cmdletClient;
         }
         #region IRemoveVmcSddcClusterContract Members

         public evteto.vmc.model.Task RemoveVmcSddcCluster(string sddcId, string clusterId, string organizationId)
         {
            // The arguments are reordered here: the contract takes SDDC, cluster, organization,
            // while Delete expects organization, SDDC, cluster.
            return _clustersApi.Delete(organizationId, sddcId, clusterId);
         }
         #endregion

         #region IVmcTaskConverter Members

         /// <summary>
         /// A null task is returned as null instead of being converted.
         /// </summary>
         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId);
         }

         public TaskInterop ToVmcTask(evteto.vmc.model.Task taskView, string description)
         {
            if (taskView == null)
            {
               return null;
            }
            return taskView.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
         #endregion
      }
      #endregion
   }
}
