using System;
using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Aborts disk cleanup operaton.</para>
   /// <para type="description">The Stop-VsanWipeDisk cmdlet aborts disk cleanup operations on the specified local disks.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-ScsiLun -VmHost "Host1" -CanonicalName "naa.24*" | Stop-VsanWipeDisk</code>
   ///   <para>Aborts disk cleanup operations for all disks starting with 'naa.24'.</para>
   /// </example>
    [Cmdlet(VerbsLifecycle.Stop, Metadata.VsanWipeDisk, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Low, DefaultParameterSetName = ParameterSet.Default)]
    [OutputType(typeof(VsanAbortWipeDiskStatus))]
    public class StopWipeDisk : StorageCmdletBase
    {
        #region Parameters

        /// <summary>
        /// <para type="description">Specifies the host.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = true)]
        public VMHost VMHost { get; set; }

        /// <summary>
        /// <para type="description">Specifies the local disks.</para>
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        [ScsiHostDiskTransformation]
        [Alias("Disk")]
        public string[] CanonicalName { get; set; }

        /// <summary>
        /// <para type="description">Specifies the vCenter Server systems that the Get-VsanClusterConfiguration cmdlet gets the Virtual SAN cluster settings from. If this parameter is not set, the cmdlet gets the Virtual SAN cluster settings by using every instance of VCenterServer objects in the $DefaultVIServers list.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
        public ViCore.Types.V1.VIServer[] Server { get; set; }
        #endregion

        #region CmdletBase override

        /// <summary>
        /// No ShouldRunAsync override here, unlike the other cmdlets in this folder; what the base
        /// class does by default is not shown.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            var parameterMoList = new List<VIObjectCoreInterop>();

            if (this.VMHost != null)
            {
                parameterMoList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
                parameterName = "VMHost";
            }
            else
            {
                parameterName = null;
            }

            moList = parameterMoList;
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        #endregion

        protected override List<TaskInterop> DoWork(
           EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client, List<VIObjectCoreInterop> moList)
        {
            // The statuses are collected here and written to the pipeline directly instead of
            // being returned as tasks.
            var retVal = new List<VsanAbortWipeDiskStatus>();

            VMHost hostMo = moList.Find(mo => mo is VMHost) as VMHost;

            try
            {
                string canonicalNames = String.Join(",", CanonicalName);
                // One confirmation covers all disk names joined by commas, such as "naa.1,naa.2".
                if (ShouldProcess(canonicalNames, Strings.Vsan_StopVsanWipeDisk_DoWork_Action))
                {
                    retVal.AddRange(client.VsanService.StopVsanWipeDisk((EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop)hostMo, CanonicalName));
                }
            }
            catch (VimException ex)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }


            // Runs after the try, so on a reported error nothing has been added and nothing is
            // written.
            foreach (VsanAbortWipeDiskStatus vsanDiskStatus in retVal)
            {
                WriteOutput(vsanDiskStatus);
            }

            // Null is returned because the results were already written above; callers of DoWork
            // have to allow a null list.
            return null;
        }
    }
}
