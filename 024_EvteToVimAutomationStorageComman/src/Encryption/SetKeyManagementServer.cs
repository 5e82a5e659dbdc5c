/*
 * Changes the settings of existing KMS clusters: address, port, trust, proxy and login. Optional
 * values are kept in nullable backing fields, so an omitted parameter stays null and reaches the
 * encryption service as not given, while the public getters show placeholder values. Validation
 * rejects combining Username with Credential and rejects setting trust to false. DoWork confirms
 * each cluster through ShouldProcess and lets a Credential replace the username and password. It
 * then sends all confirmed clusters in one call and writes every cluster the service returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Encryption;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// Modifies an existing KMS cluster
    /// </summary>
    [Cmdlet("Set", "KeyManagementServer", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
    [OutputType(typeof(KeyManagementServer))]
    public class SetKeyManagementServer : StorageCmdletBase
    {
        /// <summary>
        /// Null means the parameter was not supplied; the nullable fields, not the properties, go
        /// to the service.
        /// </summary>
        private int? _port;
        private int? _proxyPort;
        /// <summary>
        /// Can be null, true or false; validation treats null differently from false.
        /// </summary>
        private bool? _trustKms;
        /// <summary>
        /// Set through Username, or replaced from Credential in DoWork.
        /// </summary>
        private string _username;
        private SecureString _password;

        #region Cmdlet Parameters

        /// <summary>
        /// The KMS cluster to be modified
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(typeof(KeyManagementServer))]
        public KeyManagementServer[] KeyManagementServer { get; set; }

        /// <summary>
        /// The KMS address
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Address { get; set; }

        /// <summary>
        /// The KMS Communication Port
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public int Port
        {
            // Reads -1 when unset: an omitted -Port reads -1 while _port stays null.
            get { return _port ?? -1; }
            set { _port = value; }
        }

        /// <summary>
        /// Whether to trust the KMS cluster with the specified certificate
        /// </summary>
        [Parameter]
        public bool TrustKeyManagementServer
        {
            // Reads false when unset, but validation checks the field, so an omitted parameter is
            // not taken as a request to revoke trust.
            get { return _trustKms ?? false; }
            set { _trustKms = value; }
        }

        /// <summary>
        /// The Proxy address
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string ProxyAddress { get; set; }

        /// <summary>
        /// The Proxy Port
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public int ProxyPort
        {
            // Reads -1 when unset, like Port.
            get { return _proxyPort ?? -1; }
            set { _proxyPort = value; }
        }

        /// <summary>
        /// Username for the KMS cluster
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Password for the username
        /// </summary>
        [Parameter]
        [SecureStringArgumentTransformation]
        [ValidateNotNullOrEmpty]
        public SecureString Password
        {
            // Reads the backing field, so a Credential password stored in DoWork shows up here.
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// User name and password for the username on the KMS cluster
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public PSCredential Credential { get; set; }

        [Parameter, ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion

        #region Cmdlet logic

        protected override bool TryValidateParameterListEx_OnProcessRecord()
        {
            // Username and Credential are two ways to give the login, so supplying both is
            // refused.
            if (Username != null && Credential != null)
            {
                throw new ParameterBindingException(Strings.Cmdlet_ValidateParameters_TooManyCredentials);
            }

            // Only an explicit false fails. Omitted gives null, and null ?? true passes; true
            // passes; false makes the condition true and throws.
            if (!(_trustKms ?? true))
            {
                throw new PSInvalidOperationException(string.Format(Strings.Encryption_SetKeyManagementServer_RevokeKmsTrustNotSupported));
            }

            return true;
        }

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            List<VIObjectCoreInterop> foundMos = new List<VIObjectCoreInterop>();
            List<string> foundParameter = new List<string>();

            // Converts only when HasValue reports the array as present.
            if (KeyManagementServer.HasValue())
            {
                foundMos.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(KeyManagementServer).ToArray());
                foundParameter.Add(nameof(KeyManagementServer));
            }

            if (foundMos.Count > 0)
            {
                moList = foundMos;
                // Only one candidate parameter, so this is "KeyManagementServer".
                parameterName = string.Join(", ", foundParameter.ToArray());
            }
            else
            {
                moList = null;
                parameterName = null;
            }

            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            try
            {
                List<KeyManagementServer> keyManagementServers = new List<KeyManagementServer>();
                foreach (VIObjectCoreInterop o in moList)
                {
                    // as gives null for an entry of another type, which then throws on the Name
                    // access below.
                    KeyManagementServer keyManagementServer = o as KeyManagementServer;
                    // The message names the cluster and its key provider.
                    string description = string.Format(Strings.Encryption_SetKeyManagementServer_DoWork_ActionMessage, keyManagementServer.Name, keyManagementServer.KeyProvider);
                    // Confirmed clusters are collected first; the service is called once for all
                    // of them.
                    if (ShouldProcess(description, description, Strings.Cmdlet_DoWork_ActionCaption))
                    {
                        keyManagementServers.Add(keyManagementServer);
                    }
                }

                // A Credential replaces any username and password. TrimStart drops only leading
                // backslashes, so "\kmsuser" becomes "kmsuser" while "corp\kmsuser" is unchanged.
                if (Credential != null)
                {
                    _username = Credential.UserName.TrimStart('\\');
                    _password = Credential.Password;
                }

                // The nullable fields pass null for omitted values, whereas Username and Password
                // read the fields just updated from Credential.
                var returnValues = client.EncryptionService.SetKeyManagementServer(keyManagementServers.ToArray(),
                                                                                    Address,
                                                                                    _port,
                                                                                    _trustKms,
                                                                                    ProxyAddress,
                                                                                    _proxyPort,
                                                                                    Username,
                                                                                    Password);
                // Writes each updated cluster the service returns.
                foreach (KeyManagementServerInterop keyManagementServer in returnValues)
                {
                    WriteOutput(keyManagementServer);
                }
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
                // Server errors go to the shared error service, and nothing is written for that
                // call.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // No tasks are returned.
            return null;
        }

        #endregion
    }
}
