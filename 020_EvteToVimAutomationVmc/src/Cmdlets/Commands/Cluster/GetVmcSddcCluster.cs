/*
 * Lists SDDC clusters either by the Name filter, optionally narrowed to piped-in SDDCs, or by
 * explicit cluster IDs, and the active parameter set decides which path DoWork takes. The Sddc
 * values are handed to the base as the managed-object list, and DoWork reads its moList as VmcSddc
 * objects. Every service call is wrapped so a VimException goes to the shared error service
 * instead of stopping the run. After all input is processed, the requested names are passed on so
 * names that matched nothing can be reported.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Commands.Cmdlets;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Sdk.Util10;


namespace EvteTo.VimAutomation.Vmc.Cmdlets.Commands.Cluster
{
   /// <summary>
   /// The cmdlet returns a list of VMC SDDC Clusters for a SDDC.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "VmcSddcCluster", SupportsShouldProcess = false, ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
   [OutputType(typeof(VmcSddcCluster))]
   public class GetVmcSddcCluster : VmcBaseCmdlet
   {
      private const string BYID_PARAMETER_SET = "ById";
      private const string DEFAULT_PARAMETER_SET = "Default";

      /// <summary>
      ///   The cluster id to look up
      /// </summary>
      [Parameter(ParameterSetName = BYID_PARAMETER_SET, Mandatory = true)]
      public string[] ClusterId { get; set; }

      /// <summary>
      ///   Output only the VmcSddcCluster object(s) with a name in the provided collection.
      /// </summary>
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, Position = 0)]
      public string[] Name { get; set; }

      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VmcSddc), Critical = true)]
      public VmcSddc[] Sddc { get; set; }

      /// <summary>
      /// Registers the Sddc argument under the key "Sddc", so the resolved SDDC objects can reach
      /// DoWork through moList.
      /// </summary>
      protected override MoListParameters GetMoListFromCmdletParameter()
      {
         MoListParameters result = new MoListParameters(true);
         result.Add(nameof(Sddc), Sddc);
         return result;
      }

      protected override void EndProcessingErrorHandled()
      {
         // Name is null when the ById set is used, because Name belongs only to the Default set.
         this._outputHelper.ReportErrorIfNotFound(this.Name);
         base.EndProcessingErrorHandled();
      }

      protected override List<TaskInterop> DoWork(VmcCmdletClient client, List<VIObjectCoreInterop> moList)
      {
         switch (this.ParameterSetName)
         {
            case DEFAULT_PARAMETER_SET:
               GetVmcSddcClusterByName(moList, client);
               break;
            case BYID_PARAMETER_SET:
               GetVmcSddcClusterById(client);
               break;
         }

         // Returns null because no tasks are started; results are written straight to the
         // pipeline.
         return null;
      }

      private void GetVmcSddcClusterByName(List<VIObjectCoreInterop> moList, VmcCmdletClient client)
      {
         // With no SDDC objects in moList, the search covers clusters of the default organization
         // filtered only by Name.
         if (moList == null || !moList.Any())
         {
            // GetVmcSddcClusters by name only
            try
            {
               // The true argument enumerates the returned collection, so each cluster is written
               // as a separate pipeline object.
               this.WriteObject(client.SddcClusterService.GetVmcSddcCluster(this.Name, client.DefaultOrganization), true);
            }
            catch (VimException ve)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
            }
         }
         else
         {
            // GetVmcSddcClusters by name and parent SDDC
            foreach (VmcSddc sddcCmdletObject in moList)
            {
               // Each SDDC gets its own try block, so a VimException on one SDDC still lets the
               // remaining SDDCs be queried.
               try
               {
                  this.WriteObject(client.SddcClusterService.GetVmcSddcCluster(sddcCmdletObject, this.Name, client.DefaultOrganization), true);
               }
               catch (VimException ve)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
               }
            }
         }
      }

      private void GetVmcSddcClusterById(VmcCmdletClient client)
      {
         try
         {
            // All IDs go in one call, so a VimException here means no clusters from this ID list
            // are written.
            this.WriteObject(client.SddcClusterService.GetVmcSddcClusterById(client.DefaultOrganization, this.ClusterId), true);
         }
         catch (VimException ve)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
         }
      }
   }
}
