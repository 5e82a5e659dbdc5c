/*
 * Disconnects VMC servers through the shared CIS disconnect base. This class supplies the base
 * with the VMC client manager and the name of the variable that holds the default VMC servers. The
 * Server setter rejects any CIS server that is not a VMC server before it stores the array.
 */
using System;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;

using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Connection {

  [Cmdlet(VerbsCommunications.Disconnect, Noun.Vmc, SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
  [OutputType(typeof(void))]
  public class DisconnectVmcServer : DisconnectCisServerBase {

    private CisServer[] _server;

    [ValidateNotNullOrEmpty]
    [Parameter(Position = 0, ValueFromPipeline = true)]
    [ObnArgumentTransformation(typeof(VmcServer), Critical = true)]
    public override CisServer[] Server {
      get { return _server; }
      // Every element is checked before the assignment, so one non-VMC entry rejects the whole
      // array and keeps the earlier value.
      set {
        // Explicitly validate that all objects passed to the cmdlet are of the specified type. This is needed in PowerShell 2.
        foreach (var target in value) {
          if (!(target is VmcServer)) {
            throw new ArgumentException("Some of the provided -Server parameter values are not a valid VMC server objects.", nameof(Server));
          }
        }
        _server = value;
      }
    }

    #region Unsupported parameters

    /// <summary>
    /// This cmdlet does not support the Force parameter.
    /// </summary>
    [Parameter]
    public override SwitchParameter Force { get; set; }
    #endregion

    /// <summary>
    /// Same variable name that ConnectVmcServer uses for its default servers.
    /// </summary>
    protected override string DefaultCisServersVariableName { get; } = "DefaultVmcServers";

    protected override CisClientManagerBase ClientManager { get; } = VmcServiceFactory.VmcCoreService.ClientManager;
  }
}
