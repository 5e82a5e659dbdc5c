using System.Management.Automation;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Creates an vSAN Direct disk on a host.</para>
   /// <para type="description">The New-VsanDirectDisk cmdlet creates an vSAN Direct disk on a host.</para>
   /// <para type="link">New-VsanDirectDisk</para>
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanDirectDisk", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
   [OutputType(typeof(VsanDirectDisk))]
   public class NewVsanDirectDisk : StorageCmdletBase
   {
      /// <summary>
      /// The VMHost parameter of type VMHost.
      /// </summary>
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [Parameter(ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      public VMHost VMHost { get; set; }

      /// <summary>
      /// The DiskCanonicalName parameter of type string.
      /// </summary>
      [Parameter(Mandatory = true)]
      public string DiskCanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about the default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter]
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
               // The disk name shows up twice in the confirmation text because the format string
               // takes a single name and a list, and the list holds just this one disk.
               if (ShouldProcess(vmHost.Name, string.Format(Strings.Vsan_NewVsanDirectDisk_DoWork_Action, DiskCanonicalName, string.Join(",", new string[] { DiskCanonicalName }))))
               {
                  // The task only starts after the user confirms; declining adds nothing, and the
                  // host gets no output.
                  taskList.Add(client.VsanService.NewVsanDirectDisk(vmHost, DiskCanonicalName));
               }
            }
            catch (VimException vimException)
            {
               // An error is recorded for this host and the loop goes on, so one failing host does
               // not stop the rest.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         // The returned tasks are awaited or given back according to ShouldRunAsync, which follows
         // the RunAsync switch.
         return taskList;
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
            // Only one host comes from the parameter, but DoWork still loops so it also works on
            // hosts bound by the base class.
            moListTemp.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
            parameterName = "VMHost";
         }
         else
         {
            parameterName = null;
         }

         moList = moListTemp;
         // Server values are treated as names only when resolving the host.
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
   }
}
