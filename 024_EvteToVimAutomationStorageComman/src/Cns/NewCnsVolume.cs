using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   using VDisk = EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk.VDisk;
   /// <summary>
   /// Creates a cnsDedicatedFileServiceVolume, cnsBlockVolume or a cnsFileServiceVolume 
   /// </summary>
   /// <example>
   ///   <code>
   ///     $FileSharePolicy = New-FileSharePolicy -Name "vSANFileShareDefaultStoragePolicy" -AllowSelfSignedCertificates:$true
   ///     $cmdlet = Get-Cluster -Name "*"
   ///
   ///     $fileShare = Get-VSANFileShare -Cluster $cmdlet -Domain "Engdomain" -Name "FileShare-1"
   ///     $networkPermission = New-VsanFileShareNetworkPermission -IPCidr "10.100.200.0/24" -Permissions ReadWrite -RootSquash -Access "No Access"
   ///
   ///     New-CnsVolume -Name "Vol-1" -CapacityMB 1000 -StoragePolicy $FileSharePolicy -DynamicFileShare -Datastore $Ds -FileShareNetworkPermission $networkPermission -SoftQuotaGB 5
   ///
   ///     New-CnsVolume -FileShare $fileShare -Name "VolNew"
   ///   </code>
   /// </example> 
   /// <notes>
   ///   Requires an active PowerCLI Storage connection.
   /// </notes>
   [Cmdlet("New", "CnsVolume", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true, DefaultParameterSetName = STATIC_FILESHARECNSVOLUME_PARAMETER_SET)]
   [OutputType(new Type[] { typeof(CnsVolume) })]
   public class NewCnsVolume : StorageCmdletBase
   {
      // The parameter set names decide which switch and which inputs are required. DoWork
      // dispatches on these same strings, so renaming one without the other leaves that case
      // unhandled.
      private const string STATIC_FILESHARECNSVOLUME_PARAMETER_SET = "StaticFileShareCnsVolume";
      private const string STATIC_BLOCKCNSVOLUME_PARAMETER_SET = "StaticBlockCnsVolume";
      private const string DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET = "DynamicFileShareCnsVolume";
      private const string DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET = "DynamicBlockCnsVolume";

      /// <summary>
      /// Bind scenario only. Supports pipelining.
      /// </summary>
      [Parameter(ParameterSetName = STATIC_FILESHARECNSVOLUME_PARAMETER_SET, ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShare))]
      [ValidateNotNull]
      public VsanFileShare FileShare { get; set; }

      /// <summary>
      /// Specifies the name for the new cns volume
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]

      public string Name { get; set; }

      /// <summary>
      /// Bind scenario only. Supports pipelining.
      /// </summary>
      [Parameter(ParameterSetName = STATIC_BLOCKCNSVOLUME_PARAMETER_SET, ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VDisk))]
      [ValidateNotNull]
      public VDisk VDisk { get; set; }

      /// <summary>
      /// Specifies cns metadata for a cns volume
      /// </summary>
      [Parameter]
      [ValidateNotNull]
      public CnsVolumeMetadata CnsVolumeMetadata { get; set; }

      /// <summary>
      /// Specifies File Share NetworkPermission to set for the new cns file share volume
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET, Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShareNetworkPermission))]
      public VsanFileShareNetworkPermission[] FileShareNetworkPermission { get; set; }      

      /// <summary>
      /// Specifies the soft quota assigned to this CnsFileShare instance in GB
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET)]
      public decimal SoftQuotaGB { get; set; }

      /// <summary>
      /// Specifies the capacity of the virtual disk to be deployed on a datastore
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET, Mandatory = true)]
      [Parameter(ParameterSetName = DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET, Mandatory = true)]
      public Int64 CapacityMB { get; set; }

      /// <summary>
      /// Specifies an array of datastore object on which the CNS volume is to be deployed
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET, ValueFromPipeline = true, Mandatory = true)]
      [Parameter(ParameterSetName = DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET, ValueFromPipeline = true, Mandatory = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(Datastore))]
      public Datastore[] Datastore { get; set; }

      /// <summary>
      /// Specifies the storage policy for the cns volume
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET, ValueFromPipeline = true)]
      [Parameter(ParameterSetName = DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      /// <summary>
      /// Creates a CnsFileShareVolume by mounting an existing VSAN file share
      /// </summary>
      [Parameter(ParameterSetName = STATIC_FILESHARECNSVOLUME_PARAMETER_SET, Mandatory = true)]
      public SwitchParameter StaticFileShare { get; set; }
      /// <summary>
      /// Creates a Dynamic Cns block volume.
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET, Mandatory = true)] 
      public SwitchParameter DynamicBlock { get; set; } 

      /// <summary>
      /// Creates a static Cns block volume.
      /// </summary>
      [Parameter(ParameterSetName = STATIC_BLOCKCNSVOLUME_PARAMETER_SET, Mandatory = true)]
      public SwitchParameter StaticBlock { get; set; }

      /// <summary>
      /// Creates a Dynamic Cns File Share volume.
      /// </summary>
      [Parameter(ParameterSetName = DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET, Mandatory = true)]  
      public SwitchParameter DynamicFileShare { get; set; }

      /// <summary>
      /// See synopsis for description.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// Run Cmdlet in Async mode.
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }
      // With -RunAsync the base class returns the tasks without waiting for them to finish.
      protected override bool ShouldRunAsync { get { return RunAsync; } }

      #region Protected members
      // Collects every bound managed-object parameter into one list so that the base class can
      // resolve servers and pass the objects to DoWork. Parameters that were not bound are
      // skipped.
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         List<VIObjectCoreInterop> moParamList = new List<VIObjectCoreInterop>();
         moList = null;
         var parameterNameList = new List<string>();

         if (FileShare != null )
         {
            moParamList.Add(FileShare.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("FileShare");
         }
         if (VDisk != null)
         {
            moParamList.Add(VDisk.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("VDisk");
         }
         if (StoragePolicy != null)
         {
            moParamList.Add(StoragePolicy.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("StoragePolicy");
         }
         if (CommonUtil.HasValue(Datastore))
         {
            // Each datastore becomes a separate entry in the list. DoWork later picks them out by
            // type, not by position.
            moParamList.AddRange(Datastore.ConvertToVersion<VIObjectCoreInterop>());
            parameterNameList.Add("Datastore");
         }

         // When nothing is bound, moList stays null instead of becoming an empty array.
         if (moParamList.Count > 0)
         {
            moList = moParamList.ToArray();
         }
         // Gives a comma-separated list of the parameters that were used, for example
         // "StoragePolicy,Datastore".
         parameterName = String.Join(",", parameterNameList.ToArray());
         // Server is used only for resolving names into objects. It does not act as a source of
         // objects here.
         isServerParameterObnOnly = true; // OBN only
      }

      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      // Creates one volume and returns its task. If an error is handled, an empty list is
      // returned.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         List<TaskInterop> taskIO = new List<TaskInterop>();
         try
         {
            // The policy is optional. If none is bound, this yields null and the service is given
            // a null policy.
            var storagePolicyInterop = moList.Find(mo => mo is SpbmStoragePolicyInterop) as SpbmStoragePolicyInterop;
            // Converts every datastore entry. The result is an empty array when none is present,
            // as in the static parameter sets.
            var datastoresInterop = moList.FindAll(mo => mo is DatastoreInterop).ConvertAll(mo => mo as DatastoreInterop).ToArray();
            if (ShouldProcess(Strings.Spbm_NewSpbmRule_CreateNewRule))
            {
               switch (ParameterSetName)
               {
                  case STATIC_FILESHARECNSVOLUME_PARAMETER_SET:
                     // The entry is matched against the public type VsanFileShare, not an interop
                     // type, so the lookup depends on the object kept that type after
                     // ConvertToVersion.
                     var fileShareInterop = moList.Find(mo => mo is VsanFileShare) as VsanFileShare;
                     taskIO.Add(client.CnsService.NewCnsFileShareVolume(Name, fileShareInterop, CnsVolumeMetadata));
                     break;
                  case STATIC_BLOCKCNSVOLUME_PARAMETER_SET:
                     var blockInterop = moList.Find(mo => mo is VDisk) as VDisk;
                     taskIO.Add(client.CnsService.NewCnsBlockVolume(Name, blockInterop, CnsVolumeMetadata));
                     break;
                  case DYNAMIC_FILESHARECNSVOLUME_PARAMETER_SET:
                     taskIO.Add(
                        client.CnsService.NewCnsFileShareVolume(
                           Name,
                           CnsVolumeMetadata,
                           datastoresInterop,
                           FileShareNetworkPermission,
                           storagePolicyInterop,
                           SoftQuotaGB,
                           CapacityMB));

                     break;
                  case DYNAMIC_BLOCKCNSVOLUME_PARAMETER_SET:
                     taskIO.Add(
                        client.CnsService.NewCnsBlockVolume(
                           Name,
                           CnsVolumeMetadata,
                           datastoresInterop,
                           storagePolicyInterop,
                           CapacityMB));
                     break;
               }
            }
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return taskIO;
      }
      #endregion
   }
}
