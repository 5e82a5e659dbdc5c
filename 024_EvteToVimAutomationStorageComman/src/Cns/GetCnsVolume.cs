using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Commands.Cmdlets;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns {
   /// <summary>
   /// This cmdlet is used to retrieve  properties of Cns volumes.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "CnsVolume", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(CnsVolume))]
   public class GetCnsVolume : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// Parameter set names are compared against ParameterSetName in the worker's switch, so
      /// renaming one here without updating the attribute references would send the worker to its
      /// default branch.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      #region Cmdlet parameters
      /// <summary>
      /// <para type="description">
      /// Filters by one or more volume types.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public CnsVolumeType[] CnsVolumeType { get; set; }

      /// <summary>
      /// <para type="description">
      /// Filters by one or more names.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// Filters by one or more ids.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// <para type="description">
      /// Filters the results to only include disks that reside in a particular datastore.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Datastore), Critical = true)]
      [ValidateNotNullOrEmpty]
      public Datastore[] Datastore { get; set; }

      /// <summary>
      /// <para type="description">
      /// The vCenter servers on which to run the cmdlet. If this parameter is not set, the
      /// cmdlet will run on the default servers.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region Overrides
      /// <summary>
      /// Each cmdlet has overload (or pseudo-overload) of this method.
      /// It is the method that implements the logic of the cmdlet.
      /// </summary>
      /// <param name="client">the client instance of this cmdlet</param>
      /// <param name="moList">the list of datastores to filter by</param>
      /// <returns>list of TaskInterop</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The base DoWork is never the execution path here; because the cmdlet implements
         // ParallelConnectionExecutor, each connection runs a GetCnsVolumeWorker created by
         // CreateWorker instead.
         throw new NotImplementedException("The cmdlet logic is implemented in GetCnsVolumeWorker class");
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // Only Datastore contributes objects; Name, Id and CnsVolumeType are passed to the worker
         // as plain filters rather than resolved as managed objects.
         List<VIObjectCoreInterop> tmpMos = new List<VIObjectCoreInterop>();
         List<string> paramList = new List<string>();

         if (CommonUtil.HasValue(Datastore)) {
            paramList.Add("Datastore");
            tmpMos.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Datastore));
         }

         // With no datastore filter, moList and parameterName are both null, so the base class
         // does not tie execution to any particular object's server.
         if (tmpMos.Count > 0) {
            moList = tmpMos;
            parameterName = string.Join(",", paramList.ToArray());
         }
         else {
            moList = null;
            parameterName = null;
         }
         // False lets the Server parameter take effect alongside any datastore objects instead of
         // being used only for name resolution.
         isServerParameterObnOnly = false;
      }

      public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList) {
         // A null moList is replaced with an empty list because the worker constructor calls
         // FindAll on it unconditionally.
         return new GetCnsVolumeWorker(outputSink, connectionId,
             CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()),
             Name, Id, CnsVolumeType, ParameterSetName);
      }

      #endregion

      #region Overridden methods

      public void WriteOutput(object obj) {
         WriteObject(obj);
      }

      #endregion
      /// <summary>
      /// worker class
      /// </summary>
      public class GetCnsVolumeWorker : StorageCmdletWorker {

         private readonly string[] _nameFilters;
         private readonly string[] _id;
         private readonly string _parameterSetName;
         private readonly Datastore[] _datastore;
         private readonly CnsVolumeType[] _cnsVolumeType;

         public GetCnsVolumeWorker(ThreadSafeList outputSink, string connectionId,
            List<VIObjectCoreInterop> moList, string[] nameFilters, string[] idFilters,CnsVolumeType[] cnsVolumeType,string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _nameFilters = nameFilters;
            _id = idFilters;
            _cnsVolumeType = cnsVolumeType;
            _parameterSetName = parameterSetName;
            // Only Datastore entries are kept; an empty moList yields an empty array, which is
            // still passed through to the service query.
            _datastore = moList.FindAll(mo => (mo is Datastore)).ConvertAll(mo => (Datastore)mo).ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<CnsVolumeInterop> cnsVolumes;
            switch (_parameterSetName)
            {
               // In the default set, the name, type and datastore filters are all forwarded
               // together, and any of them may be null when not supplied.
               case DefaultParamSet:
                  cnsVolumes = Client.CnsService.GetCnsVolume(_nameFilters, _cnsVolumeType, _datastore);
                  break;
               case IdParamSet:
                  cnsVolumes = Client.CnsService.GetCnsVolumeById(_id);
                  break;
               // An unknown parameter set leaves cnsVolumes null, and the foreach below would then
               // throw NullReferenceException.
               default:
                  cnsVolumes = null;
                  break;
            }
            // Each volume is written as it is enumerated rather than collected first, so results
            // stream to the pipeline.
            foreach (CnsVolumeInterop cns in cnsVolumes)
            {
               WriteOutput(cns);
            }
            return null;
         }
      }
   }
}
