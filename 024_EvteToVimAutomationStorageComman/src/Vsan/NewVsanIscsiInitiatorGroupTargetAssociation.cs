/*
 * Defines a cmdlet that links a vSAN iSCSI initiator group to an iSCSI target.
 * GetMoListFromCmdletParameter converts both objects to interop objects.
 * TryValidateParameterListEx_OnProcessRecord rejects a pair whose clusters differ. DoWork finds
 * each object in its moList by type before calling the vSAN service. The resulting association is
 * written to the pipeline straight away, and DoWork returns null instead of a task list.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using CmdLetHelperStrings = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using System.Linq;
using Types = EvteTo.VimAutomation.Storage.Types.V1;
using Interop = EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Cmdlet can be used to associates an iSCSI group with a target. 
   /// Access to the target is limited to initiators within specific iSCSI initiator IPs or names. 
   /// An initiator is a iSCSI client that accesses targets on an iSCSI target server. 
   /// A group consists of a list of iSCSI initiators or names.
   /// </summary>
   [Cmdlet(VerbsCommon.New,
      "VsanIscsiInitiatorGroupTargetAssociation",
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanIscsiInitiatorGroupTargetAssociation))]
   public class NewVsanIscsiInitiatorGroupTargetAssociation : StorageCmdletBase
   {
      #region Cmdlet Parameters

      /// <summary>
      /// Both InitiatorGroup and Target accept pipeline input and can be given by name through the
      /// argument transformation.
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VsanIscsiInitiatorGroup))]
      [ValidateNotNullOrEmpty()]
      [ViParameter(Mandatory = true)]
      public VsanIscsiInitiatorGroup InitiatorGroup { get; set; }

      [Parameter(Position = 1, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VsanIscsiTarget))]
      [ValidateNotNullOrEmpty()]
      [ViParameter(Mandatory = true)]
      public VsanIscsiTarget Target { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public VIServer[] Server { get; set; }

      #endregion Cmdlet Parameters

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                     out string parameterName,
                                                     out bool isServerParameterObnOnly)
      {
         var moListFull = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();
         // Target is added before InitiatorGroup, so with both set parameterName is "Target,
         // InitiatorGroup"; with only one set it is just that name.
         if (Target != null)
         {
            moListFull.Add(Target.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("Target");
         }
         if (InitiatorGroup != null)
         {
            moListFull.Add(InitiatorGroup.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("InitiatorGroup");
         }
         // If neither object was set, both outputs are null rather than empty.
         if (moListFull.Count > 0)
         {
            moList = moListFull;
            parameterName = string.Join(", ", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Validation fails by throwing ParameterBindingException with a resource message rather than
      /// by returning false; the method returns true only when Target.Cluster equals
      /// InitiatorGroup.Cluster.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Target and InitiatorGroup should be defined in the same cluster  
         if (!Target.Cluster.Equals(InitiatorGroup.Cluster))
         {
            throw new ParameterBindingException(CmdLetHelperStrings.Vsan_VsanIscsiTargetAssociation_TargetAndInitiatorGroupFromDifferentCluster);
         }
         return true;
      }

      protected override List<TaskInterop> DoWork(Interop.V1.StorageClient client,
                                                  List<VIObjectCoreInterop> moList)
      {
         try
         {
            // Find returns the first element of the given interop type, or null if there is none;
            // each lookup is by type, so the order in moList does not matter here.
            var vsanIscsiInitiatorGroupInterop = moList.Find(mo => mo is Interop.V1.Vsan.Iscsi.VsanIscsiInitiatorGroupInterop) as Interop.V1.Vsan.Iscsi.VsanIscsiInitiatorGroupInterop;
            var vsanIscsiTargetInterop = moList.Find(mo => mo is Interop.V1.Vsan.Iscsi.VsanIscsiTargetInterop) as Interop.V1.Vsan.Iscsi.VsanIscsiTargetInterop;
            // The confirmation text fills the group name, the target name and the target's cluster
            // into a resource format string; ShouldProcess gets only this single argument.
            if (ShouldProcess(string.Format(CmdLetHelperStrings.Vsan_NewVsanIscsiInitiatorGroupTargetAssociation_DoWork_Action, InitiatorGroup.Name, Target.Name, Target.Cluster)))
            {
               // The service takes the target first and the group second, the reverse of the
               // parameter positions.
               VsanIscsiInitiatorGroupTargetAssociationInterop targetAssociation = client.VsanService.NewVsanIscsiInitiatorGroupTargetAssociation(vsanIscsiTargetInterop, vsanIscsiInitiatorGroupInterop);
               WriteOutput(targetAssociation);
            }
         }
         catch (VimException vimException)
         {
            // A VimException is reported to the error service, and nothing is written for this
            // record.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
   }
}
