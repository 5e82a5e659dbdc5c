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
using EvteTo.VimAutomation.ViCore.Types.V1.Security;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Initiates the starting of a VSAN cluster disk update.</para>
   /// <para type="description">
   /// The Start-VsanClusterDiskUpdate cmdlet initiates the starting of a VSAN cluster disk update.</para>
   /// <para type="link">Start-VsanCluster</para>
   /// <para type="link">Start-VsanClusterRebalance</para>
   /// <para type="link">Start-VsanEncryptionConfiguration</para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> Start-VsanClusterDiskUpdate -Cluster $clusters[0]</code>
   /// </example>
   [Cmdlet(VerbsLifecycle.Start, "VsanClusterDiskUpdate", DefaultParameterSetName = DEFAULT_PARAMETER_SET, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class StartVsanClusterDiskUpdate : StorageCmdletBase
   {
      /// <summary>
      /// The nullable fields remember whether each switch was bound. Null means the caller left it
      /// out, which is different from an explicit false.
      /// </summary>
      private bool? _allowReducedRedundancy;

      private bool? _spaceEfficiencyEnabled;

      private bool? _eraseDisksBeforeUse;

      private bool? _encryptionEnabled;

      /// <summary>
      /// <para type="description">Specifies the cluster to start update disks.</para>
      /// </summary>
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = false)]
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// Indicates if the rolling update is allow to proceed with reduction of VSAN redundancy.</para>
      /// </summary>
      [Parameter]
      public bool AllowReducedRedundancy
      {
         get
         {
            // The public getter hides the unset state and reports false. DoWork passes the
            // nullable field itself instead.
            return _allowReducedRedundancy.GetValueOrDefault();
         }
         set
         {
            _allowReducedRedundancy = value;
         }
      }

      /// <summary>
      /// <para type="description">Enables or disables space efficiency for All-Flash VSAN cluster.</para>
      /// </summary>
      [Parameter]
      public bool SpaceEfficiencyEnabled
      {
         get
         {
            return _spaceEfficiencyEnabled.GetValueOrDefault();
         }
         set
         {
            _spaceEfficiencyEnabled = value;
         }
      }

      /// <summary>
      /// <para type="description">Specifies if encryption should be enabled for the cluster.</para>
      /// </summary>
      [Parameter]
      public bool EncryptionEnabled
      {
         get
         {
            return _encryptionEnabled.GetValueOrDefault();
         }
         set
         {
            _encryptionEnabled = value;
         }
      }

      /// <summary>
      /// <para type="description">Specifies if data disks are erased before available for data placement.</para>
      /// </summary>
      [Parameter]
      public bool EraseDisksBeforeUse
      {
         get
         {
            return _eraseDisksBeforeUse.GetValueOrDefault();
         }
         set
         {
            _eraseDisksBeforeUse = value;
         }
      }

      /// <summary>
      /// <para type="description">Specifies the key provider.</para>
      /// </summary>
      [Parameter]
      [Alias("KmsCluster")]
      [ObnArgumentTransformation(typeof(KeyProvider))]
      [ValidateNotNullOrEmpty]
      public KeyProvider KeyProvider { get; set; }

      /// <summary>
      /// <para type="description">Specifies if host remediation should be skipped when updating VSAN disks.</para>
      /// </summary>
      /// <remarks>Skipping host remediation potentially leaves the cluster in non-compliant state.</remarks>
      [Parameter]
      public SwitchParameter SkipHostRemediation { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Servers on which you want to run the cmdlet. If no value is
      /// passed to this parameter, the command runs on the default servers. For more information about the
      /// default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }

      protected override bool ShouldRunAsync { get { return true; } }

      /// <summary>
      /// The clusters come from the parameter array in order. An empty or missing array gives a
      /// null moList and a null parameterName.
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
      /// This exposes WriteObject publicly so helpers outside the cmdlet can write to the pipeline.
      /// </summary>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// All clusters are confirmed first and work starts afterwards, so declining one prompt never
      /// leaves a half-started batch.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusters = new List<Cluster>();

         foreach (VIObjectCoreInterop mo in moList)
         {
            // Any object that is not a Cluster is skipped without an error.
            if (mo is Cluster)
            {
               var cluster = mo as Cluster;
               // The prompt names each cluster, so each one is confirmed separately.
               var actionMessage = string.Format(Strings.Vsan_StartVsanClusterDiskUpdate_DoWork_ActionMessage, cluster.Name);
               if (ShouldProcess(cluster.Name, actionMessage))
               {
                  clusters.Add(cluster);
               }
            }
         }

         var taskList = new List<TaskInterop>();

         // Each cluster is tried on its own, so a failure on one does not stop the updates on the
         // rest.
         foreach (Cluster cluster in clusters)
         {
            try
            {
               // The nullable fields pass unset options as null rather than false, so the service
               // can tell them apart. SkipHostRemediation is a switch, so it always sends a
               // definite bool.
               var task = client.VsanService.UpdateVsanDiskFormatVersion(cluster,
                  _allowReducedRedundancy,
                  _spaceEfficiencyEnabled,
                  _encryptionEnabled,
                  KeyProvider,
                  _eraseDisksBeforeUse, SkipHostRemediation.ToBool());

               // A null task is dropped, so only real tasks are handed back to be tracked.
               if (task != null) taskList.Add(task);
            }
            catch (VimException ex)
            {
               // The error is reported and the loop moves on to the next cluster.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }

         return taskList;
      }
   }
}
