/*
 * Defines a cmdlet that asks the storage client's vSAN service to create an HCI mesh datastore
 * source from a user name, password and vCenter host, all three mandatory and non-empty. DoWork
 * wraps the returned task in a list. That list stays empty when ShouldProcess declines or when a
 * VimException is handed to the core error service. ShouldRunAsync passes the RunAsync switch
 * through to the base class. No inventory objects are gathered from parameters, so
 * GetMoListFromCmdletParameter returns null for both the object list and the parameter name.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.ViCore.Types.V1;
using Types = EvteTo.VimAutomation.Storage.Types.V1;
using Interop = EvteTo.VimAutomation.Storage.Interop.V1;
using CmdLetHelperStrings = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.New,
      "VsanHCIMeshDatastoreSource",
      SupportsShouldProcess = false,
      ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(typeof(Types.V1.Vsan.VsanHCIMeshDatastoreSource))]
   public class NewVsanHCIMeshDatastoreSource : StorageCmdletBase
   {

      #region Cmdlet parameters


      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public string User { get; set; }

      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public string Password { get; set; }

      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public string VCHost { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public VIServer[] Server { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      #endregion Cmdlet parameters

      protected override bool ShouldRunAsync
      {
         
        // SwitchParameter converts implicitly to bool, so this is true only when -RunAsync was
        // given on the command line.
        get { return RunAsync; }

         
      }

      protected override List<TaskInterop> DoWork(Interop.V1.StorageClient client,
                                               List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop>();
         try
         {
            // VCHost is the target named in the ShouldProcess message; declining leaves the task
            // list empty and creates nothing.
            if (ShouldProcess(VCHost, CmdLetHelperStrings.Vsan_NewVsanHCIMeshDatastoreSource_DoWork_Action))
            {
               tasks.Add(client.VsanService.NewVsanHCIMeshDatastoreSource(User, Password, VCHost));
            }
         }
         catch (VimException vimException)
         {
            // Only VimException is caught here; it is handed to the shared error service and
            // DoWork still returns the list, which is empty in that case.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return tasks;
      }


      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                            out string parameterName,
                                                            out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }


   }
}
