/*
 * Removes vSAN disks after confirmation, using a chosen data migration mode.
 * GetMoListFromCmdletParameter turns the VsanDisk array into managed-object interop values. DoWork
 * casts them back, builds the confirmation target from the disk names and passes every disk to the
 * vSAN service in one call. It returns the service's tasks to the base class, with RunAsync
 * exposed through ShouldRunAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.Remove, "VsanDisk", DefaultParameterSetName = "Default", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class RemoveVsanDisk : StorageCmdletBase
   {
      #region Cmdlet parameters

      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanDisk[] VsanDisk { get; set; }

      /// <summary>
      /// When unset, the enum's default value is passed to the service.
      /// </summary>
      [Parameter]
      public VsanDataMigrationMode DataMigrationMode { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      #endregion

      #region Overriden methods
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }
      /// <summary>
      /// The base results are overwritten: moList and parameterName depend only on VsanDisk and are
      /// null when it has no value, and isServerParameterObnOnly ends as true.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList
         , out string parameterName
         , out bool isServerParameterObnOnly
         )
      {
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);

         var moListInternal = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         // Get mo list of Vsan Disk
         if (CommonUtil.HasValue(VsanDisk))
         {
            parameterNameList.Add("VsanDisk");
            moListInternal.AddRange(VsanDisk.ConvertToVersion<VIObjectCoreInterop>());
         }

         if (moListInternal.Count > 0)
         {
            moList = moListInternal;
            parameterName = string.Join(",", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Vsan Direct Cmdlets, Account for the ObnOnly and IsProxyAcceptable metadata properties,
         // because the D-PoSH VsanDiskMappings related commands have those settings.
         isServerParameterObnOnly = true;
      }


      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         VsanService vsanService = client.VsanService;

         // Every entry can be cast to VsanDisk because the list is built solely from the VsanDisk
         // parameter.
         var disksToBeDeleted = moList.ConvertAll<VsanDisk>(input => (VsanDisk)input);

         // For example, disks "d1" and "d2" give the target "d1,d2", joined without a space.
         string what = string.Join(",", disksToBeDeleted.ConvertAll(input => input.Name).ToArray());
         // Declining the confirmation or using -WhatIf skips the service and returns null;
         // otherwise the returned tasks are copied into a new list.
         var disks = ShouldProcess(what, Strings.Vsan_RemoveVsanDisk_DoWork_Action)
            ? vsanService.RemoveVsanDisk(disksToBeDeleted.ToArray(), this.DataMigrationMode)
            : null;
         return disks == null ? null : new List<TaskInterop>(disks);
      }

      #endregion
   }
}
