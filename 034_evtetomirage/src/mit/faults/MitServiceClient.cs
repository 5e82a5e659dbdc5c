namespace evteto.mirage.mit.faults
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagementFault", Namespace="evteto.mirage.mit.faults")]
    public partial class ManagementFault : MethodFault {
        
        private long MajorCodeField;
        
        private long MinorCodeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MajorCode {
            get {
                return this.MajorCodeField;
            }
            set {
                this.MajorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MinorCode {
            get {
                return this.MinorCodeField;
            }
            set {
                this.MinorCodeField = value;
            }
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class MitServiceClient : System.ServiceModel.ClientBase<IMitService>, IMitService {
    
    public MitServiceClient() {
    }
    
    public MitServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public evteto.mirage.mit.types.ServerInformation Login(string username, string password) {
        return base.Channel.Login(username, password);
    }
    
    public void Logout() {
        base.Channel.Logout();
    }
    
    public evteto.mirage.mit.types.QueryResult Volume_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.Volume_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult PendingDevice_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.PendingDevice_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.CvdDetails Cvd_Get(evteto.mirage.mit.types.Id id) {
        return base.Channel.Cvd_Get(id);
    }
    
    public evteto.mirage.mit.types.QueryResult Cvd_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.Cvd_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_Archive(evteto.mirage.mit.types.Id[] cvdIds) {
        return base.Channel.Cvd_Archive(cvdIds);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_Delete(evteto.mirage.mit.types.Id[] cvdIds) {
        return base.Channel.Cvd_Delete(cvdIds);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_Sync(evteto.mirage.mit.types.Id[] cvdIds) {
        return base.Channel.Cvd_Sync(cvdIds);
    }
    
    public evteto.mirage.mit.types.QueryResult Policy_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.Policy_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult BaseLayer_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.BaseLayer_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult AppLayer_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.AppLayer_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.BatchResult PendingDevice_CreateNewCvd(evteto.mirage.mit.types.Id[] deviceIds, evteto.mirage.mit.types.ImageId policyId, evteto.mirage.mit.types.Id volumeId) {
        return base.Channel.PendingDevice_CreateNewCvd(deviceIds, policyId, volumeId);
    }
    
    public evteto.mirage.mit.types.BatchResult PendingDevice_Provision(evteto.mirage.mit.types.Id[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.MachineIdentityInfo identityInfo, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings) {
        return base.Channel.PendingDevice_Provision(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, identityInfo, volumeId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionDownloadOnly(evteto.mirage.mit.types.Id[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.MachineIdentityInfo identityInfo, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings) {
        return base.Channel.PendingDevice_ProvisionDownloadOnly(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, identityInfo, volumeId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionWithProvisionTarget(evteto.mirage.mit.types.ProvisionTarget[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings) {
        return base.Channel.PendingDevice_ProvisionWithProvisionTarget(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, volumeId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult PendingDevice_ProvisionWithProvisionTargetDownloadOnly(evteto.mirage.mit.types.ProvisionTarget[] pendingDevices, evteto.mirage.mit.types.ImageId policyImageId, evteto.mirage.mit.types.ImageId baseLayerImageId, evteto.mirage.mit.types.ImageId[] appLayerImageIds, evteto.mirage.mit.types.Id volumeId, bool ignoreWarnings) {
        return base.Channel.PendingDevice_ProvisionWithProvisionTargetDownloadOnly(pendingDevices, policyImageId, baseLayerImageId, appLayerImageIds, volumeId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult OsMigration_Begin(evteto.mirage.mit.types.MigrationTarget[] migrationTargets, evteto.mirage.mit.types.ImageId baseLayerId, evteto.mirage.mit.types.ImageId[] appLayerIds, bool ignoreWarnings) {
        return base.Channel.OsMigration_Begin(migrationTargets, baseLayerId, appLayerIds, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult OsMigration_BeginDownloadOnly(evteto.mirage.mit.types.MigrationTarget[] migrationTargets, evteto.mirage.mit.types.ImageId baseLayerId, evteto.mirage.mit.types.ImageId[] appLayerIds, bool ignoreWarnings) {
        return base.Channel.OsMigration_BeginDownloadOnly(migrationTargets, baseLayerId, appLayerIds, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult OsMigration_ApplyDownloadOnlyMigration(evteto.mirage.mit.types.Id[] cvdIds) {
        return base.Channel.OsMigration_ApplyDownloadOnlyMigration(cvdIds);
    }
    
    public evteto.mirage.mit.types.QueryResult OsMigration_QueryDownloadOnlyInProgress(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.OsMigration_QueryDownloadOnlyInProgress(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult OsMigration_QueryDownloadOnlyCompleted(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.OsMigration_QueryDownloadOnlyCompleted(queryDefinition);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_ApplyPolicy(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId policyId) {
        return base.Channel.Cvd_ApplyPolicy(cvdIds, policyId);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_AssignBaseLayer(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId baseLayerImageId, bool ignoreWarnings) {
        return base.Channel.Cvd_AssignBaseLayer(cvdIds, baseLayerImageId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_AssignBaseLayerDownloadOnly(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId baseLayerImageId, bool ignoreWarnings) {
        return base.Channel.Cvd_AssignBaseLayerDownloadOnly(cvdIds, baseLayerImageId, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_UpdateAppLayer(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addAppLayerImageIds, evteto.mirage.mit.types.ImageId[] removeAppLayerImageIds, bool ignoreWarnings) {
        return base.Channel.Cvd_UpdateAppLayer(cvdIds, addAppLayerImageIds, removeAppLayerImageIds, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_UpdateAppLayerDownloadOnly(evteto.mirage.mit.types.Id[] cvdIds, evteto.mirage.mit.types.ImageId[] addAppLayerImageIds, evteto.mirage.mit.types.ImageId[] removeAppLayerImageIds, bool ignoreWarnings) {
        return base.Channel.Cvd_UpdateAppLayerDownloadOnly(cvdIds, addAppLayerImageIds, removeAppLayerImageIds, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.QueryResult Collection_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.Collection_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult CollectionCvd_Query(evteto.mirage.mit.types.Id collectionId, evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.CollectionCvd_Query(collectionId, queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult OsMigrationCvd_QueryDownloadOnly(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.OsMigrationCvd_QueryDownloadOnly(queryDefinition);
    }
    
    public evteto.mirage.mit.types.QueryResult Assignment_Query(evteto.mirage.mit.query.QueryDefinition queryDefinition) {
        return base.Channel.Assignment_Query(queryDefinition);
    }
    
    public evteto.mirage.mit.types.BatchResult Assignment_ApplyDownloadOnly(evteto.mirage.mit.types.Id[] assignmentIds, bool onlyCompleted) {
        return base.Channel.Assignment_ApplyDownloadOnly(assignmentIds, onlyCompleted);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_EnforceAllLayers(evteto.mirage.mit.types.Id[] cvdIds, bool cleanUserData, bool ignoreWarnings) {
        return base.Channel.Cvd_EnforceAllLayers(cvdIds, cleanUserData, ignoreWarnings);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_AllowNetworkOperations(evteto.mirage.mit.types.Id[] cvdIds, bool allow) {
        return base.Channel.Cvd_AllowNetworkOperations(cvdIds, allow);
    }
    
    public evteto.mirage.mit.types.BatchResult Cvd_Restart(evteto.mirage.mit.types.Id[] cvdIds) {
        return base.Channel.Cvd_Restart(cvdIds);
    }
}
