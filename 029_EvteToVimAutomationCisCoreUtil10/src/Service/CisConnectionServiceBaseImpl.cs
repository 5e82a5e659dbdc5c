/*
 * Keeps the server address, user, port and connection state for a CIS connection, and hands out
 * service stubs only once IsConnected is true. Derived classes supply Logout and KeepAliveAction
 * and set the protected properties. StartSessionKeepAlive creates one SessionKeepAliveManager on
 * first use, passing it KeepAliveAction and SESSION_KEEP_ALIVE_INTERVAL. StopSessionKeepAlive
 * stops and disposes that manager, so a later start builds a new one.
 */
using System;

using evteto.vapi.bindings;
using evteto.vapi.core;

using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
    /// <summary>
    /// Implementation of CisConnectionServiceBase.
    /// </summary>
    public abstract class CisConnectionServiceBaseImpl : CisConnectionServiceBase
    {
        private SessionKeepAliveManager _sessionKeepAliveManager;
        /// <summary>
        /// Derived classes set this field, and GetValidationHandlerForCurrentServer returns it as
        /// is; it is null until they assign it.
        /// </summary>
        protected IServerCertificateValidationHandler _serverCertificateValidationHandler;

        public abstract void Logout();

        protected abstract void KeepAliveAction();

        // time in milliseconds
        protected virtual int SESSION_KEEP_ALIVE_INTERVAL { get { return 60000; } }

        protected StubFactory ServerApiStubFactory { get; set; }

        public IApiProvider ApiProvider { get; protected set; }

        public IServerCertificateValidationHandler GetValidationHandlerForCurrentServer()
        {
            return _serverCertificateValidationHandler;
        }

        public IStubConfiguration ApiStubConfiguration { get; protected set; }

        /// <summary>
        /// Reads the shared core service on every access; nothing is cached here.
        /// </summary>
        protected DiagnosticService Diagnostics { get { return CoreServiceFactory.CoreService.Diagnostics; } }

        #region Methods

        // for authenticated calls... external calls should call 
        // GetService.
        internal TServiceType CreateServiceStub<TServiceType>() where TServiceType : IService
        {
            // Throws a CisException before the stub factory is touched, so a session that is not
            // connected never reaches ServerApiStubFactory.
            AssertConnected();
            return ServerApiStubFactory.CreateStub<TServiceType>(ApiStubConfiguration);
        }

        #endregion

        #region Public Interface

        public bool IsConnected { get; protected set; }

        /// <summary>
        /// ServerName and ConnectionId are recomputed from ServiceUri on each read, so a null or
        /// relative ServiceUri makes them throw from the Uri constructor.
        /// </summary>
        public string ServerName => new Uri(ServiceUri).Host;

        public string ConnectionId => CreateConnectionId();

        /// <summary>
        /// A null User is passed as an empty string, so a null-user connection and an empty-user
        /// connection to the same host and port get the same id.
        /// </summary>
        public virtual string CreateConnectionId()
        {
            return CisClientManagerBaseImpl.GetClientConnectionId(new Uri(ServiceUri).Host,
                User ?? string.Empty, Port);
        }

        public TServiceType GetService<TServiceType>() where TServiceType : IService
        {
            return CreateServiceStub<TServiceType>();
        }

        public string ServiceUri { get; protected set; }

        public string User { get; protected set; }

        public int Port { get; protected set; }


        /// <summary>
        /// The error is in the SecurityError category and carries a hint to run Connect-CisServer.
        /// </summary>
        public void AssertConnected()
        {
            if (!IsConnected)
            {
                throw new CisException("EvteTo.VimAutomation.Cis.Core.Util10.Service.AssertConnected",
                    VimException.ErrorCategory.SecurityError,
                    "Server session is not established.",
                    VimException.VimExceptionSeverity.Critical,
                    null, null,
                    " Please authenticate via the Connect-CisServer cmdlet first.",
                    null);
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Only builds a JSON-RPC provider for the given URI and handler; it does not assign
        /// ApiProvider.
        /// </summary>
        protected IApiProvider CreateApiProvider(string serverUri, IServerCertificateValidationHandler certificateValidationHandler)
        {
            return VApiRuntimeHelper.CreateJsonRpcApiProvider(serverUri, certificateValidationHandler);
        }

        /// <summary>
        /// An existing manager is reused, so repeated calls call Start on the same instance instead
        /// of creating a second manager.
        /// </summary>
        protected void StartSessionKeepAlive()
        {
            if (_sessionKeepAliveManager == null)
            {
                _sessionKeepAliveManager = new SessionKeepAliveManager(
                    KeepAliveAction,
                    SESSION_KEEP_ALIVE_INTERVAL);
            }

            _sessionKeepAliveManager.Start();
        }

        /// <summary>
        /// Errors from Stop or Dispose are logged through Diagnostics and swallowed. When one
        /// occurs the field is not cleared, so the next StartSessionKeepAlive reuses that manager.
        /// </summary>
        protected void StopSessionKeepAlive()
        {
            if (_sessionKeepAliveManager != null)
            {
                try
                {
                    _sessionKeepAliveManager.Stop();
                    _sessionKeepAliveManager.Dispose();
                    _sessionKeepAliveManager = null;
                }
                catch (Exception e)
                {
                    Diagnostics.Exception(this, e);
                }
            }
        }

        #endregion
    }
}
