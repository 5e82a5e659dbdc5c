using System;
using System.Management.Automation;
using System.Collections.Generic;

using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Start the relayout operation on each object (vsan process to change the layout on disk, does not change the policy) in the Vsan cluster.</para>
   /// <para type="description">The Start-VsanRelayoutObjects cmdlet starts the relayout operation on each object in the Vsan cluster. It modifies the way data is placed on disk by Vsan, but it does not change the assigned policies.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-Cluster -name "Cluster1" | Start-VsanRelayoutObjects</code>
   ///   <para>This command starts the relayout operation on all the objects of "Cluster1".</para>
   /// </example>
    [Cmdlet(VerbsLifecycle.Start, Metadata.VsanRelayoutObjects, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = ParameterSet.Default)]
    [OutputType(typeof(void))]
    public class StartVsanRelayoutObjects : StorageCmdletBase
    {
        #region Parameters

        /// <summary>
        /// <para type="description">Specifies the cluster on which re balance configuration will be started</para>
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof (Cluster) }, Critical = true)]
        public Cluster[] Cluster { get; set; }

        /// <summary>
        /// <para type="description">pecifies the vCenter Server systems that the Get-VsanClusterConfiguration cmdlet gets the Virtual SAN cluster settings from. If this parameter is not set, the cmdlet gets the Virtual SAN cluster settings by using every instance of VCenterServer objects in the $DefaultVIServers list.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        public ViCore.Types.V1.VIServer[] Server { get; set; }
        #endregion

        #region CmdletBase overrides

        /// <summary>
        /// The base class decides what this flag changes; here it is set for every call, and the
        /// other cmdlets in this folder set it the same way except Stop-VsanWipeDisk, which does
        /// not override it.
        /// </summary>
        protected override bool ShouldRunAsync
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gathers the cluster objects the base class works on. A null list and null name come back
        /// when no cluster was given, so callers can tell "nothing passed" apart from an empty
        /// list.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            List<VIObjectCoreInterop> parameterMoList = new List<VIObjectCoreInterop>();
            List<String> params_used = new List<string>();

            if (CommonUtil.HasValue(Cluster))
            {
                parameterMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
                params_used.Add("Cluster");
            }

            if (parameterMoList.Count > 0)
            {
                moList = parameterMoList;
                parameterName = String.Join(", ", params_used.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }
            // Set on every path, including the empty one, because an out parameter must be
            // assigned before returning.
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        #endregion

        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client,
            List<VIObjectCoreInterop> moList)
        {
            List<Cluster> clusterList = new List<Cluster>();

            foreach (var mo in moList)
            {
                if (mo is Cluster)
                {
                    var cluster = mo as Cluster;

                    // Confirmation is asked once per cluster and all answers are collected before
                    // any call to the service, so a declined cluster is skipped and the rest still
                    // run.
                    if (ShouldProcess(cluster.Name, Strings.Vsan_StartVsanRelayoutObjects_DoWork_ActionMessage))
                    {
                        clusterList.Add(cluster);
                    }
                }
            }

            var retVal = new List<TaskInterop>();
            foreach (var cluster in clusterList)
            {
                // Each cluster has its own try, so a failure on one is reported and the loop goes
                // on to the next; only VimException is caught, and any other exception ends the
                // whole run.
                try
                {
                    var vsanRetVal = client.VsanService.StartVsanRelayoutObjects(cluster);
                    // A null result from the service is left out, so the list returned can be
                    // shorter than the number of clusters confirmed.
                    if (vsanRetVal != null)
                    {
                        retVal.Add(vsanRetVal);
                    }
                }
                catch (VimException ex)
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                }
            }

            return retVal;
        }
    }
}
