/*
 * Adds a given number of hosts either to each piped SDDC or, through a cluster, to that cluster's
 * SDDC. In the Default set the Sddc values are handed over through GetMoListFromCmdletParameter,
 * and DoWork walks the moList it receives. In the ToCluster set DoWork walks the Cluster property
 * itself. Each target is confirmed with ShouldProcess and then sent to SddcService.NewVmcSddcHost,
 * and each non-null task is gathered into the returned list. A VimException on one target is
 * reported, and the loop moves on to the next.
 */
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Sddc
{
    /// <summary>
    /// ConfirmImpact High makes ShouldProcess prompt by default, since the usual PowerShell
    /// ConfirmPreference is also High; -Confirm:$false or -WhatIf change that.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "VmcSddcHost", DefaultParameterSetName = DEFAULT_PARAMETER_SET,
        SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    public class NewVmcSddcHost : VmcBaseCmdlet
    {
        // Parameter set names
        private const string DEFAULT_PARAMETER_SET = "Default";
        /// <summary>
        /// ToCluster is chosen when Cluster is bound; Default is the set that requires Sddc.
        /// </summary>
        private const string TOCLUSTER_PARAMETER_SET = "ToCluster";

        /// <summary>
        /// Command parameter defining an VmcSddc object instance
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Mandatory = true, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] {typeof(VmcSddc)})]
        public VmcSddc[] Sddc { get; set; }

        /// <summary>
        /// Command parameter defining a cluster to which the hosts should be added to
        /// </summary>
        [Parameter(ParameterSetName = TOCLUSTER_PARAMETER_SET, Mandatory = true, ValueFromPipeline = true)]
        public VmcSddcCluster[] Cluster { get; set; }

        /// <summary>
        /// Command parameter defining the number of hosts which should be added to the SDDC/cluster
        /// </summary>
        [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Mandatory = true)]
        [Parameter(ParameterSetName = TOCLUSTER_PARAMETER_SET, Mandatory = true)]
        [ValidateRange(1, int.MaxValue)]
        public int HostCount { get; set; }

        /// <summary>
        /// Parameter used to define whether the cmdlet is ran in an "async fashion".
        /// </summary>
        [Parameter]
        public SwitchParameter RunAsync { get; set; }

        /// <summary>
        /// The switch converts to false when RunAsync is not given.
        /// </summary>
        protected override bool ShouldRunAsync => RunAsync;

        protected override MoListParameters GetMoListFromCmdletParameter()
        {
            var moListParameters = new MoListParameters(true);

            // Only Sddc is registered here, so clusters never reach moList, and the ToCluster
            // branch reads Cluster directly.
            moListParameters.Add(nameof(Sddc), Sddc);

            return moListParameters;
        }

        protected override List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList)
        {
            var taskList = new List<TaskInterop>();

            var caption = Strings.NewVmcSddc_DoWork_Caption;
            string actionMessage;
            VmcSddcInterop operationTargetEntity;
            VmcSddcClusterInterop clusterTargetEntity;
            TaskInterop task;

            // Each branch needs its own mandatory input; HostCount is mandatory in both sets and
            // held at 1 or more by ValidateRange.
            switch (ParameterSetName)
            {
                case DEFAULT_PARAMETER_SET:
                    foreach (VIObjectCoreInterop objInterop in moList)
                    {
                        // A moList entry of another type throws InvalidCastException, which the
                        // VimException handler below does not catch.
                        operationTargetEntity = (VmcSddcInterop) objInterop;

                        actionMessage = string.Format(Strings.NewVmcSddcHost_DoWork_ActionMessage, operationTargetEntity.Name, HostCount);

                        // Under -WhatIf or a declined prompt this returns false, and no request is
                        // sent for that SDDC.
                        if (ShouldProcess(actionMessage, actionMessage, caption))
                        {
                            try
                            {
                                // Null goes in the cluster argument, the slot the ToCluster branch
                                // fills with the selected cluster.
                                task = cmdletClient.SddcService.NewVmcSddcHost(operationTargetEntity, HostCount, null);
                                // Null tasks are skipped, so the list holds only returned tasks.
                                if (task != null)
                                {
                                    taskList.Add(task);
                                }
                            }
                            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                            {
                                // The error is reported without rethrowing, so later SDDCs are
                                // still processed.
                                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            }
                        }
                    }
                    break;

                case TOCLUSTER_PARAMETER_SET:
                    foreach (var c in Cluster)
                    {
                        clusterTargetEntity = (VmcSddcClusterInterop) c;

                        // The null-conditional operators keep formatting from throwing; a missing
                        // SDDC name formats as empty text.
                        actionMessage = string.Format(Strings.NewVmcSddcHost_DoWork_ActionMessage, clusterTargetEntity?.Sddc?.Name, HostCount);

                        if (ShouldProcess(actionMessage, actionMessage, caption))
                        {
                            try
                            {
                                // The SDDC is taken from the cluster itself; 'as' yields null
                                // instead of throwing if it is not a VmcSddcInterop.
                                task = cmdletClient.SddcService.NewVmcSddcHost(clusterTargetEntity.Sddc as VmcSddcInterop, HostCount, clusterTargetEntity);
                                if (task != null)
                                {
                                    taskList.Add(task);
                                }
                            }
                            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                            {
                                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                            }
                        }
                    }
                    break;
            }

            // The list is empty when every target was declined, failed or returned no task.
            return taskList;
        }
    }
}
