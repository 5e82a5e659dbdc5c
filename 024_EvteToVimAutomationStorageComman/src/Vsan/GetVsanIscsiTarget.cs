namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;

   using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps;
   using EvteTo.VimAutomation.Storage.Commands.Util;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
   using ViInterop = EvteTo.VimAutomation.ViCore.Interop.V1;
   using ViTypes = EvteTo.VimAutomation.ViCore.Types.V1;
   using CommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;

   /// <summary>
   /// Retrieves iSCSI target on the VSAN cluster.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VsanIscsiTarget", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanIscsiTarget))]
   public class GetVsanIscsiTarget : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// Parameter set names are compared against ParameterSetName in the worker's switch, so
      /// renaming either constant without updating the worker leaves no list to enumerate.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      #region Cmdlet Parameters

      /// <summary>
      /// The Cluster parameter
      /// </summary>
      [Parameter(
         ValueFromPipeline = true,
         ParameterSetName = DefaultParamSet)]
      [ObnArgumentTransformation(typeof(ViTypes.Inventory.Cluster), Critical = true)]
      public ViTypes.Inventory.Cluster[] Cluster { get; set; }

      /// <summary>
      /// The Name parameter
      /// </summary>
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty()]
      [Alias("Alias")]
      public string[] Name { get; set; }

      /// <summary>
      /// The IscsiQualifiedName parameter
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] IscsiQualifiedName { get; set; }

      /// <summary>
      /// The Id parameter
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty()]
      public string[] Id { get; set; }

      /// <summary>
      /// The Server parameter.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(ViTypes.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public ViTypes.VIServer[] Server { get; set; }

      #endregion

      /// <summary>
      /// Main work functionality of the cmdlet.
      /// </summary>
      /// <param name="client">A reference to the client interface. The client can be used to make requests to Storage Service.</param>
      /// <param name="moList">The list of all the MoTypes resolved on this server and version.</param>
      /// <returns>List of TaskInterops</returns>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         // Work runs per connection through CreateWorker and the nested worker, so this base
         // override is never meant to be reached.
         throw new NotImplementedException(
            "The cmdlet logic is implemented in GetVsanIscsiTargetWorker class");
      }

      /// <summary>
      /// Resolve all objects or containers resolved from cmdlet specific parameters
      /// </summary>
      /// <param name="moList">The output array of managed objects or containers</param>
      /// <param name="parameterName">The output parameter name through which we resolved the output</param>
      /// <param name="isServerParameterObnOnly">Only 'Server' parameter specified</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> returnObject = new List<VIObjectCoreInterop>();
         List<string> parameterNames = new List<string>();
         // Only Cluster contributes managed objects here; Name, IscsiQualifiedName and Id are
         // passed to the worker as filters, not resolved as objects.
         if (CommonUtil.HasValue(Cluster))
         {
            parameterNames.Add("Cluster");
            returnObject.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }

         // When no cluster was given, both outputs are null rather than an empty list, so the base
         // class treats the call as having no object-based input.
         if (returnObject.Count > 0)
         {
            moList = returnObject;
            // Joined without a space, so with one parameter the name is just "Cluster".
            parameterName = String.Join(",", parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Cluster is the only object-typed input, so this result is never Server-only.
         isServerParameterObnOnly = false;
      }

      protected override void EndProcessingErrorHandled()
      {
         // Report errors for input values that don't match in name and id
         _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         base.EndProcessingErrorHandled();
      }

      /// <summary>
      /// Create an instance of the worker
      /// </summary>
      /// <param name="outputSink">The place where the worker wants to sync output</param>
      /// <param name="connectionId">The server connection id</param>
      /// <param name="moList">The list of mos who needs to be processed</param>
      public CmdletWorker CreateWorker(
         ThreadSafeList outputSink,
         string connectionId,
         List<VIObjectCoreInterop> moList)
      {
         // A null mo list is replaced by an empty one so the worker's FindAll in its constructor
         // always has a list to scan.
         return new GetVsanIscsiTargetWorker(outputSink,
                                             connectionId,
                                             CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()),
                                             Name,
                                             IscsiQualifiedName,
                                             Id,
                                             ParameterSetName);
      }

      #region ParallelConnectionExecutor Members

      /// <summary>
      /// Workers route output through this member so that writing to the pipeline goes through the
      /// cmdlet.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region GetVsanIscsiTargetWorker Class

      /// <summary>
      /// Implements the work functionality of GetVsanIscsiTarget cmdlet
      /// </summary>
      public class GetVsanIscsiTargetWorker : StorageCmdletWorker
      {
         /// <summary>
         /// Holds the filters and parameter set name for one server connection, taken from the
         /// cmdlet when the worker is created.
         /// </summary>
         public GetVsanIscsiTargetWorker(
             ThreadSafeList outputSink,
             string connectionId,
             List<VIObjectCoreInterop> moList,
             string[] nameFilters,
             string[] iqnFilters,
             string[] idFilters,
             string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _nameFilters = nameFilters;
            _iqnFilters = iqnFilters;
            _idFilters = idFilters;
            _parameterSetName = parameterSetName;
            // Only cluster entries are kept; any other type in the list is dropped, and an empty
            // list gives an empty array.
            _cluster = moList.FindAll(mo => mo is EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop).
              ConvertAll(mo => mo as EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop).ToArray();
         }

         /// <summary>
         /// Implements the work functionality of the cmdlet
         /// </summary>
         /// <param name="moList">The mos passed to the worker for processing</param>
         /// <returns>List of all the tasks triggered until work done</returns>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanIscsiTargetInterop> vitList;
            // The parameter set decides whether the query uses the cluster and name/IQN filters or
            // looks targets up by id alone.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  vitList = Client.VsanService.GetVsanIscsiTarget(
                      _cluster,
                      _nameFilters,
                      _iqnFilters);
                  break;
               case IdParamSet:
                  vitList = Client.VsanService.GetVsanIscsiTargetById(_idFilters);
                  break;
               // Any other set name leaves the list null, and the foreach below then throws.
               default:
                  vitList = null;
                  break;
            }


            foreach (VsanIscsiTargetInterop vit in vitList)
            {
               WriteOutput(vit);
            }

            // No tasks are started, so there is nothing to return.
            return null;
         }

         private readonly string[] _nameFilters;
         private readonly string[] _iqnFilters;
         private readonly string[] _idFilters;
         private readonly string _parameterSetName;
         private readonly EvteTo.VimAutomation.ViCore.Interop.V1.Inventory.ClusterInterop[] _cluster;
      }

      #endregion
   }
}
