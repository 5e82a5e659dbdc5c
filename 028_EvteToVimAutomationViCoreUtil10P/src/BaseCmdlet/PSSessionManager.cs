/*
 * Keeps a list of default servers in a PowerShell session variable whose name is given at
 * construction. The add and remove methods each read the current array, build a new list and write
 * it back as a fresh variable, so they never change the stored array in place. A value wrapped in
 * a PSObject is unwrapped to its base object before it is used.
 */
namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
   using System.Collections.Generic;
   using System.Linq;
   using System.Management.Automation;
   using System.Management.Automation.Host;

   public class PSSessionManager<T>
   {
      private readonly string _psVariableName;

      public PSSessionManager(string psVariableName)
      {
         _psVariableName = psVariableName;
      }

      public string PsVariableName
      {
         get
         {
            return _psVariableName;
         }
      }

      /// <summary>
      /// Returns null when the variable is missing, holds null, or its unwrapped value is not a
      /// T[], because of the as-cast.
      /// </summary>
      public T[] GetDefaultSeversFromPSVariable(SessionState sessionState)
      {
         T[] defaultServers = null;
         var defSrvVar = sessionState.PSVariable.Get(_psVariableName);
         if (defSrvVar != null && defSrvVar.Value != null)
         {
            defaultServers = PSSessionManager<T>.GetValueComingFromPSVariable(defSrvVar.Value) as T[];
         }
         return defaultServers;
      }

      /// <summary>
      /// Returns at once for a null server, leaving the variable as it is.
      /// </summary>
      public void AddServerToDefaultServersPSVariables(T newServer, SessionState session, PSHost host)
      {
         if (newServer == null)
         {
            return;
         }
         var val = new List<T>();

         //Keep Entries that are not same as the one to be added.
         var oldDefaultServers = GetDefaultSeversFromPSVariable(session);
         // With no stored array the result is just the new server.
         if (oldDefaultServers != null)
         {
            // Old default servers should be valid server objects
            val.AddRange(oldDefaultServers.Where(s => !newServer.Equals(s)));
         }

         //to have the default server first in the array
         val.Insert(0, newServer);
         // AllScope makes the rewritten variable visible in every scope of the session.
         PSSessionManager<T>.SetPSVariable(session, _psVariableName, val.ToArray(), ScopedItemOptions.AllScope);
      }

      public void RemoveServerFromDefaultServersPSVariables(T server, SessionState sessionState, PSHost host)
      {
         if(server == null)
         {
            return;
         }
         // Matches by Equals on the given server and delegates to the predicate overload.
         RemoveServerFromDefaultServersPSVariables(s => server.Equals(s), sessionState, host);
      }

      /// <summary>
      /// Does nothing when the variable is missing or null. Otherwise it writes back every entry
      /// the filter rejects, and it may write an empty array.
      /// </summary>
      public void RemoveServerFromDefaultServersPSVariables(System.Predicate<T> serverFilter, SessionState sessionState, PSHost host)
      {
         var defaultServsMatchPsVariableName = sessionState.PSVariable.Get(_psVariableName);
         if (defaultServsMatchPsVariableName != null && defaultServsMatchPsVariableName.Value != null)
         {
            // Value coming from PSVariable
            var valAsObject =
               PSSessionManager<T>.GetValueComingFromPSVariable(defaultServsMatchPsVariableName.Value);

            // This is an array of T
            var val = new List<T>((T[])valAsObject);
            //List because the array has a fixed size.
            val.RemoveAll(serverFilter);
            PSSessionManager<T>.SetPSVariable(sessionState, _psVariableName, val.ToArray(), ScopedItemOptions.AllScope);
         }
      }

      /// <summary>
      /// Unwraps a PSObject to its BaseObject. Any other value is returned as it is.
      /// </summary>
      private static object GetValueComingFromPSVariable(object obj)
      {
         return !(obj is PSObject) ? obj : ((PSObject)obj).BaseObject;
      }

      private static void SetPSVariable(SessionState session, string psVariableName, object value,
         ScopedItemOptions scope)
      {
         session.PSVariable.Set(new PSVariable(psVariableName, value, scope));
      }
   }
}
