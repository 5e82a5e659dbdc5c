/*
 * Creates a CNS container cluster on the connected server and writes the returned cluster object
 * to the pipeline. DoWork checks ShouldProcess with a resource string, then passes the Kubernetes
 * cluster id, flavor, type and vSphere user to the client's CNS service. A VimException is handed
 * to the shared error service rather than thrown, and DoWork returns null instead of a task list.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns {

   /// <summary>
   /// This cmdlet is used to create a new Cns container cluster.
   /// </summary>
   [Cmdlet(VerbsCommon.New, "CnsContainerCluster", SupportsShouldProcess = false,
      ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
   [OutputType(typeof(CnsContainerCluster))]
   public class NewCnsContainerCluster : StorageCmdletBase
   {
      #region Cmdlet parameters

      /// <summary>
      /// <para type="description">
      /// The cluster flavor.
      /// </para>
      /// </summary>
      [Parameter]
      public CnsClusterFlavor ClusterFlavor { get; set; }

      /// <summary>
      /// <para type="description">
      /// External id
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string KubernetesClusterId { get; set; }

      /// <summary>
      /// <para type="description">
      /// Type of kubernetes cluster
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true)]
      public CnsClusterType ClusterType { get; set; }

      /// <summary>
      /// <para type="description">
      /// A vSphere user
      /// </para>
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string VSphereUser { get; set; }

      #endregion

      #region Overrides
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try {
            if (ShouldProcess(Strings.Cns_NewContainerCluster_DoWork_Action)) {
               // ClusterFlavor is not mandatory, so when it is omitted the call gets the enum's
               // default value.
               var result = client.CnsService.NewCnsContainerCluster(KubernetesClusterId, ClusterFlavor, ClusterType, VSphereUser);
               WriteOutput(result);
            }
         }
         catch (VimException e) {
            // Only VimException is caught here, so any other exception type propagates out of
            // DoWork.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }
         // There is no task to hand back because the created cluster has already been written out.
         return null;
      }

      #endregion

      #region Overridden methods

      /// <summary>
      /// Forwards to WriteObject, sending the result to the cmdlet's output pipeline.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion
   }
}
