namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   using System;
   using System.Collections.Generic;
   using System.Management.Automation;
   using System.Security;
   using Sdk.Types.V1.ErrorHandling;

   using EvteTo.Security.CredentialStore;
   using EvteTo.VimAutomation.Cis.Core.Interop.V1;
   using EvteTo.VimAutomation.Cis.Core.Types.V1;
   using EvteTo.VimAutomation.Cis.Core.Util10Ps;
   using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10.Authentication;
   using EvteTo.VimAutomation.Vmc.Interop.V1;
   using EvteTo.VimAutomation.Vmc.Types.V1;
   using Resources;

   /// <summary>
   ///  <para type="synopsis">Connects to an instance of EvteTo Cloud on AWS.</para>
   ///  <para type="description">Establishes a connection to EvteTo Cloud on AWS that authenticates using a refresh token.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Connect-Vmc -RefreshToken $RefreshToken</code>
   ///   <para>This command connects to the EvteTo Cloud on AWS server at the default location, which is 'vmc.evteto.com', and authenticates using $RefreshToken</para> 
   /// </example>
   [Cmdlet("Connect", "Vmc", DefaultParameterSetName = ParameterSetNames.Default)]
   public class ConnectVmcServer : ConnectCisServerCoreBase 
   {
      private string _authenticationUrl;
      private string _apiMetadataUrl;
      
      #region Parameters

      /// <summary>
      /// <para type="description">Specifies the credential containing the refresh token for EvteTo Cloud on AWS.</para>
      /// </summary>
      [Parameter(ParameterSetName = ParameterSetNames.Default)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString RefreshToken { get; set; }

      /// <summary>
      /// <para type="description">Specifies whether the refresh token should be saved in the credential store.</para>
      /// </summary>
      [Parameter(ParameterSetName = ParameterSetNames.Default)]
      public SwitchParameter SaveRefreshToken { get; set; }

      /// <summary>
      /// <para type="description">Specifies whether or not this connection should be the default.</para>
      /// </summary>
      [Parameter(ParameterSetName = ParameterSetNames.Default)]
      public override SwitchParameter NotDefault { get; set; }

      /// <summary>
      /// <para type="description">Specifies whether or not a menu prompt should be shown to indicate which vCenter Server to connect to. Please note that all of the currently known saved servers will be presented to the user to choose from, including possible duplicates of a server for each user as different users can have different passwords on the same server.</para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = ParameterSetNames.Manual)]
      public override SwitchParameter Menu { get; set; }

      #endregion


      #region Hiding parameters

      /// <summary>
      /// Disable this parameter as it's only relevant to server connections in a multi-domain environment.
      /// </summary>
      public override string[] Server { get; set; }

      /// <summary>
      /// Disable this parameter as it's only relevant to server connections in a multi-domain environment.
      /// </summary>
      public override int? Port { get; set; }

      /// <summary>
      /// Disable this parameter as it's not peculiar to EvteTo Cloud on AWS connections, and we no longer use
      /// Console Credentials, which was the only place this parameter was used.
      /// </summary>
      public override string User { get; set; }


      /// <summary>
      /// Disable this parameter as it's not peculiar to EvteTo Cloud on AWS connections, and we no longer use
      /// Console Credentials, which was the only place this parameter was used.
      /// </summary>
      public override SecureString Password { get; set; }

      /// <summary>
      /// Disable this parameter as it's not peculiar to EvteTo Cloud on AWS connections, and we no longer use
      /// Console Credentials, which was the only place this parameter was used.
      /// </summary>
      public override PSCredential Credential { get; set; }

      /// <summary>
      /// Disabel this parameter as it's not peculiar to EvteTo Cloud on AWS connections, and we no longer use
      /// Console Credentials, which was the only place this parameter was used. Use SaveRefreshToken instead.
      /// </summary>
      public override SwitchParameter SaveCredentials {
         get { return SaveRefreshToken; }
         // Any attempt to set SaveCredentials throws. Reads mirror SaveRefreshToken, so base-class
         // code asking SaveCredentials gets the refresh-token switch.
         set {throw new ApplicationException("Use SaveRefreshToken.");}
      }

      /// <summary>
      /// Disable this parameter as it doesn't apply for VMC connections
      /// </summary>
      public override SwitchParameter Force { get; set; }

      #endregion


      protected override void BeginProcessingErrorHandled()
      {
         // Runs before any connection attempt so that Server and both URLs are filled when
         // ConnectSingleServer uses them.
         GetParametersFromPsVariables();
      }

      /// <summary>
      /// Retrieves the following PowerShell variable values, to use as parameters: 
      ///    VmcServer - The url to the VMC server.
      ///    VmcAuthenticationUrl - The url to use to authenticate.
      ///    VmcApiMetadataUrl - The url to use to retrieve the metadata.
      /// </summary>
      private void GetParametersFromPsVariables()
      {
         // Server is always replaced by a one-element array. Its value comes from $VmcServer, or
         // 'vmc.evteto.com' when that variable is absent.
         Server = new string[] {GetPsVariableValue("VmcServer", "vmc.evteto.com")};
         _authenticationUrl = GetPsVariableValue("VmcAuthenticationUrl", "https://console.cloud.evteto.com/csp/gateway/am/api/auth/api-tokens/authorize");
         _apiMetadataUrl = GetPsVariableValue("VmcApiMetadataUrl", "https://vmc.evteto.com/rest/com/evteto/vapi/metadata.json");
      }

      /// <summary>
      /// Returns the value of the specified PowerShell variable.
      /// If the variable does not exist, returns a default value.
      /// </summary>
      /// <param name="variableName">Name of the PowerShell variable</param>
      /// <param name="defaultValue">Default value to be returned if the PowerShell variable doesn't exist</param>
      /// <returns>The PowerShell variable's value or the specified default value if the PowerShell variable doesn't exist</returns>
      private T GetPsVariableValue<T>(string variableName, T defaultValue)
      {
         var value = SessionState.PSVariable.GetValue(variableName, defaultValue);

         // A null value skips the type check and is returned as null. A value of the wrong type,
         // such as an int in $VmcServer, raises this ArgumentException instead of an invalid cast.
         if (value != null && !(value is T))
         {
            throw new ArgumentException(
               $"Powershell variable '{variableName}' must be of type '{typeof(T).FullName}' " +
               $"but the provided value is of type '{value.GetType().FullName}'.");
         }

         return (T) value;
      }

      protected override string RecentServersGroupName { get { return "Vmc"; } }

      /// <summary>
      /// Must match DisconnectVmcServer's DefaultCisServersVariableName so that both cmdlets use
      /// the same list of default servers.
      /// </summary>
      protected override string DefaultCisServersVariableName { get { return "DefaultVmcServers"; } }

      /// <summary>
      ///    Retrieves the credentials to use when connecting to the specified server.
      ///    1. If the RefreshToken parameter was supplied, use that.
      ///    2. When only one set of credentials for the server exist in the credentials (MRU) cache, then use
      ///       those credentials.
      /// </summary>
      /// <param name="server">The server to retrieve the credentials for.</param>
      /// <param name="requireCredentials">Indicates if the cmdlet was unable to extract credentials and will throw
      /// an exception at the end of the Cmdlet execution.</param>
      protected override void ExtractCredentials(string server, bool requireCredentials)
      {
         // Cleared first so that a credential found for an earlier server in the same run is never
         // reused for this one. The null check at the end depends on this reset.
         LastExtractedCredential = null;

         // A non-empty RefreshToken parameter takes priority over the credential store.
         // "temporary" is only a placeholder user name, and ConnectSingleServer replaces it once
         // the server reports a user.
         if (RefreshToken != null && RefreshToken.Length > 0)
         {
            LastExtractedCredential = new PSCredential("temporary", RefreshToken);
         }
         else
         {
            string username = null;
            SecureString password = null;

            var credentialStore = CredentialStoreFactory.CreateCredentialStore();
            var usernames = new List<string>(credentialStore.GetUsernames(server));
            // The store is used only when exactly one user name is saved for this server. With
            // zero or several entries, username stays null and the method ends with the exception
            // below.
            if (usernames.Count == 1)
            {
               username = usernames[0];
            }

            if (!string.IsNullOrEmpty(username))
            {
               var passwordCharArray = credentialStore.GetPassword(server, username);
               if (passwordCharArray != null)
               {
                  password = CommonUtil.ConvertStringToSecureString(passwordCharArray);
                  // Wipes the plain-text token characters once the SecureString holds them, so
                  // they do not linger in the array.
                  Array.Clear(passwordCharArray, 0, passwordCharArray.Length);
               }
            }

            // Both a user name and a password are needed. A stored user without a password counts
            // as no credential.
            if (!string.IsNullOrEmpty(username) && password != null)
            {
               LastExtractedCredential = new PSCredential(username, password);
            }
         }

         // Throw an exception if we couldn't extract a refresh token. 
         if (LastExtractedCredential == null)
         {
            // Reached when neither the parameter nor the store gave a token. The message names the
            // server so the user can tell which connection failed.
            throw new CisException(
               "EvteTo.VimAutomation.Vmc.Commands.Cmdlets.ConnectVmcServer.ExtractCredentials",
               VimException.ErrorCategory.NotAuthenticated,
               string.Format(Strings.ConnectVmcServer_CouldNotDetermineRefreshTokenForServer, server));
         }
      }

      /// <summary>
      /// Connects to a single server using the last extracted refresh token.
      /// </summary>
      /// <param name="server">The server to connect to.</param>
      /// <param name="port">The port to connect to.</param>
      /// <param name="certificateValidator">The handler used to validate the server certificate.</param>
      /// <returns>The connection result, holding either the server or the exception.</returns>
      protected override ConnectResult ConnectSingleServer(string server, int port,
         IServerCertificateValidationHandler certificateValidator)
      {
         var result = new ConnectResult();
         try
         {
            // Only the refresh token (the credential's Password) is sent. The user name in
            // LastExtractedCredential is not passed to the connection.
            result.CisServer = VmcServiceFactory.VmcCoreService.ClientManager.ConnectVmcServer(server, port, LastExtractedCredential.Password, 
               _authenticationUrl, _apiMetadataUrl, certificateValidator);

            // If the server returned a user, keep the refresh token under that user name.
            if (!string.IsNullOrEmpty(result.CisServer.User))
            {
               // Swaps the user name ("temporary" or the stored one) for the user the server
               // reports and keeps the same token. Later code reading LastExtractedCredential then
               // sees the server's user name.
               LastExtractedCredential = new PSCredential(result.CisServer.User, LastExtractedCredential.Password);
            }
         }
         catch (CisException ex)
         {
            // Only CisException is captured into the result. Any other exception type propagates
            // out of this method.
            result.Exception = ex;
         }
         return result;
      }
   }
}
