using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Initiates the starting of a VSAN cluster rebalance.</para>
   /// <para type="description">
   /// The Start-VsanClusterRebalance cmdlet initiates the starting of a VSAN cluster rebalance.</para>
   /// <para type="link">Start-VsanCluster</para>
   /// <para type="link">Start-VsanClusterDiskUpdate</para>
   /// <para type="link">Start-VsanEncryptionConfiguration</para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> Start-VsanClusterRebalance -Cluster $clusters[0]</code>
   /// </example>
   [Cmdlet(VerbsLifecycle.Start, "VsanClusterRebalance", DefaultParameterSetName = DEFAULT_PARAMETER_SET, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class StartVsanClusterRebalance : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">Specifies the cluster to start rebalancing.</para>
      /// </summary>
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = false)]
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Servers on which you want to run the cmdlet. If no value is
      /// passed to this parameter, the command runs on the default servers. For more information about the
      /// default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      protected override bool ShouldRunAsync { get { return true; } }

      /// <summary>
      /// The clusters come from the parameter array. When it is empty or missing, moList and
      /// parameterName are both null.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var mos = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         if (Cluster.HasValue())
         {
            mos.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            parameterNameList.Add("Cluster");
         }

         if (mos.Count > 0)
         {
            moList = mos;
            parameterName = string.Join(", ", parameterNameList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Servers only narrow the lookup of objects passed by name.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// This exposes WriteObject publicly for callers outside the cmdlet.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// There are two passes: first confirm every cluster, then start the rebalance for those that
      /// were approved.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusters = new List<Cluster>();

         foreach (VIObjectCoreInterop mo in moList)
         {
            // Objects that are not clusters are skipped silently.
            if (mo is Cluster)
            {
               var cluster = mo as Cluster;
               // Unlike the disk update, this action message is used as it is, without the cluster
               // name added.
               if (ShouldProcess(cluster.Name, Strings.Vsan_StartVsanClusterRebalance_DoWork_ActionMessage))
               {
                  clusters.Add(cluster);
               }
            }
         }

         var taskList = new List<TaskInterop>();
         // Each cluster has its own try, so one failure does not stop the others.
         foreach (Cluster cluster in clusters)
         {
            try
            {
               var task = client.VsanService.StartVsanClusterRebalance(cluster);

               if (null != task)
               {
                  taskList.Add(task);
               }

            }
            catch (VimException ex)
            {
               // The error is reported, and the remaining clusters are still processed.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         return taskList;
      }
   }
}
