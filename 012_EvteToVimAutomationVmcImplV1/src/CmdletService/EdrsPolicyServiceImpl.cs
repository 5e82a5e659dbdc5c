/*
 * Exposes cluster EDRS policy reads and writes for cmdlets by pairing shared action classes with
 * small private contracts that reach the VMC cluster EdrsPolicy API. Each public call builds a
 * fresh action and contract around the same API proxy and cmdlet client, so those two references
 * are the only state kept between calls. Reads return policy output objects per cluster. Writes
 * post a policy and turn the returned server task into a TaskInterop. Errors reported as
 * non-terminating are passed to the core error service.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.EdrsPolicy;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.EdrsPolicyAction;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using evteto.api.orgs.sddcs.clusters;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VmcView = evteto.model;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   internal class EdrsPolicyServiceImpl : IEdrsPolicyService
   {
      /// <summary>
      /// API proxy resolved once from the connection service and handed to every contract this
      /// service builds.
      /// </summary>
      private readonly EdrsPolicy _edrsPolicyClusterApi;
      private readonly VmcCmdletClientImpl _cmdletClient;

      internal EdrsPolicyServiceImpl(VmcCmdletClientImpl cmdletClient)
      {
         _cmdletClient = cmdletClient;
         // The proxy is looked up here rather than per call, so cmdletClient.ViewCisClient must be
         // usable at construction.
         _edrsPolicyClusterApi = cmdletClient.ViewCisClient.ConnectionService.GetService<evteto.api.orgs.sddcs.clusters.EdrsPolicy>();
      }

      public System.Collections.Generic.IEnumerable<IVmcEdrsPolicy> GetVmcEdrsPolicyByCluster(VmcSddcCluster[] cluster)
      {
         // The cluster array and the client's default organization go straight to the action,
         // which relies on the contract below to fetch policies and build output objects.
         var action = new GetEdrsPolicyByClusterAction(new VmcEdrsPolicyIGetByClusterIdContract(_edrsPolicyClusterApi, _cmdletClient));
         return action.GetVmcEdrsPolicyByCluster(cluster, _cmdletClient.DefaultOrganization);
      }

      /// <summary>
      /// Adapter that lets GetEdrsPolicyByClusterAction fetch a policy and wrap it without knowing
      /// the API proxy or the connection.
      /// </summary>
      private class VmcEdrsPolicyIGetByClusterIdContract : GetEdrsPolicyByClusterAction.IGetEdrsPolicyByClusterContract, IReportNonTerminatingError
      {
         private readonly EdrsPolicy _edrsPolicyApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public VmcEdrsPolicyIGetByClusterIdContract(EdrsPolicy edrsPolicyApi, VmcCmdletClientImpl cmdletClient)
         {
            _edrsPolicyApi = edrsPolicyApi;
            _cmdletClient = cmdletClient;
         }

         public evteto.model.EdrsPolicy GetEdrsPolicy(VmcSddcCluster cluster, string organization)
         {
            // The request is addressed by the client's default organization, the cluster's SDDC id
            // and the cluster id; a null cluster.Sddc throws here.
            return _edrsPolicyApi.Get(_cmdletClient.DefaultOrganization, cluster.Sddc.Id, cluster.Id);
         }

         public IVmcEdrsPolicyInterop CreateVmcEdrsPolicyInstance(VmcView.EdrsPolicy view, VmcSddcCluster cluster)
         {
            // Binds the output object to the policy view, its cluster and the current connection
            // id.
            return new CmdletOutput.VmcEdrsPolicyImpl(view, cluster, _cmdletClient.ConnectionId);
         }


         public void ReportNonTerminatingError(VimException exception)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }
      }

      /// <summary>
      /// Each overload builds its own action and contract and returns the action's TaskInterop
      /// unchanged.
      /// </summary>
      public TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, string edrsPolicyType, int maxHostCount, int minHostCount, int? scaleUpHostIncrement)
      {
         var setAction = new SetVmcEdrsPolicyAction(new VmcEdrsPolicySetContract(_edrsPolicyClusterApi, _cmdletClient));
         return setAction.SetVmcEdrsPolicy(cluster, edrsPolicyType, maxHostCount, minHostCount, scaleUpHostIncrement);
      }

      /// <summary>
      /// Kept for callers that pass a disable flag instead of a scale-up increment; the compiler
      /// warns on every use.
      /// </summary>
      [System.Obsolete("Use the method that includes scaleUpHostIncrement")]
      public TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, string edrsPolicyType, int maxHostCount, int minHostCount, bool disable)
      {
         var setAction = new SetVmcEdrsPolicyAction(new VmcEdrsPolicySetContract(_edrsPolicyClusterApi, _cmdletClient));
         return setAction.SetVmcEdrsPolicy(cluster, edrsPolicyType, maxHostCount, minHostCount, disable);
      }

      /// <summary>
      /// Overload that changes only the disable state, with no policy type or host bounds.
      /// </summary>
      public TaskInterop SetVmcEdrsPolicy(VmcSddcCluster cluster, bool disable)
      {
         var setAction = new SetVmcEdrsPolicyAction(new VmcEdrsPolicySetContract(_edrsPolicyClusterApi, _cmdletClient));
         return setAction.SetVmcEdrsPolicy(cluster, disable);
      }

      /// <summary>
      /// Adapter for SetVmcEdrsPolicyAction: posts the policy, wraps views, reports errors and
      /// converts the returned server task.
      /// </summary>
      private class VmcEdrsPolicySetContract : SetVmcEdrsPolicyAction.ISetVmcEdrsPolicyContract, IReportNonTerminatingError, IVmcAutoscalerTaskConverter
      {
         private readonly EdrsPolicy _edrsPolicyApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public VmcEdrsPolicySetContract(EdrsPolicy edrsPolicyApi, VmcCmdletClientImpl cmdletClient)
         {
            _edrsPolicyApi = edrsPolicyApi;
            _cmdletClient = cmdletClient;
         }

         public IVmcEdrsPolicyInterop CreateInstance(evteto.model.EdrsPolicy view, VmcSddcCluster cluster)
         {
            return new CmdletOutput.VmcEdrsPolicyImpl(view, cluster, _cmdletClient.ConnectionId);
         }

         public void ReportNonTerminatingError(VimException exception)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }

         public evteto.model.Task SetVmcEdrsPolicy(VmcSddcCluster cluster, evteto.model.EdrsPolicy edrsPolicy)
         {
            // Posts to the same organization, SDDC and cluster path as the read contract, and
            // returns the server's task view.
            return _edrsPolicyApi.Post(_cmdletClient.DefaultOrganization, cluster.Sddc.Id, cluster.Id, edrsPolicy);
         }

         public TaskInterop ToVmcTask(evteto.model.Task taskView, string description)
         {
            // Through the null-conditional call, a null task view yields a null TaskInterop
            // instead of an exception.
            return taskView?.ToVmcTask(_cmdletClient.ConnectionId, description);
         }
      }
   }
}
