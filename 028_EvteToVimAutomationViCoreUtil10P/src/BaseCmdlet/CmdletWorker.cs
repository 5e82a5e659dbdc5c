using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Util10;
using InteropExtended = EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Generic worker, responsible for all operations against a specified
    /// connection that were invoked during one cmdlet invocation.
    /// </summary>
    public abstract class CmdletWorker : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker
    {
        /// <summary>
        /// Actual implementation of the cmdlet logic. Performs all the operations specified
        /// by the cmdlet invocation.
        /// </summary>
        /// <returns>
        /// Array of started tasks for each managed object in moList. If no tasks were 
        /// started, an empty collection is returned.
        /// </returns>
        protected abstract List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList);

        #region Constructors

        /// <summary>
        /// Initializes a new CmdletWorker instance.
        /// </summary>
        /// <param name="outputSink">Thread-safe list for storing resulting objects.</param>
        /// <param name="connectionId">Connection identifier to work with.</param>
        /// <param name="moList">Managed objects to work with.</param>
        public CmdletWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList) : base(outputSink, connectionId, moList != null ? CommonUtil.UpcastList<VIObjectCoreInterop, InteropExtended.VIObjectCoreInterop>(moList) : null)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the client according to the connection id for this worker.
        /// </summary>
        protected EvteTo.VimAutomation.ViCore.Interop.V1.VIAutomation Client
        {
            // The client is looked up by connection id on every access, not cached.
            get { return Util10.SharedParameterHelper.TryGetClient(ConnectionId); }
        }

        #endregion

        #region CmdletWorker implementation

        protected sealed override List<EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop> DoWork(List<InteropExtended.VIObjectCoreInterop> moList)
        {
            // With no client registered for this connection, the connectivity check is skipped and
            // the work runs anyway.
            if (Client != null)
            {
                Client.ConnectivityService.TryVerifyIsConnected();
            }

            // The base class object list is downcast for the derived worker, and the tasks it
            // returns are upcast back to the base task type.
            return DoWork(moList.DowncastList<InteropExtended.VIObjectCoreInterop, VIObjectCoreInterop>()).UpcastList<TaskInterop, InteropExtended.Task.TaskInterop>();
        }

        #endregion
    }
}
