using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Stop rebalance on Vsan objects.</para>
   /// <para type="description">The Stop-VsanClusterRebalance cmdlet Stop rebalance on the Vsan objects in the Vsan cluster.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-Cluster -Name "Cluster1" | Stop-VsanClusterRebalance</code>
   ///   <para>This command stop rebalance on Vsan objects in "Cluster1".</para>
   /// </example>
    [Cmdlet(VerbsLifecycle.Stop, Metadata.VsanClusterRebalance, ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true, DefaultParameterSetName = ParameterSet.Default)]
    [OutputType(typeof(void))]
    public class StopVsanClusterRebalance : StorageCmdletBase
    {
        #region Parameters

        /// <summary>
        /// <para type="description">Specifies the cluster on which re balance configuration will be stoped</para>
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(Cluster) }, Critical = false)]
        public Cluster[] Cluster { get; set; }

        /// <summary>
        /// <para type="description">Specifies the vCenter Server systems that the Get-VsanClusterConfiguration cmdlet gets the Virtual SAN cluster settings from. If this parameter is not set, the cmdlet gets the Virtual SAN cluster settings by using every instance of VCenterServer objects in the $DefaultVIServers list.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
        public ViCore.Types.V1.VIServer[] Server { get; set; }

        #endregion

        #region CmdletBase overrides

        protected override bool ShouldRunAsync
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Same shape as the relayout cmdlet: null list and null name when no cluster was given,
        /// otherwise every cluster passed.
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
            // Every cluster is confirmed first and only the confirmed ones are collected; the stop
            // calls run after all answers are in.
            List<Cluster> clusterList = new List<Cluster>();

            foreach (var mo in moList)
            {
                if (mo is Cluster)
                {
                    var cluster = mo as Cluster;

                    // ConfirmImpact is High here, so with default preference settings the prompt
                    // appears for each cluster.
                    if (ShouldProcess(cluster.Name, Strings.Vsan_StopVsanClusterRebalance_DoWork_ActionMessage))
                    {
                        clusterList.Add(cluster);
                    }
                }
            }

            var retVal = new List<TaskInterop>();

            foreach (var cluster in clusterList)
            {
                // The try is per cluster, so one failing stop is reported and the others still
                // run.
                try
                {
                    var vsanRetVal = client.VsanService.StopVsanClusterRebalance(cluster);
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
