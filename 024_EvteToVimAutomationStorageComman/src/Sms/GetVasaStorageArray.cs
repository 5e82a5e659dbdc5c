/*
 * Implements a Get cmdlet that lists VASA storage arrays across connected servers, selected by
 * name with optional VASA provider and VVol storage container filters, by id, or by SCSI LUN.
 * GetMoListFromCmdletParameter gathers the Lun, VasaProvider and StorageContainer arguments into
 * one object list. CreateWorker gives each connection a GetVasaStorageArrayWorker holding the
 * parameter set name, Name, Id, Refresh and that list. The worker sorts the list back into typed
 * arrays for the chosen SMS service query and writes the result. EndProcessingErrorHandled then
 * passes any requested names or ids to the output helper's not-found reporting.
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
   [Cmdlet(VerbsCommon.Get, Constants.Sms.VasaStorageArray, DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VasaStorageArray))]
   public class GetVasaStorageArray : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Parameter properties

      /// <summary>
      /// The three parameter set names; the worker's switch uses the same constants, so each set
      /// maps to exactly one service query.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";
      private const string LunParamset = "GetByLun";

      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// The Provider alias lets this be bound as -Provider. It belongs only to the Default set and
      /// reaches the worker through the object list, not as a field of its own.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [Alias("Provider")]
      [ObnArgumentTransformation(typeof(VasaProvider), Critical = true)]
      public VasaProvider[] VasaProvider { get; set; }

      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// Like VasaProvider and StorageContainer, the LUNs reach the worker only through the object
      /// list built below.
      /// </summary>
      [Parameter(ParameterSetName = LunParamset)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(ScsiLun), Critical = true)]
      public ScsiLun[] Lun { get; set; }

      [Parameter(ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(typeof(VvolStorageContainer), Critical = true)]
      public VvolStorageContainer[] StorageContainer { get; set; }

      [Parameter]
      public SwitchParameter Refresh { get; set; }

      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region Protected methods
      /// <summary>
      /// Concatenates Lun, then VasaProvider, then StorageContainer objects into one list and
      /// records which arguments supplied them. For example, two providers and one container give a
      /// three-object list and parameterName "VasaProvider,StorageContainer"; with none given,
      /// moList stays null and parameterName is empty.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moList2 = new List<VIObjectCoreInterop>();
         // Out parameters must be assigned on every path; null is kept unless at least one object
         // is collected.
         moList = null;
         List<string> parameters = new List<string>();

         if (!CommonUtil.IsEmpty(Lun))
         {
            moList2.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Lun).ToArray());
            parameters.Add("Lun");
         }

         if (!CommonUtil.IsEmpty(VasaProvider))
         {
            moList2.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VasaProvider).ToArray());
            parameters.Add("VasaProvider");
         }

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
      /// Per-connection worker; the object list arrives mixed, so each branch filters it by runtime
      /// type before calling the service.
      /// </summary>
      public class GetVasaStorageArrayWorker : StorageCmdletWorker
      {
         private readonly string _parameterSetName;
         private readonly string[] _name;
         private readonly string[] _id;
         private readonly bool _refresh;
         public GetVasaStorageArrayWorker(string parameterSetName, string[] name, string[] id,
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
               System.Collections.Generic.IEnumerable<VasaStorageArray> s;
               switch (_parameterSetName)
               {
                  case DefaultParamSet:
                     // Splits the mixed list: providers and containers go to separate arrays and
                     // anything else is skipped. A null list gives two empty arrays, so only Name
                     // narrows the query.
                     List<VasaProvider> providers = new List<VasaProvider>();
                     List<VvolStorageContainer> containers = new List<VvolStorageContainer>();
                     if (moList != null)
                     {
                        foreach (VIObjectCoreInterop mo in moList)
                        {
                           if (mo is VasaProvider)
                           {
                              providers.Add((mo as VasaProvider));
                           }
                           else if (mo is VvolStorageContainer)
                           {
                              containers.Add((mo as VvolStorageContainer));
                           }
                        }
                     }
                     // Name, providers and containers are sent together in one query along with
                     // the Refresh flag.
                     s = Client.SmsStorageService.GetVasaStorageArray(_name,
                        providers.ToArray(), containers.ToArray(), _refresh);
                     break;

                  case IdParamSet:
                     s = Client.SmsStorageService.GetVasaStorageArrayById(_id, _refresh);
                     break;

                  // Keeps only the ScsiLun entries, which come from the Lun argument, the sole
                  // object source in this parameter set.
                  case LunParamset:
                     List<ScsiLun> luns = new List<ScsiLun>();
                     foreach (VIObjectCoreInterop mo in moList)
                     {
                        if (mo is ScsiLun)
                        {
                           luns.Add(mo as ScsiLun);
                        }
                     }
                     s = Client.SmsStorageService.GetVasaStorageArrayByLun(
                        luns.ToArray(), _refresh);
                     break;

                  // Any other parameter set name leaves s null, so nothing is written.
                  default:
                     s = null;
                     break;
               }

               if (s != null)
               {
                  // Unlike the provider cmdlet, the whole result sequence is passed in one call
                  // together with a true flag rather than item by item.
                  this.WriteOutput(s, true);
               }
            }
            catch (VimException exc)
            {
               // Only VimException is handed to the shared error service; other exceptions
               // propagate out of the worker.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(exc);
            }
            // No tasks are produced because results were written directly, so null is returned on
            // every path.
            return null;
         }
      }

      /// <summary>
      /// The cmdlet logic is implemented in GetVasaStorageArrayWorker
      /// This method is needed only because the cmdlet base class is StorageCmdletBase 
      /// that provides IUseCLICommunicator implementation.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVasaStorageArray class");
      }

      #endregion

      #region ParallelConnectionExecutor

      /// <summary>
      /// Called per connection with that connection's id, output sink and object list; Lun,
      /// VasaProvider and StorageContainer are not passed separately because they travel in moList.
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVasaStorageArrayWorker(ParameterSetName, Name, Id, Refresh, moList, connectionId, outputSink);
      }
      #endregion

      /// <summary>
      /// Name and Id belong to different parameter sets, so at most one of these checks runs; each
      /// passes the requested values with the reflected VIObject Name or Id property to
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
