using System;
using System.Management.Automation;
using System.Security;

using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Commands.Resources;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

using CisCoreServiceFactory = EvteTo.VimAutomation.Cis.Core.Interop.V1.CisServiceFactory;
using SamlSecurityContext = EvteTo.VimAutomation.Common.Types.V1.Authentication.SamlSecurityContext;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Establishes a connection to a CIS server or multiple CIS servers.</para>
   /// <para type="description">The Connect-CisServer cmdlet establishes a connection (session) to one or multiple Cloud Infrastructure Systems servers or one or more Cloud Infrastructure Systems vCloud Director objects, such as a vCloud Director server, organization, or Vapp. You specify the server's name and the user credentials that you use for authentication. Use the cmdlet without parameters to open a dialog box where you can select a server and enter credentials.</para>
   /// <para type="description">Note: Each PowerCLI session can have multiple simultaneous Cloud Infrastructure Systems connections.</para>
   /// <example>
   ///   <code>PS F:\> Connect-CisServer server.example -user admin@domain.example -Password 'xxxx'</code>
   ///   <para>This command connects to the Appliance CIS Server on the host "server.example" as "admin@domain.example" with the specified password.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommunications.Connect, "CisServer")]
   public class ConnectCisServer : ConnectCisServerCoreBase
   {
      #region Parameter sets

      /// <summary>
      /// Names used as ParameterSetName values. ExtractCredentials compares ParameterSetName
      /// against them to pick the token path.
      /// </summary>
      protected const String SessionSecretParamSetName     = "SessionSecret";
      protected const String SamlSecurityContextParamSetName = "SamlSecurityContext";

      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// <para type="description">Specifies a list of CIS servers or vCloudDirector objects to connect to.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default", Position = 0, Mandatory = true)]
      [Parameter(ParameterSetName = SessionSecretParamSetName, Position = 0, Mandatory = true)]
      [Parameter(ParameterSetName = "Credential", Position = 0, Mandatory = true)]
      [Parameter(ParameterSetName = SamlSecurityContextParamSetName, Position = 0, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public override string[] Server { get; set; }

      /// <summary>
      /// <para type="description">Specifies the user name to use for authentication.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [Alias("Username")]
      [ValidateNotNullOrEmpty]
      public override string User { get; set; }

      /// <summary>
      /// <para type="description">Specifies the password to use for authentication.</para>
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      [VimAutomation.Sdk.Util10Ps.BaseCmdlet.SecureStringArgumentTransformation]
      public override SecureString Password { get; set; }

      /// <summary>
      /// Only set when given, so the port may be absent. ValidateRange keeps a supplied value
      /// within the TCP port range 0 to 65535.
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [Parameter(ParameterSetName = SessionSecretParamSetName)]
      [Parameter(ParameterSetName = "Credential")]
      [Parameter(ParameterSetName = SamlSecurityContextParamSetName)]
      [ValidateNotNull]
      [ValidateRange(0, 65535)]
      public override int? Port { get; set; }

      /// <summary>
      /// The credentials to be used when connecting to the CIS server.
      /// </summary>
      [Parameter(ParameterSetName = "Credential", Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public override PSCredential Credential { get; set; }

      [Parameter(ParameterSetName = "Default")]
      [Parameter(ParameterSetName = SessionSecretParamSetName)]
      [Parameter(ParameterSetName = "Credential")]
      [Parameter(ParameterSetName = SamlSecurityContextParamSetName)]
      public override SwitchParameter NotDefault { get; set; }

      [Parameter(ParameterSetName = "Default")]
      [Parameter(ParameterSetName = SessionSecretParamSetName)]
      [Parameter(ParameterSetName = "Credential")]
      [Parameter(ParameterSetName = SamlSecurityContextParamSetName)]
      public override SwitchParameter Force { get; set; }

      /// <summary>
      /// Offered only in the sets that carry a user name and password. There is nothing to save for
      /// a session secret or a SAML context.
      /// </summary>
      [Parameter(ParameterSetName = "Default")]
      [Parameter(ParameterSetName = "Credential")]
      public override SwitchParameter SaveCredentials { get; set; }

      /// <summary>
      /// <para type="description">Specifies the session id that you use to log in to the server.</para>
      /// </summary>
      [Parameter(ParameterSetName = SessionSecretParamSetName, Mandatory = true)]
      public string SessionSecret { get; set; }

      /// <summary>
      /// <para type="description">Used to open a dialog box where you can select a server in the current IP network and enter credentials to connect to it. This dialog box is also available when this cmdlet is run without parameters. The default credentials of the selected server will be prepopulated in the current dialog box.</para>
      /// </summary>
      [Parameter(Mandatory = true, ParameterSetName = "Manual")]
      public override SwitchParameter Menu { get; set; }

      /// <summary>
      /// Specifies the SAML security context to use for authentication.
      /// </summary>
      [Parameter(Mandatory = true, ValueFromPipeline = true, ParameterSetName = SamlSecurityContextParamSetName)]
      public SamlSecurityContext SamlSecurityContext { get; set; }

      #endregion

      #region Constructors

      public ConnectCisServer()
      {
      }

      #endregion

      #region Overrides

      protected override string RecentServersGroupName { get; } = "Cis";

      protected override string DefaultCisServersVariableName { get; } = "DefaultCisServers";

      /// <summary>
      /// Optionally extract credentials from the connection server.
      /// Used for SSO connection
      /// </summary>
      /// <param name="server"></param>
      /// <param name="requireCredentials"></param>
      protected override void ExtractCredentials(string server, bool requireCredentials)
      {
         // A session secret or SAML context carries its own authentication. The user and password
         // lookup in the base class is skipped for them.
         if (ParameterSetName == SessionSecretParamSetName ||
            ParameterSetName == SamlSecurityContextParamSetName)
         {
             // Cleared so that a credential left from an earlier server in the same call is not
             // reused.
             LastExtractedCredential = null; // Saml tokens by definition contain secret and not explicit credentials.
             return;
         }
         base.ExtractCredentials(server, requireCredentials);
         // If the base class finds no credential and requireCredentials does not make it throw,
         // this turns that silence into a terminating error naming the server.
         if (LastExtractedCredential == null)
         {
            throw new CisException("EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets.ConnectCisServer.ConnectSingleServer_UserNotSpecified",
               VimException.ErrorCategory.NotSpecified,
               string.Format(Strings.ConnectCisServer_SelectServerFromRecentList_CouldNotDetermineCredentials,
                  server));
         }
      }

      /// <summary>
      /// Called to connect to a single server. Override to change the connect behavior.
      /// The returned list contains results for every server connected to.
      /// </summary>
      /// <param name="server"></param>
      /// 
      protected override ConnectResult ConnectSingleServer(string server, int port, IServerCertificateValidationHandler certificateValidator)
      {
         ConnectResult result = new ConnectResult();
         try
         {
            // SessionSecret is checked first, then SamlSecurityContext. Each is mandatory only in
            // its own set, so at most one of them is normally present.
            if (!CommonUtil.IsEmpty(SessionSecret))
            {
               result.CisServer = CisCoreServiceFactory.CisCoreService.ClientManager.
                  ConnectCisServer(server, port, SessionSecret, certificateValidator);
            }
            else if (!CommonUtil.IsEmpty(SamlSecurityContext))
            {
               result.CisServer = CisCoreServiceFactory.CisCoreService.ClientManager.
                  ConnectCisServer(server, port, SamlSecurityContext, certificateValidator);
            }
            else
            {
               // Reached for the Default and Credential sets. ExtractCredentials has already
               // thrown if LastExtractedCredential was null.
               result.CisServer = CisCoreServiceFactory.CisCoreService.ClientManager.
                  ConnectCisServer(server,
                  port,
                  LastExtractedCredential.UserName,
                  LastExtractedCredential.Password,
                  certificateValidator);
            }
         }
         catch (CisException e)
         {
            // Errors are stored in the result instead of thrown, so one failing server does not
            // stop connecting to the others.
            result.Exception = e;
         }
         catch (Exception argexception)
         {
            // Any other exception is wrapped as a CisException. Its message and the inner
            // exception are kept.
            result.Exception = new CisException("EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets.ConnectCisServer.ConnectSingleServer_GeneralError",
               VimException.ErrorCategory.NotSpecified, argexception.Message, innerException: argexception);
         }
         return result;
      }

      #endregion

   }
}
