/*
 * Wraps three vSAN update operations on the managed object in MoRef: scanning, installing, and a
 * preflight check. Each method converts MoRef and its arguments to VsanApi binding types with
 * ToBindingType, calls the matching operation on ServiceProxy cast to VsanApi.VsanhealthPortType,
 * and converts the reply back with ToViewType. All three need IsVsanNamespace to be true;
 * otherwise they throw NotSupportedException naming the client's API version, with no fallback
 * request. VsanVibInstall_Task accepts an array of the same VsanVibScanResult type that
 * VsanVibScan returns.
 */
using System;


namespace EvteTo.Vsan.Views{

public class VsanUpdateManager: VsanView {

   public VsanUpdateManager(VsanClient vsanClient,
                            EvteTo.Vim.ManagedObjectReference moRef)
                    : base( vsanClient, moRef ) {
   }

   /// <summary>
   /// The cluster reference and each VIB spec are converted separately, because the request holds
   /// VsanApi binding types while callers pass view types.
   /// </summary>
   public VsanVibScanResult[] VsanVibScan(EvteTo.Vim.ManagedObjectReference cluster,
         VsanVibSpec[] vibSpecs) {
      if (IsVsanNamespace) {
         VsanApi.VsanVibScanRequestType requestParams = 
            new VsanApi.VsanVibScanRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference)
                                     ToBindingType(cluster);
         requestParams.vibSpecs = (VsanApi.VsanVibSpec[])
                                     ToBindingType(vibSpecs);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanVibScan(
            new VsanApi.VsanVibScanRequest( requestParams ));
         // The scan reply is an array, so it is read from VsanVibScanResponse1 rather than from a
         // returnval field.
         VsanApi.VsanVibScanResult[] result = response.VsanVibScanResponse1;
         return (VsanVibScanResult[]) ToViewType(result);
      }
      // Reached only when IsVsanNamespace is false, because the branch above always returns.
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /// <summary>
   /// Returns a reference to the task the server starts, not the install outcome, so completion and
   /// errors must be read from that task.
   /// </summary>
   public EvteTo.Vim.ManagedObjectReference VsanVibInstall_Task(EvteTo.Vim.ManagedObjectReference cluster,
         VsanVibSpec[] vibSpecs, VsanVibScanResult[] scanResults,
         VsanHclFirmwareUpdateSpec[] firmwareSpecs,
         EvteTo.Vim.HostMaintenanceSpec maintenanceSpec, bool? rolling,
         bool? noSigCheck) {
      if (IsVsanNamespace) {
         VsanApi.VsanVibInstallRequestType requestParams = 
            new VsanApi.VsanVibInstallRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);

         requestParams.cluster = (VsanApi.ManagedObjectReference)
                                     ToBindingType(cluster);
         requestParams.vibSpecs = (VsanApi.VsanVibSpec[])
                                     ToBindingType(vibSpecs);
         requestParams.scanResults = (VsanApi.VsanVibScanResult[])
                                     ToBindingType(scanResults);
         requestParams.firmwareSpecs = (VsanApi.VsanHclFirmwareUpdateSpec[])
                                     ToBindingType(firmwareSpecs);
         requestParams.maintenanceSpec = (VsanApi.HostMaintenanceSpec)
                                     ToBindingType(maintenanceSpec);
         // Each nullable flag becomes a value plus a Specified marker, e.g. rolling = null gives
         // rolling false and rollingSpecified false, while rolling = true gives true and true.
         requestParams.rolling = rolling??default(bool);
         requestParams.rollingSpecified = rolling != null;
         requestParams.noSigCheck = noSigCheck??default(bool);
         requestParams.noSigCheckSpecified = noSigCheck != null;
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanVibInstall_Task(
            new VsanApi.VsanVibInstall_TaskRequest( requestParams ));
         VsanApi.ManagedObjectReference result = response.VsanVibInstall_TaskResponse.returnval;
         return (EvteTo.Vim.ManagedObjectReference) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }

   /// <summary>
   /// Runs the install preflight for one cluster and returns its status converted back to the view
   /// type.
   /// </summary>
   public VsanVibInstallPreflightStatus VsanVibInstallPreflightCheck(
         EvteTo.Vim.ManagedObjectReference cluster){
      if (IsVsanNamespace) {
         VsanApi.VsanVibInstallPreflightCheckRequestType requestParams = 
            new VsanApi.VsanVibInstallPreflightCheckRequestType();
         requestParams._this = (VsanApi.ManagedObjectReference) ToBindingType(MoRef);
         requestParams.cluster = (VsanApi.ManagedObjectReference)
                                     ToBindingType(cluster);
         var response = ((VsanApi.VsanhealthPortType) ServiceProxy).VsanVibInstallPreflightCheck(
            new VsanApi.VsanVibInstallPreflightCheckRequest( 
                                 requestParams ));
         VsanApi.VsanVibInstallPreflightStatus result =
                  response.VsanVibInstallPreflightCheckResponse.returnval;
         return (VsanVibInstallPreflightStatus) ToViewType(result);
      }
      throw new NotSupportedException(
         String.Format( Resources.MethodNotSupported, Client.ApiVersion ));
   }
}
}
