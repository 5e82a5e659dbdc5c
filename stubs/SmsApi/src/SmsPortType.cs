// Stand-in for the maker's SMS SOAP binding: the port type, with one request and response
// message pair per operation the storage module calls.
using System.ServiceModel;

namespace SmsApi
{
   [ServiceContract(Namespace = "urn:sms")]
   public interface SmsPortType
   {
      [OperationContract] QueryStorageManagerResponse1 QueryStorageManager(QueryStorageManagerRequest request);
      [OperationContract] RegisterProvider_TaskResponse1 RegisterProvider_Task(RegisterProvider_TaskRequest request);
      [OperationContract] UnregisterProvider_TaskResponse1 UnregisterProvider_Task(UnregisterProvider_TaskRequest request);
      [OperationContract] QueryProviderResponse QueryProvider(QueryProviderRequest request);
      [OperationContract] QueryProviderInfoResponse1 QueryProviderInfo(QueryProviderInfoRequest request);
      [OperationContract] VasaProviderSync_TaskResponse1 VasaProviderSync_Task(VasaProviderSync_TaskRequest request);
      [OperationContract] QueryArrayResponse QueryArray(QueryArrayRequest request);
      [OperationContract] QueryArrayAssociatedWithLunResponse1 QueryArrayAssociatedWithLun(QueryArrayAssociatedWithLunRequest request);
      [OperationContract] QueryStorageContainerResponse1 QueryStorageContainer(QueryStorageContainerRequest request);
      [OperationContract] QuerySmsTaskInfoResponse1 QuerySmsTaskInfo(QuerySmsTaskInfoRequest request);
      [OperationContract] QueryFaultDomainResponse QueryFaultDomain(QueryFaultDomainRequest request);
      [OperationContract] QueryReplicationGroupResponse QueryReplicationGroup(QueryReplicationGroupRequest request);
      [OperationContract] QueryPointInTimeReplicaResponse QueryPointInTimeReplica(QueryPointInTimeReplicaRequest request);
      [OperationContract] SyncReplicationGroup_TaskResponse1 SyncReplicationGroup_Task(SyncReplicationGroup_TaskRequest request);
      [OperationContract] PrepareFailoverReplicationGroup_TaskResponse1 PrepareFailoverReplicationGroup_Task(PrepareFailoverReplicationGroup_TaskRequest request);
      [OperationContract] FailoverReplicationGroup_TaskResponse1 FailoverReplicationGroup_Task(FailoverReplicationGroup_TaskRequest request);
      [OperationContract] TestFailoverReplicationGroupStart_TaskResponse1 TestFailoverReplicationGroupStart_Task(TestFailoverReplicationGroupStart_TaskRequest request);
      [OperationContract] TestFailoverReplicationGroupStop_TaskResponse1 TestFailoverReplicationGroupStop_Task(TestFailoverReplicationGroupStop_TaskRequest request);
      [OperationContract] PromoteReplicationGroup_TaskResponse1 PromoteReplicationGroup_Task(PromoteReplicationGroup_TaskRequest request);
      [OperationContract] ReverseReplicateGroup_TaskResponse1 ReverseReplicateGroup_Task(ReverseReplicateGroup_TaskRequest request);
   }

   /// <summary>The body of a request: the managed object the operation is called on, and its arguments.</summary>
   public class SmsRequestType
   {
      public ManagedObjectReference _this { get; set; }
   }

   /// <summary>A request message, which carries its body.</summary>
   public class SmsRequest<T>
   {
      public SmsRequest() { }
      public SmsRequest(T body) { Body = body; }
      public T Body { get; set; }
   }

   /// <summary>The body of a response with one return value.</summary>
   public class SmsReturnval<T>
   {
      public T returnval { get; set; }
   }

   public class QueryStorageManagerRequestType : SmsRequestType { }
   public class QueryStorageManagerRequest : SmsRequest<QueryStorageManagerRequestType> { public QueryStorageManagerRequest() { } public QueryStorageManagerRequest(QueryStorageManagerRequestType body) : base(body) { } }
   public class QueryStorageManagerResponse : SmsReturnval<ManagedObjectReference> { }
   public class QueryStorageManagerResponse1 { public QueryStorageManagerResponse QueryStorageManagerResponse { get; set; } }

   public class RegisterProviderRequestType : SmsRequestType { public VasaProviderSpec providerSpec { get; set; } }
   public class RegisterProvider_TaskRequest : SmsRequest<RegisterProviderRequestType> { public RegisterProvider_TaskRequest() { } public RegisterProvider_TaskRequest(RegisterProviderRequestType body) : base(body) { } }
   public class RegisterProvider_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class RegisterProvider_TaskResponse1 { public RegisterProvider_TaskResponse RegisterProvider_TaskResponse { get; set; } }

