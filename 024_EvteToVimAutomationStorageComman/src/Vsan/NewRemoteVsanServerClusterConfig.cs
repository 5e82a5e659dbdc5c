using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Creates a EvteTo.VimAutomation.Storage.Types.V1.Vsan.RemoteVsanServerClusterConfig with the specified parameters.</para>
   /// <para type="description">The New-RemoteVsanServerClusterConfig cmdlet returns a new EvteTo.VimAutomation.Storage.Types.V1.Vsan.RemoteVsanServerClusterConfig with the specified parameters.</para>
   /// <para type="link">New-RemoteVsanServerClusterConfig</para>
   /// </summary>
   [Cmdlet(VerbsCommon.New, "RemoteVsanServerClusterConfig", ConfirmImpact = ConfirmImpact.None, SupportsShouldProcess = false)]
   [OutputType(typeof(RemoteVsanServerClusterConfig))]
   public class NewRemoteVsanServerClusterConfig : StorageCmdletBase
   {
      /// <summary>
      /// The NetworkTopology parameter of type VsanRemoteNetWorkTopologyType.
      /// </summary>
      [Parameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanRemoteNetWorkTopologyType NetWorkTopology { get; set; }

      /// <summary>
      /// The Cluster parameter of type Cluster.
      /// </summary>
      [ObnArgumentTransformation(typeof(Cluster), Critical = true)]
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public Cluster Cluster { get; set; }

      /// <summary>
      /// The ClientSiteName parameter of type string.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string ClientSiteName { get; set; }

      /// <summary>
      /// The ServerSiteName parameter of type string.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public string ServerSiteName { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about the default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [Parameter]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// The actual work logic when executing the cmdlet.
      /// </summary>
      /// <param name="client">The <see cref="StorageClient"/> instance.</param>
      /// <param name="moList">The managed object list.</param>
      /// <returns>The generated tasks of this cmdlet.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Only a VimException is caught and reported; any other exception ends the cmdlet.
         try
         {
            // The second argument enumerates a returned collection, so each config reaches the
            // pipeline on its own.
            WriteObject(client.VsanService.NewRemoteVsanServerClusterConfig(NetWorkTopology, Cluster, ClientSiteName, ServerSiteName), true);
         }
         catch (VimException vimException)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }

      /// <summary>
      /// Validates the parameters.
      /// </summary>
      /// <returns></returns>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // With symmetric topology, site affinity has no meaning, so giving either site name is refused
         // before any work runs.
         if (NetWorkTopology.Equals(VsanRemoteNetWorkTopologyType.Symmetric))
         {
            if(ClientSiteName != null || ServerSiteName != null)
            {
               throw new ParameterBindingException(Strings.Vsan_NewRemoteVsanServerClusterConfig_NoNeedSiteAffinity);
            }
         }

         // Asymmetric topology needs a server site name; an empty string counts as missing here.
         if (NetWorkTopology.Equals(VsanRemoteNetWorkTopologyType.Asymmetric) && string.IsNullOrEmpty(ServerSiteName))
         {
            throw new ParameterBindingException(Strings.Vsan_NewRemoteVsanServerClusterConfig_NeedSeverSiteName);
         }

         // Other topologies accept both site names set or both missing.
         return true;
      }

      /// <summary>
      /// Get the target object from cmdlet parameter.
      /// </summary>
      /// <param name="moList">The managed object list.</param>
      /// <param name="parameterName">The parameter name.</param>
      /// <param name="isServerParameterObnOnly">Whether the server parameter is obn only.</param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // The config is built from the Cluster parameter inside DoWork, so no target objects are
         // handed to the base class.
         moList = null;
         parameterName = null;
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
   }
}
