using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo;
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
using System.Collections;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   /// <summary>
   /// Creates a CNS Kubernetes entity metadata for a PersistentVolume(PV) or Persistent Volume Claim(PVC). 
   /// </summary>
   /// <example>
   ///   <code>
   ///     New-CnsKubernetesEntityMetadata -EntityName "pvc-0000" -EntityType PersistentVolumeClaim -KubernetesClusterId "TestKubernetesCluserId" -Namespace "default" 
   ///   </code>
   /// </example> 
   /// <notes>
   ///   Requires an active PowerCLI Storage connection.
   /// </notes>
   [Cmdlet("New", "CnsKubernetesEntityMetadata", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
   [OutputType(new Type[] { typeof(CnsEntityMetadata) })]

   public class NewCnsKubernetesEntityMetadata : StorageCmdletBase
   {
      /// <summary>
      /// Entity type of the Kubernetes entity 
      /// </summary>
      [Parameter(Mandatory = true)]
      public CnsKubernetesEntityType EntityType { get; set; }

      /// <summary>
      /// Specifies the Namespace of the Kubernetes entity
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Namespace { get; set; }

      /// <summary>
      /// Specifies the example object of type CnsKubernetesEntityReference
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public CnsKubernetesEntityReference[] CnsKubernetesEntityReference { get; set; }

      /// <summary>
      /// Specifies Kubernetes cluster ID
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string KubernetesClusterId { get; set; }

      /// <summary>
      /// Specifies the name of the Kubernetes entity 
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string EntityName { get; set; }

      /// <summary>
      /// Specifies the Kubernetes object labels
      /// </summary>
      [Parameter]
      [ValidateNotNull]
      public Hashtable Label { get; set; }

      #region Protected members

      // Runs before DoWork and rejects parameter combinations that the attributes cannot express.
      // It throws rather than returning false, so the error reaches the caller as a parameter
      // binding error. It returns true only when every check passes.
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // Pod does not have Labels
         if (this.EntityType == CnsKubernetesEntityType.Pod && this.Label != null)
         { 
            // A Label hashtable given with EntityType POD is rejected outright, even when the
            // hashtable is empty, because the check tests only for null.
            throw new ParameterBindingException(String.Format(Strings.Cns_NewCnsKubernetesEntityMetadata_InvalidPod));
         }

         // PersistentVolume entities cannot have namespace and cnsKubernetesEntityReference
         if (this.EntityType == CnsKubernetesEntityType.PersistentVolume)
         {
            // Either value alone is enough to reject a PersistentVolume. Namespace and references
            // are left null when unbound, because ValidateNotNullOrEmpty stops an empty value from
            // being bound.
            if (Namespace != null || CnsKubernetesEntityReference != null)
            {
               throw new ParameterBindingException(String.Format(Strings.Cns_NewCnsKubernetesEntityMetadata_InvalidPv));
            }
         }
         return true;
      }
      // Builds the metadata object and writes it straight to the pipeline. No server task is
      // created, so it returns null instead of a task list.
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // SupportsShouldProcess is false on this cmdlet, so this check does not add -WhatIf or
            // -Confirm behaviour here.
            if (ShouldProcess(Strings.Cns_NewContainerCluster_DoWork_Action))
            {
               // Unbound optional values (Namespace, references, Label) are passed as null. The
               // argument order must match the service signature, because several of the arguments
               // are strings.
               CnsEntityMetadata result = client.CnsService.NewCnsKubernetesEntityMetadata(
                                                EntityName,
                                                EntityType,
                                                Namespace,
                                                KubernetesClusterId,
                                                CnsKubernetesEntityReference,
                                                Label);
                WriteOutput(result);
            }
         }
         catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException vimException)
         {
            // A VimException is handed to the shared error service instead of being rethrown, so
            // nothing is written and execution continues.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }

      // Public wrapper around WriteObject that gives one point through which all output passes.
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }
      #endregion
   }
}
