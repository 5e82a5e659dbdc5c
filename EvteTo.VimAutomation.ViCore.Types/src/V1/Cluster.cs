/*
 * Declares DRS and HA cluster types. VM and host groups belong to a cluster and list their
 * members, and a VM-host rule ties one VM group to one host group.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Cluster
{
   /// <summary>
   /// Values are implicit, running from Manual = 0 to FullAutomated = 2, so reordering them changes
   /// their numbers.
   /// </summary>
   public enum DrsAutomationLevel
   {
      Manual,
      PartiallyAutomated,
      FullAutomated
   }

   public enum DrsMode
   {
   }

   public enum DrsClusterGroupType
   {
   }

   /// <summary>
   /// Has the same shape as DrsClusterVMHostGroup except that its members are VMs.
   /// </summary>
   public interface DrsClusterVMGroup : NamedObject, V1.ExtensionData
   {
      string Uid { get; }

      V1.Inventory.Cluster Cluster { get; }

      V1.Inventory.VirtualMachine[] Member { get; }

      DrsClusterGroupType GroupType { get; }
   }

   public interface DrsClusterVMHostGroup : NamedObject, V1.ExtensionData
   {
      string Uid { get; }

      V1.Inventory.Cluster Cluster { get; }

      V1.Inventory.VMHost[] Member { get; }

      DrsClusterGroupType GroupType { get; }
   }

   /// <summary>
   /// Links one cluster's VM group to one of its host groups; Enabled tells whether the rule
   /// applies.
   /// </summary>
   public interface DrsVMHostRule : NamedObject, V1.ExtensionData
   {
      string Uid { get; }

      bool Enabled { get; }

      V1.Inventory.Cluster Cluster { get; }

      DrsVMHostRuleType Type { get; }

      DrsClusterVMGroup VMGroup { get; }

      DrsClusterVMHostGroup VMHostGroup { get; }
   }

   public enum DrsVMHostRuleType
   {
   }

   public interface DrsRecommendation : V1.ExtensionData
   {
   }

   public interface DrsVMAffinityRule : VIObject, V1.ExtensionData
   {
   }

   public interface DrsVMAntiAffinityRule : VIObject, V1.ExtensionData
   {
   }

   public interface DrsVMHostAffinityRule : VIObject, V1.ExtensionData
   {
   }

   public enum HAIsolationResponse
   {
   }

   public enum HARestartPriority
   {
   }

   public enum ResourceSchedulingRuleType
   {
   }

   public enum SetDrsClusterGroupOperationType
   {
   }

   /// <summary>
   /// Kerberos is the only member, so it is also the default value, 0.
   /// </summary>
   public enum AuthenticationMethod
   {
      Kerberos
   }
}
