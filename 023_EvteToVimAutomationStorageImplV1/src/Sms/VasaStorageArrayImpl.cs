/*
 * Holds a storage array's details, all supplied through the internal constructor, including the
 * provider object, which is passed in rather than looked up. The getters return the fields
 * directly and never call Initialize. An object made with the public (uuid, name, client)
 * constructor therefore reports null for every string and array, null for the provider and 0 for
 * the priority.
 */
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class VasaStorageArrayImpl : StorageObjectImpl, VasaStorageArrayInterop
    {
        private string _modelId;
        private string _vendorId;
        private int _priority;
        private string _firmware;
        private string[] _supportedBlockInterface;
        private string[] _supportedFileSystemInterface;
        private string[] _alternateName;
        private Types.V1.Sms.VasaProvider _provider;

        /// <summary>
        /// The uuid becomes the base id. The connection id is read from client.VIClient, so client
        /// must be non-null. The arrays are kept by reference, not copied, so later changes the
        /// caller makes to them show through the properties.
        /// </summary>
        internal VasaStorageArrayImpl(StorageClient client, string name, string uuid, string modelId, string vendorId,
            int priority, string firmware, string[] supportedBlockInterface, string[] supportedFileSystemInterface,
            string[] alternateName, Types.V1.Sms.VasaProvider provider)
            : base(uuid, name, "VasaStorageArray", client.VIClient.ConnectionId)
        {
            _modelId = modelId;
            _vendorId = vendorId;
            _priority = priority;
            _firmware = firmware;
            _supportedBlockInterface = supportedBlockInterface;
            _supportedFileSystemInterface = supportedFileSystemInterface;
            _alternateName = alternateName;
            _provider = provider;
        }

        public VasaStorageArrayImpl(string uuid, string name, StorageClient client)
            : base(uuid, name, "VasaStorageArray", client.VIClient.ConnectionId)
        {
            _isInitialized = false;
            _isNameInitialized = false;
        }

        /// <summary>
        /// Only sets the flags and fetches nothing. A second call returns early.
        /// </summary>
        protected override void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }
            _isInitialized = true;
            _isNameInitialized = true;
        }

        #region Properties

        public string ModelId
        {
            get { return _modelId; }
        }

        public string VendorId
        {
            get { return _vendorId; }
        }

        public int Priority
        {
            get { return _priority; }
        }

        public string Firmware
        {
            get { return _firmware; }
        }

        public string[] SupportedBlockInterface
        {
            get { return _supportedBlockInterface; }
        }

        public string[] SupportedFileSystemInterface
        {
            get { return _supportedFileSystemInterface; }
        }

        public string[] AlternateName
        {
            get { return _alternateName; }
        }

        public Types.V1.Sms.VasaProvider Provider
        {
            get { return _provider; }
        }

        #endregion
    }

}
