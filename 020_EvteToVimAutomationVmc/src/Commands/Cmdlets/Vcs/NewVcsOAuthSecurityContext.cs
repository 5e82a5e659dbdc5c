/*
 * Creates an OAuth security context against a CSP gateway using an API token, a browser
 * authorization-grant flow or service-app credentials, chosen by parameter set.
 * BeginProcessingErrorHandled fixes the gateway address in _apiEndpointUrl, and every connect path
 * in EndProcessingErrorHandled reads it afterwards. EndProcessingErrorHandled hands
 * ConnectCmdletStrategy an adapter, a connect callback or flow factory, that address, the SSL
 * switch and TimeoutMs. The callbacks report failures as exceptions inside a ResultUnion instead
 * of throwing. The browser path wraps the service's grant flow in ConnectFlowAdapter so the
 * strategy can run or cancel it.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10Ps.Cmdlet;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Vcs
{
    /// <summary>
    /// SupportsShouldProcess is not set, so -WhatIf and -Confirm are not offered.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "VcsOAuthSecurityContext")]
    [OutputType(typeof(VcsOAuthSecurityContext))]
    public class NewVcsOAuthSecurityContext : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ErrorCallbackCmdletBase
    {
        /// <summary>
        /// Each set name selects one branch in EndProcessingErrorHandled.
        /// </summary>
        protected const string ApiTokenParamSet = "ApiToken";
        protected const string BrowserAuthenticationParamSet = "BrowserAuthentication";
        protected const string ServiceToServiceParamSet = "ServiceToService";

        internal const string PublicCspUri = "https://console.cloud.evteto.com/csp/gateway/";
        /// <summary>
        /// BuildCspApiUrl appends this path to a custom VcsServer host.
        /// </summary>
        internal const string CspApiPath = "/csp/gateway/";

        /// <summary>
        /// The field stays null until BeginProcessingErrorHandled sets it.
        /// </summary>
        private Uri _apiEndpointUrl;
        /// <summary>
        /// It is passed unchanged as the timeout argument of every ConnectCmdletStrategy call.
        /// </summary>
        private const int TimeoutMs = 100;
        private readonly MessageHelper _messageHelper;

        /// <summary>
        /// VcsServer is optional in all sets; when it is omitted, the public gateway address is
        /// used.
        /// </summary>
        [Parameter(Position = 0)]
        public string VcsServer { get; set; }

        /// <summary>
        /// ApiToken is required only in the ApiToken set, where it is the sole credential.
        /// </summary>
        [Parameter(ParameterSetName = ApiTokenParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [SecureStringArgumentTransformation]
        public System.Security.SecureString ApiToken { get; set; }

        [Parameter(ParameterSetName = BrowserAuthenticationParamSet, Mandatory = true)]
        [Parameter(ParameterSetName = ServiceToServiceParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string AppId { get; set; }

        /// <summary>
        /// Both the browser and service-app paths use it together with AppId and OrganizationId.
        /// </summary>
        [Parameter(ParameterSetName = BrowserAuthenticationParamSet, Mandatory = true)]
        [Parameter(ParameterSetName = ServiceToServiceParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [SecureStringArgumentTransformation]
        public System.Security.SecureString AppSecret { get; set; }

        /// <summary>
        /// Only the browser flow needs a redirect address.
        /// </summary>
        [Parameter(ParameterSetName = BrowserAuthenticationParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public Uri RedirectUrl { get; set; }

        [Parameter(ParameterSetName = BrowserAuthenticationParamSet, Mandatory = true)]
        [Parameter(ParameterSetName = ServiceToServiceParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string OrganizationId { get; set; }

        /// <summary>
        /// The switch is forwarded to every ConnectCmdletStrategy call.
        /// </summary>
        [Parameter]
        public SwitchParameter IgnoreSslValidationErrors { get; set; }

        public NewVcsOAuthSecurityContext()
        {
            // The backup helper goes into MessageHelper, which then serves both error output and
            // the connect adapters.
            var parameterBackupHelper = new ParameterBackupHelper(this);
            _messageHelper = new MessageHelper(this, parameterBackupHelper);
        }

        /// <summary>
        /// Non-terminating errors are routed through the shared MessageHelper.
        /// </summary>
        protected override void WriteNonTerminatingEventToUi(EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException ex)
        {
            _messageHelper.WriteNonTerminatingEventToUi(ex);
        }

        protected override void BeginProcessingErrorHandled()
        {
            // The base work runs first, before the endpoint is chosen.
            base.BeginProcessingErrorHandled();

            // Only null selects the public gateway; any other value, even an empty one, is used as
            // a host name.
            if (VcsServer == null)
            {
                _apiEndpointUrl = new Uri(PublicCspUri);
            }
            else
            {
                _apiEndpointUrl = BuildCspApiUrl(VcsServer);
            }
        }

        private static Uri BuildCspApiUrl(string cspHostName)
        {
            // The scheme is https and no port is given, so the https default port applies, and the
            // fixed CspApiPath is added after the host.
            var uriBuilder = new UriBuilder(Uri.UriSchemeHttps, cspHostName)
            {
                Path = CspApiPath
            };

            return uriBuilder.Uri;
        }

        protected override void EndProcessingErrorHandled()
        {
            switch (ParameterSetName)
            {
                case ApiTokenParamSet:
                    // API token path: the strategy calls ConnectUsingApiToken with a certificate
                    // validation handler it supplies.
                    ConnectCmdletStrategy<VcsOAuthSecurityContext>.ConnectSingleServer(
                        new ConnectCmdletAdapter(this, _messageHelper),
                        ConnectUsingApiToken,
                        _apiEndpointUrl,
                        IgnoreSslValidationErrors,
                        TimeoutMs);
                    break;

                case BrowserAuthenticationParamSet:
                    // The browser path uses the cancellable variant with a factory rather than a
                    // callback, so the flow is built with the handler the strategy supplies and
                    // can be cancelled.
                    ConnectCmdletStrategy<VcsOAuthSecurityContext>.ConnectSingleServerWithCancel(
                        new ConnectCmdletAdapter(this, _messageHelper),
                        new Func<IServerCertificateValidationHandler, EvteTo.VimAutomation.Common.Util10Ps.Cmdlet.ConnectFlow<VcsOAuthSecurityContext>>(ConnectFlowFactory),
                        _apiEndpointUrl,
                        IgnoreSslValidationErrors,
                        TimeoutMs);
                    break;

                case ServiceToServiceParamSet:
                    // The service-app path mirrors the API token path, with
                    // ConnectUsingServiceAppCredentials as the callback.
                    ConnectCmdletStrategy<VcsOAuthSecurityContext>.ConnectSingleServer(
                        new ConnectCmdletAdapter(this, _messageHelper),
                        ConnectUsingServiceAppCredentials,
                        _apiEndpointUrl,
                        IgnoreSslValidationErrors,
                        TimeoutMs);
                    break;

                default:
                    // Any other set name makes no connection attempt and writes nothing.
                    return;
            }
        }

        private ConnectFlow<VcsOAuthSecurityContext> ConnectFlowFactory(IServerCertificateValidationHandler handler)
        {
            // The endpoint, app credentials, redirect address and organization go to the CSP
            // service, and the grant flow it returns is wrapped for the strategy.
            return new ConnectFlowAdapter(VmcServiceFactory.VmcCoreService.CspAuthenticationService
                .CreateCspAuthorizationGrantFlow(_apiEndpointUrl, AppId, AppSecret, RedirectUrl, OrganizationId,
                    handler));
        }

        private ResultUnion<VcsOAuthSecurityContext> ConnectUsingApiToken(IServerCertificateValidationHandler certificateValidator)
        {
            try
            {
                // The created context is cast to VcsOAuthSecurityContext before it is wrapped as
                // the successful result.
                return new ResultUnion<VcsOAuthSecurityContext>((VcsOAuthSecurityContext)VmcServiceFactory.VmcCoreService.CspAuthenticationService
                    .CreateCspApiTokenSecurityContext(_apiEndpointUrl, ApiToken, certificateValidator));
            }
            catch (Exception ex)
            {
                // Any exception becomes a critical CspException that keeps the original's message
                // and holds it as inner exception. It is returned rather than thrown, so the
                // strategy sees a failed result.
                var toReturn = new CspException(
                    "ConnectSingleServer_UnhandledException",
                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotSpecified,
                    ex.Message,
                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
                    innerException: ex);
                return new ResultUnion<VcsOAuthSecurityContext>(toReturn);
            }
        }

        private ResultUnion<VcsOAuthSecurityContext> ConnectUsingServiceAppCredentials(IServerCertificateValidationHandler certificateValidator)
        {
            try
            {
                // This works as the API token path does, but builds the context from AppId,
                // AppSecret and OrganizationId.
                return new ResultUnion<VcsOAuthSecurityContext>(VmcServiceFactory.VmcCoreService.CspAuthenticationService
                    .CreateCspSecurityContextUsingServiceAppCredentials(_apiEndpointUrl, AppId, AppSecret, OrganizationId, certificateValidator));
            }
            catch (Exception ex)
            {
                // Failures are wrapped the same way as in ConnectUsingApiToken and returned as a
                // failed result.
                var toReturn = new CspException(
                    "ConnectSingleServer_UnhandledException",
                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotSpecified,
                    ex.Message,
                    EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
                    innerException: ex);
                return new ResultUnion<VcsOAuthSecurityContext>(toReturn);
            }
        }

        /// <summary>
        /// Obsolete warnings follow the global SettingsManager setting.
        /// </summary>
        protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;

        /// <summary>
        /// Adapts CspAuthorizationGrantFlow to the ConnectFlow contract used by
        /// ConnectSingleServerWithCancel.
        /// </summary>
        private class ConnectFlowAdapter : ConnectFlow<VcsOAuthSecurityContext>
        {
            private readonly CspAuthorizationGrantFlow _flow;

            public ConnectFlowAdapter(CspAuthorizationGrantFlow flow)
            {
                _flow = flow;
            }
            
            public void Cancel()
            {
                // Cancellation is forwarded directly to the grant flow.
                _flow.Cancel();
            }

            public ResultUnion<VcsOAuthSecurityContext> Connect()
            {
                // Start returns the authorization address, which Process.Start opens with the
                // system's default handler. This call sits outside the try, so its exceptions are
                // not turned into a ResultUnion.
                System.Diagnostics.Process.Start(_flow.Start().ToString());

                try
                {
                    // The value from GetResult becomes the successful result.
                    return new ResultUnion<VcsOAuthSecurityContext>(_flow.GetResult());
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                {
                    // VimExceptions are returned unchanged and keep their own id and category.
                    return new ResultUnion<VcsOAuthSecurityContext>(e);
                }
                catch (Exception ex)
                {
                    // Other exceptions are wrapped as a critical VimException with the original as
                    // inner exception.
                    var wrappedException = new EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException(
                        "ConnectFlowAdapter_GenericException",
                        EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.NotSpecified,
                        ex.Message,
                        EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.Critical,
                        innerException: ex);
                    return new ResultUnion<VcsOAuthSecurityContext>(wrappedException);
                }
            }
        }
    }
}
