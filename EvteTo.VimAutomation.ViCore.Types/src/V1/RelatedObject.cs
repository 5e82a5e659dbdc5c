/*
 * VMHostRelatedObject adds ToVMHost to an empty base, while VmRelatedObject stands alone with
 * ToVirtualMachine. Both return sequences, so a result may hold zero or many items.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject
{
   public interface NetworkAdapterRelatedObjectBase
   {
   }

   public interface VMHostRelatedObjectBase
   {
   }

   public interface VMHostRelatedObject : VMHostRelatedObjectBase
   {
      System.Collections.Generic.IEnumerable<Inventory.VMHost> ToVMHost();
   }

   public interface VmRelatedObject
   {
      System.Collections.Generic.IEnumerable<Inventory.VirtualMachine> ToVirtualMachine();
   }
}
