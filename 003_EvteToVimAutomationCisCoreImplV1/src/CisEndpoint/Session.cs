using System;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using VAPIClient = evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.security;
using evteto.vapi.std.errors;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.CisEndpoint
{
    /// <summary>
    /// The purpose of this class is to encapsulate creation / retrieval of a session.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Client that provides low level communication with a CIS server
        /// </summary>
        private CisClientBase _client { get; }

        /// <summary>
        /// The vapi api provider used for client creation.
        /// </summary>
        private readonly evteto.vapi.core.IApiProvider _apiProvider;

        /// <summary>
        /// Cis session stub.
        /// </summary>
        private evteto.cis.Session _cisSession;

        /// <summary>
        /// Returns value whether the session was created by this client.
        /// </summary>
        private bool _isCreated;

        /// <summary>
        /// Security context based on a session secret.
        /// </summary>
        private SessionSecurityContext _sessionSecurityContext;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="client"></param>
        /// <param name="apiProvider"></param>
        public Session(CisClientBase client, evteto.vapi.core.IApiProvider apiProvider)
        {
            // The client is needed later to convert server errors, so it is rejected up front; a
            // null apiProvider is not checked and only fails at the first call.
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            _client = client;
            _apiProvider = apiProvider;
        }

        /// <summary>
        /// Creates a session.
        /// </summary>
        public SessionInfo Create(evteto.vapi.core.ExecutionContext.SecurityContext securityContext)
        {
            var apiStubFactory = new VAPIClient.StubFactory(_apiProvider);
            try
            {
                _cisSession = apiStubFactory.CreateStub<evteto.cis.Session>();
                // A session is created under the caller's credential context; everything after
                // this uses only the returned secret.
                var sessionSecret = _cisSession.Create(progress: null,
                   config: new InvocationConfig(executionContext: new evteto.vapi.core.ExecutionContext(applicationData: null, securityCtx: securityContext)));

                _sessionSecurityContext = new SessionSecurityContext(sessionSecret);
                // Reading the session straight back confirms that the secret works and supplies
                // the user name.
                var sessionInfo = Get(_sessionSecurityContext);

                // Only set after Get succeeds, so Delete skips sessions that were never confirmed.
                _isCreated = true;

                return sessionInfo;
            }
            catch (Exception ex)
            {
                // Handle problems when the server is unavailable
                ex = SelectConnectFailureException(ex) ?? ex;
                throw _client.Components.InvocationHandler.ConvertServerException(
                   ex, "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.CisConnectionService.SessionCanNotBeCreated");
            }
        }

        /// <summary>
        /// Navigates recursively in <see cref="AggregateException"/>, to find the most appropriate inner exception.
        /// </summary>
        /// <param name="exception">Exception to select from.</param>
        /// <returns><see cref="System.Net.WebException"/> if found, or null otherwise.</returns>
        private static Exception SelectConnectFailureException(Exception exception)
        {
            // Returns the first ConnectFailure WebException, searching depth first; every other
            // web status yields null.
            Exception connectException = null;
            var aggregateException = exception as AggregateException;
            if (aggregateException != null)
            {
                foreach (var inner in aggregateException.InnerExceptions)
                {
                    connectException = SelectConnectFailureException(inner);
                    if (connectException != null)
                    {
                        break;
                    }
                }
            }
            else
            {
                while (exception != null)
                {
                    var webException = exception as System.Net.WebException;
                    if (webException != null && webException.Status == System.Net.WebExceptionStatus.ConnectFailure)
                    {
                        connectException = exception;
                        break;
                    }

                    exception = exception.InnerException;
                }
            }

            return connectException;
        }

        /// <summary>
        /// Gets sessionInfo.
        /// </summary>
        public SessionInfo Get(SessionSecurityContext sessionSecurityContext)
        {
            var sessionInfo = new SessionInfo();
            var apiStubFactory = new VAPIClient.StubFactory(_apiProvider);

            // The stub is replaced on every call, so the stub Delete later uses is the one from
            // the last Get.
            _cisSession = apiStubFactory.CreateStub<evteto.cis.Session>();
            try
            {
                var info = _cisSession.Get(progress: null,
                    config: new InvocationConfig(executionContext: new evteto.vapi.core.ExecutionContext(applicationData: null, securityCtx: sessionSecurityContext)));

                _sessionSecurityContext = sessionSecurityContext;
                sessionInfo.User = info.GetUser();
                sessionInfo.SessionSecret = sessionSecurityContext.SessionId.ToCharArray();
                // Get leaves ownership as it is: a session joined by id stays not owned, so Logout
                // leaves it, and the keep-alive Get does not disown a session that Create made.
            }
            catch (Exception ex)
            {
                throw _client.Components.InvocationHandler.ConvertServerException(
                   ex, "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.CisConnectionService.SessionCanNotBeRetrieved");
            }

            return sessionInfo;
        }

        /// <summary>
        /// Deletes a session.
        /// </summary>
        public void Delete()
        {
            // Does nothing unless a session was created by this client, so calling it twice is
            // harmless.
            if (_cisSession != null && _isCreated)
            {
                try
                {
                    _cisSession.Delete(progress: null,
                       config: new InvocationConfig(executionContext: new evteto.vapi.core.ExecutionContext(applicationData: null, securityCtx: _sessionSecurityContext)));
                }
                catch (Exception ex)
                {
                    throw _client.Components.InvocationHandler.ConvertServerException(
                       ex, "EvteTo.VimAutomation.Cis.Core.Impl.V1.Service.CisConnectionService.SessionCanNotBeDeleted");
                }
                finally
                {
                    // The state is reset even when the delete fails, so a failed delete is never
                    // retried.
                    _cisSession = null;
                    _isCreated = false;
                }
            }
        }
    }
}
