/*
 * Interop faces for storage resources; datastores and datastore clusters both extend the storage
 * resource face, while the datastore item face stands alone with no members.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement
{
   public interface StorageResourceInterop : V1.VIObjectInterop, Types.V1.DatastoreManagement.StorageResource
   {
   }

   public interface DatastoreInterop : StorageResourceInterop, Types.V1.DatastoreManagement.Datastore
   {
   }

   public interface DatastoreClusterInterop : StorageResourceInterop, Types.V1.DatastoreManagement.DatastoreCluster
   {
   }

   public interface DatastoreItemInterop
   {
   }
}
