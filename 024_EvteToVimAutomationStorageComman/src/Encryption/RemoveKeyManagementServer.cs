/*
 * Removes KMS clusters after confirming each one. The bound KeyManagementServer objects become the
 * object list. DoWork casts each back, asks ShouldProcess with a message naming it, and passes the
 * confirmed ones to the encryption service in one call. Server errors from that call are handed to
 * the shared error service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Encryption;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// Removes the specified kms cluster-provider pair
    /// </summary>
    [Cmdlet("Remove", "KeyManagementServer", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
    [OutputType(typeof(void))]
    public class RemoveKeyManagementServer : StorageCmdletBase
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The KMS cluster
        /// </summary>
        [Parameter(Position = 0, ValueFromPipeline = true)]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(typeof(KeyManagementServer))]
        public KeyManagementServer[] KeyManagementServer { get; set; }

        [Parameter, ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion
        #region Cmdlet Logic

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // ToArray materialises the converted sequence, and the array fills the IList out
            // parameter.
            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(KeyManagementServer).ToArray();
            parameterName = nameof(KeyManagementServer);
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<KeyManagementServer> keyManagementServers = new List<KeyManagementServer>();
            foreach (VIObjectCoreInterop o in moList)
            {
                // Direct cast, so an entry of another type throws here, before the try block.
                KeyManagementServer keyManagementServer = (KeyManagementServer)o;
                string description = string.Format(Strings.Encryption_RemoveKeyManagementServer_ActionMessage, keyManagementServer.Name);
                // With ConfirmImpact High, PowerShell prompts under the default confirm
                // preference; declined entries are skipped.
                if (ShouldProcess(description, description, Strings.Cmdlet_DoWork_ActionCaption))
                {
                    keyManagementServers.Add(keyManagementServer);
                }
            }

            try
            {
                // All confirmed clusters go in a single call, which is made even if none were
                // confirmed.
                client.EncryptionService.RemoveKeyManagementServer(keyManagementServers.ToArray());
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
                // Server errors are reported through the shared error service instead of
                // propagating.
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // No tasks are returned.
            return null;
        }

        #endregion
    }
}
