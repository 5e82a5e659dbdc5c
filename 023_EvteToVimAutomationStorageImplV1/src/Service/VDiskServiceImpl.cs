using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Storage.VDisk;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Impl.V1.VDisk;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using vimCommon = EvteTo.Vim;
using vmwVirtualDevice = EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using VIVDiskTypes = EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using VIHost = EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
using CommonUtil = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil;
using VIObjectCoreInterop = EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VDiskServiceImpl : VDiskService
   {
      // Service Instance.
      private readonly StorageClientImpl _client;

      // VStorage object manager MoRef on VC.
      private readonly vimCommon.VcenterVStorageObjectManager _vStorageObjectManager;

      public VDiskServiceImpl(StorageClientImpl client)
      {
         _client = client;

         // One time initializations of VStorage objectmanager MoRef on VC.
         var vslm = _client.StorageVimClient.ServiceContent.VStorageObjectManager;
         // The manager view is fetched once per service instance and reused for every call.
         _vStorageObjectManager = _client.StorageVimClient.GetView(vslm, null)
            as vimCommon.VcenterVStorageObjectManager;
      }

      #region Private helpers

      /// <summary>
      /// Convert from Server disk storage format to API VDiskStorageFormat type.
      /// </summary>
      /// <param name="provisioningType"></param>
      /// <returns></returns>
      private VIVDiskTypes.VDiskStorageFormat GetStorageFormat(string provisioningType)
      {
         switch (provisioningType)
         {
            case "thin":
               return VIVDiskTypes.VDiskStorageFormat.Thin;

            case "eagerZeroedThick":
               return VIVDiskTypes.VDiskStorageFormat.EagerZeroedThick;

            case "lazyZeroedThick":
               return VIVDiskTypes.VDiskStorageFormat.LazyZeroedThick;

            // Unknown or null provisioning types map to Unset rather than throwing.
            default:
               return VIVDiskTypes.VDiskStorageFormat.Unset;
         }
      }

      /// <summary>
      /// Convert from Server disk type to API DiskType type.
      /// </summary>
      /// <param name="provisioningType"></param>
      /// <returns></returns>
      private vmwVirtualDevice.DiskType GetDiskType(string provisioningType)
      {
         switch (provisioningType)
         {
            case "virtualMode":
               return vmwVirtualDevice.DiskType.VirtualMode;

            case "physicalMode":
               return vmwVirtualDevice.DiskType.PhysicalMode;

            // Unknown or null compatibility modes map to Unset.
            default:
               return vmwVirtualDevice.DiskType.Unset;
         }
      }

      /// <summary>
      /// Copies a VDisk to the specified destination datastore.
      /// </summary>
      /// <param name="vDiskToClone">VDisk to copy.</param>
      /// <param name="cloneSpec">Clone spec of new VDisk to create.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <returns>Task to track the copy operation.</returns>
      private TaskInterop CopyVDisk(
         VIVDiskTypes.VDisk vDiskToClone,
         vimCommon.VslmCloneSpec cloneSpec,
         DatastoreInterop destinationDatastore)
      {
         vimCommon.VStorageObject vStorageObj =
            (vimCommon.VStorageObject)vDiskToClone.ExtensionData;
         vimCommon.ManagedObjectReference vDiskDatastoreMoRef =
            (vDiskToClone.Datastore.ExtensionData as vimCommon.Datastore).MoRef;

         // The common-host check runs before the clone request, so datastores with no shared host
         // fail here and nothing is started on the server.
         CheckCommonHosts((DatastoreInterop)vDiskToClone.Datastore, destinationDatastore);
         try
         {
            vimCommon.ManagedObjectReference taskMoRef = _vStorageObjectManager.CloneVStorageObject_Task
               (vStorageObj.Config.Id, vDiskDatastoreMoRef, cloneSpec);
            TaskInterop serverTask = _client.VIClient.TaskService.GetTaskById
               (_client.VIClient.MoService.MoRefToUid(taskMoRef, "Task"));
            // run the task client side
            serverTask = ClientSideTaskImpl.Run(null, serverTask, null,
                                                (task, taskResult) => GetVDiskFromVStorageObject((vimCommon.VStorageObject)taskResult, destinationDatastore));
            return serverTask;
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("VDisk_CopyVDisk_CloneFailed", ex);
         }
      }

      /// <summary>
      /// Copies a FlatVDisk to the specified destination datastore.
      /// </summary>
      /// <param name="name">Name of new VDisk to create.</param>
      /// <param name="destinationFormat">Storage format of new VDisk to create.</param>
      /// <param name="vDiskToClone">VDisk to copy.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <returns>Task to track the copy operation.</returns>
      public TaskInterop CopyFlatVDisk(
         string name,
         VIVDiskTypes.VDiskStorageFormat destinationFormat,
         VIVDiskTypes.VDisk vDiskToClone,
         DatastoreInterop destinationDatastore)
      {
         // Destination datastore.
         vimCommon.ManagedObjectReference destdatastoreMoRef =
            (destinationDatastore.ExtensionData as vimCommon.Datastore).MoRef;
         // Create FlatDisk backing spec.
         vimCommon.VslmCreateSpecBackingSpec backingspec = CreateDiskFileBackingSpec(destdatastoreMoRef, destinationFormat);
         vimCommon.VslmCloneSpec cloneSpec = new vimCommon.VslmCloneSpec { BackingSpec = backingspec, Name = name };
         return CopyVDisk(vDiskToClone, cloneSpec, destinationDatastore);
      }

      /// <summary>
      /// Copies a RawVDisk to the specified destination datastore.
      /// </summary>
      /// <param name="name">Name of new VDisk to create.</param>
      /// <param name="scsiLun">ScsiLun object of the new VDisk.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <returns>Task to track the copy operation.</returns>
      public TaskInterop CopyRawVDisk(
         string name,
         VIHost.Storage.Scsi.ScsiLun scsiLun,
         VIVDiskTypes.VDisk vDisk,
         DatastoreInterop destinationDatastore)
      {
         vmwVirtualDevice.DiskType diskType = vDisk.DiskType;

         vimCommon.VslmCreateSpecRawDiskMappingBackingSpec backingspec =
             new vimCommon.VslmCreateSpecRawDiskMappingBackingSpec
             {
                Datastore = (destinationDatastore.ExtensionData as vimCommon.Datastore).MoRef,
                LunUuid = (scsiLun.ExtensionData as vimCommon.HostScsiDisk).Uuid,
                CompatibilityMode = diskType == vmwVirtualDevice.DiskType.VirtualMode ? "virtualMode" :
                 "physicalMode"
             };

         vimCommon.VslmCloneSpec cloneSpec = new vimCommon.VslmCloneSpec { BackingSpec = backingspec, Name = name };
         return CopyVDisk(vDisk, cloneSpec, destinationDatastore);
      }

      /// <summary>
      /// Creates a Disk FileBacking spec based on destinationdatastorMoRef.
      /// </summary>
      /// <param name="destinationDatastoreMoRef">MoRef representing datastore.</param>
      /// <param name="destinationFormat">Storage format of disk to be created.</param>
      /// <returns>Disk FileBacking spec that can be used in Clone/Relocate call.</returns>
      private vimCommon.VslmCreateSpecBackingSpec CreateDiskFileBackingSpec(
         vimCommon.ManagedObjectReference destinationDatastoreMoRef,
         VIVDiskTypes.VDiskStorageFormat destinationFormat)
      {
         vimCommon.VslmCreateSpecDiskFileBackingSpec backingspec =
            new vimCommon.VslmCreateSpecDiskFileBackingSpec
            {
               Datastore = destinationDatastoreMoRef,
               ProvisioningType = "lazyZeroedThick"
            };
         // Any format other than Thin or EagerZeroedThick, including Unset, falls back to
         // lazyZeroedThick. Unlike NewFlatVDisk, no invalid format is rejected here.
         if (destinationFormat == VIVDiskTypes.VDiskStorageFormat.Thin)
            backingspec.ProvisioningType = "thin";
         else if (destinationFormat == VIVDiskTypes.VDiskStorageFormat.EagerZeroedThick)
            backingspec.ProvisioningType = "eagerZeroedThick";

         return backingspec;
      }

      /// <summary>
      /// Moves a FlatVDisk to specified destination datastore.
      /// </summary>
      /// <param name="destinationFormat">Storage format of new VDisk to create.</param>
      /// <param name="vDiskToMove">VDisk to move.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <returns>Task to track the move operation.</returns>
      public TaskInterop MoveFlatVDisk(
         VIVDiskTypes.VDiskStorageFormat destinationFormat,
         VIVDiskTypes.VDisk vDiskToMove,
         DatastoreInterop destinationDatastore)
      {
         //Move FlatVDisk is actually equivalent to relocate to a new Datastore.
         // Destination datastore.
         vimCommon.ManagedObjectReference destdatastoreMoRef =
            (destinationDatastore.ExtensionData as vimCommon.Datastore).MoRef;
         // Create FlatDisk backing spec.
         vimCommon.VslmCreateSpecBackingSpec backingspec = CreateDiskFileBackingSpec(destdatastoreMoRef, destinationFormat);
         vimCommon.VslmRelocateSpec relocateSpec = new vimCommon.VslmRelocateSpec { BackingSpec = backingspec };
         return MoveVDisk(vDiskToMove, destinationDatastore, relocateSpec);
      }

      /// <summary>
      /// Moves a Raw VDisk to specified destination datastore.
      /// </summary>
      /// <param name="scsiLun">ScsiLun object of new VDisk.</param>
      /// <param name="vDisk">VDisk to move.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <returns>Task to track the move operation.</returns>
      public TaskInterop MoveRawVDisk(
         VIHost.Storage.Scsi.ScsiLun scsiLun,
         VIVDiskTypes.VDisk vDisk,
         DatastoreInterop destinationDatastore)
      {
         vmwVirtualDevice.DiskType diskType = vDisk.DiskType;

         vimCommon.VslmCreateSpecRawDiskMappingBackingSpec backingspec =
             new vimCommon.VslmCreateSpecRawDiskMappingBackingSpec
             {
                Datastore = (destinationDatastore.ExtensionData as vimCommon.Datastore).MoRef,
                LunUuid = (scsiLun.ExtensionData as vimCommon.HostScsiDisk).Uuid,
                CompatibilityMode = diskType == vmwVirtualDevice.DiskType.VirtualMode ? "virtualMode" :
                 "physicalMode"
             };

         // Consolidate is set explicitly to false for raw disks. The flat move leaves it at its
         // default.
         vimCommon.VslmRelocateSpec relocateSpec = new vimCommon.VslmRelocateSpec { BackingSpec = backingspec, Consolidate = false };
         return MoveVDisk(vDisk, destinationDatastore, relocateSpec);
      }

      /// <summary>
      /// Moves a VDisk to specified destination datastore.
      /// </summary>
      /// <param name="vDisk">VDisk to move.</param>
      /// <param name="destinationDatastore">Destination datastore where new VDisk will be created.</param>
      /// <param name="relocateSpec">Relocate Spec of new VDisk.</param>
      /// <returns>Task to track the move operation.</returns>
      private TaskInterop MoveVDisk(
         VIVDiskTypes.VDisk vDisk,
         DatastoreInterop destinationDatastore,
         vimCommon.VslmRelocateSpec relocateSpec)
      {
         vimCommon.VStorageObject vStorageObj =
            (vimCommon.VStorageObject)vDisk.ExtensionData;
         vimCommon.ManagedObjectReference vDiskDatastoreMoRef =
            (vDisk.Datastore.ExtensionData as vimCommon.Datastore).MoRef;

         // Same precondition as for copy: the source and destination datastores must share at
         // least one host before the relocate request is sent.
         CheckCommonHosts((DatastoreInterop)vDisk.Datastore, destinationDatastore);
         try
         {
            vimCommon.ManagedObjectReference taskMoRef =
               _vStorageObjectManager.RelocateVStorageObject_Task(vStorageObj.Config.Id,
                                                                  vDiskDatastoreMoRef, relocateSpec);
            TaskInterop serverTask = _client.VIClient.TaskService.GetTaskById
               (_client.VIClient.MoService.MoRefToUid(taskMoRef, "Task"));
            // run the task client side
            serverTask = ClientSideTaskImpl.Run(null, serverTask, null,
                                                (task, taskResult) => GetVDiskFromVStorageObject((vimCommon.VStorageObject)taskResult, destinationDatastore));
            return serverTask;
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException("VDisk_MoveVDisk_MoveFailed", ex);
         }
      }

      /// <summary>
      /// Check if Source and Destination datastore have atleast one host in common.
      /// </summary>
      /// <param name="sourceDatastore">Source datastore.</param>
      /// <param name="destinationDatastore">Destination datastore.</param>
      private void CheckCommonHosts(
         DatastoreInterop sourceDatastore,
         DatastoreInterop destinationDatastore)
      {
         // List of source datastore.
         List<DatastoreInterop> sourceDatastoreList = new List<DatastoreInterop>();
         // One single-item list is reused for both host lookups. The second lookup overwrites slot
         // 0 with the destination, so the list must keep exactly one entry.
         sourceDatastoreList.Add(sourceDatastore);

         // Fetch list of VMHost against source datastore.
         List<VMHostInterop> sourceHosts = _client.VIClient.InventoryService.GetVMHost(null, null, null, true,
            sourceDatastoreList, null, null, null, null);

         // List of Destination datastore.
         sourceDatastoreList[0] = destinationDatastore;

         // Fetch list of VMHost against destination datastore.
         List<VMHostInterop> destinationHosts = _client.VIClient.InventoryService.GetVMHost(null, null, null, true,
            sourceDatastoreList, null, null, null, null);

         // Count number of common VMHosts.
         if (sourceHosts.Where(a =>
            destinationHosts.Any(b => b.Uid == a.Uid)).Count() == 0)
         {
            // Thrown before any server call and outside the try blocks of the callers, so it
            // reaches the caller as this VimException and is not converted as a server error.
            // Sharing just one host is enough to pass.
            throw new VimException("VDisk_MoveCopyVDisk_MoveFailed", ErrorCategory.InvalidArgument,
                  Strings.StorageImpl_VDisk_MoveOrCopyVDisk_MoveOrCopyFailed,
                  VimExceptionSeverity.Error, null, null, null, null);
         }
      }

      #endregion

      #region VDiskService Methods

      /// <summary>
      /// Creates new Raw VDisk.
      /// </summary>
      /// <param name="name">Name of the new Raw VDisk.</param>
      /// <param name="scsiLun">ScsiLun object of the new VDisk.</param>
      /// <param name="datastore">Datastore where new Raw VDisk needs to be created.</param>
      /// <param name="diskType">
      /// Physical/Virtual compatibility mode of Raw Virtual Disk.
      /// Should be one of PhysicalMode/VirtualMode.
      /// </param>
      /// <returns>Raw VDisk object that is created.</returns>
      /// <exception cref="VimException">
      /// VimException will be thrown with appropriate ErrorID if:
      ///  DiskType is not PhysicalMode/VirtualMode
      ///  Datastore is not SCSI datastore
      ///  Disk with same name already exists on datastore
      ///  Datastore is not shared across all the hosts.
      ///  etc...
      /// </exception>
      public VDiskInterop NewRawVDisk(
         string name,
         VIHost.Storage.Scsi.ScsiLun scsiLun,
         DatastoreInterop datastore,
         vmwVirtualDevice.DiskType diskType
         )
      {
         // Valid compatibility modes for Raw VDisks are:
         // 1) PhysicalMode
         // 2) VirtualMode
         if (diskType != vmwVirtualDevice.DiskType.PhysicalMode &&
             diskType != vmwVirtualDevice.DiskType.VirtualMode)
         {
            throw new VimException("VDisk_CreateVDisk_CreationFailed", ErrorCategory.InvalidArgument, Strings.StorageImpl_VDisk_NewVDisk_CreationFailed,
                  VimExceptionSeverity.Error, null, null, null, null);
         }

         // Generate RawDiskMappingBackingSpec
         var backingspec = new vimCommon.VslmCreateSpecRawDiskMappingBackingSpec
         {
            Datastore = (datastore.ExtensionData as vimCommon.Datastore).MoRef,
            LunUuid = (scsiLun.ExtensionData as vimCommon.HostScsiDisk).Uuid,
            CompatibilityMode = (diskType == vmwVirtualDevice.DiskType.VirtualMode) ? "virtualMode" :
             "physicalMode"
         };
         // No CapacityInMB is set for a raw disk. Its size is read back from the created object
         // below.
         var createspec = new vimCommon.VslmCreateSpec { BackingSpec = backingspec, Name = name };

         vimCommon.VStorageObject vimRawVDisk = null;
         try
         {
            // Server side call to create new raw vdisk.
            vimRawVDisk = _vStorageObjectManager.CreateDisk(createspec);
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "StorageImpl_VDisk_NewVDisk_CreationFailed", ex);
         }
         // The size in MB is converted to GB as a decimal. For example, 1536 MB gives 1.5.
         return new RawVDiskImpl(vimRawVDisk.Config.Id.Id, name, scsiLun.CanonicalName, datastore,
                                 ((decimal)vimRawVDisk.Config.CapacityInMB / 1024), diskType, vimRawVDisk, _client);
      }

      /// <summary>
      /// Creates new Flat VDisk.
      /// </summary>
      /// <param name="name">Name of the new Flat VDisk.</param>
      /// <param name="datastore">Datastore on which new flat VDisk must be created.</param>
      /// <param name="sizeGB">Size of the new Flat VDisk.</param>
      /// <param name="storageFormat">Storage format of new Flat Disk.</param>
      /// <returns>New Flat VDisk object if creation succeeds.</returns>
      /// <exception cref="VimException">
      /// VimException will be thrown with appropriate ErrorID if:
      ///  Disk with same name already exists on datastore.
      ///  StorageFormat is not one of Thin/EagerZeroedThick/LazyZeroedThick.
      ///  Datastore is not shared across all the hosts.
      ///  etc...
      /// </exception>
      public VDiskInterop NewFlatVDisk(
         string name,
         DatastoreInterop datastore,
         decimal sizeGB,
         VIVDiskTypes.VDiskStorageFormat storageFormat
         )
      {
         // Generate DiskFileBackingSpec.
         var backingspec =
            new vimCommon.VslmCreateSpecDiskFileBackingSpec
            {
               Datastore = (datastore.ExtensionData as vimCommon.Datastore).MoRef,
               ProvisioningType = "lazyZeroedThick"
            };
         // Only the known formats are accepted. Unset or any other value is rejected before
         // the server call, and Thick (New-VDisk's default) or LazyZeroedThick keeps the default set above.
         if (storageFormat == VIVDiskTypes.VDiskStorageFormat.Thin)
            backingspec.ProvisioningType = "thin";
         else if (storageFormat == VIVDiskTypes.VDiskStorageFormat.EagerZeroedThick)
            backingspec.ProvisioningType = "eagerZeroedThick";
         else if (storageFormat != VIVDiskTypes.VDiskStorageFormat.LazyZeroedThick && storageFormat != VIVDiskTypes.VDiskStorageFormat.Thick)
         {
            throw new VimException("VDisk_CreateVDisk_CreationFailed", ErrorCategory.InvalidArgument, Strings.StorageImpl_VDisk_NewVDisk_CreationFailed,
                  VimExceptionSeverity.Error, null, null, null, null);
         }

         var createspec = new vimCommon.VslmCreateSpec();
         createspec.BackingSpec = backingspec;
         createspec.Name = name;
         // The capacity is truncated to whole MB. For example, 10.25 GB becomes 10496 MB. The
         // returned object still reports the caller's sizeGB, not the server's value.
         createspec.CapacityInMB = (long)(sizeGB * 1024);

         vimCommon.VStorageObject vimNewFlatVDisk = null;
         try
         {
            // Server side call to create new flat vdisk.
            vimNewFlatVDisk = _vStorageObjectManager.CreateDisk(createspec);
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "StorageImpl_VDisk_NewVDisk_CreationFailed", ex);
         }
         return new FlatVDiskImpl(vimNewFlatVDisk.Config.Id.Id, name, datastore, sizeGB,
                                  storageFormat, vimNewFlatVDisk, _client);
      }

      /// <summary>
      /// Gets ScsiLun object associated with RDM.
      /// </summary>
      /// <param name="lunUuid"> Lun UUID against which we need to find ScsiLUN object.</param>
      /// <returns>ScsiLun object, or null if none is found.</returns>
      internal VIHost.Storage.Scsi.ScsiLun GetScsiLun(string lunUuid)
      {
         IEnumerable<VMHostInterop> vmhostInterops = _client.VIClient.InventoryService.
            GetVMHostStream(null, null, null, true, (IList<StorageResourceInterop>)null, null, null, null);
         foreach (VMHostInterop vmhost in vmhostInterops)
         {
            // Only hosts that are Connected or in Maintenance are queried for LUNs. The first LUN
            // whose Uuid matches is returned.
            if (vmhost.State == VIHost.VMHostState.Connected ||
               vmhost.State == VIHost.VMHostState.Maintenance)
            {
               IEnumerable<VIHost.Storage.Scsi.ScsiLun> scsilunInterops =
                  _client.VIClient.StorageService.GetScsiLun(vmhost, null, null, null);
               foreach (VIHost.Storage.Scsi.ScsiLun scsilun in scsilunInterops)
               {
                  if ((scsilun.ExtensionData as vimCommon.ScsiLun).Uuid == lunUuid)
                  {
                     return scsilun;
                  }
               }
            }
         }
         // Null is returned when no reachable host exposes the LUN.
         return null;
      }

      // Registers an existing virtual disk file as a VDisk.
      public VDiskInterop RegisterVDisk(string vDiskName, vmwVirtualDevice.HardDisk hardDisk)
      {
         // The disk path must be resolvable from the hard disk before registration. Registration
         // happens before the datastore lookup, so a failure in the lookup below leaves the disk
         // registered.
         string cDiskPath = GetVCDiskPath(hardDisk);
         vimCommon.VStorageObject vStorageObject = null;
         try
         {
            vStorageObject = _vStorageObjectManager.RegisterDisk(cDiskPath, vDiskName);
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "StorageImpl_VDisk_NewVDisk_CreationFailed", ex);
         }

         var disks = new List<VIObjectCoreInterop>();
         disks.Add(hardDisk as VIObjectCoreInterop);
         // The datastore is taken from the hard disk itself. First throws if no datastore is
         // returned.
         var datastore = _client.VIClient.StorageService.GetDatastoreStream(disks.ToArray(), null, false, null).First();

         VDiskInterop vDiskInterop = null;
         if (vStorageObject.Config.Backing is vimCommon.BaseConfigInfoDiskFileBackingInfo){
            VIVDiskTypes.VDiskStorageFormat storageFormat;
            // VStorage object is a Flat Disk
            vimCommon.BaseConfigInfoDiskFileBackingInfo backingspec =
               vStorageObject.Config.Backing as vimCommon.BaseConfigInfoDiskFileBackingInfo;
            // Any provisioning type other than the two thick ones is treated as Thin here, whereas
            // GetStorageFormat maps unknown values to Unset.
            if (backingspec.ProvisioningType == "lazyZeroedThick")
            {
               storageFormat = VIVDiskTypes.VDiskStorageFormat.LazyZeroedThick;
            }
            else if (backingspec.ProvisioningType == "eagerZeroedThick")
            {
               storageFormat = VIVDiskTypes.VDiskStorageFormat.EagerZeroedThick;
            }
            else
            {
               storageFormat = VIVDiskTypes.VDiskStorageFormat.Thin;
            }
            vDiskInterop = new FlatVDiskImpl(vStorageObject.Config.Id.Id, vDiskName, datastore,
                                    ((decimal)vStorageObject.Config.CapacityInMB / 1024),
                                    storageFormat, vStorageObject, _client);
         }
         else
         {
            // VStorage object is a RawVDisk
            vmwVirtualDevice.DiskType diskType = new vmwVirtualDevice.DiskType();
            // Any backing that is not a disk file is cast to raw disk mapping. Any compatibility
            // mode other than physicalMode becomes VirtualMode.
            if (((vimCommon.BaseConfigInfoRawDiskMappingBackingInfo)vStorageObject.Config.Backing).CompatibilityMode ==
                       "physicalMode")
            {
               diskType = vmwVirtualDevice.DiskType.PhysicalMode;
            }
            else
            {
               diskType = vmwVirtualDevice.DiskType.VirtualMode;
            }

            // The LUN name comes from the hard disk, so this branch expects hardDisk to be a
            // RawHardDisk.
            string lunCanonicalName = (hardDisk as vmwVirtualDevice.RawHardDisk).DeviceName;
            vDiskInterop = new RawVDiskImpl(vStorageObject.Config.Id.Id,
                              vDiskName, lunCanonicalName, datastore,
                              ((decimal)vStorageObject.Config.CapacityInMB / 1024), diskType, vStorageObject, _client);
         }

         return vDiskInterop;
      }

      // removes a virtual disk from a Datastore.
      public void RemoveVDisk(VIVDiskTypes.VDisk vDisk)
      {
         vimCommon.ManagedObjectReference dsmr =(vDisk.Datastore.ExtensionData as vimCommon.Datastore).MoRef;
         try
         {  
            _vStorageObjectManager.DeleteVStorageObject((vDisk.ExtensionData as vimCommon.VStorageObject)
                         .Config.Id, dsmr);
         }
         catch (Exception ex)
         {
            // Deletion failures are reported with the ResourceBusy category.
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "VDisk_RemoveVDisk_DeletionFailed", ErrorCategory.ResourceBusy, ex);
         }
      }

      /// <summary>
      /// Modifies name/capacity (sizeGB) of VDisk.
      /// </summary>
      /// <param name="vDisk">VDisk that needs to be modified.</param>
      /// <param name="name">New name of specified VDisk.</param>
      /// <param name="capacityGB">New capacity of specified VDisk.</param>
      /// <param name="inflate">To Inflate the disk</param>
      /// <returns>VDiskInterop object.</returns>
      /// <exception cref="VimException">
      /// VimException will be thrown with appropriate ErrorID if:
      ///  New name is already used by some existing disk on same datastore.
      ///  New size is less then existing size.
      ///  etc...
      /// </exception>
      public VDiskInterop SetVDisk(
         VIVDiskTypes.VDisk vDisk,
         string name,
         decimal capacityGB,
         bool inflate)
      {
         // Every exception in this block, including the shrink VimException, is passed through
         // ConvertRawServerException with DeviceError.
         try
         {
            vimCommon.VStorageObject vStorageObj =
               vDisk.ExtensionData as vimCommon.VStorageObject;
            vimCommon.ManagedObjectReference consumerMoref = (vDisk.Datastore.ExtensionData as vimCommon.Datastore).MoRef;

            // Renaming the disk
            if (name != null)
            {
               _vStorageObjectManager.RenameVStorageObject(vStorageObj.Config.Id, consumerMoref, name);
            }

            // Inflating the disk
            if (inflate)
            {
               _vStorageObjectManager.InflateDisk(vStorageObj.Config.Id, consumerMoref);
            }

            // Extending disk
            // SizeGB is treated as same (and simply ignored) if
            // disk size is not set or is set as 0 (zero)
            long newCapacity = (long)(capacityGB * 1024);
            if (newCapacity > 0)
            {
               // throw error if new capacity size is less than existing capacity size
               if (newCapacity < vStorageObj.Config.CapacityInMB)
               {
                  throw new VimException("VDisk_SetVDisk_ShrinkUnsupported", ErrorCategory.InvalidOperation,
                     string.Format(Strings.StorageImpl_VDisk_SetVDisk_ShrinkUnsupported, capacityGB, (decimal)vStorageObj.Config.CapacityInMB / 1024),
                     VimExceptionSeverity.Error, null, null, null, null);
               }

               _vStorageObjectManager.ExtendDisk(vStorageObj.Config.Id, consumerMoref, newCapacity);
            }

            // Get new VDisk object.
            VDiskInterop retVal = GetVDiskById(new string[] { vDisk.Id }).First();
            return retVal;
         }
         catch (Exception ex)
         {
            throw _client.VIClient.ErrorService.ConvertRawServerException(
               "StorageImpl_SetVDisk_UpdationFailed", ErrorCategory.DeviceError, ex);
         }
      }

      #endregion

      /// <summary>
      /// The datastore path of the hard disk's file, as "[datastore] folder/disk.vmdk".
      /// </summary>
      private static string GetVCDiskPath(vmwVirtualDevice.HardDisk hardDisk)
      {
         return ((vimCommon.VirtualDeviceFileBackingInfo)((vimCommon.VirtualDisk)hardDisk.ExtensionData).Backing).FileName;
      }

      #region Tasks

      /// <summary>
      /// Retrieves standard VIM task from given MoRef and converts it to PowerCLI boundary type.
      /// </summary>
      private TaskInterop GetServerTask(vimCommon.ManagedObjectReference taskMoRef, CmdletTaskInfoProvider taskInfoProvider = null)
      {
         // The task uid is built from the connection id and the task MoRef. Passing
         // taskInfoProvider lets the task carry cmdlet information.
         return _client.VIClient.TaskService.GetTaskById(DistinguishedName.AppendRdn(_client.VIClient.ConnectionId,
            "Task", MoHelper.ConvertToStringId(taskMoRef)), taskInfoProvider);
      }

      /// <summary>
      /// Creates a VDisk from Id of a VStorageObject.
      /// </summary>
      /// <param name="vDiskId">VStorage Id.</param>
      /// <param name="datastore">Datastore on which VDisk exists.</param>
      /// <returns>CVDisk interop.</returns>
      internal VDiskInterop GetVDiskFromVStorageObject(vimCommon.ID vDiskId, DatastoreInterop datastore)
      {
         // Obtain MoRef from Datastore interop.
         vimCommon.ManagedObjectReference datastoreMoRef = (datastore.ExtensionData as vimCommon.Datastore).MoRef;
         vimCommon.VStorageObject vStorageObj;
         try
         {
            vStorageObj = _vStorageObjectManager.RetrieveVStorageObject(vDiskId, datastoreMoRef, null);
         }
         catch (Exception)
         {
            throw new VimException("StorageImpl_VDiskServiceImpl_RetriveVStorageFailed",
                  ErrorCategory.ObjectNotFound, String.Format(Strings.StorageImpl_Impl_GetVDisk_RetrieveFailed, vDiskId.Id),
                  VimExceptionSeverity.Error, null, null, null, null);
         }

         return GetVDiskFromVStorageObject(vStorageObj, datastore);
      }


      /// <summary>
      /// Creates a VDisk from a VStorageObject.
      /// </summary>
      /// <param name="vSobj">VStorage object.</param>
      /// <param name="datastore">Datastore on which vDisk exists.</param>
      /// <returns>VDiskInterop object.</returns>
      internal VDiskInterop GetVDiskFromVStorageObject(vimCommon.VStorageObject vSobj, DatastoreInterop datastore)
      {
         VDiskInterop retvalVDisk = null;
         // Any backing that is not a disk file is treated as a raw disk mapping.
         if (vSobj.Config.Backing is vimCommon.BaseConfigInfoDiskFileBackingInfo)
         {
            VIVDiskTypes.VDiskStorageFormat storageFormat;
            // If Backing is of DiskFileBackingInfo -> VStorage object is a Flat Disk
            vimCommon.BaseConfigInfoDiskFileBackingInfo vsBackingspec =
               vSobj.Config.Backing as vimCommon.BaseConfigInfoDiskFileBackingInfo;
            storageFormat = GetStorageFormat(vsBackingspec.ProvisioningType);
            retvalVDisk = new FlatVDiskImpl(vSobj.Config.Id.Id, vSobj.Config.Name, datastore,
                                    ((decimal)vSobj.Config.CapacityInMB / 1024), storageFormat, vSobj, _client);
         }
         else
         {
            // If Backing is of RawDiskMappingBackingInfo-> VStorage object is a RawVDisk
            vimCommon.BaseConfigInfoRawDiskMappingBackingInfo vsBackingspec =
               vSobj.Config.Backing as
               vimCommon.BaseConfigInfoRawDiskMappingBackingInfo;
            vmwVirtualDevice.DiskType diskType = GetDiskType(vsBackingspec.CompatibilityMode);

            // The canonical name is looked up through every host's LUN list, so building a raw
            // disk costs one LUN query per connected host.
            retvalVDisk = new RawVDiskImpl(vSobj.Config.Id.Id, vSobj.Config.Name, GetScsiLun(vsBackingspec.LunUuid)?.CanonicalName,
                              datastore, ((decimal)vSobj.Config.CapacityInMB / 1024), diskType, vSobj, _client);
         }
         return retvalVDisk;
      }


      /// <summary>
      /// Retrieves all the virtual disks owned by consumer.
      /// </summary>
      /// <param name="datastore">Consumer of the virtual disks.</param>
      /// <returns>IEnumerable of datastore interops.</returns>
      internal IEnumerable<VDiskInterop> GetVDisks(DatastoreInterop datastore)
      {
         List<VDiskInterop> vDisks = new List<VDiskInterop>();
         List<vimCommon.ID> vStoragedisks = new List<vimCommon.ID>();
         // Obtain datastore MoRef
         vimCommon.ManagedObjectReference datastoreMoRef =
            (datastore.ExtensionData as vimCommon.Datastore).MoRef;

         try
         {
            // Find all Vstorage objects on datastore.
            vStoragedisks = _vStorageObjectManager.ListVStorageObject(datastoreMoRef).ToList();
         }
         catch (Exception) { }

         // Create powercli VDisk type from VStorage object.
         foreach (vimCommon.ID vStoreId in vStoragedisks)
         {
            try
            {
               vDisks.Add(GetVDiskFromVStorageObject(vStoreId, datastore));
            }
            catch (Exception) { }
         }
         return vDisks;
      }

      /// <summary>
      /// Retrieves all the virtual disks based on vDisk Ids.
      /// </summary>
      /// <param name="ids">array of Vdisk full id.</param>
      /// <returns>Collection of vDisk object.</returns>
      public IEnumerable<VDiskInterop> GetVDiskById(string[] ids)
      {
         List<VDiskInterop> vDisks = new List<VDiskInterop>();

         foreach (string id in ids)
         {
            // Any failure for one id is swallowed and that id is left out of the result. An
            // unknown or malformed id yields no entry rather than an error, so the result can be
            // shorter than ids.
            try
            {
               // Ids are expected as "<datastore id>:<vstorage id>". For example, "ds1:abc" looks
               // up datastore "ds1" and object "abc". Only the first two pieces are used.
               var tempStringToSplit = id.Split(':');
               DatastoreInterop datastore = _client.VIClient.StorageService.
                    GetDatastoreStream(null, null, new string[] { tempStringToSplit[0] }, false).First();

               vimCommon.ID vStoreId = new vimCommon.ID();
               vStoreId.Id = tempStringToSplit[1];
               vDisks.Add(GetVDiskFromVStorageObject(vStoreId, datastore));
            }
            catch (Exception)
            {
            }
         }
         return vDisks;
      }

      /// <summary>
      /// Retrieves VDisks on the specified datastore/s only.
      /// </summary>
      /// <param name="datastores">Datastores on which Disk must be searched.</param>
      /// <param name="name">Names of the Disks to filter by.</param>
      /// <returns>All the disk on specified datastore.</returns>
      public IEnumerable<VDiskInterop> GetVDisk(
         List<DatastoreInterop> datastores,
         string[] name)
      {
         List<VDiskInterop> disks = new List<VDiskInterop>();
         // A null datastore list means all datastores. An empty list returns no disks.
         if (datastores == null)
         {
            datastores = new List<DatastoreInterop>(_client.VIClient.StorageService.GetDatastoreStream(null, null, false, null));
         }
         foreach (DatastoreInterop ds in datastores)
         {
            disks.AddRange(GetVDisks(ds));
         }
         // The name filter is applied after all disks on the chosen datastores have been loaded.
         if (name != null)
         {
            return CommonUtil.FilterStream(disks, "Name", name, true);
         }
         return disks;
      }

      #endregion

      /// <summary>
      /// Task info that carries the datastore, disk name and format of a disk operation.
      /// </summary>
      internal class DiskTaskInfo : StorageCmdletTaskInfo, CmdletTaskInfo
      {
         /// <summary>
         /// The new Name hides the base member and always returns "VDiskTask".
         /// </summary>
         public new CmdletTaskName Name
         {
            get
            {
               return _name;
            }
         }

         public Datastore Datastore
         {
            get
            {
               return _datastore;
            }
         }


         public string DiskName
         {
            get
            {
               return _diskName;
            }
         }


         public VIVDiskTypes.VDiskStorageFormat StorageFormat
         {
            get
            {
               return _storageFormat;
            }
         }

         private readonly CmdletTaskName _name = new CmdletTaskName("VDiskTask");
         private readonly DatastoreInterop _datastore;
         private readonly string _diskName;
         private readonly VIVDiskTypes.VDiskStorageFormat _storageFormat;

         public DiskTaskInfo(DatastoreInterop datastore, String diskName, VIVDiskTypes.VDiskStorageFormat storageFormat)
         {
            _datastore = datastore;
            _diskName = diskName;
            _storageFormat = storageFormat;
         }
      }
   }
}
