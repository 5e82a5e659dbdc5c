using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
    /// <summary>
    /// <para type="synopsis">Stops the vSAN cluster.</para>
    /// <para type="description">The Stop-VsanCluster cmdlet stops the vSAN cluster.</para>
    /// </summary>
    /// <example>
    ///   <code>PS C:\> Get-Cluster -Name "Cluster1" | Stop-VsanCluster</code>
    ///   <para>This command stops the vSAN "Cluster1" cluster.</para>
    /// </example>
    [Cmdlet(VerbsLifecycle.Stop, Metadata.VsanCluster, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, DefaultParameterSetName = ParameterSet.Default)]
    [OutputType(typeof(void))]
    public class StopVsanCluster : StorageCmdletBase
    {
        #region Parameters
        /// <summary>
        /// <para type="description">Specifies the the vSAN cluster.</para>
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(Cluster) }, Critical = true)]
        public Cluster Cluster { get; set; }

        /// <summary>
        /// <para type="description">Specifies the power off reason.</para>
        /// </summary>
        [Parameter]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string PowerOffReason { get; set; }

        /// <summary>
        /// <para type="description">Specifies the list of infra VMs.</para>
        /// </summary>
        [Parameter]
        public VirtualMachine[] InfraVMs { get; set; }

        /// <summary>
        /// <para type="description">Specifies the vCenter Server systems that the Get-VsanClusterConfiguration cmdlet gets the Virtual SAN cluster settings from. If this parameter is not set, the cmdlet gets the Virtual SAN cluster settings by using every instance of VCenterServer objects in the $DefaultVIServers list.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
        [ValidateNotNullOrEmpty]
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
        /// The cluster and any infrastructure VMs go into one list; DoWork sorts them back out by
        /// type. Parameter name then reads "Cluster, VirtualMachine" when both were given.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            List<VIObjectCoreInterop> parameterMoList = new List<VIObjectCoreInterop>();
            List<string> params_used = new List<string>();

            if (this.Cluster != null)
            {
                parameterMoList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
                params_used.Add("Cluster");
            }

            if (CommonUtil.HasValue(InfraVMs))
            {
                parameterMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(InfraVMs));
                params_used.Add("VirtualMachine");
            }
            if (parameterMoList.Count > 0)
            {
                moList = parameterMoList;
                parameterName = string.Join(", ", params_used.ToArray());
            }
            else
            {
                // With neither a cluster nor VMs, null is returned instead of an empty list.
                moList = null;
                parameterName = null;
            }
            isServerParameterObnOnly = true;
        }
        #endregion

        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client,
                                                     List<VIObjectCoreInterop> moList)
        {
            // Only the first cluster in the list is used; Find gives null when none is present.
            var clusterMo = moList.Find(mo => mo is EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster) as EvteTo.VimAutomation.ViCore.Types.V1.Inventory.Cluster;
            // With no VMs given this is an empty array, never null, so the service always receives
            // an array.
            VirtualMachine[] infraVMs = moList.FindAll(mo => mo is VirtualMachine).ConvertAll(mo => mo as VirtualMachine).ToArray();
            var retVal = new List<TaskInterop>();
            if (!ShouldProcess(clusterMo.Name)) return retVal;
            try
            {
                // The whole stop is one service call with the reason and the VM array; any
                // VimException is reported and an empty list is returned.
                var vsanRetVal = client.VsanService.StopVsanCluster(clusterMo, PowerOffReason, infraVMs);
                if (vsanRetVal != null)
                {
                    retVal.Add(vsanRetVal);
                }
            }
            catch (VimException ex)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            return retVal;
        }
    }
}
