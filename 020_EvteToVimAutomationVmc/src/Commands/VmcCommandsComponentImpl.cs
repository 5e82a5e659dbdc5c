/*
 * Registers string wrapper types for the VMC server, SDDC, SDDC group, AWS account and outpost
 * object types with the core service on the first Initialize call. The other lifecycle methods
 * have empty bodies.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.Sdk.Interop.V1;


using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.StringWrapper;

namespace EvteTo.VimAutomation.Vmc.Commands
{
    public class VmcCommandsComponentImpl : ComponentInterop
    {
        private bool _initialized;

        public ComponentServiceInterop[] ProvidedServices { get; }

        public void Initialize()
        {
            if (!_initialized)
            {
                // The flag is set before registering, so later Initialize calls skip registration
                // even if the first attempt threw.
                _initialized = true;

                RegisterObnWrappers();
            }
        }

        public void OnComponentsInitialized(IDictionary<string, ComponentServiceInterop> requiredServiceList)
        {

        }

        public void Uninitialize()
        {

        }

        private void RegisterObnWrappers()
        {
            // Each call pairs a cmdlet object type with its StringWrapper counterpart.
            CoreServiceFactory.CoreService.RegisterWrapperType(typeof(VmcServer), typeof(StringWrapperVmcServer));
            CoreServiceFactory.CoreService.RegisterWrapperType(typeof(VmcSddc), typeof(StringWrapperVmcSddc));
            CoreServiceFactory.CoreService.RegisterWrapperType(typeof(VmcSddcGroup), typeof(StringWrapperVmcSddcGroup));
            CoreServiceFactory.CoreService.RegisterWrapperType(typeof(AwsAccount), typeof(StringWrapperAwsAccount));
            CoreServiceFactory.CoreService.RegisterWrapperType(typeof(VmcOutpost), typeof(StringWrapperVmcOutpost));
        }
    }
}
