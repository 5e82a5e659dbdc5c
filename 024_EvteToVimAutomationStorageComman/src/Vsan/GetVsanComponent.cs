/*
 * Gets vSAN components, either for given disks, storage pool disks and vSAN objects, or by
 * component ID. GetMoListFromCmdletParameter merges the three object parameters into one list and
 * records which of them were used. CreateWorker hands that list, the parameter set name and the
 * IDs to a private worker for each connection. The worker sorts the list back into the three kinds
 * by interop type. It then calls the vSAN service by object or by ID, according to the parameter
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{

   [Cmdlet(VerbsCommon.Get, "VsanComponent", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanComponent))]
   public class GetVsanComponent : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Param sets

      /// <summary>
      /// These names are the cases in the worker's switch; Id belongs only to ById, and the three
      /// object parameters belong only to Default.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "ById";

      #endregion

      #region Parameters

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanDisk[] VsanDisk { get; set; }

      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanStoragePoolDisk[] VsanStoragePoolDisk { get; set; }

      [Parameter(ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public EvteTo.VimAutomation.Storage.Types.V1.Vsan.VsanObject[] VsanObject { get; set; }

      [Parameter(ParameterSetName = IdParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      #endregion

      #region overrides
      /// <summary>
      /// The three object parameters are appended in a fixed order: disks, then pool disks, then
      /// objects.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var cmdletVIObjectsList = new List<VIObjectCoreInterop>();
         var calledParameterNames = new List<string>();
         if (CommonUtil.HasValue(VsanDisk))
         {
            calledParameterNames.Add("VsanDisk");
            cmdletVIObjectsList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanDisk));
         }
         if (CommonUtil.HasValue(VsanStoragePoolDisk))
         {
            calledParameterNames.Add("VsanStoragePoolDisk");
            cmdletVIObjectsList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanStoragePoolDisk));
         }
         if (CommonUtil.HasValue(VsanObject))
         {
            calledParameterNames.Add("VsanObject");
            cmdletVIObjectsList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanObject));
         }

         // parameterName joins the parameters that had values: giving VsanDisk and VsanObject
         // yields "VsanDisk,VsanObject". In the ById set none of them has a value, so moList and
         // parameterName are both null.
         if (cmdletVIObjectsList.Count > 0)
         {
            moList = cmdletVIObjectsList;
            parameterName = string.Join(",", calledParameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }
         isServerParameterObnOnly = false;
      }

      #endregion

      #region ParallelConnectionExecutor implementation

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList becomes an empty list; the IDs travel as an argument because they are
         // strings, not objects.
         return new GetVsanComponentWorker(ParameterSetName,
                  VsanDisk, VsanStoragePoolDisk, VsanObject, Id,
                  outputSink,
                  connectionId,
                  (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>()
                  );
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Cmdlet unit test purpose bypasses Do not remove!!

      /// <summary>
      /// The work runs in GetVsanComponentWorker, so reaching this override throws.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanComponent class");
      }

      #endregion

      #region Worker
      /// <summary>
      /// Holds the inputs for one connection and turns them into a single service call.
      /// </summary>
      private class GetVsanComponentWorker : StorageCmdletWorker
      {
         #region Private members

         private readonly string _parameterSetName;
         private VsanDisk[] _vsanDisk;
         private VsanStoragePoolDisk[] _vsanStoragePoolDisk;
         private VsanObject[] _vsanObject;
         private string[] _ids;

         #endregion

         #region Constructor

         public GetVsanComponentWorker(string ParameterSetName,
            VsanDisk[] VsanDisk,
            VsanStoragePoolDisk[] VsanStoragePoolDisk,
            VsanObject[] VsanObject,
            string[] Ids,
            ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList
            )
            : base(outputSink, connectionId, moList)
         {
            _parameterSetName = ParameterSetName;
            // Each array is filled by interop type from moList. A list of one disk and two objects
            // gives arrays of length one, zero and two.
            _vsanDisk = moList.FindAll(mo => mo is VsanDiskInterop).ConvertAll(mo => mo as VsanDiskInterop).ToArray();
            _vsanStoragePoolDisk = moList.FindAll(mo => mo is VsanStoragePoolDiskInterop).ConvertAll(mo => mo as VsanStoragePoolDiskInterop).ToArray();
            _vsanObject = moList.FindAll(mo => mo is VsanObjectInterop).ConvertAll(mo => mo as VsanObjectInterop).ToArray();
            // Ids is kept as given and can be null in the Default set.
            _ids = Ids;
         }
         #endregion

         #region CmdletWorker overrides

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanComponentInterop> components = null;
            // Default queries by the three object arrays and ById by the ID strings; any other
            // name leaves components null.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  components = Client.VsanService.GetVsanComponent(_vsanDisk, _vsanStoragePoolDisk, _vsanObject);
                  break;
               case IdParamSet:
                  components = Client.VsanService.GetVsanComponentById(_ids);
                  break;
               default:
                  components = null;
                  break;
            }
            // Each component is written as an item of its own.
            base.WriteOutput(components, true);
            // Components are written as data, so no tasks are returned.
            return null;
         }

         #endregion
      }
      #endregion
   }
}
