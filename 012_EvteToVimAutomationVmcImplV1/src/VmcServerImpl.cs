using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Vmc.Types.V1;
using System.Security;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    /// <summary>
    /// A class that represents a server connection
    /// </summary>
    internal class VmcServerImpl : CisServerBaseImpl, VmcServerInterop
    {
        /// <summary>
        /// Only the connection id is kept; tokens, organization and clients are looked up through
        /// it on every call so they follow the live connection.
        /// </summary>
        readonly string _connectionId;

        #region Constructors

        /// <summary>
        /// VmcServerImpl Constructor
        /// </summary>
        /// <param name="server">VMC Name</param>
        /// <param name="cisClient">VMC Cis Client</param>
        public VmcServerImpl(string server, VmcCisClient cisClient) : base(server, cisClient)
        {
            _connectionId = cisClient.ConnectionService.ConnectionId;
        }

        #endregion

        #region VmcServer Members

        /// <summary>
        /// SessionSecret.
        /// </summary>
        public string SessionSecret => null;

        /// <summary>
        /// Access token
        /// </summary>
        /// <returns>Access token</returns>
        public SecureString GetAccessToken()
        {
            // Returns null once the connection is no longer registered with the client manager,
            // rather than throwing.
            var cisClient = VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(_connectionId);
            return cisClient?.ConnectionService.AccessToken;
        }

        /// <summary>
        /// Organization ID
        /// </summary>
        public string OrganizationId
        {
            get
            {
                // Read fresh on each access; null when no client is found for this connection.
                var cisClient = VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(_connectionId);
                return cisClient?.ConnectionService.OrganizationId;
            }
        }

        /// <summary>
        /// Returns VMC cmdlet client object
        /// </summary>
        /// <returns>VMC cmdlet client object</returns>
        public VmcCmdletClient GetClient()
        {
            // A new command client wrapper is created per call; null means the connection has been
            // closed or was never registered.
            var cisClient = VmcServiceFactory.VmcCoreService.ClientManager.GetVmcClientByConnectionId(_connectionId);
            return cisClient == null ? null : new VmcCmdletClientImpl(cisClient);
        }

        #endregion

        #region Versioning Members
        /// <summary>
        /// Converts an object to a given version/type.
        /// </summary>
        /// <typeparam name="T">Target version.</typeparam>
        /// <returns>Object converted to the specified version/type.</returns>
        T VersionedObjectInterop.ConvertToVersion<T>()
        {
            return base.ConvertToVersion<T>();
        }

        /// <summary>
        /// Checks if an object is convertable to a given version/type.
        /// </summary>
        /// <param name="type">Target type.</param>
        /// <returns>Whether the object is convertable to the specified type.</returns>
        bool VersionedObjectInterop.IsConvertableTo(System.Type type)
        {
            return base.IsConvertableTo(type);
        }
        #endregion

        #region CisServer Members

        int CisServer.RefCount => base.RefCount;

        int? CisServer.Port => base.Port;

        Uri VIConnection.ServiceUri => base.ServiceUri;

        string VIConnection.User => base.User;

        bool VIConnection.IsConnected => base.IsConnected;

        string VIObject.Id => base.Id;

        PSObject CisExtensionData.CisResource => base.CisResource;

        PSObject CisExtensionData.CisResourceState => base.CisResourceState;

        #endregion
    }
}
