/*
 * A VsanView subtype whose constructor only passes the client and reference to the base.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views {
   public class HostSpbm : VsanView {

      public HostSpbm(VsanClient vsanClient, ManagedObjectReference moRef): base(vsanClient,moRef) {
      }

   }
}
