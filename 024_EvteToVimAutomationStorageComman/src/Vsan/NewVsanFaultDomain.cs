using System.Management.Automation;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Creates a <see cref="EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanFaultDomain">VsanFaultDomain</see> on a specified cluster.</para>
   /// <para type="description">The New-VsanFaultDomain cmdlet creates a <see cref="EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanFaultDomain">VsanFaultDomain</see> on a specified cluster.</para>
   /// <para type="link">New-VsanFaultDomain</para>
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFaultDomain", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanFaultDomain))]
   public class NewVsanFaultDomain : StorageCmdletBase
   {
      /// <summary>
      /// The VMHost parameter of type VMHost.
      /// </summary>
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VMHost[] VMHost { get; set; }

      /// <summary>
      /// The Name parameter of type string.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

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
         var parameterNames = new List<string>();
         // HasValue passes over an empty or missing host array, and in that case moList stays
         // null.
         if (CommonUtil.HasValue(VMHost))
         {
            moListTemp.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
            parameterNames.Add("VMHost");
         }

         if (moListTemp.Count > 0)
         {
            moList = moListTemp;
            // Only one parameter supplies targets, so this join leaves the single name as it is.
            parameterName = string.Join(", ", parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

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
         try
         {
            // A single confirmation covers every host, listed as comma-separated names, because
            // every host goes into one fault domain.
            if (ShouldProcess(string.Format(Strings.Vsan_NewVsanFaultDomain_DoWork_Action, string.Join(",", System.Array.ConvertAll(VMHost, host => host.Name)))))
            {
               // The parameter array is passed straight through instead of moList, so one task
               // builds the domain for all hosts together.
               taskList.Add(client.VsanService.NewVsanFaultDomain(VMHost, Name));
            }
         }
         catch (VimException vimException)
         {
            // If the call fails, the error is reported and an empty task list is returned.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return taskList;
      }
   }
}