   public class UnregisterProviderRequestType : SmsRequestType { public string providerId { get; set; } }
   public class UnregisterProvider_TaskRequest : SmsRequest<UnregisterProviderRequestType> { public UnregisterProvider_TaskRequest() { } public UnregisterProvider_TaskRequest(UnregisterProviderRequestType body) : base(body) { } }
   public class UnregisterProvider_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class UnregisterProvider_TaskResponse1 { public UnregisterProvider_TaskResponse UnregisterProvider_TaskResponse { get; set; } }

   public class QueryProviderRequestType : SmsRequestType { }
   public class QueryProviderRequest : SmsRequest<QueryProviderRequestType> { public QueryProviderRequest() { } public QueryProviderRequest(QueryProviderRequestType body) : base(body) { } }
   public class QueryProviderResponse { public ManagedObjectReference[] QueryProviderResponse1 { get; set; } }

   public class QueryProviderInfoRequestType : SmsRequestType { }
   public class QueryProviderInfoRequest : SmsRequest<QueryProviderInfoRequestType> { public QueryProviderInfoRequest() { } public QueryProviderInfoRequest(QueryProviderInfoRequestType body) : base(body) { } }
   public class QueryProviderInfoResponse : SmsReturnval<SmsProviderInfo> { }
   public class QueryProviderInfoResponse1 { public QueryProviderInfoResponse QueryProviderInfoResponse { get; set; } }

   public class VasaProviderSyncRequestType : SmsRequestType { public string arrayId { get; set; } }
   public class VasaProviderSync_TaskRequest : SmsRequest<VasaProviderSyncRequestType> { public VasaProviderSync_TaskRequest() { } public VasaProviderSync_TaskRequest(VasaProviderSyncRequestType body) : base(body) { } }
   public class VasaProviderSync_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class VasaProviderSync_TaskResponse1 { public VasaProviderSync_TaskResponse VasaProviderSync_TaskResponse { get; set; } }

   public class QueryArrayRequestType : SmsRequestType { public string[] providerId { get; set; } }
   public class QueryArrayRequest : SmsRequest<QueryArrayRequestType> { public QueryArrayRequest() { } public QueryArrayRequest(QueryArrayRequestType body) : base(body) { } }
   public class QueryArrayResponse { public StorageArray[] QueryArrayResponse1 { get; set; } }

   public class QueryArrayAssociatedWithLunRequestType : SmsRequestType { public string canonicalName { get; set; } }
   public class QueryArrayAssociatedWithLunRequest : SmsRequest<QueryArrayAssociatedWithLunRequestType> { public QueryArrayAssociatedWithLunRequest() { } public QueryArrayAssociatedWithLunRequest(QueryArrayAssociatedWithLunRequestType body) : base(body) { } }
   public class QueryArrayAssociatedWithLunResponse : SmsReturnval<StorageArray> { }
   public class QueryArrayAssociatedWithLunResponse1 { public QueryArrayAssociatedWithLunResponse QueryArrayAssociatedWithLunResponse { get; set; } }

   public class QueryStorageContainerRequestType : SmsRequestType { public StorageContainerSpec containerSpec { get; set; } }
   public class QueryStorageContainerRequest : SmsRequest<QueryStorageContainerRequestType> { public QueryStorageContainerRequest() { } public QueryStorageContainerRequest(QueryStorageContainerRequestType body) : base(body) { } }
   public class QueryStorageContainerResponse : SmsReturnval<StorageContainerResult> { }
   public class QueryStorageContainerResponse1 { public QueryStorageContainerResponse QueryStorageContainerResponse { get; set; } }

   public class QuerySmsTaskInfoRequestType : SmsRequestType { }
   public class QuerySmsTaskInfoRequest : SmsRequest<QuerySmsTaskInfoRequestType> { public QuerySmsTaskInfoRequest() { } public QuerySmsTaskInfoRequest(QuerySmsTaskInfoRequestType body) : base(body) { } }
   public class QuerySmsTaskInfoResponse : SmsReturnval<SmsTaskInfo> { }
   public class QuerySmsTaskInfoResponse1 { public QuerySmsTaskInfoResponse QuerySmsTaskInfoResponse { get; set; } }

   public class QueryFaultDomainRequestType : SmsRequestType { public FaultDomainFilter filter { get; set; } }
   public class QueryFaultDomainRequest : SmsRequest<QueryFaultDomainRequestType> { public QueryFaultDomainRequest() { } public QueryFaultDomainRequest(QueryFaultDomainRequestType body) : base(body) { } }
   public class QueryFaultDomainResponse { public FaultDomainId[] QueryFaultDomainResponse1 { get; set; } }

