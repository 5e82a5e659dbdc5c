/*
 * Connects a PowerShell cmdlet to one or more CIS servers, one server at a time, with the actual
 * connection supplied by a subclass. For each server it resolves a credential from parameters, the
 * credential store or a prompt, then runs ConnectSingleServer on a background thread. Meanwhile
 * the pipeline thread polls the certificate mediator and relays its warnings and prompts to the
 * host. A connected server is added to the default-servers variable unless NotDefault is set,
 * written to the pipeline, optionally saved to the credential store and recorded as a recent
 * server. ExtractCredentials must run before ProcessConnectedCisServer for the same server,
 * because the latter reads the LastExtractedCredential it sets.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Impl.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps.Certificate;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security;
using System.Management.Automation.Runspaces;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
using System.Threading;
using EvteTo.Security.CredentialStore;
using EvteTo.VimAutomation.ViCore.Util10.Certificate;
using System.IO;
using VimErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using CommonUtil = EvteTo.VimAutomation.Sdk.Util10.CommonUtil;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   [Obsolete("Use the ConnectCisServerCoreBase class instead.")]
   public abstract class ConnectCisServerBase : ErrorCallbackCmdletBase
   {
      /// <summary>
      /// Holds the outcome of one connection attempt. The caller checks CisServer and Exception
      /// separately, so a result carrying both produces both a pipeline object and an error.
      /// </summary>
      protected class ConnectResult
      {
         public CisServerInterop CisServer { get; set; }
         public CisException Exception { get; set; }

         /// <summary>
         /// Leaves CisServer null, so the caller only reports the error.
         /// </summary>
         public static ConnectResult FromError(CisException cisException)
         {
            return new ConnectResult
                   {
                      Exception = cisException
                   };
         }
      }

      #region Fields

      protected MessageHelper _messageHelper;
      protected ParameterBackupHelper _parameterBackupHelper;
      protected PsSessionUtil _sessionUtil;

      /// <summary>
      /// ExtractCredentials does nothing unless the active parameter set is one of these three
      /// names. In that case LastExtractedCredential keeps whatever value an earlier server left in
      /// it.
      /// </summary>
      protected const string MenuParamSetName = "Manual";
      protected const string DefaultParamSetName = "Default";
      protected const string CredentialParamSetName = "Credential";

      /// <summary>
      /// Passed as the timeout value to each new InvalidCertificateMediator.
      /// </summary>
      private const int TimeoutMs = 100;
      /// <summary>
      /// Used whenever Port is null.
      /// </summary>
      private const int DefaultPort = 443;

      #endregion

      #region Public properties


      public abstract string[] Server { get; set; }


      public abstract string User { get; set; }


      public abstract SecureString Password { get; set; }


      public abstract int? Port { get; set; }


      public abstract PSCredential Credential { get; set; }


      public abstract SwitchParameter NotDefault { get; set; }


      public abstract SwitchParameter Force { get; set; }


      public abstract SwitchParameter SaveCredentials { get; set; }


      public abstract SwitchParameter Menu { get; set; }

      #endregion

      #region Protected abstract members

      protected abstract string RecentServersGroupName { get; }


      protected abstract string DefaultCisServersVariableName { get; }


      /// <summary>
      /// Called on a worker thread, not the pipeline thread. Any exception it throws is caught
      /// there and turned into a ConnectResult error. Certificate decisions go through
      /// certificateValidator, so the pipeline thread can show the warnings and prompts.
      /// </summary>
      protected abstract ConnectResult ConnectSingleServer(string server, int port, IServerCertificateValidationManager certificateValidator);

      #endregion

      #region Constructor

      /// <summary>
      /// The abstract DefaultCisServersVariableName is read inside the base constructor. The
      /// override runs before the derived constructor body, so it must not rely on state set in
      /// that body.
      /// </summary>
      public ConnectCisServerBase()
      {
         _parameterBackupHelper = new ParameterBackupHelper(this);
         // The backup helper is built first because the message helper takes it as an argument.
         _messageHelper = new MessageHelper(this, _parameterBackupHelper);
         _sessionUtil = PsSessionUtil.Create(DefaultCisServersVariableName);
      }

      #endregion

      #region SessionData

      /// <summary>
      /// Set by ExtractCredentials for the current server and read by ProcessConnectedCisServer
      /// when SaveCredentials is given.
      /// </summary>
      protected PSCredential LastExtractedCredential { get; set; }

      #endregion

      #region CmdletBase Overrides

      protected override bool DisplayObsoleteWarnings
      {
         get { return SettingsManager.DisplayObsoleteWarnings; }
      }

      protected override void ProcessRecordErrorHandled()
      {
         // A server picked from the menu replaces the whole Server list with that single name. If
         // nothing is picked, the passed-in list stays.
         if (Menu.IsPresent)
         {
            string server = SelectServerFromRecentList();
            if (!string.IsNullOrEmpty(server))
            {
               Server = new string[] { server };
            }
         }

         // A null or empty server list ends processing without output.
         if (CommonUtil.IsEmpty(Server))
         {
            return;
         }

         foreach (string server in Server)
         {
            // A new validator and mediator is created per server, so pending certificate requests
            // never carry over from one server to the next.
            var certificateValidator = new ServerCertificateValidationManager(PromptForInvalidCertificateActionCallback,
                                                                              new InvalidCertificateMediator(TimeoutMs));

            try
            {
               // Prompting for credentials is allowed only in an interactive host and without
               // -Force. A credential error skips just this server.
               ExtractCredentials(server, Sdk.Util10Ps.CommonUtil.InInteractiveMode(Host.UI) && !Force);
            }
            catch (CisException ex)
            {
               _messageHelper.WriteNonTerminatingError(ex);
               continue;
            }

            // start this in another thread so that we can process the 
            // requests for invalid certificate handling.
            ConnectResult cisConnectResult = null;
            // The lambda captures cisConnectResult. The worker thread writes it, and it is read
            // only after the polling loop sees the thread finished.
            var connectThread = new Thread(() =>
                                           {
                                              try
                                              {
                                                 cisConnectResult = ConnectSingleServer(server, Port ?? DefaultPort, certificateValidator);
                                              }
                                              catch (Exception ex)
                                              {
                                                 // Wrapping every exception here ensures a thread
                                                 // that runs to completion always leaves a non-null
                                                 // result.
                                                 cisConnectResult = ConnectResult.FromError(new CisException(
                                                                                               "ConnectSingleServer_UnhandledException",
                                                                                               VimErrorCategory.NotSpecified,
                                                                                               ex.Message,
                                                                                               VimExceptionSeverity.Error,
                                                                                               null,
                                                                                               ex,
                                                                                               null,
                                                                                               null));
                                              }
                                           });
            // As a background thread it does not keep the process alive if the cmdlet stops and
            // abandons it.
            connectThread.IsBackground = true;
            connectThread.Name = string.Format("Cis connecting thread. Server: {0}", server);
            connectThread.Start();
            var errorsProcessed = false;

            while (IsThreadRunning(connectThread))
            {
               // On a stop request the worker is left running, and the outer loop is exited, so no
               // later servers are attempted.
               if (Stopping)
               {
                  errorsProcessed = true;
                  break;
               }

               // Each request's warning is written and acknowledged. When the request also asks
               // for a decision, the user's answer from the host is reported back through the
               // mediator.
               IInvalidCertificateUiEventRequest mediatorRequest = certificateValidator.Mediator.PollForRequest();
               if (mediatorRequest != null)
               {
                  _messageHelper.WriteWarningMessage(mediatorRequest.Warning);
                  certificateValidator.Mediator.ReportWriteWarningCompleted();

                  if (mediatorRequest.PromptInvalidCertificateAction)
                  {
                     certificateValidator.Mediator.ReportRequestCompleted(
                        SharedCertificateHelper.PromptForInvalidCertificateAction(Host.UI));
                  }
               }
            }

            // the cmdlet is stopping - clean and exit
            if (errorsProcessed)
            {
               // Leaves the foreach entirely, not just this server.
               break;
            }

            // the thread is finished - connected and available for processing.
            if (cisConnectResult.CisServer != null)
            {
               ProcessConnectedCisServer(cisConnectResult.CisServer, server);
            }

            // This is checked independently of CisServer, so a partial result yields both the
            // server object and an error.
            if (cisConnectResult.Exception != null)
            {
               this._messageHelper.WriteNonTerminatingError(cisConnectResult.Exception);
            }
         }
      }

      /// <summary>
      /// Anything other than Unstarted, Stopped or AbortRequested counts as running. For example,
      /// Background|WaitSleepJoin (4|32) masked with 8|16|128 gives 0, which means running. A
      /// finished background thread, Background|Stopped (20), gives 16, which means not running.
      /// </summary>
      private static bool IsThreadRunning(Thread thread)
      {
         const ThreadState invalidStates = ThreadState.Unstarted |
                                           ThreadState.Stopped |
                                           ThreadState.AbortRequested;

         return ((int)(thread.ThreadState & invalidStates) == 0);
      }

      protected override void WriteNonTerminatingEventToUi(VimException ex)
      {
         _messageHelper.WriteNonTerminatingEventToUi(ex);
      }

      #endregion

      #region Helper methods

      /// <summary>
      /// Uses the User parameter when given. Otherwise it takes the stored username only if exactly
      /// one is stored for the server; zero or several yield null. The plain password array is
      /// cleared once converted, and null is returned unless both user and password were found.
      /// </summary>
      private PSCredential GetCredentialFromStore(string server)
      {
         PSCredential credential = null;
         ICredentialStore store = CredentialStoreFactory.CreateCredentialStore();
         string user = User;
         SecureString pass = null;
         if (string.IsNullOrEmpty(user))
         {
            var usernames = new List<string>(store.GetUsernames(server));
            if (usernames.Count == 1)
            {
               user = usernames[0];
            }
         }

         if (!string.IsNullOrEmpty(user))
         {
            var storedPass = store.GetPassword(server, user);

            if (storedPass != null)
            {
               pass = CommonUtil.ConvertStringToSecureString(storedPass);
               Array.Clear(storedPass, 0, storedPass.Length);
            }
         }

         if (!string.IsNullOrEmpty(user) && pass != null)
         {
            credential = new PSCredential(user, pass);
         }

         return credential;
      }

      /// <summary>
      /// Returns null unless the prompt filled in both the user name and the password.
      /// </summary>
      private PSCredential GetCredentialFromUi()
      {
         PSCredential credential = null;

         string u = null;
         SecureString p = null;
         Sdk.Util10Ps.CommonUtil.PromptForCredential(ref u,
                                        ref p,
                                        "server",
                                        Host.UI);

         if (u != null && p != null)
         {
            credential = new PSCredential(u, p);
         }

         return credential;
      }

      /// <summary>
      /// Precedence runs: the Credential parameter, then User with Password, then the credential
      /// store, then an interactive prompt when requireCredentials is true. Combining Credential
      /// with User or Password throws. All leading backslashes are trimmed from the user name, so
      /// "\\admin" is stored as "admin".
      /// </summary>
      protected virtual void ExtractCredentials(string server, bool requireCredentials)
      {
         PSCredential credential = null;

         if (ParameterSetName != MenuParamSetName &&
            ParameterSetName != DefaultParamSetName &&
            ParameterSetName != CredentialParamSetName)
         {
            return;
         }

         if (Credential != null)
         {
            if (Password != null || User != null)
            {
               throw new CisException(
                  "EvteTo.VimAutomation.Cis.Core.Util10Ps.ConnectCisServerBase.ExtractCredentials",
                  VimErrorCategory.NotSpecified,
                  Strings.ConnectCisServer_ExtractCredentials_BothCredentialAndUserOrPassSpecified,
                  VimExceptionSeverity.Error,
                  null,
                  null,
                  null,
                  null
                  );
            }
            credential = Credential;
         }


         if (credential == null && User != null && Password != null)
         {
            credential = new PSCredential(User, Password);
         }

         if (credential == null)
         {
            if (User == null || Password == null)
            {
               credential = GetCredentialFromStore(server);
            }
         }

         if (credential == null)
         {
            if (requireCredentials)
            {
               credential = GetCredentialFromUi();
            }
         }

         if (credential != null)
         {
            // A new PSCredential is built so the trimmed name is what later gets saved to the
            // store.
            LastExtractedCredential = new PSCredential(credential.UserName.TrimStart(new char[] { '\\' }), credential.Password);
         }
         else
         {
            LastExtractedCredential = null;
         }
      }

      /// <summary>
      /// With -Force the requested action is replaced by Ignore before delegating. The change
      /// affects only the value passed on.
      /// </summary>
      private bool PromptForInvalidCertificateActionCallback(BadCertificateAction badCertificateAction, IServerCertificateValidationManager certificateValidator)
      {
         if (Force)
         {
            badCertificateAction = BadCertificateAction.Ignore;
         }

         return SharedCertificateHelper.PromptForInvalidCertificateActionCallback(badCertificateAction,
                                                                            certificateValidator);
      }

      private void ProcessConnectedCisServer(CisServerInterop cisServer, string serverAddress)
      {
         if (cisServer != null)
         {
            if (!NotDefault)
            {
               // Skipped with -NotDefault, so the server is still returned but not registered as a
               // default connection.
               _sessionUtil.ConnectionManager.AddServerToDefaultServersPSVariables(cisServer, SessionState, Host);
            }

            WriteObject(cisServer);

            if (SaveCredentials && (LastExtractedCredential != null))
            {
               // The password is turned back into plain characters for the store, keyed by the
               // address the user typed rather than cisServer.Name.
               CredentialStoreFactory.CreateCredentialStore()
                                     .AddPassword(serverAddress,
                                                  LastExtractedCredential.UserName,
                                                  CommonUtil.ConvertSecureStringToString(LastExtractedCredential.Password)
                                                                         .ToCharArray());
            }

            // The connection has already succeeded and been written, so a failure to record the
            // recent server only produces a warning.
            try
            {
               RecentServerManager.RegisterRecentServerHit(cisServer.Name, RecentServersGroupName
                                                           );
            }
            catch (Exception ex)
            {
               WriteWarning(ex.Message);
            }
         }
      }

      /// <summary>
      /// Returns null when the recent list cannot be read, is empty, no host UI exists, or input
      /// ends. Entries are shown 1-based, and the prompt repeats on bad input. With three servers,
      /// "2" picks the second entry, while "0" or "4" fall out of range and the list is shown
      /// again.
      /// </summary>
      private string SelectServerFromRecentList()
      {
         string selectedServer = null;

         string[] recentServers;
         try
         {
            recentServers = RecentServerManager.GetRecentServerList(RecentServersGroupName);
         }
         catch (Exception)
         {
            return selectedServer;
         }

         if (CommonUtil.IsEmpty(recentServers))
         {
            WriteWarning(Strings.ConnectCisServer_SelectServerFromRecentList_NoRecentServerEntries);
            return selectedServer;
         }

         if (Host.UI == null)
         {
            WriteWarning(Strings.ConnectCisServer_SelectServerFromRecentList_HostUINotAvailable);
            return selectedServer;
         }
         int selectedIndex;
         while (true)
         {
            Host.UI.WriteLine(Strings.ConnectCisServer_SelectServerFromRecentList_SelectSeverFromList);
            for (var index = 0; index < recentServers.Length; index++)
            {
               Host.UI.WriteLine(string.Format("[{0}] {1}", index + 1, recentServers[index]));
            }

            string input = Host.UI.ReadLine();
            if (input == null)
            {
               // Ctrl+C or ^Z is pressed - stop querying the user
               return selectedServer;
            }

            if (!int.TryParse(input, out selectedIndex))
            {
               continue;
            }

            // Converts the 1-based number shown to the user into an array index.
            selectedIndex--;

            if (selectedIndex < 0 || selectedIndex >= recentServers.Length)
            {
               continue;
            }

            break;
         }

         selectedServer = recentServers[selectedIndex];
         return selectedServer;
      }

      #endregion
   }
}
