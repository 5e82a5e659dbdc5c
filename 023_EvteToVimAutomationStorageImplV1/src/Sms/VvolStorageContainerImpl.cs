/*
 * Wraps an SmsApi.StorageContainer record for a VVol storage container. It takes its id and name
 * from the record's uuid and name, and works out the maximum volume size in GB once, in the
 * constructor. The raw record is exposed internally and, typed as object, through the explicit
 * ExtensionData interface members.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class VvolStorageContainerImpl: StorageObjectImpl, VvolStorageContainerInterop
    {
        #region Private Members
        private readonly decimal _maxVvolSizeGB;
        private readonly SmsApi.StorageContainer _extensionData;
        #endregion

        #region Constructor(s)
        public VvolStorageContainerImpl(StorageClient client, SmsApi.StorageContainer extensionData)
            : base(extensionData.uuid, extensionData.name, "VvolStorageContainer", client.VIClient.ConnectionId)
        {
            // Dividing by 1024.0 keeps the fraction before the cast to decimal: 2048 MB gives 2
            // GB, and 1536 MB gives 1.5 GB.
            _maxVvolSizeGB = (decimal)(extensionData.maxVvolSizeInMB / 1024.0);
            _extensionData = extensionData;
        }
        #endregion

        #region VvolStorageContainerInterop implementation
        #region Properties
        public decimal MaxVvolSizeGB
        {
            get { return _maxVvolSizeGB; }
        }

        internal SmsApi.StorageContainer ExtensionData
        {
            get { return this._extensionData; }
        }

        /// <summary>
        /// Returns the same stored record, typed as object. The lock methods below do nothing, and
        /// both fields are readonly.
        /// </summary>
        object EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.ExtensionData { get { return ExtensionData; } }

        void EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.LockUpdates() { }

        void EvteTo.VimAutomation.ViCore.Types.V1.ExtensionData.UnlockUpdates() { }
        #endregion
        #endregion
    }
}
