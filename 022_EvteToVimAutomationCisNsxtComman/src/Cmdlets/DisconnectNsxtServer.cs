using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Disconnects from a NSX Manager.</para>
   /// <para type="description">The Disconnect-NsxtServer cmdlet disconnects from one or more NSX Managers. If force is specified the operation will be performed without asking for confirmation.</para>
   /// </summary>
   /// <example>
   /// <code>PS &gt; Disconnect-NsxtServer nsxmanager1</code>
   /// <para>This command disconnects from the NSX Manager named "nsxmanager1".</para>
   /// </example>
   [Cmdlet(VerbsCommunications.Disconnect, "NsxtServer",
      SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High), OutputType(typeof(void))]
   public class DisconnectNsxtServer : DisconnectCisServerBase
   {
      /// <summary>
      /// <para type="description">Specifies one or more NSX Managers to disconnect.</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(NsxtServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">Suppresses all prompts that impose a delay on the processing of the command or cmdlet.</para>
      /// </summary>
      [Parameter]
      public override SwitchParameter Force { get; set; }

      /// <summary>
      /// This must match the variable name written by Connect-NsxtServer so that the default
      /// servers are found and updated.
      /// </summary>
      protected override string DefaultCisServersVariableName { get; } = "DefaultNsxtServers";

      /// <summary>
      /// The same client manager that Connect-NsxtServer uses, so the connections it opened can be
      /// located here and closed.
      /// </summary>
      protected override CisClientManagerBase ClientManager { get; } = NsxtServiceFactory.NsxtCoreService.ClientManager;
   }
}
