using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using SdkTaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using SdkVIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Util
{
	/// <summary>
	/// CmdletWorker Implementation class for all Storage cmdlets.
	/// </summary>
	public abstract class StorageCmdletWorker : CmdletWorker
   {
      /// <summary>
      /// Performs the work which is specific for this <code>StorageCmdletWorker</code>.
      /// </summary>
      /// <param name="moList"></param>
      /// <returns>A List of Tasks or null</returns>
      protected abstract List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList);

      #region Constructors

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="outputSink">
      /// The ThreadSafeList used to store the output for this CmdletWorker
      /// </param>
      /// <param name="connectionId">
      /// The id of the connection for which this CmdletWorker performs work
      /// </param>
      /// <param name="moList">
      /// The MOs for which this CmdletWorker performs work
      /// </param>
      protected StorageCmdletWorker(
         ThreadSafeList outputSink,
         string connectionId,
         List<SdkVIObjectCoreInterop> moList)
         : base(outputSink, connectionId, moList)
      {
         // The client is looked up once at construction time, so a worker always uses the client
         // that existed for its connection when it was created.
         _client = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(ConnectionId);
      }

      #endregion

      #region Properties

      /// <summary>
      /// Returns the client associated with this worker
      /// </summary>
      protected virtual StorageClient Client => _client;

      #endregion

      #region Overrides and fields

      protected sealed override List<SdkTaskInterop> DoWork(List<SdkVIObjectCoreInterop> moList)
      {
         // With a null client the connectivity check is skipped and the derived DoWork still runs.
         if (Client != null)
         {
            // The connection is checked before any derived work begins.
            Client.VIClient.ConnectivityService.TryVerifyIsConnected();
         }

         // SDK-level objects are downcast to ViCore types on the way in and the returned tasks are
         // upcast back to the SDK task type.
         return DoWork(moList.DowncastList<SdkVIObjectCoreInterop, VIObjectCoreInterop>())
                      .UpcastList<TaskInterop, SdkTaskInterop>();
      }

      private readonly StorageClient _client;

      #endregion
   }
}
