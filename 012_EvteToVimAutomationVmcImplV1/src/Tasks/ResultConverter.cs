/*
 * Turns a finished VMC task into the object it produced, picked by an exact, case-sensitive match
 * on the task type string. Convert takes an id either from the task's Parameters map or from its
 * ObjectId, queries the matching service on the cmdlet client, and returns whatever that service
 * gives back. Task types that are not listed, and ESX-PROVISION, return null.
 */
using System;
using System.Linq;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Tasks
{
   internal static class ResultConverter
   {
      internal static Object Convert(String organizationId, VmcTaskImpl task, string taskType, VmcCmdletClient cmdletClient)
      {
         Object result = null;
         String clusterId;
         switch(taskType)
         {
            case "CLUSTER-CREATE":
               const String CreateClusterIdParameter = "clusterId";
               // Cluster creation keeps the new cluster's id under "clusterId". Parameters is
               // checked for null first, so TryGetValue is never called on a null map.
               if (task.Parameters == null || !task.Parameters.TryGetValue(CreateClusterIdParameter, out clusterId))
               {
                  throw new ArgumentException("Cluster Id could not be retrieved from the Task.");
               }
               var sddcClusters = cmdletClient.SddcClusterService.GetVmcSddcClusterById(organizationId, new[] { clusterId });                
               result = sddcClusters;
               break;
            case "UPDATE-EDRS-POLICY":
               // This task type uses the hyphenated key "cluster-id", which differs from the key
               // in the create case.
               const String UpdateEdrsPolicyClusterIdParameter = "cluster-id";
               if (task.Parameters == null || !task.Parameters.TryGetValue(UpdateEdrsPolicyClusterIdParameter, out clusterId))
               {
                  throw new ArgumentException("Cluster Id could not be retrieved from the Task.");
               }
               var responses = cmdletClient.SddcClusterService.GetVmcSddcClusterById(organizationId, new[] { clusterId });
               // The fetched clusters are passed on as an array, so the result is their EDRS
               // policies rather than the clusters themselves.
               var edrsPolicyResponse = cmdletClient.EdrsPolicyService.GetVmcEdrsPolicyByCluster(responses.ToArray());
               result = edrsPolicyResponse;
               break;
            case "SDDC-PROVISION":
               // For SDDC-level task types the task's ObjectId is used as the SDDC id, and the
               // result is the collection returned by GetSddc. The cases through
               // SITE-RECOVERY-DEACTIVATE and SDDC-SIZE-SCALING behave the same way.
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "MULTI-AZ-SDDC-PROVISION":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "TWO-NODE-SDDC-PROVISION":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "SITE-RECOVERY-ACTIVATE-ZEROCLOUD":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "SITE-RECOVERY-ACTIVATE":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "SITE-RECOVERY-DEACTIVATE-ZEROCLOUD":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "SITE-RECOVERY-DEACTIVATE":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "SRM-PROVISION":
               const String SrmProvisionSDDCIdParameter = "sddcId";
               // The "sddcId" entry names the SDDC that hosts the recovery instance. It is read
               // into the clusterId variable.
               if (task.Parameters == null || !task.Parameters.TryGetValue(SrmProvisionSDDCIdParameter, out clusterId))
               {
                  throw new ArgumentException("Cluster Id could not be retrieved from the Task.");
               }                  
               var srmSddcsInterop = cmdletClient.SddcService.GetSddc(organizationId, new[] { clusterId });
               // Single throws InvalidOperationException unless exactly one SDDC comes back for
               // that id.
               var srmSddcsInteropList = srmSddcsInterop.Single();
               var cmdletList =  cmdletClient.SiteRecoveryService.GetVmcSddcSiteRecoveryInstance(organizationId, srmSddcsInteropList);
               // The task's ObjectId identifies the recovery instance. If the service returns
               // null, the result stays null; otherwise Single throws unless exactly one instance
               // has that Id.
               result = cmdletList?.Single(node => node.Id == task.ObjectId);
               break;
            case "SRM-PROVISION-ZEROCLOUD":
               // The zero-cloud variant reads the same "sddcId" key and does the same two-step
               // lookup as SRM-PROVISION.
               const String SrmProvisionZeroCloudSDDCIdParameter = "sddcId";
               if (task.Parameters == null || !task.Parameters.TryGetValue(SrmProvisionZeroCloudSDDCIdParameter, out clusterId))
               {
                  throw new ArgumentException("Cluster Id could not be retrieved from the Task.");
               }
               var srmZeroCloudSddcsInterop = cmdletClient.SddcService.GetSddc(organizationId, new[] { clusterId });
               var srmZeroCloudSddcsInteropList = srmZeroCloudSddcsInterop.Single();
               var cmdletListZerocloud = cmdletClient.SiteRecoveryService.GetVmcSddcSiteRecoveryInstance(organizationId, srmZeroCloudSddcsInteropList);
               result = cmdletListZerocloud?.Single(node => node.Id == task.ObjectId);
               break;
            case "SDDC-SIZE-SCALING":
               result = cmdletClient.SddcService.GetSddc(organizationId, new[] { task.ObjectId });
               break;
            case "ESX-PROVISION":
               // ESX-PROVISION is recognised but builds no result, so null is returned.
               break;
         }
         return result;
      }
   }
}
