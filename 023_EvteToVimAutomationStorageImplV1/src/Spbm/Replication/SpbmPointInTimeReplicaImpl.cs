using System;
using System.Management.Automation;
using SmsApi;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmPointInTimeReplicaImpl : StorageObjectImpl, SpbmPointInTimeReplicaInterop
    {
        private readonly DateTime _creationTime;
        private readonly SpbmReplicationGroup _replicationGroup;
        private readonly string[] _vasaTag;

        public SpbmPointInTimeReplicaImpl(StorageClient client, string id, string name, DateTime creationTime, string[] vasaTag, SpbmReplicationGroup replicationGroup)
            : base(id, name, "SpbmPointInTimeReplica", client.VIClient.ConnectionId)
        {
            _creationTime = creationTime;
            _vasaTag = vasaTag;
            _replicationGroup = replicationGroup;
        }

        public DateTime CreationTime
        {
            get
            {
                return _creationTime;
            }
        }

        public SpbmReplicationGroup ReplicationGroup
        {
            get
            {
                return _replicationGroup;
            }
        }

        public string[] VasaTag
        {
            get
            {
                return _vasaTag;
            }
        }
    }
}
