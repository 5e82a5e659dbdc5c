using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Deletes the file share snapshot represented by the VsanFileShareSnapshot object.
   /// </para>
   /// <para type="description">
   /// Use the Remove-VsanFileShareSnapshot cmdlet to delete the file share snapshot represented by the VsanFileShareSnapshot object.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanFileShareSnapshot -FileShareSnapshot $fileShareSnapshot</code>
   /// <para>Delete the file share snapshot represented by $fileShareSnapshot.</para>
   /// </example>
   /// <example>
   /// <code>PS > $fileShareSnapshot = Get-VsanFileShareSnapshot -FileShare $fileShare -Name “Hour1”</code>
   /// <para>Remove-VsanFileShareSnapshot -FileShareSnapshot $fileShareSnapshot</para>
   /// <para>Gets the file share snapshot Hour1 in VsanFileShareSnapshot object and delete it.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
       "VsanFileShareSnapshot",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High,
       DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanFileShareSnapshot
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies valid objects representing the file share snapshots to be removed.
      /// </para>
      /// </summary>
      [Parameter(
         Mandatory = true,
         ValueFromPipeline = true,
         Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShareSnapshot))]
      [ValidateNotNullOrEmpty]
      public VsanFileShareSnapshot[] FileShareSnapshot { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specifies vCenter Server objects.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public VIServer[] Server { get; set; }
      #endregion

      #region BaseCmdlet Implementation

      /// <summary>
      /// Constructs list containing valid VIObjects.
      /// </summary>
      /// <param name="moList">List constructed out of the cmdlet parameter.</param>
      /// <param name="parameterName">The name(s) of the parameter(s) from which the objects are retrieved.</param>
      /// <param name="isServerParameterObnOnly">Out param indicating whether the objects are of type supported by server managament layer.</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         var moObjects = new List<VIObjectCoreInterop>();
         var paramNames = new List<string>();
         // Only a null check is made here; [ValidateNotNullOrEmpty] rejects empty arrays before
         // this runs.
         if (FileShareSnapshot != null)
         {
            moObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileShareSnapshot));
            paramNames.Add("FileShareSnapshot");
         }

         if (moObjects.Count > 0)
         {
            moList = moObjects;
            // The separator is ", ". With only FileShareSnapshot contributing, the name is simply
            // "FileShareSnapshot".
            parameterName = string.Join(", ", paramNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server management layer doesn't support those type of objects
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Calls API to remove file share snapshot.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // An empty list, not null, is returned when every snapshot is declined or fails.
         List<TaskInterop> resultTasks = new List<TaskInterop>();

         foreach (VIObjectCoreInterop mo in moList)
         {
            // This cast is outside the try, so an element of the wrong type stops the whole loop.
            VsanFileShareSnapshotInterop fileShareSnapshot = (VsanFileShareSnapshotInterop)mo;
            try
            {
               // Each snapshot is confirmed separately, and the prompt names the share that owns
               // it. A VimException from FileShare.Name skips this snapshot only.
               if (ShouldProcess(fileShareSnapshot.Name, string.Format(Strings.Vsan_RemoveVsanFileShareSnapshot_DoWork_Action, ((VsanFileShareSnapshot)fileShareSnapshot).FileShare.Name)))
               {
                  // There is one service call per snapshot, and each call adds one task.
                  resultTasks.Add(client.VsanService.RemoveVsanFileShareSnapshot(fileShareSnapshot));
               }
            }
            catch (VimException vimException)
            {
               // The failure is reported and the loop goes on with the remaining snapshots.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }
         return resultTasks;
      }

      #endregion
   }
}
