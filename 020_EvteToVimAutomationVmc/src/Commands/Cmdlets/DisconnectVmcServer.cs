namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   using System.Management.Automation;
   using EvteTo.VimAutomation.Cis.Core.Commands.V1;
   using EvteTo.VimAutomation.Cis.Core.Interop.V1;
   using EvteTo.VimAutomation.Cis.Core.Types.V1;
   using EvteTo.VimAutomation.Cis.Core.Util10Ps;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
   using EvteTo.VimAutomation.Vmc.Interop.V1;
   using EvteTo.VimAutomation.Vmc.Types.V1;

   /// <summary>
   ///    <para type="synopsis">Disconnects from a EvteTo EvteTo Cloud on AWS.</para>
   ///    <para type="description">Discards information about servers for which user credentials were fetched.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Disconnect-Vmc Vmc.evteto.com</code>
   ///   <para>This command discards information about the connection to Vmc.evteto.com.</para>
   /// </example>
   [Cmdlet("Disconnect", "Vmc", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
   [OutputType(typeof(void))]
   public class DisconnectVmcServer : DisconnectCisServerBase
   {
      #region Parameters

      /// <summary> 
      /// <para type="description">Specifies the name of the target EvteTo Cloud on AWS server.</para> 
      /// </summary> 
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VmcServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">Disconnects from EvteTo Cloud on AWS server not prompting user for confirmation if the current 
      /// configuration is set to prompt for confirmation.</para>
      /// </summary>
      [Parameter]
      public override SwitchParameter Force { get; set; }

      #endregion

      /// <summary>
      /// Same variable name as ConnectVmcServer uses, so Disconnect-Vmc reads the default servers
      /// that Connect-Vmc recorded.
      /// </summary>
      protected override string DefaultCisServersVariableName => "DefaultVmcServers";

      /// <summary>
      /// The same client manager ConnectVmcServer connects through, so disconnection works on the
      /// sessions Connect-Vmc opened.
      /// </summary>
      protected override CisClientManagerBase ClientManager { get; } = VmcServiceFactory.VmcCoreService.ClientManager;
   }
}
