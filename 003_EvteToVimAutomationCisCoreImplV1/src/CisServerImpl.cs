/*
 * Exposes a logged-in CIS client as a server object. The constructor hands the client to the base
 * class and also keeps it typed as CisClient, so SessionSecret can read the connection service's
 * session id. The explicit interface members only forward to the base members of the same name, so
 * reads through CisServer, VIConnection, VIObject or CisExtensionData return the base values.
 */
using System;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Implementation of the CisServer interop
   /// </summary>
   public class CisServerImpl : CisServerBaseImpl, CisServerInterop, CisServer
   {
      // Client that provides low level communication with a CIS server
      private readonly CisClient _client;

      /// <summary>
      /// Gets the session secret.
      /// </summary>
      /// <value>
      /// The session secret.
      /// </value>
      public String SessionSecret
      {
         // Each read copies the connection service's current char array into a new string. After
         // logout that service has set SessionId to null.
         get { return new string(_client.ConnectionService.SessionId); }
      }

      public CisServerImpl(string server, CisClient client) : base(server, client)
      {
         _client = client;
      }

       /// <summary>
       /// Explicit implementations keep these members off the class's own public surface and route
       /// interface calls to the base class.
       /// </summary>
       T VersionedObjectInterop.ConvertToVersion<T>()
       {
           return base.ConvertToVersion<T>();
       }

       bool VersionedObjectInterop.IsConvertableTo(Type type)
       {
           return base.IsConvertableTo(type);
       }

       int CisServer.RefCount
       {
           get { return base.RefCount; }
       }

       int? CisServer.Port
       {
           get { return base.Port; }
       }

       Uri VIConnection.ServiceUri
       {
           get { return base.ServiceUri; }
       }

       string VIConnection.User
       {
           get { return base.User; }
       }

       bool VIConnection.IsConnected
       {
           get { return base.IsConnected; }
       }

       string VIObject.Id
       {
           get { return base.Id; }
       }

        System.Management.Automation.PSObject CisExtensionData.CisResource
        {
            get { return base.CisResource; }
        }

        System.Management.Automation.PSObject CisExtensionData.CisResourceState
        {
            get { return base.CisResourceState; }
        }
    }
}
