/*
 * Exposes a hard disk's storage-policy settings, and fetches compliance and replication-group data
 * through the StorageClient only when they are first read. The constructor records any compliance
 * status already known, and a status of unknown marks the check as pending. TimeOfCheck and
 * ComplianceStatus share that pending flag. They call CheckCompliance at most once, and only when
 * a storage policy is attached. ReplicationGroup keeps its own flag, so the result of its single
 * service call is cached even when that result is null.
 */
using System;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmHardDiskConfigurationImpl :
        StorageObjectImpl, SpbmHardDiskConfigurationInterop
    {
        private StorageClient _client;
        /// <summary>
        /// Decides, in CheckCompliance, whether to run a fresh compliance check or to read the last
        /// stored result.
        /// </summary>
        internal bool _checkNow;
        private DateTime? _timeOfCheck;
        private SpbmComplianceStatusType _complianceStatus;
        private HardDisk _hardDisk;
        private SpbmStoragePolicy _storagePolicy;
        private bool _isComplianceCheckDone;
        private SpbmReplicationGroup _replicationGroup;
        private bool _isReplicationGroupSet;

        internal SpbmHardDiskConfigurationImpl(StorageClient client,
            bool checkNow,
            DateTime? timeOfCheck,
            SpbmComplianceStatusType complianceStatus,
            HardDisk hardDisk,
            SpbmStoragePolicy storagePolicy)
            : base(hardDisk.Id, hardDisk.Name, "SpbmEntityConfiguration", client.VIClient.ConnectionId)
        {
            _client = client;
            _checkNow = checkNow;
            _timeOfCheck = timeOfCheck;
            _complianceStatus = complianceStatus;
            _hardDisk = hardDisk;
            _storagePolicy = storagePolicy;
            // Any status other than unknown counts as already checked, so a disk built with a
            // known status never contacts the compliance service for it.
            _isComplianceCheckDone = !(_complianceStatus == SpbmComplianceStatusType.unknown);
            _replicationGroup = null;
            _isReplicationGroupSet = false;
        }

        #region SpbmEntityConfiguration Members

        public DateTime? TimeOfCheck
        {
            get
            {
                // With no policy attached, no check runs and the values passed to the constructor
                // are returned unchanged.
                if (_storagePolicy != null && !_isComplianceCheckDone)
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
                if (_storagePolicy != null && !_isComplianceCheckDone)
                {
                    CheckCompliance();
                }
                return _complianceStatus;
            }
        }

        public VIObject Entity
        {
            get { return _hardDisk; }
        }
        #endregion

        #region SpbmHardDiskConfiguration Members

        public SpbmStoragePolicy StoragePolicy
        {
            get { return _storagePolicy; }
        }

        public SpbmReplicationGroup ReplicationGroup
        {
            get
            {
                // A separate flag is needed because null is a valid cached answer when the disk
                // belongs to no replication group.
                if (!_isReplicationGroupSet)
                {
                    var groups = _client.SpbmReplicationService.GetSpbmReplicationGroupByEntity(new VIObject[] { Entity });
                    // Only the first returned group is kept, and an empty result caches null.
                    _replicationGroup = groups.FirstOrDefault();
                    _isReplicationGroupSet = true;
                }
                return _replicationGroup;
            }
        }
        #endregion

        private void CheckCompliance()
        {
            SpbmEntityConfigurationInterop entityConfig;
            if (_checkNow)
            {
                entityConfig = _client.SpbmComplianceService.CheckCompliance(new VIObject[] { _hardDisk }).FirstOrDefault();
            }
            else
            {
                entityConfig = _client.SpbmComplianceService.FetchComplianceResult(new VIObject[] { _hardDisk }).FirstOrDefault();
            }
            // If the service returns nothing, the earlier time and status stay as they were. The
            // check is still marked done below, so later reads do not retry it.
            if (entityConfig != null)
            {
                // The cast requires the service's result to implement SpbmHardDiskConfiguration,
                // and throws InvalidCastException otherwise.
                var harddiskEntity = (SpbmHardDiskConfiguration)entityConfig;
                _timeOfCheck = harddiskEntity.TimeOfCheck;
                _complianceStatus = harddiskEntity.ComplianceStatus;
            }
            _isComplianceCheckDone = true;
        }
    }
}
