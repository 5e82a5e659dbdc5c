namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.VDisk
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.Sdk.Util10Ps;
    using EvteTo.VimAutomation.Storage.Interop.V1;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
    using VdiskResources = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;

    /// <summary>
    /// SYNOPSIS
    /// Removes a Virtual Disk(s) from thier Datastore[s].
    /// 
    /// SYNTAX
    /// 
    /// Remove-VDisk [-VDisk] &lt;VDisk[]&gt; [-Confirm] [-WhatIf] [&lt;CommonParameters&gt;]
    ///
    /// </summary>
    /// <seealso cref="VDisk"/>
    /// <seealso cref="VDiskInfo"/>
    [Cmdlet(VerbsCommon.Remove, "VDisk", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, DefaultParameterSetName = "Default")]
    [OutputType(typeof(void))]
    public class RemoveVDisk : StorageCmdletBase
    {
        #region Cmdlet Parameters
        
        /// <summary>
        /// Parameter specifies a VDisk or Array of VDisks to be removed.
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public VDisk[] VDisk { get; set; }

        #endregion

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                             out string parameterName,
                                                             out bool isServerParameterObnOnly)
        {
            
            // All the disks passed to this call are resolved together as one list of server-side
            // objects.
            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(this.VDisk).ToArray();

            parameterName = "VDisk";
            isServerParameterObnOnly = true;
        }

        /// <summary>
        /// Validates, confirms and perform the remove of VDisks and their file representation
        /// </summary>
        /// <param name="client">StorageClient</param>
        /// <param name="moList">List of cmdlet's parameter's values</param>
        /// <returns>Returns a list with all resulting asynchronous tasks</returns>
        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client, List<VIObjectCoreInterop> moList)
        {
            // Confirmation is asked for every disk before anything is deleted. Declining one disk
            // skips only that disk, and the others are still removed.
            List<ViCore.Types.V1.Storage.VDisk.VDisk> disksToderemove = new List<ViCore.Types.V1.Storage.VDisk.VDisk>();

            // Filter the VDisks
            foreach (VIObjectCoreInterop item in moList)
            {
                ViCore.Types.V1.Storage.VDisk.VDisk vdisk = (ViCore.Types.V1.Storage.VDisk.VDisk)item;

                string confirmationText = string.Format(VdiskResources.VDisk_RemoveVDisk_DoWork_ActionMessage, vdisk.Name);

                // The action message is used for both the description and the warning text.
                // ConfirmImpact is High, so by default a prompt appears for each disk.
                if (ShouldProcess(confirmationText, confirmationText, VdiskResources.VDisk_RemoveVDisk_DoWork_ActionCaption))
                {
                    disksToderemove.Add(vdisk);
                }
            }

            // Enforce the operation
            foreach (ViCore.Types.V1.Storage.VDisk.VDisk vdisk in disksToderemove)
            {
                // Errors are handled per disk, so one failed removal does not stop the remaining
                // ones.
                try
                {
                    client.VDiskService.RemoveVDisk(vdisk);
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }
            
            // Nothing is written to the pipeline, which matches the declared void output.
            return null;
        }
    }
}
