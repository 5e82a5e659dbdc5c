using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Util10;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Impl.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1.Vsan;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Retrieves the impact assessment of evacuating a host.
   /// </para>
   /// <para type="description">
   /// <para>
   /// The Get-VsanWhatIfEvacuationResult cmdlet retrieves the impact assessment of evacuating data from VMHost(s). Runs a series
   /// of tests and returns a VsanEvacuationPlan object with the results.The impact assessment includes testing whether both of
   /// the following are true: 
   /// <list type="bullet">
   /// <item> VSAN objects should remain accessible during the evacuation and afterwards. </item>
   /// <item> The host should be able to enter maintenance mode successfully given the specific evacuation mode. </item>
   /// </list>
   /// </para>
   /// </para>
   /// </summary>
   /// <example>
   /// <code>C:\PS>Get-VsanWhatIfEvacuationResult -VMHost 10.45.148.45 -EvacuationMode EnsureAccessibility </code>
   /// <para>
   /// Retrieves the impact of the evacuation performed on the VMHost 10.45.148.45 with the evacuation mode EnsureAccessibility. 
   /// </para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanEvacuationPlan", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanEvacuationPlan))]
   public class GetVsanWhatIfEvacuationResult : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      #region Cmdlet Parameters

      /// <summary>
      /// <para type="description">
      /// The target type of entity used for the impact assessment of evacuation.Currently only supports VMHost type. 
      /// </para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VMHost))]
      public VIObjectCore[] Entity { get; set; }

      /// <summary>
      /// <para type="description">
      /// VSAN evacuation mode to test. If not set all the following modes are included in the return value:
      /// "NoAction", "EnsureAccessibility", "EvacuateAllData".
      /// <list type="bullet">
      /// <item> NoAction: No data is migrated.</item>
      /// <item> EnsureAccessibility: Specifies whether or not to evacuate data before entering maintenance mode in order to 
      /// guarantee accessibility to the VMs after the host has entered maintenance mode.</item>
      /// <item> EvacuateAllData: All the data is migrated to other hosts before the host goes into maintenance mode. </item>
      /// </list>
      /// </para>
      /// </summary>
      [Parameter]
      public VsanDataMigrationMode[] EvacuationMode { get; set; }

      /// <summary>
      /// <para type="description">
      /// The VIServers on which you want to run the cmdlet. If no value is passed to this parameter, the command
      /// runs on the default servers. For more information about default servers, see the description of
      /// Connect-VIServer.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      #endregion

      #region Cmdlet Logic

      /// <summary>
      /// Builds the list of managed objects this cmdlet works on from the Entity parameter, and the
      /// parameter name reported alongside them.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var managedObjectList = new List<VIObjectCoreInterop>();

         var parameterList = new List<string>();

         // Entity is only read when it holds a value. With no entity the list stays empty and the
         // null branch below is taken.
         if (Entity.HasValue())
         {
            managedObjectList.AddRange(Entity.ConvertToVersion<VIObjectCoreInterop>());
            parameterList.Add("Entity");
         }

         // An empty list becomes null, with a null parameter name, so no objects are reported
         // rather than an empty set.
         if (managedObjectList.Count > 0)
         {
            moList = managedObjectList;
            // Only "Entity" can be added here, so the joined name is always that single word.
            parameterName = string.Join(", ", parameterList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Set to true here, while the other cmdlets in this folder set it to false.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// <para type="description">The actual logic of the cmdlet.</para>
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The parallel path routes all work through CreateWorker and the worker's DoWork, so this
         // override only throws.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanWhatIfEvacuationResultWorker class");
      }

      #endregion

      #region IParallelCmdlet members
      public EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList is replaced with an empty list, because the worker constructor calls
         // FindAll on it.
         return new GetVsanWhatIfEvacuationResultWorker(outputSink, connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            EvacuationMode, ParameterSetName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Implementation

      /// <summary>
      /// Runs once per connection; it holds copies of the parameter values taken when it was
      /// created.
      /// </summary>
      public class GetVsanWhatIfEvacuationResultWorker : StorageCmdletWorker
      {
         private readonly VIObjectCoreInterop[] _entity;
         private readonly VsanDataMigrationMode[] _evacuationMode;
         private string _parameterSetName;

         public GetVsanWhatIfEvacuationResultWorker(ThreadSafeList outputSink, string connectionId,
            List<VIObjectCoreInterop> moList,
            VsanDataMigrationMode[] evacuationMode, string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _parameterSetName = parameterSetName;
            // Null entries are dropped, so _entity holds only the non-null objects from moList.
            // The ConvertAll call maps each item to itself.
            _entity = moList.FindAll(mo => mo != null).ConvertAll(mo => mo).ToArray();
            // A null array is passed on unchanged. The parameter help says that with no mode
            // given, all modes appear in the result.
            _evacuationMode = evacuationMode;
         }

         /// <summary>
         /// <para type="description">The actual logic of the cmdlet.</para>
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            VsanService service = Client.VsanService;
            // The interop array is passed where the service expects VIObjectCore; this relies on
            // the interop type converting to it.
            VIObjectCore[] vsanEntities = _entity;

            var result = service.GetVsanEvacuationPlan(vsanEntities, _evacuationMode);
            // Each plan is written as its own pipeline object. This loop does not guard against a
            // null result, unlike the other workers.
            foreach (var vsanEvacuationPlanInterop in result)
            {
               WriteOutput(vsanEvacuationPlanInterop);
            }

            // Output goes through WriteOutput, and no task is returned to wait on.
            return null;
         }
      }

      #endregion
   }
}
