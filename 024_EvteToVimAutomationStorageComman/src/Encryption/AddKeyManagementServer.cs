using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using EvteTo.VimAutomation.ViCore.Types.V1;
using Task = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;
using InteropEvteTo = EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// <para type="description">The Add-KeyManagementServer cmdlet registers a KMS instance in VC for the given key provider.</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "KeyManagementServer",
       DefaultParameterSetName = "Default", SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.Low)]
    [OutputType(typeof(KeyManagementServer))]
    public class AddKeyManagementServer : StorageCmdletBase
    {
        /// <summary>
        /// Stays null unless ProxyPort is bound, so the service gets null instead of the -1 that
        /// the getter reports.
        /// </summary>
        private int? _proxyPort;

        /// <summary>
        /// Set either by the Username parameter or, in DoWork, from Credential; the service call
        /// reads this field.
        /// </summary>
        private string _username;

        private SecureString _password;

        #region Parameters

        /// <summary>
        /// Specifies the name for a Key Management Server (KMS). This name uniquely identifies the KMS instance in EvteTo vSphere.
        /// </summary>
        [Parameter(Position = 0 , Mandatory = true)]
        [Alias("Alias")]
        [ValidateNotNullOrEmpty]
        public string Name { get; set; }

        /// <summary>
        /// Specifies the key provider instance to which the Key Management Server(KMS) cluster assigned.
        /// </summary>
        [Parameter(Position = 1,Mandatory = true)]
        [Alias("KmsCluster")]
        [ValidateNotNullOrEmpty]
        [NamedObjectTransformation]
        public string KeyProvider { get; set; }

        /// <summary>
        /// Specifies the address of the Key Management Server.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string Address { get; set; }

        /// <summary>
        /// Specifies the port of the Key Management Server.
        /// </summary>
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public int Port { get; set; }

        [Parameter(Mandatory = true)]
        public bool TrustKeyManagementServer { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public string ProxyAddress { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public int ProxyPort
        {
            // -1 is only what callers reading the property see when no proxy port was given;
            // DoWork passes the nullable field itself.
            get { return _proxyPort ?? -1; }
            set { _proxyPort = value; }
        }
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [Parameter]
        [SecureStringArgumentTransformation]
        [ValidateNotNullOrEmpty]
        public SecureString Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// The username and password to use when connecting to the Key Management Server.
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public PSCredential Credential { get; set; }

        /// <summary>
        /// Optional parameter. Vcenter server that will be used when searching for the given object. If more than one connection is present in the $global:DefaultVIServers then Server parameter is mandatory.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion

        #region Cmdlet implementation

        /// <summary>
        /// This cmdlet processes no managed objects from its parameters.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out System.Collections.Generic.IList<InteropEvteTo.VIObjectCoreInterop> moList, 
                                                             out string parameterName,
                                                             out bool isServerParameterObnOnly)
        {
            moList = null;
            parameterName = null;
            isServerParameterObnOnly = false;
        }

        /// <summary>
        /// Writes the given object to the output pipeline.
        /// </summary>
        /// <param name="obj">Object to return</param>
        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        /// <summary>
        /// Provides the default implementation of parameter set validation.
        /// </summary>
        protected override bool TryValidateParameterListEx_OnProcessRecord()
        {
            if ((Username != null && Password == null) || (Username == null && Password != null))
            {
                throw new ParameterBindingException(Resources.Strings.Encryption_KeyManagementServer_UsernamePasswordMustBeSpecifiedTogether);
            }
            // Username and Credential are mutually exclusive. A Password together with a
            // Credential is not checked, and the Credential overwrites it in DoWork.
            if (Username != null && Credential != null)
            {
                throw new ParameterBindingException(Resources.Strings.Cmdlet_ValidateParameters_TooManyCredentials);
            }
            return true;
        }
        #endregion

    #region Worker Logic
        /// <summary>
        /// Implements cmdlet main functionality.
        /// </summary>
        /// <param name="client">StorageClient</param>
        /// <param name="moList">List of objects to process</param>
        protected override System.Collections.Generic.List<Task> DoWork(StorageClient client, System.Collections.Generic.List<InteropEvteTo.VIObjectCoreInterop> moList)
        {
            try
            {
                // The confirmation target is built only from Address and Port, for example "kms01"
                // and 5696, and Name does not appear in it.
                var target = string.Format(Resources.Strings.Encryption_AddKeyManagementServer_TargetAction, Address, Port);
                if (ShouldProcess(target))
                {
                    // Credential takes precedence: its user name and password replace any values
                    // in the backing fields.
                    if (Credential != null)
                    {
                        _username = Credential.UserName.TrimStart('\\');
                        _password = Credential.Password;
                    }

                    // The backing fields are passed rather than the properties, so a missing proxy
                    // port stays null instead of becoming -1.
                    var kmsluster = client.EncryptionService.AddKeyManagementServer(Name, KeyProvider, Address, Port, TrustKeyManagementServer, ProxyAddress, _proxyPort, _username, _password);
                    WriteOutput(kmsluster);
                }
            }
            catch (VimException.VimException ex)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
            return null;
        }
    #endregion
    }
}
