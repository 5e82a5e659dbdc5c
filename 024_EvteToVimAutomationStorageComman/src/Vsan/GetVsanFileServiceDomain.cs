/*
 * Retrieves vSAN file service domains through a connection, filtered by name and cluster or looked
 * up by ID. The cmdlet turns its Cluster argument into a managed-object list. CreateWorker builds
 * a worker for a given connection from that list, the Name and Id values and the bound parameter
 * set name. The worker picks a service call from the set name and writes every returned domain to
 * output. The cmdlet's own DoWork only throws, so all lookups run in the worker.
 */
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
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System.Collections;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Returns the file service domain(s).
   /// </para>
   /// </summary>
   /// <example>
   /// <code>C:\PS>Get-VsanFileServiceDomain -Name FileServiceDomainTest</code>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanFileServiceDomain", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanFileServiceDomain))]
   public class GetVsanFileServiceDomain : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// Id is mandatory only in this set, so passing -Id binds here, and the worker then calls the
      /// by-ID service method instead of the name and cluster query.
      /// </summary>
      private const string ID_PARAMETER_SET = "ById";

      #region Cmdlet Parameters

      /// <summary>
      /// <para type="description">
      /// The name of the returned vSAN file service domain.
      /// </para>
      /// </summary>
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specifies a vSAN Cluster to operate on file service domain of this cluster.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      [ValidateNotNullOrEmpty]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// The GUID of FileServiceDomain object, also named UUID.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = ID_PARAMETER_SET, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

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
      /// <para type="description">The actual logic of the cmdlet.</para>
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Results are produced only by the worker from CreateWorker; a direct call to this method
         // fails with an exception instead of returning nothing.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanFileServiceDomainWorker class");
      }

      /// <summary>
      /// Builds the managed-object list and the comma-joined parameter name from -Cluster. It is
      /// the only source of clusters that later reach the worker.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var managedObjectList = new List<VIObjectCoreInterop>();

         var parameterList = new List<string>();

         // Only Cluster feeds the list; Name and Id are sent to the worker as plain filters and
         // never become managed objects.
         if (Cluster.HasValue())
         {
            parameterList.Add("Cluster");
            managedObjectList.AddRange(Cluster.ConvertToVersion<VIObjectCoreInterop>());
         }

         // An empty list is reported as null, not as an empty list. For example, with no -Cluster
         // both moList and parameterName come out null.
         if (managedObjectList.Count > 0)
         {
            moList = managedObjectList;
            parameterName = string.Join(",", parameterList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = false;
      }
      #endregion

      #region IParallelCmdlet members

      /// <summary>
      /// moList can be null, as when no cluster was given, so it is replaced with an empty list
      /// before the downcast. The worker then finds no clusters and holds an empty cluster array.
      /// </summary>
      public EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVsanFileServiceDomainWorker(outputSink, connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            Name, Id, ParameterSetName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Implementation

      public class GetVsanFileServiceDomainWorker : StorageCmdletWorker
      {
         /// <summary>
         /// Name filters as bound; null when -Name was not passed.
         /// </summary>
         private readonly string[] _name;
         private readonly string[] _id;
         /// <summary>
         /// Chooses the service call in DoWork; it is the cmdlet's ParameterSetName when the worker
         /// was created.
         /// </summary>
         private readonly string _parameterSetName;
         private readonly ClusterInterop[] _cluster;

         public GetVsanFileServiceDomainWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList,
            string[] name, string[] id, string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _name = name;
            _id = id;
            _parameterSetName = parameterSetName;
            // Keeps only ClusterInterop entries from moList. A list with two clusters yields an
            // array of length 2, and an empty list yields an empty array.
            _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
         }

         /// <summary>
         /// <para type="description">The actual logic of the cmdlet.</para>
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanFileServiceDomainInterop> fileServiceDomaines;
            // The default set filters by name and cluster together. The ID set passes only the Id
            // values and ignores any clusters in moList.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  fileServiceDomaines = Client.VsanService.GetVsanFileServiceDomain(_name, _cluster);
                  break;
               case ID_PARAMETER_SET:
                  fileServiceDomaines = Client.VsanService.GetVsanFileServiceDomainById(_id);
                  break;
               // An unknown parameter set name leaves the result null, and nothing is written.
               default:
                  fileServiceDomaines = null;
                  break;
            }

            // A null result from the switch above is skipped, so no output is written for it.
            if (fileServiceDomaines != null)
            {
               foreach (var fileServiceDomainInterop in fileServiceDomaines)
               {
                  WriteOutput(fileServiceDomainInterop);
               }
            }

            // Returns null, since every domain has already been written out through WriteOutput
            // and there is no task to hand back.
            return null;
         }
      }

      #endregion
   }
}
