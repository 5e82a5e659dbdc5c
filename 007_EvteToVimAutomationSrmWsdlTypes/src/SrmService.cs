namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class SrmService : SrmServiceBase {
        
        /// <remarks/>
        public event ListUnassignedReplicatedVmsCompletedEventHandler ListUnassignedReplicatedVmsCompleted;
        
        /// <remarks/>
        public event ProtectionListProtectedVmsCompletedEventHandler ProtectionListProtectedVmsCompleted;
        
        /// <remarks/>
        public event CreateAbrProtectionGroupCompletedEventHandler CreateAbrProtectionGroupCompleted;
        
        /// <remarks/>
        public event CreateHbrProtectionGroupCompletedEventHandler CreateHbrProtectionGroupCompleted;
        
        /// <remarks/>
        public event RemoveProtectionGroupCompletedEventHandler RemoveProtectionGroupCompleted;
        
        /// <remarks/>
        public event GetInfoCompletedEventHandler GetInfoCompleted;
        
        /// <remarks/>
        public event GetPeerCompletedEventHandler GetPeerCompleted;
        
        /// <remarks/>
        public event ProtectionGroupGetParentFolderCompletedEventHandler ProtectionGroupGetParentFolderCompleted;
        
        /// <remarks/>
        public event ListProtectedVmsCompletedEventHandler ListProtectedVmsCompleted;
        
        /// <remarks/>
        public event ListProtectedDatastoresCompletedEventHandler ListProtectedDatastoresCompleted;
        
        /// <remarks/>
        public event ListAssociatedVmsCompletedEventHandler ListAssociatedVmsCompleted;
        
        /// <remarks/>
        public event GetProtectionStateCompletedEventHandler GetProtectionStateCompleted;
        
        /// <remarks/>
        public event ProtectionGroupGetOperationalLocationCompletedEventHandler ProtectionGroupGetOperationalLocationCompleted;
        
        /// <remarks/>
        public event ProtectionGroupListRecoveryPlansCompletedEventHandler ProtectionGroupListRecoveryPlansCompleted;
        
        /// <remarks/>
        public event ProtectionGroupQueryVmProtectionCompletedEventHandler ProtectionGroupQueryVmProtectionCompleted;
        
        /// <remarks/>
        public event ProtectVmsCompletedEventHandler ProtectVmsCompleted;
        
        /// <remarks/>
        public event UnprotectVmsCompletedEventHandler UnprotectVmsCompleted;
        
        /// <remarks/>
        public event AssociateVmsCompletedEventHandler AssociateVmsCompleted;
        
        /// <remarks/>
        public event UnassociateVmsCompletedEventHandler UnassociateVmsCompleted;
        
        /// <remarks/>
        public event CheckConfiguredCompletedEventHandler CheckConfiguredCompleted;
        
        /// <remarks/>
        public event ListChildProtectionGroupFoldersCompletedEventHandler ListChildProtectionGroupFoldersCompleted;
        
        /// <remarks/>
        public event ListChildProtectionGroupsCompletedEventHandler ListChildProtectionGroupsCompleted;
        
        /// <remarks/>
        public event GetProtectionGroupCompletedEventHandler GetProtectionGroupCompleted;
        
        /// <remarks/>
        public event GetTasksCompletedEventHandler GetTasksCompleted;
        
        /// <remarks/>
        public event IsCompleteCompletedEventHandler IsCompleteCompleted;
        
        /// <remarks/>
        public event GetResultCompletedEventHandler GetResultCompleted;
        
        /// <remarks/>
        public event GetProtectionStatusCompletedEventHandler GetProtectionStatusCompleted;
    }
}
