using System;
using System.Collections;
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
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Returns all fault domains or the fault domains of a HA cluster. 
   /// </para>
   /// <para type="description">
   /// <para>
   /// Retrieves all fault domains or the fault domains from the clusters and hosts passed to the -Cluster and -VMHost parameters. 
   /// </para>
   /// </para>
   /// </summary>
   /// <example>
   /// <code>
   /// C:\PS> Get-VsanFaultDomain -VMHost <IPAddress or HostName>
   /// </code>
   /// <para>
   /// Retrieves a fault domains in the host whose IPAddress is <IPAddress or HostName>.
   /// </para>
   /// </example>
   /// <example>
   /// <code>
   /// C:\PS> Get-VsanFaultDomain -Cluster <ClusterName>
   /// </code>
   /// <para>
   /// Retrieves the fault domains for a VSAN cluster with a name that matches <ClusterName>.
   /// </para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanFaultDomain", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanFaultDomain))]
   public class GetVsanFaultDomain : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      /// <summary>
      /// Names the parameter sets. DoWork switches on these same strings, so a renamed set must
      /// also be renamed there.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      #region Cmdlet Parameters

      /// <summary>
      /// <para type="description">
      /// Specifies a cluster that can be vSAN enabled from which to retrieve the fault domains.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specifies a HOST from which to retrieve the fault domains.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VMHost), Critical = true)]
      public VMHost[] VMHost { get; set; }

      /// <summary>
      /// <para type="description">
      /// The name of the returned vSAN fault domain.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// The IDs of the returned vSAN fault domain.
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = IdParamSet)]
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
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanFaultDomainWorker class");
      }

      /// <summary>
      /// Cluster and VMHost values together make one object list. Name and Id are filters handed to
      /// the worker instead.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var managedObjectList = new List<VIObjectCoreInterop>();

         var parameterList = new List<string>();

         if (Cluster.HasValue())
         {
            parameterList.Add("Cluster");
            // Clusters are added before hosts, so "Cluster" comes first in the joined parameter
            // name, for example "Cluster,VMHost".
            managedObjectList.AddRange(Cluster.ConvertToVersion<VIObjectCoreInterop>());
         }

         if (VMHost.HasValue())
         {
            parameterList.Add("VMHost");
            managedObjectList.AddRange(VMHost.ConvertToVersion<VIObjectCoreInterop>());
         }

         // With neither Cluster nor VMHost given, null is reported, and CreateWorker then
         // substitutes an empty list.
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

         // False here, unlike the evacuation cmdlet, which sets it to true.
         isServerParameterObnOnly = false;
      }
      #endregion

      #region IParallelCmdlet members

      /// <summary>
      /// Runs after all workers finish. Each Name or Id filter that matched no object is reported
      /// as an error, checked against the VIObject Name and Id properties.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // When not all of the entities that are used to filter the cmdlet output
         // are found, report an error.
         _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         // The Id check follows the Name check, so any Name errors are reported first.
         _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));

         // The base handling runs last, after the not-found errors are reported.
         base.EndProcessingErrorHandled();
      }

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // A null moList becomes an empty list, so the worker's FindAll calls always have a list
         // to work on.
         return new GetVsanFaultDomainWorker(outputSink, connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(), Name, Id, ParameterSetName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Implementation

      public class GetVsanFaultDomainWorker : StorageCmdletWorker
      {
         private readonly string[] _nameFilters;
         private readonly string[] _idFilters;
         private readonly string _parameterSetName;

         private readonly ClusterInterop[] _cluster;
         private readonly VMHostInterop[] _vmHost;

         public GetVsanFaultDomainWorker(ThreadSafeList outputSink, string connectionId,
            List<VIObjectCoreInterop> moList,
            string[] nameFilters, string[] idFilters, string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _nameFilters = nameFilters;
            _idFilters = idFilters;
            _parameterSetName = parameterSetName;

            // Objects are split by runtime type. Anything that is neither a ClusterInterop nor a
            // VMHostInterop is ignored, and either array may be empty.
            _cluster = moList.FindAll(mo => mo is ClusterInterop).ConvertAll(mo => mo as ClusterInterop).ToArray();
            _vmHost = moList.FindAll(mo => mo is VMHostInterop).ConvertAll(mo => mo as VMHostInterop).ToArray();
         }

         /// <summary>
         /// <para type="description">The actual logic of the cmdlet.</para>
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            IEnumerable<VsanFaultDomainInterop> faultDomains;

            // Selects the service call by parameter set name. An unknown set name produces no
            // output and no error.
            switch (_parameterSetName)
            {
               case DefaultParamSet:
                  // Name filters apply only in the default set, together with any clusters and
                  // hosts.
                  faultDomains = Client.VsanService.GetVsanFaultDomain(_cluster, _vmHost, _nameFilters);

                  break;
               case IdParamSet:
                  // The Id set ignores Cluster, VMHost and Name; only the ids reach the service.
                  faultDomains = Client.VsanService.GetVsanFaultDomainById(_idFilters);

                  break;
               default:
                  faultDomains = null;
                  break;
            }

            // A null result, as from the default case, writes nothing.
            if (faultDomains != null)
            {
               foreach (var faultDomainInterop in faultDomains)
               {
                  WriteOutput(faultDomainInterop);
               }
            }


            return null;
         }
      }

      #endregion
   }
}
