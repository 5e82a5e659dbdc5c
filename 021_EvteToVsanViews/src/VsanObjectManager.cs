/*
 * Binds a view to the object named by MoRef and adds no calls.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   public class VsanObjectManager : VsanView
   {
      public VsanObjectManager(VsanClient vsanClient, ManagedObjectReference moRef)
         : base(vsanClient, moRef) { }
   }
}
