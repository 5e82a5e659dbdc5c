/*
 * ScsiLun gives a canonical name, its VMHost, CapacityGB as a decimal so that fractions survive,
 * and a status string; the other types are empty.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi
{
   public interface ScsiLun : VIObject, V1.ExtensionData
   {
      string CanonicalName { get; }

      V1.Inventory.VMHost VMHost { get; }

      decimal CapacityGB { get; }

      string VsanStatus { get; }
   }

   public interface ScsiLunPath : VIObject, V1.ExtensionData
   {
   }

   public enum ScsiLunMultipathPolicy
   {
   }
}
