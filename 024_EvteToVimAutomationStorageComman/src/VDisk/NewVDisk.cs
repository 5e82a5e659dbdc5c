/*
 * Creates a virtual disk in one of three ways, chosen by parameter set: a new flat disk of a given
 * capacity on a datastore, a raw disk backed by a SCSI LUN on a host, or registration of an
 * existing hard disk. GetMoListFromCmdletParameter collects the bound inventory objects.
 * TryValidateParameterListEx_OnProcessRecord rejects disk type and storage format values that
 * don't fit the set. DoWork sorts the objects it receives by type and calls the matching VDisk
 * service method. The _storageFormatSpecified flag, set only by the StorageFormat setter, lets
 * both validation and DoWork tell an explicit format from an omitted one.
 */
namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.VDisk
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;

    using EvteTo.VimAutomation.Sdk.Interop.V1;
    using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
    using EvteTo.VimAutomation.Sdk.Util10;
    using EvteTo.VimAutomation.Sdk.Util10Ps;
    using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
    using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
    using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
    using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
    using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

    using VdiskResources = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
   using CommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;

    /// <summary>
    /// FlatVDisk is the default set, so a call that binds only Name, CapacityGB and Datastore
    /// resolves to the flat-disk path.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "VDisk", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Low, DefaultParameterSetName = FLAT_VDISK_PARAMETER_SET)]
    [OutputType(typeof(EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk.VDisk))]
    public class NewVDisk : StorageCmdletBase
    {
        #region Private Fields

        private const string FLAT_VDISK_PARAMETER_SET = "FlatVDisk";
        private const string RAW_VDISK_PARAMETER_SET = "RawVDisk";
        private const string REGISTER_VDISK_PARAMETER_SET = "RegisterVDisk";
        /// <summary>
        /// Nullable so that "never bound" is distinguishable, but the getter hides the null; the
        /// separate flag below is what the rest of the class checks.
        /// </summary>
        private VDiskStorageFormat? _storageFormat;
        /// <summary>
        /// Starts as Flat, so a RawVDisk call that omits -DiskType is rejected by validation; raw
        /// callers must pass a non-Flat value explicitly.
        /// </summary>
        private EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType _diskType = EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType.Flat;
        /// <summary>
        /// Becomes true on any assignment through the StorageFormat setter, even one that passes
        /// the enum's default value, so it records that the user bound the parameter.
        /// </summary>
        private bool _storageFormatSpecified;
        #endregion

        #region Cmdlet Parameters

        /// <summary>
        /// Mandatory in every parameter set; each of the three service calls in DoWork receives it
        /// as the name of the resulting disk.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public String Name { get; set; }

        /// <summary>
        /// Parameter specifies the format of the disk.
        /// </summary>
        [Parameter(ParameterSetName = FLAT_VDISK_PARAMETER_SET)]
        [ValidateNotNullOrEmpty]
        public VDiskStorageFormat StorageFormat
        {
            get
            {
                // When the parameter was never bound, this returns the enum's default member;
                // DoWork does not rely on that and substitutes Thick instead.
                return _storageFormat.GetValueOrDefault();
            }
            set
            {
                _storageFormatSpecified = true;
                _storageFormat = value;
            }
        }

        /// <summary>
        /// Parameter specifies the size of the disk.
        /// </summary>
        [Parameter(ParameterSetName = FLAT_VDISK_PARAMETER_SET, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public decimal CapacityGB { get; set; }

        /// <summary>
        /// Parameter specifies the DiskType of the VirtualDisk.
        /// </summary>
        [Parameter(ParameterSetName = FLAT_VDISK_PARAMETER_SET)]
        [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET)]
        public EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType DiskType
        {
            get
            {
                return _diskType;
            }
            set
            {
                _diskType = value;
            }
        }

        /// <summary>
        /// Parameter specifies the VMHost of the ScsiLun.
        /// </summary>
        [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET)]
        [ObnArgumentTransformation(typeof(VMHost))]
        [Alias("Host")]
        public VMHost VMHost { get; set; }

        /// <summary>
        /// Parameter specifies the datastore where the virtual disk will be deployed.
        /// </summary>
        [Parameter(ParameterSetName = FLAT_VDISK_PARAMETER_SET, ValueFromPipeline = true)]
        [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(typeof(EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore))]
        public EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore Datastore { get; set; }

        /// <summary>
        /// Parameter specifies the ScsiLun of the RDM to be imported as a Virtual Disk.
        /// </summary>
        [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET)]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(typeof(EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi.ScsiLun),
                                   ContextPrincipalName = "VMHost")]
        public ScsiLun ScsiLun { get; set; }

        /// <summary>
        /// Parameter specifies the HardDisk to be registered as a VDisk.
        /// </summary>
        [Parameter(ParameterSetName = REGISTER_VDISK_PARAMETER_SET, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        public HardDisk HardDisk { get; set; }

        /// <summary>
        /// Declared only for the Flat and Raw sets, so -Server cannot be combined with -HardDisk.
        /// </summary>
        [Parameter(ParameterSetName = FLAT_VDISK_PARAMETER_SET)]
        [Parameter(ParameterSetName = RAW_VDISK_PARAMETER_SET)]
        [ObnArgumentTransformation(typeof(EvteTo.VimAutomation.ViCore.Types.V1.VIServer), Critical = true)]
        public EvteTo.VimAutomation.ViCore.Types.V1.VIServer[] Server { get; set; }

        #endregion

        /// <summary>
        /// Validate the correct synopsis in relative parameter sets
        /// </summary>
        /// <returns>Returns true if the parameter validation passed <br/>otherwise returns false.</returns>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
        {
            // The RegisterVDisk set has no branch here and passes with no checks; the other two
            // sets are each checked against values that belong to the other set.
            if (ParameterSetName.Equals(RAW_VDISK_PARAMETER_SET))
            {
                // StorageFormat parameter is not relevant to the "RawVDisk" ParameterSetName
                if (_storageFormatSpecified)
                {
                    throw new ParameterBindingException(VdiskResources.VDisk_NewVDisk_StorageFormat_Unsuppored);
                }

                // DiskType value of 'Flat' is not relevant to the "RawVDisk" ParameterSetName.
                if (DiskType == EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType.Flat)
                {
                    throw new ParameterBindingException(VdiskResources.VDisk_NewVDisk_DiskType_Invalid);
                }
            }
            else if (ParameterSetName.Equals(FLAT_VDISK_PARAMETER_SET))
            {
                // DiskType value of 'RawPhysical' or 'RawVirtual' is not relevant to the "FlatVDisk" ParameterSetName.
                if (DiskType == EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType.RawPhysical || DiskType == EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice.DiskType.RawVirtual)
                {
                    throw new ParameterBindingException(VdiskResources.VDisk_NewVDisk_WrongDiskType);
                }

                // Checked only when bound, because an omitted format is replaced by Thick in
                // DoWork and needs no validation.
                if (_storageFormatSpecified)
                {
                    //only the Thick, Thin and Eagerzeroedthick StorageFormat values are relevant to the "FlatVDisk" ParameterSetName
                    if (StorageFormat != VDiskStorageFormat.Thick
                        && StorageFormat != VDiskStorageFormat.Thin
                        && StorageFormat != VDiskStorageFormat.EagerZeroedThick)
                    {
                        throw new ParameterBindingException(VdiskResources.VDisk_NewVDisk_StorageFormat_Invalid);
                    }
                }
            }

            // Invalid input raises ParameterBindingException instead of returning false, so
            // reaching this line means validation passed.
            return true;
        }

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                             out string parameterName,
                                                             out bool isServerParameterObnOnly)
        {
            // Objects are added in the order Datastore, HardDisk, VMHost, ScsiLun, and paramNames
            // grows in step; a raw call binding all three of its objects yields the list
            // [Datastore, VMHost, ScsiLun] and the name "Datastore,VMHost,ScsiLun".
            List<VIObjectCoreInterop> resultList = new List<VIObjectCoreInterop>();

            moList = null;
            List<String> paramNames = new List<string>();

            if (!CommonUtil.IsEmpty(Datastore))
            {
                resultList.Add(Datastore as VIObjectCoreInterop);
                paramNames.Add("Datastore");
            }

            if (!CommonUtil.IsEmpty(HardDisk))
            {
                resultList.Add(HardDisk as VIObjectCoreInterop);
                paramNames.Add("HardDisk");
            }

            if (!CommonUtil.IsEmpty(VMHost))
            {
                resultList.Add(VMHost as VIObjectCoreInterop);
                paramNames.Add("VMHost");
            }

            if (!CommonUtil.IsEmpty(ScsiLun))
            {
                resultList.Add(ScsiLun as VIObjectCoreInterop);
                paramNames.Add("ScsiLun");
            }

            // When nothing was bound, moList stays null, which is why DoWork tests moList for null
            // before iterating.
            if (resultList.Count != 0)
            {
                moList = resultList.ToArray();
            }

            // An empty paramNames list joins to an empty string.
            parameterName = String.Join(",", paramNames.ToArray());
            isServerParameterObnOnly = true;
        }

        protected override List<TaskInterop> DoWork(EvteTo.VimAutomation.Storage.Interop.V1.StorageClient client, List<VIObjectCoreInterop> moList)
        {
          
            // Preprocess the MOs
            DatastoreInterop datastore = null;
            // Whichever objects the active parameter set doesn't bind stay null; the switch below
            // dereferences only the ones its own set binds.
            ScsiLun scsiLun = null;
            HardDisk hardDisk = null;
            ViCore.Types.V1.Storage.VDisk.VDisk resultVDisk = null;

            if (moList != null)
            {
                foreach (VIObjectCoreInterop mo in moList)
                {
                    // The type checks run in order and the first match wins, so each object is
                    // assigned to at most one local; a second object of the same type would
                    // overwrite the first.
                    if (mo is DatastoreInterop)
                    {
                        datastore = mo as DatastoreInterop;
                    }
                    else if (mo is ScsiLun)
                    {
                        scsiLun = mo as ScsiLun;
                    }
                    else if (mo is HardDisk)
                    {
                        hardDisk = mo as HardDisk;
                    }
                    else if (mo is VMHost)
                    {
                        // VMHost needs no local here; in this class it otherwise appears only as
                        // the ContextPrincipalName of the ScsiLun argument transformation.
                        continue;
                    }
                    else
                    {
                        // The resource message is formatted with the object's runtime type name
                        // and reported through the error service, with no service call made for
                        // that object.
                        string message = VdiskResources.VDisk_NewVDisk_UnsupportedEntity;
                        var vimEx = new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException(
                                    "VDisk_NewVDisk_UnsupportedEntity",
                                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotSupported,
                                    String.Format(message, mo.GetType().Name),
                                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error);
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(vimEx);
                    }
                }
            }

            // Execute the operation
            try
            {
                string confirmationText;

                // Dispatches on the bound parameter set; each case formats its own confirmation
                // text and calls the service only if ShouldProcess agrees.
                switch (this.ParameterSetName)
                {
                    case RAW_VDISK_PARAMETER_SET:
                        // The confirmation names both the LUN's canonical name and its host, so a
                        // prompt tells the user which device will back the raw disk.
                        confirmationText = string.Format(VdiskResources.VDisk_NewRawVDisk_DoWork_Action, scsiLun.CanonicalName, scsiLun.VMHost);
                        if (ShouldProcess(confirmationText))
                        {
                            resultVDisk = client.VDiskService.NewRawVDisk(Name, scsiLun, datastore, DiskType);
                        }
                        break;
                    case FLAT_VDISK_PARAMETER_SET:
                        confirmationText = string.Format(VdiskResources.VDisk_NewFlatVDisk_DoWork_Action, datastore);
                        if (ShouldProcess(confirmationText))
                        {
                            // An omitted StorageFormat is sent to the service as Thick, never as
                            // the enum default that the getter would return.
                            resultVDisk = client.VDiskService.NewFlatVDisk(Name, datastore, CapacityGB, _storageFormatSpecified ? StorageFormat : VDiskStorageFormat.Thick);
                        }
                        break;
                    case REGISTER_VDISK_PARAMETER_SET:
                        confirmationText = string.Format(VdiskResources.VDisk_RegisterVDisk_DoWork_Action, hardDisk.Name);
                        if (ShouldProcess(confirmationText))
                        {
                            resultVDisk = client.VDiskService.RegisterVDisk(Name, hardDisk);
                        }
                        break;
                }

                // In case of negative or withWhatIf, resultVDisk is null - so no need to write anything
                if (resultVDisk != null)
                {
                    // Only a non-null service result is emitted, so the pipeline receives at most
                    // one VDisk per record.
                    WriteObject(resultVDisk);
                }
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
            {
                // Only VimException is routed to the error service here; exceptions of any other
                // type propagate out of DoWork.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }

            // The result is emitted with WriteObject above, so no task list is handed back.
            return null;
        }
    }
}
