using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;

using CisCoreServiceFactory = EvteTo.VimAutomation.Cis.Core.Interop.V1.CisServiceFactory;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Disconnects from one or multiple CIS servers.</para>
   /// <para type="description">The Disconnect-CisServer cmdlet removes the connection to one or multiple Cloud Infrastructure Systems servers or vCloud Director objects.</para>
   /// <para type="description">Note: connections to Cloud Infrastructure Systems can be established with the Connect-CisServer cmdlet.</para>
   /// <example>
   /// <code>PS F:\>Connect-CisServer server.example -user admin@domain.example -Password 'xxxx'
   ///       	PS F:\>Disconnect-CisServer server.example -Confirm:$false </code>
   /// <para>The first command connects to the Appliance CIS Server on the host "server.example" as "admin@domain.example" with the specified password.</para>
   /// <para>The second command breaks the connection to the server on the host "server.example" without prompting for confirmation.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommunications.Disconnect, "CisServer",
       SupportsShouldProcess = true,
       ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class DisconnectCisServer : DisconnectCisServerBase
   {
      #region Constructors

      public DisconnectCisServer()
      {
      }

      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// <para type="description">Specifies a list of CIS servers to disconnect.</para>
      /// </summary>
      [Parameter(ValueFromPipeline = true,
          Position = 0)]
      [ValidateNotNullOrEmpty]
      [VimAutomation.Sdk.Util10Ps.BaseCmdlet.ObnArgumentTransformation(typeof(CisServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      /// <summary>
      /// Redeclared without parameter-set restrictions, so Force is available in every set.
      /// </summary>
      [Parameter]
      public override SwitchParameter Force { get; set; }

      #endregion

      #region Overrides

      protected override string DefaultCisServersVariableName { get; } = "DefaultCisServers";

      /// <summary>
      /// Read once when the cmdlet is constructed. CisServiceFactory must already be set up by
      /// then.
      /// </summary>
      protected override CisClientManagerBase ClientManager { get; } = CisCoreServiceFactory.CisCoreService.ClientManager;

      #endregion
   }
}
