using SmsApi;
using System.Linq;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmFaultDomainImpl : StorageObjectImpl, SpbmFaultDomainInterop
    {
        private readonly string _description;
        private VasaStorageArray _storageArray;
        private readonly VasaProvider _provider;
        private readonly FaultDomainInfo _extensionData;
        private bool _isArrayInitialized;

        public SpbmFaultDomainImpl(StorageClientImpl client, VasaProvider provider, FaultDomainInfo extensionData)
            : base(extensionData.id, extensionData.name, "SpbmFaultDomain", client.VIClient.ConnectionId)
        {
            _description = extensionData.description;
            _provider = provider;
            _extensionData = extensionData;

            // After initialization of the base class all fields will be set to the right values
            _isInitialized = true;
            _isNameInitialized = true;
            _isArrayInitialized = false;
        }

        public SpbmFaultDomainImpl(StorageClientImpl client, FaultDomainInfo extensionData)
            : this(client, new VasaProviderImpl(Utilities.GetIdByTypeAndValue(extensionData.provider.type, extensionData.provider.Value), client.VIClient.ConnectionId, false), extensionData)
        {
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }

        public VasaProvider VasaProvider
        {
            get
            {
                return _provider;
            }
        }

        public VasaStorageArray StorageArray
        {
            get
            {
                if (_isArrayInitialized == false)
                {
                    _isArrayInitialized = true;
                    _storageArray = Client.SmsStorageService.GetVasaStorageArrayByProviderAndId(
                        new string[] { _extensionData.storageArrayId },
                        new VasaProvider[] { _provider }, 
                        false)
                        .FirstOrDefault();
                }
                
                return _storageArray;
            }
        }
    }
}
