/*
 * Defines a cmdlet that creates a named iSCSI initiator group on a vSAN cluster.
 * GetMoListFromCmdletParameter converts the Cluster parameter into an interop object and reports
 * it under the parameter name "Cluster". DoWork then takes the ClusterInterop out of the list it
 * receives, asks ShouldProcess using the cluster's name, and calls the vSAN service with the
 * cluster and the group name. The created group is written to the pipeline directly, and DoWork
 * returns null rather than a task list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using Types = EvteTo.VimAutomation.Storage.Types.V1;
using Interop = EvteTo.VimAutomation.Storage.Interop.V1;
using CmdLetHelperStrings = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.New,
      "VsanIscsiInitiatorGroup",
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(Types.V1.Vsan.Iscsi.VsanIscsiInitiatorGroup))]
   public class NewVsanIscsiInitiatorGroup : StorageCmdletBase
   {
      #region Cmdlet Parameters

      [Parameter(Mandatory = true, Position = 0)]
      [ValidateNotNullOrEmpty()]
      public string Name { get; set; }

      /// <summary>
      /// Cluster can be bound from the pipeline and, through the argument transformation, can also
      /// be given by name.
      /// </summary>
      [Parameter(Position = 1, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      [ValidateNotNullOrEmpty()]
      [ViParameter(Mandatory = true)]
      public Cluster Cluster { get; set; }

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
         if (Cluster != null)
         {
            moListFull.Add(Cluster.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("Cluster");
         }
         // With no Cluster set, both outputs are null rather than an empty list and an empty
         // string.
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

      protected override List<TaskInterop> DoWork(Interop.V1.StorageClient client,
                                                  List<VIObjectCoreInterop> moList)
      {
         ClusterInterop cluster = null;
         // Objects of any other type are ignored; if the list held more than one ClusterInterop,
         // the last one would be used.
         foreach (var mo in moList)
         {
            if (mo is ClusterInterop)
            {
               cluster = (mo as ClusterInterop);
            }
         }
         try
         {
            if (ShouldProcess(cluster.Name,
                                  CmdLetHelperStrings.Vsan_NewVsanIscsiInitiatorGroup_DoWork_Action))
            {
               // The group comes back directly as an interop object and is written out at once, so
               // no task is tracked for it.
               Interop.V1.Vsan.Iscsi.VsanIscsiInitiatorGroupInterop Group = client.VsanService.NewVsanIscsiInitiatorGroup(cluster, Name);
               WriteOutput(Group);
            }
         }
         catch (VimException vimException)
         {
            // A VimException from the service is reported through the error service, and nothing
            // is written for this record.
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
