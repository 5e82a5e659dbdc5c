using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.ParameterValidation;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.EdrsPolicy {
  /// <summary>
  /// Provides the functionality for changing the EDRS (Elastic DRS) policy
  /// associated with the specifies cluster.
  /// </summary>
  [Cmdlet(VerbsCommon.Set, EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Noun.VmcClusterEdrsPolicy, 
  SupportsShouldProcess = true,
  ConfirmImpact = ConfirmImpact.Medium)]
  [OutputType(typeof(VMPC.IVmcEdrsPolicy))]
  public class SetVmcClusterEdrsPolicy : VmcBaseCmdlet {
    /// <summary>
    /// Disable has its own set because it takes none of the policy type or host-count parameters.
    /// </summary>
    private const string DEFAULT_PARAMETERSET = "Default";
    private const string DISABLE_PARAMETERSET = "Disable";

    /// <summary>
    /// Specifies the EDRS cluster policy (performance, cost, rapid-scaleup or storage-scaleup).
    /// </summary>
    [ParameterCompleter("cost", "performance", "rapid-scaleup", "storage-scaleup")]
    [Parameter(Mandatory = true, ParameterSetName = DEFAULT_PARAMETERSET)]
    public string PolicyType { get; set; }

    /// <summary>
    /// Specifies the cluster to perform this operation on.
    /// </summary>
    [Parameter(Mandatory = true, ValueFromPipeline=true)]
    public VMPC.VmcSddcCluster[] Cluster { get; set; }

    /// <summary>
    /// The minimum number of hosts to set on the policy.
    /// </summary>
    [Parameter(Mandatory = true, ParameterSetName = DEFAULT_PARAMETERSET)]
    [ValidateRange(1, int.MaxValue)]
    public int MinHostCount { get; set; }

    /// <summary>
    /// The maximum number of hosts to set on the policy.
    /// </summary>
    [Parameter(Mandatory = true, ParameterSetName = DEFAULT_PARAMETERSET)]
    [ValidateRange(1, int.MaxValue)]
    public int MaxHostCount { get; set; }

    /// <summary>
    /// The scale-up host increment to set on the policy.
    /// </summary>
    [ValidateRange(1, int.MaxValue)]
    [Parameter(ParameterSetName = DEFAULT_PARAMETERSET)]
    public int? ScaleUpHostIncrement { get; set; }

    /// <summary>
    ///Flag specifies if disabling EDRS.
    /// </summary>
    [Parameter(Mandatory = true, ParameterSetName = DISABLE_PARAMETERSET)]
    public SwitchParameter Disable { get; set; }

    protected override MoListParameters GetMoListFromCmdletParameter() {
      var moListParams = new MoListParameters(isServerParameterObnOnly: true);
      // The cluster objects are registered under the VmcSddcCluster type name so the base class
      // resolves them into moList.
      moListParams.Add(nameof(VMPC.VmcSddcCluster), this.Cluster);
      return moListParams;
    }

    /// <summary>
    /// Processes each object sent through the pipeline
    /// </summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList) {
      List<TaskInterop> taskList = new List<TaskInterop>();
      string caption = Strings.SetVmcEdrsPolicy_DoWork_Caption;
      // One confirmation covers every cluster in this call. In the Disable set PolicyType is null,
      // so the message is formatted with an empty value.
      string actionMessage = string.Format(Strings.SetVmcEdrsPolicy_DoWork_ActionMessage, PolicyType);

      if (ShouldProcess(actionMessage, actionMessage, caption)) {
        // OfType skips any moList item that is not a VmcSddcCluster, so such items are left out
        // with no error.
        foreach (VMPC.VmcSddcCluster cluster in moList.OfType<VMPC.VmcSddcCluster>() ) {
          try {
            TaskInterop task = null;
            switch (ParameterSetName) {
              case DEFAULT_PARAMETERSET:
                // MaxHostCount comes before MinHostCount in this call. The cmdlet does not check
                // that min is no greater than max; each is only required to be at least 1.
                task = client.EdrsPolicyService.SetVmcEdrsPolicy(cluster, PolicyType, MaxHostCount, MinHostCount, ScaleUpHostIncrement);
                break;
              case DISABLE_PARAMETERSET:
                task = client.EdrsPolicyService.SetVmcEdrsPolicy(cluster, Disable);
                break;
            }
            // A null task means nothing is queued for this cluster.
            if (task!=null) { taskList.Add(task); }
          }
          catch (VimException e) {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
          }
        }
      }
      return taskList;
    }
  }
}
