using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps.Resources;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Util10;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VMS = EvteTo.VimAutomation.Sdk;
using VMU = EvteTo.VimAutomation.Sdk.Util10;
using VMUPS = EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   /// <summary>
   /// Base class for PowerShell cmdlets which require a connection
   /// to a server. The server(s) are determined by
   /// the -Server parameter (which has to be implemented by deriving classes). If the
   /// value is null, the default connection is used.
   /// </summary>
   public abstract class BaseCmdlet : VMUPS.BaseCmdlet.BaseCmdlet
   {
      /// <summary>
      /// Gets the session utils
      /// </summary>
      protected readonly PsSessionUtil SessionUtil;

      /// <summary>
      /// Server(s) to use
      /// </summary>
      public new abstract CisServer[] Server { get; set; }

      /// <summary>
      /// Gets the client manager
      /// </summary>
      protected abstract CisClientManagerBase ClientManager { get; }

      /// <summary>
      /// Gets the DefaultCisServersVariableName
      /// </summary>
      protected abstract string DefaultCisServersVariableName { get; }

      #region Constructors

      /// <summary>
      /// Ctor
      /// </summary>
      protected BaseCmdlet()
      {
         // The abstract property is read from the base constructor, so an override must not depend
         // on fields of the derived class, which are not yet set when this runs.
         this.SessionUtil = PsSessionUtil.Create(this.DefaultCisServersVariableName);
      }

      #endregion

      #region Base class overrides

      /// <summary>
      /// Returns the default servers stored in the session variable
      /// </summary>
      protected override List<VIConnection> TryGetDefaultConnectionList()
      {
         // Reads the servers from the session variable, so the default list is scoped to the
         // PowerShell session and not to this cmdlet instance.
         CisServer[] defaultServers = this.SessionUtil.ConnectionManager.GetDefaultSeversFromPSVariable(this.SessionState);
         if (defaultServers == null || defaultServers.Length == 0)
         {
            // An empty list counts the same as a missing one: both report a not-connected error
            // here, and the base class never receives an empty default list.
            VMUPS.BaseCmdlet.MessageHelper.ThrowNotConnectedError();
         }

         return VMU.CommonUtil.UpcastList<CisServer, VIConnection>(defaultServers);
      }

      /// <summary>
      /// The connection to work with will be determined by looking at the 
      /// first one of those parameters that the derived cmdlet object
      /// actually has
      /// </summary>
      public override List<VIConnection> ConnectionListFromParameter
      {
         get
         {
            List<VIConnection> connectionListFromVIParameters = null;
            // The property is found by name at run time because deriving classes declare their own
            // -Server; a class without one yields null and the default connection is used.
            PropertyInfo connectionParameter = this.GetType().GetProperty("Server");
            if (connectionParameter != null)
            {
               object serverParamValue = connectionParameter.GetValue(this, null);
               // A Server property whose type is not a VIConnection or an array of one is ignored,
               // so the result stays null and the default connection list is used instead.
               if (serverParamValue != null && IsVIConnectionParameter(connectionParameter))
               {
                  // An array value is copied element by element, while a single value is wrapped
                  // in a one-element list, so callers always get a list.
                  connectionListFromVIParameters = new List<VIConnection>(
                     connectionParameter.PropertyType.IsArray ? (VIConnection[])serverParamValue :
                     new[] { (VIConnection)serverParamValue });
               }

            }

            // Null means no -Server value was bound, which the base class reads as "use the
            // default connections".
            return connectionListFromVIParameters;
         }
      }
      #endregion

      #region Auxiliary methods

      protected static bool IsVIConnectionParameter(PropertyInfo parameter)
      {
         // For array properties the element type is tested, so CisServer[] passes because
         // CisServer is assignable to VIConnection.
         Type paramType = parameter.PropertyType.IsArray ? parameter.PropertyType.GetElementType() : parameter.PropertyType;
         return typeof(VIConnection).IsAssignableFrom(paramType);
      }
      #endregion

      #region Overides of functions in the base class

      protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;

      #endregion
   }

   /// <summary>
   /// Base class of the service provider used to connect retrieve objects from
   /// the object namespace in cmdlets derived from the CisCmdletBase.
   /// </summary>
   public abstract class CisObjectInteropCoreServiceProviderBase : VMS.Interop.V1.ObjectInteropCoreServiceProvider, VMS.Interop.V1.ObjectInteropCoreServiceProvider2
   {
      #region Methods

      #region IVimObjectReferenceProviderV2 Members

      /// <summary>
      /// Retrieves objects based on 
      ///  - connection index
      ///  - object name
      ///  - object interface type name
      ///  - interface parent's object
      /// </summary>
      /// <param name="connectionIdList">indices of the current connections</param>
      /// <param name="objectNameList">names of the needed objects</param>
      /// <param name="objectInterfaceTypeList">types of the needed objects</param>
      public abstract List<VMS.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList);

      /// <summary>
      /// Retrieves objects based on 
      ///  - connection index
      ///  - object name
      ///  - object interface type name
      ///  - interface parent's object
      ///  
      /// This overload supports the multi-hierarchy extension so that we can 
      /// request an object by specifying the type of relationship between 
      /// the parent object interface and the resulting object.
      /// </summary>
      /// <param name="connectionIdList">indices of the current connections</param>
      /// <param name="objectNameList">names of the needed objects</param>
      /// <param name="objectInterfaceTypeList">types of the needed objects</param>
      public abstract List<VMS.Interop.V1.NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<object> contextList, string contextRelationName);
      #endregion

      #region ObjectInteropCoreServiceProvider Members
      /// <summary>
      /// No caching is done here; derived providers may override these hooks.
      /// </summary>
      public virtual void CreateObjectCache()
      {
      }

      public virtual void DestroyObjectCache()
      {
      }

      public virtual VIObjectCore GetObjectById(string id)
      {
         // Lookup by id is not offered by this provider; only the name-based GetObn overloads
         // return objects.
         throw new NotSupportedException();
      }

      #endregion

      /// <summary>
      /// Searches for CisServers with the specified names across all connections and return them.
      /// If -objectName is null then all objects are returned
      /// </summary>
      /// <param name="objectNameList">List of object names to match</param>
      protected virtual IEnumerable<VMS.Interop.V1.NamedObjectInterop> GetCisServerByName(IEnumerable<string> objectNameList)
      {
         // The matcher is built once and reused for every connection in the loop below.
         var nameMatcher = this.GetNameMatcher(objectNameList);
         var connectionList = VMS.Interop.V1.CoreServiceFactory.CoreService.ConnectionService.ConnectionList;
         foreach (VIConnection connection in connectionList)
         {
            // Connections that do not carry a CisServer are skipped, so other kinds of server in
            // the same session are never returned.
            if (!DistinguishedName.IsOnConnection(connection.Id, "CisServer", null))
            {
               continue;
            }

            // A connection that does not convert comes back null and is skipped by the check
            // below.
            VMS.Interop.V1.NamedObjectInterop currentServer = VMU.MoHelper.ConvertToVersion<CisServerInterop>(connection);
            if (currentServer != null && nameMatcher(currentServer))
            {
               // Results are yielded lazily, so the connection list is enumerated only when the
               // caller iterates.
               yield return currentServer;
            }
         }
      }

      /// <summary>
      /// Creates a predicate that matches objects whose name fits any of the given patterns.
      /// </summary>
      protected virtual Predicate<VMS.Interop.V1.NamedObjectInterop> GetNameMatcher(IEnumerable<string> objectNameList)
      {
         var nameMatcher = VMUPS.CommonUtil.CreateMatcher(objectNameList);
         // An item matches if its name fits any one of the patterns built from the list.
         return item => VMUPS.CommonUtil.MatchAny(nameMatcher, item.Name);
      }

      /// <summary>
      /// Retrieves all objects of type T. Calls the virtual functions that try to
      /// get the objects from the appropriate connection services. If no appropriate connection
      /// services are found or no object is found, an empty list is returned.
      /// </summary>
      protected virtual List<VMS.Interop.V1.NamedObjectInterop> GetObn<T>(IList<string> connectionIdList,  
                                                                   IList<string> objectNameList,
                                                                   IList<Type> objectInterfaceTypeList,
                                                                   IList<object> contextList, 
                                                                   string contextRelationName)
      {
         List<VMS.Interop.V1.NamedObjectInterop> rl = new List<VMS.Interop.V1.NamedObjectInterop>();

         // Only a request that includes type T is answered; any other request gives an empty list
         // and no error.
         if (objectInterfaceTypeList.Contains(typeof(T)))
         {
            rl.AddRange(this.GetCisServerByName(objectNameList));
         }

         return rl;
      }
      #endregion
   }

   #region Connect-CisServer internal classes

   /// <summary>
   /// Connect cmdlet base: it resolves credentials, connects each server on a worker thread while
   /// serving certificate prompts on the pipeline thread, and records the results.
   /// </summary>
   public abstract class ConnectCisServerCoreBase : VMUPS.BaseCmdlet.ErrorCallbackCmdletBase
   {
      #region Cmdlet parameters

      /// <summary>
      /// IP address or name of the server(s) to connect to. If not specified
      /// the user is prompted for a server name on the console. 
      /// </summary>
      /// <value>null if not specified in the command-line</value>
      public abstract string[] Server { get; set; }

      /// <summary>
      /// User name to use when connecting to the server. Specify -User and -Password
      /// for non-interactive mode
      /// </summary>
      /// <value>null if not specified in the command-line</value>
      public abstract string User { get; set; }

      /// <summary>
      /// Password to use when connecting to the server. Specify -User and -Password
      /// for non-interactive mode
      /// </summary>
      /// <value>null if not specified in the command-line</value>
      public abstract System.Security.SecureString Password { get; set; }

      /// <summary>
      /// Port to use when connecting the server. If not specified default (443) is used.
      /// </summary>
      /// <value>null if not specified in the command-line</value>
      public abstract int? Port { get; set; }

      /// <summary>
      /// Shortcut for specifying user name and password in the same time.
      /// You are going to be prompted for those if not specified.
      /// </summary>
      public abstract System.Management.Automation.PSCredential Credential { get; set; }

      /// <summary>
      /// Switch parameter indicating whether this session should belong 
      /// to the multiple default sessions or not.
      /// </summary>
      public abstract SwitchParameter NotDefault { get; set; }

      /// <summary>
      /// Switch used to force connect even if the client and server versions are not compatible.
      /// </summary>
      public abstract SwitchParameter Force { get; set; }

      /// <summary>
      /// Saves the credentials.
      /// </summary>
      public abstract SwitchParameter SaveCredentials { get; set; }

      /// <summary>
      ///	Switch parameter indicating whether connection should be performed in interactive mode
      ///	using the recently connected servers list. Mutually exlusive with other parameters. 
      /// Takes pecedence before any other parameter.
      /// </summary>
      public abstract SwitchParameter Menu { get; set; }
      #endregion  Cmdlet parameters

      #region Internal members

      /// <summary>
      /// Helper object for message output.
      /// </summary>
      protected VMUPS.BaseCmdlet.MessageHelper _messageHelper;

      /// <summary>
      /// Helper object for tracking parameter default value.
      /// </summary>
      protected VMUPS.BaseCmdlet.ParameterBackupHelper _parameterBackupHelper;

      /// <summary>
      /// Gets the session utils
      /// </summary>
      protected PsSessionUtil _sessionUtil;

      protected const string MenuParamSetName = "Manual";
      protected const string DefaultParamSetName = "Default";
      protected const string CredentialParamSetName = "Credential";
      /// <summary>
      /// Poll interval in milliseconds passed to the certificate mediator, which bounds how quickly
      /// a prompt or Stop is noticed.
      /// </summary>
      private const int TimeoutMs = 100;
      private const int DefaultPort = 443;

      #endregion // Internal members

      #region Ctor

      /// <summary>
      /// The abstract DefaultCisServersVariableName is read from the constructor, so overrides must
      /// return a constant that does not depend on derived-class state.
      /// </summary>
      public ConnectCisServerCoreBase()
      {
         this._parameterBackupHelper = new VMUPS.BaseCmdlet.ParameterBackupHelper(this);
         this._messageHelper = new VMUPS.BaseCmdlet.MessageHelper(this, this._parameterBackupHelper);
         this._sessionUtil = PsSessionUtil.Create(this.DefaultCisServersVariableName);
      }

      #endregion // Ctor

      #region Public methods

      protected System.Management.Automation.PSCredential LastExtractedCredential { get; set; }

      protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;

      #endregion // Public methods

      #region BaseCmdlet overrides

      /// <summary>
      /// Connects to the server(s) specified with the Server parameter.
      /// 
      /// If -Menu is specified the user selects a server from the recently connected servers list.
      /// 
      /// For each server the credentials are extracted (prompting the user if needed) and a connection
      /// is made using the provided port or the default one. Connected servers are written to the output.
      /// </summary>
      protected override void ProcessRecordErrorHandled()
      {
         #region Interactive mode - recently connected servers

         if (this.Menu.IsPresent)
         {
            // A blank or cancelled selection leaves Server as bound, so with no -Server value the
            // empty check below ends processing.
            string servername = this.SelectServerFromRecentList();
            if (!string.IsNullOrEmpty(servername))
            {
               this.Server = new string[] { servername };
            }
         }

         #endregion

         // Null and empty Server arrays both end processing without writing output or errors.
         if (VMS.Util10.CommonUtil.IsEmpty(this.Server))
         {
            // no need to do anything
            return;
         }

         #region Adding the new connections

         foreach (var server in this.Server)
         {
            // Only InvalidCertificate prompting
            var invalidCertificateMediator = new EvteTo.VimAutomation.ViCore.Util10.Certificate.InvalidCertificateMediator(TimeoutMs);
            // The transient mediator is disposed after each server, so a certificate answer given
            // for one server does not carry over to the next.
            var transientMediator = new EvteTo.VimAutomation.Common.Util10Ps.Certificate.TransientInvalidCertificateMedaitor(
               invalidCertificateMediator);
            var invalidCertificateAction = SettingsManager.InvalidCertificateAction;
            if (this.Force)
            {
               // -Force ignores certificate problems for this call only; the global setting is not
               // changed.
               invalidCertificateAction = EvteTo.VimAutomation.ViCore.Types.V1.BadCertificateAction.Ignore;
            }
            int port = this.Port ?? DefaultPort;
            var certificateValidator = new EvteTo.VimAutomation.Common.Util10.Certificate.ServerCertificateValidationHandler(
                    null /* same as the server */, invalidCertificateAction, transientMediator);

            // Extract credentials and there is no need to create a thread in order to receive the results, because
            // the unhalting operation is user prompting
            try
            {
               // Prompting only happens on an interactive host without -Force; otherwise missing
               // credentials stay null and the connect attempt decides what to do.
               this.ExtractCredentials(server, VMUPS.CommonUtil.InInteractiveMode(this.Host.UI) && !this.Force);
            }
            catch (CisException e)
            {
               _messageHelper.WriteNonTerminatingError(e);
               // A credential error affects only this server; the loop goes on with the next one.
               continue;
            }

            bool isStopping = false;
            ConnectResult cisConnectResult = null;
            using (transientMediator)
            {
               // The connection runs on its own thread because host UI calls such as warnings and
               // prompts must stay on the pipeline thread; the loop below forwards them.
               var connectionThread = new System.Threading.Thread(
                          () =>
                          {
                             try
                             {
                                cisConnectResult = this.ConnectSingleServer(server, port, certificateValidator);
                             }
                             catch (Exception e)
                             {
                                // Every failure on the worker thread is turned into a result,
                                // because an exception thrown on a background thread would end the
                                // process instead of reaching this cmdlet.
                                cisConnectResult = ConnectResult.FromError(new CisException("ConnectSingleServer_UnhandledException",
                                                                                            ErrorCategory.InvalidArgument,
                                                                                            Strings.ConnectSingleServer_UnhandledException, 
                                                                                            VimExceptionSeverity.SystemError, 
                                                                                            null, 
                                                                                            e, 
                                                                                            null, 
                                                                                            null));
               }
            });
               // A background thread does not keep the process alive if the user stops the command
               // while a connect is still pending.
               connectionThread.IsBackground = true;
               connectionThread.Name = string.Format("Cis connecting thread. Server: {0}", server);

               connectionThread.Start();
               // The flags are tested together, so a thread that has not started yet also counts
               // as not running.
               while (IsThreadRunning(connectionThread))
               {
                  if (this.Stopping)
                  {
                     isStopping = true;
                     break;
                  }
                  var request = invalidCertificateMediator.PollForRequest();
                  if (request != null)
                  {
                     this._messageHelper.WriteWarningMessage(request.Warning);
                     // The worker waits for these acknowledgements, so each request must be
                     // reported as completed before it goes on.
                     invalidCertificateMediator.ReportWriteWarningCompleted();
                     if (request.PromptInvalidCertificateAction)
                     {
                        invalidCertificateMediator.ReportRequestCompleted(
                           EvteTo.VimAutomation.ViCore.Util10Ps.Certificate.SharedCertificateHelper.PromptForInvalidCertificateAction(this.Host.UI));
                     }
                  }
               }
            }
            // On Stop the worker thread is left running and the remaining servers are skipped.
            if (isStopping)
            {
               // The user cancelled the operation therefore no output should be visible
               break;
            }

            // A result may hold both a server and an error; the server is processed first and then
            // the error is written.
            if (cisConnectResult != null)
            {
               if (cisConnectResult.CisServer != null)
               {
                  this.ProcessConnectedCisServer(cisConnectResult.CisServer, server);
               }

               if (cisConnectResult.Exception != null)
               {
                  this._messageHelper.WriteNonTerminatingError(cisConnectResult.Exception);
               }
            }
         }

         #endregion
      }

      protected class ConnectResult
      {
         public static ConnectResult FromError(CisException cisException)
         {
            return new ConnectResult { Exception = cisException };
         }

         public CisServerInterop CisServer { get; set; }
         public CisException Exception { get; set; }
      }

      private static bool IsThreadRunning(System.Threading.Thread thread)
      {
         // Any of Unstarted, Stopped or AbortRequested means not running; a blocked thread
         // (WaitSleepJoin) still counts as running.
         return (thread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped | System.Threading.ThreadState.AbortRequested)) == 0;
      }

      protected override void WriteNonTerminatingEventToUi(VimException ex)
      {
         this._messageHelper.WriteNonTerminatingEventToUi(ex);
      }

      #endregion BaseCmdlet overrides

      #region Non-public methods

      /// <summary>
      /// Prompts the user for credentials and creates a new PSCredential object.
      /// Returns null if the user specifies no user name or no password.
      /// </summary>
      private PSCredential GetCredentialFromUi()
      {
         PSCredential credential = null;
         string user = null;
         System.Security.SecureString password = null;
         // A user who gives only a name or only a password gets null, which is the same as not
         // entering credentials.
         VMUPS.CommonUtil.PromptForCredential(ref user, ref password, "server", this.Host.UI);
         if (user != null && password != null)
         {
            credential = new System.Management.Automation.PSCredential(user, password);
         }
         return credential;
      }

      /// <summary>
      /// Extracts the credentials from the -User and -Password parameters or prompts user for them if possible.
      /// </summary>
      protected virtual void ExtractCredentials(string server, bool requireCredentials)
      {
         PSCredential credential = null;
         // Parameter sets other than these three take no credentials, and LastExtractedCredential
         // keeps its earlier value.
         if (this.ParameterSetName != MenuParamSetName && this.ParameterSetName != DefaultParamSetName &&
             this.ParameterSetName != CredentialParamSetName)
         {
            return;
         }
         #region Get the credentials if any

         if (this.Credential != null)
         {
            // -Credential cannot be combined with -User or -Password, even when the values agree.
            if (this.Password != null || this.User != null)
            {
               throw new CisException(
                  "EvteTo.VimAutomation.Cis.Core.Util10Ps.ConnectCisServerBase.ExtractCredentials", ErrorCategory.InvalidArgument,
                  Resources.Strings.ConnectCisServer_ExtractCredentials_BothCredentialAndUserOrPassSpecified, VimExceptionSeverity.SystemError
                  );
            }

            credential = Credential;
         }
         if (credential == null && this.User != null && this.Password != null)
         {
            credential = new PSCredential(this.User, this.Password);
         }
         if (credential == null && requireCredentials)
         {
            credential = this.GetCredentialFromUi();
         }
         this.LastExtractedCredential = credential != null
            ? new PSCredential(credential.UserName.TrimStart('\\'), credential.Password)
            : null;
         #endregion
      }

      /// <summary>
      /// Appends the cissServer(s) to the default servers PowerShell variable checking for duplicates 
      /// Writes the cissServer(s) to the output
      /// Add the cissServer to the recent servers list.
      /// </summary>
      private void ProcessConnectedCisServer(CisServerInterop cisServer, string serverAddress)
      {
         if (cisServer != null)
         {
            // -NotDefault still writes the server to output and records it as recent; it only
            // keeps it out of the session's default list.
            if (!this.NotDefault)
            {
               this._sessionUtil.ConnectionManager.AddServerToDefaultServersPSVariables(cisServer,
                  this.SessionState, this.Host);
            }
            this.WriteObject(cisServer);

            try
            {
               // The recent-server list is bookkeeping only, so a failure becomes a warning and
               // the connection stays in place.
               EvteTo.VimAutomation.Sdk.Util10.RecentServerManager.RegisterRecentServerHit(cisServer.Name, this.RecentServersGroupName);
            }
            catch (Exception e)
            {
               this.WriteWarning(e.Message);
            }
         }
      }

      /// <summary>
      /// Configures the program for interactive mode and allows the user to select a server from the recent list.
      /// Returns the server name or null if recent server list is empty or the user cancelled the selection.
      /// </summary>
      private string SelectServerFromRecentList()
      {
         string selectedServerName = null;
         string[] serverList;

         try
         {
            serverList = EvteTo.VimAutomation.Sdk.Util10.RecentServerManager.GetRecentServerList(this.RecentServersGroupName);
         }
         catch (Exception)
         {
            // Any failure reading the recent list is treated as an empty selection and produces no
            // warning.
            return selectedServerName;
         }

         if (VMS.Util10.CommonUtil.IsEmpty(serverList))
         {
            this.WriteWarning(Strings.ConnectCisServer_SelectServerFromRecentList_NoRecentServerEntries);
         }
         else if (this.Host.UI == null)
         {
            this.WriteWarning(Strings.ConnectCisServer_SelectServerFromRecentList_HostUINotAvailable);
         }
         else
         {
            // Cannot use dynamic validation for the -Server parameter; the implementing class HAS TO 
            // define it. In case of interactive mode the settings are ignored
            String menuStr;
            // The menu is shown again until the input is valid or null, which ends input;
            // out-of-range or non-numeric input prompts again.
            while (true)
            {
               this.Host.UI.WriteLine(Strings.ConnectCisServer_SelectServerFromRecentList_SelectSeverFromList);

               for (int i = 0; i < serverList.Length; i++)
               {
                  this.Host.UI.WriteLine(string.Format("[{0}] {1}", i + 1, serverList[i]));
               }
               menuStr = this.Host.UI.ReadLine();

               if (menuStr == null)
               {
                  break; // not cancelled but but allow further processing
               }

               int menuSelection;
               if (Int32.TryParse(menuStr, out menuSelection))
               {
                  // The menu numbers start at 1, so input "2" selects serverList[1].
                  --menuSelection;
                  if (menuSelection >= 0 && menuSelection < serverList.Length)
                  {
                     break;
                  }
               }
            }

            if (menuStr != null)
            {
               // This is reached only after a valid number was parsed, so the conversion and index
               // are in range.
               selectedServerName = serverList[Convert.ToInt32(menuStr) - 1];
            }
         }
         this.Diagnostics.WriteInfo(string.IsNullOrEmpty(selectedServerName)
            ? "The user cancelled selecting a server from the recently connected list"
            : "The user selected server '" + selectedServerName + "' from the recently connected list");
         return selectedServerName;
      }

      #endregion
      

   #region Abstract methods and properties

   /// <summary>
   /// Gets the RecentServersGroupName
   /// </summary>
   protected abstract string RecentServersGroupName { get; }

   /// <summary>
   /// Gets the DefaultCisServersVariableName
   /// </summary>
   protected abstract string DefaultCisServersVariableName { get; }

   protected abstract ConnectResult ConnectSingleServer(string server, int port, IServerCertificateValidationHandler certificateValidator);

   #endregion //Abstract properties
   }
      #endregion
}
