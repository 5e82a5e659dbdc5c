using System;
using System.Security;

using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;

using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Commands.Resources;
using Cmds = EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Connects to a EvteTo NSX Manager.</para>
   /// <para type="description">The ConnectNsxtServer cmdlet connects to one or more NSX Manager servers.</para>
   /// </summary>
   /// <example>
   /// <code>PS &gt; Connect-NsxtServer 10.23.72.184 -Username admin</code>
   /// <para>This command connects to the NSX Manager server 10.23.72.184.</para>
   /// </example>
   /// <example>
   /// <code>PS &gt; Connect-NsxtServer -Menu</code>
   /// <para>This command enters the menu mode of the Connect-NsxtServer cmdlet.</para>
   /// </example>
   /// <example>
   /// <code>PS &gt; Connect-NsxtServer 10.23.72.184 10.23.72.185 -Username admin</code>
   /// <para>This command connects to the NSX Manager servers 10.23.72.184 and 10.23.72.185.</para>
   /// </example>
   [Cmdlet(VerbsCommunications.Connect, "NsxtServer", DefaultParameterSetName = "Default")]
   public class ConnectNsxtServer : ConnectCisServerCoreBase
   {
      /// <summary>
      /// <para type="description">The server to connect to.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default", Mandatory = true, Position = 0)]
      [ValidateNotNullOrEmpty]
      public override string[] Server { get; set; }

      /// <summary>
      /// <para type="description">TCP port to connect to. Default Port is 443.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNull]
      [ValidateRange(0, 65535)]
      public override int? Port { get; set; }

      /// <summary>
      /// <para type="description">The user identifier, for example, user@domain.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      [Alias("Username")]
      public override string User { get; set; }

      /// <summary>
      /// <para type="description">The password. This is a secure string.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      [Sdk.Util10Ps.BaseCmdlet.SecureStringArgumentTransformation]
      public override SecureString Password { get; set; }

      /// <summary>
      /// <para type="description">Credential object.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public override PSCredential Credential { get; set; }

      /// <summary>
      /// <para type="description">Indicates that the server presented this connection. If $false and you are not connected to any servers, then the session will be connected to the server.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      public override SwitchParameter NotDefault { get; set; }

      /// <summary>
      /// <para type="description">Indicates that the credentials specified for the connection are saved locally in the credential store. Credentials are saved encrypted using the Data Protection API (DPAPI).</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      public override SwitchParameter SaveCredentials { get; set; }

      /// <summary>
      /// <para type="description">Uses SSO remote authentication.</para>
      /// </summary>
      [Parameter()]
      public SwitchParameter UseRemoteAuthentication { get; set; }

      /// <summary>
      /// <para type="description">Forces the cmdlet to run in manual mode and prompt for input.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Manual", Mandatory = true)]
      public override SwitchParameter Menu { get; set; }

      /// <summary>
      /// <para type="description">Suppresses all user interaction.</para>
      /// </summary>
      public override SwitchParameter Force { get; set; }

      #region Protected Properties

      /// <summary>
      /// Name of the VapiGroup used to store information for the recently connected servers
      /// </summary>
      protected override string RecentServersGroupName
      {
         // This group name is the key for the recent-server history. Changing it separates the
         // history from what was already stored under the old name.
         get { return "Nsxt"; }
      }

      /// <summary>
      /// The variable name used to store the DefaultCisServers
      /// </summary>
      protected override string DefaultCisServersVariableName
      {
         // This must stay the same as the variable name used by Disconnect-NsxtServer and the
         // Get-Nsxt*Service cmdlets, or they will not see connections made here.
         get { return "DefaultNsxtServers"; }
      }
      #endregion

      #region Protected methods

      /// <inheritdoc />
      protected override void ExtractCredentials(string server, bool requireCredentials)
      {
         // After the base call, LastExtractedCredential holds whatever credential could be
         // resolved from parameters, the credential store or a prompt.
         base.ExtractCredentials(server, requireCredentials);

         // Make sure we are not continuing without required credentials in Script mode.
         if (LastExtractedCredential == null)
         {
            // If there is no credential, the cmdlet fails here with InvalidArgument instead of
            // letting ConnectSingleServer dereference a null credential. The error message carries
            // the server name.
            var exception = new CisException(
                  "EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets.ConnectNsxtServer.ExtractCredentials",
                  VimException.ErrorCategory.InvalidArgument,
                  String.Format(Strings.ConnectNsxtServer_CouldNotDetermineCredentialsForServer, server),
                  VimException.VimExceptionSeverity.Error,
                  null,
                  null,
                  null,
                  null);
            throw exception;
         }
      }

      protected override ConnectResult ConnectSingleServer(string server,
         int port,
         Common.Interop.V1.Certificate.IServerCertificateValidationHandler certificateValidator)
      {
         // ConnectResult carries either the connected server or the error, so one failing server
         // does not end the connection attempts to the other servers.
         var result = new ConnectResult();

         try
         {
            // LastExtractedCredential has already been checked for null by ExtractCredentials,
            // which runs before this method.
            result.CisServer = NsxtServiceFactory.NsxtCoreService.ClientManager.ConnectNsxtServer(server,
                port, LastExtractedCredential.UserName, LastExtractedCredential.Password,
                certificateValidator, UseRemoteAuthentication);
         }
         catch (CisException ex)
         {
            // Only a CisException is caught and recorded on the result. Any other exception type
            // passes through to the caller.
            result.Exception = ex;
         }

         return result;
      }

      #endregion
   }
}
