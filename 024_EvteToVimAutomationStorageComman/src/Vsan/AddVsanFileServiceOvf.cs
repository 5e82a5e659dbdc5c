using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Framework;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Add-VsanFileServiceOvf cmdlet is used for uploading OVF files to vSAN File Service. It requires the
   /// location of the OVF files, the cluster where the vSAN File Service will be configured and the VC Server
   /// to which the Cluster will belong.
   /// </summary>
   [Cmdlet(VerbsCommon.Add, "VsanFileServiceOvf", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High, DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class AddVsanFileServiceOvf : StorageCmdletBase
   {
      #region Cmdlet Parameters

      /// <summary>
      /// List of URLs to the OVF. The files could all be stored in the same folder or different folders.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] Url { get; set; }

      /// <summary>
      /// vCenter Server to which the cluster belongs.
      /// </summary>
      [Parameter]
      [BaseCmdlet.ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.VIServer) }, Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      /// <summary>
      /// Cluster for which to upload the OVF files.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [BaseCmdlet.ObnArgumentTransformation(new[] { typeof(ViCore.Types.V1.Inventory.Cluster) }, Critical = true)]
      public ViCore.Types.V1.Inventory.Cluster[] Cluster { get; set; }

      #endregion

      #region Protected

      /// <summary>
      /// Only Cluster adds objects to the list. When no cluster is given, both outputs are null
      /// rather than empty.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
          out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListToReturn = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         if (CommonUtil.HasValue(Cluster))
         {
            parameterNameList.Add("Cluster");
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
         }

         if (moListToReturn.Count > 0)
         {
            moList = moListToReturn;
            // There is only one possible name, so no separator ever appears in the result.
            parameterName = string.Join(",", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server is used only to resolve names, never as an object to act on.
         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(
         StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusterList = new List<ClusterInterop>();
         // A null list is treated as no clusters. Objects of other types are skipped without
         // notice.
         if (moList != null)
         {
            foreach (var moInterop in moList)
            {
               if (moInterop is ClusterInterop)
               {
                  clusterList.Add(moInterop as ClusterInterop);
               }
            }
         }

         try
         {
            // The confirmation is asked once for the whole upload, not once for each cluster.
            if (ShouldProcess(Resources.Strings.Vsan_AddVsanFileServiceOvf_DoWork_Action))
            {
               // Every cluster gets the same set of URLs in one call. The array can be empty when
               // moList held no clusters.
               client.VsanService.AddVsanFileServiceOvf(clusterList.ToArray(), Url);
            }
         }
         catch (Sdk.Types.V1.ErrorHandling.VimException.VimException e)
         {
            // Server errors are reported instead of thrown, so the cmdlet ends normally. Nothing
            // is returned because no task is tracked.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }

         return null;
      }
      #endregion
   }

   
}
