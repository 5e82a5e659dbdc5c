/*
 * Removes vSAN disks and returns one server task per disk. Disks are grouped by host id, and each
 * host's vSAN system is fetched once. Each disk is queried by canonical name, and the disks in
 * that answer go to RemoveDisk_Task under one shared maintenance spec that carries the
 * data-migration action. Because the method is an iterator, no server call happens until the
 * caller enumerates it. A VimException from either call is converted and thrown, which stops any
 * later disks.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.Vsan.Views;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Sdk.Util10.Task;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Service
{
   internal partial class VsanServiceImpl : VsanService
    {
        internal delegate bool MappingPredicate(string vmhostId, VsanHostDiskMapping mapping);
        #region public 

        public IEnumerable<TaskInterop> RemoveVsanDisk(
            ViCore.Types.V1.Vsan.VsanDataMigrationMode action,
            params Types.V1.Vsan.VsanDisk[] vsanDisk)
        {
            var objectAction = GetVsanDecommissionAction(action);
            // Built once before the loops and reused for every RemoveDisk_Task call, so all disks
            // get the same migration action.
            var hostMaintenanceSpec = new HostMaintenanceSpec
            {
                VsanMode = new VsanHostDecommissionMode
                {
                    ObjectAction = objectAction
                }
            };

            // Groups the input by host. For example, disks A and B on host h1 and disk C on h2
            // give two groups, so GetHostVsanSystem runs twice.
            var disksByVMHost = KeyToListMapper<string, Types.V1.Vsan.VsanDisk, Types.V1.Vsan.VsanDisk>.CreateMap(
                vsanDisk, d => d.VMHostId);
            foreach (var vmhostId in disksByVMHost.InternalDictionary.Keys)
            {
                var vsanSystem = GetHostVsanSystem(vmhostId);

                foreach (var disk in disksByVMHost.InternalDictionary[vmhostId])
                {
                    VsanHostDiskResult[] results;

                    try
                    {
                        results = vsanSystem.QueryDisksForVsan(new[] {disk.CanonicalName});
                    }
                    catch (VimException vimException)
                    {
                        throw _client.VIClient.ErrorService.ConvertRawServerException(
                            "Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", vimException);
                    }

                    // Keeps only the Disk of each query result, and all of them are sent in one
                    // removal call.
                    var mapArray = Array.ConvertAll(results, result => result.Disk);

                    ManagedObjectReference taskMoRef;
                    try
                    {
                        taskMoRef = vsanSystem.RemoveDisk_Task(mapArray, hostMaintenanceSpec, 0);
                    }
                    catch (VimException vimException)
                    {
                        throw _client.VIClient.ErrorService.ConvertRawServerException(
                            "Storage_Impl_VsanService_RemoveVsanDisk_RemoveDisk_Task", vimException);
                    }

                    // The task info names the task RemoveDisk_Task, whose result RemoveDiskResultConverter reads.
                    yield return Utilities.GetServerTask(_client.VIClient, taskMoRef,
                        new CmdletTaskInfoProvider(task => new Task.Vsan.RemoveDiskTaskInfo()));
                }
            }
        }

        #endregion
    }
}
