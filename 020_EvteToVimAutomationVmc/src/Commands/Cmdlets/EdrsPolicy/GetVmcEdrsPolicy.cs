using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.EdrsPolicy {

  /// <summary>
  /// Provides the functionality for getting a specific workload's cluster
  /// EDRS policy As provisioned in VMC.
  /// </summary>
  [Cmdlet(VerbsCommon.Get, EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Noun.VmcClusterEdrsPolicy,
    DefaultParameterSetName = DEFAULT_PARAMETERSET, SupportsShouldProcess = false,
    ConfirmImpact = ConfirmImpact.None)]
  [OutputType(typeof(VMPC.IVmcEdrsPolicy))]
  public class GetVmcEdrsPolicy : VmcBaseCmdlet {

    private const string DEFAULT_PARAMETERSET = "Default";

    /// <summary>
    /// Specifies the cluster to perform this operation on.
    /// </summary>
    [Parameter(Mandatory = true, ValueFromPipeline=true, ParameterSetName = DEFAULT_PARAMETERSET)]
    public VMPC.VmcSddcCluster[] Cluster { get; set; }

    /// <summary>
    /// Processes each object sent through the pipeline
    /// </summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList) {
      // A VimException from the service is reported through the error service, not rethrown, so
      // the cmdlet does not stop at that point.
      try {
        if (ParameterSetName == DEFAULT_PARAMETERSET) {
          // The whole Cluster array is sent in a single call rather than once per moList item.
          WriteObject(client.EdrsPolicyService.GetVmcEdrsPolicyByCluster(Cluster), true);
        }
      }
      catch (VimException e) {
        CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
      }
      return null;
    }
  }
}
