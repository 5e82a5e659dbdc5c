using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VIServer = EvteTo.VimAutomation.ViCore.Types.V1.VIServer;


namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Returns vSAN disks in vSAN disk groups.</para>
   /// <para type="description">The Get-VsanDisk cmdlet returns all member disks of a vSAN disk group if no input is taken as parameter or all vSAN disks in the disk groups provided as input or all the vSAN disks that matches as a input.</para>
   /// </summary>
   /// <example>
   ///   <para>Example 1</para>
   ///   <para>PS C:\> Get-VsanDisk</para>
   ///   <para>Returns all member disks of a vSAN disk group.</para>
   /// </example>
   /// <example>
   ///   <para>Example 2</para>
   ///   <para>PS C:\> Get-VsanDisk -VsanDiskGroup $diskGroup</para>
   ///   <para>Returns all the vSAN disks in the disk groups provided as input.</para>
   /// </example> 
   /// <example>
   ///   <para>Example 3</para>
   ///   <para>PS C:\> Get-VsanDisk -Id $diskId</para>
   ///   <para>Returns the vSAN disk for the matching ID.</para>
   /// </example> 
   [Cmdlet(VerbsCommon.Get, "VsanDisk", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanDisk))]   
   public class GetVsanDisk : StorageCmdletBase, ParallelConnectionExecutor
   {        
      #region Worker
      /// <summary>
      /// Per-connection worker. The cmdlet's DoWork throws, so the queries for every parameter set
      /// run here.
      /// </summary>
      private class GetVsanDiskWorker : StorageCmdletWorker
      {
         private readonly string _parameterSetName;

         private readonly string[] _id;

         private readonly string[] _canonicalName;

         private readonly VsanDiskGroup[] _vsanDiskGroup;

         private VMHost[] _vmHost;

         public GetVsanDiskWorker(
            string parameterSetName,
            string[] id,
            string[] canonicalName,
            ThreadSafeList outputSink,
            string connectionId,
            List<VIObjectCoreInterop> moList)
            : base(
               outputSink,
               connectionId,
               moList)
         {
            _parameterSetName = parameterSetName;
            _id = id;
            _canonicalName = canonicalName;
            // Keeps only VsanDiskGroup and VMHost entries from moList, each as its own array. A
            // type with no entries gives an empty array.
            _vsanDiskGroup = moList.FindAll(mo => mo is VsanDiskGroup).ConvertAll(mo => mo as VsanDiskGroup).ToArray();
            _vmHost = moList.FindAll(mo => mo is VMHost).ConvertAll(mo => mo as VMHost).ToArray();
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanDiskInterop> result;
            // The case labels must match the constants in the Parameter attributes. An unmatched
            // set name gives a null result.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  // A call with no arguments lands here, with both _canonicalName and
                  // _vsanDiskGroup empty or null. Either one alone narrows the result.
                  result = Client.VsanService.GetVsanDisk(_canonicalName, _vsanDiskGroup);
                  break;

               case IdParamSet:
                  // ById passes only the ids. Canonical names and the object list are ignored.
                  result = Client.VsanService.GetVsanDiskById(_id);
                  break;

               case ByHostParameterSetName:
                  // The argument order differs from the Default call: hosts come first, then
                  // canonical names.
                  result = Client.VsanService.GetVsanDiskByVMHost(_vmHost, _canonicalName);
                  break;

               default:
                  result = null;
                  break;
            }

            WriteOutput(result, true);
            // Only reads disks and starts no task, so no task list is returned.
            return null;
         }
      }
      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// The cmdlet attribute's DefaultParameterSetName and the worker's switch both depend on
      /// these exact strings.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "ById";
      private const string ByHostParameterSetName = "ByHost";

      /// <summary>
      /// <para type="description">Specifies vCenter Server systems for which to perform the operation.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vSAN disk groups from which to filter the disks.</para>
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Alias("DiskGroup")]
      [Parameter(ValueFromPipeline = true, ParameterSetName = DefaultParamSet)]
      public Types.V1.Vsan.VsanDiskGroup[] VsanDiskGroup { get; set; }

      /// <summary>
      /// <para type="description">Specifies the name of the disks to filter</para>
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [Parameter(ParameterSetName = ByHostParameterSetName)]
      public string[] CanonicalName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the IDs of the vSAN disks to retrieve.</para>
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(Mandatory = true, ParameterSetName = IdParamSet)]
      public string[] Id { get; set; }

      /// <summary>
      ///  <para type="description">
      ///  Specifies hosts for which to perform the operation. User can set the default value of VMHost using Set-PowerCLIConfiguration cmdlet
      ///  </para>
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(Mandatory = true,
                 ValueFromPipeline = true,
                 ParameterSetName = ByHostParameterSetName)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      [ViParameter(Mandatory = true)]
      public VMHost[] VMHost { get; set; }
      #endregion

      /// <summary>
      /// Gathers VsanDiskGroup and VMHost input as managed objects. parameterName joins the names
      /// present, for example "VsanDiskGroup". With neither given, as in ById or a bare call, both
      /// outputs are null.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var returnObjects = new List<VIObjectCoreInterop>();
         var parameters = new List<string>();
         if (CommonUtil.HasValue(VsanDiskGroup))
         {
            parameters.Add("VsanDiskGroup");
            returnObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanDiskGroup));
         }
         if (CommonUtil.HasValue(VMHost))
         {
            parameters.Add("VMHost");
            returnObjects.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VMHost));
         }
         if (returnObjects.Count > 0)
         {
            moList = returnObjects;
            parameterName = string.Join(",", parameters.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = false;
      }

      protected override void EndProcessingErrorHandled()
      {
         // Once all output is written, reports requested Id and CanonicalName values against
         // VIObject properties of the same name, then defers to the base handling.
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         _outputHelper.ReportErrorIfNotFound(CanonicalName, typeof(VIObject).GetProperty("CanonicalName"));
         base.EndProcessingErrorHandled();
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanDiskWorker class");
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // This worker takes the parameter set name first, unlike the other workers here. A null
         // list becomes empty so the worker's FindAll calls have a list to run on.
         return new GetVsanDiskWorker(
            ParameterSetName,
            Id,
            CanonicalName,
            outputSink,
            connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>());
      }
      
      /// <summary>
      /// Writes the object as it is to the pipeline through WriteObject.
      /// </summary>
      public void WriteOutput(object obj)
      {
         this.WriteObject(obj);
      }
   }
}
