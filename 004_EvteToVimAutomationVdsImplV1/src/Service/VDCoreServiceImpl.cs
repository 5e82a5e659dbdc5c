/*
 * Provides a component service whose one client manager is created in the constructor and returned
 * unchanged by ClientManager.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Service
{
   internal class VDCoreServiceImpl : VDCoreServiceInterop, ComponentServiceInterop
   {
      /// <summary>
      /// Set only in the constructor, so every ClientManager read on an instance returns the same
      /// manager.
      /// </summary>
      private readonly VDClientManager _clientManager;

      ///<inheritdoc/>
      public VDClientManager ClientManager
      {
         get
         {
            return _clientManager;
         }
      }

      ///<inheritdoc/>
      public string Name => "VDCoreService";

      /// <summary>
      /// Initializes a new instance of the <see cref="VDCoreServiceImpl" /> class. 
      /// </summary>
      public VDCoreServiceImpl()
      {
         this._clientManager = new VDClientManagerImpl();
      }
   }
}
