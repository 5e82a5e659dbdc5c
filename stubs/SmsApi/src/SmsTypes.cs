// Stand-in for the maker's SMS SOAP binding: the data objects and faults the storage module reads.
using System;

namespace SmsApi
{
   public class ManagedObjectReference
   {
      public string type { get; set; }
      public string Value { get; set; }
   }

   public class KeyAnyValue
   {
      public object value { get; set; }
   }

   /// <summary>
   /// Carries only arg, where the binding's LocalizableMessage also has key and message;
   /// KeyAnyValue here likewise has no key, only value.
   /// </summary>
   public class LocalizableMessage
   {
      public KeyAnyValue[] arg { get; set; }
   }

   /// <summary>
   /// Carries only faultMessage, where the binding's MethodFault also has faultCause.
   /// </summary>
   public class MethodFault
   {
      public LocalizableMessage[] faultMessage { get; set; }
   }

   public class LocalizedMethodFault
   {
      public MethodFault fault { get; set; }
      public string localizedMessage { get; set; }
   }

   public class NotFound : MethodFault { }
   public class AlreadyExists : MethodFault { }
   public class InvalidArgument : MethodFault { public string invalidProperty { get; set; } }
   public class CertificateNotTrusted : MethodFault { public string certificate { get; set; } }
   public class IncorrectUsernamePassword : MethodFault { }
   public class InvalidUrl : MethodFault { public string url { get; set; } }
   public class ProviderRegistrationFault : MethodFault { }
   public class NoPermission : MethodFault { public string privilegeId { get; set; } }
   public class ManagedObjectNotFound : MethodFault { public ManagedObjectReference obj { get; set; } }
   public class InvalidFunctionTarget : MethodFault { }
   public class InvalidReplicationState : MethodFault { public string[] desiredState { get; set; } public string currentState { get; set; } }
   public class SyncOngoing : MethodFault { public ManagedObjectReference task { get; set; } }
   public class TooMany : MethodFault { public long maxBatchSize { get; set; } public bool maxBatchSizeSpecified { get; set; } }

   /// <summary>
   /// State of an SMS task: state is queued, running, success or error; result holds the answer
   /// of a successful task and error the fault of a failed one.
   /// </summary>
   public class SmsTaskInfo
   {
      public object result { get; set; }
      public LocalizedMethodFault error { get; set; }
      public string state { get; set; }
      public int progress { get; set; }
      public bool progressSpecified { get; set; }
      public DateTime startTime { get; set; }
      public DateTime completionTime { get; set; }
      public bool completionTimeSpecified { get; set; }
   }

   public class VasaProviderSpec
   {
      public string name { get; set; }
      public string description { get; set; }
      public string username { get; set; }
      public string password { get; set; }
      public string url { get; set; }
      public string certificate { get; set; }
   }

   public class SmsProviderInfo
   {
      public string uid { get; set; }
      public string name { get; set; }
      public string description { get; set; }
      public string version { get; set; }
   }

   /// <summary>
   /// A registered VASA provider; status is online, offline, ...; lastSyncTime is a date in text
   /// or "unknown"; type is PERSISTENCE, DATASERVICE or UNKNOWN.
   /// </summary>
   public class VasaProviderInfo : SmsProviderInfo
   {
      public string url { get; set; }
      public string status { get; set; }
      public string vasaVersion { get; set; }
      public string @namespace { get; set; }
      public string lastSyncTime { get; set; }
      public string[] supportedProviderProfile { get; set; }
      public string providerId { get; set; }
      public string type { get; set; }
   }

   public class StorageArray
   {
      public string name { get; set; }
      public string uuid { get; set; }
      public string vendorId { get; set; }
      public string modelId { get; set; }
      public string firmware { get; set; }
      public string[] alternateName { get; set; }
      public string[] supportedBlockInterface { get; set; }
      public string[] supportedFileSystemInterface { get; set; }
      public int priority { get; set; }
   }

   public class StorageContainer
   {
      public string uuid { get; set; }
      public string name { get; set; }
      public long maxVvolSizeInMB { get; set; }
      public string[] providerId { get; set; }
      public string[] arrayId { get; set; }
   }

   public class StorageContainerSpec
   {
      public string[] containerId { get; set; }
   }

   public class StorageContainerResult
   {
      public StorageContainer[] storageContainer { get; set; }
   }

   public class FaultDomainId
   {
      public string id { get; set; }
   }

