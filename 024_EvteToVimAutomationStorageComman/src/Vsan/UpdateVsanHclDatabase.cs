using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Update vSAN HCL database.</para>
   /// <para type="description">The Update-VsanHclDatabase cmdlet replaces the current vSAN HCL database with the content of a JSON file or updates the database from vSAN repository if the filePath of the file is not specified.</para>
   /// </summary>
   /// <example>
   /// <code>PS C:\> Update-VsanHclDatabase -FilePath "F:\work\PowerCLISource\trunk\HCLDB.json"</code>
   /// <para>This command updates DB with the content of the cloned vSAN HCL DB JSON file.</para>
   /// </example>
   /// <example>
   /// <code>PS C:\> Update-VsanHclDatabase -RunAsync</code>
   /// <para>This command updates HCL database from vSAN repository.</para>
   /// </example>
   [Cmdlet(VerbsData.Update, "VsanHclDatabase", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
   [OutputType(typeof(void))]
   public class UpdateVsanHclDatabase : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">path of the HCL DB file. User can clone the DB json from the vSAN health service and pass the file to updateVsanHclDB API</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string FilePath { get; set; }

      /// <summary>
      /// <para type="description">Specifies the servers on which you want to run the cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">Indicates that the command returns immediately without waiting for the task to complete.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// When this returns true, the base class does not wait for the task to finish.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync.IsPresent;
         }
      }

      /// <summary>
      /// The update goes through only if ShouldProcess approves it, so -WhatIf and -Confirm can
      /// skip it.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            if (ShouldProcess(client.VIClient.ToString(), string.Format(Resources.Strings.Vsan_UpdateVsanHclDatabase_DoWork_Action, client.VIClient)))
            {
               // A null FilePath is passed through unchanged when the parameter is not given; the
               // cmdlet help says that case updates the database online.
               client.VsanService.UpdateHclDatabase(FilePath);
            }
         }
         catch (VimException.VimException e)
         {
            // VIM errors are sent to the error service instead of being thrown, so the pipeline
            // keeps going.
            Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         return null;
      }
   }
}
