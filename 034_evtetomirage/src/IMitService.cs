using System.CodeDom.Compiler;
using System.ServiceModel;

[ServiceContract(Namespace = "evteto.mirage.mit", ConfigurationName = "IMitService")]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface IMitService
{
    [OperationContract(Action = "evteto.mirage.mit/IMitService/Login", ReplyAction = "evteto.mirage.mit/IMitService/LoginResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidLogin), Action = "evteto.mirage.mit/IMitService/LoginInvalidLoginFault", Name = "InvalidLogin", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/LoginInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/LoginManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/LoginRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.ServerInformation Login(string username, string password);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Logout", ReplyAction = "evteto.mirage.mit/IMitService/LogoutResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/LogoutInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/LogoutNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/LogoutManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/LogoutRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    void Logout();

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Volume_Query", ReplyAction = "evteto.mirage.mit/IMitService/Volume_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Volume_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Volume_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Volume_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Volume_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Volume_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Volume_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult Volume_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_Query", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult PendingDevice_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Get", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_GetResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_GetInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_GetInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_GetNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_GetAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_GetManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_GetRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.CvdDetails Cvd_Get(evteto.mirage.mit.types.Id id);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Query", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult Cvd_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Archive", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_ArchiveResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_ArchiveRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_Archive(evteto.mirage.mit.types.Id[] cvdIds);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Delete", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_DeleteResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_DeleteRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_Delete(evteto.mirage.mit.types.Id[] cvdIds);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Sync", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_SyncResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_SyncInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_SyncInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_SyncNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_SyncAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_SyncManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_SyncRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_Sync(evteto.mirage.mit.types.Id[] cvdIds);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Policy_Query", ReplyAction = "evteto.mirage.mit/IMitService/Policy_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Policy_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Policy_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Policy_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Policy_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Policy_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Policy_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult Policy_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/BaseLayer_Query", ReplyAction = "evteto.mirage.mit/IMitService/BaseLayer_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/BaseLayer_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult BaseLayer_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/AppLayer_Query", ReplyAction = "evteto.mirage.mit/IMitService/AppLayer_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/AppLayer_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult AppLayer_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvd", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_CreateNewCvdRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult PendingDevice_CreateNewCvd(evteto.mirage.mit.types.Id[] deviceIds, evteto.mirage.mit.types.ImageId policyId, evteto.mirage.mit.types.Id volumeId);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_Provision", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult PendingDevice_Provision(evteto.mirage.mit.types.Id[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.MachineIdentityInfo identityInfo, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionDownloadOnly(evteto.mirage.mit.types.Id[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.MachineIdentityInfo identityInfo, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTarget", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionWithProvisionTarget(evteto.mirage.mit.types.ProvisionTarget[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/PendingDevice_ProvisionWithProvisionTargetRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionWithProvisionTargetDownloadOnly(evteto.mirage.mit.types.ProvisionTarget[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigration_Begin", ReplyAction = "evteto.mirage.mit/IMitService/OsMigration_BeginResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult OsMigration_Begin(evteto.mirage.mit.types.MigrationTarget[] migrationTargets, evteto.mirage.mit.types.ImageId baseLayerId, evteto.mirage.mit.types.ImageId[] appLayerIds, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigration_BeginDownloadOnlyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult OsMigration_BeginDownloadOnly(evteto.mirage.mit.types.MigrationTarget[] migrationTargets, evteto.mirage.mit.types.ImageId baseLayerId, evteto.mirage.mit.types.ImageId[] appLayerIds, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigration", ReplyAction = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigration_ApplyDownloadOnlyMigrationRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult OsMigration_ApplyDownloadOnlyMigration(evteto.mirage.mit.types.Id[] cvdIds);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgress", ReplyAction = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyInProgressRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult OsMigration_QueryDownloadOnlyInProgress(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompleted", ReplyAction = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigration_QueryDownloadOnlyCompletedRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult OsMigration_QueryDownloadOnlyCompleted(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicy", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_ApplyPolicyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_ApplyPolicy(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId policyId);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayer", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_AssignBaseLayer(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId baseLayerImageId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_AssignBaseLayerDownloadOnlyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_AssignBaseLayerDownloadOnly(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId baseLayerImageId, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayer", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_UpdateAppLayer(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addAppLayerImageIds, evteto.mirage.mit.types.ImageId[] removeAppLayerImageIds, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_UpdateAppLayerDownloadOnlyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_UpdateAppLayerDownloadOnly(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addAppLayerImageIds, evteto.mirage.mit.types.ImageId[] removeAppLayerImageIds, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Collection_Query", ReplyAction = "evteto.mirage.mit/IMitService/Collection_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Collection_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Collection_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Collection_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Collection_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Collection_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Collection_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult Collection_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/CollectionCvd_Query", ReplyAction = "evteto.mirage.mit/IMitService/CollectionCvd_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/CollectionCvd_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult CollectionCvd_Query(evteto.mirage.mit.types.Id collectionId, evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/OsMigrationCvd_QueryDownloadOnlyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult OsMigrationCvd_QueryDownloadOnly(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Assignment_Query", ReplyAction = "evteto.mirage.mit/IMitService/Assignment_QueryResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Assignment_QueryInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Assignment_QueryInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Assignment_QueryNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Assignment_QueryAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Assignment_QueryManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Assignment_QueryRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.QueryResult Assignment_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnly", ReplyAction = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Assignment_ApplyDownloadOnlyRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Assignment_ApplyDownloadOnly(evteto.mirage.mit.types.Id[] assignmentIds, bool onlyCompleted);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayers", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_EnforceAllLayersRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_EnforceAllLayers(evteto.mirage.mit.types.Id[] cvdIds, bool cleanUserData, bool ignoreWarnings);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperations", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_AllowNetworkOperationsRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_AllowNetworkOperations(evteto.mirage.mit.types.Id[] cvdIds, bool allow);

    [OperationContract(Action = "evteto.mirage.mit/IMitService/Cvd_Restart", ReplyAction = "evteto.mirage.mit/IMitService/Cvd_RestartResponse")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidRequest), Action = "evteto.mirage.mit/IMitService/Cvd_RestartInvalidRequestFault", Name = "InvalidRequest", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.InvalidArgument), Action = "evteto.mirage.mit/IMitService/Cvd_RestartInvalidArgumentFault", Name = "InvalidArgument", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotAuthenticated), Action = "evteto.mirage.mit/IMitService/Cvd_RestartNotAuthenticatedFault", Name = "NotAuthenticated", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.AccessDenied), Action = "evteto.mirage.mit/IMitService/Cvd_RestartAccessDeniedFault", Name = "AccessDenied", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.NotSupportedFault), Action = "evteto.mirage.mit/IMitService/Cvd_RestartNotSupportedFaultFault", Name = "NotSupportedFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.ManagementFault), Action = "evteto.mirage.mit/IMitService/Cvd_RestartManagementFaultFault", Name = "ManagementFault", Namespace = "evteto.mirage.mit.faults")]
    [FaultContract(typeof(evteto.mirage.mit.faults.RuntimeFault), Action = "evteto.mirage.mit/IMitService/Cvd_RestartRuntimeFaultFault", Name = "RuntimeFault", Namespace = "evteto.mirage.mit.faults")]
    evteto.mirage.mit.types.BatchResult Cvd_Restart(evteto.mirage.mit.types.Id[] cvdIds);
}
