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
   /// <para type="synopsis">Initiates the starting of a VSAN cluster encryption configuration or VSAN cluster encryption rekey.</para>
   /// <para type="description">The Start-VsanEncryptionConfiguration cmdlet initiates the starting of a VSAN cluster
   /// encryption configuration or VSAN cluster encryption rekey.
   /// Note: Enabling or Disabling encryption on cluster is not supported when EnableEncryptionRekey parameters are used.
   /// </para>
   /// <para type="link">Start-VsanCluster</para>
   /// <para type="link">Start-VsanClusterDiskUpdate</para>
   /// <para type="link">Start-VsanClusterRebalance</para>
   /// </summary>
   ///
   /// <example>
   ///   <code>PS C:\> Start-VsanEncryptionConfiguration -Cluster $clusters[0] -EncryptionEnabled $false -KeyProvider $kp</code>
   /// </example>
   /// <example>
   ///   <code>PS C:\> Start-VsanEncryptionConfiguration -Cluster $clusters[0] -ShallowRekey</code>
   /// </example>
   /// <example>
   ///   <code>PS C:\> Start-VsanEncryptionConfiguration -Cluster $clusters[0] -DeepRekey</code>
   /// </example>
   [Cmdlet(VerbsLifecycle.Start, "VsanEncryptionConfiguration", DefaultParameterSetName = DEFAULT_PARAMETER_SET, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class StartVsanEncryptionConfiguration : StorageCmdletBase
   {
      /// <summary>
      /// Null means the caller did not give the parameter, and this is passed on to the service as
      /// null instead of false.
      /// </summary>
      private bool? _allowReducedRedundancy;

      private bool? _encryptionEnabled;

      private bool? _eraseDisksBeforeUse;

      /// <summary>
      /// The names of the parameter sets also choose, in DoWork, which service call is made.
      /// </summary>
      private const string ShallowRekeyParamSet = "ShallowRekey";

      /// <summary>
      /// Each rekey switch has its own parameter set, so ShallowRekey and DeepRekey can never be
      /// used together.
      /// </summary>
      private const string DeepRekeyParamSet = "DeepRekey";

      /// <summary>
      /// <para type="description">Specifies the cluster to start update disks.</para>
      /// </summary>
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Cluster), Critical = false)]
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">Specifies if encryption would be enabled. Fails if set to false when rekey parameters are specified</para>
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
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
      [ValidateNotNullOrEmpty]
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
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
      /// <para type="description">Specifies the key provider. Required when not rekeying</para>
      /// </summary>
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
      [Alias("KmsCluster")]
      [ObnArgumentTransformation(typeof(KeyProvider))]
      [ValidateNotNullOrEmpty]
      public KeyProvider KeyProvider { get; set; }

      /// <summary>
      /// <para type="description">Flag indicating that this operation shouldn't re-encrypt existing data blocks don't end up stale.</para>
      /// </summary>
      [Parameter(ParameterSetName = ShallowRekeyParamSet)]
      [ValidateNotNullOrEmpty]
      public SwitchParameter ShallowRekey { get; set; }

      /// <summary>
      /// <para type="description">Flag indicating that this operation should rewrite all data blocks, which ensures that old keys can't decrypt any existing data blocks.</para>
      /// </summary>
      [Parameter(ParameterSetName = DeepRekeyParamSet)]
      [ValidateNotNullOrEmpty]
      public SwitchParameter DeepRekey { get; set; }

      /// <summary>
      /// <para type="description">
      /// Indicates if the rolling update is allow to proceed with reduction of VSAN redundancy.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public bool AllowReducedRedundancy
      {
         get
         {
            return _allowReducedRedundancy.GetValueOrDefault();
         }
         set
         {
            _allowReducedRedundancy = value;
         }
      }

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
      /// Only the Cluster parameter gives the targets. With none given, moList and parameterName
      /// are both null.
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
      /// The parameter set controls both the confirmation prompt and the service call. The default
      /// set configures encryption, and the rekey sets start a rekey.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusters = new List<Cluster>();

         // actionMessage is set again for every cluster in the rekey branch. The default branch
         // does not use it.
         var actionMessage = string.Empty;
         foreach (VIObjectCoreInterop mo in moList)
         {
            if (mo is Cluster)
            {
               var cluster = mo as Cluster;
               // A rekey uses the three-argument ShouldProcess, so the caller sees the verbose
               // text and a warning about the chosen rekey depth.
               if (ParameterSetName == DeepRekeyParamSet || ParameterSetName == ShallowRekeyParamSet)
               {
                  actionMessage = string.Format(Strings.Vsan_StartVsanEncryptionRekey_DoWork_ActionMessage, cluster.Name);
                  string verboseMessage = actionMessage;

                  // Shallow is the starting point. The deep text replaces it only when DeepRekey
                  // is set.
                  string warningMessage = Strings.Vsan_StartVsanEncryptionRekey_DoWork_VerboseWarning_ShallowRekey;
                  if (DeepRekey.ToBool())
                  {
                     // In the deep case, the deep warning is also added to the verbose text after
                     // the action message.
                     verboseMessage = verboseMessage + Strings.Vsan_StartVsanEncryptionRekey_DoWork_VerboseWarning_DeepRekey;
                     warningMessage = Strings.Vsan_StartVsanEncryptionRekey_DoWork_VerboseWarning_DeepRekey;
                  }

                  if (ShouldProcess(verboseMessage, warningMessage, actionMessage))
                  {
                     clusters.Add(cluster);
                  }
               }
               else if (ShouldProcess(cluster.Name, Strings.Vsan_StartVsanEncryptionConfiguration_DoWork_ActionMessage))
               {
                  clusters.Add(cluster);
               }
            }
         }

         var taskList = new List<TaskInterop>();

         // Clusters are confirmed first. Each one then runs in its own try, so one failure does
         // not stop the rest.
         foreach (Cluster cluster in clusters)
         {
            try
            {
               TaskInterop task = null;

               // ParameterSetName decides the operation. Any other set leaves task null, and
               // nothing is queued.
               switch (ParameterSetName)
               {
                  case DEFAULT_PARAMETER_SET:
                     // Unset nullable options go to the service as null, which keeps an omitted
                     // parameter distinct from false.
                     task = client.VsanService.ConfigureEncryption(cluster,
                        _encryptionEnabled,
                        _eraseDisksBeforeUse,
                        _allowReducedRedundancy,
                        KeyProvider);
                     break;
                  case ShallowRekeyParamSet:
                  case DeepRekeyParamSet:
                     // Shallow and deep rekeys share this call. DeepRekey.ToBool() picks the
                     // depth, and it is false under ShallowRekey.
                     task = client.VsanService.RekeyVsanClusterEncryption(cluster,
                        DeepRekey.ToBool(),
                        _allowReducedRedundancy);
                     break;
                  default:
                     break;
               }

               // A null task, from the service or from the default case, is dropped.
               if (task != null) taskList.Add(task);
            }
            catch (VimException ex)
            {
               // The error is reported, and work continues with the next cluster.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         return taskList;
      }
   }
}
