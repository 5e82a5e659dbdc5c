using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Storage.VDisk
{
   public interface VDisk : VIObject, V1.ExtensionData
   {
   }

   public enum VDiskStorageFormat
   {
      Unset,
      Thin,
      Thick,
      LazyZeroedThick,
      EagerZeroedThick
   }
}
