using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    [ServiceContract(Namespace = "urn:srm0", ConfigurationName = "EvteTo.VimAutomation.Srm.WsdlTypes.SrmPortType")]
    [XmlSerializerFormat(SupportFaults = true)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface SrmPortType
    {

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        QueryReplicatedArrayPairsResponse QueryReplicatedArrayPairs(QueryReplicatedArrayPairsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<QueryReplicatedArrayPairsResponse> QueryReplicatedArrayPairsAsync(QueryReplicatedArrayPairsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ReadInfoResponse1 ReadInfo(ReadInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ReadInfoResponse1> ReadInfoAsync(ReadInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetArrayInfoResponse GetArrayInfo(GetArrayInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetArrayInfoResponse> GetArrayInfoAsync(GetArrayInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetAdapterResponse1 GetAdapter(GetAdapterRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetAdapterResponse1> GetAdapterAsync(GetAdapterRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddArrayPair_TaskResponse1 AddArrayPair_Task(AddArrayPair_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddArrayPair_TaskResponse1> AddArrayPair_TaskAsync(AddArrayPair_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveArrayPair_TaskResponse1 RemoveArrayPair_Task(RemoveArrayPair_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveArrayPair_TaskResponse1> RemoveArrayPair_TaskAsync(RemoveArrayPair_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        DiscoverArrays_TaskResponse1 DiscoverArrays_Task(DiscoverArrays_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<DiscoverArrays_TaskResponse1> DiscoverArrays_TaskAsync(DiscoverArrays_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ArrayManagerReconfigure_TaskResponse1 ArrayManagerReconfigure_Task(ArrayManagerReconfigure_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ArrayManagerReconfigure_TaskResponse1> ArrayManagerReconfigure_TaskAsync(ArrayManagerReconfigure_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetArrayDiscoveryStatusResponse1 GetArrayDiscoveryStatus(GetArrayDiscoveryStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetArrayDiscoveryStatusResponse1> GetArrayDiscoveryStatusAsync(GetArrayDiscoveryStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SetAutoprotectUserResponse1 SetAutoprotectUser(SetAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SetAutoprotectUserResponse1> SetAutoprotectUserAsync(SetAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetAutoprotectUserResponse1 GetAutoprotectUser(GetAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetAutoprotectUserResponse1> GetAutoprotectUserAsync(GetAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SetDefaultAutoprotectUserResponse1 SetDefaultAutoprotectUser(SetDefaultAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SetDefaultAutoprotectUserResponse1> SetDefaultAutoprotectUserAsync(SetDefaultAutoprotectUserRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsActiveResponse1 IsActive(IsActiveRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsActiveResponse1> IsActiveAsync(IsActiveRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsCreateProtectionGroupCompleteResponse1 IsCreateProtectionGroupComplete(IsCreateProtectionGroupCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsCreateProtectionGroupCompleteResponse1> IsCreateProtectionGroupCompleteAsync(IsCreateProtectionGroupCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetCreateProtectionGroupResultResponse1 GetCreateProtectionGroupResult(GetCreateProtectionGroupResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetCreateProtectionGroupResultResponse1> GetCreateProtectionGroupResultAsync(GetCreateProtectionGroupResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetNewProtectionGroupResponse1 GetNewProtectionGroup(GetNewProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetNewProtectionGroupResponse1> GetNewProtectionGroupAsync(GetNewProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsCreateRecoveryPlanCompleteResponse1 IsCreateRecoveryPlanComplete(IsCreateRecoveryPlanCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsCreateRecoveryPlanCompleteResponse1> IsCreateRecoveryPlanCompleteAsync(IsCreateRecoveryPlanCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetCreateRecovryPlanFailureResponse1 GetCreateRecovryPlanFailure(GetCreateRecovryPlanFailureRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetCreateRecovryPlanFailureResponse1> GetCreateRecovryPlanFailureAsync(GetCreateRecovryPlanFailureRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetNewRecoveryPlanResponse1 GetNewRecoveryPlan(GetNewRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetNewRecoveryPlanResponse1> GetNewRecoveryPlanAsync(GetNewRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsDeleteRecoveryPlanCompleteResponse1 IsDeleteRecoveryPlanComplete(IsDeleteRecoveryPlanCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsDeleteRecoveryPlanCompleteResponse1> IsDeleteRecoveryPlanCompleteAsync(IsDeleteRecoveryPlanCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDeleteRecovryPlanFailureResponse1 GetDeleteRecovryPlanFailure(GetDeleteRecovryPlanFailureRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDeleteRecovryPlanFailureResponse1> GetDeleteRecovryPlanFailureAsync(GetDeleteRecovryPlanFailureRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultInvalidLogin), Action = "urn:srm0/12.0", Name="SrmFaultInvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginResponse1 SrmLogin(SrmLoginRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginResponse1> SrmLoginAsync(SrmLoginRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultInvalidLogin), Action = "urn:srm0/12.0", Name="SrmFaultInvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginByTokenResponse1 SrmLoginByToken(SrmLoginByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginByTokenResponse1> SrmLoginByTokenAsync(SrmLoginByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultNotAuthenticatedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLogoutResponse1 SrmLogout(SrmLogoutRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLogoutResponse1> SrmLogoutAsync(SrmLogoutRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetApiVersionResponse1 GetApiVersion(GetApiVersionRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetApiVersionResponse1> GetApiVersionAsync(GetApiVersionRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListRecoveryPlansResponse ListRecoveryPlans(ListRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListRecoveryPlansResponse> ListRecoveryPlansAsync(ListRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanSettingsResponse1 RecoveryPlanSettings(RecoveryPlanSettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanSettingsResponse1> RecoveryPlanSettingsAsync(RecoveryPlanSettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanStartResponse1 RecoveryPlanStart(RecoveryPlanStartRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanStartResponse1> RecoveryPlanStartAsync(RecoveryPlanStartRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanPauseResponse1 RecoveryPlanPause(RecoveryPlanPauseRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanPauseResponse1> RecoveryPlanPauseAsync(RecoveryPlanPauseRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanResumeResponse1 RecoveryPlanResume(RecoveryPlanResumeRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanResumeResponse1> RecoveryPlanResumeAsync(RecoveryPlanResumeRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanCancelResponse1 RecoveryPlanCancel(RecoveryPlanCancelRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanCancelResponse1> RecoveryPlanCancelAsync(RecoveryPlanCancelRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanAnswerPromptResponse1 RecoveryPlanAnswerPrompt(RecoveryPlanAnswerPromptRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanAnswerPromptResponse1> RecoveryPlanAnswerPromptAsync(RecoveryPlanAnswerPromptRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetFinalStatusResponse GetFinalStatus(GetFinalStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetFinalStatusResponse> GetFinalStatusAsync(GetFinalStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsDiscoverDevicesTaskCompleteResponse1 IsDiscoverDevicesTaskComplete(IsDiscoverDevicesTaskCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsDiscoverDevicesTaskCompleteResponse1> IsDiscoverDevicesTaskCompleteAsync(IsDiscoverDevicesTaskCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDiscoverDevicesTaskFailuresResponse GetDiscoverDevicesTaskFailures(GetDiscoverDevicesTaskFailuresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDiscoverDevicesTaskFailuresResponse> GetDiscoverDevicesTaskFailuresAsync(GetDiscoverDevicesTaskFailuresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetNameResponse1 GetName(GetNameRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetNameResponse1> GetNameAsync(GetNameRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetParentFolderResponse1 GetParentFolder(GetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetParentFolderResponse1> GetParentFolderAsync(GetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetChildTypeResponse GetChildType(GetChildTypeRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetChildTypeResponse> GetChildTypeAsync(GetChildTypeRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmFolder_CreateFolder_TaskResponse1 SrmFolder_CreateFolder_Task(SrmFolder_CreateFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmFolder_CreateFolder_TaskResponse1> SrmFolder_CreateFolder_TaskAsync(SrmFolder_CreateFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        MoveFolder_TaskResponse1 MoveFolder_Task(MoveFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<MoveFolder_TaskResponse1> MoveFolder_TaskAsync(MoveFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        DestroyFolder_TaskResponse1 DestroyFolder_Task(DestroyFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<DestroyFolder_TaskResponse1> DestroyFolder_TaskAsync(DestroyFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RenameFolder_TaskResponse1 RenameFolder_Task(RenameFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RenameFolder_TaskResponse1> RenameFolder_TaskAsync(RenameFolder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultInvalidPrimaryFolder), Action = "urn:srm0/12.0", Name="SrmFaultInvalidPrimaryFolderFault")]
        [FaultContract(typeof(SrmFaultInvalidSecondaryFolder), Action = "urn:srm0/12.0", Name="SrmFaultInvalidSecondaryFolderFault")]
        [FaultContract(typeof(SrmFaultNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultUnknownPrimaryFolder), Action = "urn:srm0/12.0", Name="SrmFaultUnknownPrimaryFolderFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryFolder), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryFolderFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddFolderMappingResponse1 AddFolderMapping(AddFolderMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddFolderMappingResponse1> AddFolderMappingAsync(AddFolderMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultInvalidPrimaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultInvalidPrimaryNetworkFault")]
        [FaultContract(typeof(SrmFaultInvalidSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultInvalidSecondaryNetworkFault")]
        [FaultContract(typeof(SrmFaultNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultUnknownPrimaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownPrimaryNetworkFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryNetworkFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddNetworkMappingResponse1 AddNetworkMapping(AddNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddNetworkMappingResponse1> AddNetworkMappingAsync(AddNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultUnknownPrimaryResourcePool), Action = "urn:srm0/12.0", Name="SrmFaultUnknownPrimaryResourcePoolFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryResourcePool), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryResourcePoolFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddResourcePoolMappingResponse1 AddResourcePoolMapping(AddResourcePoolMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddResourcePoolMappingResponse1> AddResourcePoolMappingAsync(AddResourcePoolMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultInvalidSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultInvalidSecondaryNetworkFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryNetworkFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddTestNetworkMappingResponse1 AddTestNetworkMapping(AddTestNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddTestNetworkMappingResponse1> AddTestNetworkMappingAsync(AddTestNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveFolderMappingResponse1 RemoveFolderMapping(RemoveFolderMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveFolderMappingResponse1> RemoveFolderMappingAsync(RemoveFolderMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveNetworkMappingResponse1 RemoveNetworkMapping(RemoveNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveNetworkMappingResponse1> RemoveNetworkMappingAsync(RemoveNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveResourcePoolMappingResponse1 RemoveResourcePoolMapping(RemoveResourcePoolMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveResourcePoolMappingResponse1> RemoveResourcePoolMappingAsync(RemoveResourcePoolMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveTestNetworkMappingResponse1 RemoveTestNetworkMapping(RemoveTestNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveTestNetworkMappingResponse1> RemoveTestNetworkMappingAsync(RemoveTestNetworkMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetFolderMappingsResponse GetFolderMappings(GetFolderMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetFolderMappingsResponse> GetFolderMappingsAsync(GetFolderMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetNetworkMappingsResponse GetNetworkMappings(GetNetworkMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetNetworkMappingsResponse> GetNetworkMappingsAsync(GetNetworkMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetTestNetworkMappingsResponse GetTestNetworkMappings(GetTestNetworkMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetTestNetworkMappingsResponse> GetTestNetworkMappingsAsync(GetTestNetworkMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetResourcePoolMappingsResponse GetResourcePoolMappings(GetResourcePoolMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetResourcePoolMappingsResponse> GetResourcePoolMappingsAsync(GetResourcePoolMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetIpSubnetMappingsResponse GetIpSubnetMappings(GetIpSubnetMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetIpSubnetMappingsResponse> GetIpSubnetMappingsAsync(GetIpSubnetMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultIpMappingFault), Action = "urn:srm0/12.0", Name="SrmFaultIpMappingFaultFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(SrmFaultUnknownPrimaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownPrimaryNetworkFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryNetworkFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddIpMappingResponse1 AddIpMapping(AddIpMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddIpMappingResponse1> AddIpMappingAsync(AddIpMappingRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveIpMappingsResponse1 RemoveIpMappings(RemoveIpMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveIpMappingsResponse1> RemoveIpMappingsAsync(RemoveIpMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddDatastore_TaskResponse1 AddDatastore_Task(AddDatastore_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddDatastore_TaskResponse1> AddDatastore_TaskAsync(AddDatastore_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse1 SrmPlaceholderDatastoreManager_RemoveDatastore_Task(SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse1> SrmPlaceholderDatastoreManager_RemoveDatastore_TaskAsync(SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetPlaceholderDatastoresResponse GetPlaceholderDatastores(GetPlaceholderDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetPlaceholderDatastoresResponse> GetPlaceholderDatastoresAsync(GetPlaceholderDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetProtectionGroupRootFolderResponse1 GetProtectionGroupRootFolder(GetProtectionGroupRootFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetProtectionGroupRootFolderResponse1> GetProtectionGroupRootFolderAsync(GetProtectionGroupRootFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListReplicatedDatastoresResponse ListReplicatedDatastores(ListReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListReplicatedDatastoresResponse> ListReplicatedDatastoresAsync(ListReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListUnassignedReplicatedDatastoresResponse ListUnassignedReplicatedDatastores(ListUnassignedReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListUnassignedReplicatedDatastoresResponse> ListUnassignedReplicatedDatastoresAsync(ListUnassignedReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionListProtectedDatastoresResponse ProtectionListProtectedDatastores(ProtectionListProtectedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionListProtectedDatastoresResponse> ProtectionListProtectedDatastoresAsync(ProtectionListProtectedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListProtectionGroupsResponse ListProtectionGroups(ListProtectionGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListProtectionGroupsResponse> ListProtectionGroupsAsync(ListProtectionGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListInventoryMappingsResponse1 ListInventoryMappings(ListInventoryMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListInventoryMappingsResponse1> ListInventoryMappingsAsync(ListInventoryMappingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListUnassignedReplicatedVmsResponse ListUnassignedReplicatedVms(ListUnassignedReplicatedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListUnassignedReplicatedVmsResponse> ListUnassignedReplicatedVmsAsync(ListUnassignedReplicatedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionListProtectedVmsResponse ProtectionListProtectedVms(ProtectionListProtectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionListProtectedVmsResponse> ProtectionListProtectedVmsAsync(ProtectionListProtectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(InvalidType), Action = "urn:srm0/12.0", Name="InvalidTypeFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateAbrProtectionGroupResponse1 CreateAbrProtectionGroup(CreateAbrProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateAbrProtectionGroupResponse1> CreateAbrProtectionGroupAsync(CreateAbrProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInternalError), Action = "urn:srm0/12.0", Name="SrmFaultInternalErrorFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(InvalidType), Action = "urn:srm0/12.0", Name="InvalidTypeFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateHbrProtectionGroupResponse1 CreateHbrProtectionGroup(CreateHbrProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateHbrProtectionGroupResponse1> CreateHbrProtectionGroupAsync(CreateHbrProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInternalError), Action = "urn:srm0/12.0", Name="SrmFaultInternalErrorFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(InvalidType), Action = "urn:srm0/12.0", Name="InvalidTypeFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateHbrProtectionGroup2Response1 CreateHbrProtectionGroup2(CreateHbrProtectionGroup2Request request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateHbrProtectionGroup2Response1> CreateHbrProtectionGroup2Async(CreateHbrProtectionGroup2Request request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInternalError), Action = "urn:srm0/12.0", Name="SrmFaultInternalErrorFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateVvolProtectionGroupResponse1 CreateVvolProtectionGroup(CreateVvolProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateVvolProtectionGroupResponse1> CreateVvolProtectionGroupAsync(CreateVvolProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultProtectionGroupNotEmpty), Action = "urn:srm0/12.0", Name="SrmFaultProtectionGroupNotEmptyFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveProtectionGroupResponse1 RemoveProtectionGroup(RemoveProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveProtectionGroupResponse1> RemoveProtectionGroupAsync(RemoveProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetInfoResponse1 GetInfo(GetInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetInfoResponse1> GetInfoAsync(GetInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetPeerResponse1 GetPeer(GetPeerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetPeerResponse1> GetPeerAsync(GetPeerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionGroupGetParentFolderResponse1 ProtectionGroupGetParentFolder(ProtectionGroupGetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionGroupGetParentFolderResponse1> ProtectionGroupGetParentFolderAsync(ProtectionGroupGetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListProtectedVmsResponse ListProtectedVms(ListProtectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListProtectedVmsResponse> ListProtectedVmsAsync(ListProtectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListProtectedDatastoresResponse ListProtectedDatastores(ListProtectedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListProtectedDatastoresResponse> ListProtectedDatastoresAsync(ListProtectedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListAssociatedVmsResponse ListAssociatedVms(ListAssociatedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListAssociatedVmsResponse> ListAssociatedVmsAsync(ListAssociatedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetProtectionStateResponse1 GetProtectionState(GetProtectionStateRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetProtectionStateResponse1> GetProtectionStateAsync(GetProtectionStateRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionGroupGetOperationalLocationResponse1 ProtectionGroupGetOperationalLocation(ProtectionGroupGetOperationalLocationRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionGroupGetOperationalLocationResponse1> ProtectionGroupGetOperationalLocationAsync(ProtectionGroupGetOperationalLocationRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionGroupListRecoveryPlansResponse ProtectionGroupListRecoveryPlans(ProtectionGroupListRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionGroupListRecoveryPlansResponse> ProtectionGroupListRecoveryPlansAsync(ProtectionGroupListRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectionGroupQueryVmProtectionResponse ProtectionGroupQueryVmProtection(ProtectionGroupQueryVmProtectionRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectionGroupQueryVmProtectionResponse> ProtectionGroupQueryVmProtectionAsync(ProtectionGroupQueryVmProtectionRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProtectVmsResponse1 ProtectVms(ProtectVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProtectVmsResponse1> ProtectVmsAsync(ProtectVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        UnprotectVmsResponse1 UnprotectVms(UnprotectVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<UnprotectVmsResponse1> UnprotectVmsAsync(UnprotectVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDuplicateName), Action = "urn:srm0/12.0", Name="SrmFaultDuplicateNameFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(ConcurrentAccess), Action = "urn:srm0/12.0", Name="ConcurrentAccessFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ReconfigureVvolProtectionGroupResponse1 ReconfigureVvolProtectionGroup(ReconfigureVvolProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ReconfigureVvolProtectionGroupResponse1> ReconfigureVvolProtectionGroupAsync(ReconfigureVvolProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetVvolGroupDetailsResponse1 GetVvolGroupDetails(GetVvolGroupDetailsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetVvolGroupDetailsResponse1> GetVvolGroupDetailsAsync(GetVvolGroupDetailsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetAbrGroupDetailsResponse1 GetAbrGroupDetails(GetAbrGroupDetailsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetAbrGroupDetailsResponse1> GetAbrGroupDetailsAsync(GetAbrGroupDetailsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(ConcurrentAccess), Action = "urn:srm0/12.0", Name="ConcurrentAccessFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AssociateVmsResponse1 AssociateVms(AssociateVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AssociateVmsResponse1> AssociateVmsAsync(AssociateVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(ConcurrentAccess), Action = "urn:srm0/12.0", Name="ConcurrentAccessFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        UnassociateVmsResponse1 UnassociateVms(UnassociateVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<UnassociateVmsResponse1> UnassociateVmsAsync(UnassociateVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        MoveProtectionGroup_TaskResponse1 MoveProtectionGroup_Task(MoveProtectionGroup_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<MoveProtectionGroup_TaskResponse1> MoveProtectionGroup_TaskAsync(MoveProtectionGroup_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(ConcurrentAccess), Action = "urn:srm0/12.0", Name="ConcurrentAccessFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddDatastoresResponse1 AddDatastores(AddDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddDatastoresResponse1> AddDatastoresAsync(AddDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultReplicationProviderFault), Action = "urn:srm0/12.0", Name="SrmFaultReplicationProviderFaultFault")]
        [FaultContract(typeof(ConcurrentAccess), Action = "urn:srm0/12.0", Name="ConcurrentAccessFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveDatastoresResponse1 RemoveDatastores(RemoveDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveDatastoresResponse1> RemoveDatastoresAsync(RemoveDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(NotSupported), Action = "urn:srm0/12.0", Name="NotSupportedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CheckConfiguredResponse1 CheckConfigured(CheckConfiguredRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CheckConfiguredResponse1> CheckConfiguredAsync(CheckConfiguredRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetPlaceholderVmInfoResponse1 GetPlaceholderVmInfo(GetPlaceholderVmInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetPlaceholderVmInfoResponse1> GetPlaceholderVmInfoAsync(GetPlaceholderVmInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecreatePlaceholder_TaskResponse1 RecreatePlaceholder_Task(RecreatePlaceholder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecreatePlaceholder_TaskResponse1> RecreatePlaceholder_TaskAsync(RecreatePlaceholder_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRecoveryLocationSettingsResponse1 GetRecoveryLocationSettings(GetRecoveryLocationSettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRecoveryLocationSettingsResponse1> GetRecoveryLocationSettingsAsync(GetRecoveryLocationSettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ReconfigureRecoveryLocationSettings_TaskResponse1 ReconfigureRecoveryLocationSettings_Task(ReconfigureRecoveryLocationSettings_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ReconfigureRecoveryLocationSettings_TaskResponse1> ReconfigureRecoveryLocationSettings_TaskAsync(ReconfigureRecoveryLocationSettings_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListChildProtectionGroupFoldersResponse ListChildProtectionGroupFolders(ListChildProtectionGroupFoldersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListChildProtectionGroupFoldersResponse> ListChildProtectionGroupFoldersAsync(ListChildProtectionGroupFoldersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListChildProtectionGroupsResponse ListChildProtectionGroups(ListChildProtectionGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListChildProtectionGroupsResponse> ListChildProtectionGroupsAsync(ListChildProtectionGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultProtectionGroupNotFound), Action = "urn:srm0/12.0", Name="SrmFaultProtectionGroupNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetProtectionGroupResponse1 GetProtectionGroup(GetProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetProtectionGroupResponse1> GetProtectionGroupAsync(GetProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetTasksResponse GetTasks(GetTasksRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetTasksResponse> GetTasksAsync(GetTasksRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsCompleteResponse1 IsComplete(IsCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsCompleteResponse1> IsCompleteAsync(IsCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetResultResponse GetResult(GetResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetResultResponse> GetResultAsync(GetResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetProtectionStatusResponse GetProtectionStatus(GetProtectionStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetProtectionStatusResponse> GetProtectionStatusAsync(GetProtectionStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRecoveryPlanRootFolderResponse1 GetRecoveryPlanRootFolder(GetRecoveryPlanRootFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRecoveryPlanRootFolderResponse1> GetRecoveryPlanRootFolderAsync(GetRecoveryPlanRootFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListPlansResponse ListPlans(ListPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListPlansResponse> ListPlansAsync(ListPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetHistoryResponse1 GetHistory(GetHistoryRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetHistoryResponse1> GetHistoryAsync(GetHistoryRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        MovePlan_TaskResponse1 MovePlan_Task(MovePlan_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<MovePlan_TaskResponse1> MovePlan_TaskAsync(MovePlan_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDirectionError), Action = "urn:srm0/12.0", Name="SrmFaultDirectionErrorFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultProtectionGroupNotFound), Action = "urn:srm0/12.0", Name="SrmFaultProtectionGroupNotFoundFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateRecoveryPlanResponse1 CreateRecoveryPlan(CreateRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateRecoveryPlanResponse1> CreateRecoveryPlanAsync(CreateRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        DeleteRecoveryPlanResponse1 DeleteRecoveryPlan(DeleteRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<DeleteRecoveryPlanResponse1> DeleteRecoveryPlanAsync(DeleteRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanGetInfoResponse1 RecoveryPlanGetInfo(RecoveryPlanGetInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanGetInfoResponse1> RecoveryPlanGetInfoAsync(RecoveryPlanGetInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanGetParentFolderResponse1 RecoveryPlanGetParentFolder(RecoveryPlanGetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanGetParentFolderResponse1> RecoveryPlanGetParentFolderAsync(RecoveryPlanGetParentFolderRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanGetPeerResponse1 RecoveryPlanGetPeer(RecoveryPlanGetPeerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanGetPeerResponse1> RecoveryPlanGetPeerAsync(RecoveryPlanGetPeerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanGetLocationResponse1 RecoveryPlanGetLocation(RecoveryPlanGetLocationRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanGetLocationResponse1> RecoveryPlanGetLocationAsync(RecoveryPlanGetLocationRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        StartEx_TaskResponse1 StartEx_Task(StartEx_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<StartEx_TaskResponse1> StartEx_TaskAsync(StartEx_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        StartResponse1 Start(StartRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<StartResponse1> StartAsync(StartRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CancelResponse1 Cancel(CancelRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CancelResponse1> CancelAsync(CancelRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListPromptsResponse ListPrompts(ListPromptsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListPromptsResponse> ListPromptsAsync(ListPromptsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidState), Action = "urn:srm0/12.0", Name="SrmFaultInvalidStateFault")]
        [FaultContract(typeof(SrmFaultPromptNotFound), Action = "urn:srm0/12.0", Name="SrmFaultPromptNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AnswerPromptResponse1 AnswerPrompt(AnswerPromptRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AnswerPromptResponse1> AnswerPromptAsync(AnswerPromptRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(SrmFaultVmNotFoundInRecoveryPlan), Action = "urn:srm0/12.0", Name="SrmFaultVmNotFoundInRecoveryPlanFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRecoverySettingsResponse1 GetRecoverySettings(GetRecoverySettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRecoverySettingsResponse1> GetRecoverySettingsAsync(GetRecoverySettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultDependencyConflict), Action = "urn:srm0/12.0", Name="SrmFaultDependencyConflictFault")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanLocked), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanLockedFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(SrmFaultVersionConflict), Action = "urn:srm0/12.0", Name="SrmFaultVersionConflictFault")]
        [FaultContract(typeof(SrmFaultVmNotFoundInRecoveryPlan), Action = "urn:srm0/12.0", Name="SrmFaultVmNotFoundInRecoveryPlanFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SetRecoverySettingsResponse1 SetRecoverySettings(SetRecoverySettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SetRecoverySettingsResponse1> SetRecoverySettingsAsync(SetRecoverySettingsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultProtectionGroupNotFound), Action = "urn:srm0/12.0", Name="SrmFaultProtectionGroupNotFoundFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanLocked), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanLockedFault")]
        [FaultContract(typeof(SrmFaultVersionConflict), Action = "urn:srm0/12.0", Name="SrmFaultVersionConflictFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddProtectionGroupResponse1 AddProtectionGroup(AddProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddProtectionGroupResponse1> AddProtectionGroupAsync(AddProtectionGroupRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultProtectionGroupNotFound), Action = "urn:srm0/12.0", Name="SrmFaultProtectionGroupNotFoundFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanLocked), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanLockedFault")]
        [FaultContract(typeof(SrmFaultVersionConflict), Action = "urn:srm0/12.0", Name="SrmFaultVersionConflictFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveProtectionGroupFromRecoveryPlanResponse1 RemoveProtectionGroupFromRecoveryPlan(RemoveProtectionGroupFromRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveProtectionGroupFromRecoveryPlanResponse1> RemoveProtectionGroupFromRecoveryPlanAsync(RemoveProtectionGroupFromRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultInvalidPrimaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultInvalidPrimaryNetworkFault")]
        [FaultContract(typeof(SrmFaultInvalidSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultInvalidSecondaryNetworkFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanLocked), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanLockedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(SrmFaultUnknownPrimaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownPrimaryNetworkFault")]
        [FaultContract(typeof(SrmFaultUnknownSecondaryNetwork), Action = "urn:srm0/12.0", Name="SrmFaultUnknownSecondaryNetworkFault")]
        [FaultContract(typeof(SrmFaultVersionConflict), Action = "urn:srm0/12.0", Name="SrmFaultVersionConflictFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        AddTestNetworkMappingToRecoveryPlanResponse1 AddTestNetworkMappingToRecoveryPlan(AddTestNetworkMappingToRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<AddTestNetworkMappingToRecoveryPlanResponse1> AddTestNetworkMappingToRecoveryPlanAsync(AddTestNetworkMappingToRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultNetworkNotFound), Action = "urn:srm0/12.0", Name="SrmFaultNetworkNotFoundFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultRecoveryPlanLocked), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanLockedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotAuthenticated), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotAuthenticatedFault")]
        [FaultContract(typeof(SrmFaultVersionConflict), Action = "urn:srm0/12.0", Name="SrmFaultVersionConflictFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveTestNetworkMappingFromRecoveryPlanResponse1 RemoveTestNetworkMappingFromRecoveryPlan(RemoveTestNetworkMappingFromRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveTestNetworkMappingFromRecoveryPlanResponse1> RemoveTestNetworkMappingFromRecoveryPlanAsync(RemoveTestNetworkMappingFromRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RecoveryPlanHasRunningTaskResponse1 RecoveryPlanHasRunningTask(RecoveryPlanHasRunningTaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RecoveryPlanHasRunningTaskResponse1> RecoveryPlanHasRunningTaskAsync(RecoveryPlanHasRunningTaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListChildRecoveryPlanFoldersResponse ListChildRecoveryPlanFolders(ListChildRecoveryPlanFoldersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListChildRecoveryPlanFoldersResponse> ListChildRecoveryPlanFoldersAsync(ListChildRecoveryPlanFoldersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ListChildRecoveryPlansResponse ListChildRecoveryPlans(ListChildRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ListChildRecoveryPlansResponse> ListChildRecoveryPlansAsync(ListChildRecoveryPlansRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRecoveryPlanNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryPlanNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRecoveryPlanResponse1 GetRecoveryPlan(GetRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRecoveryPlanResponse1> GetRecoveryPlanAsync(GetRecoveryPlanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetResultCountResponse1 GetResultCount(GetResultCountRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetResultCountResponse1> GetResultCountAsync(GetResultCountRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRecoveryResultResponse GetRecoveryResult(GetRecoveryResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRecoveryResultResponse> GetRecoveryResultAsync(GetRecoveryResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRecoveryResultNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryResultNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetResultLengthResponse1 GetResultLength(GetResultLengthRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetResultLengthResponse1> GetResultLengthAsync(GetResultLengthRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRecoveryResultNotFound), Action = "urn:srm0/12.0", Name="SrmFaultRecoveryResultNotFoundFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RetrieveStatusResponse RetrieveStatus(RetrieveStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RetrieveStatusResponse> RetrieveStatusAsync(RetrieveStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsRemoveProtectionGroupCompleteResponse1 IsRemoveProtectionGroupComplete(IsRemoveProtectionGroupCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsRemoveProtectionGroupCompleteResponse1> IsRemoveProtectionGroupCompleteAsync(IsRemoveProtectionGroupCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetRemoveProtectionGroupResultResponse GetRemoveProtectionGroupResult(GetRemoveProtectionGroupResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetRemoveProtectionGroupResultResponse> GetRemoveProtectionGroupResultAsync(GetRemoveProtectionGroupResultRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetOwnerResponse1 GetOwner(GetOwnerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetOwnerResponse1> GetOwnerAsync(GetOwnerRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        QueryReplicatedRdmsResponse QueryReplicatedRdms(QueryReplicatedRdmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<QueryReplicatedRdmsResponse> QueryReplicatedRdmsAsync(QueryReplicatedRdmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDevicesResponse GetDevices(GetDevicesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDevicesResponse> GetDevicesAsync(GetDevicesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDeviceGroupsResponse GetDeviceGroups(GetDeviceGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDeviceGroupsResponse> GetDeviceGroupsAsync(GetDeviceGroupsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetReplicatedDatastoresResponse GetReplicatedDatastores(GetReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetReplicatedDatastoresResponse> GetReplicatedDatastoresAsync(GetReplicatedDatastoresRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDeviceDiscoveryStatusResponse1 GetDeviceDiscoveryStatus(GetDeviceDiscoveryStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDeviceDiscoveryStatusResponse1> GetDeviceDiscoveryStatusAsync(GetDeviceDiscoveryStatusRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RetrieveContentResponse1 RetrieveContent(RetrieveContentRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RetrieveContentResponse1> RetrieveContentAsync(RetrieveContentRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginLocaleResponse1 SrmLoginLocale(SrmLoginLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginLocaleResponse1> SrmLoginLocaleAsync(SrmLoginLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginByTokenLocaleResponse1 SrmLoginByTokenLocale(SrmLoginByTokenLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginByTokenLocaleResponse1> SrmLoginByTokenLocaleAsync(SrmLoginByTokenLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginSitesResponse1 SrmLoginSites(SrmLoginSitesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginSitesResponse1> SrmLoginSitesAsync(SrmLoginSitesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultNoPermission), Action = "urn:srm0/12.0", Name="SrmFaultNoPermissionFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginSitesByTokenResponse1 SrmLoginSitesByToken(SrmLoginSitesByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginSitesByTokenResponse1> SrmLoginSitesByTokenAsync(SrmLoginSitesByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginRemoteSiteResponse1 SrmLoginRemoteSite(SrmLoginRemoteSiteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginRemoteSiteResponse1> SrmLoginRemoteSiteAsync(SrmLoginRemoteSiteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultAlreadyLoggedInFault), Action = "urn:srm0/12.0", Name="SrmFaultAlreadyLoggedInFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionDownFault), Action = "urn:srm0/12.0", Name="SrmFaultConnectionDownFaultFault")]
        [FaultContract(typeof(SrmFaultConnectionLimitReached), Action = "urn:srm0/12.0", Name="SrmFaultConnectionLimitReachedFault")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(InvalidLocale), Action = "urn:srm0/12.0", Name="InvalidLocaleFault")]
        [FaultContract(typeof(InvalidLogin), Action = "urn:srm0/12.0", Name="InvalidLoginFault")]
        [FaultContract(typeof(NotAuthenticated), Action = "urn:srm0/12.0", Name="NotAuthenticatedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLoginRemoteSiteByTokenResponse1 SrmLoginRemoteSiteByToken(SrmLoginRemoteSiteByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLoginRemoteSiteByTokenResponse1> SrmLoginRemoteSiteByTokenAsync(SrmLoginRemoteSiteByTokenRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(NotAuthenticated), Action = "urn:srm0/12.0", Name="NotAuthenticatedFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        SrmLogoutLocaleResponse1 SrmLogoutLocale(SrmLogoutLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<SrmLogoutLocaleResponse1> SrmLogoutLocaleAsync(SrmLogoutLocaleRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetSolutionUserInfoResponse1 GetSolutionUserInfo(GetSolutionUserInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetSolutionUserInfoResponse1> GetSolutionUserInfoAsync(GetSolutionUserInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetPairedSiteResponse1 GetPairedSite(GetPairedSiteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetPairedSiteResponse1> GetPairedSiteAsync(GetPairedSiteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultRemoteSiteNotEnabled), Action = "urn:srm0/12.0", Name="SrmFaultRemoteSiteNotEnabledFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetPairedSiteSolutionUserInfoResponse1 GetPairedSiteSolutionUserInfo(GetPairedSiteSolutionUserInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetPairedSiteSolutionUserInfoResponse1> GetPairedSiteSolutionUserInfoAsync(GetPairedSiteSolutionUserInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetSiteNameResponse1 GetSiteName(GetSiteNameRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetSiteNameResponse1> GetSiteNameAsync(GetSiteNameRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetLocalSiteInfoResponse1 GetLocalSiteInfo(GetLocalSiteInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetLocalSiteInfoResponse1> GetLocalSiteInfoAsync(GetLocalSiteInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetLicenseInfoResponse1 GetLicenseInfo(GetLicenseInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetLicenseInfoResponse1> GetLicenseInfoAsync(GetLicenseInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmSiteFaultSitePairingFault), Action = "urn:srm0/12.0", Name="SrmSiteFaultSitePairingFaultFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ProbeSslResponse ProbeSsl(ProbeSslRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ProbeSslResponse> ProbeSslAsync(ProbeSslRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        PairSrm_TaskResponse1 PairSrm_Task(PairSrm_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<PairSrm_TaskResponse1> PairSrm_TaskAsync(PairSrm_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        BreakPairing_TaskResponse1 BreakPairing_Task(BreakPairing_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<BreakPairing_TaskResponse1> BreakPairing_TaskAsync(BreakPairing_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultInvalidArgument), Action = "urn:srm0/12.0", Name="SrmFaultInvalidArgumentFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ReconfigureConnection_TaskResponse1 ReconfigureConnection_Task(ReconfigureConnection_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ReconfigureConnection_TaskResponse1> ReconfigureConnection_TaskAsync(ReconfigureConnection_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        DiscoverDevicesResponse1 DiscoverDevices(DiscoverDevicesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<DiscoverDevicesResponse1> DiscoverDevicesAsync(DiscoverDevicesRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        QueryArrayManagersResponse QueryArrayManagers(QueryArrayManagersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<QueryArrayManagersResponse> QueryArrayManagersAsync(QueryArrayManagersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(SrmFaultStorageAdapterNotFound), Action = "urn:srm0/12.0", Name="SrmFaultStorageAdapterNotFoundFault")]
        [FaultContract(typeof(SrmFaultStringArgumentTooLong), Action = "urn:srm0/12.0", Name="SrmFaultStringArgumentTooLongFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        CreateArrayManager_TaskResponse1 CreateArrayManager_Task(CreateArrayManager_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<CreateArrayManager_TaskResponse1> CreateArrayManager_TaskAsync(CreateArrayManager_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        QueryStorageAdaptersResponse QueryStorageAdapters(QueryStorageAdaptersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<QueryStorageAdaptersResponse> QueryStorageAdaptersAsync(QueryStorageAdaptersRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RemoveArrayManager_TaskResponse1 RemoveArrayManager_Task(RemoveArrayManager_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RemoveArrayManager_TaskResponse1> RemoveArrayManager_TaskAsync(RemoveArrayManager_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(TaskInProgress), Action = "urn:srm0/12.0", Name="TaskInProgressFault")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        ReloadAdapters_TaskResponse1 ReloadAdapters_Task(ReloadAdapters_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<ReloadAdapters_TaskResponse1> ReloadAdapters_TaskAsync(ReloadAdapters_TaskRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        FetchInfoResponse1 FetchInfo(FetchInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<FetchInfoResponse1> FetchInfoAsync(FetchInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetAdapterConnectionSpecResponse GetAdapterConnectionSpec(GetAdapterConnectionSpecRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetAdapterConnectionSpecResponse> GetAdapterConnectionSpecAsync(GetAdapterConnectionSpecRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        IsSrmExtApiTaskCompleteResponse1 IsSrmExtApiTaskComplete(IsSrmExtApiTaskCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<IsSrmExtApiTaskCompleteResponse1> IsSrmExtApiTaskCompleteAsync(IsSrmExtApiTaskCompleteRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetSrmExtApiTaskInfoResponse1 GetSrmExtApiTaskInfo(GetSrmExtApiTaskInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetSrmExtApiTaskInfoResponse1> GetSrmExtApiTaskInfoAsync(GetSrmExtApiTaskInfoRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetDomainsResponse GetDomains(GetDomainsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetDomainsResponse> GetDomainsAsync(GetDomainsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        GetUnprotectedVmsResponse GetUnprotectedVms(GetUnprotectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<GetUnprotectedVmsResponse> GetUnprotectedVmsAsync(GetUnprotectedVmsRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        [FaultContract(typeof(RuntimeFault), Action = "urn:srm0/12.0", Name="RuntimeFaultFault")]
        RescanResponse1 Rescan(RescanRequest request);

        [OperationContract(Action = "urn:srm0/12.0", ReplyAction = "*")]
        Task<RescanResponse1> RescanAsync(RescanRequest request);
    }
}
