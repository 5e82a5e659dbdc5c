/*
 * Pairs a vSphere object with the storage policy associated with it, as a read-only value built by
 * the internal constructor. It implements only the interop interface.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VimTypeWrapper = EvteTo.VimAutomation.Sdk.Types.V1.VIObject;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmStoragePolicyAssociationImpl :
      SpbmStoragePolicyAssociationInterop
   {
      private VimTypeWrapper _entity;
      private SpbmStoragePolicy _storagePolicy;

      /// <summary>
      /// Neither argument is checked for null.
      /// </summary>
      internal SpbmStoragePolicyAssociationImpl(
         VimTypeWrapper entity, SpbmStoragePolicy storagePolicy)
      {
         _entity = entity;
         _storagePolicy = storagePolicy;
      }

      public VimTypeWrapper Entity
      {
         get
         {
            return _entity;
         }
      }

      public SpbmStoragePolicy StoragePolicy
      {
         get
         {
            return _storagePolicy;
         }
      }
   }
}
