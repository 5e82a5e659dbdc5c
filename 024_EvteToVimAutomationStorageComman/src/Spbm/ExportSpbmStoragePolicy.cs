using System.IO;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10;

using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   ///    <para type="synopsis">Exports a copy of an existing storage policy.</para>
   ///    <para type="description">The Export-SpbmStoragePolicy cmdlet exports a copy of an existing storage policy and stores it in a file to the client machine.</para>
   /// </summary>
   /// 
   /// <example>
   ///    <code>PS C:\> $policy = Get-SpbmStoragePolicy -Namespace "VSAN" -Name "Policy01"
   ///PS C:\> Export-SpbmStoragePolicy .\Policy1 $policy</code>
   ///    <para>This command exports a copy for an existing "VSAN" storage policy and stores it in a file "Policy01".xml in the current folder.</para>
   /// </example>
   [Cmdlet(VerbsData.Export, "SpbmStoragePolicy", ConfirmImpact = ConfirmImpact.Low, SupportsShouldProcess = true, DefaultParameterSetName = "PolicyFile")]
   [OutputType(typeof(FileInfo))]
   public class ExportSpbmStoragePolicy : StorageCmdletBase
   {
      #region Cmdlet Parameters

      /// <summary>
      ///    <para type="description">
      ///       Specifies a path to a new file with extension .xml that will contain the exported policy.
      ///       The PowerShell provider context, e.g. HKLM:\, is not supported.
      ///    </para>
      /// </summary>
      [Parameter(Position = 0, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string FilePath { get; set; }

      /// <summary>
      ///    <para type="description">
      ///       Specifies a StoragePolicy to export.
      ///    </para>
      /// </summary>
      [Parameter(Position = 1, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      /// <summary>
      ///    <para type="description">
      ///       Specifies if an existing file will be overwritten.
      ///    </para>
      /// </summary>
      [Parameter]
      public SwitchParameter Force { get; set; }  // Default: 'false'

      /// <summary>
      ///    <para type="description">
      ///       Specifies the vSphere server that you want to be used when processing the cmdlet.
      ///    </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      #endregion

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                          out string parameterName,
                                                          out bool isServerParameterObnOnly)
      {
         // StoragePolicy is wrapped in a one-element array because the base class expects a list
         // of objects.
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(new SpbmStoragePolicy[] {
            this.StoragePolicy
         }).ToArray();

         parameterName = "StoragePolicy";
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Public so that code outside the cmdlet can write to its pipeline.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Exports a copy of the specified storage policy in xml format.
      /// </summary>
      /// <param name="client">StorageClient</param>
      /// <param name="moList">List of cmdlet's parameter's values</param>
      /// <returns>Returns a list with all resulting asynchronous tasks</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            foreach (var item in moList)
            {
               var policy = (SpbmStoragePolicy)item;

               // The target text uses the bound StoragePolicy name, not the name of the loop item.
               // With the single item built above, both are the same policy.
               var target = string.Format(Strings.Spbm_ExportSpbmStoragePolicy_StoragePolicyTarget, StoragePolicy.Name, FilePath);
               var operation = Strings.Spbm_ExportSpbmStoragePolicy_StoragePolicyAction;
               if (ShouldProcess(target, operation))
               {
                  // Force is passed through, and decides whether an existing file at the path may
                  // be overwritten.
                  WriteObject(client.SpbmProfileService.ExportStoragePolicy(
                     GetAbsoluteFilePath(FilePath),
                     policy,
                     Force));
               }
            }
         }
         catch (VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         return null;
      }

      /// <summary>
      /// Intentionally left empty, so the base class's end-of-processing error handling is replaced
      /// with a no-op.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {

      }

      /// <summary>
      /// Resolves the path against the current PowerShell location without requiring the file to
      /// exist, which a new export file needs. For example, .\Policy1 run from C:\work becomes
      /// C:\work\Policy1. The provider and drive outputs are discarded.
      /// </summary>
      private string GetAbsoluteFilePath(string path)
      {
         ProviderInfo provider;
         PSDriveInfo drive;
         return SessionState.Path.GetUnresolvedProviderPathFromPSPath(path, out provider, out drive);
      }
   }
}
