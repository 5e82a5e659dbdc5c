// SRM WSDL types the client uses and the project lacks, in the generated style, written from their callers: the message
// contracts of SrmPortType with their request bodies (fields as SrmService sends them) and response bodies (returnval).
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(IsWrapped=false)]
    public partial class QueryReplicatedArrayPairsRequest {
        /// <summary>
        /// Because the contract sets IsWrapped=false, WCF writes no wrapper around the body, and
        /// this member becomes the SOAP body element itself. The element takes the field's name, so
        /// the request goes out as &lt;QueryReplicatedArrayPairs xmlns="urn:srm0"&gt; holding the
        /// payload type's children. Renaming this field renames the operation element the server
        /// receives.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public QueryReplicatedArrayPairsRequestType QueryReplicatedArrayPairs;
        /// <summary>
        /// Leaves the body member null. Fill it before the message is sent, or use the one-argument
        /// constructor below to set it in one step.
        /// </summary>
        public QueryReplicatedArrayPairsRequest() { }
        public QueryReplicatedArrayPairsRequest(QueryReplicatedArrayPairsRequestType QueryReplicatedArrayPairs) { this.QueryReplicatedArrayPairs = QueryReplicatedArrayPairs; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryReplicatedArrayPairsResponse {
        /// <summary>
        /// Array results use this single contract instead of the inner/outer pair used for single
        /// values. Name keeps the body element as QueryReplicatedArrayPairsResponse while the C#
        /// field takes a 1 suffix, because C# does not allow a member to share its enclosing
        /// class's name. XmlArrayItem names each entry returnval, so a reply with two pairs reads
        /// &lt;QueryReplicatedArrayPairsResponse&gt;&lt;returnval/&gt;&lt;returnval/&gt;&lt;/QueryReplicatedArrayPairsResponse&gt;
        /// and decodes to a two-element array.
        /// </summary>
        [MessageBodyMember(Name="QueryReplicatedArrayPairsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] QueryReplicatedArrayPairsResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReadInfoRequest {
        /// <summary>
        /// The body element is ReadInfo, taken from this field's name. Its children come from how
        /// ReadInfoRequestType serializes.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReadInfoRequestType ReadInfo;
        /// <summary>
        /// Leaves ReadInfo null. The request needs it assigned before the call, or the body has
        /// nothing to carry.
        /// </summary>
        public ReadInfoRequest() { }
        public ReadInfoRequest(ReadInfoRequestType ReadInfo) { this.ReadInfo = ReadInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ReadInfoResponse {
        /// <summary>
        /// This is the inner half of a single-value reply. AnonymousType=true keeps the class from
        /// appearing as a named schema type, and its one returnval element is the whole result. If
        /// the server leaves out returnval, the field stays null, so callers reading returnval must
        /// allow for null.
        /// </summary>
        [XmlElement(Order=0)] public SrmArrayManagerArrayManagerInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReadInfoResponse1 {
        /// <summary>
        /// This is the outer half. The body element is named after this field, so the reply is read
        /// as
        /// &lt;ReadInfoResponse&gt;&lt;returnval&gt;…&lt;/returnval&gt;&lt;/ReadInfoResponse&gt;.
        /// The class is called ReadInfoResponse1 because the inner type already uses the name
        /// ReadInfoResponse.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReadInfoResponse ReadInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetArrayInfoRequest {
        /// <summary>
        /// The request body element is GetArrayInfo, taken from this field's name rather than from
        /// the payload type's name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetArrayInfoRequestType GetArrayInfo;
        /// <summary>
        /// Provides an empty instance that is filled field by field. The body stays null until
        /// GetArrayInfo is set.
        /// </summary>
        public GetArrayInfoRequest() { }
        public GetArrayInfoRequest(GetArrayInfoRequestType GetArrayInfo) { this.GetArrayInfo = GetArrayInfo; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetArrayInfoResponse {
        /// <summary>
        /// Each SrmArrayInfo in the reply arrives as its own &lt;returnval&gt; child of
        /// &lt;GetArrayInfoResponse&gt;. A reply with no returnval children gives an array with no
        /// entries. Because IsNullable=false, entries are never written as xsi:nil placeholders.
        /// </summary>
        [MessageBodyMember(Name="GetArrayInfoResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmArrayInfo[] GetArrayInfoResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAdapterRequest {
        /// <summary>
        /// The request body element is GetAdapter. The GetAdapterRequestType payload supplies what
        /// goes inside it.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAdapterRequestType GetAdapter;
        public GetAdapterRequest() { }
        public GetAdapterRequest(GetAdapterRequestType GetAdapter) { this.GetAdapter = GetAdapter; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetAdapterResponse {
        /// <summary>
        /// The result is a single ManagedObjectReference inside returnval. An absent element leaves
        /// it null, so check for null before using it as the target of a later call.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAdapterResponse1 {
        /// <summary>
        /// This outer contract names the reply body element GetAdapterResponse and delegates its
        /// content to the anonymous inner type that carries returnval.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAdapterResponse GetAdapterResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddArrayPair_TaskRequest {
        /// <summary>
        /// The element name follows this field, AddArrayPair_Task, not the payload type's name,
        /// AddArrayPairRequestType. Keep the two names independent when editing, because only the
        /// field name reaches the wire.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddArrayPairRequestType AddArrayPair_Task;
        /// <summary>
        /// The parameterless form leaves AddArrayPair_Task null. The other constructor assigns it
        /// directly.
        /// </summary>
        public AddArrayPair_TaskRequest() { }
        public AddArrayPair_TaskRequest(AddArrayPairRequestType AddArrayPair_Task) { this.AddArrayPair_Task = AddArrayPair_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddArrayPair_TaskResponse {
        /// <summary>
        /// The _Task reply carries only a single reference in returnval. Any further outcome has to
        /// be read through that reference by separate calls.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddArrayPair_TaskResponse1 {
        /// <summary>
        /// This wraps the inner reply so the body decodes from &lt;AddArrayPair_TaskResponse&gt;.
        /// The _Task suffix appears in the element name exactly as the field spells it.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddArrayPair_TaskResponse AddArrayPair_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveArrayPair_TaskRequest {
        /// <summary>
        /// The body element is RemoveArrayPair_Task, taken from this field. The payload type
        /// RemoveArrayPairRequestType drops the _Task suffix, so the two names differ on purpose
        /// here.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveArrayPairRequestType RemoveArrayPair_Task;
        public RemoveArrayPair_TaskRequest() { }
        public RemoveArrayPair_TaskRequest(RemoveArrayPairRequestType RemoveArrayPair_Task) { this.RemoveArrayPair_Task = RemoveArrayPair_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveArrayPair_TaskResponse {
        /// <summary>
        /// A single ManagedObjectReference result. A missing returnval leaves null, not an empty
        /// reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveArrayPair_TaskResponse1 {
        /// <summary>
        /// The outer contract for the reply. The body element name RemoveArrayPair_TaskResponse
        /// matches the inner class's name, which is why this class takes the 1 suffix.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveArrayPair_TaskResponse RemoveArrayPair_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DiscoverArrays_TaskRequest {
        /// <summary>
        /// The request goes out as &lt;DiscoverArrays_Task&gt;. The field name, not the
        /// DiscoverArraysRequestType name, decides that element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DiscoverArraysRequestType DiscoverArrays_Task;
        public DiscoverArrays_TaskRequest() { }
        public DiscoverArrays_TaskRequest(DiscoverArraysRequestType DiscoverArrays_Task) { this.DiscoverArrays_Task = DiscoverArrays_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class DiscoverArrays_TaskResponse {
        /// <summary>
        /// The discovery call's reply holds one reference in returnval, and it is null when the
        /// server sends none.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DiscoverArrays_TaskResponse1 {
        /// <summary>
        /// Reads the DiscoverArrays_TaskResponse body element into the inner type, which exposes
        /// the returnval reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DiscoverArrays_TaskResponse DiscoverArrays_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ArrayManagerReconfigure_TaskRequest {
        /// <summary>
        /// The body element is ArrayManagerReconfigure_Task. The payload type is named without the
        /// _Task suffix, and that does not affect the wire name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ArrayManagerReconfigureRequestType ArrayManagerReconfigure_Task;
        public ArrayManagerReconfigure_TaskRequest() { }
        public ArrayManagerReconfigure_TaskRequest(ArrayManagerReconfigureRequestType ArrayManagerReconfigure_Task) { this.ArrayManagerReconfigure_Task = ArrayManagerReconfigure_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ArrayManagerReconfigure_TaskResponse {
        /// <summary>
        /// A single-reference reply. The only data the client gets back is this returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ArrayManagerReconfigure_TaskResponse1 {
        /// <summary>
        /// The outer reply contract. The element ArrayManagerReconfigure_TaskResponse is matched by
        /// this field's name, so renaming the field would stop replies from being read.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ArrayManagerReconfigure_TaskResponse ArrayManagerReconfigure_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetArrayDiscoveryStatusRequest {
        /// <summary>
        /// The request body element is GetArrayDiscoveryStatus, with content from
        /// GetArrayDiscoveryStatusRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetArrayDiscoveryStatusRequestType GetArrayDiscoveryStatus;
        public GetArrayDiscoveryStatusRequest() { }
        public GetArrayDiscoveryStatusRequest(GetArrayDiscoveryStatusRequestType GetArrayDiscoveryStatus) { this.GetArrayDiscoveryStatus = GetArrayDiscoveryStatus; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetArrayDiscoveryStatusResponse {
        /// <summary>
        /// The discovery status comes back as one SrmArrayManagerArrayDiscoveryStatus object in
        /// returnval. It is null if the element is absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmArrayManagerArrayDiscoveryStatus returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetArrayDiscoveryStatusResponse1 {
        /// <summary>
        /// Maps the GetArrayDiscoveryStatusResponse body element onto the inner anonymous type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetArrayDiscoveryStatusResponse GetArrayDiscoveryStatusResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetAutoprotectUserRequest {
        /// <summary>
        /// The request body element is SetAutoprotectUser.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetAutoprotectUserRequestType SetAutoprotectUser;
        public SetAutoprotectUserRequest() { }
        public SetAutoprotectUserRequest(SetAutoprotectUserRequestType SetAutoprotectUser) { this.SetAutoprotectUser = SetAutoprotectUser; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SetAutoprotectUserResponse {
        /// <summary>
        /// returnval is typed object, so no fixed schema type is bound to it. Whatever
        /// XmlSerializer builds from the element's content is what the caller gets, and callers
        /// should not rely on a particular runtime type.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetAutoprotectUserResponse1 {
        /// <summary>
        /// The outer contract for SetAutoprotectUser's reply. The body element is
        /// SetAutoprotectUserResponse.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetAutoprotectUserResponse SetAutoprotectUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAutoprotectUserRequest {
        /// <summary>
        /// The request body element is GetAutoprotectUser.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAutoprotectUserRequestType GetAutoprotectUser;
        public GetAutoprotectUserRequest() { }
        public GetAutoprotectUserRequest(GetAutoprotectUserRequestType GetAutoprotectUser) { this.GetAutoprotectUser = GetAutoprotectUser; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetAutoprotectUserResponse {
        /// <summary>
        /// The result is a plain string. A missing returnval leaves null, and an empty
        /// &lt;returnval/&gt; decodes as an empty string, so the two cases stay distinguishable.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAutoprotectUserResponse1 {
        /// <summary>
        /// Wraps the string result under the GetAutoprotectUserResponse body element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAutoprotectUserResponse GetAutoprotectUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetDefaultAutoprotectUserRequest {
        /// <summary>
        /// The request body element is SetDefaultAutoprotectUser, from this field's name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetDefaultAutoprotectUserRequestType SetDefaultAutoprotectUser;
        public SetDefaultAutoprotectUserRequest() { }
        public SetDefaultAutoprotectUserRequest(SetDefaultAutoprotectUserRequestType SetDefaultAutoprotectUser) { this.SetDefaultAutoprotectUser = SetDefaultAutoprotectUser; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SetDefaultAutoprotectUserResponse {
        /// <summary>
        /// Like the other setters' replies, returnval is untyped object. The call's useful outcome
        /// is completing without a fault, not this value.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetDefaultAutoprotectUserResponse1 {
        /// <summary>
        /// The outer contract naming the SetDefaultAutoprotectUserResponse body element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetDefaultAutoprotectUserResponse SetDefaultAutoprotectUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsActiveRequest {
        /// <summary>
        /// The request body element is IsActive.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsActiveRequestType IsActive;
        public IsActiveRequest() { }
        public IsActiveRequest(IsActiveRequestType IsActive) { this.IsActive = IsActive; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsActiveResponse {
        /// <summary>
        /// bool is a value type and has no returnvalSpecified companion. An absent returnval
        /// therefore decodes as false, which cannot be told apart from an explicit false.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsActiveResponse1 {
        /// <summary>
        /// Reads &lt;IsActiveResponse&gt; into the inner type whose bool returnval holds the
        /// answer.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsActiveResponse IsActiveResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsCreateProtectionGroupCompleteRequestType {
        /// <summary>
        /// _this is serialized under that exact element name and holds the reference the call
        /// targets. It is the only element, so the request is
        /// &lt;IsCreateProtectionGroupComplete&gt;&lt;_this&gt;…&lt;/_this&gt;&lt;/IsCreateProtectionGroupComplete&gt;,
        /// and a null _this is left out entirely.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCreateProtectionGroupCompleteRequest {
        /// <summary>
        /// The request body element is IsCreateProtectionGroupComplete. It carries the request type
        /// above, which this file declares beside the contract.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCreateProtectionGroupCompleteRequestType IsCreateProtectionGroupComplete;
        public IsCreateProtectionGroupCompleteRequest() { }
        public IsCreateProtectionGroupCompleteRequest(IsCreateProtectionGroupCompleteRequestType IsCreateProtectionGroupComplete) { this.IsCreateProtectionGroupComplete = IsCreateProtectionGroupComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsCreateProtectionGroupCompleteResponse {
        /// <summary>
        /// The completion flag. As a bool with no Specified companion, it reads false whenever
        /// returnval is missing, so a false result alone does not prove the server answered "not
        /// complete".
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCreateProtectionGroupCompleteResponse1 {
        /// <summary>
        /// The outer contract for the completion reply, read from
        /// &lt;IsCreateProtectionGroupCompleteResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCreateProtectionGroupCompleteResponse IsCreateProtectionGroupCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetCreateProtectionGroupResultRequestType {
        /// <summary>
        /// The only element is the target reference, written as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetCreateProtectionGroupResultRequest {
        /// <summary>
        /// The request body element is GetCreateProtectionGroupResult.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetCreateProtectionGroupResultRequestType GetCreateProtectionGroupResult;
        public GetCreateProtectionGroupResultRequest() { }
        public GetCreateProtectionGroupResultRequest(GetCreateProtectionGroupResultRequestType GetCreateProtectionGroupResult) { this.GetCreateProtectionGroupResult = GetCreateProtectionGroupResult; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetCreateProtectionGroupResultResponse {
        /// <summary>
        /// The result is one TaskInfo object rather than a reference, so the caller reads task
        /// details directly from returnval. It is null if omitted.
        /// </summary>
        [XmlElement(Order=0)] public TaskInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetCreateProtectionGroupResultResponse1 {
        /// <summary>
        /// Wraps the TaskInfo reply under the GetCreateProtectionGroupResultResponse element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetCreateProtectionGroupResultResponse GetCreateProtectionGroupResultResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetNewProtectionGroupRequestType {
        /// <summary>
        /// Carries only the target reference as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNewProtectionGroupRequest {
        /// <summary>
        /// The request body element is GetNewProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNewProtectionGroupRequestType GetNewProtectionGroup;
        public GetNewProtectionGroupRequest() { }
        public GetNewProtectionGroupRequest(GetNewProtectionGroupRequestType GetNewProtectionGroup) { this.GetNewProtectionGroup = GetNewProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetNewProtectionGroupResponse {
        /// <summary>
        /// The reply carries one ManagedObjectReference in returnval. It is null when the server
        /// sends no element.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNewProtectionGroupResponse1 {
        /// <summary>
        /// The outer reply contract. The element GetNewProtectionGroupResponse maps onto the inner
        /// anonymous type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNewProtectionGroupResponse GetNewProtectionGroupResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsCreateRecoveryPlanCompleteRequestType {
        /// <summary>
        /// A one-element request type: just &lt;_this&gt;, the target of the completion check.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCreateRecoveryPlanCompleteRequest {
        /// <summary>
        /// The request body element is IsCreateRecoveryPlanComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCreateRecoveryPlanCompleteRequestType IsCreateRecoveryPlanComplete;
        public IsCreateRecoveryPlanCompleteRequest() { }
        public IsCreateRecoveryPlanCompleteRequest(IsCreateRecoveryPlanCompleteRequestType IsCreateRecoveryPlanComplete) { this.IsCreateRecoveryPlanComplete = IsCreateRecoveryPlanComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsCreateRecoveryPlanCompleteResponse {
        /// <summary>
        /// A bool result that defaults to false when returnval is absent, the same rule as the
        /// other completion checks.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCreateRecoveryPlanCompleteResponse1 {
        /// <summary>
        /// Reads &lt;IsCreateRecoveryPlanCompleteResponse&gt; into the inner bool holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCreateRecoveryPlanCompleteResponse IsCreateRecoveryPlanCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetCreateRecovryPlanFailureRequestType {
        /// <summary>
        /// Carries the target as &lt;_this&gt; and nothing else.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetCreateRecovryPlanFailureRequest {
        /// <summary>
        /// The request body element is GetCreateRecovryPlanFailure, spelled exactly as the field
        /// is. Any change to the spelling changes the element the server receives.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetCreateRecovryPlanFailureRequestType GetCreateRecovryPlanFailure;
        public GetCreateRecovryPlanFailureRequest() { }
        public GetCreateRecovryPlanFailureRequest(GetCreateRecovryPlanFailureRequestType GetCreateRecovryPlanFailure) { this.GetCreateRecovryPlanFailure = GetCreateRecovryPlanFailure; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetCreateRecovryPlanFailureResponse {
        /// <summary>
        /// The failure detail comes back as one LocalizedMethodFault object inside returnval. It is
        /// a returned value, not a SOAP fault, so no exception is raised, and null means no element
        /// was sent.
        /// </summary>
        [XmlElement(Order=0)] public LocalizedMethodFault returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetCreateRecovryPlanFailureResponse1 {
        /// <summary>
        /// The outer contract for the failure reply. It is read from
        /// &lt;GetCreateRecovryPlanFailureResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetCreateRecovryPlanFailureResponse GetCreateRecovryPlanFailureResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetNewRecoveryPlanRequestType {
        /// <summary>
        /// Carries only the target reference as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNewRecoveryPlanRequest {
        /// <summary>
        /// The request body element is GetNewRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNewRecoveryPlanRequestType GetNewRecoveryPlan;
        public GetNewRecoveryPlanRequest() { }
        public GetNewRecoveryPlanRequest(GetNewRecoveryPlanRequestType GetNewRecoveryPlan) { this.GetNewRecoveryPlan = GetNewRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetNewRecoveryPlanResponse {
        /// <summary>
        /// One ManagedObjectReference result, null if the element is missing.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNewRecoveryPlanResponse1 {
        /// <summary>
        /// Maps the GetNewRecoveryPlanResponse body element onto the inner type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNewRecoveryPlanResponse GetNewRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsDeleteRecoveryPlanCompleteRequestType {
        /// <summary>
        /// A single-element request: &lt;_this&gt; with the target of the delete completion check.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsDeleteRecoveryPlanCompleteRequest {
        /// <summary>
        /// The request body element is IsDeleteRecoveryPlanComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsDeleteRecoveryPlanCompleteRequestType IsDeleteRecoveryPlanComplete;
        public IsDeleteRecoveryPlanCompleteRequest() { }
        public IsDeleteRecoveryPlanCompleteRequest(IsDeleteRecoveryPlanCompleteRequestType IsDeleteRecoveryPlanComplete) { this.IsDeleteRecoveryPlanComplete = IsDeleteRecoveryPlanComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsDeleteRecoveryPlanCompleteResponse {
        /// <summary>
        /// A bool result, false both on an explicit false and on a missing returnval.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsDeleteRecoveryPlanCompleteResponse1 {
        /// <summary>
        /// Reads &lt;IsDeleteRecoveryPlanCompleteResponse&gt; into the inner bool holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsDeleteRecoveryPlanCompleteResponse IsDeleteRecoveryPlanCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDeleteRecovryPlanFailureRequestType {
        /// <summary>
        /// Only the target reference is sent, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeleteRecovryPlanFailureRequest {
        /// <summary>
        /// The body element is GetDeleteRecovryPlanFailure, exactly as spelled in this field name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDeleteRecovryPlanFailureRequestType GetDeleteRecovryPlanFailure;
        public GetDeleteRecovryPlanFailureRequest() { }
        public GetDeleteRecovryPlanFailureRequest(GetDeleteRecovryPlanFailureRequestType GetDeleteRecovryPlanFailure) { this.GetDeleteRecovryPlanFailure = GetDeleteRecovryPlanFailure; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetDeleteRecovryPlanFailureResponse {
        /// <summary>
        /// The failure detail is returned as data in returnval, typed LocalizedMethodFault. It is
        /// null when the server omits it.
        /// </summary>
        [XmlElement(Order=0)] public LocalizedMethodFault returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeleteRecovryPlanFailureResponse1 {
        /// <summary>
        /// The outer reply contract for the delete failure query.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDeleteRecovryPlanFailureResponse GetDeleteRecovryPlanFailureResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginRequestType {
        /// <summary>
        /// Order fixes the element sequence as _this, username, password. Once one element member
        /// uses Order, XmlSerializer requires Order on all of them, so a new field needs its own
        /// Order value, and renumbering reorders the request the server parses.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// A null username is omitted rather than sent empty, because the element is not nullable.
        /// An empty string is still sent as &lt;username/&gt;.
        /// </summary>
        [XmlElement(Order=1)] public string username;
        /// <summary>
        /// Written third, after username. Like every string element here, it is left out when null.
        /// </summary>
        [XmlElement(Order=2)] public string password;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginRequest {
        /// <summary>
        /// The request body element is SrmLogin. It wraps the three ordered children above.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginRequestType SrmLogin;
        /// <summary>
        /// Leaves SrmLogin null. The request type must be assigned before sending.
        /// </summary>
        public SrmLoginRequest() { }
        public SrmLoginRequest(SrmLoginRequestType SrmLogin) { this.SrmLogin = SrmLogin; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginResponse1 {
        /// <summary>
        /// The inner SrmLoginResponse type has no members, so this field carries no data. A
        /// successful call yields an empty element and there is nothing to inspect.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginResponse SrmLoginResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginByTokenRequestType {
        /// <summary>
        /// Order 0 puts the target reference first, ahead of the token.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The token travels as a plain string element at Order 1. A null value drops the element
        /// from the request.
        /// </summary>
        [XmlElement(Order=1)] public string samlToken;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginByTokenRequest {
        /// <summary>
        /// The request body element is SrmLoginByToken.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginByTokenRequestType SrmLoginByToken;
        public SrmLoginByTokenRequest() { }
        public SrmLoginByTokenRequest(SrmLoginByTokenRequestType SrmLoginByToken) { this.SrmLoginByToken = SrmLoginByToken; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginByTokenResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginByTokenResponse1 {
        /// <summary>
        /// Like SrmLogin, the reply type is empty. This field only lets the reply body element be
        /// matched.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginByTokenResponse SrmLoginByTokenResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLogoutRequestType {
        /// <summary>
        /// The logout request sends just the target reference as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLogoutRequest {
        /// <summary>
        /// The request body element is SrmLogout.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLogoutRequestType SrmLogout;
        public SrmLogoutRequest() { }
        public SrmLogoutRequest(SrmLogoutRequestType SrmLogout) { this.SrmLogout = SrmLogout; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLogoutResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLogoutResponse1 {
        /// <summary>
        /// Empty reply type: reading this field gives an object with no members, or null if the
        /// element is absent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLogoutResponse SrmLogoutResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetApiVersionRequestType {
        /// <summary>
        /// A single &lt;_this&gt; element identifying the object asked for its version.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetApiVersionRequest {
        /// <summary>
        /// The request body element is GetApiVersion.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetApiVersionRequestType GetApiVersion;
        public GetApiVersionRequest() { }
        public GetApiVersionRequest(GetApiVersionRequestType GetApiVersion) { this.GetApiVersion = GetApiVersion; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetApiVersionResponse {
        /// <summary>
        /// The version comes back as an opaque string, not parsed. Compare it as text, or parse it
        /// where it is used.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetApiVersionResponse1 {
        /// <summary>
        /// Maps &lt;GetApiVersionResponse&gt; onto the inner type holding the version string.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetApiVersionResponse GetApiVersionResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListRecoveryPlansRequestType {
        /// <summary>
        /// Only the target reference, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListRecoveryPlansRequest {
        /// <summary>
        /// The request body element is ListRecoveryPlans.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListRecoveryPlansRequestType ListRecoveryPlans;
        public ListRecoveryPlansRequest() { }
        public ListRecoveryPlansRequest(ListRecoveryPlansRequestType ListRecoveryPlans) { this.ListRecoveryPlans = ListRecoveryPlans; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListRecoveryPlansResponse {
        /// <summary>
        /// Plan entries come back as strings, one per &lt;returnval&gt; child of
        /// &lt;ListRecoveryPlansResponse&gt;. The field takes the 1 suffix because the class
        /// already uses the element's name.
        /// </summary>
        [MessageBodyMember(Name="ListRecoveryPlansResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public string[] ListRecoveryPlansResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanSettingsRequestType {
        /// <summary>
        /// Order places _this first and the plan name second. Both are plain elements.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan is identified by this string. A null name is omitted from the request.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanSettingsRequest {
        /// <summary>
        /// The request body element is RecoveryPlanSettings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanSettingsRequestType RecoveryPlanSettings;
        public RecoveryPlanSettingsRequest() { }
        public RecoveryPlanSettingsRequest(RecoveryPlanSettingsRequestType RecoveryPlanSettings) { this.RecoveryPlanSettings = RecoveryPlanSettings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanSettingsResponse {
        /// <summary>
        /// One SrmApiSettings object is returned in returnval, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmApiSettings returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanSettingsResponse1 {
        /// <summary>
        /// The outer contract naming &lt;RecoveryPlanSettingsResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanSettingsResponse RecoveryPlanSettingsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanStartRequestType {
        /// <summary>
        /// The three elements go out in Order 0, 1, 2: target, plan name, mode.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        [XmlElement(Order=1)] public string name;
        /// <summary>
        /// Written after name. If SrmApiRecoveryMode is a value type, it is always serialized, with
        /// its default value when the caller never sets it.
        /// </summary>
        [XmlElement(Order=2)] public SrmApiRecoveryMode mode;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanStartRequest {
        /// <summary>
        /// The request body element is RecoveryPlanStart.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanStartRequestType RecoveryPlanStart;
        public RecoveryPlanStartRequest() { }
        public RecoveryPlanStartRequest(RecoveryPlanStartRequestType RecoveryPlanStart) { this.RecoveryPlanStart = RecoveryPlanStart; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanStartResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanStartResponse1 {
        /// <summary>
        /// The reply type is empty, so starting a plan returns nothing to read. The call's
        /// completion is the only signal.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanStartResponse RecoveryPlanStartResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanPauseRequestType {
        /// <summary>
        /// Order keeps _this ahead of the plan name.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan is addressed by name. A null name sends no &lt;name&gt; element.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanPauseRequest {
        /// <summary>
        /// The request body element is RecoveryPlanPause.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanPauseRequestType RecoveryPlanPause;
        public RecoveryPlanPauseRequest() { }
        public RecoveryPlanPauseRequest(RecoveryPlanPauseRequestType RecoveryPlanPause) { this.RecoveryPlanPause = RecoveryPlanPause; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanPauseResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanPauseResponse1 {
        /// <summary>
        /// An empty reply body element. No result value exists for pause.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanPauseResponse RecoveryPlanPauseResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanResumeRequestType {
        /// <summary>
        /// The target reference comes first, then the plan name.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The name string for the plan to resume. It is omitted when null.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanResumeRequest {
        /// <summary>
        /// The request body element is RecoveryPlanResume.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanResumeRequestType RecoveryPlanResume;
        public RecoveryPlanResumeRequest() { }
        public RecoveryPlanResumeRequest(RecoveryPlanResumeRequestType RecoveryPlanResume) { this.RecoveryPlanResume = RecoveryPlanResume; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanResumeResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanResumeResponse1 {
        /// <summary>
        /// The resume reply has no members, so the field is only a container.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanResumeResponse RecoveryPlanResumeResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanCancelRequestType {
        /// <summary>
        /// _this first, then name, in the order set by Order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan to cancel, named by string. Null drops the element.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanCancelRequest {
        /// <summary>
        /// The request body element is RecoveryPlanCancel.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanCancelRequestType RecoveryPlanCancel;
        public RecoveryPlanCancelRequest() { }
        public RecoveryPlanCancelRequest(RecoveryPlanCancelRequestType RecoveryPlanCancel) { this.RecoveryPlanCancel = RecoveryPlanCancel; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanCancelResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanCancelResponse1 {
        /// <summary>
        /// Empty reply type for cancel.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanCancelResponse RecoveryPlanCancelResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanAnswerPromptRequestType {
        /// <summary>
        /// This request type holds only the target and a plan name. Unlike AnswerPromptRequestType
        /// further down, it carries no prompt key or response text.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan name, sent as &lt;name&gt; after &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanAnswerPromptRequest {
        /// <summary>
        /// The request body element is RecoveryPlanAnswerPrompt.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanAnswerPromptRequestType RecoveryPlanAnswerPrompt;
        public RecoveryPlanAnswerPromptRequest() { }
        public RecoveryPlanAnswerPromptRequest(RecoveryPlanAnswerPromptRequestType RecoveryPlanAnswerPrompt) { this.RecoveryPlanAnswerPrompt = RecoveryPlanAnswerPrompt; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanAnswerPromptResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanAnswerPromptResponse1 {
        /// <summary>
        /// The reply body holds an empty RecoveryPlanAnswerPromptResponse element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanAnswerPromptResponse RecoveryPlanAnswerPromptResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetFinalStatusRequestType {
        /// <summary>
        /// Four ordered elements: target, plan name, offset, maxLines.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        [XmlElement(Order=1)] public string name;
        /// <summary>
        /// offset and maxLines are int with no Specified companion, so both are always written.
        /// Left unset, the request sends
        /// &lt;offset&gt;0&lt;/offset&gt;&lt;maxLines&gt;0&lt;/maxLines&gt;.
        /// </summary>
        [XmlElement(Order=2)] public int offset;
        /// <summary>
        /// The line limit is sent at Order 3, after offset. What a value of 0 means is up to the
        /// server.
        /// </summary>
        [XmlElement(Order=3)] public int maxLines;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetFinalStatusRequest {
        /// <summary>
        /// The request body element is GetFinalStatus.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetFinalStatusRequestType GetFinalStatus;
        public GetFinalStatusRequest() { }
        public GetFinalStatusRequest(GetFinalStatusRequestType GetFinalStatus) { this.GetFinalStatus = GetFinalStatus; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetFinalStatusResponse {
        /// <summary>
        /// Status lines come back as a string array, one &lt;returnval&gt; per line under
        /// &lt;GetFinalStatusResponse&gt;. With offset 10 and maxLines 5, the array holds up to
        /// five strings.
        /// </summary>
        [MessageBodyMember(Name="GetFinalStatusResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public string[] GetFinalStatusResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsDiscoverDevicesTaskCompleteRequestType {
        /// <summary>
        /// Only the target reference, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsDiscoverDevicesTaskCompleteRequest {
        /// <summary>
        /// The request body element is IsDiscoverDevicesTaskComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsDiscoverDevicesTaskCompleteRequestType IsDiscoverDevicesTaskComplete;
        public IsDiscoverDevicesTaskCompleteRequest() { }
        public IsDiscoverDevicesTaskCompleteRequest(IsDiscoverDevicesTaskCompleteRequestType IsDiscoverDevicesTaskComplete) { this.IsDiscoverDevicesTaskComplete = IsDiscoverDevicesTaskComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsDiscoverDevicesTaskCompleteResponse {
        /// <summary>
        /// The completion flag. It is false when returnval is missing, because bool has no separate
        /// "not sent" state here.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsDiscoverDevicesTaskCompleteResponse1 {
        /// <summary>
        /// Reads &lt;IsDiscoverDevicesTaskCompleteResponse&gt; into the inner bool holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsDiscoverDevicesTaskCompleteResponse IsDiscoverDevicesTaskCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDiscoverDevicesTaskFailuresRequestType {
        /// <summary>
        /// The target reference alone, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDiscoverDevicesTaskFailuresRequest {
        /// <summary>
        /// The request body element is GetDiscoverDevicesTaskFailures.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDiscoverDevicesTaskFailuresRequestType GetDiscoverDevicesTaskFailures;
        public GetDiscoverDevicesTaskFailuresRequest() { }
        public GetDiscoverDevicesTaskFailuresRequest(GetDiscoverDevicesTaskFailuresRequestType GetDiscoverDevicesTaskFailures) { this.GetDiscoverDevicesTaskFailures = GetDiscoverDevicesTaskFailures; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDiscoverDevicesTaskFailuresResponse {
        /// <summary>
        /// Failures arrive as an array of SrmDiscoverDevicesTaskDiscoverDevicesFailure, one per
        /// &lt;returnval&gt;. A reply with no children gives no entries, so an empty result does
        /// not by itself say whether the task has finished.
        /// </summary>
        [MessageBodyMember(Name="GetDiscoverDevicesTaskFailuresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmDiscoverDevicesTaskDiscoverDevicesFailure[] GetDiscoverDevicesTaskFailuresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetNameRequestType {
        /// <summary>
        /// Carries just &lt;_this&gt;, the object whose name is requested.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNameRequest {
        /// <summary>
        /// The request body element is GetName.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNameRequestType GetName;
        public GetNameRequest() { }
        public GetNameRequest(GetNameRequestType GetName) { this.GetName = GetName; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetNameResponse {
        /// <summary>
        /// The name as a string, null if the server sends no returnval.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNameResponse1 {
        /// <summary>
        /// Maps &lt;GetNameResponse&gt; onto the inner string holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNameResponse GetNameResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetParentFolderRequestType {
        /// <summary>
        /// Only the target reference is sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetParentFolderRequest {
        /// <summary>
        /// The request body element is GetParentFolder. The same payload shape appears under other
        /// operation names, such as ProtectionGroupGetParentFolder and RecoveryPlanGetParentFolder,
        /// which the server tells apart only by the element name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetParentFolderRequestType GetParentFolder;
        public GetParentFolderRequest() { }
        public GetParentFolderRequest(GetParentFolderRequestType GetParentFolder) { this.GetParentFolder = GetParentFolder; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetParentFolderResponse {
        /// <summary>
        /// The parent comes back as one ManagedObjectReference, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetParentFolderResponse1 {
        /// <summary>
        /// The outer contract reading &lt;GetParentFolderResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetParentFolderResponse GetParentFolderResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetChildTypeRequestType {
        /// <summary>
        /// Just the target reference, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetChildTypeRequest {
        /// <summary>
        /// The request body element is GetChildType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetChildTypeRequestType GetChildType;
        public GetChildTypeRequest() { }
        public GetChildTypeRequest(GetChildTypeRequestType GetChildType) { this.GetChildType = GetChildType; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetChildTypeResponse {
        /// <summary>
        /// Child types arrive as strings, one per &lt;returnval&gt; under
        /// &lt;GetChildTypeResponse&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetChildTypeResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public string[] GetChildTypeResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmFolder_CreateFolderRequestType {
        /// <summary>
        /// This payload type carries only the target reference, so the request body holds
        /// &lt;_this&gt; and nothing else.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmFolder_CreateFolder_TaskRequest {
        /// <summary>
        /// The body element is SrmFolder_CreateFolder_Task, from this field's name. The payload
        /// type's name, SrmFolder_CreateFolderRequestType, lacks the _Task suffix and does not
        /// reach the wire.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmFolder_CreateFolderRequestType SrmFolder_CreateFolder_Task;
        public SrmFolder_CreateFolder_TaskRequest() { }
        public SrmFolder_CreateFolder_TaskRequest(SrmFolder_CreateFolderRequestType SrmFolder_CreateFolder_Task) { this.SrmFolder_CreateFolder_Task = SrmFolder_CreateFolder_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmFolder_CreateFolder_TaskResponse {
        /// <summary>
        /// The _Task reply is a single reference in returnval, null when not sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmFolder_CreateFolder_TaskResponse1 {
        /// <summary>
        /// Reads &lt;SrmFolder_CreateFolder_TaskResponse&gt; into the inner reference holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmFolder_CreateFolder_TaskResponse SrmFolder_CreateFolder_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class MoveFolderRequestType {
        /// <summary>
        /// The payload holds only the target reference as &lt;_this&gt;. No other fields are
        /// defined on this type.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MoveFolder_TaskRequest {
        /// <summary>
        /// The request body element is MoveFolder_Task, from this field, not from
        /// MoveFolderRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MoveFolderRequestType MoveFolder_Task;
        public MoveFolder_TaskRequest() { }
        public MoveFolder_TaskRequest(MoveFolderRequestType MoveFolder_Task) { this.MoveFolder_Task = MoveFolder_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class MoveFolder_TaskResponse {
        /// <summary>
        /// One reference returned for the move task, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MoveFolder_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for MoveFolder_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MoveFolder_TaskResponse MoveFolder_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class DestroyFolderRequestType {
        /// <summary>
        /// Carries &lt;_this&gt; only.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DestroyFolder_TaskRequest {
        /// <summary>
        /// The request body element is DestroyFolder_Task. The payload type is
        /// DestroyFolderRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DestroyFolderRequestType DestroyFolder_Task;
        public DestroyFolder_TaskRequest() { }
        public DestroyFolder_TaskRequest(DestroyFolderRequestType DestroyFolder_Task) { this.DestroyFolder_Task = DestroyFolder_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class DestroyFolder_TaskResponse {
        /// <summary>
        /// A single ManagedObjectReference returned in returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DestroyFolder_TaskResponse1 {
        /// <summary>
        /// Reads &lt;DestroyFolder_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DestroyFolder_TaskResponse DestroyFolder_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RenameFolderRequestType {
        /// <summary>
        /// The payload type carries just the target reference. Its serialized form is a lone
        /// &lt;_this&gt; element.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RenameFolder_TaskRequest {
        /// <summary>
        /// The request body element is RenameFolder_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RenameFolderRequestType RenameFolder_Task;
        public RenameFolder_TaskRequest() { }
        public RenameFolder_TaskRequest(RenameFolderRequestType RenameFolder_Task) { this.RenameFolder_Task = RenameFolder_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RenameFolder_TaskResponse {
        /// <summary>
        /// One reference result, null if the server omits returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RenameFolder_TaskResponse1 {
        /// <summary>
        /// The outer reply contract, matched by the RenameFolder_TaskResponse field name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RenameFolder_TaskResponse RenameFolder_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddFolderMappingRequestType {
        /// <summary>
        /// Order sends the target first, then the primary folder, then the secondary folder.
        /// Swapping the two folder Order values would swap what the server reads as primary and
        /// secondary.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The primary side of the mapping. If null, the &lt;primaryFolder&gt; element is left out,
        /// and the server sees only _this and secondaryFolder.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryFolder;
        /// <summary>
        /// The secondary side, written last at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference secondaryFolder;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddFolderMappingRequest {
        /// <summary>
        /// The request body element is AddFolderMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddFolderMappingRequestType AddFolderMapping;
        public AddFolderMappingRequest() { }
        public AddFolderMappingRequest(AddFolderMappingRequestType AddFolderMapping) { this.AddFolderMapping = AddFolderMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddFolderMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddFolderMappingResponse1 {
        /// <summary>
        /// The AddFolderMapping reply type is empty, so adding a mapping returns no data.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddFolderMappingResponse AddFolderMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddNetworkMappingRequestType {
        /// <summary>
        /// Elements go out as target, primaryNetwork, secondaryNetwork, in that order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The primary network reference. Null omits the element.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryNetwork;
        /// <summary>
        /// The secondary network reference, written after the primary one.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference secondaryNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddNetworkMappingRequest {
        /// <summary>
        /// The request body element is AddNetworkMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddNetworkMappingRequestType AddNetworkMapping;
        public AddNetworkMappingRequest() { }
        public AddNetworkMappingRequest(AddNetworkMappingRequestType AddNetworkMapping) { this.AddNetworkMapping = AddNetworkMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddNetworkMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddNetworkMappingResponse1 {
        /// <summary>
        /// Empty reply type for AddNetworkMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddNetworkMappingResponse AddNetworkMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddResourcePoolMappingRequestType {
        /// <summary>
        /// Target, then primaryPool, then secondaryPool, fixed by Order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The primary resource pool reference, at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryPool;
        /// <summary>
        /// The secondary resource pool reference, at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference secondaryPool;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddResourcePoolMappingRequest {
        /// <summary>
        /// The request body element is AddResourcePoolMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddResourcePoolMappingRequestType AddResourcePoolMapping;
        public AddResourcePoolMappingRequest() { }
        public AddResourcePoolMappingRequest(AddResourcePoolMappingRequestType AddResourcePoolMapping) { this.AddResourcePoolMapping = AddResourcePoolMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddResourcePoolMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddResourcePoolMappingResponse1 {
        /// <summary>
        /// The reply holds an empty AddResourcePoolMappingResponse element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddResourcePoolMappingResponse AddResourcePoolMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddTestNetworkMappingRequestType {
        /// <summary>
        /// Unlike the other mapping adds, the pair here is secondaryNetwork then
        /// destinationTestNetwork, with no primary side.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The secondary-side network being mapped, written second.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference secondaryNetwork;
        /// <summary>
        /// The test network it maps to, written last at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference destinationTestNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddTestNetworkMappingRequest {
        /// <summary>
        /// The request body element is AddTestNetworkMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddTestNetworkMappingRequestType AddTestNetworkMapping;
        public AddTestNetworkMappingRequest() { }
        public AddTestNetworkMappingRequest(AddTestNetworkMappingRequestType AddTestNetworkMapping) { this.AddTestNetworkMapping = AddTestNetworkMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddTestNetworkMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddTestNetworkMappingResponse1 {
        /// <summary>
        /// The AddTestNetworkMapping reply has no members.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddTestNetworkMappingResponse AddTestNetworkMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveFolderMappingRequestType {
        /// <summary>
        /// Removal needs only the target and the primary folder. The secondary side is not sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// Identifies the mapping to drop by its primary folder. If this is null, the request
        /// carries only _this.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryFolder;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveFolderMappingRequest {
        /// <summary>
        /// The request body element is RemoveFolderMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveFolderMappingRequestType RemoveFolderMapping;
        public RemoveFolderMappingRequest() { }
        public RemoveFolderMappingRequest(RemoveFolderMappingRequestType RemoveFolderMapping) { this.RemoveFolderMapping = RemoveFolderMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveFolderMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveFolderMappingResponse1 {
        /// <summary>
        /// Empty reply type for folder-mapping removal.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveFolderMappingResponse RemoveFolderMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveNetworkMappingRequestType {
        /// <summary>
        /// The target reference and the primary network, in that order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The primary network whose mapping is removed. It is omitted when null.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveNetworkMappingRequest {
        /// <summary>
        /// The request body element is RemoveNetworkMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveNetworkMappingRequestType RemoveNetworkMapping;
        public RemoveNetworkMappingRequest() { }
        public RemoveNetworkMappingRequest(RemoveNetworkMappingRequestType RemoveNetworkMapping) { this.RemoveNetworkMapping = RemoveNetworkMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveNetworkMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveNetworkMappingResponse1 {
        /// <summary>
        /// Reads the empty RemoveNetworkMappingResponse element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveNetworkMappingResponse RemoveNetworkMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveResourcePoolMappingRequestType {
        /// <summary>
        /// The target reference and the primary resource pool.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The primary pool whose mapping is removed, written at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference primaryPool;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveResourcePoolMappingRequest {
        /// <summary>
        /// The request body element is RemoveResourcePoolMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveResourcePoolMappingRequestType RemoveResourcePoolMapping;
        public RemoveResourcePoolMappingRequest() { }
        public RemoveResourcePoolMappingRequest(RemoveResourcePoolMappingRequestType RemoveResourcePoolMapping) { this.RemoveResourcePoolMapping = RemoveResourcePoolMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveResourcePoolMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveResourcePoolMappingResponse1 {
        /// <summary>
        /// The RemoveResourcePoolMapping reply carries no data.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveResourcePoolMappingResponse RemoveResourcePoolMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveTestNetworkMappingRequestType {
        /// <summary>
        /// Test mappings are removed by their secondary network alone, matching the key used when
        /// they were added.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The secondary network identifying the test mapping. Null leaves only _this in the
        /// request.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference secondaryNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveTestNetworkMappingRequest {
        /// <summary>
        /// The request body element is RemoveTestNetworkMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveTestNetworkMappingRequestType RemoveTestNetworkMapping;
        public RemoveTestNetworkMappingRequest() { }
        public RemoveTestNetworkMappingRequest(RemoveTestNetworkMappingRequestType RemoveTestNetworkMapping) { this.RemoveTestNetworkMapping = RemoveTestNetworkMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveTestNetworkMappingResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveTestNetworkMappingResponse1 {
        /// <summary>
        /// Empty reply type for test-mapping removal.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveTestNetworkMappingResponse RemoveTestNetworkMappingResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetFolderMappingsRequestType {
        /// <summary>
        /// Only &lt;_this&gt; is sent to list folder mappings.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetFolderMappingsRequest {
        /// <summary>
        /// The request body element is GetFolderMappings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetFolderMappingsRequestType GetFolderMappings;
        public GetFolderMappingsRequest() { }
        public GetFolderMappingsRequest(GetFolderMappingsRequestType GetFolderMappings) { this.GetFolderMappings = GetFolderMappings; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetFolderMappingsResponse {
        /// <summary>
        /// Each folder mapping arrives as an SrmInventoryMappingFolderMapping in its own
        /// &lt;returnval&gt;. A reply with no returnval children gives an array with no entries.
        /// </summary>
        [MessageBodyMember(Name="GetFolderMappingsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmInventoryMappingFolderMapping[] GetFolderMappingsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetNetworkMappingsRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNetworkMappingsRequest {
        /// <summary>
        /// The request body element is GetNetworkMappings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetNetworkMappingsRequestType GetNetworkMappings;
        public GetNetworkMappingsRequest() { }
        public GetNetworkMappingsRequest(GetNetworkMappingsRequestType GetNetworkMappings) { this.GetNetworkMappings = GetNetworkMappings; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetNetworkMappingsResponse {
        /// <summary>
        /// Network mappings come back as an SrmInventoryMappingNetworkMapping array, one
        /// &lt;returnval&gt; each.
        /// </summary>
        [MessageBodyMember(Name="GetNetworkMappingsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmInventoryMappingNetworkMapping[] GetNetworkMappingsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetTestNetworkMappingsRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetTestNetworkMappingsRequest {
        /// <summary>
        /// The request body element is GetTestNetworkMappings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetTestNetworkMappingsRequestType GetTestNetworkMappings;
        public GetTestNetworkMappingsRequest() { }
        public GetTestNetworkMappingsRequest(GetTestNetworkMappingsRequestType GetTestNetworkMappings) { this.GetTestNetworkMappings = GetTestNetworkMappings; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetTestNetworkMappingsResponse {
        /// <summary>
        /// Test network mappings come back as an array of SrmInventoryMappingTestNetworkMapping,
        /// each in its own &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetTestNetworkMappingsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmInventoryMappingTestNetworkMapping[] GetTestNetworkMappingsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetResourcePoolMappingsRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResourcePoolMappingsRequest {
        /// <summary>
        /// The request body element is GetResourcePoolMappings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResourcePoolMappingsRequestType GetResourcePoolMappings;
        public GetResourcePoolMappingsRequest() { }
        public GetResourcePoolMappingsRequest(GetResourcePoolMappingsRequestType GetResourcePoolMappings) { this.GetResourcePoolMappings = GetResourcePoolMappings; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResourcePoolMappingsResponse {
        /// <summary>
        /// Resource pool mappings arrive as an SrmInventoryMappingResourcePoolMapping array, one
        /// &lt;returnval&gt; per entry.
        /// </summary>
        [MessageBodyMember(Name="GetResourcePoolMappingsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmInventoryMappingResourcePoolMapping[] GetResourcePoolMappingsResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetIpSubnetMappingsRequest {
        /// <summary>
        /// The request body element is GetIpSubnetMappings. Its content is whatever
        /// GetIpSubnetMappingsRequestType serializes to.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetIpSubnetMappingsRequestType GetIpSubnetMappings;
        public GetIpSubnetMappingsRequest() { }
        public GetIpSubnetMappingsRequest(GetIpSubnetMappingsRequestType GetIpSubnetMappings) { this.GetIpSubnetMappings = GetIpSubnetMappings; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetIpSubnetMappingsResponse {
        /// <summary>
        /// Subnet mappings come back as SrmIpSubnetMapperIPSubnetMapping entries, one per
        /// &lt;returnval&gt; under &lt;GetIpSubnetMappingsResponse&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetIpSubnetMappingsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmIpSubnetMapperIPSubnetMapping[] GetIpSubnetMappingsResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddIpMappingRequest {
        /// <summary>
        /// The request body element is AddIpMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddIpMappingRequestType AddIpMapping;
        public AddIpMappingRequest() { }
        public AddIpMappingRequest(AddIpMappingRequestType AddIpMapping) { this.AddIpMapping = AddIpMapping; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddIpMappingResponse {
        /// <summary>
        /// An untyped returnval. Its runtime type is whatever the serializer produces from the
        /// element, so the call's outcome is better judged by completing without a fault.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddIpMappingResponse1 {
        /// <summary>
        /// The outer reply contract for AddIpMapping.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddIpMappingResponse AddIpMappingResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveIpMappingsRequest {
        /// <summary>
        /// The request body element is RemoveIpMappings. The plural in the name is part of the wire
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveIpMappingsRequestType RemoveIpMappings;
        public RemoveIpMappingsRequest() { }
        public RemoveIpMappingsRequest(RemoveIpMappingsRequestType RemoveIpMappings) { this.RemoveIpMappings = RemoveIpMappings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveIpMappingsResponse {
        /// <summary>
        /// Another object-typed returnval with no fixed schema type.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveIpMappingsResponse1 {
        /// <summary>
        /// Reads &lt;RemoveIpMappingsResponse&gt; into the inner holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveIpMappingsResponse RemoveIpMappingsResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddDatastore_TaskRequest {
        /// <summary>
        /// The body element is AddDatastore_Task, while the payload type is
        /// AddDatastoreRequestType. Only the field name is sent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddDatastoreRequestType AddDatastore_Task;
        public AddDatastore_TaskRequest() { }
        public AddDatastore_TaskRequest(AddDatastoreRequestType AddDatastore_Task) { this.AddDatastore_Task = AddDatastore_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddDatastore_TaskResponse {
        /// <summary>
        /// The task reply: one ManagedObjectReference, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddDatastore_TaskResponse1 {
        /// <summary>
        /// Reads &lt;AddDatastore_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddDatastore_TaskResponse AddDatastore_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest {
        /// <summary>
        /// The body element carries the full SrmPlaceholderDatastoreManager_RemoveDatastore_Task
        /// name. This keeps it apart from the RemoveDatastores operation further down, which has a
        /// different element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmPlaceholderDatastoreManager_RemoveDatastoreRequestType SrmPlaceholderDatastoreManager_RemoveDatastore_Task;
        public SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest() { }
        public SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest(SrmPlaceholderDatastoreManager_RemoveDatastoreRequestType SrmPlaceholderDatastoreManager_RemoveDatastore_Task) { this.SrmPlaceholderDatastoreManager_RemoveDatastore_Task = SrmPlaceholderDatastoreManager_RemoveDatastore_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse {
        /// <summary>
        /// A single reference returned for the removal task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse1 {
        /// <summary>
        /// The outer contract whose field name matches the long reply element name exactly.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPlaceholderDatastoresRequest {
        /// <summary>
        /// The request body element is GetPlaceholderDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPlaceholderDatastoresRequestType GetPlaceholderDatastores;
        public GetPlaceholderDatastoresRequest() { }
        public GetPlaceholderDatastoresRequest(GetPlaceholderDatastoresRequestType GetPlaceholderDatastores) { this.GetPlaceholderDatastores = GetPlaceholderDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPlaceholderDatastoresResponse {
        /// <summary>
        /// Placeholder datastores arrive as SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo
        /// entries, each in its own &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetPlaceholderDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo[] GetPlaceholderDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetProtectionGroupRootFolderRequestType {
        /// <summary>
        /// Only the target reference, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionGroupRootFolderRequest {
        /// <summary>
        /// The request body element is GetProtectionGroupRootFolder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionGroupRootFolderRequestType GetProtectionGroupRootFolder;
        public GetProtectionGroupRootFolderRequest() { }
        public GetProtectionGroupRootFolderRequest(GetProtectionGroupRootFolderRequestType GetProtectionGroupRootFolder) { this.GetProtectionGroupRootFolder = GetProtectionGroupRootFolder; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetProtectionGroupRootFolderResponse {
        /// <summary>
        /// The root folder as one ManagedObjectReference, null if not sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionGroupRootFolderResponse1 {
        /// <summary>
        /// Maps &lt;GetProtectionGroupRootFolderResponse&gt; onto the inner reference holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionGroupRootFolderResponse GetProtectionGroupRootFolderResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListReplicatedDatastoresRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListReplicatedDatastoresRequest {
        /// <summary>
        /// The request body element is ListReplicatedDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListReplicatedDatastoresRequestType ListReplicatedDatastores;
        public ListReplicatedDatastoresRequest() { }
        public ListReplicatedDatastoresRequest(ListReplicatedDatastoresRequestType ListReplicatedDatastores) { this.ListReplicatedDatastores = ListReplicatedDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListReplicatedDatastoresResponse {
        /// <summary>
        /// Datastores come back as references, one per &lt;returnval&gt;. A reply with no returnval
        /// children gives an array with no entries.
        /// </summary>
        [MessageBodyMember(Name="ListReplicatedDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListReplicatedDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListUnassignedReplicatedDatastoresRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListUnassignedReplicatedDatastoresRequest {
        /// <summary>
        /// The request body element is ListUnassignedReplicatedDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListUnassignedReplicatedDatastoresRequestType ListUnassignedReplicatedDatastores;
        public ListUnassignedReplicatedDatastoresRequest() { }
        public ListUnassignedReplicatedDatastoresRequest(ListUnassignedReplicatedDatastoresRequestType ListUnassignedReplicatedDatastores) { this.ListUnassignedReplicatedDatastores = ListUnassignedReplicatedDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListUnassignedReplicatedDatastoresResponse {
        /// <summary>
        /// The unassigned datastores come back as a reference array, one &lt;returnval&gt; each.
        /// </summary>
        [MessageBodyMember(Name="ListUnassignedReplicatedDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListUnassignedReplicatedDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProtectionListProtectedDatastoresRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionListProtectedDatastoresRequest {
        /// <summary>
        /// The body element is ProtectionListProtectedDatastores. This is separate from
        /// ListProtectedDatastores further down, and the server tells the two apart by this element
        /// name.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionListProtectedDatastoresRequestType ProtectionListProtectedDatastores;
        public ProtectionListProtectedDatastoresRequest() { }
        public ProtectionListProtectedDatastoresRequest(ProtectionListProtectedDatastoresRequestType ProtectionListProtectedDatastores) { this.ProtectionListProtectedDatastores = ProtectionListProtectedDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionListProtectedDatastoresResponse {
        /// <summary>
        /// Protected datastores are returned as references, one &lt;returnval&gt; per datastore.
        /// </summary>
        [MessageBodyMember(Name="ProtectionListProtectedDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ProtectionListProtectedDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListProtectionGroupsRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectionGroupsRequest {
        /// <summary>
        /// The request body element is ListProtectionGroups.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListProtectionGroupsRequestType ListProtectionGroups;
        public ListProtectionGroupsRequest() { }
        public ListProtectionGroupsRequest(ListProtectionGroupsRequestType ListProtectionGroups) { this.ListProtectionGroups = ListProtectionGroups; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectionGroupsResponse {
        /// <summary>
        /// Protection groups arrive as ManagedObjectReference entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListProtectionGroupsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListProtectionGroupsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListInventoryMappingsRequestType {
        /// <summary>
        /// Only &lt;_this&gt; is sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListInventoryMappingsRequest {
        /// <summary>
        /// The request body element is ListInventoryMappings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListInventoryMappingsRequestType ListInventoryMappings;
        public ListInventoryMappingsRequest() { }
        public ListInventoryMappingsRequest(ListInventoryMappingsRequestType ListInventoryMappings) { this.ListInventoryMappings = ListInventoryMappings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ListInventoryMappingsResponse {
        /// <summary>
        /// Unlike the per-kind mapping lists, this returns one SrmProtectionInventoryMappingInfo
        /// object rather than an array. It is null if absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionInventoryMappingInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListInventoryMappingsResponse1 {
        /// <summary>
        /// Reads &lt;ListInventoryMappingsResponse&gt; into the inner holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListInventoryMappingsResponse ListInventoryMappingsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListUnassignedReplicatedVmsRequestType {
        /// <summary>
        /// Target first, then replicationType as a string. The request type adds no other filter
        /// fields.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The replication type is sent as free text, not an enum, so the serializer does not check
        /// its value. Null omits the element.
        /// </summary>
        [XmlElement(Order=1)] public string replicationType;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListUnassignedReplicatedVmsRequest {
        /// <summary>
        /// The request body element is ListUnassignedReplicatedVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListUnassignedReplicatedVmsRequestType ListUnassignedReplicatedVms;
        public ListUnassignedReplicatedVmsRequest() { }
        public ListUnassignedReplicatedVmsRequest(ListUnassignedReplicatedVmsRequestType ListUnassignedReplicatedVms) { this.ListUnassignedReplicatedVms = ListUnassignedReplicatedVms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListUnassignedReplicatedVmsResponse {
        /// <summary>
        /// The unassigned VMs come back as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListUnassignedReplicatedVmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListUnassignedReplicatedVmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProtectionListProtectedVmsRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionListProtectedVmsRequest {
        /// <summary>
        /// The body element is ProtectionListProtectedVms, distinct from ListProtectedVms further
        /// down, which returns richer SrmProtectionGroupProtectedVm entries.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionListProtectedVmsRequestType ProtectionListProtectedVms;
        public ProtectionListProtectedVmsRequest() { }
        public ProtectionListProtectedVmsRequest(ProtectionListProtectedVmsRequestType ProtectionListProtectedVms) { this.ProtectionListProtectedVms = ProtectionListProtectedVms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionListProtectedVmsResponse {
        /// <summary>
        /// This variant returns bare ManagedObjectReference entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ProtectionListProtectedVmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ProtectionListProtectedVmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CreateAbrProtectionGroupRequestType {
        /// <summary>
        /// Five ordered elements: target, location, name, description, datastores. The server reads
        /// them in this sequence.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The folder reference for the new group, written second. If null, the element is dropped.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference location;
        /// <summary>
        /// The group name string, at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public string name;
        /// <summary>
        /// An optional description. A null value sends no &lt;description&gt;, while an empty
        /// string sends &lt;description/&gt;.
        /// </summary>
        [XmlElement(Order=3)] public string description;
        /// <summary>
        /// XmlElement on an array flattens it. Each reference becomes its own &lt;datastores&gt;
        /// sibling after description, with no wrapper, so three datastores yield three
        /// &lt;datastores&gt; elements, and a null or empty array sends none.
        /// </summary>
        [XmlElement("datastores", Order=4)] public ManagedObjectReference[] datastores;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateAbrProtectionGroupRequest {
        /// <summary>
        /// The request body element is CreateAbrProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateAbrProtectionGroupRequestType CreateAbrProtectionGroup;
        public CreateAbrProtectionGroupRequest() { }
        public CreateAbrProtectionGroupRequest(CreateAbrProtectionGroupRequestType CreateAbrProtectionGroup) { this.CreateAbrProtectionGroup = CreateAbrProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateAbrProtectionGroupResponse {
        /// <summary>
        /// The new group's reference, or null if returnval is absent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateAbrProtectionGroupResponse1 {
        /// <summary>
        /// The outer reply contract for CreateAbrProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateAbrProtectionGroupResponse CreateAbrProtectionGroupResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CreateHbrProtectionGroupRequestType {
        /// <summary>
        /// The same layout as the Abr variant, but the trailing list holds VMs instead of
        /// datastores.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The destination folder reference, at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference location;
        /// <summary>
        /// The name string, at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public string name;
        /// <summary>
        /// An optional description, left out when null.
        /// </summary>
        [XmlElement(Order=3)] public string description;
        /// <summary>
        /// A flattened array. Each VM reference is emitted as a separate &lt;vms&gt; element after
        /// description, so two VMs produce &lt;vms&gt;…&lt;/vms&gt;&lt;vms&gt;…&lt;/vms&gt;.
        /// </summary>
        [XmlElement("vms", Order=4)] public ManagedObjectReference[] vms;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateHbrProtectionGroupRequest {
        /// <summary>
        /// The request body element is CreateHbrProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateHbrProtectionGroupRequestType CreateHbrProtectionGroup;
        public CreateHbrProtectionGroupRequest() { }
        public CreateHbrProtectionGroupRequest(CreateHbrProtectionGroupRequestType CreateHbrProtectionGroup) { this.CreateHbrProtectionGroup = CreateHbrProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateHbrProtectionGroupResponse {
        /// <summary>
        /// A single reference returned in returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateHbrProtectionGroupResponse1 {
        /// <summary>
        /// Reads &lt;CreateHbrProtectionGroupResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateHbrProtectionGroupResponse CreateHbrProtectionGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateHbrProtectionGroup2Request {
        /// <summary>
        /// The body element is CreateHbrProtectionGroup2, a separate operation from
        /// CreateHbrProtectionGroup, with its own payload type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateHbrProtectionGroup2RequestType CreateHbrProtectionGroup2;
        public CreateHbrProtectionGroup2Request() { }
        public CreateHbrProtectionGroup2Request(CreateHbrProtectionGroup2RequestType CreateHbrProtectionGroup2) { this.CreateHbrProtectionGroup2 = CreateHbrProtectionGroup2; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateHbrProtectionGroup2Response {
        /// <summary>
        /// Returns one reference, the same shape as the non-2 variant.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateHbrProtectionGroup2Response1 {
        /// <summary>
        /// The outer reply contract for CreateHbrProtectionGroup2.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateHbrProtectionGroup2Response CreateHbrProtectionGroup2Response;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateVvolProtectionGroupRequest {
        /// <summary>
        /// The request body element is CreateVvolProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateVvolProtectionGroupRequestType CreateVvolProtectionGroup;
        public CreateVvolProtectionGroupRequest() { }
        public CreateVvolProtectionGroupRequest(CreateVvolProtectionGroupRequestType CreateVvolProtectionGroup) { this.CreateVvolProtectionGroup = CreateVvolProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateVvolProtectionGroupResponse {
        /// <summary>
        /// One ManagedObjectReference result, null when absent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateVvolProtectionGroupResponse1 {
        /// <summary>
        /// Maps &lt;CreateVvolProtectionGroupResponse&gt; onto the inner type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateVvolProtectionGroupResponse CreateVvolProtectionGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveProtectionGroupRequest {
        /// <summary>
        /// The request body element is RemoveProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveProtectionGroupRequestType RemoveProtectionGroup;
        public RemoveProtectionGroupRequest() { }
        public RemoveProtectionGroupRequest(RemoveProtectionGroupRequestType RemoveProtectionGroup) { this.RemoveProtectionGroup = RemoveProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveProtectionGroupResponse {
        /// <summary>
        /// Removal returns a reference in returnval rather than an empty body. The caller gets a
        /// handle back, not just completion.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveProtectionGroupResponse1 {
        /// <summary>
        /// The outer reply contract for RemoveProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveProtectionGroupResponse RemoveProtectionGroupResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetInfoRequestType {
        /// <summary>
        /// Only the target reference, as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetInfoRequest {
        /// <summary>
        /// The request body element is GetInfo. Other operations in this file read info under their
        /// own element names, such as RecoveryPlanGetInfo and FetchInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetInfoRequestType GetInfo;
        public GetInfoRequest() { }
        public GetInfoRequest(GetInfoRequestType GetInfo) { this.GetInfo = GetInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetInfoResponse {
        /// <summary>
        /// One SrmProtectionGroupInfo object, null if not sent.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionGroupInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetInfoResponse1 {
        /// <summary>
        /// Reads &lt;GetInfoResponse&gt; into the inner holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetInfoResponse GetInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetPeerRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPeerRequest {
        /// <summary>
        /// The request body element is GetPeer.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPeerRequestType GetPeer;
        public GetPeerRequest() { }
        public GetPeerRequest(GetPeerRequestType GetPeer) { this.GetPeer = GetPeer; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetPeerResponse {
        /// <summary>
        /// The peer comes back as one SrmProtectionGroupPeer object.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionGroupPeer returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPeerResponse1 {
        /// <summary>
        /// Maps &lt;GetPeerResponse&gt; onto the inner type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPeerResponse GetPeerResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProtectionGroupGetParentFolderRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupGetParentFolderRequest {
        /// <summary>
        /// The body element is ProtectionGroupGetParentFolder. Its payload has the same shape as
        /// GetParentFolder's, but the element name makes it a separate operation.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupGetParentFolderRequestType ProtectionGroupGetParentFolder;
        public ProtectionGroupGetParentFolderRequest() { }
        public ProtectionGroupGetParentFolderRequest(ProtectionGroupGetParentFolderRequestType ProtectionGroupGetParentFolder) { this.ProtectionGroupGetParentFolder = ProtectionGroupGetParentFolder; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ProtectionGroupGetParentFolderResponse {
        /// <summary>
        /// The parent folder reference, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupGetParentFolderResponse1 {
        /// <summary>
        /// The outer reply contract for ProtectionGroupGetParentFolder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupGetParentFolderResponse ProtectionGroupGetParentFolderResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListProtectedVmsRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectedVmsRequest {
        /// <summary>
        /// The request body element is ListProtectedVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListProtectedVmsRequestType ListProtectedVms;
        public ListProtectedVmsRequest() { }
        public ListProtectedVmsRequest(ListProtectedVmsRequestType ListProtectedVms) { this.ListProtectedVms = ListProtectedVms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectedVmsResponse {
        /// <summary>
        /// Returns SrmProtectionGroupProtectedVm objects, one per &lt;returnval&gt;. These are
        /// structured entries, unlike the bare references from ProtectionListProtectedVms.
        /// </summary>
        [MessageBodyMember(Name="ListProtectedVmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmProtectionGroupProtectedVm[] ListProtectedVmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListProtectedDatastoresRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectedDatastoresRequest {
        /// <summary>
        /// The request body element is ListProtectedDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListProtectedDatastoresRequestType ListProtectedDatastores;
        public ListProtectedDatastoresRequest() { }
        public ListProtectedDatastoresRequest(ListProtectedDatastoresRequestType ListProtectedDatastores) { this.ListProtectedDatastores = ListProtectedDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListProtectedDatastoresResponse {
        /// <summary>
        /// Protected datastores as references, one &lt;returnval&gt; each.
        /// </summary>
        [MessageBodyMember(Name="ListProtectedDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListProtectedDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListAssociatedVmsRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListAssociatedVmsRequest {
        /// <summary>
        /// The request body element is ListAssociatedVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListAssociatedVmsRequestType ListAssociatedVms;
        public ListAssociatedVmsRequest() { }
        public ListAssociatedVmsRequest(ListAssociatedVmsRequestType ListAssociatedVms) { this.ListAssociatedVms = ListAssociatedVms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListAssociatedVmsResponse {
        /// <summary>
        /// The associated VMs come back as a reference array.
        /// </summary>
        [MessageBodyMember(Name="ListAssociatedVmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListAssociatedVmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetProtectionStateRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionStateRequest {
        /// <summary>
        /// The request body element is GetProtectionState.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionStateRequestType GetProtectionState;
        public GetProtectionStateRequest() { }
        public GetProtectionStateRequest(GetProtectionStateRequestType GetProtectionState) { this.GetProtectionState = GetProtectionState; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetProtectionStateResponse {
        /// <summary>
        /// One SrmProtectionGroupProtectionState value in returnval. If that is a value type, a
        /// missing element decodes to its default rather than null.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionGroupProtectionState returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionStateResponse1 {
        /// <summary>
        /// Reads &lt;GetProtectionStateResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionStateResponse GetProtectionStateResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupGetOperationalLocationRequest {
        /// <summary>
        /// The request body element is ProtectionGroupGetOperationalLocation.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupGetOperationalLocationRequestType ProtectionGroupGetOperationalLocation;
        public ProtectionGroupGetOperationalLocationRequest() { }
        public ProtectionGroupGetOperationalLocationRequest(ProtectionGroupGetOperationalLocationRequestType ProtectionGroupGetOperationalLocation) { this.ProtectionGroupGetOperationalLocation = ProtectionGroupGetOperationalLocation; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ProtectionGroupGetOperationalLocationResponse {
        /// <summary>
        /// The location is returned as a string, not a typed value. Compare it textually.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupGetOperationalLocationResponse1 {
        /// <summary>
        /// The outer reply contract for the operational location.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupGetOperationalLocationResponse ProtectionGroupGetOperationalLocationResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProtectionGroupListRecoveryPlansRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupListRecoveryPlansRequest {
        /// <summary>
        /// The body element is ProtectionGroupListRecoveryPlans. This differs from
        /// ListRecoveryPlans above, which returns strings instead of references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupListRecoveryPlansRequestType ProtectionGroupListRecoveryPlans;
        public ProtectionGroupListRecoveryPlansRequest() { }
        public ProtectionGroupListRecoveryPlansRequest(ProtectionGroupListRecoveryPlansRequestType ProtectionGroupListRecoveryPlans) { this.ProtectionGroupListRecoveryPlans = ProtectionGroupListRecoveryPlans; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupListRecoveryPlansResponse {
        /// <summary>
        /// Recovery plans are returned as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ProtectionGroupListRecoveryPlansResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ProtectionGroupListRecoveryPlansResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProtectionGroupQueryVmProtectionRequestType {
        /// <summary>
        /// Order puts the target first, then the VM list.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// Flattened array: each VM reference becomes a sibling &lt;vms&gt; element after _this,
        /// and a null array sends only _this.
        /// </summary>
        [XmlElement("vms", Order=1)] public ManagedObjectReference[] vms;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupQueryVmProtectionRequest {
        /// <summary>
        /// The request body element is ProtectionGroupQueryVmProtection.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectionGroupQueryVmProtectionRequestType ProtectionGroupQueryVmProtection;
        public ProtectionGroupQueryVmProtectionRequest() { }
        public ProtectionGroupQueryVmProtectionRequest(ProtectionGroupQueryVmProtectionRequestType ProtectionGroupQueryVmProtection) { this.ProtectionGroupQueryVmProtection = ProtectionGroupQueryVmProtection; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectionGroupQueryVmProtectionResponse {
        /// <summary>
        /// Each queried VM's protection is returned as an SrmProtectionGroupVmProtectionInfo in its
        /// own &lt;returnval&gt;. The reply is not guaranteed here to match the request's order or
        /// count.
        /// </summary>
        [MessageBodyMember(Name="ProtectionGroupQueryVmProtectionResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmProtectionGroupVmProtectionInfo[] ProtectionGroupQueryVmProtectionResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectVmsRequest {
        /// <summary>
        /// The request body element is ProtectVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectVmsRequestType ProtectVms;
        public ProtectVmsRequest() { }
        public ProtectVmsRequest(ProtectVmsRequestType ProtectVms) { this.ProtectVms = ProtectVms; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ProtectVmsResponse {
        /// <summary>
        /// One reference returned for the protect call.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProtectVmsResponse1 {
        /// <summary>
        /// Reads &lt;ProtectVmsResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProtectVmsResponse ProtectVmsResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnprotectVmsRequest {
        /// <summary>
        /// The request body element is UnprotectVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public UnprotectVmsRequestType UnprotectVms;
        public UnprotectVmsRequest() { }
        public UnprotectVmsRequest(UnprotectVmsRequestType UnprotectVms) { this.UnprotectVms = UnprotectVms; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class UnprotectVmsResponse {
        /// <summary>
        /// A single reference result, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnprotectVmsResponse1 {
        /// <summary>
        /// The outer reply contract for UnprotectVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public UnprotectVmsResponse UnprotectVmsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ReconfigureVvolProtectionGroupRequestType {
        /// <summary>
        /// This payload type carries only the target reference as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureVvolProtectionGroupRequest {
        /// <summary>
        /// The request body element is ReconfigureVvolProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureVvolProtectionGroupRequestType ReconfigureVvolProtectionGroup;
        public ReconfigureVvolProtectionGroupRequest() { }
        public ReconfigureVvolProtectionGroupRequest(ReconfigureVvolProtectionGroupRequestType ReconfigureVvolProtectionGroup) { this.ReconfigureVvolProtectionGroup = ReconfigureVvolProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ReconfigureVvolProtectionGroupResponse {
        /// <summary>
        /// An untyped returnval. The serializer picks its runtime type from the element's content.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureVvolProtectionGroupResponse1 {
        /// <summary>
        /// Maps &lt;ReconfigureVvolProtectionGroupResponse&gt; onto the inner holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureVvolProtectionGroupResponse ReconfigureVvolProtectionGroupResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetVvolGroupDetailsRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetVvolGroupDetailsRequest {
        /// <summary>
        /// The request body element is GetVvolGroupDetails.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetVvolGroupDetailsRequestType GetVvolGroupDetails;
        public GetVvolGroupDetailsRequest() { }
        public GetVvolGroupDetailsRequest(GetVvolGroupDetailsRequestType GetVvolGroupDetails) { this.GetVvolGroupDetails = GetVvolGroupDetails; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetVvolGroupDetailsResponse {
        /// <summary>
        /// One SrmVvolGroupDetails object, null if not sent.
        /// </summary>
        [XmlElement(Order=0)] public SrmVvolGroupDetails returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetVvolGroupDetailsResponse1 {
        /// <summary>
        /// Reads &lt;GetVvolGroupDetailsResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetVvolGroupDetailsResponse GetVvolGroupDetailsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetAbrGroupDetailsRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAbrGroupDetailsRequest {
        /// <summary>
        /// The request body element is GetAbrGroupDetails.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAbrGroupDetailsRequestType GetAbrGroupDetails;
        public GetAbrGroupDetailsRequest() { }
        public GetAbrGroupDetailsRequest(GetAbrGroupDetailsRequestType GetAbrGroupDetails) { this.GetAbrGroupDetails = GetAbrGroupDetails; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetAbrGroupDetailsResponse {
        /// <summary>
        /// The details come back as SrmStorageProviderGroupDetails, a different type from the Vvol
        /// variant's result.
        /// </summary>
        [XmlElement(Order=0)] public SrmStorageProviderGroupDetails returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAbrGroupDetailsResponse1 {
        /// <summary>
        /// The outer reply contract for GetAbrGroupDetails.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAbrGroupDetailsResponse GetAbrGroupDetailsResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AssociateVmsRequest {
        /// <summary>
        /// The request body element is AssociateVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AssociateVmsRequestType AssociateVms;
        public AssociateVmsRequest() { }
        public AssociateVmsRequest(AssociateVmsRequestType AssociateVms) { this.AssociateVms = AssociateVms; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AssociateVmsResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AssociateVmsResponse1 {
        /// <summary>
        /// The inner reply type is empty, so associating VMs returns no value.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AssociateVmsResponse AssociateVmsResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnassociateVmsRequest {
        /// <summary>
        /// The request body element is UnassociateVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public UnassociateVmsRequestType UnassociateVms;
        public UnassociateVmsRequest() { }
        public UnassociateVmsRequest(UnassociateVmsRequestType UnassociateVms) { this.UnassociateVms = UnassociateVms; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class UnassociateVmsResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class UnassociateVmsResponse1 {
        /// <summary>
        /// Empty reply type for UnassociateVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public UnassociateVmsResponse UnassociateVmsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class MoveProtectionGroupRequestType {
        /// <summary>
        /// The payload holds only the target reference as &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MoveProtectionGroup_TaskRequest {
        /// <summary>
        /// The body element is MoveProtectionGroup_Task, while the payload type is
        /// MoveProtectionGroupRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MoveProtectionGroupRequestType MoveProtectionGroup_Task;
        public MoveProtectionGroup_TaskRequest() { }
        public MoveProtectionGroup_TaskRequest(MoveProtectionGroupRequestType MoveProtectionGroup_Task) { this.MoveProtectionGroup_Task = MoveProtectionGroup_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class MoveProtectionGroup_TaskResponse {
        /// <summary>
        /// A single reference returned for the move task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MoveProtectionGroup_TaskResponse1 {
        /// <summary>
        /// Reads &lt;MoveProtectionGroup_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MoveProtectionGroup_TaskResponse MoveProtectionGroup_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddDatastoresRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddDatastoresRequest {
        /// <summary>
        /// The request body element is AddDatastores, which is distinct from AddDatastore_Task
        /// above.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddDatastoresRequestType AddDatastores;
        public AddDatastoresRequest() { }
        public AddDatastoresRequest(AddDatastoresRequestType AddDatastores) { this.AddDatastores = AddDatastores; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddDatastoresResponse {
        /// <summary>
        /// An object-typed returnval with no fixed schema type.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddDatastoresResponse1 {
        /// <summary>
        /// The outer reply contract for AddDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddDatastoresResponse AddDatastoresResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveDatastoresRequestType {
        /// <summary>
        /// The payload type holds only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveDatastoresRequest {
        /// <summary>
        /// The request body element is RemoveDatastores.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveDatastoresRequestType RemoveDatastores;
        public RemoveDatastoresRequest() { }
        public RemoveDatastoresRequest(RemoveDatastoresRequestType RemoveDatastores) { this.RemoveDatastores = RemoveDatastores; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveDatastoresResponse {
        /// <summary>
        /// Untyped result. Treat the call's completion as the meaningful outcome.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveDatastoresResponse1 {
        /// <summary>
        /// Maps &lt;RemoveDatastoresResponse&gt; onto the inner holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveDatastoresResponse RemoveDatastoresResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CheckConfiguredRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CheckConfiguredRequest {
        /// <summary>
        /// The request body element is CheckConfigured.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CheckConfiguredRequestType CheckConfigured;
        public CheckConfiguredRequest() { }
        public CheckConfiguredRequest(CheckConfiguredRequestType CheckConfigured) { this.CheckConfigured = CheckConfigured; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CheckConfiguredResponse {
        /// <summary>
        /// A bool result that reads false both on an explicit false and on a missing returnval.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CheckConfiguredResponse1 {
        /// <summary>
        /// Reads &lt;CheckConfiguredResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CheckConfiguredResponse CheckConfiguredResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetPlaceholderVmInfoRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPlaceholderVmInfoRequest {
        /// <summary>
        /// The request body element is GetPlaceholderVmInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPlaceholderVmInfoRequestType GetPlaceholderVmInfo;
        public GetPlaceholderVmInfoRequest() { }
        public GetPlaceholderVmInfoRequest(GetPlaceholderVmInfoRequestType GetPlaceholderVmInfo) { this.GetPlaceholderVmInfo = GetPlaceholderVmInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetPlaceholderVmInfoResponse {
        /// <summary>
        /// One SrmProtectionGroupPlaceholderVmInfo object, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionGroupPlaceholderVmInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPlaceholderVmInfoResponse1 {
        /// <summary>
        /// The outer reply contract for GetPlaceholderVmInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPlaceholderVmInfoResponse GetPlaceholderVmInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecreatePlaceholderRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecreatePlaceholder_TaskRequest {
        /// <summary>
        /// The body element is RecreatePlaceholder_Task. The payload type name omits the _Task
        /// suffix.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecreatePlaceholderRequestType RecreatePlaceholder_Task;
        public RecreatePlaceholder_TaskRequest() { }
        public RecreatePlaceholder_TaskRequest(RecreatePlaceholderRequestType RecreatePlaceholder_Task) { this.RecreatePlaceholder_Task = RecreatePlaceholder_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecreatePlaceholder_TaskResponse {
        /// <summary>
        /// A single reference returned for the recreate task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecreatePlaceholder_TaskResponse1 {
        /// <summary>
        /// Reads &lt;RecreatePlaceholder_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecreatePlaceholder_TaskResponse RecreatePlaceholder_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetRecoveryLocationSettingsRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryLocationSettingsRequest {
        /// <summary>
        /// The request body element is GetRecoveryLocationSettings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryLocationSettingsRequestType GetRecoveryLocationSettings;
        public GetRecoveryLocationSettingsRequest() { }
        public GetRecoveryLocationSettingsRequest(GetRecoveryLocationSettingsRequestType GetRecoveryLocationSettings) { this.GetRecoveryLocationSettings = GetRecoveryLocationSettings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetRecoveryLocationSettingsResponse {
        /// <summary>
        /// One SrmProtectionGroupRecoveryLocationSettings object in returnval.
        /// </summary>
        [XmlElement(Order=0)] public SrmProtectionGroupRecoveryLocationSettings returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryLocationSettingsResponse1 {
        /// <summary>
        /// Maps &lt;GetRecoveryLocationSettingsResponse&gt; onto the inner type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryLocationSettingsResponse GetRecoveryLocationSettingsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ReconfigureRecoveryLocationSettingsRequestType {
        /// <summary>
        /// The payload holds only the target reference. No settings fields are defined on this
        /// type.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureRecoveryLocationSettings_TaskRequest {
        /// <summary>
        /// The request body element is ReconfigureRecoveryLocationSettings_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureRecoveryLocationSettingsRequestType ReconfigureRecoveryLocationSettings_Task;
        public ReconfigureRecoveryLocationSettings_TaskRequest() { }
        public ReconfigureRecoveryLocationSettings_TaskRequest(ReconfigureRecoveryLocationSettingsRequestType ReconfigureRecoveryLocationSettings_Task) { this.ReconfigureRecoveryLocationSettings_Task = ReconfigureRecoveryLocationSettings_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ReconfigureRecoveryLocationSettings_TaskResponse {
        /// <summary>
        /// A single reference returned for the reconfigure task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureRecoveryLocationSettings_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for the reconfigure task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureRecoveryLocationSettings_TaskResponse ReconfigureRecoveryLocationSettings_TaskResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildProtectionGroupFoldersRequest {
        /// <summary>
        /// The request body element is ListChildProtectionGroupFolders.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListChildProtectionGroupFoldersRequestType ListChildProtectionGroupFolders;
        public ListChildProtectionGroupFoldersRequest() { }
        public ListChildProtectionGroupFoldersRequest(ListChildProtectionGroupFoldersRequestType ListChildProtectionGroupFolders) { this.ListChildProtectionGroupFolders = ListChildProtectionGroupFolders; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildProtectionGroupFoldersResponse {
        /// <summary>
        /// Child folders are returned as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListChildProtectionGroupFoldersResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListChildProtectionGroupFoldersResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildProtectionGroupsRequest {
        /// <summary>
        /// The request body element is ListChildProtectionGroups.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListChildProtectionGroupsRequestType ListChildProtectionGroups;
        public ListChildProtectionGroupsRequest() { }
        public ListChildProtectionGroupsRequest(ListChildProtectionGroupsRequestType ListChildProtectionGroups) { this.ListChildProtectionGroups = ListChildProtectionGroups; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildProtectionGroupsResponse {
        /// <summary>
        /// Child groups arrive as a reference array. Folders come from the separate
        /// ListChildProtectionGroupFolders call.
        /// </summary>
        [MessageBodyMember(Name="ListChildProtectionGroupsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListChildProtectionGroupsResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionGroupRequest {
        /// <summary>
        /// The request body element is GetProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionGroupRequestType GetProtectionGroup;
        public GetProtectionGroupRequest() { }
        public GetProtectionGroupRequest(GetProtectionGroupRequestType GetProtectionGroup) { this.GetProtectionGroup = GetProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetProtectionGroupResponse {
        /// <summary>
        /// One group reference, null if the server sends no returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionGroupResponse1 {
        /// <summary>
        /// Reads &lt;GetProtectionGroupResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionGroupResponse GetProtectionGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetTasksRequest {
        /// <summary>
        /// The request body element is GetTasks.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetTasksRequestType GetTasks;
        public GetTasksRequest() { }
        public GetTasksRequest(GetTasksRequestType GetTasks) { this.GetTasks = GetTasks; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetTasksResponse {
        /// <summary>
        /// Tasks arrive as SrmProtectionTaskVmTask entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetTasksResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmProtectionTaskVmTask[] GetTasksResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCompleteRequest {
        /// <summary>
        /// The request body element is IsComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCompleteRequestType IsComplete;
        public IsCompleteRequest() { }
        public IsCompleteRequest(IsCompleteRequestType IsComplete) { this.IsComplete = IsComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsCompleteResponse {
        /// <summary>
        /// A completion flag that defaults to false when returnval is missing.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsCompleteResponse1 {
        /// <summary>
        /// The outer reply contract for IsComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsCompleteResponse IsCompleteResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultRequest {
        /// <summary>
        /// The request body element is GetResult.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResultRequestType GetResult;
        public GetResultRequest() { }
        public GetResultRequest(GetResultRequestType GetResult) { this.GetResult = GetResult; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultResponse {
        /// <summary>
        /// Results come back as an array of TaskInfo, one per &lt;returnval&gt;.
        /// GetCreateProtectionGroupResult, by contrast, returns a single TaskInfo.
        /// </summary>
        [MessageBodyMember(Name="GetResultResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public TaskInfo[] GetResultResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionStatusRequest {
        /// <summary>
        /// The request body element is GetProtectionStatus.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetProtectionStatusRequestType GetProtectionStatus;
        public GetProtectionStatusRequest() { }
        public GetProtectionStatusRequest(GetProtectionStatusRequestType GetProtectionStatus) { this.GetProtectionStatus = GetProtectionStatus; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetProtectionStatusResponse {
        /// <summary>
        /// Returns SrmProtectionGroupVmProtectionInfo entries, the same element type as
        /// ProtectionGroupQueryVmProtection's reply.
        /// </summary>
        [MessageBodyMember(Name="GetProtectionStatusResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmProtectionGroupVmProtectionInfo[] GetProtectionStatusResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryPlanRootFolderRequest {
        /// <summary>
        /// The request body element is GetRecoveryPlanRootFolder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryPlanRootFolderRequestType GetRecoveryPlanRootFolder;
        public GetRecoveryPlanRootFolderRequest() { }
        public GetRecoveryPlanRootFolderRequest(GetRecoveryPlanRootFolderRequestType GetRecoveryPlanRootFolder) { this.GetRecoveryPlanRootFolder = GetRecoveryPlanRootFolder; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetRecoveryPlanRootFolderResponse {
        /// <summary>
        /// The root folder as one reference, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryPlanRootFolderResponse1 {
        /// <summary>
        /// Reads &lt;GetRecoveryPlanRootFolderResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryPlanRootFolderResponse GetRecoveryPlanRootFolderResponse;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListPlansRequest {
        /// <summary>
        /// The request body element is ListPlans.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListPlansRequestType ListPlans;
        public ListPlansRequest() { }
        public ListPlansRequest(ListPlansRequestType ListPlans) { this.ListPlans = ListPlans; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListPlansResponse {
        /// <summary>
        /// Plans are returned as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListPlansResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListPlansResponse1;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetHistoryRequest {
        /// <summary>
        /// The request body element is GetHistory.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetHistoryRequestType GetHistory;
        public GetHistoryRequest() { }
        public GetHistoryRequest(GetHistoryRequestType GetHistory) { this.GetHistory = GetHistory; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetHistoryResponse {
        /// <summary>
        /// History is returned as a single reference rather than inline data. Reading it takes
        /// further calls on that reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetHistoryResponse1 {
        /// <summary>
        /// The outer reply contract for GetHistory.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetHistoryResponse GetHistoryResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class MovePlanRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MovePlan_TaskRequest {
        /// <summary>
        /// The body element is MovePlan_Task, taken from this field rather than from
        /// MovePlanRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MovePlanRequestType MovePlan_Task;
        public MovePlan_TaskRequest() { }
        public MovePlan_TaskRequest(MovePlanRequestType MovePlan_Task) { this.MovePlan_Task = MovePlan_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class MovePlan_TaskResponse {
        /// <summary>
        /// One reference returned for the move task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class MovePlan_TaskResponse1 {
        /// <summary>
        /// Reads &lt;MovePlan_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public MovePlan_TaskResponse MovePlan_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CreateRecoveryPlanRequestType {
        /// <summary>
        /// Six ordered elements: target, name, folder, groups, description, mapping. Groups come
        /// before description, so the flattened &lt;groups&gt; run sits between &lt;folder&gt; and
        /// &lt;description&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan name string at Order 1. A null name is omitted.
        /// </summary>
        [XmlElement(Order=1)] public string name;
        /// <summary>
        /// The folder reference for the new plan, at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference folder;
        /// <summary>
        /// Flattened array: each protection group is a separate &lt;groups&gt; sibling. For two
        /// groups the body holds two &lt;groups&gt; elements, and a null array adds nothing between
        /// folder and description.
        /// </summary>
        [XmlElement("groups", Order=3)] public ManagedObjectReference[] groups;
        /// <summary>
        /// The description, at Order 4. It is omitted when null.
        /// </summary>
        [XmlElement(Order=4)] public string description;
        /// <summary>
        /// A flattened run of &lt;mapping&gt; elements, one per SrmRecoveryTestNetworkMapping,
        /// written last. A null array sends none.
        /// </summary>
        [XmlElement("mapping", Order=5)] public SrmRecoveryTestNetworkMapping[] mapping;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateRecoveryPlanRequest {
        /// <summary>
        /// The request body element is CreateRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateRecoveryPlanRequestType CreateRecoveryPlan;
        public CreateRecoveryPlanRequest() { }
        public CreateRecoveryPlanRequest(CreateRecoveryPlanRequestType CreateRecoveryPlan) { this.CreateRecoveryPlan = CreateRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateRecoveryPlanResponse {
        /// <summary>
        /// The new plan's reference, null if not sent.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateRecoveryPlanResponse1 {
        /// <summary>
        /// The outer reply contract for CreateRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateRecoveryPlanResponse CreateRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class DeleteRecoveryPlanRequestType {
        /// <summary>
        /// The target reference first, then the plan to delete.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan to remove, passed as a reference rather than a name. Null omits the element.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference plan;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DeleteRecoveryPlanRequest {
        /// <summary>
        /// The request body element is DeleteRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DeleteRecoveryPlanRequestType DeleteRecoveryPlan;
        public DeleteRecoveryPlanRequest() { }
        public DeleteRecoveryPlanRequest(DeleteRecoveryPlanRequestType DeleteRecoveryPlan) { this.DeleteRecoveryPlan = DeleteRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class DeleteRecoveryPlanResponse {
        /// <summary>
        /// Deletion returns a reference in returnval, not an empty body.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DeleteRecoveryPlanResponse1 {
        /// <summary>
        /// Reads &lt;DeleteRecoveryPlanResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DeleteRecoveryPlanResponse DeleteRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanGetInfoRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetInfoRequest {
        /// <summary>
        /// The request body element is RecoveryPlanGetInfo, so it is kept apart from the protection
        /// group's GetInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetInfoRequestType RecoveryPlanGetInfo;
        public RecoveryPlanGetInfoRequest() { }
        public RecoveryPlanGetInfoRequest(RecoveryPlanGetInfoRequestType RecoveryPlanGetInfo) { this.RecoveryPlanGetInfo = RecoveryPlanGetInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanGetInfoResponse {
        /// <summary>
        /// One SrmRecoveryPlanInfo object in returnval.
        /// </summary>
        [XmlElement(Order=0)] public SrmRecoveryPlanInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetInfoResponse1 {
        /// <summary>
        /// The outer reply contract for RecoveryPlanGetInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetInfoResponse RecoveryPlanGetInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanGetParentFolderRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetParentFolderRequest {
        /// <summary>
        /// The request body element is RecoveryPlanGetParentFolder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetParentFolderRequestType RecoveryPlanGetParentFolder;
        public RecoveryPlanGetParentFolderRequest() { }
        public RecoveryPlanGetParentFolderRequest(RecoveryPlanGetParentFolderRequestType RecoveryPlanGetParentFolder) { this.RecoveryPlanGetParentFolder = RecoveryPlanGetParentFolder; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanGetParentFolderResponse {
        /// <summary>
        /// The parent folder reference, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetParentFolderResponse1 {
        /// <summary>
        /// Reads &lt;RecoveryPlanGetParentFolderResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetParentFolderResponse RecoveryPlanGetParentFolderResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanGetPeerRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetPeerRequest {
        /// <summary>
        /// The request body element is RecoveryPlanGetPeer.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetPeerRequestType RecoveryPlanGetPeer;
        public RecoveryPlanGetPeerRequest() { }
        public RecoveryPlanGetPeerRequest(RecoveryPlanGetPeerRequestType RecoveryPlanGetPeer) { this.RecoveryPlanGetPeer = RecoveryPlanGetPeer; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanGetPeerResponse {
        /// <summary>
        /// One SrmRecoveryPlanPeer object, a different type from the protection group's peer
        /// result.
        /// </summary>
        [XmlElement(Order=0)] public SrmRecoveryPlanPeer returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetPeerResponse1 {
        /// <summary>
        /// The outer reply contract for RecoveryPlanGetPeer.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetPeerResponse RecoveryPlanGetPeerResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanGetLocationRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetLocationRequest {
        /// <summary>
        /// The request body element is RecoveryPlanGetLocation.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetLocationRequestType RecoveryPlanGetLocation;
        public RecoveryPlanGetLocationRequest() { }
        public RecoveryPlanGetLocationRequest(RecoveryPlanGetLocationRequestType RecoveryPlanGetLocation) { this.RecoveryPlanGetLocation = RecoveryPlanGetLocation; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanGetLocationResponse {
        /// <summary>
        /// The location is returned as a string, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanGetLocationResponse1 {
        /// <summary>
        /// Reads &lt;RecoveryPlanGetLocationResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanGetLocationResponse RecoveryPlanGetLocationResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class StartExRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class StartEx_TaskRequest {
        /// <summary>
        /// The body element is StartEx_Task. This differs from Start below, whose reply is empty.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public StartExRequestType StartEx_Task;
        public StartEx_TaskRequest() { }
        public StartEx_TaskRequest(StartExRequestType StartEx_Task) { this.StartEx_Task = StartEx_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class StartEx_TaskResponse {
        /// <summary>
        /// A single reference returned by StartEx_Task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class StartEx_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for StartEx_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public StartEx_TaskResponse StartEx_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class StartRequestType {
        /// <summary>
        /// Target, mode, options, in that order. Mode is read before options.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The recovery mode at Order 1. If SrmRecoveryPlanRecoveryMode is a value type, it is
        /// always written, taking its default when unset.
        /// </summary>
        [XmlElement(Order=1)] public SrmRecoveryPlanRecoveryMode mode;
        /// <summary>
        /// The recovery options at Order 2. If null, the element is omitted and the request ends
        /// after mode.
        /// </summary>
        [XmlElement(Order=2)] public SrmRecoveryOptions options;
    }

    [MessageContract(IsWrapped=false)]
    public partial class StartRequest {
        /// <summary>
        /// The request body element is Start.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public StartRequestType Start;
        public StartRequest() { }
        public StartRequest(StartRequestType Start) { this.Start = Start; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class StartResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class StartResponse1 {
        /// <summary>
        /// The inner Start reply has no members, unlike StartEx_Task, which returns a reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public StartResponse StartResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CancelRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CancelRequest {
        /// <summary>
        /// The request body element is Cancel.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CancelRequestType Cancel;
        public CancelRequest() { }
        public CancelRequest(CancelRequestType Cancel) { this.Cancel = Cancel; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CancelResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class CancelResponse1 {
        /// <summary>
        /// Empty reply type for Cancel.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CancelResponse CancelResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListPromptsRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListPromptsRequest {
        /// <summary>
        /// The request body element is ListPrompts.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListPromptsRequestType ListPrompts;
        public ListPromptsRequest() { }
        public ListPromptsRequest(ListPromptsRequestType ListPrompts) { this.ListPrompts = ListPrompts; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListPromptsResponse {
        /// <summary>
        /// Pending prompts come back as SrmRecoveryPlanRecoveryPrompt entries, one per
        /// &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListPromptsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmRecoveryPlanRecoveryPrompt[] ListPromptsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AnswerPromptRequestType {
        /// <summary>
        /// Four ordered elements: target, key, cancelVmRecovery, response.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The key string identifies which prompt is answered. A null key sends no &lt;key&gt;
        /// element.
        /// </summary>
        [XmlElement(Order=1)] public string key;
        /// <summary>
        /// A bool with no Specified companion, so it is always sent. An unset value goes out as
        /// &lt;cancelVmRecovery&gt;false&lt;/cancelVmRecovery&gt;.
        /// </summary>
        [XmlElement(Order=2)] public bool cancelVmRecovery;
        /// <summary>
        /// The answer text, written last. It is omitted when null.
        /// </summary>
        [XmlElement(Order=3)] public string response;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AnswerPromptRequest {
        /// <summary>
        /// The request body element is AnswerPrompt.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AnswerPromptRequestType AnswerPrompt;
        public AnswerPromptRequest() { }
        public AnswerPromptRequest(AnswerPromptRequestType AnswerPrompt) { this.AnswerPrompt = AnswerPrompt; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AnswerPromptResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AnswerPromptResponse1 {
        /// <summary>
        /// Answering returns an empty reply element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AnswerPromptResponse AnswerPromptResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetRecoverySettingsRequestType {
        /// <summary>
        /// The target reference and then the VM whose settings are read.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The VM reference at Order 1. If null, only _this is sent.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference vm;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoverySettingsRequest {
        /// <summary>
        /// The request body element is GetRecoverySettings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoverySettingsRequestType GetRecoverySettings;
        public GetRecoverySettingsRequest() { }
        public GetRecoverySettingsRequest(GetRecoverySettingsRequestType GetRecoverySettings) { this.GetRecoverySettings = GetRecoverySettings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetRecoverySettingsResponse {
        /// <summary>
        /// One SrmRecoverySettings object. The same type is what SetRecoverySettings sends back.
        /// </summary>
        [XmlElement(Order=0)] public SrmRecoverySettings returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoverySettingsResponse1 {
        /// <summary>
        /// Reads &lt;GetRecoverySettingsResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoverySettingsResponse GetRecoverySettingsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SetRecoverySettingsRequestType {
        /// <summary>
        /// Target, VM, then the settings object, in that order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The VM whose settings are replaced.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference vm;
        /// <summary>
        /// The settings to apply. Reading them first through GetRecoverySettings and changing that
        /// object keeps the same shape.
        /// </summary>
        [XmlElement(Order=2)] public SrmRecoverySettings settings;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetRecoverySettingsRequest {
        /// <summary>
        /// The request body element is SetRecoverySettings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetRecoverySettingsRequestType SetRecoverySettings;
        public SetRecoverySettingsRequest() { }
        public SetRecoverySettingsRequest(SetRecoverySettingsRequestType SetRecoverySettings) { this.SetRecoverySettings = SetRecoverySettings; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SetRecoverySettingsResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SetRecoverySettingsResponse1 {
        /// <summary>
        /// Empty reply type for SetRecoverySettings.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SetRecoverySettingsResponse SetRecoverySettingsResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddProtectionGroupRequestType {
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The protection group to add, written after the target plan reference.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference group;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddProtectionGroupRequest {
        /// <summary>
        /// The request body element is AddProtectionGroup.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddProtectionGroupRequestType AddProtectionGroup;
        public AddProtectionGroupRequest() { }
        public AddProtectionGroupRequest(AddProtectionGroupRequestType AddProtectionGroup) { this.AddProtectionGroup = AddProtectionGroup; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddProtectionGroupResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddProtectionGroupResponse1 {
        /// <summary>
        /// AddProtectionGroup's reply carries no data.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddProtectionGroupResponse AddProtectionGroupResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveProtectionGroupFromRecoveryPlanRequestType {
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The group to take out of the plan, written at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference group;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveProtectionGroupFromRecoveryPlanRequest {
        /// <summary>
        /// The request body element is RemoveProtectionGroupFromRecoveryPlan. This is distinct from
        /// RemoveProtectionGroup, which removes the group itself.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveProtectionGroupFromRecoveryPlanRequestType RemoveProtectionGroupFromRecoveryPlan;
        public RemoveProtectionGroupFromRecoveryPlanRequest() { }
        public RemoveProtectionGroupFromRecoveryPlanRequest(RemoveProtectionGroupFromRecoveryPlanRequestType RemoveProtectionGroupFromRecoveryPlan) { this.RemoveProtectionGroupFromRecoveryPlan = RemoveProtectionGroupFromRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveProtectionGroupFromRecoveryPlanResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveProtectionGroupFromRecoveryPlanResponse1 {
        /// <summary>
        /// Empty reply type for the removal from a plan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveProtectionGroupFromRecoveryPlanResponse RemoveProtectionGroupFromRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class AddTestNetworkMappingToRecoveryPlanRequestType {
        /// <summary>
        /// Target, secondaryNetwork, testNetwork, fixed by Order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The secondary network being mapped, at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference secondaryNetwork;
        /// <summary>
        /// The element here is testNetwork, whereas AddTestNetworkMapping names its target
        /// destinationTestNetwork. The element names differ between the two operations.
        /// </summary>
        [XmlElement(Order=2)] public ManagedObjectReference testNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddTestNetworkMappingToRecoveryPlanRequest {
        /// <summary>
        /// The request body element is AddTestNetworkMappingToRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddTestNetworkMappingToRecoveryPlanRequestType AddTestNetworkMappingToRecoveryPlan;
        public AddTestNetworkMappingToRecoveryPlanRequest() { }
        public AddTestNetworkMappingToRecoveryPlanRequest(AddTestNetworkMappingToRecoveryPlanRequestType AddTestNetworkMappingToRecoveryPlan) { this.AddTestNetworkMappingToRecoveryPlan = AddTestNetworkMappingToRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class AddTestNetworkMappingToRecoveryPlanResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class AddTestNetworkMappingToRecoveryPlanResponse1 {
        /// <summary>
        /// The reply type has no members.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public AddTestNetworkMappingToRecoveryPlanResponse AddTestNetworkMappingToRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveTestNetworkMappingFromRecoveryPlanRequestType {
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The mapping is removed by its secondary network alone.
        /// </summary>
        [XmlElement(Order=1)] public ManagedObjectReference secondaryNetwork;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveTestNetworkMappingFromRecoveryPlanRequest {
        /// <summary>
        /// The request body element is RemoveTestNetworkMappingFromRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveTestNetworkMappingFromRecoveryPlanRequestType RemoveTestNetworkMappingFromRecoveryPlan;
        public RemoveTestNetworkMappingFromRecoveryPlanRequest() { }
        public RemoveTestNetworkMappingFromRecoveryPlanRequest(RemoveTestNetworkMappingFromRecoveryPlanRequestType RemoveTestNetworkMappingFromRecoveryPlan) { this.RemoveTestNetworkMappingFromRecoveryPlan = RemoveTestNetworkMappingFromRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveTestNetworkMappingFromRecoveryPlanResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveTestNetworkMappingFromRecoveryPlanResponse1 {
        /// <summary>
        /// Empty reply type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveTestNetworkMappingFromRecoveryPlanResponse RemoveTestNetworkMappingFromRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RecoveryPlanHasRunningTaskRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanHasRunningTaskRequest {
        /// <summary>
        /// The request body element is RecoveryPlanHasRunningTask.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanHasRunningTaskRequestType RecoveryPlanHasRunningTask;
        public RecoveryPlanHasRunningTaskRequest() { }
        public RecoveryPlanHasRunningTaskRequest(RecoveryPlanHasRunningTaskRequestType RecoveryPlanHasRunningTask) { this.RecoveryPlanHasRunningTask = RecoveryPlanHasRunningTask; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RecoveryPlanHasRunningTaskResponse {
        /// <summary>
        /// A bool that reads false when returnval is missing, so a false answer also covers an
        /// incomplete reply.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RecoveryPlanHasRunningTaskResponse1 {
        /// <summary>
        /// Reads &lt;RecoveryPlanHasRunningTaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RecoveryPlanHasRunningTaskResponse RecoveryPlanHasRunningTaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListChildRecoveryPlanFoldersRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildRecoveryPlanFoldersRequest {
        /// <summary>
        /// The request body element is ListChildRecoveryPlanFolders.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListChildRecoveryPlanFoldersRequestType ListChildRecoveryPlanFolders;
        public ListChildRecoveryPlanFoldersRequest() { }
        public ListChildRecoveryPlanFoldersRequest(ListChildRecoveryPlanFoldersRequestType ListChildRecoveryPlanFolders) { this.ListChildRecoveryPlanFolders = ListChildRecoveryPlanFolders; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildRecoveryPlanFoldersResponse {
        /// <summary>
        /// Child folders are returned as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="ListChildRecoveryPlanFoldersResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListChildRecoveryPlanFoldersResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ListChildRecoveryPlansRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildRecoveryPlansRequest {
        /// <summary>
        /// The request body element is ListChildRecoveryPlans.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ListChildRecoveryPlansRequestType ListChildRecoveryPlans;
        public ListChildRecoveryPlansRequest() { }
        public ListChildRecoveryPlansRequest(ListChildRecoveryPlansRequestType ListChildRecoveryPlans) { this.ListChildRecoveryPlans = ListChildRecoveryPlans; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ListChildRecoveryPlansResponse {
        /// <summary>
        /// Child plans arrive as a reference array.
        /// </summary>
        [MessageBodyMember(Name="ListChildRecoveryPlansResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] ListChildRecoveryPlansResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetRecoveryPlanRequestType {
        /// <summary>
        /// The target reference, then the plan name to look up.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The plan is looked up by this string. A null name sends only _this.
        /// </summary>
        [XmlElement(Order=1)] public string name;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryPlanRequest {
        /// <summary>
        /// The request body element is GetRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryPlanRequestType GetRecoveryPlan;
        public GetRecoveryPlanRequest() { }
        public GetRecoveryPlanRequest(GetRecoveryPlanRequestType GetRecoveryPlan) { this.GetRecoveryPlan = GetRecoveryPlan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetRecoveryPlanResponse {
        /// <summary>
        /// The matching plan's reference, or null if the server returns none.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryPlanResponse1 {
        /// <summary>
        /// The outer reply contract for GetRecoveryPlan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryPlanResponse GetRecoveryPlanResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetResultCountRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultCountRequest {
        /// <summary>
        /// The request body element is GetResultCount.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResultCountRequestType GetResultCount;
        public GetResultCountRequest() { }
        public GetResultCountRequest(GetResultCountRequestType GetResultCount) { this.GetResultCount = GetResultCount; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetResultCountResponse {
        /// <summary>
        /// An int count that is 0 when returnval is absent, the same value as a genuine zero.
        /// </summary>
        [XmlElement(Order=0)] public int returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultCountResponse1 {
        /// <summary>
        /// Reads &lt;GetResultCountResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResultCountResponse GetResultCountResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetRecoveryResultRequestType {
        /// <summary>
        /// The target reference and then an int length.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// An int with no Specified companion, so it is always written. Left unset, it sends
        /// &lt;length&gt;0&lt;/length&gt;.
        /// </summary>
        [XmlElement(Order=1)] public int length;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryResultRequest {
        /// <summary>
        /// The request body element is GetRecoveryResult.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRecoveryResultRequestType GetRecoveryResult;
        public GetRecoveryResultRequest() { }
        public GetRecoveryResultRequest(GetRecoveryResultRequestType GetRecoveryResult) { this.GetRecoveryResult = GetRecoveryResult; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRecoveryResultResponse {
        /// <summary>
        /// Results come back as SrmRecoveryResult entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetRecoveryResultResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmRecoveryResult[] GetRecoveryResultResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetResultLengthRequestType {
        /// <summary>
        /// The target reference and a long key.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// A 64-bit key, always serialized, defaulting to 0 when the caller never sets it.
        /// </summary>
        [XmlElement(Order=1)] public long key;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultLengthRequest {
        /// <summary>
        /// The request body element is GetResultLength.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResultLengthRequestType GetResultLength;
        public GetResultLengthRequest() { }
        public GetResultLengthRequest(GetResultLengthRequestType GetResultLength) { this.GetResultLength = GetResultLength; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetResultLengthResponse {
        /// <summary>
        /// An int length that reads 0 if returnval is missing.
        /// </summary>
        [XmlElement(Order=0)] public int returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetResultLengthResponse1 {
        /// <summary>
        /// The outer reply contract for GetResultLength.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetResultLengthResponse GetResultLengthResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RetrieveStatusRequestType {
        /// <summary>
        /// Four ordered elements: target, key, offset, maxLines. These are the same paging fields
        /// as GetFinalStatus, but keyed by a long instead of a plan name.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The long key selecting which result to read, always sent.
        /// </summary>
        [XmlElement(Order=1)] public long key;
        /// <summary>
        /// The starting line, an int always written. It is 0 when unset.
        /// </summary>
        [XmlElement(Order=2)] public int offset;
        /// <summary>
        /// The line limit, always written after offset. For example, offset 20 with maxLines 10
        /// sends both numbers as elements.
        /// </summary>
        [XmlElement(Order=3)] public int maxLines;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RetrieveStatusRequest {
        /// <summary>
        /// The request body element is RetrieveStatus.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RetrieveStatusRequestType RetrieveStatus;
        public RetrieveStatusRequest() { }
        public RetrieveStatusRequest(RetrieveStatusRequestType RetrieveStatus) { this.RetrieveStatus = RetrieveStatus; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class RetrieveStatusResponse {
        /// <summary>
        /// Status lines come back as strings, one per &lt;returnval&gt; under
        /// &lt;RetrieveStatusResponse&gt;.
        /// </summary>
        [MessageBodyMember(Name="RetrieveStatusResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public string[] RetrieveStatusResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsRemoveProtectionGroupCompleteRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsRemoveProtectionGroupCompleteRequest {
        /// <summary>
        /// The request body element is IsRemoveProtectionGroupComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsRemoveProtectionGroupCompleteRequestType IsRemoveProtectionGroupComplete;
        public IsRemoveProtectionGroupCompleteRequest() { }
        public IsRemoveProtectionGroupCompleteRequest(IsRemoveProtectionGroupCompleteRequestType IsRemoveProtectionGroupComplete) { this.IsRemoveProtectionGroupComplete = IsRemoveProtectionGroupComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsRemoveProtectionGroupCompleteResponse {
        /// <summary>
        /// A completion flag that is false when returnval is absent.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsRemoveProtectionGroupCompleteResponse1 {
        /// <summary>
        /// Reads &lt;IsRemoveProtectionGroupCompleteResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsRemoveProtectionGroupCompleteResponse IsRemoveProtectionGroupCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetRemoveProtectionGroupResultRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRemoveProtectionGroupResultRequest {
        /// <summary>
        /// The request body element is GetRemoveProtectionGroupResult.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetRemoveProtectionGroupResultRequestType GetRemoveProtectionGroupResult;
        public GetRemoveProtectionGroupResultRequest() { }
        public GetRemoveProtectionGroupResultRequest(GetRemoveProtectionGroupResultRequestType GetRemoveProtectionGroupResult) { this.GetRemoveProtectionGroupResult = GetRemoveProtectionGroupResult; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetRemoveProtectionGroupResultResponse {
        /// <summary>
        /// This result is a TaskInfo array, one per &lt;returnval&gt;, while the create counterpart
        /// returns a single TaskInfo.
        /// </summary>
        [MessageBodyMember(Name="GetRemoveProtectionGroupResultResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public TaskInfo[] GetRemoveProtectionGroupResultResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetOwnerRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetOwnerRequest {
        /// <summary>
        /// The request body element is GetOwner.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetOwnerRequestType GetOwner;
        public GetOwnerRequest() { }
        public GetOwnerRequest(GetOwnerRequestType GetOwner) { this.GetOwner = GetOwner; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetOwnerResponse {
        /// <summary>
        /// The owner as one reference, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetOwnerResponse1 {
        /// <summary>
        /// The outer reply contract for GetOwner.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetOwnerResponse GetOwnerResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class QueryReplicatedRdmsRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryReplicatedRdmsRequest {
        /// <summary>
        /// The request body element is QueryReplicatedRdms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public QueryReplicatedRdmsRequestType QueryReplicatedRdms;
        public QueryReplicatedRdmsRequest() { }
        public QueryReplicatedRdmsRequest(QueryReplicatedRdmsRequestType QueryReplicatedRdms) { this.QueryReplicatedRdms = QueryReplicatedRdms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryReplicatedRdmsResponse {
        /// <summary>
        /// Each replicated RDM arrives as an SrmReplicatedArrayPairReplicatedRdmInfo in its own
        /// &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="QueryReplicatedRdmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmReplicatedArrayPairReplicatedRdmInfo[] QueryReplicatedRdmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDevicesRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDevicesRequest {
        /// <summary>
        /// The request body element is GetDevices.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDevicesRequestType GetDevices;
        public GetDevicesRequest() { }
        public GetDevicesRequest(GetDevicesRequestType GetDevices) { this.GetDevices = GetDevices; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDevicesResponse {
        /// <summary>
        /// Devices are returned as SrmStorageDevice entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetDevicesResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmStorageDevice[] GetDevicesResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDeviceGroupsRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeviceGroupsRequest {
        /// <summary>
        /// The request body element is GetDeviceGroups.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDeviceGroupsRequestType GetDeviceGroups;
        public GetDeviceGroupsRequest() { }
        public GetDeviceGroupsRequest(GetDeviceGroupsRequestType GetDeviceGroups) { this.GetDeviceGroups = GetDeviceGroups; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeviceGroupsResponse {
        /// <summary>
        /// Device groups arrive as an SrmStorageDeviceGroup array.
        /// </summary>
        [MessageBodyMember(Name="GetDeviceGroupsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmStorageDeviceGroup[] GetDeviceGroupsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetReplicatedDatastoresRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetReplicatedDatastoresRequest {
        /// <summary>
        /// The request body element is GetReplicatedDatastores. It returns structured entries,
        /// unlike ListReplicatedDatastores, which returns references.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetReplicatedDatastoresRequestType GetReplicatedDatastores;
        public GetReplicatedDatastoresRequest() { }
        public GetReplicatedDatastoresRequest(GetReplicatedDatastoresRequestType GetReplicatedDatastores) { this.GetReplicatedDatastores = GetReplicatedDatastores; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetReplicatedDatastoresResponse {
        /// <summary>
        /// Each datastore arrives as an SrmReplicatedDatastore in its own &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetReplicatedDatastoresResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmReplicatedDatastore[] GetReplicatedDatastoresResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDeviceDiscoveryStatusRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeviceDiscoveryStatusRequest {
        /// <summary>
        /// The request body element is GetDeviceDiscoveryStatus.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDeviceDiscoveryStatusRequestType GetDeviceDiscoveryStatus;
        public GetDeviceDiscoveryStatusRequest() { }
        public GetDeviceDiscoveryStatusRequest(GetDeviceDiscoveryStatusRequestType GetDeviceDiscoveryStatus) { this.GetDeviceDiscoveryStatus = GetDeviceDiscoveryStatus; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetDeviceDiscoveryStatusResponse {
        /// <summary>
        /// One SrmReplicatedArrayPairDeviceDiscoveryStatus object in returnval.
        /// </summary>
        [XmlElement(Order=0)] public SrmReplicatedArrayPairDeviceDiscoveryStatus returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDeviceDiscoveryStatusResponse1 {
        /// <summary>
        /// Reads &lt;GetDeviceDiscoveryStatusResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDeviceDiscoveryStatusResponse GetDeviceDiscoveryStatusResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RetrieveContentRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RetrieveContentRequest {
        /// <summary>
        /// The request body element is RetrieveContent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RetrieveContentRequestType RetrieveContent;
        public RetrieveContentRequest() { }
        public RetrieveContentRequest(RetrieveContentRequestType RetrieveContent) { this.RetrieveContent = RetrieveContent; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RetrieveContentResponse {
        /// <summary>
        /// One SrmServiceInstanceContent object, null if the server omits returnval.
        /// </summary>
        [XmlElement(Order=0)] public SrmServiceInstanceContent returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RetrieveContentResponse1 {
        /// <summary>
        /// The outer reply contract for RetrieveContent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RetrieveContentResponse RetrieveContentResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginLocaleRequestType {
        /// <summary>
        /// Four ordered elements: target, username, password, locale. These are SrmLogin's fields
        /// with a locale appended.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        [XmlElement(Order=1)] public string username;
        [XmlElement(Order=2)] public string password;
        /// <summary>
        /// The locale string, written last. A null locale drops the element, leaving the same shape
        /// as SrmLogin's body.
        /// </summary>
        [XmlElement(Order=3)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginLocaleRequest {
        /// <summary>
        /// The request body element is SrmLoginLocale.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginLocaleRequestType SrmLoginLocale;
        public SrmLoginLocaleRequest() { }
        public SrmLoginLocaleRequest(SrmLoginLocaleRequestType SrmLoginLocale) { this.SrmLoginLocale = SrmLoginLocale; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginLocaleResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginLocaleResponse1 {
        /// <summary>
        /// The reply type is empty, as with the other login operations.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginLocaleResponse SrmLoginLocaleResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginByTokenLocaleRequestType {
        /// <summary>
        /// The target, then the token, then the locale.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The token string at Order 1. It is omitted when null.
        /// </summary>
        [XmlElement(Order=1)] public string samlToken;
        /// <summary>
        /// The locale, at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginByTokenLocaleRequest {
        /// <summary>
        /// The request body element is SrmLoginByTokenLocale.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginByTokenLocaleRequestType SrmLoginByTokenLocale;
        public SrmLoginByTokenLocaleRequest() { }
        public SrmLoginByTokenLocaleRequest(SrmLoginByTokenLocaleRequestType SrmLoginByTokenLocale) { this.SrmLoginByTokenLocale = SrmLoginByTokenLocale; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginByTokenLocaleResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginByTokenLocaleResponse1 {
        /// <summary>
        /// Empty reply type for the token login with locale.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginByTokenLocaleResponse SrmLoginByTokenLocaleResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginSitesRequestType {
        /// <summary>
        /// Six ordered elements: target, local username, local password, remote username, remote
        /// password, locale. Moving any Order value shifts which credential the server reads in
        /// each slot.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        [XmlElement(Order=1)] public string username;
        [XmlElement(Order=2)] public string password;
        /// <summary>
        /// The remote-side username at Order 3, after both local credentials.
        /// </summary>
        [XmlElement(Order=3)] public string remoteUsername;
        /// <summary>
        /// The remote-side password at Order 4. A null value drops the element.
        /// </summary>
        [XmlElement(Order=4)] public string remotePassword;
        /// <summary>
        /// The locale, written last at Order 5.
        /// </summary>
        [XmlElement(Order=5)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginSitesRequest {
        /// <summary>
        /// The request body element is SrmLoginSites.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginSitesRequestType SrmLoginSites;
        public SrmLoginSitesRequest() { }
        public SrmLoginSitesRequest(SrmLoginSitesRequestType SrmLoginSites) { this.SrmLoginSites = SrmLoginSites; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginSitesResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginSitesResponse1 {
        /// <summary>
        /// The SrmLoginSites reply has no members.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginSitesResponse SrmLoginSitesResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginSitesByTokenRequestType {
        /// <summary>
        /// Target, local token, remote token, locale, in that order.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The local token at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public string samlToken;
        /// <summary>
        /// The remote token at Order 2, after the local one.
        /// </summary>
        [XmlElement(Order=2)] public string remoteSamlToken;
        [XmlElement(Order=3)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginSitesByTokenRequest {
        /// <summary>
        /// The request body element is SrmLoginSitesByToken.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginSitesByTokenRequestType SrmLoginSitesByToken;
        public SrmLoginSitesByTokenRequest() { }
        public SrmLoginSitesByTokenRequest(SrmLoginSitesByTokenRequestType SrmLoginSitesByToken) { this.SrmLoginSitesByToken = SrmLoginSitesByToken; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginSitesByTokenResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginSitesByTokenResponse1 {
        /// <summary>
        /// Empty reply type.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginSitesByTokenResponse SrmLoginSitesByTokenResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginRemoteSiteRequestType {
        /// <summary>
        /// Only remote credentials follow the target, with no local pair, then the locale.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The remote username at Order 1.
        /// </summary>
        [XmlElement(Order=1)] public string remoteUsername;
        /// <summary>
        /// The remote password at Order 2.
        /// </summary>
        [XmlElement(Order=2)] public string remotePassword;
        [XmlElement(Order=3)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginRemoteSiteRequest {
        /// <summary>
        /// The request body element is SrmLoginRemoteSite.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginRemoteSiteRequestType SrmLoginRemoteSite;
        public SrmLoginRemoteSiteRequest() { }
        public SrmLoginRemoteSiteRequest(SrmLoginRemoteSiteRequestType SrmLoginRemoteSite) { this.SrmLoginRemoteSite = SrmLoginRemoteSite; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginRemoteSiteResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginRemoteSiteResponse1 {
        /// <summary>
        /// Empty reply type for the remote login.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginRemoteSiteResponse SrmLoginRemoteSiteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLoginRemoteSiteByTokenRequestType {
        /// <summary>
        /// The target, then the remote token, then the locale.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The remote token string at Order 1. It is omitted when null.
        /// </summary>
        [XmlElement(Order=1)] public string remoteSamlToken;
        [XmlElement(Order=2)] public string locale;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginRemoteSiteByTokenRequest {
        /// <summary>
        /// The request body element is SrmLoginRemoteSiteByToken.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginRemoteSiteByTokenRequestType SrmLoginRemoteSiteByToken;
        public SrmLoginRemoteSiteByTokenRequest() { }
        public SrmLoginRemoteSiteByTokenRequest(SrmLoginRemoteSiteByTokenRequestType SrmLoginRemoteSiteByToken) { this.SrmLoginRemoteSiteByToken = SrmLoginRemoteSiteByToken; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLoginRemoteSiteByTokenResponse {
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLoginRemoteSiteByTokenResponse1 {
        /// <summary>
        /// The reply carries an empty element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLoginRemoteSiteByTokenResponse SrmLoginRemoteSiteByTokenResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class SrmLogoutLocaleRequestType {
        /// <summary>
        /// Only &lt;_this&gt;. There is no locale element despite the operation's name.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLogoutLocaleRequest {
        /// <summary>
        /// The request body element is SrmLogoutLocale.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLogoutLocaleRequestType SrmLogoutLocale;
        public SrmLogoutLocaleRequest() { }
        public SrmLogoutLocaleRequest(SrmLogoutLocaleRequestType SrmLogoutLocale) { this.SrmLogoutLocale = SrmLogoutLocale; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class SrmLogoutLocaleResponse {
        /// <summary>
        /// Unlike SrmLogout's empty reply, this reply has an object-typed returnval.
        /// </summary>
        [XmlElement(Order=0)] public object returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class SrmLogoutLocaleResponse1 {
        /// <summary>
        /// Reads &lt;SrmLogoutLocaleResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public SrmLogoutLocaleResponse SrmLogoutLocaleResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetSolutionUserInfoRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSolutionUserInfoRequest {
        /// <summary>
        /// The request body element is GetSolutionUserInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSolutionUserInfoRequestType GetSolutionUserInfo;
        public GetSolutionUserInfoRequest() { }
        public GetSolutionUserInfoRequest(GetSolutionUserInfoRequestType GetSolutionUserInfo) { this.GetSolutionUserInfo = GetSolutionUserInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetSolutionUserInfoResponse {
        /// <summary>
        /// One SrmSolutionUserInfo object, the same type GetPairedSiteSolutionUserInfo returns.
        /// </summary>
        [XmlElement(Order=0)] public SrmSolutionUserInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSolutionUserInfoResponse1 {
        /// <summary>
        /// The outer reply contract for GetSolutionUserInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSolutionUserInfoResponse GetSolutionUserInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetPairedSiteRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPairedSiteRequest {
        /// <summary>
        /// The request body element is GetPairedSite.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPairedSiteRequestType GetPairedSite;
        public GetPairedSiteRequest() { }
        public GetPairedSiteRequest(GetPairedSiteRequestType GetPairedSite) { this.GetPairedSite = GetPairedSite; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetPairedSiteResponse {
        /// <summary>
        /// The paired site as one SrmRemoteSite object, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmRemoteSite returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPairedSiteResponse1 {
        /// <summary>
        /// Reads &lt;GetPairedSiteResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPairedSiteResponse GetPairedSiteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetPairedSiteSolutionUserInfoRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPairedSiteSolutionUserInfoRequest {
        /// <summary>
        /// The request body element is GetPairedSiteSolutionUserInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPairedSiteSolutionUserInfoRequestType GetPairedSiteSolutionUserInfo;
        public GetPairedSiteSolutionUserInfoRequest() { }
        public GetPairedSiteSolutionUserInfoRequest(GetPairedSiteSolutionUserInfoRequestType GetPairedSiteSolutionUserInfo) { this.GetPairedSiteSolutionUserInfo = GetPairedSiteSolutionUserInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetPairedSiteSolutionUserInfoResponse {
        /// <summary>
        /// An SrmSolutionUserInfo object, the same shape as the local solution user query's result.
        /// </summary>
        [XmlElement(Order=0)] public SrmSolutionUserInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetPairedSiteSolutionUserInfoResponse1 {
        /// <summary>
        /// The outer reply contract for GetPairedSiteSolutionUserInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetPairedSiteSolutionUserInfoResponse GetPairedSiteSolutionUserInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetSiteNameRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSiteNameRequest {
        /// <summary>
        /// The request body element is GetSiteName.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSiteNameRequestType GetSiteName;
        public GetSiteNameRequest() { }
        public GetSiteNameRequest(GetSiteNameRequestType GetSiteName) { this.GetSiteName = GetSiteName; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetSiteNameResponse {
        /// <summary>
        /// The site name string, null if not returned.
        /// </summary>
        [XmlElement(Order=0)] public string returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSiteNameResponse1 {
        /// <summary>
        /// Reads &lt;GetSiteNameResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSiteNameResponse GetSiteNameResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetLocalSiteInfoRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLocalSiteInfoRequest {
        /// <summary>
        /// The request body element is GetLocalSiteInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetLocalSiteInfoRequestType GetLocalSiteInfo;
        public GetLocalSiteInfoRequest() { }
        public GetLocalSiteInfoRequest(GetLocalSiteInfoRequestType GetLocalSiteInfo) { this.GetLocalSiteInfo = GetLocalSiteInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetLocalSiteInfoResponse {
        /// <summary>
        /// One SrmLocalSiteInfo object in returnval.
        /// </summary>
        [XmlElement(Order=0)] public SrmLocalSiteInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLocalSiteInfoResponse1 {
        /// <summary>
        /// The outer reply contract for GetLocalSiteInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetLocalSiteInfoResponse GetLocalSiteInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetLicenseInfoRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLicenseInfoRequest {
        /// <summary>
        /// The request body element is GetLicenseInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetLicenseInfoRequestType GetLicenseInfo;
        public GetLicenseInfoRequest() { }
        public GetLicenseInfoRequest(GetLicenseInfoRequestType GetLicenseInfo) { this.GetLicenseInfo = GetLicenseInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetLicenseInfoResponse {
        /// <summary>
        /// One SrmLicenseInfo object, or null.
        /// </summary>
        [XmlElement(Order=0)] public SrmLicenseInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetLicenseInfoResponse1 {
        /// <summary>
        /// Reads &lt;GetLicenseInfoResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetLicenseInfoResponse GetLicenseInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ProbeSslRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProbeSslRequest {
        /// <summary>
        /// The request body element is ProbeSsl.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ProbeSslRequestType ProbeSsl;
        public ProbeSslRequest() { }
        public ProbeSslRequest(ProbeSslRequestType ProbeSsl) { this.ProbeSsl = ProbeSsl; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class ProbeSslResponse {
        /// <summary>
        /// Thumbprint entries come back as SrmSiteHostThumbprintInfo, one per &lt;returnval&gt;
        /// under &lt;ProbeSslResponse&gt;.
        /// </summary>
        [MessageBodyMember(Name="ProbeSslResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmSiteHostThumbprintInfo[] ProbeSslResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class PairSrmRequestType {
        /// <summary>
        /// The payload type holds only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class PairSrm_TaskRequest {
        /// <summary>
        /// The body element is PairSrm_Task, taken from this field rather than from
        /// PairSrmRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public PairSrmRequestType PairSrm_Task;
        public PairSrm_TaskRequest() { }
        public PairSrm_TaskRequest(PairSrmRequestType PairSrm_Task) { this.PairSrm_Task = PairSrm_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class PairSrm_TaskResponse {
        /// <summary>
        /// A single reference returned for the pairing task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class PairSrm_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for PairSrm_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public PairSrm_TaskResponse PairSrm_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class BreakPairingRequestType {
        /// <summary>
        /// The payload carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class BreakPairing_TaskRequest {
        /// <summary>
        /// The request body element is BreakPairing_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public BreakPairingRequestType BreakPairing_Task;
        public BreakPairing_TaskRequest() { }
        public BreakPairing_TaskRequest(BreakPairingRequestType BreakPairing_Task) { this.BreakPairing_Task = BreakPairing_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class BreakPairing_TaskResponse {
        /// <summary>
        /// One reference returned for the unpairing task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class BreakPairing_TaskResponse1 {
        /// <summary>
        /// Reads &lt;BreakPairing_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public BreakPairing_TaskResponse BreakPairing_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ReconfigureConnectionRequestType {
        /// <summary>
        /// The payload type carries only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureConnection_TaskRequest {
        /// <summary>
        /// The body element is ReconfigureConnection_Task. The payload type name drops the _Task
        /// suffix.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureConnectionRequestType ReconfigureConnection_Task;
        public ReconfigureConnection_TaskRequest() { }
        public ReconfigureConnection_TaskRequest(ReconfigureConnectionRequestType ReconfigureConnection_Task) { this.ReconfigureConnection_Task = ReconfigureConnection_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ReconfigureConnection_TaskResponse {
        /// <summary>
        /// A single reference result.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReconfigureConnection_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for ReconfigureConnection_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReconfigureConnection_TaskResponse ReconfigureConnection_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class DiscoverDevicesRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DiscoverDevicesRequest {
        /// <summary>
        /// The request body element is DiscoverDevices, with no _Task suffix, though it also
        /// returns a reference.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DiscoverDevicesRequestType DiscoverDevices;
        public DiscoverDevicesRequest() { }
        public DiscoverDevicesRequest(DiscoverDevicesRequestType DiscoverDevices) { this.DiscoverDevices = DiscoverDevices; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class DiscoverDevicesResponse {
        /// <summary>
        /// One reference returned in returnval.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class DiscoverDevicesResponse1 {
        /// <summary>
        /// Reads &lt;DiscoverDevicesResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public DiscoverDevicesResponse DiscoverDevicesResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class QueryArrayManagersRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryArrayManagersRequest {
        /// <summary>
        /// The request body element is QueryArrayManagers.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public QueryArrayManagersRequestType QueryArrayManagers;
        public QueryArrayManagersRequest() { }
        public QueryArrayManagersRequest(QueryArrayManagersRequestType QueryArrayManagers) { this.QueryArrayManagers = QueryArrayManagers; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryArrayManagersResponse {
        /// <summary>
        /// Array managers are returned as references, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="QueryArrayManagersResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] QueryArrayManagersResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class CreateArrayManagerRequestType {
        /// <summary>
        /// The payload type carries only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateArrayManager_TaskRequest {
        /// <summary>
        /// The body element is CreateArrayManager_Task, while the payload type is
        /// CreateArrayManagerRequestType.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateArrayManagerRequestType CreateArrayManager_Task;
        public CreateArrayManager_TaskRequest() { }
        public CreateArrayManager_TaskRequest(CreateArrayManagerRequestType CreateArrayManager_Task) { this.CreateArrayManager_Task = CreateArrayManager_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class CreateArrayManager_TaskResponse {
        /// <summary>
        /// A single reference returned for the create task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class CreateArrayManager_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for CreateArrayManager_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public CreateArrayManager_TaskResponse CreateArrayManager_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class QueryStorageAdaptersRequestType {
        /// <summary>
        /// Only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryStorageAdaptersRequest {
        /// <summary>
        /// The request body element is QueryStorageAdapters.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public QueryStorageAdaptersRequestType QueryStorageAdapters;
        public QueryStorageAdaptersRequest() { }
        public QueryStorageAdaptersRequest(QueryStorageAdaptersRequestType QueryStorageAdapters) { this.QueryStorageAdapters = QueryStorageAdapters; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class QueryStorageAdaptersResponse {
        /// <summary>
        /// Storage adapters arrive as a reference array.
        /// </summary>
        [MessageBodyMember(Name="QueryStorageAdaptersResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public ManagedObjectReference[] QueryStorageAdaptersResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RemoveArrayManagerRequestType {
        /// <summary>
        /// The payload type holds only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveArrayManager_TaskRequest {
        /// <summary>
        /// The request body element is RemoveArrayManager_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveArrayManagerRequestType RemoveArrayManager_Task;
        public RemoveArrayManager_TaskRequest() { }
        public RemoveArrayManager_TaskRequest(RemoveArrayManagerRequestType RemoveArrayManager_Task) { this.RemoveArrayManager_Task = RemoveArrayManager_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RemoveArrayManager_TaskResponse {
        /// <summary>
        /// One reference returned for the removal task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RemoveArrayManager_TaskResponse1 {
        /// <summary>
        /// Reads &lt;RemoveArrayManager_TaskResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RemoveArrayManager_TaskResponse RemoveArrayManager_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class ReloadAdaptersRequestType {
        /// <summary>
        /// The payload carries only &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReloadAdapters_TaskRequest {
        /// <summary>
        /// The request body element is ReloadAdapters_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReloadAdaptersRequestType ReloadAdapters_Task;
        public ReloadAdapters_TaskRequest() { }
        public ReloadAdapters_TaskRequest(ReloadAdaptersRequestType ReloadAdapters_Task) { this.ReloadAdapters_Task = ReloadAdapters_Task; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class ReloadAdapters_TaskResponse {
        /// <summary>
        /// A single reference returned for the reload task.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class ReloadAdapters_TaskResponse1 {
        /// <summary>
        /// The outer reply contract for ReloadAdapters_Task.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public ReloadAdapters_TaskResponse ReloadAdapters_TaskResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class FetchInfoRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class FetchInfoRequest {
        /// <summary>
        /// The request body element is FetchInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public FetchInfoRequestType FetchInfo;
        public FetchInfoRequest() { }
        public FetchInfoRequest(FetchInfoRequestType FetchInfo) { this.FetchInfo = FetchInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class FetchInfoResponse {
        /// <summary>
        /// One SrmStorageAdapterInfo object, null if absent.
        /// </summary>
        [XmlElement(Order=0)] public SrmStorageAdapterInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class FetchInfoResponse1 {
        /// <summary>
        /// Reads &lt;FetchInfoResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public FetchInfoResponse FetchInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetAdapterConnectionSpecRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAdapterConnectionSpecRequest {
        /// <summary>
        /// The request body element is GetAdapterConnectionSpec.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetAdapterConnectionSpecRequestType GetAdapterConnectionSpec;
        public GetAdapterConnectionSpecRequest() { }
        public GetAdapterConnectionSpecRequest(GetAdapterConnectionSpecRequestType GetAdapterConnectionSpec) { this.GetAdapterConnectionSpec = GetAdapterConnectionSpec; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetAdapterConnectionSpecResponse {
        /// <summary>
        /// Connection specs come back as SrmAdapterConnectionSpec entries, one per
        /// &lt;returnval&gt;. The result is an array even though the operation name is singular.
        /// </summary>
        [MessageBodyMember(Name="GetAdapterConnectionSpecResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmAdapterConnectionSpec[] GetAdapterConnectionSpecResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class IsSrmExtApiTaskCompleteRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsSrmExtApiTaskCompleteRequest {
        /// <summary>
        /// The request body element is IsSrmExtApiTaskComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsSrmExtApiTaskCompleteRequestType IsSrmExtApiTaskComplete;
        public IsSrmExtApiTaskCompleteRequest() { }
        public IsSrmExtApiTaskCompleteRequest(IsSrmExtApiTaskCompleteRequestType IsSrmExtApiTaskComplete) { this.IsSrmExtApiTaskComplete = IsSrmExtApiTaskComplete; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class IsSrmExtApiTaskCompleteResponse {
        /// <summary>
        /// A completion flag that is false when returnval is missing.
        /// </summary>
        [XmlElement(Order=0)] public bool returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class IsSrmExtApiTaskCompleteResponse1 {
        /// <summary>
        /// The outer reply contract for IsSrmExtApiTaskComplete.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public IsSrmExtApiTaskCompleteResponse IsSrmExtApiTaskCompleteResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetSrmExtApiTaskInfoRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSrmExtApiTaskInfoRequest {
        /// <summary>
        /// The request body element is GetSrmExtApiTaskInfo.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSrmExtApiTaskInfoRequestType GetSrmExtApiTaskInfo;
        public GetSrmExtApiTaskInfoRequest() { }
        public GetSrmExtApiTaskInfoRequest(GetSrmExtApiTaskInfoRequestType GetSrmExtApiTaskInfo) { this.GetSrmExtApiTaskInfo = GetSrmExtApiTaskInfo; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class GetSrmExtApiTaskInfoResponse {
        /// <summary>
        /// One TaskInfo object in returnval, null if not sent.
        /// </summary>
        [XmlElement(Order=0)] public TaskInfo returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetSrmExtApiTaskInfoResponse1 {
        /// <summary>
        /// Reads &lt;GetSrmExtApiTaskInfoResponse&gt;.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetSrmExtApiTaskInfoResponse GetSrmExtApiTaskInfoResponse;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetDomainsRequestType {
        /// <summary>
        /// Just &lt;_this&gt;.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDomainsRequest {
        /// <summary>
        /// The request body element is GetDomains.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetDomainsRequestType GetDomains;
        public GetDomainsRequest() { }
        public GetDomainsRequest(GetDomainsRequestType GetDomains) { this.GetDomains = GetDomains; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetDomainsResponse {
        /// <summary>
        /// Domains arrive as SrmVvolDomainInfo entries, one per &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetDomainsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmVvolDomainInfo[] GetDomainsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class GetUnprotectedVmsRequestType {
        /// <summary>
        /// Only the target reference.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetUnprotectedVmsRequest {
        /// <summary>
        /// The request body element is GetUnprotectedVms.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public GetUnprotectedVmsRequestType GetUnprotectedVms;
        public GetUnprotectedVmsRequest() { }
        public GetUnprotectedVmsRequest(GetUnprotectedVmsRequestType GetUnprotectedVms) { this.GetUnprotectedVms = GetUnprotectedVms; }
    }

    [MessageContract(IsWrapped=false)]
    public partial class GetUnprotectedVmsResponse {
        /// <summary>
        /// Unprotected VMs come back as SrmVvolUnprotectedVmInfo entries, one per
        /// &lt;returnval&gt;.
        /// </summary>
        [MessageBodyMember(Name="GetUnprotectedVmsResponse", Namespace="urn:srm0", Order=0)] [XmlArrayItem("returnval", IsNullable=false)] public SrmVvolUnprotectedVmInfo[] GetUnprotectedVmsResponse1;
    }

    [XmlType(Namespace="urn:srm0")]
    public partial class RescanRequestType {
        /// <summary>
        /// The target reference alone.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RescanRequest {
        /// <summary>
        /// The request body element is Rescan.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RescanRequestType Rescan;
        public RescanRequest() { }
        public RescanRequest(RescanRequestType Rescan) { this.Rescan = Rescan; }
    }

    [XmlType(AnonymousType=true, Namespace="urn:srm0")]
    public partial class RescanResponse {
        /// <summary>
        /// The rescan returns one reference in returnval, or null.
        /// </summary>
        [XmlElement(Order=0)] public ManagedObjectReference returnval;
    }

    [MessageContract(IsWrapped=false)]
    public partial class RescanResponse1 {
        /// <summary>
        /// The outer reply contract, reading &lt;RescanResponse&gt; into the inner reference
        /// holder.
        /// </summary>
        [MessageBodyMember(Namespace="urn:srm0", Order=0)] public RescanResponse RescanResponse;
    }
}
