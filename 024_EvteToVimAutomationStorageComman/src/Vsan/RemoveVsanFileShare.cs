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
   /// Deletes the file share represented by the VsanFileShare object.
   /// </para>
   /// <para type="description">
   /// Use the Remove-VsanFileShare cmdlet to delete the file share represented by the VsanFileShare object.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanFileShare -FileShare $fileShare</code>
   /// <para>Delete the file share represented by $fileShare.</para>
   /// </example>
   /// <example>
   /// <code>PS > $fileShare = Get-VsanFileShare -Name “hr_share1”</code>
   /// <para>Remove-VsanFileShare -FileShare $fileShare</para>
   /// <para>Gets the file share hr_share1 in VsanFileShare object and deletes it.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
       "VsanFileShare",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High,
       DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanFileShare
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies valid objects representing the file shares to be removed.
      /// </para>
      /// </summary>
      [Parameter(
         Mandatory = true,
         ValueFromPipeline = true,
         Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShare))]
      [ValidateNotNullOrEmpty]
      public VsanFileShare[] FileShare { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specify whether the file share should be force removed.
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter Force { get; set; }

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
         // Only a null check is made here; the parameter's validation attribute rejects empty
         // arrays.
         if (FileShare != null)
         {
            moObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileShare));
            paramNames.Add("FileShare");
         }

         if (moObjects.Count > 0)
         {
            moList = moObjects;
            // The separator is ", ". With only FileShare contributing, the name is simply
            // "FileShare".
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
      /// Calls API to remove file share.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // An empty list, not null, is returned when nothing is confirmed.
         List<TaskInterop> resultTasks = new List<TaskInterop>();

         // The foreach does an implicit cast to VsanFileShareInterop. An element of another type
         // throws outside the try.
         foreach (VsanFileShareInterop fileShare in moList)
         {
            try
            {
               // Each share is confirmed separately, and the prompt names its file service domain.
               // Reading FileServiceDomain.Name may raise VimException, and that skips this share
               // only.
               if (ShouldProcess(fileShare.Name, string.Format(Strings.Vsan_RemoveVsanFileShare_DoWork_Action, ((VsanFileShare)fileShare).FileServiceDomain.Name)))
               {
                  // The same Force value, passed as a bool, applies to every share in this call.
                  resultTasks.Add(client.VsanService.RemoveVsanFileShare(fileShare, Force.ToBool()));
               }
            }
            catch (VimException vimException)
            {
               // The failure is reported and the loop goes on to the next share.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }
         return resultTasks;
      }

      #endregion
   }
}
