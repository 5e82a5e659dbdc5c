/*
 * Keeps one shared session manager for CisServer connections, created once in the static
 * constructor and bound to the global DefaultCisServers variable.
 */
using System;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Util
{
   internal static class PSSession
   {
      internal const string DefaultCisServersVariableName = "DefaultCisServers"; 

      private static readonly PSSessionManager<CisServer> _connectionManager;

      static PSSession()
      {
         // The "global:" prefix puts the variable in the global PowerShell scope, so it is visible
         // to every script and function in the session.
         _connectionManager = new PSSessionManager<CisServer>(String.Format("global:{0}", DefaultCisServersVariableName));
      }

      /// <summary>
      /// Gets the connection manager object.
      /// </summary>
      public static PSSessionManager<CisServer> ConnectionManager
      {
         get
         {
            return _connectionManager;
         }
      }
   }
}
