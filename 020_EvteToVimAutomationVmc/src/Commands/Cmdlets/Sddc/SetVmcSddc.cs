using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using VMPC = EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc {

  ///<summary>
  /// Set the settings of the given Vmc Sddc instance
  ///</summary>
  [Cmdlet(VerbsCommon.Set, Noun.VmcSddc, SupportsShouldProcess = true,
      ConfirmImpact = ConfirmImpact.Low)]
  public class SetVmcSddc : VmcBaseCmdlet {

    #region Private fields

    /// <summary>
    /// Each parameter set selects exactly one operation; DoWork switches on these names, so
    /// renaming one here means changing the matching case label.
    /// </summary>
    private const string DEFAULT_PARAMETER_SET = "Default";
    private const string ENABLESITERECOVERY_PARAMETER_SET = "EnableSiteRecovery";
    private const string DISABLESITERECOVERY_PARAMETER_SET = "DisableSiteRecovery";
    private const string UPSIZE_PARAMETER_SET = "Upsize";
    #endregion

    #region Cmdlet parameters

    ///<summary>
    /// Specifies the Vmc Sddc for which we want to perform this operation.
    ///</summary>
    [ValidateNotNull]
    [ViParameter(Mandatory = true)]
    [ObnArgumentTransformation(typeof(VMPC.VmcSddc))]
    [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Position = 0, Mandatory = true, ValueFromPipeline = true)]
    [Parameter(ParameterSetName = ENABLESITERECOVERY_PARAMETER_SET, Position = 0, Mandatory = true, ValueFromPipeline = true)]
    [Parameter(ParameterSetName = DISABLESITERECOVERY_PARAMETER_SET, Position = 0, Mandatory = true, ValueFromPipeline = true)]
    [Parameter(ParameterSetName = UPSIZE_PARAMETER_SET, Position = 0, Mandatory = true, ValueFromPipeline = true)]
    public VMPC.VmcSddc[] Sddc {
      get;
      set;
    }

    ///<summary>
    /// New Vmc Sddc name to set.
    ///</summary>
    [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Mandatory = true)]
    public string Name {
      get;
      set;
    }

    ///<summary>
    /// Specifies the action to enable SRM.
    ///</summary>
    [Parameter(ParameterSetName = ENABLESITERECOVERY_PARAMETER_SET, Mandatory = true)]
    public SwitchParameter EnableSiteRecovery {
      get;
      set;
    }

    ///<summary>
    /// Specifies the global unique identifier of the SRM extension, which needs to be registered.
    ///</summary>
    [Parameter(ParameterSetName = ENABLESITERECOVERY_PARAMETER_SET)]
    public string SrmExtensionSuffix {
      get;
      set;
    }

    ///<summary>
    /// Specifies the action to disable SRM.
    ///</summary>
    [Parameter(ParameterSetName = DISABLESITERECOVERY_PARAMETER_SET, Mandatory = true)]
    public SwitchParameter DisableSiteRecovery {
      get;
      set;
    }

    ///<summary>
    /// Bypasses Vmc Sddc client-side validation checks and attempts to Disable Site Recovery.
    ///</summary>
    [Parameter(ParameterSetName = DISABLESITERECOVERY_PARAMETER_SET)]
    public SwitchParameter Force {
      get;
      set;
    }

    ///<summary>
    /// Specifies the action to upsize the Vmc Sddc.
    ///</summary>
    [Parameter(ParameterSetName = UPSIZE_PARAMETER_SET, Mandatory = true)]
    public SwitchParameter Upsize {
      get;
      set;
    }

    ///<summary>
    /// Indicates that the command returns immediately without waiting for the task to complete.
    ///</summary>
    [Parameter(ParameterSetName = ENABLESITERECOVERY_PARAMETER_SET)]
    [Parameter(ParameterSetName = DISABLESITERECOVERY_PARAMETER_SET)]
    [Parameter(ParameterSetName = UPSIZE_PARAMETER_SET)]
    public SwitchParameter RunAsync {
      get;
      set;
    }

    #endregion

    ///<summary> Returns whether the RunAsync switch was specified </summary>
    protected override bool ShouldRunAsync => (bool)RunAsync;

    ///<summary> Returns a MoListParameters with respective list of MoListParameter to operate on. </summary>
    protected override MoListParameters GetMoListFromCmdletParameter() {
      // The Sddc values are passed to the base class under this key so it can resolve them into
      // the interop objects that DoWork receives as moList.
      var moListParams = new MoListParameters(isServerParameterObnOnly: true);
      moListParams.Add($"Sddc", Sddc);
      return moListParams;
    }

    ///<summary>
    /// Processes each object sent through the pipeline
    ///</summary>
    protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient,
      List<VIObjectCoreInterop> moList) {
      var returnTaskList = new List<TaskInterop>();

      string caption = Strings.SetVmcSddc_DoWork_Caption;

      // The cast assumes the base class resolved every Sddc into a VmcSddcInterop; any other
      // element type throws InvalidCastException here.
      foreach (VmcSddcInterop sddc in moList) {
        string actionMessage = string.Format(
          Strings.SetVmcSddc_DoWork_ActionMessage, sddc.Name);
        // Confirmation is asked per Sddc, so declining one skips only that instance and the rest
        // are still processed.
        if (!(ShouldProcess(actionMessage, actionMessage, caption))) { continue; }

        try {
          switch (ParameterSetName) {
            case DEFAULT_PARAMETER_SET:
              // Renaming writes its result straight to the pipeline and adds no task, so RunAsync
              // has no effect on this set.
              WriteObject(cmdletClient.SddcService.SetVmcSddc(sddc, Name));
              break;

            case ENABLESITERECOVERY_PARAMETER_SET:
              // The switch is mandatory in its set but can still be passed as
              // -EnableSiteRecovery:$false; that case only warns and makes no call.
              if (EnableSiteRecovery) {
                var task = cmdletClient.SddcService.SetVmcSddc(sddc, EnableSiteRecovery,
                  SrmExtensionSuffix);
                // A null task means nothing is queued for this Sddc, so nothing is added for the
                // base class to wait on or return.
                if (task != null) { returnTaskList.Add(task); }
              } else {
                WriteWarning("To enable site recovery please use -EnableSiteRecovery " +
                  "or -EnableSiteRecovery:$true");
              } 
              break;

            case DISABLESITERECOVERY_PARAMETER_SET:
              if (DisableSiteRecovery) {
                var task = cmdletClient.SddcService.SetVmcSddc (sddc, DisableSiteRecovery,
                  Force);
                if (task != null) { returnTaskList.Add(task); }
              } else {
                WriteWarning ("To disable site recovery please use -DisableSiteRecovery " +
                  "or -DisableSiteRecovery:$true");
              }
              break;

            case UPSIZE_PARAMETER_SET:
              if (Upsize) {
                var task = cmdletClient.SddcService.SetVmcSddc (sddc, Upsize);
                if (task != null) { returnTaskList.Add(task); }
              } else {
                WriteWarning ("To scale up the SDDC please use -Upsize " +
                  "or -Upsize:$true");
              }
              break;
          }
        } catch (VimException e) {
          CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
        }
      }
      // The returned tasks are handed back to the base class, which waits for them unless
      // ShouldRunAsync is true.
      return returnTaskList;
    }
  }
}
