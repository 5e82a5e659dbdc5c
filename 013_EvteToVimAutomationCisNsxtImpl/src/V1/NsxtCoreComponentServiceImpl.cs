/*
 * Component service named NsxtCoreService that owns one NsxtClientManagerImpl, created with the
 * service and fixed afterwards because both setters are private.
 */
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    internal class NsxtCoreComponentServiceImpl : NsxtCoreComponentServiceInterop
    {
        public NsxtCoreComponentServiceImpl()
        {
            Name = "NsxtCoreService";
            ClientManager = new NsxtClientManagerImpl();
        }

        public string Name { get; private set; }

        public NsxtClientManager ClientManager { get; private set; }
    }
}
