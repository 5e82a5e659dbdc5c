using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   /// <summary>
   /// Create CnsVolumeMetadata from an array of CnsContainerCluster and an array of CnsEntityMetadata
   /// </summary>
   /// <example>
   ///   <code>
   ///     New-CnsVolumeMetadata -ContainerCluster $containerCluster -CnsEntityMetadata $cnsEntityMetaData
   ///    
   ///     Where CnsEntityMetadata can be created as follows:
   ///     New-CnsKubernetesEntityMetadata -EntityName "pvc-0000" -EntityType PersistentVolumeClaim -KubernetesClusterId "TestKubernetesCluserId" -Namespace "default"
   ///   </code>
   /// </example> 
   /// <notes>
   ///   Requires an active PowerCLI Storage connection.
   /// </notes>
   [Cmdlet("New", "CnsVolumeMetadata", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
   [OutputType(new Type[] { typeof(CnsVolumeMetadata) })]

   public class NewCnsVolumeMetadata : StorageCmdletBase
   {
      /// <summary>
      /// Specifies the Cns container cluster for a Persistent Volume
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public CnsContainerCluster[] ContainerCluster { get; set; }

      /// <summary>
      /// Specifies the CNS entity metadata for a Persistent Volume
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public CnsEntityMetadata[] CnsEntityMetadata { get; set; }

      #region Protected members

      // Combines the clusters and the entity metadata into one volume metadata object and writes
      // it out directly. No server task is involved.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // ShouldProcess is not enabled for this cmdlet, so this check does not offer -WhatIf
            // or -Confirm.
            if (ShouldProcess(Strings.Cns_NewContainerCluster_DoWork_Action))
            {
               // Both arrays are mandatory and non-empty, so the service always receives at least
               // one element of each.
               CnsVolumeMetadata result = client.CnsService.NewCnsVolumeMetadata(
                                                ContainerCluster,
                                                CnsEntityMetadata);
               WriteOutput(result);
            }
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // The exception is reported through the error service, and nothing is written to the
            // pipeline.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
      #endregion
   }
}
