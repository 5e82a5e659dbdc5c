using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1;

using VMF = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;

using VSF = EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Cmdlet to create snapshot for VsanFileShare
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFileShareSnapshot",
      SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Low, DefaultParameterSetName = "Default")]
   [OutputType(new[] { typeof(VsanFileShare) })]
   public class NewVsanFileShareSnapshot : StorageCmdletBase
   {
      #region Public Properties

      // This paramemter specifies the name of the Snapshot.
      [Parameter(Mandatory = true, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      // This paramemter specifies the FileShare of which snapshot will be taken.
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShare))]
      public VsanFileShare FileShare { get; set; }

      /// <summary>
      /// vCenter Server on which config will be set 
      /// </summary>
      [Parameter()]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }
      #endregion
      #region Overrides
      /// <summary>
      /// This method  will return the managed object list that  it gets from the parameters
      /// </summary>
      /// <param name="moList">
      /// It is List of VIObjectCoreInterop interface core for a PS object 
      /// </param>
      /// <param name="parameterName">
      /// parameterName of the moList
      /// </param>
      /// <param name="isServerParameterObnOnly">
      /// isServerParameterObnOnly is a boolean value 
      /// </param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                       out string parameterName,
                                                       out bool isServerParameterObnOnly)
      {
         // FileShare is the only managed object this cmdlet needs; the snapshot name is passed as
         // plain data.
         var moListLocal = new List<VIObjectCoreInterop>();
         var parameterNameLocal = new List<string>();

         if (FileShare != null)
         {
            // The interop form is what DoWork later finds by type in moList.
            moListLocal.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileShare));
            parameterNameLocal.Add("FileShare");
         }

         if (moListLocal.Count > 0)
         {
            moList = moListLocal;
            parameterName = string.Join(", ", parameterNameLocal.ToArray());
         }
         else
         {
            // Nulls are returned when nothing was bound, so both out values are always assigned.
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }
      #endregion
      #region Overrides

      /// <summary>
      /// This method  will return the list of the tasks it gets after the  FileShare Snapshot is  creteated successfully .
      /// </summary>
      /// <param name="client">
      /// The storage client
      /// </param>
      /// <param name="moList">
      ///  It is List of VIObjectCoreInterop interface core for a PS object 
      /// </param>
      /// <returns>
      /// A List of TaskInterop
      /// </returns>
      protected override List<TaskInterop> DoWork(StorageClient client,
                                                 List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop> { };

         VsanFileShareInterop fileShare = null;

         // The share is picked by its interop type. If moList holds more than one share, the last
         // one wins.
         foreach (var mo in moList)
         {
            if (mo is VsanFileShareInterop)
            {
               fileShare = mo as VsanFileShareInterop;
            }
         }
         try
         {
            // The prompt text uses the share resolved from moList, not the FileShare parameter
            // itself.
            if (ShouldProcess(Name, string.Format(Strings.Vsan_NewVsanFileShareSnapshot_DoWork_Action, fileShare.Name)))
            {
               // One task is started for each record, so piping several shares in creates one
               // snapshot task for each share.
               tasks.Add(client.VsanService.NewVsanFileShareSnapshot(Name, fileShare));
            }
         }
         catch (VimException vimException)
         {
            // A VimException is reported and not rethrown, so this record returns an empty task
            // list.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

         }
         return tasks;
      }
      #endregion
    }
}
