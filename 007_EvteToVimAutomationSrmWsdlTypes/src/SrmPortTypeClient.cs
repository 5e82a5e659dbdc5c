namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SrmPortTypeClient : System.ServiceModel.ClientBase<SrmPortType>, SrmPortType {
        public SrmPortTypeClient() {
        }
        
        public SrmPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public QueryReplicatedArrayPairsResponse QueryReplicatedArrayPairs(QueryReplicatedArrayPairsRequest request) {
            return base.Channel.QueryReplicatedArrayPairs(request);
        }
        
        public System.Threading.Tasks.Task<QueryReplicatedArrayPairsResponse> QueryReplicatedArrayPairsAsync(QueryReplicatedArrayPairsRequest request) {
            return base.Channel.QueryReplicatedArrayPairsAsync(request);
        }
        
        public ReadInfoResponse1 ReadInfo(ReadInfoRequest request) {
            return base.Channel.ReadInfo(request);
        }
        
        public System.Threading.Tasks.Task<ReadInfoResponse1> ReadInfoAsync(ReadInfoRequest request) {
            return base.Channel.ReadInfoAsync(request);
        }
        
        public GetArrayInfoResponse GetArrayInfo(GetArrayInfoRequest request) {
            return base.Channel.GetArrayInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetArrayInfoResponse> GetArrayInfoAsync(GetArrayInfoRequest request) {
            return base.Channel.GetArrayInfoAsync(request);
        }
        
        public GetAdapterResponse1 GetAdapter(GetAdapterRequest request) {
            return base.Channel.GetAdapter(request);
        }
        
        public System.Threading.Tasks.Task<GetAdapterResponse1> GetAdapterAsync(GetAdapterRequest request) {
            return base.Channel.GetAdapterAsync(request);
        }
        
        public AddArrayPair_TaskResponse1 AddArrayPair_Task(AddArrayPair_TaskRequest request) {
            return base.Channel.AddArrayPair_Task(request);
        }
        
        public System.Threading.Tasks.Task<AddArrayPair_TaskResponse1> AddArrayPair_TaskAsync(AddArrayPair_TaskRequest request) {
            return base.Channel.AddArrayPair_TaskAsync(request);
        }
        
        public RemoveArrayPair_TaskResponse1 RemoveArrayPair_Task(RemoveArrayPair_TaskRequest request) {
            return base.Channel.RemoveArrayPair_Task(request);
        }
        
        public System.Threading.Tasks.Task<RemoveArrayPair_TaskResponse1> RemoveArrayPair_TaskAsync(RemoveArrayPair_TaskRequest request) {
            return base.Channel.RemoveArrayPair_TaskAsync(request);
        }
        
        public DiscoverArrays_TaskResponse1 DiscoverArrays_Task(DiscoverArrays_TaskRequest request) {
            return base.Channel.DiscoverArrays_Task(request);
        }
        
        public System.Threading.Tasks.Task<DiscoverArrays_TaskResponse1> DiscoverArrays_TaskAsync(DiscoverArrays_TaskRequest request) {
            return base.Channel.DiscoverArrays_TaskAsync(request);
        }
        
        public ArrayManagerReconfigure_TaskResponse1 ArrayManagerReconfigure_Task(ArrayManagerReconfigure_TaskRequest request) {
            return base.Channel.ArrayManagerReconfigure_Task(request);
        }
        
        public System.Threading.Tasks.Task<ArrayManagerReconfigure_TaskResponse1> ArrayManagerReconfigure_TaskAsync(ArrayManagerReconfigure_TaskRequest request) {
            return base.Channel.ArrayManagerReconfigure_TaskAsync(request);
        }
        
        public GetArrayDiscoveryStatusResponse1 GetArrayDiscoveryStatus(GetArrayDiscoveryStatusRequest request) {
            return base.Channel.GetArrayDiscoveryStatus(request);
        }
        
        public System.Threading.Tasks.Task<GetArrayDiscoveryStatusResponse1> GetArrayDiscoveryStatusAsync(GetArrayDiscoveryStatusRequest request) {
            return base.Channel.GetArrayDiscoveryStatusAsync(request);
        }
        
        public SetAutoprotectUserResponse1 SetAutoprotectUser(SetAutoprotectUserRequest request) {
            return base.Channel.SetAutoprotectUser(request);
        }
        
        public System.Threading.Tasks.Task<SetAutoprotectUserResponse1> SetAutoprotectUserAsync(SetAutoprotectUserRequest request) {
            return base.Channel.SetAutoprotectUserAsync(request);
        }
        
        public GetAutoprotectUserResponse1 GetAutoprotectUser(GetAutoprotectUserRequest request) {
            return base.Channel.GetAutoprotectUser(request);
        }
        
        public System.Threading.Tasks.Task<GetAutoprotectUserResponse1> GetAutoprotectUserAsync(GetAutoprotectUserRequest request) {
            return base.Channel.GetAutoprotectUserAsync(request);
        }
        
        public SetDefaultAutoprotectUserResponse1 SetDefaultAutoprotectUser(SetDefaultAutoprotectUserRequest request) {
            return base.Channel.SetDefaultAutoprotectUser(request);
        }
        
        public System.Threading.Tasks.Task<SetDefaultAutoprotectUserResponse1> SetDefaultAutoprotectUserAsync(SetDefaultAutoprotectUserRequest request) {
            return base.Channel.SetDefaultAutoprotectUserAsync(request);
        }
        
        public IsActiveResponse1 IsActive(IsActiveRequest request) {
            return base.Channel.IsActive(request);
        }
        
        public System.Threading.Tasks.Task<IsActiveResponse1> IsActiveAsync(IsActiveRequest request) {
            return base.Channel.IsActiveAsync(request);
        }
        
        public IsCreateProtectionGroupCompleteResponse1 IsCreateProtectionGroupComplete(IsCreateProtectionGroupCompleteRequest request) {
            return base.Channel.IsCreateProtectionGroupComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsCreateProtectionGroupCompleteResponse1> IsCreateProtectionGroupCompleteAsync(IsCreateProtectionGroupCompleteRequest request) {
            return base.Channel.IsCreateProtectionGroupCompleteAsync(request);
        }
        
        public GetCreateProtectionGroupResultResponse1 GetCreateProtectionGroupResult(GetCreateProtectionGroupResultRequest request) {
            return base.Channel.GetCreateProtectionGroupResult(request);
        }
        
        public System.Threading.Tasks.Task<GetCreateProtectionGroupResultResponse1> GetCreateProtectionGroupResultAsync(GetCreateProtectionGroupResultRequest request) {
            return base.Channel.GetCreateProtectionGroupResultAsync(request);
        }
        
        public GetNewProtectionGroupResponse1 GetNewProtectionGroup(GetNewProtectionGroupRequest request) {
            return base.Channel.GetNewProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<GetNewProtectionGroupResponse1> GetNewProtectionGroupAsync(GetNewProtectionGroupRequest request) {
            return base.Channel.GetNewProtectionGroupAsync(request);
        }
        
        public IsCreateRecoveryPlanCompleteResponse1 IsCreateRecoveryPlanComplete(IsCreateRecoveryPlanCompleteRequest request) {
            return base.Channel.IsCreateRecoveryPlanComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsCreateRecoveryPlanCompleteResponse1> IsCreateRecoveryPlanCompleteAsync(IsCreateRecoveryPlanCompleteRequest request) {
            return base.Channel.IsCreateRecoveryPlanCompleteAsync(request);
        }
        
        public GetCreateRecovryPlanFailureResponse1 GetCreateRecovryPlanFailure(GetCreateRecovryPlanFailureRequest request) {
            return base.Channel.GetCreateRecovryPlanFailure(request);
        }
        
        public System.Threading.Tasks.Task<GetCreateRecovryPlanFailureResponse1> GetCreateRecovryPlanFailureAsync(GetCreateRecovryPlanFailureRequest request) {
            return base.Channel.GetCreateRecovryPlanFailureAsync(request);
        }
        
        public GetNewRecoveryPlanResponse1 GetNewRecoveryPlan(GetNewRecoveryPlanRequest request) {
            return base.Channel.GetNewRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<GetNewRecoveryPlanResponse1> GetNewRecoveryPlanAsync(GetNewRecoveryPlanRequest request) {
            return base.Channel.GetNewRecoveryPlanAsync(request);
        }
        
        public IsDeleteRecoveryPlanCompleteResponse1 IsDeleteRecoveryPlanComplete(IsDeleteRecoveryPlanCompleteRequest request) {
            return base.Channel.IsDeleteRecoveryPlanComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsDeleteRecoveryPlanCompleteResponse1> IsDeleteRecoveryPlanCompleteAsync(IsDeleteRecoveryPlanCompleteRequest request) {
            return base.Channel.IsDeleteRecoveryPlanCompleteAsync(request);
        }
        
        public GetDeleteRecovryPlanFailureResponse1 GetDeleteRecovryPlanFailure(GetDeleteRecovryPlanFailureRequest request) {
            return base.Channel.GetDeleteRecovryPlanFailure(request);
        }
        
        public System.Threading.Tasks.Task<GetDeleteRecovryPlanFailureResponse1> GetDeleteRecovryPlanFailureAsync(GetDeleteRecovryPlanFailureRequest request) {
            return base.Channel.GetDeleteRecovryPlanFailureAsync(request);
        }
        
        public SrmLoginResponse1 SrmLogin(SrmLoginRequest request) {
            return base.Channel.SrmLogin(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginResponse1> SrmLoginAsync(SrmLoginRequest request) {
            return base.Channel.SrmLoginAsync(request);
        }
        
        public SrmLoginByTokenResponse1 SrmLoginByToken(SrmLoginByTokenRequest request) {
            return base.Channel.SrmLoginByToken(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginByTokenResponse1> SrmLoginByTokenAsync(SrmLoginByTokenRequest request) {
            return base.Channel.SrmLoginByTokenAsync(request);
        }
        
        public SrmLogoutResponse1 SrmLogout(SrmLogoutRequest request) {
            return base.Channel.SrmLogout(request);
        }
        
        public System.Threading.Tasks.Task<SrmLogoutResponse1> SrmLogoutAsync(SrmLogoutRequest request) {
            return base.Channel.SrmLogoutAsync(request);
        }
        
        public GetApiVersionResponse1 GetApiVersion(GetApiVersionRequest request) {
            return base.Channel.GetApiVersion(request);
        }
        
        public System.Threading.Tasks.Task<GetApiVersionResponse1> GetApiVersionAsync(GetApiVersionRequest request) {
            return base.Channel.GetApiVersionAsync(request);
        }
        
        public ListRecoveryPlansResponse ListRecoveryPlans(ListRecoveryPlansRequest request) {
            return base.Channel.ListRecoveryPlans(request);
        }
        
        public System.Threading.Tasks.Task<ListRecoveryPlansResponse> ListRecoveryPlansAsync(ListRecoveryPlansRequest request) {
            return base.Channel.ListRecoveryPlansAsync(request);
        }
        
        public RecoveryPlanSettingsResponse1 RecoveryPlanSettings(RecoveryPlanSettingsRequest request) {
            return base.Channel.RecoveryPlanSettings(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanSettingsResponse1> RecoveryPlanSettingsAsync(RecoveryPlanSettingsRequest request) {
            return base.Channel.RecoveryPlanSettingsAsync(request);
        }
        
        public RecoveryPlanStartResponse1 RecoveryPlanStart(RecoveryPlanStartRequest request) {
            return base.Channel.RecoveryPlanStart(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanStartResponse1> RecoveryPlanStartAsync(RecoveryPlanStartRequest request) {
            return base.Channel.RecoveryPlanStartAsync(request);
        }
        
        public RecoveryPlanPauseResponse1 RecoveryPlanPause(RecoveryPlanPauseRequest request) {
            return base.Channel.RecoveryPlanPause(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanPauseResponse1> RecoveryPlanPauseAsync(RecoveryPlanPauseRequest request) {
            return base.Channel.RecoveryPlanPauseAsync(request);
        }
        
        public RecoveryPlanResumeResponse1 RecoveryPlanResume(RecoveryPlanResumeRequest request) {
            return base.Channel.RecoveryPlanResume(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanResumeResponse1> RecoveryPlanResumeAsync(RecoveryPlanResumeRequest request) {
            return base.Channel.RecoveryPlanResumeAsync(request);
        }
        
        public RecoveryPlanCancelResponse1 RecoveryPlanCancel(RecoveryPlanCancelRequest request) {
            return base.Channel.RecoveryPlanCancel(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanCancelResponse1> RecoveryPlanCancelAsync(RecoveryPlanCancelRequest request) {
            return base.Channel.RecoveryPlanCancelAsync(request);
        }
        
        public RecoveryPlanAnswerPromptResponse1 RecoveryPlanAnswerPrompt(RecoveryPlanAnswerPromptRequest request) {
            return base.Channel.RecoveryPlanAnswerPrompt(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanAnswerPromptResponse1> RecoveryPlanAnswerPromptAsync(RecoveryPlanAnswerPromptRequest request) {
            return base.Channel.RecoveryPlanAnswerPromptAsync(request);
        }
        
        public GetFinalStatusResponse GetFinalStatus(GetFinalStatusRequest request) {
            return base.Channel.GetFinalStatus(request);
        }
        
        public System.Threading.Tasks.Task<GetFinalStatusResponse> GetFinalStatusAsync(GetFinalStatusRequest request) {
            return base.Channel.GetFinalStatusAsync(request);
        }
        
        public IsDiscoverDevicesTaskCompleteResponse1 IsDiscoverDevicesTaskComplete(IsDiscoverDevicesTaskCompleteRequest request) {
            return base.Channel.IsDiscoverDevicesTaskComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsDiscoverDevicesTaskCompleteResponse1> IsDiscoverDevicesTaskCompleteAsync(IsDiscoverDevicesTaskCompleteRequest request) {
            return base.Channel.IsDiscoverDevicesTaskCompleteAsync(request);
        }
        
        public GetDiscoverDevicesTaskFailuresResponse GetDiscoverDevicesTaskFailures(GetDiscoverDevicesTaskFailuresRequest request) {
            return base.Channel.GetDiscoverDevicesTaskFailures(request);
        }
        
        public System.Threading.Tasks.Task<GetDiscoverDevicesTaskFailuresResponse> GetDiscoverDevicesTaskFailuresAsync(GetDiscoverDevicesTaskFailuresRequest request) {
            return base.Channel.GetDiscoverDevicesTaskFailuresAsync(request);
        }
        
        public GetNameResponse1 GetName(GetNameRequest request) {
            return base.Channel.GetName(request);
        }
        
        public System.Threading.Tasks.Task<GetNameResponse1> GetNameAsync(GetNameRequest request) {
            return base.Channel.GetNameAsync(request);
        }
        
        public GetParentFolderResponse1 GetParentFolder(GetParentFolderRequest request) {
            return base.Channel.GetParentFolder(request);
        }
        
        public System.Threading.Tasks.Task<GetParentFolderResponse1> GetParentFolderAsync(GetParentFolderRequest request) {
            return base.Channel.GetParentFolderAsync(request);
        }
        
        public GetChildTypeResponse GetChildType(GetChildTypeRequest request) {
            return base.Channel.GetChildType(request);
        }
        
        public System.Threading.Tasks.Task<GetChildTypeResponse> GetChildTypeAsync(GetChildTypeRequest request) {
            return base.Channel.GetChildTypeAsync(request);
        }
        
        public SrmFolder_CreateFolder_TaskResponse1 SrmFolder_CreateFolder_Task(SrmFolder_CreateFolder_TaskRequest request) {
            return base.Channel.SrmFolder_CreateFolder_Task(request);
        }
        
        public System.Threading.Tasks.Task<SrmFolder_CreateFolder_TaskResponse1> SrmFolder_CreateFolder_TaskAsync(SrmFolder_CreateFolder_TaskRequest request) {
            return base.Channel.SrmFolder_CreateFolder_TaskAsync(request);
        }
        
        public MoveFolder_TaskResponse1 MoveFolder_Task(MoveFolder_TaskRequest request) {
            return base.Channel.MoveFolder_Task(request);
        }
        
        public System.Threading.Tasks.Task<MoveFolder_TaskResponse1> MoveFolder_TaskAsync(MoveFolder_TaskRequest request) {
            return base.Channel.MoveFolder_TaskAsync(request);
        }
        
        public DestroyFolder_TaskResponse1 DestroyFolder_Task(DestroyFolder_TaskRequest request) {
            return base.Channel.DestroyFolder_Task(request);
        }
        
        public System.Threading.Tasks.Task<DestroyFolder_TaskResponse1> DestroyFolder_TaskAsync(DestroyFolder_TaskRequest request) {
            return base.Channel.DestroyFolder_TaskAsync(request);
        }
        
        public RenameFolder_TaskResponse1 RenameFolder_Task(RenameFolder_TaskRequest request) {
            return base.Channel.RenameFolder_Task(request);
        }
        
        public System.Threading.Tasks.Task<RenameFolder_TaskResponse1> RenameFolder_TaskAsync(RenameFolder_TaskRequest request) {
            return base.Channel.RenameFolder_TaskAsync(request);
        }
        
        public AddFolderMappingResponse1 AddFolderMapping(AddFolderMappingRequest request) {
            return base.Channel.AddFolderMapping(request);
        }
        
        public System.Threading.Tasks.Task<AddFolderMappingResponse1> AddFolderMappingAsync(AddFolderMappingRequest request) {
            return base.Channel.AddFolderMappingAsync(request);
        }
        
        public AddNetworkMappingResponse1 AddNetworkMapping(AddNetworkMappingRequest request) {
            return base.Channel.AddNetworkMapping(request);
        }
        
        public System.Threading.Tasks.Task<AddNetworkMappingResponse1> AddNetworkMappingAsync(AddNetworkMappingRequest request) {
            return base.Channel.AddNetworkMappingAsync(request);
        }
        
        public AddResourcePoolMappingResponse1 AddResourcePoolMapping(AddResourcePoolMappingRequest request) {
            return base.Channel.AddResourcePoolMapping(request);
        }
        
        public System.Threading.Tasks.Task<AddResourcePoolMappingResponse1> AddResourcePoolMappingAsync(AddResourcePoolMappingRequest request) {
            return base.Channel.AddResourcePoolMappingAsync(request);
        }
        
        public AddTestNetworkMappingResponse1 AddTestNetworkMapping(AddTestNetworkMappingRequest request) {
            return base.Channel.AddTestNetworkMapping(request);
        }
        
        public System.Threading.Tasks.Task<AddTestNetworkMappingResponse1> AddTestNetworkMappingAsync(AddTestNetworkMappingRequest request) {
            return base.Channel.AddTestNetworkMappingAsync(request);
        }
        
        public RemoveFolderMappingResponse1 RemoveFolderMapping(RemoveFolderMappingRequest request) {
            return base.Channel.RemoveFolderMapping(request);
        }
        
        public System.Threading.Tasks.Task<RemoveFolderMappingResponse1> RemoveFolderMappingAsync(RemoveFolderMappingRequest request) {
            return base.Channel.RemoveFolderMappingAsync(request);
        }
        
        public RemoveNetworkMappingResponse1 RemoveNetworkMapping(RemoveNetworkMappingRequest request) {
            return base.Channel.RemoveNetworkMapping(request);
        }
        
        public System.Threading.Tasks.Task<RemoveNetworkMappingResponse1> RemoveNetworkMappingAsync(RemoveNetworkMappingRequest request) {
            return base.Channel.RemoveNetworkMappingAsync(request);
        }
        
        public RemoveResourcePoolMappingResponse1 RemoveResourcePoolMapping(RemoveResourcePoolMappingRequest request) {
            return base.Channel.RemoveResourcePoolMapping(request);
        }
        
        public System.Threading.Tasks.Task<RemoveResourcePoolMappingResponse1> RemoveResourcePoolMappingAsync(RemoveResourcePoolMappingRequest request) {
            return base.Channel.RemoveResourcePoolMappingAsync(request);
        }
        
        public RemoveTestNetworkMappingResponse1 RemoveTestNetworkMapping(RemoveTestNetworkMappingRequest request) {
            return base.Channel.RemoveTestNetworkMapping(request);
        }
        
        public System.Threading.Tasks.Task<RemoveTestNetworkMappingResponse1> RemoveTestNetworkMappingAsync(RemoveTestNetworkMappingRequest request) {
            return base.Channel.RemoveTestNetworkMappingAsync(request);
        }
        
        public GetFolderMappingsResponse GetFolderMappings(GetFolderMappingsRequest request) {
            return base.Channel.GetFolderMappings(request);
        }
        
        public System.Threading.Tasks.Task<GetFolderMappingsResponse> GetFolderMappingsAsync(GetFolderMappingsRequest request) {
            return base.Channel.GetFolderMappingsAsync(request);
        }
        
        public GetNetworkMappingsResponse GetNetworkMappings(GetNetworkMappingsRequest request) {
            return base.Channel.GetNetworkMappings(request);
        }
        
        public System.Threading.Tasks.Task<GetNetworkMappingsResponse> GetNetworkMappingsAsync(GetNetworkMappingsRequest request) {
            return base.Channel.GetNetworkMappingsAsync(request);
        }
        
        public GetTestNetworkMappingsResponse GetTestNetworkMappings(GetTestNetworkMappingsRequest request) {
            return base.Channel.GetTestNetworkMappings(request);
        }
        
        public System.Threading.Tasks.Task<GetTestNetworkMappingsResponse> GetTestNetworkMappingsAsync(GetTestNetworkMappingsRequest request) {
            return base.Channel.GetTestNetworkMappingsAsync(request);
        }
        
        public GetResourcePoolMappingsResponse GetResourcePoolMappings(GetResourcePoolMappingsRequest request) {
            return base.Channel.GetResourcePoolMappings(request);
        }
        
        public System.Threading.Tasks.Task<GetResourcePoolMappingsResponse> GetResourcePoolMappingsAsync(GetResourcePoolMappingsRequest request) {
            return base.Channel.GetResourcePoolMappingsAsync(request);
        }
        
        public GetIpSubnetMappingsResponse GetIpSubnetMappings(GetIpSubnetMappingsRequest request) {
            return base.Channel.GetIpSubnetMappings(request);
        }
        
        public System.Threading.Tasks.Task<GetIpSubnetMappingsResponse> GetIpSubnetMappingsAsync(GetIpSubnetMappingsRequest request) {
            return base.Channel.GetIpSubnetMappingsAsync(request);
        }
        
        public AddIpMappingResponse1 AddIpMapping(AddIpMappingRequest request) {
            return base.Channel.AddIpMapping(request);
        }
        
        public System.Threading.Tasks.Task<AddIpMappingResponse1> AddIpMappingAsync(AddIpMappingRequest request) {
            return base.Channel.AddIpMappingAsync(request);
        }
        
        public RemoveIpMappingsResponse1 RemoveIpMappings(RemoveIpMappingsRequest request) {
            return base.Channel.RemoveIpMappings(request);
        }
        
        public System.Threading.Tasks.Task<RemoveIpMappingsResponse1> RemoveIpMappingsAsync(RemoveIpMappingsRequest request) {
            return base.Channel.RemoveIpMappingsAsync(request);
        }
        
        public AddDatastore_TaskResponse1 AddDatastore_Task(AddDatastore_TaskRequest request) {
            return base.Channel.AddDatastore_Task(request);
        }
        
        public System.Threading.Tasks.Task<AddDatastore_TaskResponse1> AddDatastore_TaskAsync(AddDatastore_TaskRequest request) {
            return base.Channel.AddDatastore_TaskAsync(request);
        }
        
        public SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse1 SrmPlaceholderDatastoreManager_RemoveDatastore_Task(SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest request) {
            return base.Channel.SrmPlaceholderDatastoreManager_RemoveDatastore_Task(request);
        }
        
        public System.Threading.Tasks.Task<SrmPlaceholderDatastoreManager_RemoveDatastore_TaskResponse1> SrmPlaceholderDatastoreManager_RemoveDatastore_TaskAsync(SrmPlaceholderDatastoreManager_RemoveDatastore_TaskRequest request) {
            return base.Channel.SrmPlaceholderDatastoreManager_RemoveDatastore_TaskAsync(request);
        }
        
        public GetPlaceholderDatastoresResponse GetPlaceholderDatastores(GetPlaceholderDatastoresRequest request) {
            return base.Channel.GetPlaceholderDatastores(request);
        }
        
        public System.Threading.Tasks.Task<GetPlaceholderDatastoresResponse> GetPlaceholderDatastoresAsync(GetPlaceholderDatastoresRequest request) {
            return base.Channel.GetPlaceholderDatastoresAsync(request);
        }
        
        public GetProtectionGroupRootFolderResponse1 GetProtectionGroupRootFolder(GetProtectionGroupRootFolderRequest request) {
            return base.Channel.GetProtectionGroupRootFolder(request);
        }
        
        public System.Threading.Tasks.Task<GetProtectionGroupRootFolderResponse1> GetProtectionGroupRootFolderAsync(GetProtectionGroupRootFolderRequest request) {
            return base.Channel.GetProtectionGroupRootFolderAsync(request);
        }
        
        public ListReplicatedDatastoresResponse ListReplicatedDatastores(ListReplicatedDatastoresRequest request) {
            return base.Channel.ListReplicatedDatastores(request);
        }
        
        public System.Threading.Tasks.Task<ListReplicatedDatastoresResponse> ListReplicatedDatastoresAsync(ListReplicatedDatastoresRequest request) {
            return base.Channel.ListReplicatedDatastoresAsync(request);
        }
        
        public ListUnassignedReplicatedDatastoresResponse ListUnassignedReplicatedDatastores(ListUnassignedReplicatedDatastoresRequest request) {
            return base.Channel.ListUnassignedReplicatedDatastores(request);
        }
        
        public System.Threading.Tasks.Task<ListUnassignedReplicatedDatastoresResponse> ListUnassignedReplicatedDatastoresAsync(ListUnassignedReplicatedDatastoresRequest request) {
            return base.Channel.ListUnassignedReplicatedDatastoresAsync(request);
        }
        
        public ProtectionListProtectedDatastoresResponse ProtectionListProtectedDatastores(ProtectionListProtectedDatastoresRequest request) {
            return base.Channel.ProtectionListProtectedDatastores(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionListProtectedDatastoresResponse> ProtectionListProtectedDatastoresAsync(ProtectionListProtectedDatastoresRequest request) {
            return base.Channel.ProtectionListProtectedDatastoresAsync(request);
        }
        
        public ListProtectionGroupsResponse ListProtectionGroups(ListProtectionGroupsRequest request) {
            return base.Channel.ListProtectionGroups(request);
        }
        
        public System.Threading.Tasks.Task<ListProtectionGroupsResponse> ListProtectionGroupsAsync(ListProtectionGroupsRequest request) {
            return base.Channel.ListProtectionGroupsAsync(request);
        }
        
        public ListInventoryMappingsResponse1 ListInventoryMappings(ListInventoryMappingsRequest request) {
            return base.Channel.ListInventoryMappings(request);
        }
        
        public System.Threading.Tasks.Task<ListInventoryMappingsResponse1> ListInventoryMappingsAsync(ListInventoryMappingsRequest request) {
            return base.Channel.ListInventoryMappingsAsync(request);
        }
        
        public ListUnassignedReplicatedVmsResponse ListUnassignedReplicatedVms(ListUnassignedReplicatedVmsRequest request) {
            return base.Channel.ListUnassignedReplicatedVms(request);
        }
        
        public System.Threading.Tasks.Task<ListUnassignedReplicatedVmsResponse> ListUnassignedReplicatedVmsAsync(ListUnassignedReplicatedVmsRequest request) {
            return base.Channel.ListUnassignedReplicatedVmsAsync(request);
        }
        
        public ProtectionListProtectedVmsResponse ProtectionListProtectedVms(ProtectionListProtectedVmsRequest request) {
            return base.Channel.ProtectionListProtectedVms(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionListProtectedVmsResponse> ProtectionListProtectedVmsAsync(ProtectionListProtectedVmsRequest request) {
            return base.Channel.ProtectionListProtectedVmsAsync(request);
        }
        
        public CreateAbrProtectionGroupResponse1 CreateAbrProtectionGroup(CreateAbrProtectionGroupRequest request) {
            return base.Channel.CreateAbrProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<CreateAbrProtectionGroupResponse1> CreateAbrProtectionGroupAsync(CreateAbrProtectionGroupRequest request) {
            return base.Channel.CreateAbrProtectionGroupAsync(request);
        }
        
        public CreateHbrProtectionGroupResponse1 CreateHbrProtectionGroup(CreateHbrProtectionGroupRequest request) {
            return base.Channel.CreateHbrProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<CreateHbrProtectionGroupResponse1> CreateHbrProtectionGroupAsync(CreateHbrProtectionGroupRequest request) {
            return base.Channel.CreateHbrProtectionGroupAsync(request);
        }
        
        public CreateHbrProtectionGroup2Response1 CreateHbrProtectionGroup2(CreateHbrProtectionGroup2Request request) {
            return base.Channel.CreateHbrProtectionGroup2(request);
        }
        
        public System.Threading.Tasks.Task<CreateHbrProtectionGroup2Response1> CreateHbrProtectionGroup2Async(CreateHbrProtectionGroup2Request request) {
            return base.Channel.CreateHbrProtectionGroup2Async(request);
        }
        
        public CreateVvolProtectionGroupResponse1 CreateVvolProtectionGroup(CreateVvolProtectionGroupRequest request) {
            return base.Channel.CreateVvolProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<CreateVvolProtectionGroupResponse1> CreateVvolProtectionGroupAsync(CreateVvolProtectionGroupRequest request) {
            return base.Channel.CreateVvolProtectionGroupAsync(request);
        }
        
        public RemoveProtectionGroupResponse1 RemoveProtectionGroup(RemoveProtectionGroupRequest request) {
            return base.Channel.RemoveProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<RemoveProtectionGroupResponse1> RemoveProtectionGroupAsync(RemoveProtectionGroupRequest request) {
            return base.Channel.RemoveProtectionGroupAsync(request);
        }
        
        public GetInfoResponse1 GetInfo(GetInfoRequest request) {
            return base.Channel.GetInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetInfoResponse1> GetInfoAsync(GetInfoRequest request) {
            return base.Channel.GetInfoAsync(request);
        }
        
        public GetPeerResponse1 GetPeer(GetPeerRequest request) {
            return base.Channel.GetPeer(request);
        }
        
        public System.Threading.Tasks.Task<GetPeerResponse1> GetPeerAsync(GetPeerRequest request) {
            return base.Channel.GetPeerAsync(request);
        }
        
        public ProtectionGroupGetParentFolderResponse1 ProtectionGroupGetParentFolder(ProtectionGroupGetParentFolderRequest request) {
            return base.Channel.ProtectionGroupGetParentFolder(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionGroupGetParentFolderResponse1> ProtectionGroupGetParentFolderAsync(ProtectionGroupGetParentFolderRequest request) {
            return base.Channel.ProtectionGroupGetParentFolderAsync(request);
        }
        
        public ListProtectedVmsResponse ListProtectedVms(ListProtectedVmsRequest request) {
            return base.Channel.ListProtectedVms(request);
        }
        
        public System.Threading.Tasks.Task<ListProtectedVmsResponse> ListProtectedVmsAsync(ListProtectedVmsRequest request) {
            return base.Channel.ListProtectedVmsAsync(request);
        }
        
        public ListProtectedDatastoresResponse ListProtectedDatastores(ListProtectedDatastoresRequest request) {
            return base.Channel.ListProtectedDatastores(request);
        }
        
        public System.Threading.Tasks.Task<ListProtectedDatastoresResponse> ListProtectedDatastoresAsync(ListProtectedDatastoresRequest request) {
            return base.Channel.ListProtectedDatastoresAsync(request);
        }
        
        public ListAssociatedVmsResponse ListAssociatedVms(ListAssociatedVmsRequest request) {
            return base.Channel.ListAssociatedVms(request);
        }
        
        public System.Threading.Tasks.Task<ListAssociatedVmsResponse> ListAssociatedVmsAsync(ListAssociatedVmsRequest request) {
            return base.Channel.ListAssociatedVmsAsync(request);
        }
        
        public GetProtectionStateResponse1 GetProtectionState(GetProtectionStateRequest request) {
            return base.Channel.GetProtectionState(request);
        }
        
        public System.Threading.Tasks.Task<GetProtectionStateResponse1> GetProtectionStateAsync(GetProtectionStateRequest request) {
            return base.Channel.GetProtectionStateAsync(request);
        }
        
        public ProtectionGroupGetOperationalLocationResponse1 ProtectionGroupGetOperationalLocation(ProtectionGroupGetOperationalLocationRequest request) {
            return base.Channel.ProtectionGroupGetOperationalLocation(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionGroupGetOperationalLocationResponse1> ProtectionGroupGetOperationalLocationAsync(ProtectionGroupGetOperationalLocationRequest request) {
            return base.Channel.ProtectionGroupGetOperationalLocationAsync(request);
        }
        
        public ProtectionGroupListRecoveryPlansResponse ProtectionGroupListRecoveryPlans(ProtectionGroupListRecoveryPlansRequest request) {
            return base.Channel.ProtectionGroupListRecoveryPlans(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionGroupListRecoveryPlansResponse> ProtectionGroupListRecoveryPlansAsync(ProtectionGroupListRecoveryPlansRequest request) {
            return base.Channel.ProtectionGroupListRecoveryPlansAsync(request);
        }
        
        public ProtectionGroupQueryVmProtectionResponse ProtectionGroupQueryVmProtection(ProtectionGroupQueryVmProtectionRequest request) {
            return base.Channel.ProtectionGroupQueryVmProtection(request);
        }
        
        public System.Threading.Tasks.Task<ProtectionGroupQueryVmProtectionResponse> ProtectionGroupQueryVmProtectionAsync(ProtectionGroupQueryVmProtectionRequest request) {
            return base.Channel.ProtectionGroupQueryVmProtectionAsync(request);
        }
        
        public ProtectVmsResponse1 ProtectVms(ProtectVmsRequest request) {
            return base.Channel.ProtectVms(request);
        }
        
        public System.Threading.Tasks.Task<ProtectVmsResponse1> ProtectVmsAsync(ProtectVmsRequest request) {
            return base.Channel.ProtectVmsAsync(request);
        }
        
        public UnprotectVmsResponse1 UnprotectVms(UnprotectVmsRequest request) {
            return base.Channel.UnprotectVms(request);
        }
        
        public System.Threading.Tasks.Task<UnprotectVmsResponse1> UnprotectVmsAsync(UnprotectVmsRequest request) {
            return base.Channel.UnprotectVmsAsync(request);
        }
        
        public ReconfigureVvolProtectionGroupResponse1 ReconfigureVvolProtectionGroup(ReconfigureVvolProtectionGroupRequest request) {
            return base.Channel.ReconfigureVvolProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<ReconfigureVvolProtectionGroupResponse1> ReconfigureVvolProtectionGroupAsync(ReconfigureVvolProtectionGroupRequest request) {
            return base.Channel.ReconfigureVvolProtectionGroupAsync(request);
        }
        
        public GetVvolGroupDetailsResponse1 GetVvolGroupDetails(GetVvolGroupDetailsRequest request) {
            return base.Channel.GetVvolGroupDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetVvolGroupDetailsResponse1> GetVvolGroupDetailsAsync(GetVvolGroupDetailsRequest request) {
            return base.Channel.GetVvolGroupDetailsAsync(request);
        }
        
        public GetAbrGroupDetailsResponse1 GetAbrGroupDetails(GetAbrGroupDetailsRequest request) {
            return base.Channel.GetAbrGroupDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetAbrGroupDetailsResponse1> GetAbrGroupDetailsAsync(GetAbrGroupDetailsRequest request) {
            return base.Channel.GetAbrGroupDetailsAsync(request);
        }
        
        public AssociateVmsResponse1 AssociateVms(AssociateVmsRequest request) {
            return base.Channel.AssociateVms(request);
        }
        
        public System.Threading.Tasks.Task<AssociateVmsResponse1> AssociateVmsAsync(AssociateVmsRequest request) {
            return base.Channel.AssociateVmsAsync(request);
        }
        
        public UnassociateVmsResponse1 UnassociateVms(UnassociateVmsRequest request) {
            return base.Channel.UnassociateVms(request);
        }
        
        public System.Threading.Tasks.Task<UnassociateVmsResponse1> UnassociateVmsAsync(UnassociateVmsRequest request) {
            return base.Channel.UnassociateVmsAsync(request);
        }
        
        public MoveProtectionGroup_TaskResponse1 MoveProtectionGroup_Task(MoveProtectionGroup_TaskRequest request) {
            return base.Channel.MoveProtectionGroup_Task(request);
        }
        
        public System.Threading.Tasks.Task<MoveProtectionGroup_TaskResponse1> MoveProtectionGroup_TaskAsync(MoveProtectionGroup_TaskRequest request) {
            return base.Channel.MoveProtectionGroup_TaskAsync(request);
        }
        
        public AddDatastoresResponse1 AddDatastores(AddDatastoresRequest request) {
            return base.Channel.AddDatastores(request);
        }
        
        public System.Threading.Tasks.Task<AddDatastoresResponse1> AddDatastoresAsync(AddDatastoresRequest request) {
            return base.Channel.AddDatastoresAsync(request);
        }
        
        public RemoveDatastoresResponse1 RemoveDatastores(RemoveDatastoresRequest request) {
            return base.Channel.RemoveDatastores(request);
        }
        
        public System.Threading.Tasks.Task<RemoveDatastoresResponse1> RemoveDatastoresAsync(RemoveDatastoresRequest request) {
            return base.Channel.RemoveDatastoresAsync(request);
        }
        
        public CheckConfiguredResponse1 CheckConfigured(CheckConfiguredRequest request) {
            return base.Channel.CheckConfigured(request);
        }
        
        public System.Threading.Tasks.Task<CheckConfiguredResponse1> CheckConfiguredAsync(CheckConfiguredRequest request) {
            return base.Channel.CheckConfiguredAsync(request);
        }
        
        public GetPlaceholderVmInfoResponse1 GetPlaceholderVmInfo(GetPlaceholderVmInfoRequest request) {
            return base.Channel.GetPlaceholderVmInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetPlaceholderVmInfoResponse1> GetPlaceholderVmInfoAsync(GetPlaceholderVmInfoRequest request) {
            return base.Channel.GetPlaceholderVmInfoAsync(request);
        }
        
        public RecreatePlaceholder_TaskResponse1 RecreatePlaceholder_Task(RecreatePlaceholder_TaskRequest request) {
            return base.Channel.RecreatePlaceholder_Task(request);
        }
        
        public System.Threading.Tasks.Task<RecreatePlaceholder_TaskResponse1> RecreatePlaceholder_TaskAsync(RecreatePlaceholder_TaskRequest request) {
            return base.Channel.RecreatePlaceholder_TaskAsync(request);
        }
        
        public GetRecoveryLocationSettingsResponse1 GetRecoveryLocationSettings(GetRecoveryLocationSettingsRequest request) {
            return base.Channel.GetRecoveryLocationSettings(request);
        }
        
        public System.Threading.Tasks.Task<GetRecoveryLocationSettingsResponse1> GetRecoveryLocationSettingsAsync(GetRecoveryLocationSettingsRequest request) {
            return base.Channel.GetRecoveryLocationSettingsAsync(request);
        }
        
        public ReconfigureRecoveryLocationSettings_TaskResponse1 ReconfigureRecoveryLocationSettings_Task(ReconfigureRecoveryLocationSettings_TaskRequest request) {
            return base.Channel.ReconfigureRecoveryLocationSettings_Task(request);
        }
        
        public System.Threading.Tasks.Task<ReconfigureRecoveryLocationSettings_TaskResponse1> ReconfigureRecoveryLocationSettings_TaskAsync(ReconfigureRecoveryLocationSettings_TaskRequest request) {
            return base.Channel.ReconfigureRecoveryLocationSettings_TaskAsync(request);
        }
        
        public ListChildProtectionGroupFoldersResponse ListChildProtectionGroupFolders(ListChildProtectionGroupFoldersRequest request) {
            return base.Channel.ListChildProtectionGroupFolders(request);
        }
        
        public System.Threading.Tasks.Task<ListChildProtectionGroupFoldersResponse> ListChildProtectionGroupFoldersAsync(ListChildProtectionGroupFoldersRequest request) {
            return base.Channel.ListChildProtectionGroupFoldersAsync(request);
        }
        
        public ListChildProtectionGroupsResponse ListChildProtectionGroups(ListChildProtectionGroupsRequest request) {
            return base.Channel.ListChildProtectionGroups(request);
        }
        
        public System.Threading.Tasks.Task<ListChildProtectionGroupsResponse> ListChildProtectionGroupsAsync(ListChildProtectionGroupsRequest request) {
            return base.Channel.ListChildProtectionGroupsAsync(request);
        }
        
        public GetProtectionGroupResponse1 GetProtectionGroup(GetProtectionGroupRequest request) {
            return base.Channel.GetProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<GetProtectionGroupResponse1> GetProtectionGroupAsync(GetProtectionGroupRequest request) {
            return base.Channel.GetProtectionGroupAsync(request);
        }
        
        public GetTasksResponse GetTasks(GetTasksRequest request) {
            return base.Channel.GetTasks(request);
        }
        
        public System.Threading.Tasks.Task<GetTasksResponse> GetTasksAsync(GetTasksRequest request) {
            return base.Channel.GetTasksAsync(request);
        }
        
        public IsCompleteResponse1 IsComplete(IsCompleteRequest request) {
            return base.Channel.IsComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsCompleteResponse1> IsCompleteAsync(IsCompleteRequest request) {
            return base.Channel.IsCompleteAsync(request);
        }
        
        public GetResultResponse GetResult(GetResultRequest request) {
            return base.Channel.GetResult(request);
        }
        
        public System.Threading.Tasks.Task<GetResultResponse> GetResultAsync(GetResultRequest request) {
            return base.Channel.GetResultAsync(request);
        }
        
        public GetProtectionStatusResponse GetProtectionStatus(GetProtectionStatusRequest request) {
            return base.Channel.GetProtectionStatus(request);
        }
        
        public System.Threading.Tasks.Task<GetProtectionStatusResponse> GetProtectionStatusAsync(GetProtectionStatusRequest request) {
            return base.Channel.GetProtectionStatusAsync(request);
        }
        
        public GetRecoveryPlanRootFolderResponse1 GetRecoveryPlanRootFolder(GetRecoveryPlanRootFolderRequest request) {
            return base.Channel.GetRecoveryPlanRootFolder(request);
        }
        
        public System.Threading.Tasks.Task<GetRecoveryPlanRootFolderResponse1> GetRecoveryPlanRootFolderAsync(GetRecoveryPlanRootFolderRequest request) {
            return base.Channel.GetRecoveryPlanRootFolderAsync(request);
        }
        
        public ListPlansResponse ListPlans(ListPlansRequest request) {
            return base.Channel.ListPlans(request);
        }
        
        public System.Threading.Tasks.Task<ListPlansResponse> ListPlansAsync(ListPlansRequest request) {
            return base.Channel.ListPlansAsync(request);
        }
        
        public GetHistoryResponse1 GetHistory(GetHistoryRequest request) {
            return base.Channel.GetHistory(request);
        }
        
        public System.Threading.Tasks.Task<GetHistoryResponse1> GetHistoryAsync(GetHistoryRequest request) {
            return base.Channel.GetHistoryAsync(request);
        }
        
        public MovePlan_TaskResponse1 MovePlan_Task(MovePlan_TaskRequest request) {
            return base.Channel.MovePlan_Task(request);
        }
        
        public System.Threading.Tasks.Task<MovePlan_TaskResponse1> MovePlan_TaskAsync(MovePlan_TaskRequest request) {
            return base.Channel.MovePlan_TaskAsync(request);
        }
        
        public CreateRecoveryPlanResponse1 CreateRecoveryPlan(CreateRecoveryPlanRequest request) {
            return base.Channel.CreateRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<CreateRecoveryPlanResponse1> CreateRecoveryPlanAsync(CreateRecoveryPlanRequest request) {
            return base.Channel.CreateRecoveryPlanAsync(request);
        }
        
        public DeleteRecoveryPlanResponse1 DeleteRecoveryPlan(DeleteRecoveryPlanRequest request) {
            return base.Channel.DeleteRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<DeleteRecoveryPlanResponse1> DeleteRecoveryPlanAsync(DeleteRecoveryPlanRequest request) {
            return base.Channel.DeleteRecoveryPlanAsync(request);
        }
        
        public RecoveryPlanGetInfoResponse1 RecoveryPlanGetInfo(RecoveryPlanGetInfoRequest request) {
            return base.Channel.RecoveryPlanGetInfo(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanGetInfoResponse1> RecoveryPlanGetInfoAsync(RecoveryPlanGetInfoRequest request) {
            return base.Channel.RecoveryPlanGetInfoAsync(request);
        }
        
        public RecoveryPlanGetParentFolderResponse1 RecoveryPlanGetParentFolder(RecoveryPlanGetParentFolderRequest request) {
            return base.Channel.RecoveryPlanGetParentFolder(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanGetParentFolderResponse1> RecoveryPlanGetParentFolderAsync(RecoveryPlanGetParentFolderRequest request) {
            return base.Channel.RecoveryPlanGetParentFolderAsync(request);
        }
        
        public RecoveryPlanGetPeerResponse1 RecoveryPlanGetPeer(RecoveryPlanGetPeerRequest request) {
            return base.Channel.RecoveryPlanGetPeer(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanGetPeerResponse1> RecoveryPlanGetPeerAsync(RecoveryPlanGetPeerRequest request) {
            return base.Channel.RecoveryPlanGetPeerAsync(request);
        }
        
        public RecoveryPlanGetLocationResponse1 RecoveryPlanGetLocation(RecoveryPlanGetLocationRequest request) {
            return base.Channel.RecoveryPlanGetLocation(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanGetLocationResponse1> RecoveryPlanGetLocationAsync(RecoveryPlanGetLocationRequest request) {
            return base.Channel.RecoveryPlanGetLocationAsync(request);
        }
        
        public StartEx_TaskResponse1 StartEx_Task(StartEx_TaskRequest request) {
            return base.Channel.StartEx_Task(request);
        }
        
        public System.Threading.Tasks.Task<StartEx_TaskResponse1> StartEx_TaskAsync(StartEx_TaskRequest request) {
            return base.Channel.StartEx_TaskAsync(request);
        }
        
        public StartResponse1 Start(StartRequest request) {
            return base.Channel.Start(request);
        }
        
        public System.Threading.Tasks.Task<StartResponse1> StartAsync(StartRequest request) {
            return base.Channel.StartAsync(request);
        }
        
        public CancelResponse1 Cancel(CancelRequest request) {
            return base.Channel.Cancel(request);
        }
        
        public System.Threading.Tasks.Task<CancelResponse1> CancelAsync(CancelRequest request) {
            return base.Channel.CancelAsync(request);
        }
        
        public ListPromptsResponse ListPrompts(ListPromptsRequest request) {
            return base.Channel.ListPrompts(request);
        }
        
        public System.Threading.Tasks.Task<ListPromptsResponse> ListPromptsAsync(ListPromptsRequest request) {
            return base.Channel.ListPromptsAsync(request);
        }
        
        public AnswerPromptResponse1 AnswerPrompt(AnswerPromptRequest request) {
            return base.Channel.AnswerPrompt(request);
        }
        
        public System.Threading.Tasks.Task<AnswerPromptResponse1> AnswerPromptAsync(AnswerPromptRequest request) {
            return base.Channel.AnswerPromptAsync(request);
        }
        
        public GetRecoverySettingsResponse1 GetRecoverySettings(GetRecoverySettingsRequest request) {
            return base.Channel.GetRecoverySettings(request);
        }
        
        public System.Threading.Tasks.Task<GetRecoverySettingsResponse1> GetRecoverySettingsAsync(GetRecoverySettingsRequest request) {
            return base.Channel.GetRecoverySettingsAsync(request);
        }
        
        public SetRecoverySettingsResponse1 SetRecoverySettings(SetRecoverySettingsRequest request) {
            return base.Channel.SetRecoverySettings(request);
        }
        
        public System.Threading.Tasks.Task<SetRecoverySettingsResponse1> SetRecoverySettingsAsync(SetRecoverySettingsRequest request) {
            return base.Channel.SetRecoverySettingsAsync(request);
        }
        
        public AddProtectionGroupResponse1 AddProtectionGroup(AddProtectionGroupRequest request) {
            return base.Channel.AddProtectionGroup(request);
        }
        
        public System.Threading.Tasks.Task<AddProtectionGroupResponse1> AddProtectionGroupAsync(AddProtectionGroupRequest request) {
            return base.Channel.AddProtectionGroupAsync(request);
        }
        
        public RemoveProtectionGroupFromRecoveryPlanResponse1 RemoveProtectionGroupFromRecoveryPlan(RemoveProtectionGroupFromRecoveryPlanRequest request) {
            return base.Channel.RemoveProtectionGroupFromRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<RemoveProtectionGroupFromRecoveryPlanResponse1> RemoveProtectionGroupFromRecoveryPlanAsync(RemoveProtectionGroupFromRecoveryPlanRequest request) {
            return base.Channel.RemoveProtectionGroupFromRecoveryPlanAsync(request);
        }
        
        public AddTestNetworkMappingToRecoveryPlanResponse1 AddTestNetworkMappingToRecoveryPlan(AddTestNetworkMappingToRecoveryPlanRequest request) {
            return base.Channel.AddTestNetworkMappingToRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<AddTestNetworkMappingToRecoveryPlanResponse1> AddTestNetworkMappingToRecoveryPlanAsync(AddTestNetworkMappingToRecoveryPlanRequest request) {
            return base.Channel.AddTestNetworkMappingToRecoveryPlanAsync(request);
        }
        
        public RemoveTestNetworkMappingFromRecoveryPlanResponse1 RemoveTestNetworkMappingFromRecoveryPlan(RemoveTestNetworkMappingFromRecoveryPlanRequest request) {
            return base.Channel.RemoveTestNetworkMappingFromRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<RemoveTestNetworkMappingFromRecoveryPlanResponse1> RemoveTestNetworkMappingFromRecoveryPlanAsync(RemoveTestNetworkMappingFromRecoveryPlanRequest request) {
            return base.Channel.RemoveTestNetworkMappingFromRecoveryPlanAsync(request);
        }
        
        public RecoveryPlanHasRunningTaskResponse1 RecoveryPlanHasRunningTask(RecoveryPlanHasRunningTaskRequest request) {
            return base.Channel.RecoveryPlanHasRunningTask(request);
        }
        
        public System.Threading.Tasks.Task<RecoveryPlanHasRunningTaskResponse1> RecoveryPlanHasRunningTaskAsync(RecoveryPlanHasRunningTaskRequest request) {
            return base.Channel.RecoveryPlanHasRunningTaskAsync(request);
        }
        
        public ListChildRecoveryPlanFoldersResponse ListChildRecoveryPlanFolders(ListChildRecoveryPlanFoldersRequest request) {
            return base.Channel.ListChildRecoveryPlanFolders(request);
        }
        
        public System.Threading.Tasks.Task<ListChildRecoveryPlanFoldersResponse> ListChildRecoveryPlanFoldersAsync(ListChildRecoveryPlanFoldersRequest request) {
            return base.Channel.ListChildRecoveryPlanFoldersAsync(request);
        }
        
        public ListChildRecoveryPlansResponse ListChildRecoveryPlans(ListChildRecoveryPlansRequest request) {
            return base.Channel.ListChildRecoveryPlans(request);
        }
        
        public System.Threading.Tasks.Task<ListChildRecoveryPlansResponse> ListChildRecoveryPlansAsync(ListChildRecoveryPlansRequest request) {
            return base.Channel.ListChildRecoveryPlansAsync(request);
        }
        
        public GetRecoveryPlanResponse1 GetRecoveryPlan(GetRecoveryPlanRequest request) {
            return base.Channel.GetRecoveryPlan(request);
        }
        
        public System.Threading.Tasks.Task<GetRecoveryPlanResponse1> GetRecoveryPlanAsync(GetRecoveryPlanRequest request) {
            return base.Channel.GetRecoveryPlanAsync(request);
        }
        
        public GetResultCountResponse1 GetResultCount(GetResultCountRequest request) {
            return base.Channel.GetResultCount(request);
        }
        
        public System.Threading.Tasks.Task<GetResultCountResponse1> GetResultCountAsync(GetResultCountRequest request) {
            return base.Channel.GetResultCountAsync(request);
        }
        
        public GetRecoveryResultResponse GetRecoveryResult(GetRecoveryResultRequest request) {
            return base.Channel.GetRecoveryResult(request);
        }
        
        public System.Threading.Tasks.Task<GetRecoveryResultResponse> GetRecoveryResultAsync(GetRecoveryResultRequest request) {
            return base.Channel.GetRecoveryResultAsync(request);
        }
        
        public GetResultLengthResponse1 GetResultLength(GetResultLengthRequest request) {
            return base.Channel.GetResultLength(request);
        }
        
        public System.Threading.Tasks.Task<GetResultLengthResponse1> GetResultLengthAsync(GetResultLengthRequest request) {
            return base.Channel.GetResultLengthAsync(request);
        }
        
        public RetrieveStatusResponse RetrieveStatus(RetrieveStatusRequest request) {
            return base.Channel.RetrieveStatus(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveStatusResponse> RetrieveStatusAsync(RetrieveStatusRequest request) {
            return base.Channel.RetrieveStatusAsync(request);
        }
        
        public IsRemoveProtectionGroupCompleteResponse1 IsRemoveProtectionGroupComplete(IsRemoveProtectionGroupCompleteRequest request) {
            return base.Channel.IsRemoveProtectionGroupComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsRemoveProtectionGroupCompleteResponse1> IsRemoveProtectionGroupCompleteAsync(IsRemoveProtectionGroupCompleteRequest request) {
            return base.Channel.IsRemoveProtectionGroupCompleteAsync(request);
        }
        
        public GetRemoveProtectionGroupResultResponse GetRemoveProtectionGroupResult(GetRemoveProtectionGroupResultRequest request) {
            return base.Channel.GetRemoveProtectionGroupResult(request);
        }
        
        public System.Threading.Tasks.Task<GetRemoveProtectionGroupResultResponse> GetRemoveProtectionGroupResultAsync(GetRemoveProtectionGroupResultRequest request) {
            return base.Channel.GetRemoveProtectionGroupResultAsync(request);
        }
        
        public GetOwnerResponse1 GetOwner(GetOwnerRequest request) {
            return base.Channel.GetOwner(request);
        }
        
        public System.Threading.Tasks.Task<GetOwnerResponse1> GetOwnerAsync(GetOwnerRequest request) {
            return base.Channel.GetOwnerAsync(request);
        }
        
        public QueryReplicatedRdmsResponse QueryReplicatedRdms(QueryReplicatedRdmsRequest request) {
            return base.Channel.QueryReplicatedRdms(request);
        }
        
        public System.Threading.Tasks.Task<QueryReplicatedRdmsResponse> QueryReplicatedRdmsAsync(QueryReplicatedRdmsRequest request) {
            return base.Channel.QueryReplicatedRdmsAsync(request);
        }
        
        public GetDevicesResponse GetDevices(GetDevicesRequest request) {
            return base.Channel.GetDevices(request);
        }
        
        public System.Threading.Tasks.Task<GetDevicesResponse> GetDevicesAsync(GetDevicesRequest request) {
            return base.Channel.GetDevicesAsync(request);
        }
        
        public GetDeviceGroupsResponse GetDeviceGroups(GetDeviceGroupsRequest request) {
            return base.Channel.GetDeviceGroups(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceGroupsResponse> GetDeviceGroupsAsync(GetDeviceGroupsRequest request) {
            return base.Channel.GetDeviceGroupsAsync(request);
        }
        
        public GetReplicatedDatastoresResponse GetReplicatedDatastores(GetReplicatedDatastoresRequest request) {
            return base.Channel.GetReplicatedDatastores(request);
        }
        
        public System.Threading.Tasks.Task<GetReplicatedDatastoresResponse> GetReplicatedDatastoresAsync(GetReplicatedDatastoresRequest request) {
            return base.Channel.GetReplicatedDatastoresAsync(request);
        }
        
        public GetDeviceDiscoveryStatusResponse1 GetDeviceDiscoveryStatus(GetDeviceDiscoveryStatusRequest request) {
            return base.Channel.GetDeviceDiscoveryStatus(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceDiscoveryStatusResponse1> GetDeviceDiscoveryStatusAsync(GetDeviceDiscoveryStatusRequest request) {
            return base.Channel.GetDeviceDiscoveryStatusAsync(request);
        }
        
        public RetrieveContentResponse1 RetrieveContent(RetrieveContentRequest request) {
            return base.Channel.RetrieveContent(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveContentResponse1> RetrieveContentAsync(RetrieveContentRequest request) {
            return base.Channel.RetrieveContentAsync(request);
        }
        
        public SrmLoginLocaleResponse1 SrmLoginLocale(SrmLoginLocaleRequest request) {
            return base.Channel.SrmLoginLocale(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginLocaleResponse1> SrmLoginLocaleAsync(SrmLoginLocaleRequest request) {
            return base.Channel.SrmLoginLocaleAsync(request);
        }
        
        public SrmLoginByTokenLocaleResponse1 SrmLoginByTokenLocale(SrmLoginByTokenLocaleRequest request) {
            return base.Channel.SrmLoginByTokenLocale(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginByTokenLocaleResponse1> SrmLoginByTokenLocaleAsync(SrmLoginByTokenLocaleRequest request) {
            return base.Channel.SrmLoginByTokenLocaleAsync(request);
        }
        
        public SrmLoginSitesResponse1 SrmLoginSites(SrmLoginSitesRequest request) {
            return base.Channel.SrmLoginSites(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginSitesResponse1> SrmLoginSitesAsync(SrmLoginSitesRequest request) {
            return base.Channel.SrmLoginSitesAsync(request);
        }
        
        public SrmLoginSitesByTokenResponse1 SrmLoginSitesByToken(SrmLoginSitesByTokenRequest request) {
            return base.Channel.SrmLoginSitesByToken(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginSitesByTokenResponse1> SrmLoginSitesByTokenAsync(SrmLoginSitesByTokenRequest request) {
            return base.Channel.SrmLoginSitesByTokenAsync(request);
        }
        
        public SrmLoginRemoteSiteResponse1 SrmLoginRemoteSite(SrmLoginRemoteSiteRequest request) {
            return base.Channel.SrmLoginRemoteSite(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginRemoteSiteResponse1> SrmLoginRemoteSiteAsync(SrmLoginRemoteSiteRequest request) {
            return base.Channel.SrmLoginRemoteSiteAsync(request);
        }
        
        public SrmLoginRemoteSiteByTokenResponse1 SrmLoginRemoteSiteByToken(SrmLoginRemoteSiteByTokenRequest request) {
            return base.Channel.SrmLoginRemoteSiteByToken(request);
        }
        
        public System.Threading.Tasks.Task<SrmLoginRemoteSiteByTokenResponse1> SrmLoginRemoteSiteByTokenAsync(SrmLoginRemoteSiteByTokenRequest request) {
            return base.Channel.SrmLoginRemoteSiteByTokenAsync(request);
        }
        
        public SrmLogoutLocaleResponse1 SrmLogoutLocale(SrmLogoutLocaleRequest request) {
            return base.Channel.SrmLogoutLocale(request);
        }
        
        public System.Threading.Tasks.Task<SrmLogoutLocaleResponse1> SrmLogoutLocaleAsync(SrmLogoutLocaleRequest request) {
            return base.Channel.SrmLogoutLocaleAsync(request);
        }
        
        public GetSolutionUserInfoResponse1 GetSolutionUserInfo(GetSolutionUserInfoRequest request) {
            return base.Channel.GetSolutionUserInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetSolutionUserInfoResponse1> GetSolutionUserInfoAsync(GetSolutionUserInfoRequest request) {
            return base.Channel.GetSolutionUserInfoAsync(request);
        }
        
        public GetPairedSiteResponse1 GetPairedSite(GetPairedSiteRequest request) {
            return base.Channel.GetPairedSite(request);
        }
        
        public System.Threading.Tasks.Task<GetPairedSiteResponse1> GetPairedSiteAsync(GetPairedSiteRequest request) {
            return base.Channel.GetPairedSiteAsync(request);
        }
        
        public GetPairedSiteSolutionUserInfoResponse1 GetPairedSiteSolutionUserInfo(GetPairedSiteSolutionUserInfoRequest request) {
            return base.Channel.GetPairedSiteSolutionUserInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetPairedSiteSolutionUserInfoResponse1> GetPairedSiteSolutionUserInfoAsync(GetPairedSiteSolutionUserInfoRequest request) {
            return base.Channel.GetPairedSiteSolutionUserInfoAsync(request);
        }
        
        public GetSiteNameResponse1 GetSiteName(GetSiteNameRequest request) {
            return base.Channel.GetSiteName(request);
        }
        
        public System.Threading.Tasks.Task<GetSiteNameResponse1> GetSiteNameAsync(GetSiteNameRequest request) {
            return base.Channel.GetSiteNameAsync(request);
        }
        
        public GetLocalSiteInfoResponse1 GetLocalSiteInfo(GetLocalSiteInfoRequest request) {
            return base.Channel.GetLocalSiteInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetLocalSiteInfoResponse1> GetLocalSiteInfoAsync(GetLocalSiteInfoRequest request) {
            return base.Channel.GetLocalSiteInfoAsync(request);
        }
        
        public GetLicenseInfoResponse1 GetLicenseInfo(GetLicenseInfoRequest request) {
            return base.Channel.GetLicenseInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetLicenseInfoResponse1> GetLicenseInfoAsync(GetLicenseInfoRequest request) {
            return base.Channel.GetLicenseInfoAsync(request);
        }
        
        public ProbeSslResponse ProbeSsl(ProbeSslRequest request) {
            return base.Channel.ProbeSsl(request);
        }
        
        public System.Threading.Tasks.Task<ProbeSslResponse> ProbeSslAsync(ProbeSslRequest request) {
            return base.Channel.ProbeSslAsync(request);
        }
        
        public PairSrm_TaskResponse1 PairSrm_Task(PairSrm_TaskRequest request) {
            return base.Channel.PairSrm_Task(request);
        }
        
        public System.Threading.Tasks.Task<PairSrm_TaskResponse1> PairSrm_TaskAsync(PairSrm_TaskRequest request) {
            return base.Channel.PairSrm_TaskAsync(request);
        }
        
        public BreakPairing_TaskResponse1 BreakPairing_Task(BreakPairing_TaskRequest request) {
            return base.Channel.BreakPairing_Task(request);
        }
        
        public System.Threading.Tasks.Task<BreakPairing_TaskResponse1> BreakPairing_TaskAsync(BreakPairing_TaskRequest request) {
            return base.Channel.BreakPairing_TaskAsync(request);
        }
        
        public ReconfigureConnection_TaskResponse1 ReconfigureConnection_Task(ReconfigureConnection_TaskRequest request) {
            return base.Channel.ReconfigureConnection_Task(request);
        }
        
        public System.Threading.Tasks.Task<ReconfigureConnection_TaskResponse1> ReconfigureConnection_TaskAsync(ReconfigureConnection_TaskRequest request) {
            return base.Channel.ReconfigureConnection_TaskAsync(request);
        }
        
        public DiscoverDevicesResponse1 DiscoverDevices(DiscoverDevicesRequest request) {
            return base.Channel.DiscoverDevices(request);
        }
        
        public System.Threading.Tasks.Task<DiscoverDevicesResponse1> DiscoverDevicesAsync(DiscoverDevicesRequest request) {
            return base.Channel.DiscoverDevicesAsync(request);
        }
        
        public QueryArrayManagersResponse QueryArrayManagers(QueryArrayManagersRequest request) {
            return base.Channel.QueryArrayManagers(request);
        }
        
        public System.Threading.Tasks.Task<QueryArrayManagersResponse> QueryArrayManagersAsync(QueryArrayManagersRequest request) {
            return base.Channel.QueryArrayManagersAsync(request);
        }
        
        public CreateArrayManager_TaskResponse1 CreateArrayManager_Task(CreateArrayManager_TaskRequest request) {
            return base.Channel.CreateArrayManager_Task(request);
        }
        
        public System.Threading.Tasks.Task<CreateArrayManager_TaskResponse1> CreateArrayManager_TaskAsync(CreateArrayManager_TaskRequest request) {
            return base.Channel.CreateArrayManager_TaskAsync(request);
        }
        
        public QueryStorageAdaptersResponse QueryStorageAdapters(QueryStorageAdaptersRequest request) {
            return base.Channel.QueryStorageAdapters(request);
        }
        
        public System.Threading.Tasks.Task<QueryStorageAdaptersResponse> QueryStorageAdaptersAsync(QueryStorageAdaptersRequest request) {
            return base.Channel.QueryStorageAdaptersAsync(request);
        }
        
        public RemoveArrayManager_TaskResponse1 RemoveArrayManager_Task(RemoveArrayManager_TaskRequest request) {
            return base.Channel.RemoveArrayManager_Task(request);
        }
        
        public System.Threading.Tasks.Task<RemoveArrayManager_TaskResponse1> RemoveArrayManager_TaskAsync(RemoveArrayManager_TaskRequest request) {
            return base.Channel.RemoveArrayManager_TaskAsync(request);
        }
        
        public ReloadAdapters_TaskResponse1 ReloadAdapters_Task(ReloadAdapters_TaskRequest request) {
            return base.Channel.ReloadAdapters_Task(request);
        }
        
        public System.Threading.Tasks.Task<ReloadAdapters_TaskResponse1> ReloadAdapters_TaskAsync(ReloadAdapters_TaskRequest request) {
            return base.Channel.ReloadAdapters_TaskAsync(request);
        }
        
        public FetchInfoResponse1 FetchInfo(FetchInfoRequest request) {
            return base.Channel.FetchInfo(request);
        }
        
        public System.Threading.Tasks.Task<FetchInfoResponse1> FetchInfoAsync(FetchInfoRequest request) {
            return base.Channel.FetchInfoAsync(request);
        }
        
        public GetAdapterConnectionSpecResponse GetAdapterConnectionSpec(GetAdapterConnectionSpecRequest request) {
            return base.Channel.GetAdapterConnectionSpec(request);
        }
        
        public System.Threading.Tasks.Task<GetAdapterConnectionSpecResponse> GetAdapterConnectionSpecAsync(GetAdapterConnectionSpecRequest request) {
            return base.Channel.GetAdapterConnectionSpecAsync(request);
        }
        
        public IsSrmExtApiTaskCompleteResponse1 IsSrmExtApiTaskComplete(IsSrmExtApiTaskCompleteRequest request) {
            return base.Channel.IsSrmExtApiTaskComplete(request);
        }
        
        public System.Threading.Tasks.Task<IsSrmExtApiTaskCompleteResponse1> IsSrmExtApiTaskCompleteAsync(IsSrmExtApiTaskCompleteRequest request) {
            return base.Channel.IsSrmExtApiTaskCompleteAsync(request);
        }
        
        public GetSrmExtApiTaskInfoResponse1 GetSrmExtApiTaskInfo(GetSrmExtApiTaskInfoRequest request) {
            return base.Channel.GetSrmExtApiTaskInfo(request);
        }
        
        public System.Threading.Tasks.Task<GetSrmExtApiTaskInfoResponse1> GetSrmExtApiTaskInfoAsync(GetSrmExtApiTaskInfoRequest request) {
            return base.Channel.GetSrmExtApiTaskInfoAsync(request);
        }
        
        public GetDomainsResponse GetDomains(GetDomainsRequest request) {
            return base.Channel.GetDomains(request);
        }
        
        public System.Threading.Tasks.Task<GetDomainsResponse> GetDomainsAsync(GetDomainsRequest request) {
            return base.Channel.GetDomainsAsync(request);
        }
        
        public GetUnprotectedVmsResponse GetUnprotectedVms(GetUnprotectedVmsRequest request) {
            return base.Channel.GetUnprotectedVms(request);
        }
        
        public System.Threading.Tasks.Task<GetUnprotectedVmsResponse> GetUnprotectedVmsAsync(GetUnprotectedVmsRequest request) {
            return base.Channel.GetUnprotectedVmsAsync(request);
        }
        
        public RescanResponse1 Rescan(RescanRequest request) {
            return base.Channel.Rescan(request);
        }
        
        public System.Threading.Tasks.Task<RescanResponse1> RescanAsync(RescanRequest request) {
            return base.Channel.RescanAsync(request);
        }
    }
}
