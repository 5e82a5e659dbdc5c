/*
 * Implements a PowerShell cmdlet that removes vSAN storage pool disks.
 * GetMoListFromCmdletParameter turns the VsanStoragePoolDisk parameter into a list of
 * VIObjectCoreInterop objects, or null when none are given. DoWork takes such a list and reads
 * each disk's canonical name. It then asks for confirmation once for the whole batch and hands the
 * readable disks, with Purpose and VsanDataMigrationMode, to the client's vSAN service, returning
 * the tasks it produces.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// Because ConfirmImpact is High, ShouldProcess prompts under PowerShell's default confirm
   /// preference unless -Confirm:$false is passed.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VsanStoragePoolDisk",
              DefaultParameterSetName = "Default",
              SupportsShouldProcess = true,
              ConfirmImpact = ConfirmImpact.High), OutputType(typeof(void))]
   public class RemoveVsanStoragePoolDisk : StorageCmdletBase
   {
      #region Parameters

      [Parameter]
      public string Purpose { get; set; }

      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanStoragePoolDisk[] VsanStoragePoolDisk { get; set; }

      [Parameter]
      public VsanDataMigrationMode VsanDataMigrationMode { get; set; }

      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VIServer),
                                 Critical = true)]
      public VIServer[] Server { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// Comes straight from the RunAsync switch, so it is false when the switch is omitted.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get { return RunAsync; }
      }

      #endregion

      #region State altering methods

      /// <summary>
      /// Returns null when no disk name could be read or the user declines; otherwise returns the
      /// removal tasks.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client,
                                                  List<VIObjectCoreInterop> moList)
      {
         var vsanStorageSystem = client.VsanService;
         var diskCanonicalNameList = new List<string>();
         var resolvedDiskList = new List<VsanStoragePoolDisk>();
         foreach (var vsanStoragePoolDisk in moList)
         {
            // A direct cast, so an item that is not a VsanStoragePoolDisk throws
            // InvalidCastException, which the catch below does not handle.
            var moObject = (VsanStoragePoolDisk)vsanStoragePoolDisk;
            try
            {
               // Reading the name may throw VimException; both lists are appended only after it
               // succeeds, so they stay the same length and order.
               var diskCanonicalName = moObject.DiskCanonicalName;
               diskCanonicalNameList.Add(diskCanonicalName);
               resolvedDiskList.Add(moObject);
            }
            catch (VimException ex)
            {
               // The error is reported and the loop moves on to the next disk, so one bad disk
               // does not stop the batch.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         List<TaskInterop> resultTasks = null;
         if (diskCanonicalNameList.Count > 0)
         {
            // For disks named "d1" and "d2", the confirmation target is "d1, d2".
            var diskDeviceNames = string.Join(", ", diskCanonicalNameList.ToArray());
            if (ShouldProcess(diskDeviceNames, Strings.Vsan_RemoveVsanStoragePoolDisk_OperationName))
            {
               // The removal is passed only the disks whose names were read, so a disk that
               // failed above is not included here.
               resultTasks = vsanStorageSystem.RemoveVsanStoragePoolDisk(resolvedDiskList.ToArray(),
                                                                         Purpose,
                                                                         VsanDataMigrationMode);
            }
         }
         return resultTasks;
      }

      #endregion

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         // The base call fills all three out values first; moList and parameterName are then
         // overwritten below.
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);

         var workingMoList = new List<VIObjectCoreInterop>();
         var parameterNames = new List<string>();
         // Only this one parameter feeds the list, so parameterName is either
         // "VsanStoragePoolDisk" or null.
         if ((CommonUtil.HasValue(VsanStoragePoolDisk)))
         {
            parameterNames.Add(nameof (VsanStoragePoolDisk));
            workingMoList.AddRange((IEnumerable<VIObjectCoreInterop>)MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanStoragePoolDisk));
         }
         if (workingMoList.Count > 0)
         {
            moList = workingMoList;
            parameterName = string.Join(",", parameterNames.ToArray());
         }
         else
         {
            // With no disks, both outputs are null instead of an empty list and an empty string.
            moList = null;
            parameterName = null;
         }

         // Use Server parameters only for vCenter/Host context identification.
         isServerParameterObnOnly = true;
      }
   }
}
