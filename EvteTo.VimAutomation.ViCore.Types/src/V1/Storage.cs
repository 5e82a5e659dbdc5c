/*
 * Three interfaces that extend VIObject and V1.ExtensionData and declare no members of their own.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Storage
{
   public interface StoragePolicy : VIObject, V1.ExtensionData
   {
   }

   public interface ReplicationGroup : VIObject, V1.ExtensionData
   {
   }

   public interface StorageContainer : VIObject, V1.ExtensionData
   {
   }
}
