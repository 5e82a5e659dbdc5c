/*
 * Wraps the SMS data types in Interop interfaces that add no members, so each wrapper can stand
 * wherever its data type is expected. The VASA provider, storage array, storage container and vVol
 * storage container wrappers also extend StorageObjectInterop, which places them in the ViCore
 * VIObject hierarchy.
 */
namespace EvteTo.VimAutomation.Storage.Interop.V1.Sms
{
   public interface DatastorePairInterop : Types.V1.Sms.DatastorePair
   {
   }

   public interface DrsMigrationCapabilityResultInterop : Types.V1.Sms.DrsMigrationCapabilityResult
   {
   }

   public interface RelatedStorageArrayInterop : Types.V1.Sms.RelatedStorageArray
   {
   }

   public interface SmsAboutInfoInterop : Types.V1.Sms.SmsAboutInfo
   {
   }

   public interface SmsTaskInterop : Types.V1.Sms.SmsTask
   {
   }

   public interface StorageCapabilityInterop : Types.V1.Sms.StorageCapability
   {
   }

   public interface StorageFileSystemInfoInterop : Types.V1.Sms.StorageFileSystemInfo
   {
   }

   public interface StorageFileSystemInterop : Types.V1.Sms.StorageFileSystem
   {
   }

   public interface StoragePortInterop : Types.V1.Sms.StoragePort
   {
   }

   public interface StorageProcessorInterop : Types.V1.Sms.StorageProcessor
   {
   }

   public interface SupportedVendorModelMappingInterop : Types.V1.Sms.SupportedVendorModelMapping
   {
   }

   /// <summary>
   /// This is the first of the four wrappers here that extend StorageObjectInterop.
   /// SmsStorageService returns it from its lookups and from registration.
   /// </summary>
   public interface VasaProviderInterop : StorageObjectInterop, Types.V1.Sms.VasaProvider
   {
   }

   public interface VasaStorageArrayInterop : StorageObjectInterop, Types.V1.Sms.VasaStorageArray
   {
   }

   public interface VasaStorageContainerInterop : StorageObjectInterop, Types.V1.Sms.VasaStorageContainer
   {
   }

   public interface VvolStorageContainerInterop : StorageObjectInterop, Types.V1.Sms.VvolStorageContainer
   {
   }
}
