using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Initiates starting of a VSAN cluster.</para>
   /// <para type="description">The Start-VsanCluster cmdlet initiates starting a VSAN cluster.</para>
   /// <para type="link">Get-VsanCluster</para>
   /// <para type="link">Stop-VsanCluster</para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> Start-VsanCluster -Cluster $clusters[0]</code>
   ///   <para>Starts a VSAN cluster $cluster</para>
   /// </example>
   [Cmdlet(VerbsLifecycle.Start, "VsanCluster", SupportsShouldProcess = true, DefaultParameterSetName = DEFAULT_PARAMETER_SET, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class StartVsanCluster : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">Specifies the cluster to start VSAN.</para>
      /// </summary>
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.Inventory.Cluster), Critical = true)]
      [Parameter(Position = 0, ValueFromPipeline = true)]
      public ViCore.Types.V1.Inventory.Cluster Cluster { get; set; }

      /// <summary>
      /// <para type="description">A manually specified power on reason of the host explicitly marked for permanent
      /// death.</para>
      /// </summary>
      [Parameter]
      public string PowerOnReason { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Servers on which you want to run the cmdlet. If no value is
      /// passed to this parameter, the command runs on the default servers. For more information about the
      /// default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      /// <summary>
      /// The base class runs the returned tasks in the background, so the cmdlet returns before the
      /// cluster has started.
      /// </summary>
      protected override bool ShouldRunAsync { get { return true; } }

      /// <summary>
      /// Only the Cluster parameter feeds the object list, and moList is null when no cluster was
      /// bound. parameterName joins the names of the parameters used, for example "Cluster".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
         out string parameterName, out bool isServerParameterObnOnly)
      {
         var mos = new List<VIObjectCoreInterop>();
         var parameterNameList = new List<string>();

         if (Cluster != null)
         {
            mos.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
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

         // True means the Server parameter only narrows the search for objects passed by name and
         // does not pick the target by itself.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Handles only the first cluster in moList.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Find returns the first Cluster in the list, or null when there is none, so any other
         // clusters in moList are ignored.
         var cluster = moList.Find(mo => mo is ViCore.Types.V1.Inventory.Cluster) as ViCore.Types.V1.Inventory.Cluster;
         var taskList = new List<TaskInterop>();
         if (!ShouldProcess(cluster.Name)) return taskList;

         try
         {
            // PowerOnReason goes through as given and may be null when the parameter is omitted.
            var task = client.VsanService.StartVsanCluster(cluster, PowerOnReason);

            // A null task means there is nothing to track, so the returned list may be empty.
            if (task != null) taskList.Add(task);
         }
         catch (VimException ex)
         {
            // A VimException is reported through the shared error service instead of ending the
            // pipeline. The empty list is still returned.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         return taskList;
      }
   }
}
