/*
 * Plugs NSX-T support into the component framework. On initialization it registers the NSX-T
 * object lookup provider with the core service, and it offers the NSX-T core service as its only
 * provided service.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    public class NsxtComponentImpl : ComponentInterop
    {
        public void Initialize()
        {
            CoreServiceFactory.CoreService.AddObjectInteropProvider(new NsxtObjectInteropCoreServiceProvider());
        }

        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {
        }
        public void Uninitialize() { }

        public ComponentServiceInterop[] ProvidedServices
        {
            // A new one-element array is built on each read, holding whatever
            // NsxtServiceFactory.NsxtCoreService returns at that time.
            get { return new ComponentServiceInterop[] { NsxtServiceFactory.NsxtCoreService }; }
        }
    }
}
