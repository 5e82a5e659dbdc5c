/*
 * Clears the given connection's Id, ServiceUri and Name, then closes it through CloseSafely.
 */
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using System.Management.Automation;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   [Cmdlet(VerbsCommunications.Disconnect, CmdletNouns.MirageServer)]
   public class DisconnectMirageServer : MirageBaseCmdlet
   {
      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         mirageServer.Id = null;
         mirageServer.ServiceUri = null;
         mirageServer.Name = null;

         mirageServer.CloseSafely();
      }
   }
}
