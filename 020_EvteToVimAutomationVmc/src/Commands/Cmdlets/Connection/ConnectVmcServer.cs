using System;
using System.Management.Automation;
using System.Security;

using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Common.Util10;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

using EvteTo.VimAutomation.Vmc.Commands.Resources;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1;

using EvteTo.VimAutomation.Common.Types.V1.Authentication;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Connection {

  [Cmdlet(VerbsCommunications.Connect, Noun.Vmc, DefaultParameterSetName = ConnectCisServerCoreBase.DefaultParamSetName)]
  public class ConnectVmcServer : ConnectCisServerCoreBase {
    #region Private constants and fields

    private string _authenticationUrl;
    private string _apiMetadataUrl;

    // Parameter set names
    private const string OAuthContextParamSetName = "OAuthContext";

    /// <summary>
    /// This relative path is joined to the server and port when no metadata URL variable is set.
    /// </summary>
    private const string MetadataPath = "rest/com/evteto/vapi/metadata.json";

    // Environment Variables
    private const string vmcServerVariableName = "VmcServer";
    private const string vmcAuthenticationUrlVariableName = "VmcAuthenticationUrl";
    private const string vmcApiMetadataUrlVariableName = "VmcApiMetadataUrl";

    private const string defaultVmcServer = "api.service.example";
    private const string defaultAuthenticationUrl = "https://auth.service.example/csp/gateway/am/api/auth/api-tokens/authorize";
    private const string defaultApiMetadataUrl = "https://api.service.example/rest/com/evteto/vapi/metadata.json";
    #endregion

    #region Cmdlet parameters

    /// <summary>
    /// APITOKEN PARAMETER SET: Specifies the HCM API token. 
    /// </summary>
    [Parameter(ParameterSetName = ConnectCisServerCoreBase.DefaultParamSetName)]
    [SecureStringArgumentTransformation]
    [Alias("RefreshToken")]
    [ValidateNotNullOrEmpty]
    public SecureString ApiToken { get; set; }

    /// <summary>
    /// APITOKEN PARAMETER SET: Specifies the flag that indicates if the provided API token should be saved in the local filesystem. 
    /// </summary>
    [Parameter(ParameterSetName = ConnectCisServerCoreBase.DefaultParamSetName)]
    [Alias("SaveRefreshToken")]
    public SwitchParameter SaveApiToken { get; set; }

    /// <summary>
    /// Specifies whether the server should be connected as default or not.
    /// </summary>
    [Parameter(ParameterSetName = ConnectCisServerCoreBase.DefaultParamSetName)]
    [Parameter(ParameterSetName = OAuthContextParamSetName)]
    public override SwitchParameter NotDefault { get; set; }

    /// <summary>
    /// MANUAL PARAMETER SET: Specifies whether the cmdlet should present an interactive menu for choosing a VMC instance.
    /// </summary>
    [Parameter(ParameterSetName = "Manual", Mandatory = true)]
    public override SwitchParameter Menu { get; set; }

    /// <summary>
    /// OAUTHCONTEXT PARAMETER SET: Specifies the VMC server or servers that you want to connect to.
    /// </summary>
    [Parameter(ParameterSetName = OAuthContextParamSetName, Position = 0)]
    public override string[] Server { get; set; }

    /// <summary>
    /// OAUTHCONTEXT PARAMETER SET: Specifies the OAuth2 security context that encapsulates user-identity information
    /// </summary>
    [Parameter(ParameterSetName = OAuthContextParamSetName, Mandatory = true)]
    public OAuth2SecurityContext OAuthSecurityContext { get; set; }
    /// <summary>
    /// Port parameter not supported.
    /// </summary>
    public override int? Port { get; set; }

    /// <summary>
    /// User parameter not supported.
    /// </summary>
    public override string User { get; set; }

    /// <summary>
    /// Password parameter not supported.
    /// </summary>
    public override SecureString Password { get; set; }

    /// <summary>
    /// Credential parameter not supported.
    /// </summary>
    public override PSCredential Credential { get; set; }

    /// <summary>
    /// Use -SaveApiToken (or -SaveRefreshToken) instead.
    /// </summary>
    public override SwitchParameter SaveCredentials {
      // Saving credentials is the same thing as saving the API token. Setting this property always
      // throws, so SaveApiToken has to be used.
      get { return SaveApiToken; }
      set { throw new ApplicationException("Use SaveApiToken."); }
    }

    /// <summary>
    /// Force parameter not supported.
    /// </summary>
    public override SwitchParameter Force { get; set; }

    #endregion

    protected override void BeginProcessingErrorHandled() {
      switch (ParameterSetName) {
        case OAuthContextParamSetName:
          // If no server is specified, the default server is used.
          if (Server == null) {
            // With no Server given, an OAuth connection goes to the default server.
            Server = new[] { defaultVmcServer };
          }
          break;
        case "Manual":
          // The service URLs are read from PowerShell variables; the server comes from the menu.
          GetServiceUrlsFromPsVariables();
          break;
        case ConnectCisServerCoreBase.DefaultParamSetName:
          // In this mode the server and the service URLs are read from PowerShell variables.
          GetParametersFromPsVariables();
          break;
      }
    }

    private void GetParametersFromPsVariables() {
      // Read the server address from the PowerShell variables, falling back to the default.
      Server = new[] { GetPsVariableValue<string>(vmcServerVariableName, defaultVmcServer) };

      GetServiceUrlsFromPsVariables();
    }

    private void GetServiceUrlsFromPsVariables() {
      _authenticationUrl = GetPsVariableValue<string>(vmcAuthenticationUrlVariableName, defaultAuthenticationUrl);

      _apiMetadataUrl = GetPsVariableValue<string>(vmcApiMetadataUrlVariableName, defaultApiMetadataUrl);
    }

    // Gets a the value for a PowerShell variable as an object of type T.
    // This method provides nicer error messages when there's a mismatch of variable type.
    private T GetPsVariableValue<T>(string variableName, T defaultValue) {
      // The default is returned when the variable is not defined.
      var value = SessionState.PSVariable.GetValue(variableName, defaultValue);

      // A value of the wrong type fails with a clear message here instead of an
      // InvalidCastException at the cast below; a null value passes through as default(T).
      if (value != null && !(value is T)) {
        throw new ArgumentException($"PowerShell variable '{variableName}' must be of type " +
          $"'{typeof(T).FullName}' but the provided value is of type '{value.GetType().FullName}'.");
      }
      return (T)value;
    }

    // The name of the group under which recent servers are stored.
    protected override string RecentServersGroupName => "Vmc";

    // The name of the PowerShell variable in which default servers are stored.
    protected override string DefaultCisServersVariableName => "DefaultVmcServers";

    protected override void ExtractCredentials(string server, bool requireCredentials) {
      // No need to extract credentials since they have already been provided.
      if (ParameterSetName == OAuthContextParamSetName) { return; }
      LastExtractedCredential = null;

      if (ApiToken != null && ApiToken.Length > 0) {
        // The user name is only a placeholder; ConnectSingleServer replaces it with the user the
        // server reports.
        LastExtractedCredential = new PSCredential("temporary", ApiToken);
      } else {
        string username = null;
        System.Security.SecureString secureToken = null;
        var credStore = EvteTo.Security.CredentialStore.CredentialStoreFactory.CreateCredentialStore();

        var usernames = new System.Collections.Generic.List<string>(credStore.GetUsernames(server));
        // A stored token is used only if exactly one user name is saved for the server, because
        // with several there is no way to choose between them.
        if (usernames.Count == 1) {
          username = usernames[0];
        }

        // HCM API token is the password as far as the credential store is concerned
        if (!string.IsNullOrEmpty(username)) {
          var token = credStore.GetPassword(server, username);
          if (token != null) {
            // The stored token is a char array, which is cleared once it has been copied into the
            // SecureString.
            secureToken = EvteTo.VimAutomation.Sdk.Util10.CommonUtil.ConvertStringToSecureString(token);
            // Don't keep the token in memory any longer than necessary
            Array.Clear(token, 0, token.Length);
          }
        }

        if (!string.IsNullOrEmpty(username) && secureToken != null) {
          LastExtractedCredential = new PSCredential(username, secureToken);
        }
      }

      // Reached when there is no ApiToken and no single usable stored entry, so the connection
      // cannot go ahead.
      if (LastExtractedCredential == null) {
        throw new CisException(
            "EvteTo.VimAutomation.Vmc.Commands.Cmdlets.ConnectVmcServer.ExtractCredentials",  // source
            EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, // category
            string.Format(Strings.ConnectVmcServer_CouldNotDetermineRefreshTokenForServer, server), // details
            EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.None,   // highlevel
            null,   // detailed
            null,   // innerexception
            null,   // innermessage
            null    // stacktrace
            );
      }
    }

    protected override ConnectResult ConnectSingleServer(string server, int port, EvteTo.VimAutomation.Common.Interop.V1.Certificate.IServerCertificateValidationHandler certificateValidator) {
      var result = new ConnectResult();

      try {
        string authTenantId;
        if (ParameterSetName == OAuthContextParamSetName) {
          // Obtain the API metadata URL from a PowerShell variable if it exists. Else, build it
          // based on the server and port.
          authTenantId = GetPsVariableValue<string>(vmcApiMetadataUrlVariableName, null);

          var builder = new UriBuilder("https", server, port, MetadataPath);

          if (authTenantId == null) {
            authTenantId = builder.ToString();
          }

          result.CisServer = VmcServiceFactory.VmcCoreService.ClientManager.ConnectVmcServer(server, port, authTenantId, OAuthSecurityContext, certificateValidator);
        } else {
          result.CisServer = VmcServiceFactory.VmcCoreService.ClientManager.ConnectVmcServer(server, port, LastExtractedCredential.Password, _authenticationUrl, _apiMetadataUrl, certificateValidator);
          if (!string.IsNullOrEmpty(result.CisServer.User)) {
            // The placeholder user name is replaced with the user returned by the server, and the
            // same token is kept.
            LastExtractedCredential = new PSCredential(result.CisServer.User, LastExtractedCredential.Password);
          }
        }
      } catch (CisException e) {
        // A connection failure is stored in the result rather than thrown, so the base class can
        // handle each server separately.
        result.Exception = e;
      }

      return result;
    }
  }
}
