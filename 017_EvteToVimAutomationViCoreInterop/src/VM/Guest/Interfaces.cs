/*
 * Interop faces for guests and their disks; only the guest extends a type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM.Guest
{
   public interface VMGuestInterop : Types.V1.VM.Guest.VMGuest
   {
   }

   public interface VMGuestDiskInterop
   {
   }
}
