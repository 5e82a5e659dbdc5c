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
   /// Deletes a Virtual SAN file service domain, including its file share snapshots and file shares belonging to the domain.
   /// The Kubernetes volumes and persistent volume claims residing in the domain are preserved.
   /// </para>
   /// <para type="description">
   /// The Remove-VsanFileServiceDomain cmdlet deletes a Virtual SAN file service domain.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanFileServiceDomain -VsanFileServiceDomain (Get-VsanFileServiceDomain -Name domain1)</code>
   /// <para>This is the common case; delete the file service domain with name domain1.</para>
   /// </example>
   /// <example>
   /// <code>PS > Get-VsanFileServiceDomain -Name domain1 | Select-Object -First 1 | Remove-VsanFileServiceDomain</code>
   /// <para>In this example, domain1 is highly available with three copies. This cmdlet removes only one copy of the domain. Two copied will still exist.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
       "VsanFileServiceDomain",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High,
       DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanFileServiceDomain
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies valid object representing the file service domain to be removed.
      /// </para>
      /// </summary>
      [Parameter(
         Mandatory = true,
         ValueFromPipeline = true,
         Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileServiceDomain))]
      [ValidateNotNullOrEmpty]
      public VsanFileServiceDomain[] VsanFileServiceDomain { get; set; }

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
         // Only a null check is made here; [ValidateNotNullOrEmpty] on the parameter already keeps
         // empty arrays out.
         if (VsanFileServiceDomain != null)
         {
            moObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanFileServiceDomain));
            paramNames.Add("VsanFileServiceDomain");
         }

         if (moObjects.Count > 0)
         {
            moList = moObjects;
            // The separator here is ", ", while the disk group and fault domain cmdlets use ",".
            // With a single parameter name the result is the same.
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
      /// Calls API to remove file service domain.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override List<TaskInterop> DoWork(StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         // Starts as an empty list, not null, so a run where every domain is declined or fails
         // returns an empty list.
         List<TaskInterop> resultTasks = new List<TaskInterop>();

         foreach (var cur in moList)
         {
            // This cast is outside the try, so only VimException from the name lookups or the
            // service call is caught per item.
            VsanFileServiceDomainInterop fileServiceDomain = (VsanFileServiceDomainInterop)cur;
            try
            {
               // Each domain is confirmed separately. The action text shows both the domain and
               // its cluster name, so one domain can be skipped while the rest go ahead.
               if (ShouldProcess(fileServiceDomain.Name, string.Format(Strings.Vsan_RemoveVsanFileServiceDomain_DoWork_Action,
                  fileServiceDomain.Name, fileServiceDomain.Cluster.Name)))
               {
                  // There is one service call per domain, and each call adds a single task.
                  resultTasks.Add(client.VsanService.RemoveVsanFileServiceDomain(fileServiceDomain));
               }
            }
            catch (VimException vimException)
            {
               // Reporting the error and moving on lets the remaining domains still be processed.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }
         return resultTasks;
      }

      #endregion
   }
}
