/*
 * Declares a component's lifecycle of initialize and uninitialize, plus a call that hands it the
 * required services by name, and the services it provides.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement
{
    public interface ComponentInterop
    {
        ComponentServiceInterop[] ProvidedServices { get; }

        void Initialize();
        void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList);
        void Uninitialize();
    }
}
