/*
 * Pairs an array of entity metadata with an array of container clusters, both fixed at
 * construction and returned through getters. The arrays are returned themselves, so readonly keeps
 * the references from changing but not their elements.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
   class CnsVolumeMetadataImpl : CnsVolumeMetadataInterop
   {
      private readonly CnsEntityMetadata[] _cnsEntityMetadata;
      private readonly CnsContainerCluster[] _containerCluster;
      /// <summary>
      /// Null or empty arrays are accepted and stored unchanged.
      /// </summary>
      public CnsVolumeMetadataImpl(
         CnsEntityMetadata[] cnsEntityMetadata,
         CnsContainerCluster[] containerCluster)
      {
         _containerCluster = containerCluster;
         _cnsEntityMetadata = cnsEntityMetadata;
      }
      public CnsEntityMetadata[] CnsEntityMetadata
      {
         get
         {
            return _cnsEntityMetadata;
         }
      }
      public CnsContainerCluster[] ContainerCluster
      {
         get
         {
            return _containerCluster;
         }
      }
   }
}
