using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using CmdletUtil = EvteTo.VimAutomation.Storage.Commands.Util;
using VCommon = EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.IoFilter
{
   /// <summary>
   /// <para type="synopsis">
   /// Retrieves the list of installed I/O filters on the cluster.
   /// </para>
   /// <para type="description">
   /// The Get-VAIOFilter cmdlet retrieves information about the installed I/O filters on the
   /// cluster.
   /// It provides parameters to retrieve the I/O filters based on their name, identifier, or
   /// Cluster object.
   /// </para>
   /// <example>
   ///   <code>
   /// PS &gt; Get-Cluster -Server $srv | Get-VAIOFilter
   /// </code>
   /// 
   /// <para>This command retrieves the list of installed I/O filters on the cluster.</para>
   /// </example>
   /// <example>
   ///   <code>
   /// PS &gt; Get-VAIOFilter -Server $srv -Name "DemoFilter"
   /// </code>
   /// 
   /// <para>This command retrieves the I/O filter with the name DemoFilter.</para>
   /// </example>
   /// <example>
   ///   <code>
   /// PS &gt; Get-VAIOFilter -Server $srv -Id "com.evteto.iofilter.sample"
   /// </code>
   /// 
   /// <para>This command retrieves the I/O filter having the ID com.evteto.iofilter.sample.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.Get,
      "VAIOFilter",
      DefaultParameterSetName = "Default",
      ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(VAIOFilter))]
   public class GetVAIOFilter : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Parameters
      /// <summary>
      /// <para type="description">
      /// Get IO filter by name.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = "Default",
                 Position = 0)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// Get IO filter by cluster.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = "Default",
                 ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// Get IO filter by Id.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = "GetById",
                 Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specify the servers, on which you want to run the cmdlet.
      /// If no value is given to this parameter, the command runs on the default servers.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region Cmdlet logic

      /// <summary>
      /// <para type="description">
      /// This method parses the cmdlet parameters and returns the VIObjectCoreInterop object.
      /// </para>
      /// </summary>
      /// <param name="moList">
      /// List of MoRefs for the optional parameters:
      /// <para>1) Index-0 corresponds to the Cluster objects</para>
      /// </param>
      /// <param name="parameterName">Name of the cmdlet parameter to which the returned
      /// VIObjectCoreInterop belongs"</param>
      /// <param name="isServerParameterObnOnly">This out parameter determines whether
      /// task will run on specified OBNs or on default servers</param>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         // Only Cluster feeds this list; Name and Id are passed straight to the worker instead.
         var foundMoList = new List<VIObjectCoreInterop>();

         moList = null;
         var parameterNames = new List<string>();
         // IsEmpty covers both a null and an empty Cluster array.
         if (!CommonUtil.IsEmpty(Cluster))
         {
            foundMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster).ToArray());
            parameterNames.Add("Cluster");
         }

         if (foundMoList.Count != 0)
         {
            moList = foundMoList.ToArray();
         }

         parameterName = String.Join(",", parameterNames.ToArray());
         // False means the run is not limited to the servers that own the given objects.
         isServerParameterObnOnly = false;
      }
      #endregion

      #region Additional private helper methods

      /// <summary>
      /// <para type="description">
      /// This wrapper method calls the object's class WriteObject method in order to enable mocking
      /// WriteObject() during unit testing.
      /// </para>
      /// </summary>
      ///
      /// <param name="obj">
      /// Object which needs to be written.
      /// </param>
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// The cmdlet logic is not executed here but in the GetVAIOFilterWorker class.
      /// </summary>
      ///
      /// <param name="client">The StorageService instance to be used for executing the cmdlet</param>
      /// <param name="moList">Array of MoRefs of type Cluster for which the cmdlet will run
      /// </param>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(
          StorageClient client,
          List<VIObjectCoreInterop> moList)
      {
         // The parallel path through CreateWorker is used instead of this method, so reaching it
         // is an error.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVAIOFilterWorker class");
      }

      /// <summary>
      /// <para type="description">
      /// This method creates instances of the GetVAIOFilterWorker class that will be executed in
      /// parallel connections to all the target connected servers.
      /// </para>
      /// </summary>
      ///
      /// <param name="outputSink">A thread-safe collection to be used for storing cmdlet output.</param>
      /// <param name="connectionId">Id of the target ViServer connection .</param>
      /// <param name="moList">List of IOFilterService MoRefs.</param>
      ///
      /// <returns>
      /// An instance of GetVAIOFilterWorker with the corresponding input parameters.
      /// </returns>
      public CmdletWorker CreateWorker(
         ThreadSafeList outputSink,
         string connectionId,
         List<VIObjectCoreInterop> moList)
      {
         // Each connection gets its own worker with the same Name and Id filters and that
         // connection's objects.
         return new GetVAIOFilterWorker(Name, Id,
            moList,
            connectionId,
            outputSink);
      }

      /// <summary>
      ///<para type="description">
      ///This method handles the errors in case the specified entity was not found.
      /// </para>
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // Only filters the user actually passed are checked, so an unset parameter never reports
         // a missing item.
         if (Name != null)
         {
            // Each requested name with no matching output is reported as not found.
            _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         }

         if (Id != null)
         {
            // Ids are checked separately from names; the two belong to different parameter sets.
            _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         }
      }

      #endregion

      /// <summary>
      /// This inner class contains the logic executed inside each parallel runspace.
      /// </summary>
      public class GetVAIOFilterWorker : Storage.Commands.Util.StorageCmdletWorker
      {
         /// <summary>
         /// The filter arrays are kept as given, and null means no filtering on that property.
         /// </summary>
         private readonly string[] _name;
         private readonly string[] _id;

         /// <summary>
         /// Constructor for the GetVAIOFilterWorker class.
         /// It sets the values of the private fields to the input parameter values.
         /// </summary>
         /// <param name="name">Name of the VAIO filter.</param>
         /// <param name="id"> Id of the VAIO filter.</param>
         /// <param name="moList">List of IOFilterService MoRefs.</param>
         /// <param name="connectionId">Id of the target ViServer connection.</param>
         /// <param name="outputSink">A thread-safe collection to be used for storing cmdlet output.</param>
         public GetVAIOFilterWorker(string[] name,
            string[] id,
            List<VIObjectCoreInterop> moList,
            string connectionId,
            Sdk.Util10.ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            _name = name;
            _id = id;
         }

         /// <summary>
         /// This method implements the cmdlet functionality. It is executed for each
         /// root parameter type object (e.g. different cluster) passed
         /// as a value to this cmdlet's Cluster parameter.
         /// </summary>
         /// <param name="moList">List of IOFilterService MoRefs.</param>
         /// <returns><c>List of TaskInterop</c> objects</returns>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(
            List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               // Null is passed through when no clusters were bound, which is not the same as an
               // empty array.
               Cluster[] clusterArr = null;
               if (moList != null)
               {
                  var clusterList = new List<Cluster>();
                  foreach (var cluster in moList)
                  {
                     // The "as" cast turns any entry that is not a Cluster into null inside the
                     // array instead of throwing.
                     clusterList.Add(cluster as Cluster);
                  }

                  clusterArr = clusterList.ToArray();
               }

               // Cluster, name and id filters all go to the service in one call.
               IEnumerable<VAIOFilterInterop> ioFilters = Client.IOFilterService.GetIOFilter(clusterArr, _name, _id);

               // A null result counts as no filters found; the not-found errors are raised later
               // in EndProcessingErrorHandled.
               if (ioFilters != null)
               {
                  foreach (var ioFilter in ioFilters)
                  {
                     WriteOutput(ioFilter);
                  }
               }
            }
            catch (VimException e)
            {
               // The error is recorded, and the worker still returns normally so other connections
               // can finish.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            return null;
         }
      }
   }
}
