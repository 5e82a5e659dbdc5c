using System;


namespace EvteTo.Vsan.Views{

public class VsanSystemEx : VsanView{

   public VsanSystemEx( VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
                    : base(vsanClient, moRef){
   }

   /**
    * Queries the status of the whatIf object evacuation.
    * 
    * @param evacEntityUuid the UUID of a disk or disk group.
    * An empty value implies the entire vSAN cluster.
    * @return whatif object evacuation results.
    */
   public VsanWhatIfEvacResult VsanQueryWhatIfEvacuationResult(String evacEntityUuid) {
      if (IsVsanNamespace) {
         VsanApi.VsanQueryWhatIfEvacuationResultRequestType requestParams =
                  new VsanApi.VsanQueryWhatIfEvacuationResultRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.evacEntityUuid = evacEntityUuid;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanQueryWhatIfEvacuationResult(
                  new VsanApi.VsanQueryWhatIfEvacuationResultRequest(requestParams));
         VsanApi.VsanWhatIfEvacResult result = response.VsanQueryWhatIfEvacuationResultResponse.returnval;
         return (VsanWhatIfEvacResult) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format(Resources.MethodNotSupported, Client.ApiVersion)
      );
   }


   /**
    * Get vSAN runtime stats from entire cluster or single host
    * 
    * @param stats list of metrics to retrieve.
    * @param clusterUuid the UUID of VSAN cluster, or null to retrieve runtime stats of
    * single host.
    * @return the vSAN runtime statistics of target entity.
    */
   public VsanHostRuntimeStats VsanHostGetRuntimeStats(String[] stats, String clusterUuid) {
      if (IsVsanNamespace) {
         VsanApi.VsanHostGetRuntimeStatsRequestType requestParams = 
            new VsanApi.VsanHostGetRuntimeStatsRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.stats = stats;
         requestParams.clusterUuid = clusterUuid;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanHostGetRuntimeStats(
            new VsanApi.VsanHostGetRuntimeStatsRequest( requestParams ));
         VsanApi.VsanHostRuntimeStats result = response.VsanHostGetRuntimeStatsResponse.returnval;
         return (VsanHostRuntimeStats) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Get About info of the vsan system on this host.
    *
    * @return a VsanHostAboutInfoEx object representing the info
    */
   public VsanHostAboutInfoEx VsanGetAboutInfoEx() {
      if (IsVsanNamespace) {
         VsanApi.VsanGetAboutInfoExRequestType requestParams =
            new VsanApi.VsanGetAboutInfoExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanGetAboutInfoEx(
            new VsanApi.VsanGetAboutInfoExRequest( requestParams ));
         VsanApi.VsanHostAboutInfoEx result = response.VsanGetAboutInfoExResponse.returnval;
         return (VsanHostAboutInfoEx) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Get status about the number of vSAN objects in the cluster that are resyncing
    * and have registered sync gross data.
    *
    * @param uuids a value of type 'String' []
    * @param start a value of type 'Int32'
    *   optional
    * @param limit a value of type 'Int32'
    *   optional
    * @param includeSummary a value of type 'Boolean'
    *   optional
    * @return a VsanHostVsanObjectSyncQueryResult object representing the return value
    */
   public VsanHostVsanObjectSyncQueryResult VsanQuerySyncingVsanObjects(String [] uuids, Int32? start, Int32? limit, bool? includeSummary) {

      // A blocklist of exact version strings, not a range check, so any version string not listed
      // here falls through to the IsVsanNamespace test below; the same exception is thrown either
      // way.
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanQuerySyncingVsanObjectsRequestType requestParams = 
            new VsanApi.VsanQuerySyncingVsanObjectsRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.uuids = uuids;
         // The "Specified" flag is what tells the serializer to send the field; without it a null
         // argument would go out as 0 and the server could not tell "omitted" from "start at
         // zero".
         requestParams.start = start??default(Int32);
         // Paired with the line above: start 20 sends start=20 with startSpecified=true, while
         // null sends start=0 with startSpecified=false, so the field is left out.
         requestParams.startSpecified = start != null;
         requestParams.limit = limit??default(Int32);
         requestParams.limitSpecified = limit != null;
         // A null includeSummary is sent as absent rather than false, leaving the default to the
         // server.
         requestParams.includeSummary = includeSummary??default(bool);
         requestParams.includeSummarySpecified = includeSummary != null;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanQuerySyncingVsanObjects(
            new VsanApi.VsanQuerySyncingVsanObjectsRequest( 
                               requestParams ));
         VsanApi.VsanHostVsanObjectSyncQueryResult result = response.VsanQuerySyncingVsanObjectsResponse.returnval;
         return (VsanHostVsanObjectSyncQueryResult) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Query DRS stats info from the host
    * 
    * @param hostUuids UUIDs of hosts in question. The order corresponds to the UUID order
    * as in VSAN_HOST_STATUS, and only for those hosts that VSAN_HOST_STATUS.connectionState is 'Connected'
    * If this param is not provided, hostIndex must be provided, and that host's uuid is used.
    * @param vms Which VMs to query
    * @param hostIndex OPTIONAL, index into hostUuids. If not provided, all hosts are queried.
    * @return a VsanHostDrsStats containing the DRS info
    */
   public VsanHostDrsStats VsanQueryHostDrsStats(string[] hostUuids, string[] vms,
         int? hostIndex) {

      // Rejects three exact version strings before the namespace check; a version not named here
      // still reaches the IsVsanNamespace test.
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }   
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanQueryHostDrsStatsRequestType requestParams = 
            new VsanApi.VsanQueryHostDrsStatsRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.hostUuids = hostUuids;
         requestParams.vms = vms;
         // A null hostIndex is left out of the request rather than sent as index 0, which would
         // pick the first host.
         requestParams.hostIndex = hostIndex??default(Int32);
         requestParams.hostIndexSpecified = hostIndex != null;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanQueryHostDrsStats(
            new VsanApi.VsanQueryHostDrsStatsRequest( 
                                       requestParams ));
         VsanApi.VsanHostDrsStats result = response.VsanQueryHostDrsStatsResponse.returnval;
         return (VsanHostDrsStats) ToViewType(result);
      }
      throw new NotSupportedException(String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Unmount a group of host disks.
    * 
    * @param mappings the disk mappings to be removed
    * @param maintenanceSpec optional. If provided, specified the DDR maintenance plan
    *    to be followed when removing the disks.
    * @param timeout optional, timeout in seconds.
    * @return a value of type 'Task'
    *  whose completion implies successful completion of the requested operation.
    *  task status options: success, or failure with follwoing fault types:
    *  All generic vim.fault.Fault.
    */
   public EvteTo.Vim.ManagedObjectReference VsanUnmountDiskMappingEx(EvteTo.Vim.VsanHostDiskMapping[] mappings,
      EvteTo.Vim.HostMaintenanceSpec maintenanceSpec, int? timeout, string evacReason) {

      // Same three-version blocklist as the DRS stats query; it is checked before the namespace
      // test and compared as exact strings.
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }   
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanUnmountDiskMappingExRequestType requestParams = 
            new VsanApi.VsanUnmountDiskMappingExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.mappings = (VsanApi.VsanHostDiskMapping[])
                                  ToBindingType(mappings);
         // The maintenance spec and the mappings are converted from the view types into the
         // binding types; the cast will throw if ToBindingType returns a different type.
         requestParams.maintenanceSpec = (VsanApi.HostMaintenanceSpec)
                                   ToBindingType(maintenanceSpec);
         // A null timeout is left out of the request instead of being sent as 0 seconds.
         requestParams.timeout = timeout??default(Int32);
         requestParams.timeoutSpecified = timeout != null;
         // evacReason is passed through unchanged, so null stays null; the three-argument overload
         // always sends null here.
         requestParams.evacReason = evacReason;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanUnmountDiskMappingEx(
            new VsanApi.VsanUnmountDiskMappingExRequest( 
                                    requestParams ));
         // The returned reference is a task handle, so completion and failure have to be read from
         // the task, not from this return value.
         VsanApi.ManagedObjectReference result = response.VsanUnmountDiskMappingExResponse.returnval;
         return (EvteTo.Vim.ManagedObjectReference) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Return VSAN related cluster and host status info
    * 
    * @param clusterUuids List of vSAN cluster UUIDs to get the status. If empty,
    * all vSAN clusters in the VC it is referring would be returned.
    * @return a list of VsanHostClusterStatus for all merged vSAN clusters in VC, if
    * clusterUuids is NULL. Otherwise, the list has a VsanHostClusterStatus for each cluster UUID in
    * clusterUuids. If the cluster UUID specified is a sub cluster uuid, or the cluster doesn't
    * have vsan enabled, the error message would be included in the VsanHostClusterStatus instead
    * of throwing a method fault.
    */
   public EvteTo.Vim.VsanHostClusterStatus[] VsanQueryHostStatusEx(String [] clusterUuids) {

      // Five exact version strings are refused here, more than for the unmount and DRS calls,
      // before the namespace check runs.
      if( this.Client.ApiVersion == "7.0.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }   
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanQueryHostStatusExRequestType requestParams = 
            new VsanApi.VsanQueryHostStatusExRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.clusterUuids = clusterUuids;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanQueryHostStatusEx(
            new VsanApi.VsanQueryHostStatusExRequest( 
                                  requestParams ));
         // Array results come from the generated "Response1" member rather than from a returnval
         // wrapper as the single-object calls do.
         VsanApi.VsanHostClusterStatus[] result = response.VsanQueryHostStatusExResponse1;
         return (EvteTo.Vim.VsanHostClusterStatus[]) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Wipe out all data on given disks without breaking vsan cluster or destroying disk groups.
    * 
    * @param disks Id for disks to wipe out For SSD, diskEntry.host must be specified
    * to identify the host, diskEntry.id is vSCSI identifier, diskEntry.remoteLocation is not used.
    * For NVME, diskEntry.remoteLocation specifies the vmkernel device name, diskEntry.id is not
    * used.
    * @return This instance allows user to overwrite all disk data in the cluster
    * without destroying disk groups. This would bring disk to new state which is similar as
    * newly added disk after host is rebooted. If all disk is wiped out successfully, A
    * vSAN HCL DB online check is triggered afterwards.
    * Result for each single request is stored in VsanHostWipeResult.
    * This operation is asynchronous, this instance will return immediately before completion.
    * the method returns a task object, with which to query the status of this
    * pending operation.
    */
   public EvteTo.Vim.ManagedObjectReference VsanHostWipeDisk(string[] disks) {

      // Wipe, query-wipe and abort-wipe all reject the same five exact version strings.
      if( this.Client.ApiVersion == "7.0.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanHostWipeDiskRequestType requestParams = 
            new VsanApi.VsanHostWipeDiskRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.disks = disks;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanHostWipeDisk(
            new VsanApi.VsanHostWipeDiskRequest( 
                     requestParams ));
         // The call returns a task reference immediately; per-disk outcomes are read later through
         // VsanHostQueryWipeDisk.
         VsanApi.ManagedObjectReference result = response.VsanHostWipeDiskResponse.returnval;
         return (EvteTo.Vim.ManagedObjectReference) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Query wipe progress for given disks
    * 
    * @param disks Id for disks to wipe out For SSD, diskEntry.host must be specified
    * to identify the host, diskEntry.id is vSCSI identifier. For NVME, diskEntry.remoteLocation
    * specifies the vmkernel device name, diskEntry.id is not used.
    * @return A list of latest one wipe disk result is returned for each id.
    * <li>1) no task is found, invalid argument is returned</li>
    * <li>2) task is in progress, 0 <= percentCompleted < 100</li>
    * <li>3) task is completed, status is 'success', percentCompleted is 100</li>
    * <li>4) task is completed, status is in error, percentCompleted may not be 100</li>
    * This API doesn't support HA VC, remote host is not supported.
    * If host is disconnected, query results would be returned when host is connected
    * back.
    */
   public VsanHostWipeDiskStatus[] VsanHostQueryWipeDisk(string[] disks) {

      if( this.Client.ApiVersion == "7.0.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanHostQueryWipeDiskRequestType requestParams = 
            new VsanApi.VsanHostQueryWipeDiskRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.disks = disks;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanHostQueryWipeDisk(
            new VsanApi.VsanHostQueryWipeDiskRequest( 
                     requestParams ));
         // Holds one entry per requested disk id, each with the latest wipe result for that disk.
         VsanApi.VsanHostWipeDiskStatus[] result = response.VsanHostQueryWipeDiskResponse1;
         return (VsanHostWipeDiskStatus[]) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /**
    * Abort any running wipe operation on given disks
    * 
    * @param disks a value of type 'String' []
    * @return A list of abort results for each id.
    * <li>1) no task is found, or completed with errors before aborting, invalid argument
    * is returned</li>
    * <li>2) task is in progress, task is aborted. errorMsg is null</li>
    * <li>3) task is completed, status is 'success', task is not aborted, errorMsg is null</li>
    * This API doesn't support HA VC, remote host is not supported.
    * If host is disconnected, no running wipe operation, results would
    * be returned when host is connected back.
    */
   public VsanHostAbortWipeDiskStatus[] VsanHostAbortWipeDisk(string[] disks) {

      if( this.Client.ApiVersion == "7.0.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.7.0" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6.1" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }
      if( this.Client.ApiVersion == "6.6" ){
         throw new NotSupportedException(
            String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
      }

      if (IsVsanNamespace) {
         VsanApi.VsanHostAbortWipeDiskRequestType requestParams = 
            new VsanApi.VsanHostAbortWipeDiskRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.disks = disks;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanHostAbortWipeDisk(
            new VsanApi.VsanHostAbortWipeDiskRequest( 
                     requestParams ));
         // Holds one entry per requested disk id; an unknown id yields an invalid-argument entry
         // rather than an exception.
         VsanApi.VsanHostAbortWipeDiskStatus[] result = response.VsanHostAbortWipeDiskResponse1;
         return (VsanHostAbortWipeDiskStatus[]) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }



   /// <summary>
   /// Passing a null clusterUuid asks for runtime stats of this single host only.
   /// </summary>
   public VsanHostRuntimeStats VsanHostGetRuntimeStats(String[] stats) {
      return VsanHostGetRuntimeStats(stats, null);
   }

   /// <summary>
   /// Omits hostIndex, so the request is sent without the field rather than with index 0.
   /// </summary>
   public VsanHostDrsStats VsanQueryHostDrsStats(string[] hostUuids, string[] vms) {
      return VsanQueryHostDrsStats(hostUuids, vms, null);
   }

   /// <summary>
   /// Keeps the older four-parameter-free signature and sends a null evacuation reason.
   /// </summary>
   public EvteTo.Vim.ManagedObjectReference VsanUnmountDiskMappingEx(EvteTo.Vim.VsanHostDiskMapping[] mappings,
      EvteTo.Vim.HostMaintenanceSpec maintenanceSpec, int? timeout) {
      return VsanUnmountDiskMappingEx(mappings, maintenanceSpec, timeout, null);
   }
}
}
