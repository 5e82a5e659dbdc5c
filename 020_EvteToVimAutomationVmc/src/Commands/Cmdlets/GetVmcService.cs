using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   /// <summary>
   /// The cmdlet returns a list of Vmc Services (either all available ones or a provided subset)
   /// </summary>
   [global::System.Management.Automation.Cmdlet(VerbsCommon.Get, "VmcService", ConfirmImpact = ConfirmImpact.None)]
   [global::System.Management.Automation.OutputType(typeof(System.Management.Automation.PSObject))]
   public class GetVmcService : GetCisServiceBase
   {
      private CisServer[] _server;

      /// <summary>
      /// Name of the session variable the base class reads default servers from.
      /// </summary>
      protected override string DefaultCisServersVariableName => "DefaultVmcServers";

      protected override CisClientManagerBase ClientManager { get; } = VmcServiceFactory.VmcCoreService.ClientManager;

      [ValidateNotNullOrEmpty]
      [Parameter(Position = 0)]
      public override string[] Name { get; set; }

      [Parameter]
      [ObnArgumentTransformation(typeof(VmcServer), Critical = true)]
      public override CisServer[] Server {
         get
         {
            return this._server;
         }
         set
         {
            // Check for correct argument type.
            foreach (CisServer cisServerCmdletObject in value)
            {
               // Any non-VmcServer value rejects the whole assignment, and the previous value is
               // kept.
               if (!(cisServerCmdletObject is VmcServer))
               {
                  // A cis server instance was provided which is not an instance of VmcServer,
                  // which means that the cmdlet is called with a wrong parameter.
                  throw new ArgumentException(
                     "Some of the provided -Server parameter values are not a valid VMC server objects.",
                     nameof(this.Server));
               }
            }

            this._server = value;
         }
      }

      #region Method Overrides

      /// <summary>
      /// One worker per connection, sharing the thread-safe output sink and this cmdlet's client
      /// manager.
      /// </summary>
      protected override CmdletWorker CreateCmdletWorker(ThreadSafeList outputSink, string connectionId, List<CisObjectInterop> moList, string[] name)
      {
         return new GetCisServiceWorker(outputSink, connectionId, moList, name, ClientManager);
      }

      #endregion Method Overrides
   }
}
