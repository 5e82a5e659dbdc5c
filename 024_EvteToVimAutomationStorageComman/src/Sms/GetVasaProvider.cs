/*
 * Implements a Get cmdlet that looks up VASA providers on each connected server, either by name
 * (optionally narrowed to given VVol storage containers) or by id. GetMoListFromCmdletParameter
 * turns the StorageContainer argument into the object list the base class works with. CreateWorker
 * then builds one GetVasaProviderWorker per connection, passing it the parameter set name, Name,
 * Id, Refresh and that list. The worker picks the SMS service query by parameter set and writes
 * each provider it gets back. After processing, EndProcessingErrorHandled hands any requested
 * names or ids to the output helper's not-found reporting.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Sms
{
   [Cmdlet(VerbsCommon.Get, "VasaProvider", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VasaProvider))]
   public class GetVasaProvider : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Parameter properties

      /// <summary>
      /// Parameter set names; the worker switches on these same constants, so renaming one here
      /// changes which query branch runs.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      [Parameter]
      public SwitchParameter Refresh { get; set; }

      /// <summary>
      /// Only in the Default set, so container filtering can combine with Name but never with Id.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(typeof(VvolStorageContainer), Critical = true)]
      public VvolStorageContainer[] StorageContainer { get; set; }

      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      /// <summary>
      /// Collects the objects that scope the query. Only StorageContainer contributes, so with no
      /// containers moList stays null and parameterName is empty; with containers parameterName is
      /// "StorageContainer".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moList2 = new List<VIObjectCoreInterop>();
         // Out parameters must be assigned on every path; null is kept unless the list below ends
         // up non-empty.
         moList = null;
         List<string> parameters = new List<string>();

         if (!CommonUtil.IsEmpty(StorageContainer))
         {
            moList2.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StorageContainer).ToArray());
            parameters.Add("StorageContainer");
         }

         if (moList2.Count != 0)
         {
            moList = moList2.ToArray();
         }
         parameterName = string.Join(",", parameters.ToArray());
         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Runs one connection's query. It keeps the cmdlet's parameter values as they were when it
      /// was created, so it does not read the cmdlet's properties while it runs.
      /// </summary>
      public class GetVasaProviderWorker : StorageCmdletWorker
      {
         private readonly string _parameterSetName;
         private readonly string[] _name;
         private readonly string[] _id;
         private readonly bool _refresh;
         public GetVasaProviderWorker(string parameterSetName, string[] name, string[] id,
            bool refresh, List<VIObjectCoreInterop> moList, string connectionId, ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            this._name = name;
            this._id = id;
            this._refresh = refresh;
            this._parameterSetName = parameterSetName;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               System.Collections.Generic.IEnumerable<VasaProvider> status;
               switch (_parameterSetName)
               {
                  // Only VvolStorageContainer entries of the list are passed on; a null list
                  // yields an empty container array, so the query is narrowed by name alone.
                  case DefaultParamSet:
                     List<VvolStorageContainer> containers = new List<VvolStorageContainer>();
                     if (moList != null)
                     {
                        foreach (VIObjectCoreInterop mo in moList)
                        {
                           if (mo is VvolStorageContainer)
                           {
                              containers.Add((mo as VvolStorageContainer));
                           }
                        }
                     }
                     status = Client.SmsStorageService.GetVasaProviderByName(_name,
                        containers.ToArray(), _refresh);
                     break;

                  case IdParamSet:
                     status = Client.SmsStorageService.GetVasaProviderById(_id, _refresh);
                     break;

                  // Any other parameter set name leaves status null, so nothing is written.
                  default:
                     status = null;
                     break;
               }

               if (status != null)
               {
                  // Each provider is written separately through the worker's WriteOutput.
                  foreach (var s in status)
                  {
                     this.WriteOutput(s);
                  }

               }
            }
            catch (VimException exc)
            {
               // Only VimException is handed to the shared error service; other exceptions
               // propagate out of the worker.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exc);
            }
            // No tasks are created because results were already written, so null is returned on
            // every path.
            return null;
         }
      }

      /// <summary>
      /// The cmdlet logic is implemented in GetVasaProviderWorker
      /// This method is needed only because the cmdlet base class is StorageCmdletBase 
      /// that provides IUseCLICommunicator implementation.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVasaProvider class");
      }

      #region ParallelConnectionExecutor

      /// <summary>
      /// Called per connection; ParameterSetName comes from PowerShell so the worker knows which of
      /// the two queries to run.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVasaProviderWorker(ParameterSetName, Name, Id, Refresh, moList, connectionId, outputSink);
      }

      #endregion

      /// <summary>
      /// Name and Id sit in different parameter sets, so at most one of these checks runs; each
      /// passes the requested values together with the reflected VIObject Name or Id property to
      /// ReportErrorIfNotFound.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if (Name != null)
         {
            _outputHelper.ReportErrorIfNotFound(Name, typeof(Sdk.Types.V1.VIObject).GetProperty("Name"));
         }
         if (Id != null)
         {
            _outputHelper.ReportErrorIfNotFound(Id, typeof(Sdk.Types.V1.VIObject).GetProperty("Id"));
         }
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
   }
}
