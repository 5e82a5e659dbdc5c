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
using EvteTo.VimAutomation.Storage.Commands.Framework;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Erases all on-disk data from the specified local disks and deletes all partition information.</para>
   /// <para type="description">The Start-VsanWipeDisk cmdlet wipes all on-disk data from the specified local disks and deletes all partition information.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-ScsiLun -VmHost "Host1" -CanonicalName "naa.24*" | Start-VsanWipeDisk</code>
   ///   <para> Wipes all on-disk data from the ScsiLuns specified in the pipeline and deletes all partition information.</para>
   /// </example>
    [Cmdlet(VerbsLifecycle.Start, Metadata.VsanWipeDisk, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = ParameterSet.Default)]
    [OutputType(typeof(void))]
    public class StartWipeDisk : StorageCmdletBase
    {
        #region Parameters

        /// <summary>
        /// <para type="description">Specifies the host.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, Mandatory = true)]
        [ObnArgumentTransformation(new[] { typeof(VMHost) }, Critical = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        public VMHost VMHost { get; set; }

        /// <summary>
        /// <para type="description">Specifies the local disks.</para>
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true)]
        [ScsiHostDiskTransformation]
        [ValidateNotNullOrEmpty]
        [Alias("Disk")]
        public string[] CanonicalName { get; set; }

        /// <summary>
        /// <para type="description">pecifies the vCenter Server systems that the Get-VsanClusterConfiguration cmdlet gets the Virtual SAN cluster settings from. If this parameter is not set, the cmdlet gets the Virtual SAN cluster settings by using every instance of VCenterServer objects in the $DefaultVIServers list.</para>
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
        public ViCore.Types.V1.VIServer[] Server { get; set; }

        #endregion

        #region CmdletBase override

        protected override bool ShouldRunAsync
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gives the base class the single host; the disk names stay in CanonicalName and are used
        /// directly in DoWork. A non-null list is always returned here, empty when no host was
        /// given.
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

        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client,
            List<VIObjectCoreInterop> moList)
        {
            var retVal = new List<TaskInterop>();

            // Find returns null when no VMHost is in the list, and the cast then passes null on to
            // the service.
            VMHost hostMo = moList.Find(mo => mo is VMHost) as VMHost;

            try
            {
                // All disk names are joined with commas, for example "naa.1,naa.2", so one
                // confirmation covers every disk named; they are then wiped in a single service
                // call.
                string canonicalNames = String.Join(",", CanonicalName);
                if (ShouldProcess(canonicalNames, Strings.Vsan_StartVsanWipeDisk_DoWork_Action))
                {
                    // start the wipe of the disk,
                    retVal.Add(client.VsanService.StartVsanWipeDisk((EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.VMHostInterop)hostMo, CanonicalName));
                }
            }
            catch (VimException ex)
            {
                // The error is reported and the method returns whatever was added so far, which is
                // an empty list when the call failed.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }

            return retVal;
        }
    }
}
