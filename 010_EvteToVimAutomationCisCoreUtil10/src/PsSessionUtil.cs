/*
 * Holds a session manager for CisServer connections, which is tied to a PowerShell global variable
 * named by the caller.
 */
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Cis.Core.Util10Ps
{
   public class PsSessionUtil
   {
      internal static PsSessionUtil Create(string defaultServersVariableName)
      {
         return new PsSessionUtil(defaultServersVariableName);
      }

      internal PsSessionUtil(string defaultServersVariableName)
      {
         // The "global:" prefix scopes the variable globally, so "DefaultCisServers" becomes
         // "global:DefaultCisServers".
         ConnectionManager = new PSSessionManager<CisServer> ($"global:{defaultServersVariableName}");
      }

      public PSSessionManager<CisServer> ConnectionManager { get; }
   }
}
