using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// The Cmdlet imports a storage policy from a file.
   /// </summary>
   [Cmdlet(VerbsData.Import, "SpbmStoragePolicy", 
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true,
      DefaultParameterSetName = "PolicyFile")]
   [OutputType(typeof(SpbmStoragePolicy))]
   public class ImportSpbmStoragePolicy : StorageCmdletBase
   {
      #region Cmdlet Parameters

      /// <summary>
      /// Mandatory Parameter, specifies the complete path to the policy file that needs to be imported.
      /// </summary>
      [Parameter(Position = 0, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string FilePath { get; set; }

      /// <summary>
      /// Mandatory Parameter, specifies the name of the storage policy that will be used to import.
      /// </summary>
      [Parameter(Position = 1, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      /// <summary>
      /// Description of the storage policy
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Description { get; set; }

      /// <summary>
      /// Specifies the vCenter Server or vCenter Servers on which you want to run the cmdlet.   
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof (VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      #region BaseCmdlet Impl

      /// <summary>
      /// Write the given object to the cmdlet output pipeline.
      /// </summary>
      /// <param name="obj"></param>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Runs once per target connection, so the same file is imported on each server in Server.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // Get the ShouldProcess confirmation message
            var shouldProcessConfirmationMessage = string.Format(Strings.Spbm_ImportSpbmStoragePolicy_ImportStorageProfile, FilePath);

            //Cmdlet should do import only when confirmation message is confirmed
            if (ShouldProcess(shouldProcessConfirmationMessage))
            {
               // Name and Description are passed as given; a null Description is left to the
               // service.
               var spbmStoragePolicy = client.SpbmProfileService.ImportStoragePolicy(FilePath, Name , Description);
               WriteOutput(spbmStoragePolicy);
            }
         }
         catch (VimException e)
         {
            // Import errors are handed to the error service instead of ending the pipeline.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         return null;
      }

      /// <summary>
      /// Left empty so the base handling does no end-of-processing work for this cmdlet.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
      }

      #endregion
   }
}
