/*
 * Base class for SRM cmdlets that works out which SRM server connections a cmdlet acts on and
 * passes each one to the subclass as an SrmClientInterop. Connections come from a public "Server"
 * property found by reflection. When that is absent, they come from the global:DefaultSrmServers
 * session variable. Before work on a connection, its connectivity is checked. Exceptions raised
 * while processing records or ending the pipeline are turned into terminating errors, carrying a
 * connection id when the exception has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Srm.Interop.V1;
using EvteTo.VimAutomation.Srm.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Srm.Commands.Commands
{
    public abstract class BaseSrmCmdlet : Sdk.Util10Ps.BaseCmdlet.BaseCmdlet
    {
        #region constructor

        protected BaseSrmCmdlet()
        {
        }

        #endregion

        #region Props & members

        private SrmClientInterop[] _defaultClientList;

        #endregion

        #region Abstract methods

        /// <summary>
        /// Subclasses do their work here; client is null when the connection given to the sealed
        /// overload is null or is not an SrmServerInterop.
        /// </summary>
        protected abstract List<TaskInterop> DoWork(SrmClientInterop client, List<VIObjectCoreInterop> moList);

        #endregion

        #region BaseCmdlet Overrides

        protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;


        #region BaseCmdlet.BeginProcessingErrorHandled

        protected override void BeginProcessingErrorHandled()
        {
            base.BeginProcessingErrorHandled();
        }

        #endregion


        #region BaseCmdlet.EndProcessingErrorHandled

        protected override void EndProcessingErrorHandled()
        {
            try
            {
                _messageHelper.LogDebug(null);
                base.EndProcessingErrorHandled();
            }
            catch (Exception ex)
            {
                // Any failure at end of pipeline becomes a terminating error through
                // ProcessException instead of escaping as a raw exception.
                ProcessException(ex);
            }
        }

        #endregion

        #region BaseCmdlet.ProcessRecordErrorHandled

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

        #endregion

        #region BaseCmdlet.BeforeDoWork

        protected override void BeforeDoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
        {
            base.BeforeDoWork(connection, moList);
            // The cast assumes any non-null connection is an SrmServerInterop and throws
            // otherwise, unlike DoWork below, which checks the type first.
            if (connection != null)
                ((SrmServerInterop)connection).GetClient().ConnectivityService.TryVerifyIsConnected();
        }

        #endregion

        #region BaseCmdlet.DoWork

        /// <summary>
        /// Sealed so subclasses implement only the client-based overload; the connection is
        /// converted with MoHelper.ConvertToVersion before its client is taken.
        /// </summary>
        protected sealed override List<TaskInterop> DoWork(VIConnection connection,
            List<VIObjectCoreInterop> moList)
        {
            SrmClientInterop client = null;
            if (connection != null && connection is SrmServerInterop)
                client = MoHelper.ConvertToVersion<SrmServerInterop>((VIObjectCore)connection).GetClient();

            return DoWork(client, moList);
        }

        #endregion

        #region BaseCmdlet.ClearPipelineScopedCache

        protected override void ClearPipelineScopedCache()
        {
        }

        #endregion

        #region BaseCmdlet.BindParameters

        protected override void BindParameters()
        {
        }

        #endregion

        #region BaseCmdlet.TryGetDefaultConnectionList

        protected override List<VIConnection> TryGetDefaultConnectionList()
        {
            SrmServer[] defaultServerArray = SessionManager.GetDefaultSeversFromPSVariable(SessionState);
            // A missing or empty default server list raises the not-connected error instead of
            // returning an empty list.
            if (defaultServerArray == null || defaultServerArray.Length == 0)
                Sdk.Util10Ps.BaseCmdlet.MessageHelper.ThrowNotConnectedError();

            return CommonUtil.UpcastList<SrmServer, VIConnection>(defaultServerArray);
        }

        #endregion

        #endregion

        #region ErrorHandling

        protected void ProcessException(Exception ex)
        {
            if (ex is VimException)
            {
                // VimException instances are passed on to the helper as they are; all other
                // exceptions go through the connection-id path below.
                _messageHelper.ThrowTerminatingError((VimException)ex);
            }
            else
            {
                string id;
                // The id is read from the exception's Data under "ConnectionId" and cast to
                // string, so a value of another type would throw here.
                if (ex.Data.Contains("ConnectionId"))
                    id = (string)ex.Data["ConnectionId"];
                else
                    id = null;


                _messageHelper.ThrowTerminatingError(ex, id);
            }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// A null array gives a null list rather than an empty one, so callers can tell "no
        /// parameter" apart from an empty array.
        /// </summary>
        protected internal static List<VIConnection> GetConnectionListFromParameter(SrmServer[] servers)
        {
            List<VIConnection> connList = null;
            if (servers != null)
            {
                connList = new List<VIConnection>();
                foreach (var vs in servers)
                    connList.Add(vs);
            }

            return connList;
        }

        #endregion

        #region Properties

        protected internal SrmClientInterop[] DefaultClientList
        {
            get
            {
                // The result is cached only once the variable is non-null; until then each access
                // reads the variable again. After that, later changes to the variable are not seen
                // by this cmdlet instance.
                if (_defaultClientList == null)
                {
                    var serverArray = SessionManager.GetDefaultSeversFromPSVariable(SessionState);
                    if (serverArray != null)
                        _defaultClientList =
                            Array.ConvertAll(serverArray, input => input.GetClient());
                }


                return _defaultClientList;
            }
        }

        public override List<VIConnection> ConnectionListFromParameter
        {
            get
            {
                List<VIConnection> connList = null;
                // The "Server" property is looked up on the runtime type. For example, an
                // SrmServer[] value with two servers gives a two-item list, a single SrmServer
                // gives a one-item list, and a null value or a non-connection type gives null.
                var connectionProperty = GetType().GetProperty("Server");

                if (connectionProperty != null)
                {
                    var connectionPropertyValue = connectionProperty.GetValue(this, null);
                    if (connectionPropertyValue != null && IsVIConnectionParameter(connectionProperty))
                        connList =
                            new List<VIConnection>(connectionProperty.PropertyType.IsArray
                                ? (VIConnection[])connectionPropertyValue
                                : new[] { (VIConnection)connectionPropertyValue });
                }


                return connList;
            }
        }

        protected static bool IsVIConnectionParameter(PropertyInfo parameter)
        {
            // For array properties the element type is tested, so both SrmServer and SrmServer[]
            // count as connection parameters.
            var type = parameter.PropertyType.IsArray ? parameter.PropertyType.GetElementType() : parameter.PropertyType;
            return typeof(VIConnection).IsAssignableFrom(type);
        }

        #endregion

        #region BaseCmdlet Member
        protected override void DoWrite(object obj, string connectionId)
        {
            // Null results are skipped; enumerate is true, so a collection is written one element
            // at a time.
            if (obj != null)
                WriteObject(obj, true);
        }
        #endregion

        /// <summary>
        /// Both TryGetDefaultConnectionList and DefaultClientList read the default servers through
        /// this shared manager.
        /// </summary>
        protected PSSessionManager<SrmServerInterop> SessionManager =
            new PSSessionManager<SrmServerInterop>("global:DefaultSrmServers");

    }
}
