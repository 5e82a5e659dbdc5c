/*
 * Fetches SPBM view objects, either for given managed object references or as service content, and
 * reports each requested reference that no server returned. BeginProcessingErrorHandled creates a
 * list that CreateWorker hands to every GetSpbmViewWorker along with Id and the parameter set
 * name. Each worker's DoWork queries the SPBM view service, passes every view to WriteOutput and
 * adds it, under a lock, to that shared list. EndProcessingErrorHandled then checks each Id
 * against the collected views. The cmdlet's own DoWork overload throws, so the work runs only
 * through the workers.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.Spbm.Views;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// The Get-SpbmView cmdlet retrieves the  vCenter Server SPBM objects for the specified host or hosts
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmView", DefaultParameterSetName = ByManagedObjectParamSet)]
   [OutputType(typeof(SpbmView))]
   public class GetSpbmView : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Cmdlet parameters
      /// <summary>
      /// Ids of managed object reference
      /// </summary>
      [Parameter(Position = 0, Mandatory = true, ParameterSetName = ByManagedObjectParamSet)]
      [ValidateNotNullOrEmpty]
      [MoRefTransformation]
      public ManagedObjectReference[] Id { get; set; }

      /// <summary>
      /// Service content. Do not specify this parameter
      /// </summary>
      [Parameter(ParameterSetName = ServiceContentParamSet)]
      public SwitchParameter ServiceContent { get; set; }

      /// <summary>
      /// Specifies the vCenter Server or vCenter Servers on which you want to run the cmdlet.
      /// If no value is passed to this parameter, the command runs on the default servers.
      /// For more information about default servers, see the description of Connect-VIServer.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      ///list of output view
      /// </summary>
      private List<SpbmView> outputViewList;

      /// <summary>
      /// ParameterSetName is compared with this exact string in the worker's switch, so the value
      /// must stay the same as the one used in the attributes.
      /// </summary>
      private const string ByManagedObjectParamSet = "ByMangedObject";
      private const string ServiceContentParamSet = "ServiceContent";

      #region Cmdlet lifecycle

      protected override void BeginProcessingErrorHandled()
      {
         // The list must exist before any worker is created, since CreateWorker passes this
         // reference and every worker adds into the same instance.
         outputViewList = new List<SpbmView>();
         base.BeginProcessingErrorHandled();
      }

      protected override void EndProcessingErrorHandled()
      {
         if (null != Id)
         {
            foreach (var moref in Id)
            {
               // An empty Type is filled from Value before the string comparison below; this
               // writes into the bound Id element itself.
               moref.Type = (string.IsNullOrEmpty(moref.Type)) ? moref.Value : moref.Type;
               var isValid = false;
               // This is a linear scan with a case-insensitive ordinal match on string forms. For
               // example, with Ids A, B and C and views found only for A and C, only B ends up
               // with isValid false.
               foreach (var view in outputViewList)
               {
                  if (view.MoRef.ToString().Equals(moref.ToString(), StringComparison.OrdinalIgnoreCase))
                  {
                     isValid = true;
                     break;
                  }
               }
               if (!isValid)
               {
                  // The reference's string form is the format argument of the resource message.
                  // The error is non-terminating, so the remaining Ids are still checked.
                  var exception = ExceptionHelper.CreateClientSideException(
                     "Spbm_GetSpbmView_WriteNotFoundError", EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ResourceUnavailable, null, null, typeof(VimException), ResourceHelper.ResourceService, null,
                     moref.ToString());
                  _messageHelper.WriteNonTerminatingError(exception);
               }
            }
         }

         base.EndProcessingErrorHandled();
      }
      #endregion

      #region ParallelConnectionExecutor impl

      /// <summary>
      /// Not implemented for the parent class
      /// </summary>
      /// <param name="client"></param>
      /// <param name="moList"></param>
      /// <returns></returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetSpbmViewWorker class");
      }

      /// <summary>
      /// See ParallelConnectionExecutor.GetMoListFromCmdletParameter.
      /// </summary>
      /// <param name="moList"></param>
      /// <param name="parameterName"></param>
      /// <param name="isServerParameterObnOnly"></param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         var moList_ = new List<VIObjectCoreInterop>();

         List<string> parameterNames = new List<string>();

         // moList_ is never filled, so this always takes the else branch and yields null for both
         // outputs.
         if (moList_.Count > 0)
         {
            moList = moList_;
            parameterName = string.Join(",", parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList is replaced by an empty list before the downcast. Every worker gets the
         // same Id array and the same output list.
         return new GetSpbmViewWorker(outputSink, connectionId, CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()), Id, ParameterSetName, outputViewList);
      }
      #endregion

      /// <summary>
      /// Writes straight to the cmdlet pipeline through WriteObject.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Holds the cmdlet's inputs so the fetch can run per connection, apart from the cmdlet
      /// instance.
      /// </summary>
      public class GetSpbmViewWorker : StorageCmdletWorker
      {
         private readonly ManagedObjectReference[] _idList;

         private readonly string _parameterSetName;

         /// <summary>
         /// List of Spbmview objects
         /// </summary>
         private readonly List<SpbmView> _outputViewList;

         ///<summary>
         /// This constructor is for the work to be done on a thread.
         ///</summary>
         public GetSpbmViewWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList, ManagedObjectReference[] idList,
                                  string parameterSetName, List<SpbmView> outputViewList)
            : base(outputSink, connectionId, moList)
         {
            _idList = idList;
            _parameterSetName = parameterSetName;
            // This keeps the reference to the cmdlet's shared list rather than a copy, so
            // EndProcessingErrorHandled sees what the workers add.
            _outputViewList = outputViewList;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<SpbmView> views = null;
            // If the parameter set matches neither case, views stays null and nothing is written
            // or recorded.
            switch (_parameterSetName)
            {
               case ByManagedObjectParamSet:
                  {
                     // The whole Id array is sent, not the per-connection moList, so each
                     // connection's worker asks for every Id.
                     views = Client.SpbmViewService.GetSpbmView(_idList);
                     break;
                  }
               case ServiceContentParamSet:
                  {
                     views = Client.SpbmViewService.GetServiceContentViews();
                     break;
                  }
            }

            if (null != views)
            {
               foreach (var view in views)
               {
                  WriteOutput(view);
                  // Workers may run concurrently and List is not thread-safe, so each add is
                  // serialized on the list itself.
                  lock (_outputViewList)
                  {
                     _outputViewList.Add(view);
                  }
               }
            }
            // No tasks are produced; results leave only through WriteOutput and the shared list.
            return null;
         }
      }
   }
}
