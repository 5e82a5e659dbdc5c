/*
 * Presents a VIAutomationImpl connection as a server object. Its Id is fixed at construction,
 * while Name, URI, user and state are read from the connection on each get.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop;

namespace EvteTo.VimAutomation.ViCore.Impl.V1
{
   /// <summary>
   /// A connected VI server as the user sees it; its Id and Uid are the connection id.
   /// </summary>
   public class VIServerImpl : VIServerInteropBase, Sdk.Interop.V1.NamedObjectInterop
   {
      private readonly VIAutomationImpl _client;

      public VIServerImpl(VIAutomationImpl client)
      {
         _client = client;
         // Holds ConnectionId as it was at construction and does not follow later changes.
         Id = client.ConnectionId;
      }

      public override string Id { get; }

      public override string Uid => Id;

      public override string Name => _client.Connectivity.ServerAddress;

      /// <summary>
      /// The Uri constructor throws when ServerUri is null.
      /// </summary>
      public override Uri ServiceUri => new Uri(_client.ServerUri);

      public override string SessionSecret => _client.Connectivity.ViNetClient.SessionSecret;

      public override string User => _client.Connectivity.LoggedInUser;

      public override bool IsConnected => _client.Connectivity.IsConnected;

      public T ConvertToVersion<T>() => (T)(object)this;

      public bool IsConvertableTo(Type type) => type.IsInstanceOfType(this);

      public override string ToString() => Name;
   }
}
