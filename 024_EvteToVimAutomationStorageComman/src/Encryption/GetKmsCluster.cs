using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Storage.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
   /// <summary>
   /// <para type="synopsis">Retrieves the KmsClusterInformation about a specific KmsCluster or the list of KmsClusters</para>
   /// <para type="description">The Get-KmsCluster cmdlet retrieves the information about a specific KmsCluster or the list of KmsClusters available</para>
   /// </summary>
   /// <example>
   ///      <para>--------------------------Example--- 1-------------------------------</para>
   ///      <para>PS C:\>Get-KmsCluster </para>
   ///      <para>         This commanlet retrieves all the KmsCluster (s) in the system</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------Example--- 2-------------------------------</para>
   ///      <para>PS C:\>Get-KmsCluster -Name test-cluster</para>
   ///      <para>         This commanlet retrieves only the KmsCluster for the name specified</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------Example--- 3-------------------------------</para>
   ///      <para>PS C:\>Get-KmsCluster -Server $targetServer </para>
   ///      <para>         This commanlet gets all KmsClusters from the serers specified in $targetServer</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------Example--- 4-------------------------------</para>
   ///      <para>PS C:\> Get-KmsCluster -Id KmsCluster-140f9509-b7ff-4cdf-a27d-75c3c0e97ce6</para> 
   ///      <para>This commanlet gets the KmsClsuters by Id</para>
   /// </example>
   /// <para type="link">about_PowerCLI_Optimized_Names</para>
   [Cmdlet(VerbsCommon.Get, "KmsCluster", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster))]
   public class GetKmsCluster : StorageCmdletBase,
      ParallelConnectionExecutor
   {

      /// <summary>
      /// Name is optional within the Default set, so a call with no Name passes null through to the
      /// worker and the service receives null rather than an empty list.
      /// </summary>
      [Parameter(ParameterSetName = "Default", Position = 0)]
      [ValidateNotNullOrEmpty]
      public String[] Name { get; set; }

      /// <summary>
      /// Id alone forms the GetById parameter set, so it cannot be combined with Name in the same
      /// call.
      /// </summary>
      [Parameter(ParameterSetName = "GetById", Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(global::EvteTo.VimAutomation.ViCore.Types.V1.VIServer), Critical = true)]
      public global::EvteTo.VimAutomation.ViCore.Types.V1.VIServer[] Server { get; set; }


      /// <summary>
      /// This cmdlet takes no managed objects from its parameters, so moList always comes back null
      /// and parameterName always comes back empty; only Server drives which connections are
      /// queried.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var tmpMoList = new List<VIObjectCoreInterop>();

         moList = null;

         List<string> tmpList = new List<string>();

         if (tmpMoList.Count != 0)
         {
            moList = tmpMoList.ToArray();
         }

         parameterName = string.Join(",", tmpList.ToArray());

         // list of mo types that support ONLY Server parameter
         isServerParameterObnOnly = false;
      }
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Work runs per connection through CreateWorker, which is why the base single-client path
      /// throws here.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         throw new NotImplementedException("The cmdlet logic is implemented in GetKmsClusterWorker class");
      }

      public CmdletWorker CreateWorker(
       ThreadSafeList outputSink,
       string connectionId,
       List<VIObjectCoreInterop> moList
        )
      {
         // ParameterSetName is passed in as a string so the worker can pick the lookup by name or
         // by id without access to the cmdlet.
         return new GetKmsClusterWorker(ParameterSetName, Name, Id, moList, connectionId, outputSink);
      }

      /// <summary>
      /// This runs after all connections finish, so a name or id that no server returned is
      /// reported once, not once for each server.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if (Name != null)
         {
            _outputHelper
               .ReportErrorIfNotFound(Name, typeof(EvteTo.VimAutomation.Sdk.Types.V1.VIObject)
               .GetProperty("Name"));
         }
         if (Id != null)
         {
            _outputHelper
               .ReportErrorIfNotFound(Id, typeof(EvteTo.VimAutomation.Sdk.Types.V1.VIObject)
               .GetProperty("Id"));
         }
      }
      /// <summary>
      /// The class for serial execution.
      /// </summary>
      public class GetKmsClusterWorker : StorageCmdletWorker
      {

         private readonly string[] _name;
         private readonly string[] _id;
         private readonly string _parameterSet;
         public GetKmsClusterWorker(
            string paramaterSet,
            string[] name,
            string[] id,
            List<VIObjectCoreInterop> moList,
            string connectionId,
            ThreadSafeList outputSink)
            : base(outputSink, connectionId, moList)
         {
            _parameterSet = paramaterSet;
            _name = name;
            _id = id;
         }

         protected override List<EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop> DoWork(List<EvteTo.VimAutomation.ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<KmsClusterInterop> result = null;
               // Only "Default" and "GetById" are handled here; any other set name leaves result
               // null, and the HasValue check below then writes nothing.
               switch (_parameterSet)
               {
                  case "Default":
                     result = Client.EncryptionService.GetKmsCluster(_name);
                     break;
                  case "GetById":
                     result = Client.EncryptionService.GetKmsClusterById(_id);
                     break;
               }
               // The result may be null or empty when nothing matches; missing names or ids are
               // reported later in EndProcessingErrorHandled, not here.
               if (result.HasValue())
               {
                  foreach (KmsClusterInterop entry in result)
                  {
                     WriteOutput(entry);

                  }
               }
            }

            catch (VimException ve)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
            }
            // Null means no tasks are produced; every result is written directly as it is read.
            return null;
         }
      }
   }
}
