/*
 * Connects the session to a Mirage server and makes that connection the current one. Parameters
 * are normalised first: the server gets an https scheme when it has none, a Credential overrides
 * Username and Password, and both are trimmed and checked. Any existing current connection is then
 * closed and unregistered. A new one is opened against the built service URL, registered with the
 * core connection service when that service exists, stored as current, and written out.
 */
using EvteTo.Mirage.Interop;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System;
using System.Security;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.Mirage.Types;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [Cmdlet(VerbsCommunications.Connect, CmdletNouns.MirageServer)]
   public class ConnectMirageServer : ErrorCallbackCmdletBase
   {
      /// <summary>
      /// Used whenever Port is not bound, so a bare host ends up on port 7443.
      /// </summary>
      private const int DefaultHttpsPort = 7443;
      private const string HttpsProtocol = "https://";
      private const string HttpProtocol = "http://";

      private int port = DefaultHttpsPort;

      [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      public string Server { get; set; }

      [Parameter(Position = 1)]
      [ValidateNotNullOrEmpty]
      public string Username { get; set; }

      /// <summary>
      /// The plain-text value is held only as a SecureString. The getter converts it back on each
      /// read, and null stays null in both directions.
      /// </summary>
      [Parameter(Position = 2)]
      [ValidateNotNullOrEmpty]
      public string Password 
      {
         get
         {
            return (StoredPassword == null) ? null : CommonUtil.ConvertSecureStringToString(StoredPassword);
         }

         set
         {
            StoredPassword = (value == null) ? null : CommonUtil.ConvertStringToSecureString(value);
         }
      }

      private SecureString StoredPassword { get; set; }

      [Parameter(Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
      public PSCredential Credential { get; set; }

      [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
      [ValidateRange(1, 65535)]
      public int Port
      {
         get
         {
            return this.port;
         }
         set
         {
            this.port = value;
         }
      }

      [Parameter(Mandatory = false, ValueFromPipeline = false, ValueFromPipelineByPropertyName = true)]
      public SwitchParameter TrustUnknownCertificate { get; set; }

      /// <summary>
      /// Rethrows instead of writing to the host, so any error routed here ends the command.
      /// </summary>
      protected override void WriteNonTerminatingEventToUi(VimException ex)
      {
         throw ex;
      }

      protected override void ProcessRecordErrorHandled()
      {         
         this.PreProcessParameters();

         // The old connection is closed and cleared before the new one is attempted. If Connect
         // then fails, there is no current connection left.
         MirageServer conn = MirageServerConnectionManager.Instance.CurrentConnection;
         if (conn != null)
         {
            conn.CloseSafely();
            if (this.GetCoreConnectionService() != null)
            {
               this.GetCoreConnectionService().UnregisterConnection(MirageServerConnectionManager.Instance.CurrentConnectionId);
            }
            MirageServerConnectionManager.Instance.CurrentConnection = null;
         }

         Uri serverUri = new Uri(this.ConstructServerStr());

         MirageServer connectionInfo = MirageComponentServiceFactory.MirageComponentService.Connect(new Uri(this.ConstructServerStr()), this.Username, this.StoredPassword);

         // The core connection service may be absent, so registration is optional.
         // Current-connection tracking below does not depend on it.
         if (this.GetCoreConnectionService() != null)
         {
            this.GetCoreConnectionService().RegisterConnection(connectionInfo);
         }

         MirageServerConnectionManager.Instance.CurrentConnection = connectionInfo;

         this.WriteObject(connectionInfo);
      }

      private void PreProcessParameters()
      {
         this.Server = ParameterUtils.CheckNotNullOrEmptyAndTrim(this.Server, "Server");

         // prepend https:// if the input is like just an IP address or something
         if(!this.Server.ToLower().StartsWith(ConnectMirageServer.HttpsProtocol) &&
            !this.Server.ToLower().StartsWith(ConnectMirageServer.HttpProtocol))
         {
            this.Server = string.Format(
               "{0}{1}",
               ConnectMirageServer.HttpsProtocol,
               this.Server);
         }

         ParameterUtils.CheckServer(ConstructServerStr());

         // Checks the raw parameters before the Credential is merged in below.
         ParameterUtils.CheckCredentialUsernameAndPassword(Credential, Username, Password);

         // A Credential takes precedence over Username and Password. The values are re-trimmed and
         // re-checked afterwards because the Credential contents skipped the earlier validation.
         this.Username = this.ExtractUsername();
         this.Password = this.ExtractPassword();

         this.Username = ParameterUtils.CheckNotNullOrEmptyAndTrim(this.Username, "Username");
         // Assigning through the Password property stores the trimmed text back into the
         // SecureString.
         this.Password = ParameterUtils.CheckNotNullOrEmptyAndTrim(this.Password, "Password");

         // Sets a flag on a shared singleton store, so it affects connections made after this
         // call, not just this one.
         MirageServerThumbprintStoreCenter.Instance.TrustUnknownCertificate = this.TrustUnknownCertificate.IsPresent;
      }

      protected virtual void WriteObject(object obj)
      {
         base.WriteObject(obj);
      }

      protected override bool DisplayObsoleteWarnings
      {
         get
         {
            return true;
         }
      }

      private string ExtractUsername()
      {
         if (this.Credential != null)
         {
            // Strips every leading backslash from the credential user name, so "\admin" becomes
            // "admin".
            return this.Credential.UserName.TrimStart(new char[] { '\\' });
         }

         return this.Username;
      }

      private string ExtractPassword()
      {
         string pass = this.Password;
         // Uses the Credential password only when both the Credential and its Password are
         // non-null. Otherwise the Password parameter is kept.
         if ((this.Credential != null) && (this.Credential.Password != null))
         {
            pass = CommonUtil.ConvertSecureStringToString(this.Credential.Password);
         }
         return pass;
      }

      private string ConstructServerStr()
      {
         return string.Format("{0}:{1}/mirageapi/mitservice.svc", this.Server, this.Port);
      }

      /// <summary>
      /// Overridable accessor. Both call sites tolerate a null result.
      /// </summary>
      protected virtual CoreConnectionServiceInterop GetCoreConnectionService()
      {
         return CoreServiceFactory.CoreService.ConnectionService;
      }
   }
}
