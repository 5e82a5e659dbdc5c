/*
 * Wraps the SPBM data types in Interop interfaces. The datastore, hard disk, template and VM
 * configuration wrappers derive from SpbmEntityConfigurationInterop, itself a
 * StorageObjectInterop, so the compliance service can return any of them as that base type.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Spbm
{
   public interface MissingTagInterop : Types.V1.Spbm.MissingTag
   {
   }

   public interface PlacementCompatibilityResultInterop : Types.V1.Spbm.PlacementCompatibilityResult
   {
   }

   public interface RollupComplianceResultInterop : Types.V1.Spbm.RollupComplianceResult
   {
   }

   public interface SpbmDatastoreConfigurationInterop : SpbmEntityConfigurationInterop, Types.V1.Spbm.SpbmDatastoreConfiguration
   {
   }

   public interface SpbmEntityConfigurationInterop : StorageObjectInterop, Types.V1.Spbm.SpbmEntityConfiguration
   {
   }

   public interface SpbmHardDiskConfigurationInterop : SpbmEntityConfigurationInterop, Types.V1.Spbm.SpbmHardDiskConfiguration
   {
   }

   public interface SpbmMissingCapabilityInterop : Types.V1.Spbm.SpbmMissingCapability
   {
   }

   public interface SpbmProfileOperationResultInterop : Types.V1.Spbm.SpbmProfileOperationResult
   {
   }

   public interface SpbmRuleInterop : Types.V1.Spbm.SpbmRule
   {
   }

   public interface SpbmRuleSetInterop : Types.V1.Spbm.SpbmRuleSet
   {
   }

   public interface SpbmStoragePolicyComponentInterop : StorageObjectInterop, Types.V1.Spbm.SpbmStoragePolicyComponent
   {
   }

   /// <summary>
   /// This is the only wrapper here that declares members: three parameterless bool checks a caller
   /// can run on a policy returned by the profile service.
   /// </summary>
   public interface SpbmStoragePolicyInterop : StorageObjectInterop, Types.V1.Spbm.SpbmStoragePolicy
   {
      bool IsVAIOFilterEncryptionSupported();

      bool IsVAIOFilterEncryptionCapable();

      bool IsPMemCapable();
   }

   public interface SpbmTemplateConfigurationInterop : SpbmEntityConfigurationInterop, Types.V1.Spbm.SpbmTemplateConfiguration
   {
   }

   public interface SpbmVMConfigurationInterop : SpbmEntityConfigurationInterop, Types.V1.Spbm.SpbmVMConfiguration
   {
   }
}
