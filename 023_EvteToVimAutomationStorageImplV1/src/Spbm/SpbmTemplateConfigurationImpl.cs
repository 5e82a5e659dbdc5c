using System;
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
using System.Linq;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmTemplateConfigurationImpl : StorageObjectImpl, SpbmTemplateConfigurationInterop
    {
        private readonly StorageClient _client;
        private bool _checkNow;
        private DateTime? _timeOfCheck;
        private SpbmComplianceStatusType _complianceStatus;
        private readonly Template _template;
        private readonly SpbmStoragePolicy _storagePolicy;
        private bool _isComplianceCheckDone;
        private SpbmReplicationGroup _replicationGroup;
        private bool _isReplicationGroupSet;
        internal SpbmTemplateConfigurationImpl(StorageClient client, bool checkNow, DateTime? timeOfCheck, SpbmComplianceStatusType complianceStatus, Template template, SpbmStoragePolicy storagePolicy)
            : base(template.Id, template.Name, "SpbmEntityConfiguration", client.VIClient.ConnectionId)
        {
            _client = client;
            _checkNow = checkNow;
            _timeOfCheck = timeOfCheck;
            _complianceStatus = complianceStatus;
            _template = template;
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
                return _template;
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
                    var list = _client.SpbmReplicationService.GetSpbmReplicationGroupByEntity(new VIObject[] {Entity});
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
                retreivedSpbmEntityConfig = _client.SpbmComplianceService.CheckCompliance(new VIObject[] { _template })
                    .FirstOrDefault();
            }
            else
            {
                retreivedSpbmEntityConfig = _client.SpbmComplianceService.FetchComplianceResult(
                    new VIObject[] { _template }).FirstOrDefault();
            }
            
            if (retreivedSpbmEntityConfig != null)
            {
                SpbmTemplateConfiguration retreivedConfig = (SpbmTemplateConfiguration)retreivedSpbmEntityConfig;
                _timeOfCheck = retreivedConfig.TimeOfCheck;
                _complianceStatus = retreivedConfig.ComplianceStatus;
            }
            _isComplianceCheckDone = true;
        }

    }
}
