/*
 * Removes the default key provider setting from clusters or folders. The Entity objects become the
 * object list, and each one is confirmed through ShouldProcess with a message that names it. The
 * confirmed entities then go to the encryption service in a single call. Only that service call is
 * guarded, and its server errors are passed to the shared error service.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// Removes the default key provider from the VI object
    /// </summary>
    [Cmdlet("Remove", "EntityDefaultKeyProvider", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
    [OutputType(typeof(void))]
    public class RemoveEntityDefaultKeyProvider : StorageCmdletBase
    {
        #region Cmdlet Parameters

        /// <summary>
        /// The VI object for which to set the key provider
        /// </summary>
        [Parameter(Position = 1, ValueFromPipeline = true)]
        [ValidateNotNullOrEmpty]
        [ViParameter(Mandatory = true)]
        [ObnArgumentTransformation(typeof(Cluster), typeof(Folder))]
        public VIObject[] Entity { get; set; }

        [Parameter, ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        #endregion

        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // The Entity array becomes the object list as a whole; ValidateNotNullOrEmpty has
            // already rejected null or empty input.
            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(Entity);
            parameterName = nameof(Entity);
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<VIObject> entities = new List<VIObject>();
            // The foreach converts each entry to VIObject, so an entry of another type throws
            // here, outside the try block.
            foreach (VIObject entity in moList)
            {
                string description = string.Format(Strings.Encryption_RemoveEntityDefaultKeyProvider_DoWork_ActionMessage, entity.Name);
                // Declined and -WhatIf entities are dropped before anything is sent.
                if (ShouldProcess(description, description, Strings.Cmdlet_DoWork_ActionCaption))
                {
                    entities.Add(entity);
                }
            }

            try
            {
                // One call for all confirmed entities; it is made even when the array is empty
                // because every entity was declined.
                client.EncryptionService.RemoveEntityDefaultKeyProvider(entities.ToArray());
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // No tasks are returned.
            return null;
        }
    }
}
