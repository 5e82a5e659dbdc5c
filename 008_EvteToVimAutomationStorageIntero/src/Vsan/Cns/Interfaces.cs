/*
 * Wraps the CNS data types used by CnsService. The Kubernetes metadata wrapper extends the entity
 * metadata wrapper, and the file-share volume wrapper extends CnsVolumeInterop, so an enumerable
 * of CnsVolumeInterop from GetCnsVolume can hold either kind.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns
{
   public interface CnsContainerClusterInterop : Types.V1.Vsan.Cns.CnsContainerCluster
   {
   }

   public interface CnsEntityMetadataInterop : Types.V1.Vsan.Cns.CnsEntityMetadata
   {
   }

   public interface CnsKubernetesEntityMetadataInterop : CnsEntityMetadataInterop
   {
   }

   public interface CnsKubernetesEntityReferenceInterop : Types.V1.Vsan.Cns.CnsKubernetesEntityReference
   {
   }

   public interface CnsVolumeInterop : StorageObjectInterop, Types.V1.Vsan.Cns.CnsVolume
   {
   }

   public interface CnsVolumeMetadataInterop : Types.V1.Vsan.Cns.CnsVolumeMetadata
   {
   }

   public interface FileShareCnsVolumeInterop : CnsVolumeInterop
   {
   }
}
