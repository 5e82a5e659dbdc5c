/*
 * Implements a PowerShell Get cmdlet that lists associations between vSAN iSCSI targets and iSCSI
 * initiator groups. Target and InitiatorGroup values, bound or piped, are merged into one
 * managed-object list. CreateWorker wraps that list in a nested worker, which splits it back into
 * targets and groups by runtime type and asks VsanService for the associations. Each association
 * returned is written to output. There are no name or Id filters, so no not-found check runs at
 * end of processing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Impl.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;


namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   [Cmdlet(EvteTo.VimAutomation.Storage.Commands.Utils.VerbsInfo.Get,
   EvteTo.VimAutomation.Storage.Commands.Utils.NounsInfo.VsanIscsiInitiatorGroupTargetAssociation,
   DefaultParameterSetName = "Default"
   )]
   [OutputType(typeof(VsanIscsiInitiatorGroupTargetAssociation))]
   public class GetVsanIscsiInitiatorGroupTargetAssociation : StorageCmdletBase, ParallelConnectionExecutor
   {

      #region Parameters

      /// <summary>
      /// Both Target and InitiatorGroup accept pipeline input and share the same parameter set, so
      /// PowerShell binds a piped object to whichever one its type fits, and both may be supplied
      /// together.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VsanIscsiTarget), Critical = true)]
      public VsanIscsiTarget[] Target { get; set; }

      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VsanIscsiInitiatorGroup), Critical = true)]
      public VsanIscsiInitiatorGroup[] InitiatorGroup { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      #endregion Parameters


      #region Public, non-attributed property and method overrides

      /// <summary>
      /// The query is carried out by the nested worker built in CreateWorker; reaching this
      /// override raises NotImplementedException with this message.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, 
                                                  List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanIscsiInitiatorGroupTargetAssociationWorker class");
      }

      /// <summary>
      /// Target entries are added before InitiatorGroup entries. With both bound, parameterName
      /// reads "Target,InitiatorGroup" and the list mixes both types. The worker sorts them out
      /// again by type, so their order in the list has no effect there. isServerParameterObnOnly is
      /// always false.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, 
                                                           out String parameterName, 
                                                           out Boolean isServerParameterObnOnly)
      {
         var moListFromParams = new List<VIObjectCoreInterop>();
         var matchedParams = new List<String>();
         // Process iscsi target to iscsi initiator group associations to be retrieved
         if (CommonUtil.HasValue(Target))
         {
            matchedParams.Add("Target");
            moListFromParams.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Target));
         }
         
         // Process iscsi initiator group to iscsi target associations to be retrieved
         if (CommonUtil.HasValue(InitiatorGroup))
         {
            matchedParams.Add("InitiatorGroup");
            moListFromParams.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(InitiatorGroup));
         }
         
         // Check if any parameter values were provided; otherwise, pass null
         // to BaseCmdlet to get the list from the Server parameter
         if (moListFromParams.Count > 0)
         {
            moList = moListFromParams;
            parameterName = String.Join(",", matchedParams.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
                                       String connectionId,
                                       List<VIObjectCoreInterop> moList)
      {
         // A null moList, which happens when neither Target nor InitiatorGroup was given, becomes
         // an empty list, so both worker arrays end up empty rather than null.
         return new GetVsanIscsiInitiatorGroupTargetAssociationWorker(
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
                               ParameterSetName
         );
      }

       public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
#endregion Public, non-attributed property and method overrides

      #region CmdletWorker nested class

      /// <summary>
      /// Rebuilds the two typed filter arrays from the mixed list and makes a single association
      /// query per connection.
      /// </summary>
      public class GetVsanIscsiInitiatorGroupTargetAssociationWorker : EvteTo.VimAutomation.Storage.Commands.Util.StorageCmdletWorker
      {
         private readonly String _parameterSetName;
         private readonly VsanIscsiInitiatorGroupInterop[] _initiatorGroup;
         private readonly VsanIscsiTargetInterop[] _iscsiTarget;
         public GetVsanIscsiInitiatorGroupTargetAssociationWorker(ThreadSafeList outputSink, 
                                        String connectionId,
                                        List<VIObjectCoreInterop> moList,
                                        String parameterSetName)
            : base(outputSink, connectionId, moList)
         {
                    _parameterSetName = parameterSetName;

                    // Partitions the incoming list by runtime type. For a list of two targets and
                    // one group, _iscsiTarget gets two entries and _initiatorGroup gets one.
                    // Entries of any other type land in neither array.
                    _initiatorGroup = moList
                                 .FindAll(mo => mo is VsanIscsiInitiatorGroupInterop)
                                 .ConvertAll(mo => mo as VsanIscsiInitiatorGroupInterop)
                                 .ToArray();
                    _iscsiTarget = moList
                                 .FindAll(mo => mo is VsanIscsiTargetInterop)
                                 .ConvertAll(mo => mo as VsanIscsiTargetInterop)
                                 .ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {

            
            // Either array that is empty is sent as null instead. With only InitiatorGroup given,
            // the call receives null for targets and the group array; with neither given, both
            // arguments are null. Each association is written out as the enumeration proceeds.
            foreach (var azGroup in Client.VsanService.GetVsanIscsiInitiatorGroupTargetAssociation(_iscsiTarget.Length == 0 ? null : _iscsiTarget,
                                                                                    _initiatorGroup.Length == 0 ? null : _initiatorGroup))
               WriteOutput(azGroup);
         
            return null;
         }
      }

      #endregion CmdletWorker nested class
   }
}
