/*
 * Interop faces for SCSI LUNs and their paths.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Storage.Scsi
{
   public interface ScsiLunInterop : V1.VIObjectInterop, Types.V1.Host.Storage.Scsi.ScsiLun
   {
      /// <summary>
      /// Retypes the LUN's host as the host interop face.
      /// </summary>
      new Inventory.VMHostInterop VMHost { get; }
   }

   public interface ScsiLunPathInterop : V1.VIObjectInterop
   {
   }
}
