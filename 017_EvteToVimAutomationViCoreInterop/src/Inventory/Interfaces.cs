/*
 * Interop faces for inventory objects. Containers and inventory items both extend object interop;
 * folders, clusters and resource pools are both container and item, a vApp is a kind of resource
 * pool, and a virtual machine is an item only. Each also carries its public inventory type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Inventory
{
   public interface VIContainerInterop : V1.VIObjectInterop, Types.V1.Inventory.VIContainer
   {
   }

   public interface FolderContainerInterop : VIContainerInterop
   {
   }

   public interface InventoryItemInterop : V1.VIObjectInterop, Types.V1.Inventory.InventoryItem
   {
   }

   public interface FolderInterop : FolderContainerInterop, InventoryItemInterop, Types.V1.Inventory.Folder
   {
   }

   public interface ClusterInterop : VIContainerInterop, InventoryItemInterop, Types.V1.Inventory.Cluster
   {
   }

   public interface ResourcePoolInterop : VIContainerInterop, InventoryItemInterop, Types.V1.Inventory.ResourcePool
   {
   }

   public interface VAppInterop : ResourcePoolInterop, Types.V1.Inventory.VApp
   {
   }

   public interface VirtualMachineInterop : InventoryItemInterop, Types.V1.Inventory.VirtualMachine
   {
   }
}
