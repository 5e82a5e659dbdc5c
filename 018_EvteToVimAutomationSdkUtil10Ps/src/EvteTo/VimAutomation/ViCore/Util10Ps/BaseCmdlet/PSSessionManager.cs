using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using V1Diag = EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
   /// <summary>
   /// Manages working with default servers defined in PowerShell variable.
   /// </summary>
   public class PSSessionManager<T>
   {
      #region Private fields

      private readonly string _psVariableName;

      #endregion

      #region Constructor

      /// <summary>
      /// Initializes a new instance of the <c>PSSessionManager</c> class
      /// </summary>
      /// <param name="psVariableName">
      /// The name of the PowerShell variable that contains default servers.
      /// </param>
      public PSSessionManager(string psVariableName)
      {
         _psVariableName = psVariableName;
      }

      #endregion

      #region Private properties

      private V1Diag.DiagnosticService Diagnostics
      {
         get
         {
            return CoreServiceFactory.CoreService.Diagnostics;
         }
      }

      #endregion

      #region Public properties

      /// <summary>
      /// Holds the name of the PowerShell variable for default servers
      /// </summary>
      public string PsVariableName
      {
         get { return _psVariableName; }
      }

      #endregion

      #region Public methods

      /// <summary>
      /// Gets the list of default servers with which the cmdlets should work.
      /// </summary>
      /// <returns>
      /// The list of servers with which the cmdlets should work (defined by the 
      /// PowerShell variable with the name <see cref="PsVariableName"/>).
      /// </returns>
      public T[] GetDefaultSeversFromPSVariable(SessionState sessionState)
      {
         T[] defaultServers = null;

         // Check if the psVariable with default servers exists
         PSVariable defaultServersPSVariable = sessionState.PSVariable.Get(_psVariableName);

         // Returns null, not an empty array, when the variable is missing or unset.
         if (defaultServersPSVariable != null
             && defaultServersPSVariable.Value != null)
         {
            // The value is read back as an array of T; if it holds anything else the "as" cast
            // yields null and callers see no default servers.
            defaultServers = GetValueComingFromPSVariable(defaultServersPSVariable.Value) as T[];
         }

         Diagnostics.Exit(this, defaultServers);

         return defaultServers;
      }

      /// <summary>
      /// Adds a server to the beginning of the list of default servers.
      /// If the server already exists in the list, it is moved to the beginning.
      /// </summary>
      /// <param name="newServer">Server to add to the list.</param>
      public void AddServerToDefaultServersPSVariables(
         T newServer,
         SessionState session,
         PSHost host)
      {
         Diagnostics.Enter(this, new V1Diag.ParameterInfo("newServer", newServer));
         // A null server leaves the list untouched; no Exit diagnostic is written on this path.
         if(newServer == null)
         {
            return;
         }
         
         List<T> servers = new List<T>();
         T[] defaultServers = GetDefaultSeversFromPSVariable(session);

         if(defaultServers != null)
         {
            // Existing entries equal to the new server are dropped so it appears once, at the
            // front; order of the rest is kept.
            servers.AddRange(defaultServers.Where(s => !newServer.Equals(s)));
         }
         // Index 0 is the first default server, so the most recently added connection comes first.
         servers.Insert(0, newServer);
         
         // AllScope makes the stored list visible in every scope of the session, not only the
         // caller's.
         SetPSVariable(
            session,
            _psVariableName,
            servers.ToArray(),
            ScopedItemOptions.AllScope);
      }

      /// <summary>
      /// Removes a server from the list of default servers.
      /// </summary>
      /// <param name="server">
      /// The server object to be removed from the list of default servers.
      /// </param>
      public void RemoveServerFromDefaultServersPSVariables(T server, SessionState sessionState, PSHost host)
      {
         if(server != null)
         {
            // Matching goes through Equals on the given server, so equality decides which entries
            // go.
            RemoveServerFromDefaultServersPSVariables(s => server.Equals(s), sessionState, host);
         }
      }
      /// <summary>
      /// Removes a server from the list of default servers.
      /// </summary>
      /// <param name="serverFilter">
      /// The filter used to search for the server object to be removed from
      /// the list of default servers.
      /// </param>
      public void RemoveServerFromDefaultServersPSVariables(Predicate<T> serverFilter, SessionState sessionState, PSHost host)
      {
         PSVariable defaultServersPSVariable = sessionState.PSVariable.Get(_psVariableName);
         if (defaultServersPSVariable != null
             && defaultServersPSVariable.Value != null)
         {
            // Unlike the getter this casts directly, so a value that is not a T array throws
            // InvalidCastException here.
            List<T> defaultServers = new List<T>(
               (T[])GetValueComingFromPSVariable(defaultServersPSVariable.Value));
            // Every entry matching the filter is removed; if none match, the same list is still
            // written back.
            defaultServers.RemoveAll(serverFilter);
            SetPSVariable(
               sessionState,
               _psVariableName,
               defaultServers.ToArray(),
               ScopedItemOptions.AllScope);
         }
      }
      #endregion

      #region Private methods

      /// <summary>
      /// Values stored from .NET may come back wrapped in a PSObject; unwrapping is needed before
      /// casting to T array.
      /// </summary>
      private static object GetValueComingFromPSVariable(object obj)
      {
         // PSVariable return values for "non-ps" type are wrapped as PSObject.
         return (obj is PSObject) ? ((PSObject)obj).BaseObject : obj;
      }

      /// <summary>
      /// Sets a value to the appropriate PowerShell variable.
      /// </summary>
      /// <param name="psVariableName">
      /// The powershell variable's name to be set.
      /// </param>
      /// <param name="value">
      /// The value for the PowerShell variable.
      /// </param>
      /// <param name="scope">
      /// The scope for the PowerShell variable.
      /// </param>
      private void SetPSVariable(
         SessionState session,
         string psVariableName,
         object value,
         ScopedItemOptions scope)
      {
         Diagnostics.Enter(
            this,
            new V1Diag.ParameterInfo("psVariableName", psVariableName),
            new V1Diag.ParameterInfo("value", value));

         // A new PSVariable replaces the whole value and its options rather than editing the old
         // array in place.
         PSVariable psVariable = new PSVariable(psVariableName, value, scope);
         session.PSVariable.Set(psVariable);
      }

      #endregion
   }
}
