/*
 * Two abstract cmdlet bases. The serverless base finds connections from a session variable of
 * default servers and turns each connection into a VmcCmdletClient before calling the subclass's
 * DoWork. VmcBaseCmdlet adds a Server parameter that supplies the connection list explicitly.
 * Subclasses implement only the client-based DoWork overload.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Vmc.Commands.Cmdlets.Connection;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Commands.Cmdlets
{
   public abstract class VmcBaseCmdlet : VmcServerlessBaseCmdlet
   {
      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VmcServer), Critical = true)]
      public VmcServer[] Server { get; set; }

      public override List<VIConnection> ConnectionListFromParameter
      {
         // The ?. operator returns null when Server is not given; otherwise each server is cast to
         // VIConnection.
         get { return Server?.Cast<VIConnection>().ToList(); }
      }
   }
   public abstract class VmcServerlessBaseCmdlet : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.BaseCmdlet
   {
      /// <summary>
      /// The variable name is "global:" followed by the name the client manager returns, so a name
      /// X gives global:X.
      /// </summary>
      protected PSSessionManager<CisServer> SessionManager { get; } = new PSSessionManager<CisServer>(
         $"global:{VmcServiceFactory.VmcCoreService.ClientManager.GetDefaultVmcServers()}");

      protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;

      protected override List<VIConnection> TryGetDefaultConnectionList()
      {
         CisServer[] defaultVmcServers = SessionManager.GetDefaultSeversFromPSVariable(SessionState);
         // A missing default-servers variable leads to the not-connected error before the upcast
         // is attempted.
         if (defaultVmcServers == null)
         {
            EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.MessageHelper.ThrowNotConnectedError();
         }

         return CommonUtil.UpcastList<CisServer, VIConnection>(defaultVmcServers);
      }

      /// <summary>
      /// The method is sealed so every subclass goes through the client lookup. A null connection
      /// yields a null client, which is passed through unchanged.
      /// </summary>
      protected sealed override List<TaskInterop> DoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
      {
         VmcCmdletClient client = null;
         if (connection != null)
         {
            client = ConnectionManager.GetClient(connection.Id);
         }

         return DoWork(client, moList);
      }

      protected abstract List<TaskInterop> DoWork(VmcCmdletClient cmdletClient, List<VIObjectCoreInterop> moList);
   }
}
