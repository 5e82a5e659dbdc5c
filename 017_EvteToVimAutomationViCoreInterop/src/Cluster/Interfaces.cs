/*
 * Interop faces for DRS groups and rules; the VM and host group faces extend a shared group face,
 * and the VM-host rule extends the shared rule face.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Cluster
{
   public interface DrsClusterGroupInterop : V1.VIObjectInterop
   {
   }

   public interface DrsClusterVMGroupInterop : DrsClusterGroupInterop, Types.V1.Cluster.DrsClusterVMGroup
   {
   }

   public interface DrsClusterVMHostGroupInterop : DrsClusterGroupInterop, Types.V1.Cluster.DrsClusterVMHostGroup
   {
   }

   public interface DrsRuleInterop : V1.VIObjectInterop
   {
   }

   public interface DrsVMHostRuleInterop : DrsRuleInterop, Types.V1.Cluster.DrsVMHostRule
   {
   }
}
