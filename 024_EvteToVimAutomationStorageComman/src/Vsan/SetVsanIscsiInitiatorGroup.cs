using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Modifies an existing VsanIscsiInitiatorGroup.</para>
   /// <para type="description">The Set-VsanIscsiInitiatorGroup cmdlet modifies an existing VsanIscsiInitiatorGroup. The Set-VsanIscsiInitiatorGroup cmdlet modifies initiator list of the VsanIscsiInitiatorGroup.
   /// After modification a VsanIscsiInitiatorGroup object is returned.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-VsanIscsiInitiatorGroup 'TestVsanIscsiInitiatorGroup' | Set-VsanIscsiInitiatorGroup -RemoveInitiator 'iqn.1994-05.com.redhat:1231e341d3ec' -AddInitiator 'iqn.1994-05.com.redhat:123', 'iqn.1994-05.com.redhat:12223'</code>
   ///   <para>Updates the initiators of the VsanIscsiInitiatorGroup which is named 'TestVsanIscsiInitiatorGroup'.</para>
   /// </example>
   /// <para type="link">Get-VsanIscsiInitiatorGroup </para>
   /// <para type="link">New-VsanIscsiInitiatorGroup </para>
   [Cmdlet(VerbsCommon.Set,
              "VsanIscsiInitiatorGroup",
              ConfirmImpact = ConfirmImpact.Medium,
              SupportsShouldProcess = true,
              DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanIscsiInitiatorGroup))]
   public class SetVsanIscsiInitiatorGroup : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">Specifies the VsanIscsiInitiatorGroup that this cmdlet modifies.</para>
      /// </summary>      
      [Parameter(ValueFromPipeline = true,
                 Position = 0)]
      [ObnArgumentTransformation(typeof(VsanIscsiInitiatorGroup))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanIscsiInitiatorGroup[] InitiatorGroup
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the iSCSI initiators that this cmdlet add to the VsanIscsiInitiatorGroup.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] AddInitiator
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the iSCSI initiators that this cmdlet removes from the VsanIscsiInitiatorGroup.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] RemoveInitiator
      { get; set; }
      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>      
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server
      { get; set; }

      /// <summary>
      /// <para type="synopsis">Retrieves a list of the names of all VC objects to be passed over to the server.</para>
      /// </summary>      
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {


         // Collects the pipeline or named initiator groups as interop objects so the base class
         // can resolve them against the chosen servers before DoWork runs.
         var moInteropList = new List<VIObjectCoreInterop>();
         var parameterNames = new List<string>();

         // Process InitiatorGroup
         if (CommonUtil.HasValue(InitiatorGroup))
         {
            moInteropList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(InitiatorGroup));
            parameterNames.Add(nameof(InitiatorGroup));
         }

         // An empty list is reported as null for both outputs, so the base class sees that no
         // object parameter was given rather than an empty one.
         if (moInteropList.Count > 0)
         {
            moList = moInteropList;
            parameterName = string.Join(", ",
                                        parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server only narrows name lookup of InitiatorGroup; it is not a separate set of objects
         // to act on.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// <para type="synopsis">Validates if bad parameter combination is given.</para>
      /// </summary>
      /// <returns>True if parameter validation was successful; false otherwise.</returns>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // An initiator named in both lists would be added and removed in the same call, so the
         // combination is refused before any server work. The comparison is exact and
         // case-sensitive, so 'IQN.a' and 'iqn.a' do not clash here.
         if (CommonUtil.HasValue(AddInitiator) &&
               CommonUtil.HasValue(RemoveInitiator) &&
               AddInitiator.Any(p => RemoveInitiator.Any(p.Equals)))
         {
            throw new ParameterBindingException(Strings.Vsan_IscsiInitiatorInAddAndRemoveList);
         }
         return true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client,
                                                 List<VIObjectCoreInterop> moList)
      {
         // Only initiator group objects are kept; anything else the base class put into moList is
         // dropped.
         var actualObjects = moList.FindAll(mo => mo is VsanIscsiInitiatorGroupInterop).ConvertAll(
                                                  mo => mo as VsanIscsiInitiatorGroupInterop).ToArray();

         var objectToProcess = new List<VsanIscsiInitiatorGroupInterop>();

         foreach (var parameterObject in actualObjects)
         {
            string processTarget = string.Format(Strings.Vsan_SetVsanIscsiInitiatorGroup_DoWork_ActionMessage,
                                                 parameterObject.Name,
                                                 parameterObject.Cluster.Name);

            // Each group is confirmed on its own, so with -Confirm the user can skip some groups
            // and still change the rest in one service call.
            if (ShouldProcess(processTarget, Strings.Vsan_SetVsanIscsiInitiatorGroup_DoWork_ActionCaption))
            {
               objectToProcess.Add(parameterObject);
            }
         }

         try
         {
            // A single batched call takes every confirmed group and the same add and remove lists.
            // Null lists are passed as they are when the user gave none, and an empty selection
            // still reaches the service.
            foreach (var result in client.VsanService.SetVsanIscsiInitiatorGroup(objectToProcess.ToArray(),
                                                                                          AddInitiator,
                                                                                          RemoveInitiator))
            {
               // Results are written as they are enumerated, so earlier groups appear on the
               // pipeline even if a later one raises an error.
               WriteOutput(result);
            }
         }
         catch (VimException vimException)
         {
            // Errors go to the shared error service instead of being thrown, and the method still
            // returns null below.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }

         // Null tells the base class there are no tasks to wait on, because the results were
         // already written.
         return null;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
   }
}
