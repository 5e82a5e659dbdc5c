/*
 * Implements Get-VmcSddcGroup, which fetches SDDC groups through SddcGroupService and writes each
 * one to the pipeline. In the Default set it filters by optional names and can include deleted
 * groups. The ById set fetches by id instead. DoWork collects the groups into one sequence and
 * writes them in a single call. EndProcessingErrorHandled then passes the requested names to the
 * output helper before calling the base class.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
    /// <summary>
    /// Gets SDDC Groups.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "VmcSddcGroup",
       SupportsShouldProcess = false,
       ConfirmImpact = ConfirmImpact.None,
       DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
    [OutputType(new[] { typeof(VmcSddcGroup) })]
    public class GetVmcSddcGroup : VmcBaseCmdlet
    {
        // These names must match the ParameterSetName strings in the attributes and the switch
        // cases in DoWork; a mismatch sends execution to the default branch.
        private const string BYID_PARAMETER_SET = "ById";
        private const string DEFAULT_PARAMETER_SET = "Default";

        /// <summary>
        /// Specifies the name(id) of the SDDC Groups to get.
        /// </summary>
        [Parameter(ParameterSetName = BYID_PARAMETER_SET,
            Mandatory = true)]
        public string[] Id { get; set; }

        /// <summary>
        /// Specifies the name of the SDDC Groups to get.
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET,
            Position = 0)]
        public string[] Name { get; set; }

        /// <summary>
        /// Whether to include deleted SDDC groups in the retrieved SDDC groups.
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
        public SwitchParameter IncludeDeleted { get; set; }

        /// <summary>
        /// Gets SDDC groups
        /// </summary>
        protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
        {
            IEnumerable<VmcSddcGroupInterop> sddcGroups;
            
            switch (ParameterSetName)
            {
                case DEFAULT_PARAMETER_SET:
                    // ToBool turns an absent switch into false.
                    sddcGroups = cmdletClient.SddcGroupService.GetSddcGroup(Name, 
                        IncludeDeleted.ToBool());
                    break;
                case BYID_PARAMETER_SET:
                    sddcGroups = cmdletClient.SddcGroupService.GetSddcGroupById(Id);
                    break;
                default:
                    // Reached only if ParameterSetName matches neither constant, for example if a
                    // new set is added without a case here.
                    throw new System.NotImplementedException("Unknown parameter set name.");
            }
            // Both branches share this write, and the true flag emits each group on its own.
            WriteObject(sddcGroups, true);
            return null;
        }

        protected override void EndProcessingErrorHandled()
        {
            // The cast gives the argument the type IList<string>, since a string[] implements it.
            // In the ById set Name is null, and it stays null after the cast.
            _outputHelper.ReportErrorIfNotFound((IList<string>)Name);
            base.EndProcessingErrorHandled();
        }
    }
}
