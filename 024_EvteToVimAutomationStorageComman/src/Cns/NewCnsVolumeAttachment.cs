using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns {

   /// <summary>
   /// This cmdlet is used to attach a CnsVolume to another entity.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "CnsVolumeAttachment", DefaultParameterSetName = "Default",
      ConfirmImpact = ConfirmImpact.Low, SupportsShouldProcess = true)]
   [OutputType(typeof(void))]
   public class NewCnsVolumeAttachment : StorageCmdletBase{
      #region Cmdlet parameters

      /// <summary>
      /// <para type="description">
      /// The volume to attach
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(CnsVolume))]
      [ValidateNotNullOrEmpty]
      public CnsVolume CnsVolume { get; set; }

      /// <summary>
      /// <para type="description">
      /// The vm to which the volume will be attached.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VirtualMachine))]
      [ValidateNotNullOrEmpty]
      public VirtualMachine VM { get; set; }

      /// <summary>
      /// <para type="description">
      /// The vCenter servers on which to run the cmdlet. If this parameter is not set, the
      /// cmdlet will run on the default servers.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">
      /// If this switch is present the operation will run asynchronously and the task will be returned imeditelly.
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set;}
      #endregion

      #region Overrides

      /// <summary>
      /// When RunAsync is set, the base class returns the task from DoWork without waiting for it
      /// to finish.
      /// </summary>
      protected override bool ShouldRunAsync {
         get { return RunAsync; }
      }

      /// <summary>
      /// Both the volume and the VM are collected into one list, and DoWork later separates them by
      /// type, so their order here does not matter.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly) {
         List<VIObjectCoreInterop> tmpMos = new List<VIObjectCoreInterop>();
         moList = null;
         List<string> paramList = new List<string>();
         if (CnsVolume != null) {
            tmpMos.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(CnsVolume));
            paramList.Add("CnsVolume");
         }

         if (VM != null) {
            tmpMos.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VM));
            paramList.Add("VM");
         }

         // moList stays null when neither object is bound, so the base class receives no objects
         // to act on.
         if (tmpMos.Count > 0) {
            moList = tmpMos.ToArray();
         }

         // parameterName names every contributing parameter, such as "CnsVolume,VM", and is an
         // empty string when neither is set.
         parameterName = string.Join(",", paramList.ToArray());
         // True restricts the Server parameter to resolving object names; the target server comes
         // from the bound objects themselves.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Each cmdlet has overload (or pseudo-overload) of this method.
      /// It is the method that implements the logic of the cmdlet.
      /// </summary>
      /// <param name="client">the client instance of this cmdlet</param>
      /// <param name="moList">the volume and the vm to which it should be attached</param>
      /// <returns>list of TaskInterop</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList) {
         var taskInteropList = new List<TaskInterop>();
         // Find returns null when no object of the type is present, and the dereference of
         // volume.Name or vm.Name below would then throw outside the VimException handler.
         var volume = moList.Find(mo => mo is CnsVolume) as CnsVolume;
         var vm = moList.Find(mo => mo is VirtualMachine) as VirtualMachine;
         try {
            // The volume is the ShouldProcess target and the VM name is placed in the action text,
            // so -WhatIf reports which VM the volume would be attached to.
            if (ShouldProcess(volume.Name, string.Format(Strings.Cns_AttachCnsVolume_DoWork_Action, vm.Name))) {
               taskInteropList.Add(client.CnsService.AttachCnsVolume(volume, vm));
            }
         }
         catch (VimException e) {
            // Only VimException is routed to the error service; after such an error an empty task
            // list is returned and the cmdlet goes on.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }
         return taskInteropList;
      }

      #endregion
   }
}
