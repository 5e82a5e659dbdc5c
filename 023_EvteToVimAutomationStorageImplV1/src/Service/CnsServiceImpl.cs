/*
 * Implements the CNS volume service on a vSAN CNS volume manager view taken from the storage
 * client. It turns cmdlet arguments into CNS create, metadata update, delete, attach and detach
 * calls. Each of those calls yields a server task reference, which Utilities.GetServerTask wraps
 * together with a task-info object; CnsTaskResultConverter can later use that task-info to wait
 * for child tasks and look the new volume up by name. Queries page through CnsQueryVolume with a
 * cursor, convert each view against the datastores in scope, and then filter by name, datastore
 * and volume type. The constructor resolves both server views that every later method shares.
 * Server faults become ViError objects, which are either thrown or reported through the core error
 * service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using System.ServiceModel;
using EvteTo.Vim;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using CnsViewTypes = EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Impl.V1.Task.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteToVim = EvteTo.Vim;
using EvteToVsan = EvteTo.Vsan.Views;
using CnsVolumeViewInterop = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns.CnsVolumeInterop;
using EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Types.V1;
using System.Management.Automation;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using CnsVolumeType = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns.CnsVolumeType;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using TaskInfo = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo;
using Datastore = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.Datastore;
using VirtualMachine = EvteTo.VimAutomation.ViCore.Types.V1.Inventory.VirtualMachine;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   /// <summary>
   /// Holds one storage client and the two server views resolved from it at construction; public
   /// methods use these views without resolving them again.
   /// </summary>
   internal class CnsServiceImpl : CnsService
   {
      /// <summary>
      /// Supplies the vSAN and Vim view services, the VI client that wraps server tasks, and the
      /// connection id put into every error.
      /// </summary>
      private StorageClientImpl _client;
      /// <summary>
      /// CNS volume manager view that every query, create, update, delete, attach and detach call
      /// goes through; it is set only by InitializeManagedObjects.
      /// </summary>
      private EvteTo.Vsan.Views.CnsVolumeManager _cnsVolumeService;
      /// <summary>
      /// vCenter task manager view, used only when the result converter waits for child tasks;
      /// being readonly, it can be assigned only here or in the constructor.
      /// </summary>
      private readonly EvteTo.Vim.TaskManager _vimTaskManager = null;


      /// <summary>
      /// _client must be stored before InitializeManagedObjects runs, because that method reads the
      /// vSAN view service from it; the task manager view is then fetched through the reference in
      /// the service content.
      /// </summary>
      public CnsServiceImpl(StorageClientImpl client)
      {
         _client = client;
         InitializeManagedObjects();
         EvteTo.Vim.ManagedObjectReference taskManagerMoRef = _client.StorageVimClient.ServiceContent.TaskManager;
         _vimTaskManager = (EvteTo.Vim.TaskManager)_client.StorageVimClient.GetView(taskManagerMoRef, null);
      }

      private void InitializeManagedObjects()
      {
         // Resolves the manager view by a fixed identifier and casts it, so a view of another type
         // throws InvalidCastException inside the constructor.
         _cnsVolumeService = (CnsViewTypes.CnsVolumeManager)_client.VsanViewService.GetVsanViewById("CnsVolumeManager-cns-volume-manager");
      }

      /// <summary>
      /// Gets cns details and deserialize the custom task info object
      /// </summary>
      /// <param name="task">The Task interop object.</param>
      /// <param name="taskInfo">The Task information</param>
      /// <param name="convertedResult">The result.</param>
      /// <returns>True if conversion is successful.</returns>
      public bool CnsTaskResultConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, TaskInfo taskInfo, out object convertedResult)
      {
          bool result = false;
          // Dispatches on the task-info name. Both known names go through the same converter, so
          // an update task also resolves to the volume looked up by name; any other name gives a
          // null result and false.
          switch (task.CmdletTaskInfo.Name.ToString())
          {
              case "CnsVolumeTask":
                  result = CnsVolumeCreateTaskConverter(task, taskInfo, out convertedResult);
                  break;

              case "SetCnsVolumTaskInfo":
                  result = CnsVolumeCreateTaskConverter(task, taskInfo, out convertedResult);
                  break;

              default:
                  convertedResult = null;
                  break;
          }
          return result;
      }

      /// <summary>
      /// Returns true even when the task info is not a CnsVolumeTaskInfo or no volume matches, in
      /// which case the result is null. The wait on child tasks under this task key comes first, so
      /// the lookup by name runs only after that wait returns.
      /// </summary>
      private bool CnsVolumeCreateTaskConverter(EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop task, TaskInfo info, out object result)
      {
          CnsVolumeViewInterop cnsVolumeResult = null;
          if (task.CmdletTaskInfo != null && task.CmdletTaskInfo is CnsVolumeTaskInfo)
          {
              //Wait for the child tasks
              EvteTo.VimAutomation.Storage.Impl.V1.Utils.Utilities.WaitForChildTasks(info.Key, _vimTaskManager, _client);
              
              CnsVolumeTaskInfo CnsVolumeTaskInfo = task.CmdletTaskInfo as CnsVolumeTaskInfo;
              // Searches every datastore with no type filter and takes the first volume whose name
              // matches; if several volumes share that name, the order of the server pages decides
              // which one is returned.
              cnsVolumeResult = GetCnsVolume(new string[] { CnsVolumeTaskInfo.VolumeName }, null, null).FirstOrDefault();
          }

          result = cnsVolumeResult;
          return true;
      }

      /// <summary>
      /// Reads every volume page by page and converts each view against the datastores in scope,
      /// and only then applies the name, datastore and type filters on the client side. The
      /// datastore and type filters are deferred Where clauses, so they run when the caller
      /// enumerates the result. A null names array means no name filtering.
      /// </summary>
      public IEnumerable<CnsVolumeViewInterop> GetCnsVolume(string[] names, Types.V1.Vsan.Cns.CnsVolumeType[] cnsVolumeType, Datastore[] datastoreFilter)
      {
         // get all the datastores if no datastore filter is passed
         Datastore[] datastores = datastoreFilter;
         if (datastores == null || datastores.Length == 0)
         {
            // Each conversion receives this full list, not the caller's filter, which is applied
            // separately further down.
            datastores = new List<Datastore>(_client.VIClient.StorageService.GetDatastoreStream(null, null, false, null)).ToArray();
         }

         List<CnsVolumeViewInterop> cnsResults = new List<CnsVolumeViewInterop>();

         CnsViewTypes.CnsQueryResult queryResult = null;
         // Example: if the first page reports 2500 total records, the offset goes 0, 1000, 2000,
         // then 3000, which ends the loop after three pages; if it reports 400, the loop ends
         // after one page.
         CnsViewTypes.CnsCursor cursor = new CnsViewTypes.CnsCursor
         {
            Limit = 1000,
            Offset = 0,
            TotalRecords = 1000
         };

         // The cursor starts at offset 0 with a total of 1000 and a limit of 1000. Each page that
         // succeeds takes the total from the result and moves the offset on, until it reaches the total.
         while (cursor.Offset < cursor.TotalRecords)
         {
            try
            {
               CnsViewTypes.CnsQueryFilter filter = new CnsViewTypes.CnsQueryFilter
               {
                  Cursor = cursor
               };

               // A new filter is built for every page, but it shares the same cursor object, so
               // the offset advanced at the end of the previous pass is what selects the next
               // page.
               queryResult = _cnsVolumeService.CnsQueryVolume(filter);
               if (queryResult != null && queryResult.Volumes != null)
               {
                  foreach (var item in queryResult.Volumes)
                  {
                     cnsResults.Add(CnsProxyObjectHelper.ConvertViewToCnsVolume(item, _client, datastores));
                  }

               }
               // When the server sends no cursor back, the total keeps its earlier value (1000 on
               // the first page), and paging goes on in fixed steps until that value is reached.
               if (queryResult != null && queryResult.Cursor != null)
               {
                  cursor.TotalRecords = queryResult.Cursor.TotalRecords;
               }

               //Remove null items.
               cnsResults.RemoveAll(item => item == null);
               // The offset moves by the requested limit, not by the number of volumes received,
               // so a short page still advances it by a full 1000.
               cursor.Offset += cursor.Limit;
            }
            catch (FaultException fe)
            {
               // A server fault is reported rather than thrown, and paging stops; volumes from the
               // pages already read are still filtered and returned.
               ViError error = VsanProxyObjectHelper.ConvertFaultExceptionToViError(fe, null, "Storage_Impl_CnsServiceImpl_ErrorFetchingCnsVolume", _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
               break;
            }
         }

         IEnumerable<CnsVolumeViewInterop> result = cnsResults;

         // An empty names array gives an empty result at once. Otherwise the
         // filter uses the complete names array.
         if (names != null)
         {
            if (!names.Any())
            {
               return new List<CnsVolumeViewInterop>().AsEnumerable();
            }
            result = EvteTo.VimAutomation.ViCore.Util10Ps.CommonUtil.FilterStream(result, "Name", new List<string>(names), true);

         }

         // Only an explicit, non-empty datastore filter narrows the result; without one, volumes
         // on every datastore are kept.
         if (datastoreFilter != null && datastoreFilter.Length > 0)
         {
            result = result.Where(cns => datastoreFilter.Any(d => d.Id == cns.Datastore.Id));
         }

         if (cnsVolumeType != null && cnsVolumeType.Length > 0)
         {
            // A volume must match at least one of the requested types; when both filters are
            // given, it must pass both of them.
            result = result.Where(cns => cnsVolumeType.Any(d => d == cns.CnsVolumeType));
         }
         return result;
      }

      /// <summary>
      /// A null array throws, but entries containing wildcard characters are dropped, so ids are
      /// matched exactly. Example: for "a1" and "a*" only "a1" is searched for; for "a*" alone the
      /// result is empty and the server is never queried. The remaining ids filter the complete,
      /// unfiltered volume list on its Id property.
      /// </summary>
      public IEnumerable<CnsVolumeViewInterop> GetCnsVolumeById(string[] ids)
      {
         if (ids == null)
         {
            throw new ArgumentNullException(nameof(ids));
         }
         IEnumerable<String> idExpressions = ids.Where(p => (!WildcardPattern.ContainsWildcardCharacters(p)));
         if (!idExpressions.Any())
         {
            return new List<CnsVolumeViewInterop>().AsEnumerable();
         }
         return CommonUtil.FilterStream(GetCnsVolume(null, null, null), "Id", new List<string>(idExpressions), true);
      }

      /// <summary>
      /// Like the three factories after it, this only wraps its arguments in the matching
      /// implementation object and makes no server call.
      /// </summary>
      public CnsContainerClusterInterop NewCnsContainerCluster(string KubernetesClusterId, CnsClusterFlavor clusterFlavor, CnsClusterType clusterType, string vSphereUser)
      {
         return new CnsContainerClusterImpl(KubernetesClusterId, clusterFlavor, clusterType, vSphereUser);
      }

      public CnsKubernetesEntityReferenceInterop NewCnsKubernetesEntityReference(string KubernetesClusterId, string entityName, CnsKubernetesEntityType entityType, string cnsNamespace)
      {
          return new CnsKubernetesEntityReferenceImpl(KubernetesClusterId, entityName, entityType, cnsNamespace);
      }

      public CnsEntityMetadataInterop NewCnsKubernetesEntityMetadata(string entityName, CnsKubernetesEntityType entityType, string entityNamespace, string kubernetesClusterId, CnsKubernetesEntityReference[] cnsKubernetesEntityReference, Hashtable label)
      {
         // The constructor takes the entity references before the cluster id, the reverse of this
         // method's parameter order, so keep the mapping in step when either signature changes.
         return new CnsKubernetesEntityMetadataImpl(entityName, entityType, entityNamespace, cnsKubernetesEntityReference, kubernetesClusterId, label);
      }

      public CnsVolumeMetadata NewCnsVolumeMetadata(Types.V1.Vsan.Cns.CnsContainerCluster[] containerCluster, CnsEntityMetadata[] cnsEntityMetadata)
      {
         // The constructor takes the entity metadata first and the container clusters second, the
         // reverse of this method's parameter order.
         return new CnsVolumeMetadataImpl(cnsEntityMetadata, containerCluster);
      }

      /// <summary>
      /// Registers an existing virtual disk as a CNS block volume; capacity is left null, and the
      /// backing disk id comes from the disk's own id.
      /// </summary>
      public TaskInterop NewCnsBlockVolume(string name, ViCore.Types.V1.Storage.VDisk.VDisk vDisk, CnsVolumeMetadata cnsVolumeMetadata)
      {
         // Takes the segment after the first colon of the disk id: "A:B" gives "B", and "A:B:C"
         // also gives "B".
         string backingDiskId = vDisk.Id.Split(':')[1];
         CnsViewTypes.CnsBlockBackingDetails backingDetails = new CnsViewTypes.CnsBlockBackingDetails
         {
             BackingDiskId = backingDiskId,
             CapacityInMb = null
         };

         EvteToVsan.CnsVolumeMetadata cnsVolumeMetadataForView = CnsProxyObjectHelper.ConvertCnsVolumeMetadataToView(cnsVolumeMetadata);
         EvteToVsan.CnsVolumeCreateSpec createSpec = new EvteToVsan.CnsVolumeCreateSpec
         {
             BackingObjectDetails = backingDetails,
             Metadata = cnsVolumeMetadataForView,
             Name = name,
             VolumeType = CnsProxyObjectHelper.GetVolumeTypeString(CnsVolumeType.CNS_VOLUME_TYPE_BLOCK) 
         };

         try
         {
            EvteToVim.ManagedObjectReference taskmoref = _cnsVolumeService.CnsCreateVolume(new EvteToVsan.CnsVolumeCreateSpec[] { createSpec });
            // The task-info carries the name and the block type, so the result converter can wait
            // on this task and then fetch the new volume by that name.
            return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new CnsVolumeTaskInfo(name, CnsVolumeType.CNS_VOLUME_TYPE_BLOCK); });
         }
         catch (FaultException e)
         {
            // A server fault becomes a non-recoverable ViError in the InvalidData category that
            // carries the fault message and is thrown to the caller; other exception types pass
            // through unchanged.
            throw new ViError("CnsImpl_CnsVolumeImp_FailedCreate", ErrorCategory.InvalidData, e.Message,
                                  VimExceptionSeverity.NonRecoverable, (object)null, (Exception)null, (string)null,
                                  _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Creates a new block volume sized capacityMB instead of using an existing disk; datastores
      /// and a policy are sent only when the caller supplies them.
      /// </summary>
      public TaskInterop NewCnsBlockVolume(string name, CnsVolumeMetadata cnsVolumeMetadata, Datastore[] datastores, SpbmStoragePolicyInterop storagePolicy, long capacityMB)
      {

         CnsViewTypes.CnsBlockBackingDetails backingDetails = new CnsViewTypes.CnsBlockBackingDetails
         {
             CapacityInMb = capacityMB
         };

         EvteToVsan.CnsVolumeMetadata cnsVolumeMetadataForView = CnsProxyObjectHelper.ConvertCnsVolumeMetadataToView(cnsVolumeMetadata);

         VirtualMachineProfileSpec virtualMachineProfile = null;
         if (storagePolicy != null)
         {
             // The storage policy is passed by its id inside a defined profile spec.
             virtualMachineProfile = new VirtualMachineDefinedProfileSpec
             {
                 ProfileId = storagePolicy.Id
             };
         }

         ManagedObjectReference[] datastoreMoRefs = null;
         if (datastores != null)
         {
             // Each datastore id is turned into a managed object reference; a null array leaves
             // the datastore list unset.
             datastoreMoRefs = Array.ConvertAll(datastores, p => Utilities.ConvertToMoRef(p.Id));
         }

         var newCnsVolumeCreateSpec =
            new EvteToVsan.CnsVolumeCreateSpec
            {
               BackingObjectDetails = backingDetails,
                Metadata = cnsVolumeMetadataForView,
                Name = name,
                VolumeType = CnsProxyObjectHelper.GetVolumeTypeString(CnsVolumeType.CNS_VOLUME_TYPE_BLOCK),
                Datastores = datastoreMoRefs,
                Profile = new EvteToVim.VirtualMachineProfileSpec[] { virtualMachineProfile },
            };

         try
         {
            EvteToVim.ManagedObjectReference taskmoref = _cnsVolumeService.CnsCreateVolume(new EvteToVsan.CnsVolumeCreateSpec[] { newCnsVolumeCreateSpec });
            return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new CnsVolumeTaskInfo(name, CnsVolumeType.CNS_VOLUME_TYPE_BLOCK); });
         }
         catch (FaultException e)
         {
            throw new ViError("CnsImpl_CnsVolumeImp_FailedCreate", ErrorCategory.InvalidData, e.Message,
                                  VimExceptionSeverity.NonRecoverable, (object)null, (Exception)null, (string)null,
                                  _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Registers an existing vSAN file share: its id, name and access points go into the backing
      /// details, with the access point hashtable converted to key-value pairs.
      /// </summary>
      public TaskInterop NewCnsFileShareVolume(string name, VsanFileShare fileshare, CnsVolumeMetadata cnsVolumeMetadata)
      {
          CnsViewTypes.CnsVsanFileShareBackingDetails vSanFileShareBackingDetails =
              new CnsViewTypes.CnsVsanFileShareBackingDetails
              {
                  BackingFileId = fileshare.Id,
                  AccessPoints = CnsProxyObjectHelper.ConvertHashtableToKeyValue(fileshare.AccessPoint),
                  Name = fileshare.Name
              };

          EvteToVsan.CnsVolumeMetadata cnsVolumeMetadataForView = CnsProxyObjectHelper.ConvertCnsVolumeMetadataToView(cnsVolumeMetadata);

          EvteToVsan.CnsVolumeCreateSpec createSpec = new EvteToVsan.CnsVolumeCreateSpec
          {
              BackingObjectDetails = vSanFileShareBackingDetails,
              Metadata = cnsVolumeMetadataForView,
              Name = name,
              VolumeType = CnsProxyObjectHelper.GetVolumeTypeString(CnsVolumeType.CNS_VOLUME_TYPE_FILE_SHARE)
          };

          try
          {
              EvteToVim.ManagedObjectReference taskmoref = _cnsVolumeService.CnsCreateVolume(new EvteToVsan.CnsVolumeCreateSpec[] { createSpec });
              return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new CnsVolumeTaskInfo(name, CnsVolumeType.CNS_VOLUME_TYPE_FILE_SHARE); });
          }
          catch (FaultException e)
          {
              throw new ViError("CnsImpl_CnsVolumeImp_FailedCreate", ErrorCategory.InvalidData, e.Message,
                                    VimExceptionSeverity.NonRecoverable, (object)null, (Exception)null, (string)null,
                                    _client.VIClient.ConnectionId);
          }
      }

      /// <summary>
      /// Creates a new file share volume; unlike the overload above, it also builds a file create
      /// spec that holds the soft quota and the network permissions.
      /// </summary>
      public TaskInterop NewCnsFileShareVolume(string name, CnsVolumeMetadata cnsVolumeMetadata, Datastore[] datastores, VsanFileShareNetworkPermission[] permissions, SpbmStoragePolicyInterop storagePolicy, decimal? softQuotaGB, long capacityMB)
      {
         CnsViewTypes.CnsVsanFileShareBackingDetails vSanFileShareBackingDetails =
            new CnsViewTypes.CnsVsanFileShareBackingDetails
            {
               CapacityInMb = capacityMB,
            };

         EvteToVsan.CnsVolumeMetadata cnsVolumeMetadataForView = CnsProxyObjectHelper.ConvertCnsVolumeMetadataToView(cnsVolumeMetadata);

         EvteToVsan.VsanFileShareNetPermission[] permissionArray = null;
         if (permissions != null)
         {
            // Permissions are copied index by index, each mapping its IP set or subnet, its root
            // squash flag and its access type as a string.
            permissionArray = new EvteToVsan.VsanFileShareNetPermission[permissions.Length];
            for (int i = 0; i < permissionArray.Length; i++)
            {
               permissionArray[i] = new EvteToVsan.VsanFileShareNetPermission
               {
                  Ips = permissions[i].IPSetOrSubnet,
                  AllowRoot = permissions[i].AllowSquashRoot,
                  Permissions = VsanProxyObjectHelper.GetVsanFileShareAccessTypeString(permissions[i].VsanFileShareAccessPermission)
               };
            }
         }


         // The quota converts gigabytes to megabytes by multiplying by 1024 and casting to long,
         // which truncates: 1.5 gives 1536 and 0.001 gives 1, while a null quota stays null.
         EvteToVsan.CnsVSANFileCreateSpec fileCreateSpec = new EvteToVsan.CnsVSANFileCreateSpec
         {

            SoftQuotaInMb = softQuotaGB.HasValue ? (long)(softQuotaGB.Value * 1024) : (long?)null,
            Permission = permissionArray
         };

         VirtualMachineProfileSpec virtualMachineProfile = null;
         if (storagePolicy != null)
         {
            virtualMachineProfile = new VirtualMachineDefinedProfileSpec
            {
               ProfileId = storagePolicy.Id
            };
         }

         ManagedObjectReference[] datastoreMoRefs = null;
         if (datastores != null)
         {
            datastoreMoRefs = Array.ConvertAll(datastores, p => Utilities.ConvertToMoRef(p.Id));
         }

         // Of the create methods, only this one sets the file-specific CreateSpec alongside the
         // common fields.
         var newCnsVolumeCreateSpec =
            new EvteToVsan.CnsVolumeCreateSpec
            {
               BackingObjectDetails = vSanFileShareBackingDetails,
               Metadata = cnsVolumeMetadataForView,
               Name = name,
               VolumeType = CnsProxyObjectHelper.GetVolumeTypeString(CnsVolumeType.CNS_VOLUME_TYPE_FILE_SHARE),
               Datastores = datastoreMoRefs,
               Profile = new EvteToVim.VirtualMachineProfileSpec[] { virtualMachineProfile },
               CreateSpec = fileCreateSpec
            };

         try
         {
            EvteToVim.ManagedObjectReference taskmoref = _cnsVolumeService.CnsCreateVolume(new EvteToVsan.CnsVolumeCreateSpec[] { newCnsVolumeCreateSpec });
            return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new CnsVolumeTaskInfo(name, CnsVolumeType.CNS_VOLUME_TYPE_FILE_SHARE); });
         }
         catch (FaultException e)
         {
            throw new ViError("CnsImpl_CnsVolumeImp_FailedCreate", ErrorCategory.InvalidData, e.Message,
                                  VimExceptionSeverity.NonRecoverable, (object)null, (Exception)null, (string)null,
                                  _client.VIClient.ConnectionId);
         }
      }

      /// <summary>
      /// Makes one metadata update call per volume, each with a single-element spec list, and
      /// repeats the metadata conversion for every volume. A fault on one volume is reported
      /// through the error service and the loop goes on, so the returned list holds tasks only for
      /// the calls that succeeded and can be shorter than the input.
      /// </summary>
      public List<TaskInterop> SetCnsVolume(Types.V1.Vsan.Cns.CnsVolume[] cnsVolumes, CnsVolumeMetadata cnsVolumeMetadata)
      {
         EvteToVim.ManagedObjectReference taskmoref = null;
         List<TaskInterop> lstTI = new List<TaskInterop>();
         foreach (Types.V1.Vsan.Cns.CnsVolume cnsVolume in cnsVolumes)
         {
            List<CnsViewTypes.CnsVolumeMetadataUpdateSpec> cnsMetaDataSpecs = new List<CnsViewTypes.CnsVolumeMetadataUpdateSpec>();

            CnsViewTypes.CnsVolumeId volumeId = new CnsViewTypes.CnsVolumeId
            {
               Id = cnsVolume.Id
            };

            EvteToVsan.CnsVolumeMetadata cnsVolumeMetadataForView = CnsProxyObjectHelper.ConvertCnsVolumeMetadataToView(cnsVolumeMetadata);

            EvteToVsan.CnsVolumeMetadataUpdateSpec cnsVolumeMetadataUpdateSpec = new EvteToVsan.CnsVolumeMetadataUpdateSpec()
            {
               VolumeId = volumeId,
               Metadata = cnsVolumeMetadataForView
            };

            cnsMetaDataSpecs.Add(cnsVolumeMetadataUpdateSpec);
            try
            {
               taskmoref = _cnsVolumeService.CnsUpdateVolumeMetadata(cnsMetaDataSpecs.ToArray());
               // This task-info carries only the volume name and no type.
               lstTI.Add(Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new CnsVolumeTaskInfo(cnsVolume.Name); }));
            }
            catch (FaultException e)
            {
               ViError error = new ViError("Storage_Impl_CnsServiceImpl_ErrorSettingCnsVolume", ErrorCategory.InvalidData, e.Message,
                                 VimExceptionSeverity.NonRecoverable, (object)null, (Exception)null, (string)null,
                                 _client.VIClient.ConnectionId);

               CoreServiceFactory.CoreService.ErrorService.ProcessError(error);
            }
         }
         return lstTI;
      }

      /// <summary>
      /// Deletes all the given volumes in one server call, so a single task covers the whole batch;
      /// a fault is converted and thrown, and then no task is returned.
      /// </summary>
      public TaskInterop RemoveCnsVolume(Types.V1.Vsan.Cns.CnsVolume[] cnsVolume)
      {
         EvteToVim.ManagedObjectReference taskmoref = null;
         CnsViewTypes.CnsVolumeId[] cnsVolumeId = cnsVolume.Select(p => new CnsViewTypes.CnsVolumeId()
         {
            Id = p.Id
         }).ToArray();

         try
         {
            taskmoref = _cnsVolumeService.CnsDeleteVolume(cnsVolumeId, false);
         }
         catch (FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, null, "Storage_Impl_CnsServiceImpl_ErrorRemovingCnsVolume", _client.VIClient.ConnectionId);
         }
         return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new RemoveCnsVolumeTaskInfo(); });
      }

      /// <summary>
      /// Attaches one volume to one virtual machine through a single-element attach spec.
      /// </summary>
      public TaskInterop AttachCnsVolume(Types.V1.Vsan.Cns.CnsVolume cnsVolume, VirtualMachine vm)
      {
         EvteToVim.ManagedObjectReference taskmoref = null;

         try
         {
            CnsViewTypes.CnsVolumeId cnsVolumeId = new CnsViewTypes.CnsVolumeId()
            {
               Id = cnsVolume.Id
            };

            // The VM's managed object reference is read from its extension data. Only
            // FaultException is caught, so a failed cast here propagates unchanged.
            CnsViewTypes.CnsVolumeAttachDetachSpec cnsVolumeAttachDetachSpec = new CnsViewTypes.CnsVolumeAttachDetachSpec
            {
               VolumeId = cnsVolumeId,
               Vm = ((EvteToVim.VirtualMachine)((ExtensionData)vm).ExtensionData).MoRef
            };

            taskmoref = _cnsVolumeService.CnsAttachVolume(new CnsViewTypes.CnsVolumeAttachDetachSpec[] { cnsVolumeAttachDetachSpec });
         }
         catch (FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, null, "Storage_Impl_CnsServiceImpl_ErrorAttachingCnsVolume", _client.VIClient.ConnectionId);
         }

         return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new AddCnsVolumeAttachmentTaskInfo(); });
      }

      /// <summary>
      /// Mirrors AttachCnsVolume with the same spec shape but calls detach, and converts faults
      /// with a different message key.
      /// </summary>
      public TaskInterop DetachCnsVolume(Types.V1.Vsan.Cns.CnsVolume cnsVolume, VirtualMachine vm)
      {
         EvteToVim.ManagedObjectReference taskmoref = null;

         try
         {
            CnsViewTypes.CnsVolumeId cnsVolumeId = new CnsViewTypes.CnsVolumeId()
            {
               Id = cnsVolume.Id
            };

            CnsViewTypes.CnsVolumeAttachDetachSpec cnsVolumeAttachDetachSpec = new CnsViewTypes.CnsVolumeAttachDetachSpec
            {
               VolumeId = cnsVolumeId,
               Vm = ((EvteToVim.VirtualMachine)((ExtensionData)vm).ExtensionData).MoRef
            };

            taskmoref = _cnsVolumeService.CnsDetachVolume(new CnsViewTypes.CnsVolumeAttachDetachSpec[] { cnsVolumeAttachDetachSpec });
         }
         catch (FaultException e)
         {
            throw VsanProxyObjectHelper.ConvertFaultExceptionToViError(e, null, "Storage_Impl_CnsServiceImpl_ErrorDetachingCnsVolume", _client.VIClient.ConnectionId);
         }

         return Utilities.GetServerTask(_client.VIClient, taskmoref, task => { return new RemoveCnsVolumeAttachmentTaskInfo(); });
      }
   }
}
