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
    /// Modify the Name, the capacity or inflate an existing Virtual Disk and
    /// give back a Virtual Disk or Array of Virtual Disks
    /// 
    /// SYNTAX
    /// 
    /// Set-VDisk [-VDisk] &lt;VDisk[]&gt; [-Name &lt;string&gt;] [-Inflate] [-CapacityGB &lt;decimal&gt;]
    /// [-Confirm] [-WhatIf] [&lt;CommonParameters&gt;]
    ///
    /// </summary>
    /// <seealso cref="VDisk"/>
    /// <seealso cref="VDiskInfo"/>
    [Cmdlet(VerbsCommon.Set, "VDisk", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = "Default")]
    [OutputType(typeof(EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk.VDisk))]
    public class SetVDisk : StorageCmdletBase
    {
        #region Cmdlet Parameters

        private decimal _capacityGB;
        /// <summary>
        /// Tracks whether CapacityGB was given, because an unset value and zero both read as 0.
        /// </summary>
        private bool _capacityGBSPecified;
        /// <summary>
        /// Parameter specifies a VDisk or Array of VDisks to be modified.
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public VDisk[] VDisk { get; set; }

        /// <summary>
        /// Parameter specify the new name of the Virtual Disk.
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Name { get; set; }

        /// <summary>
        /// Parameter specify if the virtual disk should be inflated.
        /// </summary>
        [Parameter]
        public SwitchParameter Inflate { get; set; }

        /// <summary>
        /// Parameter specifies the size of the disk.
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public decimal CapacityGB
        {
            get
            {
                return _capacityGB;
            }
            set 
            {
                _capacityGB = value;
                _capacityGBSPecified = true;
            }
        }


        #endregion

        /// <summary>
        /// Validate the correct synopsis in relative parameter sets
        /// </summary>
        /// <returns>Returns true if the parameter validation passed <br/>otherwise returns false.</returns>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
        {
            // Check if '-CapacityGB' paramerter is valid
            if (_capacityGBSPecified && CapacityGB <= decimal.Zero)
            {
                // A capacity of zero or below is rejected only when given explicitly. That keeps
                // zero free to mean "leave capacity unchanged" in DoWork.
                throw new ParameterBindingException(VdiskResources.VDisk_SetVDisk_Size_Set_InvalidValue);
            }

            return true;
        }

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                             out string parameterName,
                                                             out bool isServerParameterObnOnly)
        {

            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(this.VDisk).ToArray();

            parameterName = "VDisk";
            isServerParameterObnOnly = true;
        }

        /// <summary>
        /// Validates, confirms and perform the modification of VDisks
        /// or file representation
        /// </summary>
        /// <param name="client">StorageClient</param>
        /// <param name="moList">List of cmdlet's parameter's values</param>
        /// <returns>Returns a list with all resulting asynchronous tasks</returns>
        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<ViCore.Types.V1.Storage.VDisk.VDisk> vDisk = new List<ViCore.Types.V1.Storage.VDisk.VDisk>();

            // Filter the VDisks
            foreach (VIObjectCoreInterop item in moList)
            {
                ViCore.Types.V1.Storage.VDisk.VDisk vDiskItem = (ViCore.Types.V1.Storage.VDisk.VDisk)item;
                // The operation name is passed as a quoted literal into the format, for example
                // "'Modify VDisk'" along with the disk name.
                string confirmationText = string.Format(VdiskResources.VDisk_SetVDisk_DoWork_ActionMessage, "'Modify VDisk'", vDiskItem.Name);

                // The action message format string is also passed as the caption.
                if (ShouldProcess(confirmationText, confirmationText, VdiskResources.VDisk_SetVDisk_DoWork_ActionMessage))
                {
                    vDisk.Add(vDiskItem);
                }
            }

            // Enforce the operation
            foreach (ViCore.Types.V1.Storage.VDisk.VDisk item in vDisk)
            {
                try
                {
                    // All the requested changes are applied to each disk in one call. A capacity
                    // of decimal.Zero means unchanged, and a null Name means keep the current
                    // name.
                    WriteObject(client.VDiskService.SetVDisk(item, Name, _capacityGBSPecified ? CapacityGB : decimal.Zero, Inflate));
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
                }
            }
            return null;
        }
    }
}
