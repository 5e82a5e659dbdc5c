/*
 * A VsanView whose constructor only passes the client and object reference to its base class.
 */
using EvteTo.Vsan.Views;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanDataProtectionSpaceSystem : VsanView
    {

        public VsanDataProtectionSpaceSystem(VsanClient vsanClient, ManagedObjectReference moRef) : 
                base(vsanClient, moRef)
        {
        }
    }
}
