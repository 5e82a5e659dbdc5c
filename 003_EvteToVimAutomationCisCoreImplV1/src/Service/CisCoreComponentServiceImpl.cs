using EvteTo.VimAutomation.Cis.Core.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
   /// <summary>
   /// Defines the internal or core functionality of the Cis Core Component service.
   /// The purpose of this class is to declare all the other services and provide a
   /// quick access to them between each other.
   /// </summary>
   internal class CisCoreComponentServiceImpl : CisCoreComponentServiceInterop
   {
      // Client manager for creating and managing operability with
      // an API server
      private readonly CisClientManager _clientManager;

      /// <summary>
      /// Each core service owns one client manager for its whole lifetime.
      /// </summary>
      public CisCoreComponentServiceImpl()
      {
         _clientManager = new CisClientManagerImpl();
      }

      /// <summary>
      /// Gets the name of the service.
      /// </summary>
      public string Name
      {
         get { return "CisCoreService"; }
      }

      /// <summary>
      /// Gets the client manager for creating and managing operability
      /// with an API server
      /// </summary>
      public CisClientManager ClientManager
      {
         get { return _clientManager; }
      }
   }
}
