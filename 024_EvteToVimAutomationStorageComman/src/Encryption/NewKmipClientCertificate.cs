/*
 * Generates a new KMIP client certificate for a key provider and writes the result, or a
 * certificate signing request when asked. The bound KeyProvider becomes a one-item object list.
 * DoWork then runs in two passes: first it asks ShouldProcess about each provider and keeps only
 * the confirmed ones, then it calls the encryption service for each kept provider. Because
 * confirmation comes first, a declined provider is never sent to the service, and -WhatIf produces
 * no certificates.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// Generates a Kmip certificate
    /// </summary>
    [Cmdlet("New", "KmipClientCertificate", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Low, SupportsShouldProcess = true)]
    [OutputType(typeof(string))]
    public class NewKmipClientCertificate : StorageCmdletBase
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The KeyProvider to generate the certificate for (if no KMS clusters are configured)
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true), ViParameter(Mandatory = true)]
        [Alias("KmsCluster")]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(KeyProvider))]
        public KeyProvider KeyProvider { get; set; }

        /// <summary>
        /// When set to true would return a certificate signing request instead of a self-signed certificate
        /// </summary>
        [Parameter]
        public SwitchParameter CertificateSigningRequest { get; set; }

        /// <summary>
        /// File Path to export the generated Certificate to. Currently can only be used when CertificateSigningRequest switch is present.
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        public string FilePath { get; set; }

        [Parameter, ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion

        /// <summary>
        /// Same shape as the Get variant: a list only when KeyProvider is bound, otherwise a null
        /// list and a null parameter name.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            List<VIObjectCoreInterop> foundMos = new List<VIObjectCoreInterop>();
            List<string> foundParameter = new List<string>();

            if (KeyProvider != null)
            {
                foundMos.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(KeyProvider));
                foundParameter.Add(nameof(KeyProvider));
            }

            if (foundMos.Count > 0)
            {
                moList = foundMos;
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
                List<KeyProvider> keys = new List<KeyProvider>();
                foreach (VIObjectCoreInterop o in moList)
                {
                    KeyProvider key = o as KeyProvider;
                    // Set inside the loop but depends only on the switch; for example, an absent
                    // switch gives "self signed certificate".
                    var certificateType = CertificateSigningRequest.ToBool() ? "certificate signing request" : "self signed certificate";
                    // The resource format receives the certificate kind and the provider name.
                    string description = string.Format(Strings.Encryption_NewKmipClientCertificate_DoWork_ActionMessage, certificateType, key.Name);
                    // Under -WhatIf or after a declined prompt, the provider is left out of the
                    // second pass.
                    if (ShouldProcess(description, description, Strings.Cmdlet_DoWork_ActionCaption))
                    {
                        keys.Add(key);
                    }
                }

                // Runs only after every provider has been asked about, so all prompts come before
                // any certificate is made.
                foreach (KeyProvider key in keys)
                {
                    // Same arguments as the Get variant, but calls the service's New method;
                    // FilePath may be null.
                    var certificate = client.EncryptionService.NewKmipClientCertificate(key, CertificateSigningRequest.ToBool(), FilePath);
                    WriteOutput(certificate);
                }
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
                // A server error stops the remaining providers; earlier results were already
                // written.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // No tasks are returned.
            return null;
        }
    }
}
