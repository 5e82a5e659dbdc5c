/*
 * Declares five update item kinds, numbered zero to four in the order listed.
 */
namespace EvteTo.Vsan.Views {
   using EvteTo.Binding.Wcf;
   using EvteTo.Vim;

   public enum VsanUpdateItemType {
      vib,
      offlinebundle,
      vmhbaFirmware,
      fullStackFirmware,
      VsanUpdateItemType_Unknown,
   }
}
