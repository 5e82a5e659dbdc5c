/*
 * Detaches a CNS volume from a virtual machine as a PowerShell cmdlet.
 * GetMoListFromCmdletParameter packs the volume and VM parameters into one list of managed objects
 * and records which parameters supplied them. DoWork takes a client and such a list, picks the
 * volume and the VM back out by type, and after confirmation starts a detach task. ShouldRunAsync
 * passes the RunAsync switch on, so it decides whether the returned task is waited for.
 */
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   /// <summary>
   /// The Remove-CnsVolumeAttachment cmdlet removes CNS volume attachments.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "CnsVolumeAttachment", DefaultParameterSetName = "Default", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class RemoveCnsVolumeAttachment
      : StorageCmdletBase
   {
      /// <summary>
      /// Returns the RunAsync switch, so the wait-or-return choice follows that switch alone.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return this.RunAsync;
         }
      }

      /// <summary>
      /// Gets or sets CNS volume 
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(CnsVolume))]
      public CnsVolume CnsVolume
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets VM 
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VirtualMachine))]
      public VirtualMachine VM
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the vCenter Server systems on which the 
      /// operation is run.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server
      {
         get;
         set;
      }

      /// <summary>
      /// The Async switch will cause the operation to return immediately without waiting 
      /// for the remote task to complete execution and will not return any output.
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync
      {
         get;
         set;
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var vimObjects = new List<VIObjectCoreInterop>();
         // moList stays null unless at least one of the two parameters is set.
         moList = null;
         var parameterNames = new List<string>();

         if (CnsVolume != null)
         {
            vimObjects.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>((VIObjectCore)CnsVolume));
            parameterNames.Add(nameof(CnsVolume));
         }

         if (VM != null)
         {
            vimObjects.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>((VIObjectCore)VM));
            // The VM is recorded under the name "VirtualMachine" rather than the property name, so
            // with both set parameterName becomes "CnsVolume,VirtualMachine".
            parameterNames.Add("VirtualMachine");
         }

         if (vimObjects.Count > 0)
         {
            // The list is copied to an array, so later changes to vimObjects do not reach moList.
            moList = vimObjects.ToArray();
         }

         parameterName = string.Join(",", parameterNames.ToArray());
         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var returnValue = new List<TaskInterop>();

         // Each object is found by its runtime type, taking the first match, so the order of the
         // list does not matter.
         var cnsVolume = moList.Find(mo => mo is CnsVolume) as CnsVolume;
         var virtualMachine = moList.Find(mo => mo is VirtualMachine) as VirtualMachine;


         // The volume name is the ShouldProcess target and the VM name fills the action text; if
         // the user declines or uses -WhatIf, no task is started and an empty list is returned.
         if (ShouldProcess(cnsVolume.Name, string.Format(Strings.Cns_DetachCnsVolume_DoWork_Action, virtualMachine.Name)))
         {
            // Only one detach task is added per call, for the single volume and VM pair.
            returnValue.Add(client.CnsService.DetachCnsVolume(cnsVolume, virtualMachine));
         }

         return returnValue;
      }
   }
}
