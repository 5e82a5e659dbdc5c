using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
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
   /// <summary>
   /// <para type="synopsis">
   /// Deletes a VSAN disk group or its objects residing in it.
   /// </para>
   /// <para type="description">
   /// The Remove-VsanDiskGroup cmdlet sees to the removal of a disk group.
   /// Options to be set are available to migrate the VSAN objects residing within the disk group.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanDiskGroup –VsanDiskGroup $diskGroup</code>
   /// <para>Remove the Disk Group and the Disks being part of it.</para>
   /// </example>
   /// <example>
   /// <code>PS > Remove-VsanDiskGroup –VsanDiskGroup $diskGroup –DataMigrationMode EnsureAccessibility</code>
   /// <para>Remove the Disk Group and the Disks being part of it. Data migration mode option is also given for the disks.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
       "VsanDiskGroup",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High,
       DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanDiskGroup
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies valid object representing the disk group to be removed.
      /// </para>
      /// </summary>
      [Parameter(ValueFromPipeline = true,
          Position = 0)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanDiskGroup[] VsanDiskGroup { get; set; }

      /// <summary>
      /// <para type="description">
      /// Choose the data migration mode to be used for disk removal.
      /// </para>
      /// </summary>
      [Parameter]
      public VsanDataMigrationMode DataMigrationMode { get; set; }

      /// <summary>
      /// <para type="description">
      /// Asynchronous task
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }


      /// <summary>
      /// Tells the base cmdlet whether to return the removal task at once instead of waiting on it;
      /// this follows only the -RunAsync switch.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }

      #endregion

      #region BaseCmdlet Implementation

      /// <summary>
      /// Constructs list containing valid VIObjects.
      /// </summary>
      /// <param name="moList">List constructed out of the cmdlet parameter.</param>
      /// <param name="parameterName">The name(s) of the parameter(s) from which the objects are retrieved.</param>
      /// <param name="isServerParameterObnOnly">Out param indicating whether the objects are of type supported by server managament layer.</param>
      protected override void GetMoListFromCmdletParameter(out System.Collections.Generic.IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         // The base call runs first so every out parameter has a value; the lines below then
         // overwrite all three.
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);

         var moObjects = new System.Collections.Generic.List<VIObjectCoreInterop>();
         var paramNames = new System.Collections.Generic.List<string>();

         #region VsanDiskGroup
         // CommonUtil.HasValue is used so that a null or empty array adds nothing, which leaves
         // moList null.
         if (CommonUtil.HasValue(VsanDiskGroup))
         {
            paramNames.Add("VsanDiskGroup");
            moObjects.AddRange(
                EvteTo.VimAutomation.Sdk.Util10.MoHelper.ConvertToVersion<EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop>(VsanDiskGroup));
         }
         #endregion

         // An empty selection is reported as null rather than as an empty list, for both the list
         // and the parameter name.
         if (moObjects.Count > 0)
         {
            moList = moObjects;
            // For example, the single name gives "VsanDiskGroup". A comma is placed only when more
            // than one parameter contributed.
            parameterName = string.Join(",", paramNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server management layer doesn't support those types of objects
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Calls VSAN API to remove VSAN disk groups.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override System.Collections.Generic.List<TaskInterop> DoWork(StorageClient client, System.Collections.Generic.List<VIObjectCoreInterop> moList)
      {
         VsanService vsanService = client.VsanService;

         System.Collections.Generic.List<VsanDiskGroup> diskGroups =
             new System.Collections.Generic.List<VsanDiskGroup>();
         System.Collections.Generic.List<string> diskGroupsNames = new System.Collections.Generic.List<string>();

         foreach (var cur in moList)
         {
            // The cast assumes that every entry came from the VsanDiskGroup parameter. Any other
            // type throws InvalidCastException, and that happens outside the try.
            VsanDiskGroup currentDiskGroup = (VsanDiskGroup)cur;
            try
            {
               // Reading Name can raise VimException. The group is added only after that read, so
               // a group whose name fails is left out of the removal and its error is reported on
               // its own.
               string diskGroupName = currentDiskGroup.Name;
               diskGroups.Add(currentDiskGroup);
               diskGroupsNames.Add(diskGroupName);
            }
            catch (VimException vimException)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         System.Collections.Generic.List<EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop> resultTasks = null;
         // With nothing collected, no prompt is shown and the method returns null rather than an
         // empty list.
         if (diskGroups.Count > 0)
         {
            string diskGroupsNamesString = string.Join(", ", diskGroupsNames.ToArray());
            // One confirmation covers the whole batch, for example "dg1, dg2". Declining it
            // removes none of the groups.
            if (ShouldProcess(diskGroupsNamesString, Strings.Vsan_RemoveVsanDiskGroup_OperationName))
            {
               // All groups go out in a single service call with the same DataMigrationMode. If
               // the switch is not given, the enum's default value is sent.
               resultTasks = vsanService.RemoveVsanDiskGroup(diskGroups.ToArray(), DataMigrationMode);
            }
         }


         return resultTasks;
      }

      #endregion
   }
}
