/*
 * Keeps the PowerShell variables $global:DefaultVIServer and $global:DefaultVIServers consistent
 * with each other and with two cached values on the shared ClientManager, DefaultVIServerValue and
 * FirstDefaultVIServerValue. The cached values record what the variables held when this class last
 * looked at them. SyncDefaultVISeverPSVariables uses them to tell which variable a script changed,
 * and copies that change into the other variable. Each method that writes a variable ends with
 * SaveDefaultVISeverPSVariablesState to refresh the cache. Without that call, the next sync would
 * treat this class's own write as an outside edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using Iv = EvteTo.VimAutomation.ViCore.Interop.V1;
using Tv = EvteTo.VimAutomation.ViCore.Types.V1;
using Util = EvteTo.VimAutomation.ViCore.Util10.SettingsManager;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    public class SessionStateManager
    {
        #region private constants

        /// <summary>
        /// Both names carry the global: scope qualifier, so Get and Set on them reach the global
        /// scope whichever scope the cmdlet runs in.
        /// </summary>
        private const string VIServerVarName = @"global:DefaultVIServer";
        private const string VIServersVarName = @"global:DefaultVIServers";

        #endregion

        #region internal methods

        /// <summary>
        /// This method syncs the Powershell variable $global:DefaultVIServers and $global:DefaultViServer
        /// the cmdlets are setting default servers through Iv.ViCodeService.ClienManager.DefaultServer
        /// the way that the cmdlets could get the default server is through Iv.ViCoreService.ClientMnaager.DefaultServer
        /// the way that Powershell previously accessed the default viserver was through the PS variable
        /// so what we needed to do is to create an intermediate mechanism to sync this PS variable and defaultserver
        /// anytime we are setting the DefaultServer in ClientManager we can call this method
        /// and if the default PS variable is not in sync we would update it, otherwise we do not need to do that
        /// since we do not want to hit this PS variable a lot, for perf reason.
        /// </summary>
        /// <param name="sessionState"></param>
        /// <param name="host"></param>
        internal static void SyncDefaultVISeverPSVariables(SessionState sessionState, PSHost host)
        {
            // A false flag means the variable was changed outside this class since the last save,
            // compared with the == operator on VIServer.
            bool defaultServerSame = Iv.ViCoreServiceFactory.ViCoreService.ClientManager.DefaultVIServerValue == GetDefaultVISeverFromPSVariable(sessionState);
            bool firstDefaultServerSame = (Iv.ViCoreServiceFactory.ViCoreService.ClientManager.FirstDefaultVIServerValue == GetFirstDefaultVIServer(sessionState));
            
            // A changed first entry of $DefaultVIServers takes priority, and $DefaultVIServer is
            // set to it, or to null when the list is missing or empty. If a script reorders the
            // list to [B, A], $DefaultVIServer becomes B.
            if (!firstDefaultServerSame)
            {
                sessionState.PSVariable.Set(VIServerVarName, GetFirstDefaultVIServer(sessionState));
            }
            else if (firstDefaultServerSame && !defaultServerSame)
            {
                // Only $DefaultVIServer changed, so the list is replaced by a one-item array
                // holding it, or by an empty array when it was cleared to null.
                VIServer defaultServerCast = GetDefaultVISeverFromPSVariable(sessionState);
                var value = defaultServerCast == null ? new object[0] : new object[]{defaultServerCast};
                
                sessionState.PSVariable.Set(VIServersVarName, value);
            }

            // Recording the values just written makes both flags true on the next call, so that
            // call writes nothing.
            SaveDefaultVISeverPSVariablesState(sessionState);
        }

        internal static void SaveDefaultVISeverPSVariablesState(SessionState sessionState)
        {
            Iv.ViCoreServiceFactory.ViCoreService.ClientManager.DefaultVIServerValue = GetDefaultVISeverFromPSVariable(sessionState);
            Iv.ViCoreServiceFactory.ViCoreService.ClientManager.FirstDefaultVIServerValue = GetFirstDefaultVIServer(sessionState);
        }

        /// <summary>
        /// Yields null when $DefaultVIServers is missing, not an array, empty, or holds no
        /// VIServer.
        /// </summary>
        private static VIServer GetFirstDefaultVIServer(SessionState sessionState)
        {
            VIServer returnVal = null;
            VIServer[] defaultServers = null;
            VIServer[] DefaultServers = GetDefaultVISeversFromPSVariable(sessionState);
            defaultServers = DefaultServers;

            if (defaultServers != null && defaultServers.Length != 0)
            {
               returnVal = defaultServers[0];
            }

            return returnVal;
        }

        public static VIServer GetDefaultVISeverFromPSVariable(SessionState sessionState)
        {
            VIServer returnVal = null;
            PSVariable currentDefaultVarForServer = sessionState.PSVariable.Get(VIServerVarName);
            if (currentDefaultVarForServer != null && currentDefaultVarForServer.Value != null)
            {
                returnVal = (GetValueComingFromPSVariable(currentDefaultVarForServer.Value) as VIServer);
            }

            return returnVal;
        }
        /// <summary>
        /// Only $DefaultVIServer is cleared and $DefaultVIServers keeps its entries. Saving
        /// afterwards stops the next sync from copying the null into the list.
        /// </summary>
        public static void ClearDefaultVISeverPSVariable(SessionState sessionState)
        {
            sessionState.PSVariable.Set(VIServerVarName, null);
            SaveDefaultVISeverPSVariablesState(sessionState);
        }
        /// <summary>
        /// Returns null when the variable is missing, null, not an array, or an empty array.
        /// Otherwise each element is unwrapped, non-VIServer items are dropped and the rest are
        /// converted to VIServerInterop, so the result can be empty.
        /// </summary>
        public static VIServerInterop[] GetDefaultVISeversFromPSVariable(SessionState sessionState)
        {
            VIServerInterop[] returnVal = null;
            PSVariable currentDefaultVarForServers = sessionState.PSVariable.Get(VIServersVarName);
            if (currentDefaultVarForServers != null && currentDefaultVarForServers.Value != null)
            {
                var servers = GetValueComingFromPSVariable(currentDefaultVarForServers.Value) as Array;
                if (servers != null && servers.Length > 0)
                {
                    // extract from the array list all vi servers
                    List<VIServerInterop> serverList = new List<VIServerInterop>();
                    foreach (var server in servers)
                    {
                        var viServer = GetValueComingFromPSVariable(server) as VIServer;
                        if (viServer != null)
                        {
                            serverList.Add(((VersionedObjectInterop)viServer).ConvertToVersion<VIServerInterop>());
                        }
                    }
                    returnVal = serverList.ToArray();
                }
            }

            return returnVal;
        }
        /// <summary>
        /// Removes one occurrence of server from $DefaultVIServers and leaves $DefaultVIServer as
        /// it is. When the list variable is absent, nothing is written or saved.
        /// </summary>
        public static void RemoveServerFromDefaultVISeversPSVariable(VIServer server, SessionState sessionState, PSHost host)
        {
            VIServer[] serversArr;

            VIServer[] tempServerList = GetDefaultVISeversFromPSVariable(sessionState);
            serversArr = tempServerList;
            if (serversArr != null)
            {
                var serversRaw = new List<VIServer>(serversArr);
                if (serversRaw.Contains(server))
                {
                    serversRaw.Remove(server);
                }

                // Set the new value but preserve previous scope.
                sessionState.PSVariable.Set(VIServersVarName, serversRaw.ToArray());

                SaveDefaultVISeverPSVariablesState(sessionState);
            }
        }

        public static void AddServerToDefaultVIServersPSVariables(List<VIServerInterop> server, SessionState session, PSHost host)
        {
            #region Add server to DefaultViServer PSVariable

            // The list must be non-empty. Its last element becomes $DefaultVIServer, and an empty
            // list throws here before anything is written.
            SetAllScopePSVariable(session, VIServerVarName, server[server.Count - 1]);

            #endregion

            #region Set DefaultVIServers

            #region Extract from PowerShell var or initialize List

            var serversRaw = new List<VIServer>();

            VIServer[] serversArr;
            VIServer[] serversServers = GetDefaultVISeversFromPSVariable(session);
            serversArr = serversServers;
            if (serversArr != null)
            {
                serversRaw.AddRange(serversArr);
            }

            // With multiple connections off, the old entries are dropped so only the new servers
            // remain. Otherwise incoming servers already listed are removed first so re-adding
            // them does not duplicate them.
            if (!Util.AllowMultipleServerConnections)
            {
                serversRaw.Clear();
            }
            else
            {
                foreach (VIServer currentServer in server)
                {
                    if (serversRaw.Contains(currentServer))
                    {
                        serversRaw.Remove(currentServer);
                    }
                }
            }

            #endregion

            #region Add new server

            // Inserting each server at the front reverses the input. Adding [A, B] to an existing
            // [C] gives [B, A, C], so the first entry matches the server just placed in
            // $DefaultVIServer.
            foreach (var currentServer in server)
            {
                serversRaw.Insert(0, currentServer);
            }

            #endregion

            #region Save servers back to PowerShell variable

            // Set the new value but preserve previous scope.
            SetAllScopePSVariable(session, VIServersVarName, serversRaw.ToArray());

            #endregion
            #endregion

            SaveDefaultVISeverPSVariablesState(session);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Variable values may arrive wrapped in PSObject, and the casts to VIServer and Array need
        /// the underlying BaseObject.
        /// </summary>
        private static object GetValueComingFromPSVariable(object obj)
        {
            if (!(obj is PSObject))
            {
                return obj;
            }

            return ((PSObject)obj).BaseObject;
        }

        /// <summary>
        /// AllScope copies the variable into each new child scope, so later scopes see it too.
        /// </summary>
        private static void SetAllScopePSVariable(SessionState session, string variableName, object value)
        {
            session.PSVariable.Set(
             new PSVariable(
               variableName,
               value,
               ScopedItemOptions.AllScope));
        }

        #endregion
    }
}
