using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo;
using EvteTo.VimAutomation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   /// <summary>
   /// Create a KubernetesEntityReference given the Kubernetes cluster ID, entity name and entity type
   /// </summary>
   /// <example>
   ///   <code>
   ///     New-CnsKubernetesEntityReference -EntityName "pvc-0000" -EntityType PersistentVolumeClaim -KubernetesClusterId "kubernetesClusterId" -Namespace "default" 
   ///   </code>
   /// </example> 
   /// <notes>
   ///   Requires an active PowerCLI Storage connection.
   /// </notes>
   [Cmdlet("New", "CnsKubernetesEntityReference", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
   [OutputType(new Type[] { typeof(CnsKubernetesEntityReference) })]

   public class NewCnsKubernetesEntityReference : StorageCmdletBase
   {
      /// <summary>
      /// Specifies the name of the Kubernetes entity 
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string EntityName { get; set; }

      /// <summary>
      /// Entity type of the Kubernetes entity. It can be PersistentVolume, PersistentVolumeClaim and POD.
      /// </summary>
      [Parameter(Mandatory = true)]
      public CnsKubernetesEntityType EntityType { get; set; }

      /// <summary>
      /// Specifies the namespace of the Kubernetes entity
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Namespace { get; set; }

      /// <summary>
      /// Specifies Kubernetes cluster ID
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string KubernetesClusterId { get; set; }

      #region Protected members

      // Builds a reference object locally and writes it out. There is no task to return, so the
      // result is null.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            if (ShouldProcess(Strings.Cns_NewContainerCluster_DoWork_Action))
            {
               // The cluster id comes first here, unlike the metadata cmdlet where the entity name
               // leads. Keep this order when editing, because three of these arguments are strings
               // and a swap would not be caught at compile time. Namespace and KubernetesClusterId
               // are optional and are passed as null when omitted.
               CnsKubernetesEntityReference result = client.CnsService.NewCnsKubernetesEntityReference(
                                                                  KubernetesClusterId,
                                                                  EntityName,
                                                                  EntityType,
                                                                  Namespace);
               WriteOutput(result);
            }
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // The failure is reported through the error service and swallowed, so no output is
            // produced and no exception reaches the pipeline.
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