   public class FaultDomainInfo : FaultDomainId
   {
      public string name { get; set; }
      public string description { get; set; }
      public string storageArrayId { get; set; }
      public ManagedObjectReference provider { get; set; }
   }

   public class FaultDomainFilter
   {
      public string providerId { get; set; }
   }

   public class DeviceGroupId
   {
      public string id { get; set; }
   }

   public class ReplicationGroupId
   {
      public FaultDomainId faultDomainId { get; set; }
      public DeviceGroupId deviceGroupId { get; set; }
   }

   public class DeviceId { }

   public class VVolId : DeviceId
   {
      public string id { get; set; }
   }

   public class PointInTimeReplicaId
   {
      public string id { get; set; }
   }

   public class PointInTimeReplicaInfo
   {
      public PointInTimeReplicaId id { get; set; }
      public string pitName { get; set; }
      public DateTime timeStamp { get; set; }
      public string[] tags { get; set; }
   }

   /// <summary>A replication group: its id and its state (SOURCE, TARGET, FAILEDOVER, INTEST, REMOTE_FAILEDOVER).</summary>
   public class GroupInfo
   {
      public ReplicationGroupId groupId { get; set; }
   }

   public class SourceGroupInfo : GroupInfo
   {
      public string name { get; set; }
      public string description { get; set; }
      public string state { get; set; }
      public ReplicationTargetInfo[] replica { get; set; }
      public SourceGroupMemberInfo[] memberInfo { get; set; }
   }

   public class ReplicationTargetInfo
   {
      public ReplicationGroupId targetGroupId { get; set; }
      public string replicationAgreementDescription { get; set; }
   }

   public class SourceGroupMemberInfo
   {
      public DeviceId deviceId { get; set; }
   }

   public class TargetGroupInfo : GroupInfo
   {
      public TargetToSourceInfo sourceInfo { get; set; }
      public string state { get; set; }
   }

   public class TargetToSourceInfo
   {
      public ReplicationGroupId sourceGroupId { get; set; }
      public string replicationAgreementDescription { get; set; }
   }

   /// <summary>The outcome of a replication operation for one group: a success result of the operation, or a GroupErrorResult.</summary>
   public class GroupOperationResult
   {
      public ReplicationGroupId groupId { get; set; }
   }

   public class GroupErrorResult : GroupOperationResult
   {
      public LocalizedMethodFault[] error { get; set; }
   }

   public class QueryReplicationGroupSuccessResult : GroupOperationResult
   {
      public GroupInfo rgInfo { get; set; }
   }

   public class SyncReplicationGroupSuccessResult : GroupOperationResult
   {
      public DateTime timeStamp { get; set; }
      public PointInTimeReplicaId pitId { get; set; }
      public string pitName { get; set; }
   }

   public class QueryPointInTimeReplicaSuccessResult : GroupOperationResult
   {
      public PointInTimeReplicaInfo[] replicaInfo { get; set; }
   }

   public class ReverseReplicationSuccessResult : GroupOperationResult
   {
      public DeviceGroupId newGroupId { get; set; }
   }

   public class FailoverSuccessResult : GroupOperationResult
   {
      public RecoveredDevice[] recoveredDeviceInfo { get; set; }
   }

   public class RecoveredDevice
   {
      public DeviceId sourceDeviceId { get; set; }
      public DeviceId recoveredDeviceId { get; set; }
      public ManagedObjectReference datastore { get; set; }
      public LocalizedMethodFault error { get; set; }
   }

   public class ReplicationGroupData
   {
      public ReplicationGroupId groupId { get; set; }
      public PointInTimeReplicaId pitId { get; set; }
   }

   public class FailoverParam
   {
      public bool isPlanned { get; set; }
      public bool checkOnly { get; set; }
      public ReplicationGroupData[] replicationGroupsToFailover { get; set; }
   }

   public class TestFailoverParam : FailoverParam { }

   public class PromoteParam
   {
      public bool isPlanned { get; set; }
      public ReplicationGroupId[] replicationGroupsToPromote { get; set; }
   }

   public class ReplicaQueryIntervalParam
   {
      public DateTime fromDate { get; set; }
      public bool fromDateSpecified { get; set; }
      public DateTime toDate { get; set; }
      public bool toDateSpecified { get; set; }
      public int number { get; set; }
      public bool numberSpecified { get; set; }
   }

   public class QueryPointInTimeReplicaParam
   {
      public ReplicaQueryIntervalParam replicaTimeQueryParam { get; set; }
      public string pitName { get; set; }
      public string[] tags { get; set; }
   }
}
