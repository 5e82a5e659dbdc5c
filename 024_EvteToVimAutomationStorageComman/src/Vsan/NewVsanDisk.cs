using System.Management.Automation;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Commands.Framework;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Creates a new vSAN disk and adds it to a disk group.</para>
   /// <para type="description">The New-VsanDisk cmdlet creates a new vSAN disk and adds it to the specified disk group.</para>
   /// <para type="link">New-VsanDisk</para>
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanDisk", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
   [OutputType(typeof(VsanDisk))]
   public class NewVsanDisk : StorageCmdletBase
   {
      /// <summary>
      /// The DiskGroup parameter of type VsanDiskGroup.
      /// </summary>
      [Alias("DiskGroup")]
      [Parameter(ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanDiskGroup VsanDiskGroup { get; set; }

      /// <summary>
      /// The CanonicalName parameter of type string.
      /// </summary>
      [Alias("Disk")]
      [Parameter(Mandatory = true)]
      [ScsiHostDiskTransformation]
      public string CanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the RunAsync parameter.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// Whether this cmdlet should run async.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }

      /// <summary>
      /// Get the target object from cmdlet parameter.
      /// </summary>
      /// <param name="moList">The managed object list.</param>
      /// <param name="parameterName">The parameter name.</param>
      /// <param name="isServerParameterObnOnly">Whether the server parameter is obn only.</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListTemp = new List<VIObjectCoreInterop>();
         if (VsanDiskGroup != null)
         {
            // The disk group is converted to interop form, and DoWork casts it straight back to
            // VsanDiskGroup.
            moListTemp.Add((VIObjectCoreInterop)MoHelper.ConvertToVersion<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop>(VsanDiskGroup));
            parameterName = "VsanDiskGroup";
         }
         else
         {
            parameterName = null;
         }

         moList = moListTemp;
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// The actual work logic when executing the cmdlet.
      /// </summary>
      /// <param name="client">The <see cref="StorageClient"/> instance.</param>
      /// <param name="moList">The managed object list.</param>
      /// <returns>The generated tasks of this cmdlet.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Only the first entry is used; this works because the target list is filled from the
         // single VsanDiskGroup parameter.
         var vsanDiskGroup = (VsanDiskGroup)moList[0];
         var vsanService = client.VsanService;
         // The confirmation target names both the disk group and its host, so the user can tell
         // apart groups that share a name across hosts.
         if (ShouldProcess(string.Format(Strings.Vsan_NewVsanDisk_Target, vsanDiskGroup.Name, vsanDiskGroup.VMHost.Name), string.Format(Strings.Vsan_NewVsanDisk_DoWork_Action, CanonicalName)))
         {
            // One task is started per call; with the pipeline this runs once for each disk group
            // piped in.
            return new List<TaskInterop> { vsanService.NewVsanDisk(vsanDiskGroup, CanonicalName) };
         }

         // Null means the user declined the prompt and no task was started.
         return null;
      }
   }
}
