/*
 * Implements a cmdlet that queues vSAN objects for repair, either per cluster or by explicit
 * object. GetMoListFromCmdletParameter collects whichever of Cluster and VsanObject is set into
 * the managed-object list handed to DoWork, and it marks the server parameter as name-only. DoWork
 * branches on the active parameter set. In the cluster set it asks for confirmation per cluster
 * and then queues each approved cluster. In the object set it makes one confirmed call with the Id
 * of every object passed. Server errors go to the shared error service, and no task list is
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Add-VsanObjectToRepairQueue cmdlet is used to start a process of repair of Vsan objects deemed by checkHCL health check
   ///  as upgrade critical.
   /// </summary>
   [Cmdlet(VerbsCommon.Add, "VsanObjectToRepairQueue", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true, DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class AddVsanObjectToRepairQueue: StorageCmdletBase
   {
      /// <summary>
      /// These parameter set names are used both in the attributes and in the ParameterSetName
      /// comparisons in DoWork, so both places must use the same values.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string VsanObjectParamSet = "ByVsanObject";
      #region Cmdlet Parameters
      /// <summary>
      /// Clusters whose Vsan objects are to be repaired.
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true, Mandatory = true)]
      [BaseCmdlet.ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.Inventory.Cluster) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      [BaseCmdlet.ViParameter(Mandatory = true)]
      public ViCore.Types.V1.Inventory.Cluster[] Cluster { get; set; }

      /// <summary>
      /// Vsan objects to perform the repair operation on.
      /// </summary>
      [Parameter(ValueFromPipeline = true, ParameterSetName = VsanObjectParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanObject[] VsanObject { get; set; }

      /// <summary>
      /// vCenter Server on which to perform the operation.
      /// </summary>
      [Parameter]
      [BaseCmdlet.ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }
      #endregion

      #region Protected

      protected override void GetMoListFromCmdletParameter(
        out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListToReturn = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         if (CommonUtil.HasValue(Cluster))
         {
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            parameterNameList.Add("Cluster");
         }

         if (CommonUtil.HasValue(VsanObject))
         {
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VsanObject));
            parameterNameList.Add("VsanObject");
         }

         // When neither parameter holds values, both outputs are set to null rather than to an
         // empty list.
         if (moListToReturn.Count > 0)
         {
            moList = moListToReturn;
            // The name lists each parameter that contributed. Example: with only Cluster set, the
            // result is "Cluster".
            parameterName = string.Join(", ", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(
        StorageClient client, List<VIObjectCoreInterop> moList)
      {
         if (ParameterSetName == DefaultParamSet)
         {
            var clusterObjects = new List<ViCore.Types.V1.Inventory.Cluster>();
            // Confirmations are collected for every cluster before any queue call is made.
            // Declining one cluster skips only that cluster.
            foreach (var moInterop in moList)
            {
               var cluster = moInterop as ViCore.Types.V1.Inventory.Cluster;
               if (ShouldProcess(cluster.Name, Resources.Strings.Vsan_RepairVsanObject_DoWork_Action))
               {
                  clusterObjects.Add(cluster);
               }
            }

            foreach (var cluster in clusterObjects)
            {
               // Each cluster has its own try block, so a server error on one cluster is reported
               // and the loop carries on with the remaining clusters.
               try
               {
                  client.VsanService.AddVsanObjectToRepairQueue(cluster);
               }
               catch(Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
               }
            }
         }
         else if (ParameterSetName == VsanObjectParamSet)
         {
            // In this set a single confirmation covers all the objects, instead of one prompt per
            // object.
            if (ShouldProcess(Resources.Strings.Cmdlet_RepairVsanObject_ActionMessage, Resources.Strings.Vsan_RepairVsanObject_DoWork_Action))
            {
               try
               {
                  // Only the Id of each object is sent, in one batch call. The Ids are read from
                  // the VsanObject parameter, not from moList.
                  client.VsanService.AddVsanObjectToRepairQueueByIds(VsanObject.Select(p => p.Id).ToArray());
               }
               catch (Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
               }
            }
         }
         
         // No task list is returned; the work is done entirely by the direct service calls above.
         return null;
      }
      #endregion
   }
}
