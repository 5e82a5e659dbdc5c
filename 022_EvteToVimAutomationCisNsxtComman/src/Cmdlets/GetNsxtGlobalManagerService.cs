using System;
using System.Linq;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

using EvteTo.VimAutomation.Cis.Nsxt.Commands.Resources;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets NSX global manager services which can be invoked in NSX Manager context.</para>
   /// <para type="description">The Get-NsxtGlobalManagerService cmdlet Lists logical services that are provided by a NSX Manager.</para>
   /// </summary>
   /// <example>
   /// <code>Get-NsxtGlobalManagerService | Select-Object Name</code>
   /// <para>This command lists all available logical services in the current context of an NSX Manager through each item's Name property..</para>
   /// </example>
   [Obsolete("This cmdlet is deprecated and will be removed in a future release. Use the NSX Policy SDK cmdlets from the EvteTo.Sdk.Nsx.Policy module instead.")]
   [Cmdlet(VerbsCommon.Get, "NsxtGlobalManagerService", ConfirmImpact = ConfirmImpact.None), OutputType(typeof(PSObject))]
   public class GetNsxtGlobalManagerService : GetCisServiceBase
   {
      /// <summary>
      /// <para type="description">Service name. Allows Wildcards for specifying multiple services.</para>
      /// </summary>
      [Parameter(Position = 0)]
      [ValidateNotNullOrEmpty]
      public override string[] Name { get; set; }

      /// <summary>
      /// <para type="description">Specifies one or more NSX Manager objects to use to retrieve a service. This object can be obtained through the Connect-NsxtServer cmdlet. If no value is passed to this parameter, the service is retrieved from all default servers.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(NsxtServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      //
      // Overriden methods
      //

      protected override CmdletWorker CreateCmdletWorker(
          Sdk.Util10.ThreadSafeList outputSink,
          string connectionId,
          List<CisObjectInterop> moList,
          string[] name)
      {
         // The services are filtered to the "com.evteto.nsx_global_policy." prefix. The worker
         // also refuses any appliance that is not a Global Manager, and Global Managers on 3.0.x
         // or 3.1.0.x.
         return new GetNsxtGlobalManagerServiceWorker(
            outputSink,
            connectionId,
            moList,
            name,
            ClientManager,
            "com.evteto.nsx_global_policy");
      }

      /// <summary>
      /// When no Server is given, servers are read from this variable. It is the same one that
      /// Connect-NsxtServer fills.
      /// </summary>
      protected override string DefaultCisServersVariableName { get; } = "DefaultNsxtServers";

      /// <summary>
      /// This client manager must be the one that holds the connections made by Connect-NsxtServer.
      /// </summary>
      protected override CisClientManagerBase ClientManager { get; } = NsxtServiceFactory.NsxtCoreService.ClientManager;
   }
}