   public class QueryReplicationGroupRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } }
   public class QueryReplicationGroupRequest : SmsRequest<QueryReplicationGroupRequestType> { public QueryReplicationGroupRequest() { } public QueryReplicationGroupRequest(QueryReplicationGroupRequestType body) : base(body) { } }
   public class QueryReplicationGroupResponse { public GroupOperationResult[] QueryReplicationGroupResponse1 { get; set; } }

   public class QueryPointInTimeReplicaRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } public QueryPointInTimeReplicaParam queryParam { get; set; } }
   public class QueryPointInTimeReplicaRequest : SmsRequest<QueryPointInTimeReplicaRequestType> { public QueryPointInTimeReplicaRequest() { } public QueryPointInTimeReplicaRequest(QueryPointInTimeReplicaRequestType body) : base(body) { } }
   public class QueryPointInTimeReplicaResponse { public GroupOperationResult[] QueryPointInTimeReplicaResponse1 { get; set; } }

   public class SyncReplicationGroupRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } public string pitName { get; set; } }
   public class SyncReplicationGroup_TaskRequest : SmsRequest<SyncReplicationGroupRequestType> { public SyncReplicationGroup_TaskRequest() { } public SyncReplicationGroup_TaskRequest(SyncReplicationGroupRequestType body) : base(body) { } }
   public class SyncReplicationGroup_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class SyncReplicationGroup_TaskResponse1 { public SyncReplicationGroup_TaskResponse SyncReplicationGroup_TaskResponse { get; set; } }

   public class PrepareFailoverReplicationGroupRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } }
   public class PrepareFailoverReplicationGroup_TaskRequest : SmsRequest<PrepareFailoverReplicationGroupRequestType> { public PrepareFailoverReplicationGroup_TaskRequest() { } public PrepareFailoverReplicationGroup_TaskRequest(PrepareFailoverReplicationGroupRequestType body) : base(body) { } }
   public class PrepareFailoverReplicationGroup_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class PrepareFailoverReplicationGroup_TaskResponse1 { public PrepareFailoverReplicationGroup_TaskResponse PrepareFailoverReplicationGroup_TaskResponse { get; set; } }

   public class FailoverReplicationGroupRequestType : SmsRequestType { public FailoverParam failoverParam { get; set; } }
   public class FailoverReplicationGroup_TaskRequest : SmsRequest<FailoverReplicationGroupRequestType> { public FailoverReplicationGroup_TaskRequest() { } public FailoverReplicationGroup_TaskRequest(FailoverReplicationGroupRequestType body) : base(body) { } }
   public class FailoverReplicationGroup_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class FailoverReplicationGroup_TaskResponse1 { public FailoverReplicationGroup_TaskResponse FailoverReplicationGroup_TaskResponse { get; set; } }

   public class TestFailoverReplicationGroupStartRequestType : SmsRequestType { public TestFailoverParam testFailoverParam { get; set; } }
   public class TestFailoverReplicationGroupStart_TaskRequest : SmsRequest<TestFailoverReplicationGroupStartRequestType> { public TestFailoverReplicationGroupStart_TaskRequest() { } public TestFailoverReplicationGroupStart_TaskRequest(TestFailoverReplicationGroupStartRequestType body) : base(body) { } }
   public class TestFailoverReplicationGroupStart_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class TestFailoverReplicationGroupStart_TaskResponse1 { public TestFailoverReplicationGroupStart_TaskResponse TestFailoverReplicationGroupStart_TaskResponse { get; set; } }

   public class TestFailoverReplicationGroupStopRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } public bool force { get; set; } }
   public class TestFailoverReplicationGroupStop_TaskRequest : SmsRequest<TestFailoverReplicationGroupStopRequestType> { public TestFailoverReplicationGroupStop_TaskRequest() { } public TestFailoverReplicationGroupStop_TaskRequest(TestFailoverReplicationGroupStopRequestType body) : base(body) { } }
   public class TestFailoverReplicationGroupStop_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class TestFailoverReplicationGroupStop_TaskResponse1 { public TestFailoverReplicationGroupStop_TaskResponse TestFailoverReplicationGroupStop_TaskResponse { get; set; } }

   public class PromoteReplicationGroupRequestType : SmsRequestType { public PromoteParam promoteParam { get; set; } }
   public class PromoteReplicationGroup_TaskRequest : SmsRequest<PromoteReplicationGroupRequestType> { public PromoteReplicationGroup_TaskRequest() { } public PromoteReplicationGroup_TaskRequest(PromoteReplicationGroupRequestType body) : base(body) { } }
   public class PromoteReplicationGroup_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class PromoteReplicationGroup_TaskResponse1 { public PromoteReplicationGroup_TaskResponse PromoteReplicationGroup_TaskResponse { get; set; } }

   public class ReverseReplicateGroupRequestType : SmsRequestType { public ReplicationGroupId[] groupId { get; set; } }
   public class ReverseReplicateGroup_TaskRequest : SmsRequest<ReverseReplicateGroupRequestType> { public ReverseReplicateGroup_TaskRequest() { } public ReverseReplicateGroup_TaskRequest(ReverseReplicateGroupRequestType body) : base(body) { } }
   public class ReverseReplicateGroup_TaskResponse : SmsReturnval<ManagedObjectReference> { }
   public class ReverseReplicateGroup_TaskResponse1 { public ReverseReplicateGroup_TaskResponse ReverseReplicateGroup_TaskResponse { get; set; } }
}
