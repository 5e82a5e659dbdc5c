using System;
using SmsApi;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using System.Diagnostics;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication
{
#if SDK_INCLUDED
public
#else
internal
#endif
    class SpbmReplicationGroupImpl : StorageObjectImpl, SpbmReplicationGroupInterop
    {
        private readonly StorageClient _client;
        private readonly SpbmFaultDomain _faultDomain;
        private readonly string _description;
        private readonly SpbmReplicationState _state;
        private readonly string _uid;
        private readonly bool _isSourceGroup;
        private readonly object _extensionData;

        internal static string GetReplicationGroupId(string faultDomainId, string deviceGroupId)
        {
            return faultDomainId + "/" + deviceGroupId;
        }

        internal string GetReplicationGroupUid(string faultDomainId, string deviceGroupId, string distinguishedNameKey)
        {
            return GetReplicationGroupUid(_client, faultDomainId, deviceGroupId, distinguishedNameKey);
        }

        internal static string GetReplicationGroupUid(StorageClient client, string faultDomainId, string deviceGroupId, string distinguishedNameKey)
        {
            return DistinguishedName.AppendRdn(DistinguishedName.AppendRdn(
                    client.VIClient.ConnectionId,
                    "SpbmFaultDomain",
                    faultDomainId),
                    distinguishedNameKey,
                    deviceGroupId);
        }
       
        public SpbmReplicationGroupImpl(StorageClient client, string deviceGroupId, string name, SpbmFaultDomain faultDomain, string description, bool isSourceGroup, SpbmReplicationState replicationState, object extensionData)
            : base(GetReplicationGroupId(faultDomain.Id, deviceGroupId), name, "SpbmReplicationGroup", client.VIClient.ConnectionId)
        {
            _client = client;
            _description = description;
            _isSourceGroup = isSourceGroup;
            _faultDomain = faultDomain;
            _state = replicationState;
            _extensionData = extensionData;
            _uid = GetReplicationGroupUid(faultDomain.Id, deviceGroupId, "SpbmReplicationGroup");

            // After initialization of the base class all fields will be set to the right values
            _isInitialized = true;
        }

        internal string[] PeerGroupId
        {
            get
            {
                var sourceGroupInfo = _extensionData as SourceGroupInfo;
                if (sourceGroupInfo != null)
                {
                    return Array.ConvertAll(sourceGroupInfo.replica, 
                        p => SmsProxyObjectHelper.GetReplicationGroupIdFromProxy(p.targetGroupId));
                }

                var targetGroupInfo = _extensionData as TargetGroupInfo;
                if (targetGroupInfo != null)
                {
                    var sourceGroupId = SmsProxyObjectHelper.GetReplicationGroupIdFromProxy(targetGroupInfo.sourceInfo.sourceGroupId);
                    return new string[] { sourceGroupId };
                }
                
                // Return null but not empty string if above check have failed 
                // for some reason to get peer group Id
                return null;
            }
        }

        public override string Uid
        {
            get
            {
                return _uid;
            }
        }
        
        public SpbmFaultDomain FaultDomain
        {
            get
            {
                return _faultDomain;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }

        public SpbmReplicationState State
        {
            get
            {
                return _state;
            }
        }

        public bool IsSourceGroup
        {
            get
            {
                return _isSourceGroup;
            }
        }

        public object ExtensionData
        {
            [DebuggerStepThrough()]
            get
            {
                return _extensionData;
            }
        }

#if SDK_INCLUDED
        new
#endif
        public void LockUpdates()
        {
        }

#if SDK_INCLUDED
        new
#endif
        public void UnlockUpdates()
        {
        }

        public IEnumerable<VirtualMachine> ToVirtualMachine()
        {
            return (_client as StorageClientImpl).SpbmReplicationService.GetAssociatedVirtualMachine(this);
        }

        public IEnumerable<HardDisk> ToHardDisk()
        {
            return (_client as StorageClientImpl).SpbmReplicationService.GetAssociatedHardDisk(this);
        }
    }
}
