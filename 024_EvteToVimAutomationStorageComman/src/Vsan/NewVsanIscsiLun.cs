/*
 * Defines a cmdlet that creates a LUN on a vSAN iSCSI target, with a mandatory capacity in GB and
 * an optional name, LUN ID and storage policy. GetMoListFromCmdletParameter turns the Target and
 * StoragePolicy objects into interop objects. DoWork separates them again by type, confirms
 * through ShouldProcess and adds the service's task to the returned list. The RunAsync switch is
 * exposed to the base class through ShouldRunAsync.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using Types = EvteTo.VimAutomation.Storage.Types.V1;
using Interop = EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;

using CmdLetHelperStrings = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(VerbsCommon.New,
      "VsanIscsiLun",
      ConfirmImpact = ConfirmImpact.Low,
      SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanIscsiLun))]
   public class NewVsanIscsiLun : StorageCmdletBase
   {
      #region Cmdlet Parameters

      [Parameter]
      [ObnArgumentTransformation(typeof(VsanIscsiTarget))]
      [ValidateNotNullOrEmpty()]
      [ViParameter(Mandatory = true)]
      public VsanIscsiTarget Target { get; set; }

      /// <summary>
      /// Name can also be given as -Alias.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty()]
      [Alias("Alias")]
      public string Name { get; set; }

      /// <summary>
      /// _lunId stays null until LunId is bound, so the service call can tell an omitted ID from an
      /// explicit 0. The getter hides this and reports 0 in both cases; for example, -LunId 5
      /// stores 5, while leaving out -LunId keeps null.
      /// </summary>
      private int? _lunId;
      [Parameter]
      public int LunId
      {
         [DebuggerStepThrough]
         get
         {
            return _lunId.GetValueOrDefault();
         }
         [DebuggerStepThrough]
         set
         {
            _lunId = value;
         }
      }

      [Parameter(Mandatory = true)]
      public decimal CapacityGB { get; set; }

      /// <summary>
      /// StoragePolicy may also be given as -Policy and is optional; when it is left out, null is
      /// passed to the service.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty()]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(Types.V1.Spbm.SpbmStoragePolicy), Critical = false)]
      public Types.V1.Spbm.SpbmStoragePolicy StoragePolicy { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      [Parameter]
      public SwitchParameter RunAsync { get; set; }
      #endregion Cmdlet Parameters

      protected override bool ShouldRunAsync
      {

         // This is true only when -RunAsync is present.
         get { return RunAsync; }


      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                             out string parameterName,
                                             out bool isServerParameterObnOnly)
      {
         var moListFull = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();
         if (Target != null)
         {
            moListFull.Add(Target.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("Target");
         }
         if (StoragePolicy != null)
         {
            moListFull.Add(StoragePolicy.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("StoragePolicy");
         }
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
         var tasks = new List<TaskInterop>();
         VsanIscsiTargetInterop targetObject = null;
         SpbmStoragePolicyInterop storagePolicy = null;
         // Each element is sorted by its interop type; anything that is neither a policy nor a
         // target is ignored, and a later match of the same type overwrites an earlier one.
         foreach (var mo in moList)
         {
            if(mo is SpbmStoragePolicyInterop) {
               storagePolicy = mo as SpbmStoragePolicyInterop;
            }
            else if (mo is VsanIscsiTargetInterop)
            {
               targetObject = mo as VsanIscsiTargetInterop;
            }
         }
         try
         {
            // The ShouldProcess target string formats the target and its cluster; the cluster is
            // read by casting the interop object to the public VsanIscsiTarget type.
            if (ShouldProcess(string.Format(CmdLetHelperStrings.Vsan_NewVsanIscsiLun_Target, targetObject, ((Types.V1.Vsan.Iscsi.VsanIscsiTarget)targetObject).Cluster), 
                              CmdLetHelperStrings.Vsan_NewVsanIscsiLun_DoWork_Action))
            {
               // _lunId is passed rather than LunId, so an unset ID reaches the service as null.
               tasks.Add(client.VsanService.NewVsanIscsiLun(targetObject, _lunId, Name, CapacityGB, storagePolicy));
            }
         }
         catch (VimException vimException)
         {
            // On a VimException the error service reports it, and the list is returned without a
            // task.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return tasks;
      }

   }
}
