using System;
using EvteTo.VimAutomation.Cis.Core.Impl.V1;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Core.Util10.Service;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Service
{
   /// <summary>
   /// The CIS client of a VI server connection: signed in to the CIS server of the same host with
   /// the account of the VI login, on first use.
   /// </summary>
   internal class CisServiceImpl : CisService
   {
      private readonly VIAutomationImpl _client;

      public CisServiceImpl(VIAutomationImpl client)
      {
         _client = client;
      }

      public CisClient CisClient { get; private set; }

      public bool IsConnected => CisClient?.ConnectionService.IsConnected ?? false;

      public CisClient GetCisClient(string protocol)
      {
         if (!IsConnected)
         {
            var connectivity = _client.Connectivity;
            var client = new CisClientImpl(new RuntimeCustomizationsProvider());
            client.ConnectionService.Login(new UriBuilder(protocol, connectivity.ServerAddress, connectivity.Port, "api").Uri.ToString(), connectivity.Port,
               connectivity.Credential.UserName, connectivity.Credential.SecurePassword, connectivity.ValidationHandler);
            CisClient = client;
         }

         return CisClient;
      }

      /// <summary>
      /// The runtime service stack of a CIS client: metadata from the server, and its own session.
      /// </summary>
      private class RuntimeCustomizationsProvider : CisClientCustomizationsProviderImpl
      {
         protected override MetadataSource GetMetadataSource(CisClientBase client) => new CisServerMetadataSource(client);

         public override CisConnectionServiceBase GetConnectionServiceBase(CisClientBase client) => new CisConnectionServiceImpl(client);
      }
   }
}
