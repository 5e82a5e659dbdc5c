using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.Vim;
using EvteTo.Vsan.Views;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;           
using EvteTo.VimAutomation.Sdk.Util10;             
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Storage.Commands.Resources;   
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">The Get-VsanView cmdlet gets the Virtual SAN view(s). Views are Managed Objects specific to Virtual SAN.</para>
   ///
   /// <para type="description">The Get-VsanView cmdlet gets the Virtual SAN view(s). </para>
   ///
   /// </summary>
   [Cmdlet("Get", "VsanView", DefaultParameterSetName = "Default")]
   [OutputType(typeof(IVsanView))]
   public class GetVsanView : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// Collects every view written by all workers, so EndProcessing can report requested ids that
      /// produced no output.
      /// </summary>
      private List<IVsanView> outputViewList;

      #region Cmdlet Parameters

      /// <summary>
      /// <para type="description">Identifies a view by its Service Type and Managed Object Reference Id(s)</para>
      /// </summary>
      [Parameter(Position = 0)]
      [ValidateNotNullOrEmpty]
      [MoRefTransformation]
      public ManagedObjectReference[] Id
      {
         get;
         set;
      }



      /// <summary>
      /// <para type="description">
      /// The vCenter Server systems on which you want to run the cmdlet,
      /// </para>
      /// <para type="description">
      /// If no value is given to this parameter, the cmdlet runs on the default servers.
      /// For more information about default servers, see the description of Connect-VIServer.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(
         new Type[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      #endregion

      protected override void BeginProcessingErrorHandled()
      {
         // A fresh list is made for each pipeline run; the same instance is passed to every worker
         // through CreateWorker.
         outputViewList = new List<IVsanView>();
         base.BeginProcessingErrorHandled();
      }

      protected override void EndProcessingErrorHandled()
      {
         // Without Id no not-found check runs, and any views returned are written without
         // verification.
         if (Id != null)
         {
            foreach (ManagedObjectReference idItem in Id)
            {
               // fix the type information when passed to Id
               idItem.Type = String.IsNullOrEmpty(idItem.Type) ? idItem.Value : idItem.Type;

               // Is there a match between Id and viewList.MoRef
               bool found = false;
               foreach (var outputView in outputViewList)
               {
                  // Matching is by string form and ignores case, so each Id costs one linear scan
                  // of all collected views.
                  if (outputView.MoRef.ToString().Equals(idItem.ToString(), StringComparison.OrdinalIgnoreCase))
                  {
                     found = true;
                     break;
                  }
               }

               if (found == false)
               {
                  // A missing id gives a non-terminating error, so the ids that were found are
                  // still output and processing continues.
                  _messageHelper.WriteNonTerminatingError(ExceptionHelper.CreateClientSideException(
                                                          "Vsan_GetVsanView_WriteNotFoundError",
                                                          VimException.ErrorCategory.ObjectNotFound,
                                                          null,
                                                          null,
                                                          typeof(VimException.VimException),
                                                          ResourceHelper.ResourceService,
                                                          null,
                                                          idItem.ToString()));
               }
            }
         }

         base.EndProcessingErrorHandled();
      }


      // This is NOT used. The logic is implemented in GetVsanViewWorker
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanViewWorker class");
      }

      /// <summary>
      /// Gets the list of VI objects to be acted upon
      /// </summary>
      /// <param name="moList">List of managed objects to be sent to cmdlet worker class</param>
      /// <param name="parameterName">Name of parameter for getting mo list</param>
      /// <param name="isServerParameterObnOnly">Whether the server parameter is obn only or not</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                          out string parameterName,
                                                          out bool isServerParameterObnOnly)
      {
         var combinedMoList = new List<VIObjectCoreInterop>();
         var validParametersPassed = new List<string>();

         // Nothing is ever added to combinedMoList, so this branch always yields null and the
         // workers get no managed objects; views are looked up only by Id.
         if (combinedMoList.Count > 0)
         {
            moList = combinedMoList;
            parameterName = String.Join(",", validParametersPassed.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // The shared outputViewList reaches the workers here; they add to it under a lock, since
         // workers for several connections can run in parallel.
         return new GetVsanViewWorker(outputSink, connectionId,
                CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()), Id,
                this.ParameterSetName, outputViewList);
      }

      /// <summary>
      /// Acts as a sink for the cmdlet output, in order to avoid garbling caused by users piping this cmdlet's output to Get-Member
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      public class GetVsanViewWorker : StorageCmdletWorker
      {
         ManagedObjectReference[] _idList;
         string _parameterSetName;
         List<IVsanView> _outputViewList;

         public GetVsanViewWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList,
                                 ManagedObjectReference[] idList, string parameterSetName, List<IVsanView> outputViewList)
            : base(outputSink, connectionId, moList)
         {
            _idList = idList;
            _parameterSetName = parameterSetName;
            _outputViewList = outputViewList;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // Default is the only parameter set defined, so this branch runs on every call.
            if (_parameterSetName == "Default")
            {
               var result = Client.VsanViewService.GetVsanView(_idList);
               if (result != null)
               {
                  foreach (IVsanView rs in result)
                  {
                     WriteOutput(rs);
                     // Each add locks the shared list because other connection workers may write
                     // to it at the same moment.
                     lock (_outputViewList)
                     {
                        _outputViewList.Add(rs);
                     }
                  }
               }
            }
            return null;
         }
      }
   }
}
