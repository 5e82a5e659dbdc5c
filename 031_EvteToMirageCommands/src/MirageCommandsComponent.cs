/*
 * Registers the Mirage commands as a component with the SDK's component management; every
 * lifecycle hook is empty and no services are offered.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;


namespace EvteTo.Mirage.Commands
{
    public class MirageCommandsComponent : ComponentInterop
    {
        public void Initialize()
        {
        }

        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {
        }

        public void Uninitialize()
        {
        }

        public ComponentServiceInterop[] ProvidedServices
        {
            get
            {
                // A new empty array is returned on each read, so callers see zero provided
                // services.
                return new ComponentServiceInterop[0];
            }
        }

    }
}
