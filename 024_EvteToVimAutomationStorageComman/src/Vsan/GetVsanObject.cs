namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;

   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps;
   using EvteTo.VimAutomation.Storage.Commands.Util;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
   using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
   using ViInterop = EvteTo.VimAutomation.ViCore.Interop.V1;
   using ViTypes = EvteTo.VimAutomation.ViCore.Types.V1;
   using Inventory = EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
   using CommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;

   /// <summary>
   /// Gets VsanObject of VSAN cluster.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VsanObject", DefaultParameterSetName = DefaultParameterSet)]
   [OutputType(typeof(VsanObject))]
   public class GetVsanObject : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      #region Private Consts

      private const string DefaultParameterSet = "Default";
      /// <summary>
      /// Must match the ParameterSetName in the Id parameter's attribute, since the worker switches
      /// on this exact string.
      /// </summary>
      private const string IdParameterSet = "ById";

      #endregion

      #region Cmdlet Parameters

      /// <summary>
      /// The Cluster paramter
      /// </summary>
      [Parameter(
         ValueFromPipeline = true,
         ParameterSetName = DefaultParameterSet,
         Position = 0)]
      [ValidateNotNullOrEmpty()]
      [ObnArgumentTransformation(typeof(ViTypes.Inventory.Cluster), Critical = true)]
      public ViTypes.Inventory.Cluster[] Cluster { get; set; }


      /// <summary>
      /// The Id parameter.
      /// </summary>
      [Parameter(
         ParameterSetName = IdParameterSet,
         Mandatory = true,
         Position = 0)]
      [ValidateNotNullOrEmpty()]
      public string[] Id { get; set; }

      /// <summary>
      /// The Type parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [ValidateNotNullOrEmpty()]
      public VsanObjectType[] Type { get; set; }

      /// <summary>
      /// The Vm parameter.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [ValidateNotNullOrEmpty()]
      [ObnArgumentTransformation(typeof(ViTypes.Inventory.VirtualMachine), Critical = true)]
      public ViTypes.Inventory.VirtualMachine[] VM { get; set; }

      /// <summary>
      /// The VsanDisk parameter
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [ValidateNotNullOrEmpty]
      public VsanDisk[] VsanDisk { get; set; }

      /// <summary>
      /// The VsanStoragePoolDisk parameter
      /// </summary>
      [Parameter(ParameterSetName = DefaultParameterSet)]
      [ValidateNotNullOrEmpty]
      public VsanStoragePoolDisk[] VsanStoragePoolDisk { get; set; }

      /// <summary>
      /// The Server parameter.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty()]
      [ObnArgumentTransformation(typeof(ViTypes.VIServer), Critical = true)]
      public ViTypes.VIServer[] Server { get; set; }

      #endregion

      #region BaseCmdlet Members

      /// <summary>
      /// A place where cmdlets can define validations on parameters
      /// that cannot be expressed in simple Pre-defined attributes.
      /// Throw an exception someplace close to where the error occured
      /// so it can easily be deduced where to look.
      /// </summary>
      /// <returns>
      /// if false: Validation errors should be handled in the derived cmdlet, or suppressed in the derived cmdlet.
      /// If true: Validation errors are written to the Error stream and cause the cmdlet to terminate.
      /// </returns>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // 'cacheDisk' not supported in VsanDisk param
         if (VsanDisk != null)
         {
            // Reads IsCacheDisk.Value directly, so every disk passed in must have that flag set; a
            // cache disk anywhere in the array rejects the whole call.
            if (Array.Exists<VsanDisk>(VsanDisk, d => d.IsCacheDisk.Value))
            {
               throw new ParameterBindingException(Resources.Strings.Vsan_GetVsanObject_CacheDiskInVsanDiskParam);
            }
         }

         // Reached only when no cache disk was passed, including when VsanDisk is omitted.
         return true;
      }

      /// <summary>
      /// Main work functionality of the cmdlet.
      /// </summary>
      /// <param name="client">A reference to the client interface. The client can be used to make requests to Storage Service.</param>
      /// <param name="moList">The list of all the MoTypes resolved on this server and version.</param>
      /// <returns>List of TaskInterops.</returns>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         // Work runs per connection through CreateWorker and GetVsanObjectWorker, so this base
         // override is never meant to be reached.
         throw new NotImplementedException(
            "The cmdlet logic is implemented in GetVsanObjectWorker class.");
      }

      /// <summary>
      /// Resolve all objects or containers resolved from cmdlet specific parameters.
      /// </summary>
      /// <param name="moList">The output array of managed objects or containers.</param>
      /// <param name="parameterName">The output parameter name through which we resolved the output.</param>
      /// <param name="isServerParameterObnOnly">Only 'Server' parameter specified.</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         // Clusters, VMs, vSAN disks and storage pool disks all go into one list; the worker
         // splits them back out by runtime type.
         List<VIObjectCoreInterop> returnObject = new List<VIObjectCoreInterop>();

         List<string> parameterNames = new List<string>();
         if (CommonUtil.HasValue(Cluster))
         {
            parameterNames.Add("Cluster");
            returnObject.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }

         if (CommonUtil.HasValue(VM))
         {
            parameterNames.Add("VM");
            returnObject.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VM));
         }

         if (CommonUtil.HasValue(VsanDisk))
         {
            parameterNames.Add("VsanDisk");
            returnObject.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanDisk));
         }

         if (CommonUtil.HasValue(VsanStoragePoolDisk))
         {
            parameterNames.Add("VsanStoragePoolDisk");
            returnObject.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanStoragePoolDisk));
         }

         // When none of the object parameters was given, both outputs are null so the base class
         // sees no object-based input.
         if (returnObject.Count > 0)
         {
            moList = returnObject;
            // Names are joined with ", ", so with Cluster and VM both given the result is
            // "Cluster, VM".
            parameterName = String.Join(", ", parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Only the object parameters feed this list, so the result is never Server-only.
         isServerParameterObnOnly = false;
      }

      #endregion

      #region ParallelConnectionExecutor Members

      /// <summary>
      /// Create an instance of the worker.
      /// </summary>
      /// <param name="outputSync">The place where the worker wants to sync output.</param>
      /// <param name="connectionId">The server connection id.</param>
      /// <param name="moList">The list of mos who needs to be processed.</param>
      public EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker CreateWorker(
         ThreadSafeList outputSync,
         string connectionId,
         List<VIObjectCoreInterop> moList)
      {
         // Only Id and Type are passed as plain values; clusters, VMs and disks travel inside the
         // mo list.
         return new GetVsanObjectWorker(outputSync,
                                        connectionId,
                                        CommonUtil.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(moList ?? new List<VIObjectCoreInterop>()),
                                        Id,
                                        Type,
                                        ParameterSetName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region GetVsanObjectWorker Class

      /// <summary>
      /// Implements the work functionality of the GetVsanObject cmdlet.
      /// </summary>
      public class GetVsanObjectWorker : StorageCmdletWorker
      {
         #region Constructors

         /// <summary>
         /// Initializes a new instance of the <see cref="GetVsanObjectWorker"/> class.
         /// </summary>
         /// <param name="outputSink">The output sync.</param>
         /// <param name="connectionId">The connection id.</param>
         /// <param name="moList">The mo list.</param>
         /// <param name="id">The id parameter.</param>
         /// <param name="type">The type parameter.</param>
         /// <param name="parameterSetName">The parameter set name.</param>
         public GetVsanObjectWorker(
            ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList,
            string[] id,
            VsanObjectType[] type,
            string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            // Each typed array below is built from the shared mo list by type test, so an input
            // whose type is not listed here is dropped without error.
            _id = id;
            _type = type;
            _vm = moList.FindAll(mo => mo is ViInterop.Inventory.VirtualMachineInterop).
               ConvertAll(mo => mo as ViInterop.Inventory.VirtualMachineInterop).ToArray();
            _vsanDisk = moList.FindAll(mo => mo is VsanDiskInterop).
               ConvertAll(mo => mo as VsanDiskInterop).ToArray();
            _vsanStoragePoolDisk = moList.FindAll(mo => mo is VsanStoragePoolDiskInterop).
               ConvertAll(mo => mo as VsanStoragePoolDiskInterop).ToArray();
            _parameterSetName = parameterSetName;
            // A parameter that was not given yields an empty array rather than null.
            _cluster = moList.FindAll(mo => mo is ViInterop.Inventory.ClusterInterop).
            ConvertAll(mo => mo as ViInterop.Inventory.ClusterInterop).ToArray();
         }

         #endregion

         #region Worker Members

         /// <summary>
         /// Implements the work functionality of the cmdlet.
         /// </summary>
         /// <param name="moList">The mos passed to the worker for processing.</param>
         /// <returns>List of all the tasks triggered until work done.</returns>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanObjectInterop> voList;
            // In the default set all four object arrays and the type filter go to one call; in the
            // id set only the ids are used.
            switch (_parameterSetName)
            {
               case DefaultParameterSet:
                  voList = Client.VsanService.GetVsanObject(
                     _cluster,
                     _vm,
                     _vsanDisk,
                     _vsanStoragePoolDisk,
                     _type);
                  break;
               case IdParameterSet:
                  voList = Client.VsanService.GetVsanObjectById(_id);
                  break;
               // Any other set name leaves the list null, and the foreach below then throws.
               default:
                  voList = null;
                  break;
            }

            // Write objects to output
            foreach (VsanObjectInterop o in voList)
            {
               WriteOutput(o);
            }

            // No tasks are started, so there is nothing to return.
            return null;
         }
         #endregion

         /// <summary>
         /// <para type="description">Parameter for filtering by Id.</para>
         /// </summary>
         private readonly string[] _id;
         private readonly Inventory.ClusterInterop[] _cluster;
         private readonly string _parameterSetName;
         private readonly VsanObjectType[] _type;
         private readonly Inventory.VirtualMachineInterop[] _vm;
         private readonly VsanDiskInterop[] _vsanDisk;
         private readonly VsanStoragePoolDiskInterop[] _vsanStoragePoolDisk;
      }
      #endregion
   }
}
