/*
 * Plugs the VMC component into the SDK component lifecycle. Initialize registers the object lookup
 * provider with the core service; OnComponentsInitialized, called after the other components,
 * requires the common OAuth service, builds the single provided core service around it, and
 * registers the VMC task provider. ProvidedServices stays null until OnComponentsInitialized
 * succeeds.
 */
using System;
using System.Net.Http;
using EvteTo.VimAutomation.Vmc.Impl.V1.Tasks;
using EvteTo.VimAutomation.Vmc.Interop.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using System.Collections.Generic;
using EvteTo.VimAutomation.Common.Interop.V1.Service;
using EvteTo.VimAutomation.Vmc.Impl.V1.Csp.Authentication;

namespace EvteTo.VimAutomation.Vmc.Impl.V1
{
    public class VmcComponentImpl : ComponentInterop
    {
        #region ComponentInterop Members

        public ComponentServiceInterop[] ProvidedServices { get; private set; }

        public void Initialize()
        {
            CoreServiceFactory.CoreService.AddObjectInteropProvider(new VmcObjectInteropCoreServiceProvider());
        }

        // Any set up code that is dependent on other components being initialized can be placed here.
        // This is called after all the other components have been initialized.
        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {
            ComponentServiceInterop commonOAuthService;
            if (!requiredServiceList.TryGetValue("CommonOAuthService", out commonOAuthService))
            {
                // Without the OAuth service no provided services are created and the task provider
                // is not registered.
                throw new System.IndexOutOfRangeException("Could not find required service CommonOAuthService.");
            }

            ProvidedServices = new ComponentServiceInterop[1]
            {
                new VmcCoreComponentServiceImpl((OAuthService) commonOAuthService)
            };

            CoreServiceFactory.CoreService.TaskService.AddCustomTaskProvider(VmcTaskServiceProvider.GetInstance());
        }

        public void Uninitialize()
        {
        }

        #endregion
    }

    internal class VmcCoreComponentServiceImpl : VmcCoreComponentServiceInterop
    {
        public VmcCoreComponentServiceImpl(OAuthService oAuthService)
        {
            Name = "VmcCoreService";
            // Every core service instance shares the process-wide client manager singleton, so
            // connections are shared as well.
            ClientManager = VmcClientManagerImpl.Instance;
            CspAuthenticationService = new CspAuthenticationServiceImpl(oAuthService);
        }

        public string Name { get; }

        public VmcClientManager ClientManager { get; }
        public CspAuthenticationService CspAuthenticationService { get; }
    }
}
