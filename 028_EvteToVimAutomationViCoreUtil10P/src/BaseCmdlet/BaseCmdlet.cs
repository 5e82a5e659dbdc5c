using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.VM.Guest;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using InteropExtended = EvteTo.VimAutomation.ViCore.Interop.V1;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using Server = EvteTo.VimAutomation.ViCore.Types.V1.VIServer;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using ViError = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViError;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Base class for all Core system cmdlets
    /// </summary>
    public abstract class BaseCmdlet : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.BaseCmdlet
    {
        /// <summary>
        /// Operation Name
        /// </summary>
        protected string _opName;
        /// <summary>
        /// Represents the default client list.
        /// </summary>
        private InteropExtended.VIAutomation[] _defaultClientList;
        /// <summary>
        /// Responsible for parameters' binding, when the cmdlet starts.
        /// </summary>
        protected ParameterBinder _parameterBinder;
        /// <summary>
        /// Helper object to perform run operations on management objects.
        /// </summary>
        protected GenericServerCallHelper _genericServerCallHelper;
        #region Properties

        /// <summary>
        /// An array of types affected by cmdlet execution.
        /// The core service cache will be invalidated for the types contained in this array
        /// at the end of each operation performed against the VIServer.
        /// If the solution-specific cmdlets base class has a different implementation for the 
        /// DowncastAndFilterVIObjects method, this property must not be used.
        /// </summary>
        protected abstract Type[] AffectedObjectTypes
        {
            get;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of BaseCmdlet class
        /// </summary>
        protected BaseCmdlet()
        {
            // The binder is created from the base class's parameter helper, so that helper must
            // already be set when this constructor body runs.
            _parameterBinder = new ParameterBinder(_parameterHelper);
            // The binder reads the cmdlet's properties and session state through this reference,
            // so it has to be set before BindParameters is called.
            _parameterBinder.Cmdlet = this;
            _genericServerCallHelper = new GenericServerCallHelper(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The method implements particular cmdlet processing logic. This is the last
        /// stage of cmdlet handling in the pipeline. All the input validation and necessary pre-operations
        /// have already happened prior to the invocation of this method.
        /// </summary>
        /// <param name="client">
        /// The VIClient object representing the connection to the server against which the operation will be performead.
        /// </param>
        /// <param name="moList">
        /// List if views representing the managed objects, for which cmdlet operation needs to be performed. This should
        /// be used only for pattern operations, where the list needs to be previously downcasted and filtered by 
        /// BaseCmdlet. For other operations this must be an empty collection.
        /// </param>
        /// <returns>
        /// List of tasks started by the cmdlet. If no tasks are started, an empty list is returned.
        /// </returns>
        protected abstract List<InteropExtended.Task.TaskInterop> DoWork(InteropExtended.VIAutomation client, List<InteropExtended.VIObjectCoreInterop> moList);

        /// <summary>
        /// Should disoplay obsolete warnings.
        /// </summary>
        protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;

        /// <summary>
        /// Error handled logic of Begin processing. Invoked by BaseCmdlet to 
        /// perform the error-specific logic of the Begin block.
        /// </summary>
        protected override void BeginProcessingErrorHandled()
        {
            base.BeginProcessingErrorHandled();
            SessionStateManager.SyncDefaultVISeverPSVariables(SessionState, Host);
        }

        /// <summary>
        /// Error handled logic of End processing. Invoked by BaseCmdlet to 
        /// perform the error-specific logic of the End block.
        /// </summary>
        protected override void EndProcessingErrorHandled()
        {
            try
            {
                _messageHelper.LogDebug((string)null);
                base.EndProcessingErrorHandled();
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// Error handled logic of ProcessRecord. Invoked by BaseCmdlet to
        /// perform the error-specific logic of the ProcessRecord block.
        /// </summary>
        protected override void ProcessRecordErrorHandled()
        {
            try
            {
                base.ProcessRecordErrorHandled();
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        protected override void BeforeDoWork(EvteTo.VimAutomation.Sdk.Types.V1.VIConnection connection, List<EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop> moList)
        {
            base.BeforeDoWork(connection, moList);

            if (connection != null)
            {
                // An empty or null AffectedObjectTypes means no cache entries are dropped before
                // or after the work.
                bool isDowncastingRequired = AffectedObjectTypes != null && AffectedObjectTypes.Length > 0;

                // This uses TryGetClient, and the result is used without a null check, so it
                // relies on the connection still having a registered client.
                var client = Util10.SharedParameterHelper.TryGetClient(connection.Id);

                if (isDowncastingRequired)
                {
                    // Dropping cached objects of the affected types before the work means the
                    // operation sees current server state and not copies cached by an earlier
                    // pipeline step.
                    client.MoCacheService.InvalidateCacheByType(AffectedObjectTypes);
                }

                try
                {
                    client.ConnectivityService.TryVerifyIsConnected();
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ViServerConnectionException)
                {
                    // Only Disconnect-VIServer may go on with a dead connection. It still has to
                    // remove that server from the default server variables, or they would keep
                    // pointing at it.
                    if (this.MyInvocation.MyCommand.Name == "Disconnect-VIServer")
                    {
                        VIServerInterop server = ViCoreServiceFactory.ViCoreService.ClientManager.GetServerByConnectionId(client.ConnectionId);

                        // The single default server variable is cleared only when it refers to
                        // this server. A default set to another server is left as it is.
                        if (server == SessionStateManager.GetDefaultVISeverFromPSVariable(this.SessionState))
                        {
                            SessionStateManager.ClearDefaultVISeverPSVariable(this.SessionState);
                        }

                        SessionStateManager.RemoveServerFromDefaultVISeversPSVariable(server, this.SessionState, this.Host);
                    }
                    else
                    {
                        // For every other cmdlet, a lost connection stays a terminating failure
                        // for this connection.
                        throw;
                    }
                }
            }
        }

        protected override void AfterDoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
        {
            if (connection != null)
            {
                var client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connection.Id);
                if (client != null)
                {
                    // When no user session exists, null is logged in place of a session key.
                    _messageHelper.LogDebug(client.ConnectivityService.CurrentUserSession == null ? (string)null : client.ConnectivityService.CurrentUserSession.Key);

                    if (AffectedObjectTypes != null && AffectedObjectTypes.Length > 0)
                    {
                        // The cache is invalidated again after the work, so later reads do not
                        // return objects the operation has just changed.
                        client.MoCacheService.InvalidateCacheByType(AffectedObjectTypes);
                    }
                }
            }
            // The base AfterDoWork runs last, after logging and cache invalidation, even when
            // there is no connection or no client.
            base.AfterDoWork(connection, moList);
        }

        /// <summary>
        /// This is sealed so that derived cmdlets implement only the typed overload. The connection
        /// is resolved to a client here, and the object list is downcast here.
        /// </summary>
        protected sealed override List<TaskInterop> DoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
        {
            InteropExtended.VIAutomation client = null;

            if (connection != null)
            {
                // The client stays null when no connection is given, so derived DoWork
                // implementations must accept a null client.
                client = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connection.Id);
            }

            var castedMoList = moList.DowncastList<VIObjectCoreInterop, InteropExtended.VIObjectCoreInterop>();

            // The tasks come back typed for this layer and are upcast to the base task type that
            // the base class expects.
            return DoWork(client, castedMoList).UpcastList<InteropExtended.Task.TaskInterop, TaskInterop>();
        }

        /// <summary>
        /// The method implements the cache clearing logic. This should be overriden by any cmdlets
        /// that use pipeline-scoped cache.
        /// </summary>
        protected override void ClearPipelineScopedCache()
        {
            foreach (InteropExtended.VIAutomation connectedClient in ViCoreServiceFactory.ViCoreService.ClientManager.ClientList)
            {
                connectedClient.MoCacheService.ClearCache();
            }
        }

        #region Binding

        /// <summary>
        /// Binds all cmdlet's parameters to their relevant values
        /// </summary>
        protected override void BindParameters()
        {
            _parameterBinder.BindParameterList();
        }

        /// <summary>
        /// The method tries to retrieve the list of VIserversDefault connections.
        /// </summary>
        /// <returns>
        /// List with default connection(s).
        /// </returns>
        protected override List<VIConnection> TryGetDefaultConnectionList()
        {
            // The default server list comes from the session variable on every call, so changes
            // made by other commands in the session are picked up.
            var defaultServers = SessionStateManager.GetDefaultVISeversFromPSVariable(this.SessionState);
            var defaultConnections = defaultServers;

            if (defaultConnections == null || defaultConnections.Length == 0)
            {
                // With no default servers, this reports a not-connected error instead of returning
                // an empty list.
                Sdk.Util10Ps.BaseCmdlet.MessageHelper.ThrowNotConnectedError();
            }

            return defaultConnections.UpcastList<Server, VIConnection>();
        }

        #endregion

        /// <summary>
        /// The error is always raised as terminating. A VimException passes through unchanged, and
        /// a SoapException, matched by type name only, is wrapped as an InvalidArgument ViError.
        /// </summary>
        protected void ProcessException(Exception ex)
        {
            if (ex is VimException)
            {
                _messageHelper.ThrowTerminatingError((VimException)ex);
            }

            if (ex.GetType().Name == "SoapException")
            {
                _messageHelper.ThrowTerminatingError(
                    new ViError(
                        "Core_BaseCmdlet_ProcessRecordCore_ViError",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                        ex.Message,
                        Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Error,
                        null,
                        ex,
                        null,
                        null));
            }

            // When the exception carries a ConnectionId entry in its Data, that id is passed on so
            // the error can be tied to its server.
            string connectionId = ex.Data.Contains("ConnectionId") ? (string)ex.Data["ConnectionId"] : null;
            _messageHelper.ThrowTerminatingError(ex, connectionId);
        }

        #region Helper methods

        /// <summary>
        /// A null servers argument gives null rather than an empty list, so callers can tell that
        /// no -Server value was given.
        /// </summary>
        internal protected static List<VIConnection> GetConnectionListFromParameter(
            Server[] servers)
        {
            List<VIConnection> connectionList = null;

            if (servers != null)
            {
                connectionList = new List<VIConnection>();

                foreach (Server server in servers)
                {
                    connectionList.Add(server);
                }
            }

            return connectionList;
        }

        #endregion

        /// <summary>
        /// Runtime property, getting its value based on the Server property (inherited from the SDK).
        /// </summary>
        internal protected InteropExtended.VIAutomation[] DefaultClientList
        {
            get
            {
                // The client list is built once per cmdlet instance and then cached. A null result
                // is not cached, so the lookup runs again on the next read.
                if (_defaultClientList == null)
                {
                    var defaultServers = SessionStateManager.GetDefaultVISeversFromPSVariable(this.SessionState);
                    if (defaultServers != null)
                    {
                        _defaultClientList = Array.ConvertAll(
                           defaultServers,
                           input => ((InteropExtended.VIObjectCoreInterop)input).GetClient());
                    }
                }
                return _defaultClientList;
            }
        }

        /// <summary>
        /// Return all connection id's as passed into the cmdlet.
        /// </summary>
        public override List<VIConnection> ConnectionListFromParameter
        {
            get
            {
                List<VIConnection> targetViServers = null;
                // The Server parameter is found by name through reflection. Cmdlets without a
                // Server property, or with a Server property whose type is not a connection, yield
                // null.
                var viServerProperty = this.GetType().GetProperty("Server");
                if (viServerProperty != null)
                {
                    object serverArray = viServerProperty.GetValue(this, null);
                    if (serverArray != null && IsVIConnectionParameter(viServerProperty))
                    {
                        // Both a single-server property and a server-array property are accepted.
                        // For example, one server becomes a one-element list.
                        targetViServers = new List<VIConnection>(viServerProperty.PropertyType.IsArray
                            ? (VIConnection[]) serverArray
                            : new[] {(VIConnection) serverArray});
                    }
                }
                return targetViServers;
            }
        }

        /// <summary>
        /// Returns a bool indicating if the parameter is assignable from 
        /// EvteTo.VimAutomation.Sdk.Types.V1.VIConnection
        /// </summary>
        /// <param name="parameter">The parameter info to be interrogated.</param>
        /// <returns>A boolean indicating if the parameter is acceptable.</returns>
        protected static bool IsVIConnectionParameter(PropertyInfo parameter)
        {
            // For array properties, the element type is checked, so Server[] counts as a
            // connection parameter too.
            var parameterType = parameter.PropertyType.IsArray
                ? parameter.PropertyType.GetElementType()
                : parameter.PropertyType;

            return typeof (VIConnection).IsAssignableFrom(parameterType);
        }

        /// <summary>
        /// Null results are dropped. Everything else is written with collection enumeration
        /// requested.
        /// </summary>
        protected override void DoWrite(object obj, string connectionId)
        {
            if (obj != null)
            {
                WriteObject(obj, true);
            }
        }

        protected void WriteObject(object obj)
        {
            object objToWrite = obj;
            if (obj != null)
            {
                // For a PSObject, the wrapped base object's type decides whether the object gets
                // extended, not the PSObject type itself.
                Type objType = obj is PSObject ? ((PSObject)obj).BaseObject.GetType() : obj.GetType();

                if (CustomizationMetadataRepository.IsTypeExtended(objType))
                {
                    objToWrite = CustomizationMetadataRepository.WrapObject(obj);
                }
            }

            base.WriteObject(objToWrite);
        }

        protected void WriteObject(object obj, bool enumerateCollection)
        {
            object objToWrite = null;
            if (obj != null)
            {
                // if the object is enumerable we handle CustomizationMetadataRepository.IsTypeExtended and CustomizationMetadataRepository.WrapObject 
                // differently in that each element of the enumeration is checked for IsTypeExtended and if true then passed to CustomizationMetadataRepository.WrapObject
                // and in the end the resulted List is copied back to an arrays of the original type (if the original type was array)
                if (obj is IEnumerable && !(obj is IDictionary) && !(obj is string) && !(obj is VMScriptResult))
                {
                    objToWrite = new List<object>();
                    foreach (var element in (IEnumerable) obj)
                    {
                        // This dereferences each element, so a null element in the collection
                        // throws here.
                        Type elementType = element is PSObject ? ((PSObject)element).BaseObject.GetType() : element.GetType();

                        if (CustomizationMetadataRepository.IsTypeExtended(elementType))
                        {
                            ((List<object>)objToWrite).Add(CustomizationMetadataRepository.WrapObject(element));
                        }
                        else
                        {
                            ((List<object>)objToWrite).Add(element);
                        }
                    }

                    // An array input is written back as an object array. Other collections are
                    // written as a List of objects.
                    if (obj is Array)
                        objToWrite = ((List<object>)objToWrite).ToArray();
                }
                else
                {
                    Type objType = obj is PSObject ? ((PSObject)obj).BaseObject.GetType() : obj.GetType();

                    if (CustomizationMetadataRepository.IsTypeExtended(objType))
                    {
                        objToWrite = CustomizationMetadataRepository.WrapObject(obj);
                    }
                    else
                    {
                        objToWrite = obj;
                    }
                }
            }

            // in order to avoid memory issue with large data structures we trust the caller's enumerateCollection
            // but at the end we validate it
            enumerateCollection =
                enumerateCollection
                && !(obj is IDictionary) // dictionary impl IEnumerable but PowerShell iteration is broken over dict
                && !(obj is string)  // is an IEnumerable of chars
                && !(obj is VMScriptResult); // the PowerShell serializer has some bug that causes OOM while trying to serialize this object    

            base.WriteObject(objToWrite, enumerateCollection);
        }

        #endregion
    }
}
