using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Aws {

  /// <summary>
  /// Cmdlet to get VMC AWS Account
  /// </summary>
  [Cmdlet(VerbsCommon.Get,
    Noun.AwsAccount, DefaultParameterSetName = "Default")]
  [OutputType(typeof(VMPC.AwsAccount))]
  public class GetAwsAccount : VmcBaseCmdlet {

    /// <summary>
    /// Id of VMC AWS account
    /// </summary>
    [Parameter(ParameterSetName = "ById", Mandatory = true)]
    public string[] Id {
      get;
      set;
    }

    /// <summary>
    /// Processes each object sent through the pipeline
    /// </summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient,
      List<VIObjectCoreInterop> moList) {

      // With no Id given, the Default set returns every account.
      switch (ParameterSetName) {
        case "Default":
          // The true argument enumerates the result, so each account is written to the pipeline on
          // its own.
          WriteObject(cmdletClient.AwsAccountService.GetAwsAccount(), true);
          break;
        case "ById":
          WriteObject(cmdletClient.AwsAccountService.GetAwsAccountById(this.Id), true);
          break;
      }
      // Nothing here is run as a task, so there is no task list to return.
      return null;
    }
  }
}
