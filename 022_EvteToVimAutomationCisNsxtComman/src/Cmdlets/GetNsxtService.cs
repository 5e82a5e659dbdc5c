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

using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets NSX services which can be invoked in NSX Manager context.</para>
   /// <para type="description">The Get-NsxtService cmdlet Lists logical services that are provided by a NSX Manager.</para>
   /// </summary>
   /// <example>
   /// <code>Get-NsxtService | Select-Object Name</code>
   /// <para>This command lists all available logical services in the current context of an NSX Manager through each item's Name property..</para>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "NsxtService", ConfirmImpact = ConfirmImpact.None), OutputType(typeof(PSObject))]
   public class GetNsxtService : GetCisServiceBase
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
         // The "com.evteto.nsx" prefix plus the dot added by the worker keeps out the nsx_policy
         // and nsx_global_policy services, so they are not listed again by this cmdlet. This
         // cmdlet has no appliance or version check.
         return new GetNsxtServiceWorker(
            outputSink,
            connectionId,
            moList,
            name,
            ClientManager,
            "com.evteto.nsx");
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
