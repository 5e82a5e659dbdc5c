using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using Task = EvteTo.VimAutomation.ViCore.Interop.V1.Task.TaskInterop;
using InteropEvteTo = EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
   /// <summary>
   /// <para type="description">The Get-KeyManagementServer cmdlet retrieves KMS instance registered in VC and by providing key provider if any.</para>
   /// <example>
   ///   <code>PS C:\> Get-KeyManagementServer -KeyProvider $provider -Name $kmsName</code>
   ///   <para>This command retrieves and displays KMS instance registered in VC by provider id and returns KeyManagementServer object.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "KeyManagementServer",
      DefaultParameterSetName = "Default", SupportsShouldProcess = false,
      ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof (KeyManagementServer))]
   public class GetKeyManagementServer : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region Constants

      private const string ByIdParamSet = "GetById";

      private const string ByAddrParamSet = "GetByAddress";

      #endregion

      #region Parameters

      /// <summary>
      /// Specifies the name for a Key Management Server (KMS). This name uniquely identifies the KMS instance in EvteTo vSphere.
      /// </summary>
      [Parameter(Position = 0, ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      [Alias("Alias")]
      public string[] Name { get; set; }

      /// <summary>
      /// Specifies the key provider instance from which the Key Management Server(KMS) cluster is to be found.
      /// </summary>
      [Parameter(Position = 1, ValueFromPipeline = true, ParameterSetName = "Default")]
      [Alias("KmsCluster")]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(new[] { typeof(KeyProvider) }, Critical = true)]
      public KeyProvider[] KeyProvider { get; set; }

      /// <summary>
      /// Search for KMS instance registered in VC based on Address.
      /// </summary>
      [Parameter(ParameterSetName = Commands.Cmdlets.Encryption.GetKeyManagementServer.ByAddrParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Address { get; set; }

      /// <summary>
      /// Search for KMS instance registered in VC based on ID.
      /// </summary>
      [Parameter(ParameterSetName = Commands.Cmdlets.Encryption.GetKeyManagementServer.ByIdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      ///  Optional parameter. Vcenter server that will be used when searching for the given object. If more than one connection is present in the $global:DefaultVIServers then Server parameter is mandatory.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      #region Cmdlet implementation

      /// <summary>
      /// Collects the managed objects to process from the cmdlet parameters.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                        out string parameterName,
                                                        out bool isServerParameterObnOnly)
      {
         // Only KeyProvider supplies managed objects. Name, Address and Id are filters passed to
         // the worker and are never resolved as objects.
         List<VIObjectCoreInterop> moGroup = new List<VIObjectCoreInterop>();
         moList = null;

         List<string> names = new List<string>();

         if (CommonUtil.HasValue(KeyProvider))
         {
            moGroup.AddRange(KeyProvider.ConvertToVersion<VIObjectCoreInterop>().ToArray());
            names.Add("KeyProvider");
         }

         if (moGroup.Count > 0)
         {
            // moList stays null when no KeyProvider is given. A nonempty moGroup is copied to an
            // array, which meets the IList out parameter.
            moList = moGroup.ToArray();
         }

         // With no KeyProvider this gives an empty string; otherwise it gives "KeyProvider".
         parameterName = string.Join(",", names.ToArray());

         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Writes the given object to the output pipeline.
      /// </summary>
      /// <param name="obj">Object to return</param>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// Implements cmdlet main functionality.
      /// NOTE: Intentionally throws NotImplementedException()
      /// The processing logic is implemented in ConnectionProcessor and GetKeyManagementServerWorker
      /// </summary>
      protected override List<Sdk.Interop.V1.Task.TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // The parallel path goes through CreateWorker instead, so this method must never be
         // reached.
         throw new NotImplementedException("The cmdlet logic is implemented in GetKeyManagementServerWorker class");
      }

      /// <summary>
      /// At the end_process command needs to confirm what inputs weren't successfully processed.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // Each given Name, Id or Address that matched no output object is reported as not found.
         // VIObject's Name and Id properties are used to compare, while Address uses
         // KeyManagementServer's property.
         _outputHelper.ReportErrorIfNotFound(Name, typeof (VIObject).GetProperty("Name"));
         _outputHelper.ReportErrorIfNotFound(Id, typeof (VIObject).GetProperty("Id"));
         _outputHelper.ReportErrorIfNotFound(Address, typeof (KeyManagementServer).GetProperty("Address"));
      }

      #endregion

      #region Parallel wrapper classes

      /// <summary>
      /// Creates a worker used by the ParallelConnectionProcessor
      /// </summary>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // One worker is created per connection. The parameter values are copied into it so that
         // it does not read cmdlet state from another thread.
         return new GetKeyManagementServerWorker(this.ParameterSetName, Name, Address, KeyProvider, Id, moList, connectionId, outputSink);
      }

      public class GetKeyManagementServerWorker : StorageCmdletWorker
      {
         private readonly string[] _name;

                  private readonly string[] _address;

         private readonly KeyProvider[] _keyProvider;

         private readonly string[] _id;

         private readonly string _parameterSet;

         /// <summary>
         /// Each array may be null when its parameter was not bound; the service calls receive them
         /// exactly as given.
         /// </summary>
         public GetKeyManagementServerWorker(string paramaterSet, string[] name, string[] address,
            KeyProvider[] keyProvider, string[] id, List<VIObjectCoreInterop> moList, string connectionId,
            ThreadSafeList outputSink) : base(outputSink, connectionId, moList)
         {
            _parameterSet = paramaterSet;
            _name = name;
            _address = address;
            _keyProvider = keyProvider;
            _id = id;
         }

         protected override List<Task> DoWork(List<InteropEvteTo.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<KeyManagementServerInterop> result = null;
               // For any other parameter set result stays null and nothing is written.
               switch (_parameterSet)
               {
                  // Default and GetByAddress share one query, and whichever of name, address or
                  // provider is unset goes as null.
                  case "Default":
                  case Commands.Cmdlets.Encryption.GetKeyManagementServer.ByAddrParamSet:
                  {
                     result = Client.EncryptionService.GetKeyManagementServer(_name, _address, _keyProvider);
                     break;
                  }
                  case Commands.Cmdlets.Encryption.GetKeyManagementServer.ByIdParamSet:
                  {
                     result = Client.EncryptionService.GetKeyManagementServerById(_id);
                     break;
                  }
               }

               // A null or empty result writes nothing. Inputs that found no match are reported in
               // EndProcessingErrorHandled instead.
               if (CommonUtil.HasValue(result))
               {
                  foreach (KeyManagementServerInterop item in result)
                  {
                     WriteOutput(item);
                  }
               }
            }
            catch (VimException.VimException grpcException)
            {
               // A VimException on one connection is handed to the error service, so output from
               // the other connections still gets through.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(grpcException);
            }

            return null;
         }
      }

      #endregion
   }
}
