using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
   /// <summary>
   /// Read-only container: the values are fixed by the constructor and the class offers no setters.
   /// </summary>
   internal class VasaStorageContainerImpl :
      StorageObjectImpl,
      VasaStorageContainerInterop,
      VasaStorageContainer
   {
      private long _maxVvolSizeInMB;
      private VasaStorageArray[] _storageArray;
      private VasaProvider[] _provider;

      /// <summary>
      /// - constructor needed by storagecontainerimpl.
      /// - definition as defined in the vmodl
      /// </summary>
      internal VasaStorageContainerImpl(StorageClient client,
                                        string name,
                                        string uuid,
                                        long maxVvolSizeInMB,
                                        VasaStorageArray[] storageArray,
                                        VasaProvider[] provider)
         : base(uuid, name, "VasaStorageContainer", client.VIClient.ConnectionId)
      {
         // Arrays are stored as passed, so a caller that keeps a reference to them shares them
         // with this object.
         _maxVvolSizeInMB = maxVvolSizeInMB;
         _storageArray = storageArray;
         _provider = provider;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VasaStorageContainerImpl"/> class.
      /// </summary>
      /// <param name="uuid">The UUID.</param>
      /// <param name="name">The name.</param>
      /// <param name="client">The client.</param>
      public VasaStorageContainerImpl(string uuid, string name, StorageClient client)
         : base(uuid, name, "VasaStorageContainer", client.VIClient.ConnectionId)
      {
         // This constructor leaves both flags false, so the first call to Initialize sets them.
         _isInitialized = false;
         _isNameInitialized = false;
      }

      /// <summary>
      /// Initializes this instance.
      /// </summary>
      protected override void Initialize()
      {
         // Initialize sets only the flags and loads nothing, so repeated calls are harmless.
         if (_isInitialized)
         {
            return;
         }

         _isInitialized = true;
         _isNameInitialized = true;
      }

      /// <summary> Gets the max vvol size. </summary>
      public long MaxVvolSizeInMB
      {
         get
         {
            return _maxVvolSizeInMB;
         }
      }

      /// <summary>
      /// A collection of arrays that this storage container represents.
      /// </summary>
      public VasaStorageArray[] StorageArray
      {
         get
         {
            return _storageArray;
         }
      }

      /// <summary>
      /// The VASA Provider of the Storage Container.
      /// </summary>
      public VasaProvider[] Provider
      {
         get
         {
            return _provider;
         }
      }
   }
}
