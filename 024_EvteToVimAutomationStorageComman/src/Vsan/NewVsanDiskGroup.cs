using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Commands.Framework;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Creates a disk group on a host and sets its role as vSAN disk group.</para>
   /// <para type="description">The New-VsanDiskGroup cmdlet creates a disk group on a host and sets its role as vSAN disk group.</para>
   /// <para type="link">New-VsanDiskGroup</para>
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanDiskGroup", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanDiskGroup))]
   public class NewVsanDiskGroup : StorageCmdletBase
   {
      /// <summary>
      /// The VMHost parameter of type VMHost.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VMHost VMHost { get; set; }

      /// <summary>
      /// The SsdCanonicalName parameter of type string.
      /// </summary>
      [Alias("CacheDisk")]
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ScsiHostDiskTransformation]
      public string SsdCanonicalName { get; set; }

      /// <summary>
      /// The DataDiskCanonicalName parameter of type string.
      /// </summary>
      [Alias("CapacityDisk")]
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ScsiHostDiskTransformation]
      public string[] DataDiskCanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about the default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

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
         if (VMHost != null)
         {
            // The host is converted to the interop form that DoWork later casts to VMHostInterop.
            moListTemp.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
            parameterName = "VMHost";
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
         var taskList = new List<TaskInterop>();
         foreach (var mo in moList)
         {
            var vmHost = (VMHostInterop)mo;
            try
            {
               // The prompt lists the cache disk and every capacity disk joined with commas, so
               // the user sees the whole group before it is created.
               if (ShouldProcess(vmHost.Name, string.Format(Strings.Vsan_NewVsanDiskGroup_DoWork_Action, SsdCanonicalName, string.Join(",", DataDiskCanonicalName))))
               {
                  // Each host gets the same cache and capacity disk names, so sending several
                  // hosts only works when those names exist on each of them.
                  taskList.Add(client.VsanService.NewVsanDiskGroup(vmHost, SsdCanonicalName, DataDiskCanonicalName));
               }
            }
            catch (VimException vimException)
            {
               // Failures are reported per host and the loop continues with the next one.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }
         // Hosts the user declined leave no entry, so the list can end up shorter than moList.
         return taskList;
      }
   }
}
