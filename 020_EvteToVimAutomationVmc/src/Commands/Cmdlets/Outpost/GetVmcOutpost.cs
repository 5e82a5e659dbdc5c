using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Outpost {
  ///<summary>
  /// gets a EvteTo Cloud Outpost.
  ///</summary>
  [Cmdlet(VerbsCommon.Get,
    Noun.VmcOutpost, DefaultParameterSetName = DEFAULT_PARAMETER_SET, 
    SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(VMPC.VmcOutpost))]
    public class
      GetVmcOutpost : VmcBaseCmdlet {

    #region Private fields

    /// <summary>
    /// This set is the default, so calling the cmdlet with no parameters lists outposts with a null
    /// Name.
    /// </summary>
    private const string DEFAULT_PARAMETER_SET = "Default";

    // By id
    private const string BYID_PARAMETER_SET = "ById";

    #endregion

    #region Cmdlet parameters

    ///<summary>
    /// The array of Vmc Outpost Id if BYID_PARAMETER_SET is used.
    ///</summary>
    [Parameter(ParameterSetName = BYID_PARAMETER_SET, Mandatory = true)]
    [ValidateNotNullOrEmpty]
    public string[] Id {
      get;
      set;
    }

    ///<summary>
    /// The array of Vmc Outpost names to get
    ///</summary>
    [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Position = 0)]
    public string[] Name
    {
      get;
      set;
    }

    #endregion

    /// <summary>
    /// When all records are processed, report an error if the specified object(s) was not found.
    /// </summary>
    protected override void EndProcessingErrorHandled()
    {
      // The not-found check runs once after all input has been processed and only covers Name,
      // never Id.
      _outputHelper.ReportErrorIfNotFound(Name);
      base.EndProcessingErrorHandled();
    }

    ///<summary>
    /// Processes each object sent through the pipeline
    ///</summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList) {
      switch (ParameterSetName) {
        case BYID_PARAMETER_SET:
          // The second argument true enumerates the returned collection, so each outpost goes out
          // as its own pipeline object.
          WriteObject(client.OutpostService.GetVmcOutpostById(Id), true);
          break;

        case DEFAULT_PARAMETER_SET:
          WriteObject(client.OutpostService.GetVmcOutpost(Name), true);
          break;

        default:
          // This is reached only if a parameter set is declared on the class without a matching
          // case here.
          throw new System.NotImplementedException($"Pameter set '{ParameterSetName}' is not implemented.");
      }

      // Lookups start no tasks, so null is returned in place of a task list.
      return null;
    }
  }
}
