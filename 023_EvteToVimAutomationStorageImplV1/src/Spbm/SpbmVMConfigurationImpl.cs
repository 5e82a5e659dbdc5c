using System;
using System.Linq;
using EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using Spbm = EvteTo.Spbm.Views;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmVMConfigurationImpl : StorageObjectImpl, SpbmVMConfigurationInterop
    {
        private readonly StorageClient _client;
        private bool _checkNow;
        private DateTime? _timeOfCheck;
        private SpbmComplianceStatusType _complianceStatus;
        private readonly VirtualMachine _virtualMachine;
        private readonly SpbmStoragePolicy _storagePolicy;
        private bool _isComplianceCheckDone;
        private SpbmReplicationGroup _replicationGroup;
        private bool _isReplicationGroupSet;
        internal SpbmVMConfigurationImpl(StorageClient client, bool checkNow, DateTime? timeOfCheck, SpbmComplianceStatusType complianceStatus, VirtualMachine virtualMachine, SpbmStoragePolicy storagePolicy)
            : base(virtualMachine.Id, virtualMachine.Name, "SpbmEntityConfiguration", client.VIClient.ConnectionId)
        {
            _client = client;
            _checkNow = checkNow;
            _timeOfCheck = timeOfCheck;
            _complianceStatus = complianceStatus;
            _virtualMachine = virtualMachine;
            _storagePolicy = storagePolicy;
            
            _isComplianceCheckDone = _complianceStatus != SpbmComplianceStatusType.unknown;
            _replicationGroup = null;
            _isReplicationGroupSet = false;
        }

        public DateTime? TimeOfCheck
        {
            get
            {
                if (_storagePolicy != null && _isComplianceCheckDone == false)
                {
                    CheckCompliance();
                }
                return _timeOfCheck;
            }
        }

        public SpbmComplianceStatusType ComplianceStatus
        {
            get
            {
                if (_storagePolicy != null && _isComplianceCheckDone == false)
                {
                    CheckCompliance();
                }
                return _complianceStatus;
            }
        }

        public VIObject Entity
        {
            get
            {
                return _virtualMachine;
            }
        }

        public SpbmStoragePolicy StoragePolicy
        {
            get
            {
                return _storagePolicy;
            }
        }

        public SpbmReplicationGroup ReplicationGroup
        {
            get
            {
                if (!_isReplicationGroupSet)
                {
                    var list = _client.SpbmReplicationService.GetSpbmReplicationGroupByEntity(new VIObject[] { Entity });
                    _replicationGroup = list.FirstOrDefault();
                    _isReplicationGroupSet = true;
                }
                return _replicationGroup;
            }
        }

        private void CheckCompliance()
        {
            SpbmEntityConfigurationInterop retreivedSpbmEntityConfig;
            if (_checkNow)
            {
                retreivedSpbmEntityConfig = _client.SpbmComplianceService.CheckCompliance(new VIObject[] { _virtualMachine })
                    .FirstOrDefault();
            }
            else
            {
                retreivedSpbmEntityConfig = _client.SpbmComplianceService.FetchComplianceResult(
                    new VIObject[] { _virtualMachine }).FirstOrDefault();
            }
            
            if (retreivedSpbmEntityConfig != null)
            {
                SpbmVMConfiguration retreivedConfig = (SpbmVMConfiguration)retreivedSpbmEntityConfig;
                _timeOfCheck = retreivedConfig.TimeOfCheck;
                _complianceStatus = retreivedConfig.ComplianceStatus;
            }
            _isComplianceCheckDone = true;
        }

    }
}
