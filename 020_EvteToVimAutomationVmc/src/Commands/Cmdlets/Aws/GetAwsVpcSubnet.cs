using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Aws {

  /// <summary>
  /// Cmdlet to get the list of VPC Subnets associated with a VMC AWS Account
  /// </summary>
  [Cmdlet(VerbsCommon.Get,
    "AwsVpcSubnet", DefaultParameterSetName = "Default")]
  [OutputType(typeof(VMPC.AwsVpcSubnet))]

  public class GetAwsVpcSubnet : VmcBaseCmdlet {

    /// <summary>
    /// Region in which the cmdlet should find the VPC
    /// </summary>
    [Parameter(Mandatory = true)]
    [ValidateNotNullOrEmpty]
    public string Region {
      get;
      set;
    }

    /// <summary>
    /// VMC AWS Account
    /// </summary>
    [Parameter(Mandatory = true)]
    [ValidateNotNullOrEmpty]
    [ViParameter(Mandatory = true)]
    [ObnArgumentTransformation(typeof(VMPC.AwsAccount))]
    public VMPC.AwsAccount AwsAccount {
      get;
      set;
    }

    /// <summary>
    /// Cmdlet that gets the VPC subnet for the given AWS account
    /// </summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient,
      List<VIObjectCoreInterop> moList) {

      // Default is the only parameter set on this cmdlet, so this branch runs every time.
      if (ParameterSetName == "Default") {
        WriteObject(
          cmdletClient.AwsAccountService.GetAwsVpcSubnet(this.AwsAccount, this.Region), true);
      }
      return null;
    }
  }
}
